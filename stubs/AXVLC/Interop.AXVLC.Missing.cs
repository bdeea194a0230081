// Stand-in for the interop declarations of the VLC ActiveX player that 091_AXVLC lacks (a COM type
// library that can't be had here): the interfaces VLCPlugin2Class names, with the one member it
// declares. They are compiled into AXVLC with 091. There is no COM class behind them here, so
// creating VLCPlugin2Class fails (no COM).
using System.Runtime.InteropServices;

namespace AXVLC
{
    /// <summary>
    /// VLC控件接口
    /// </summary>
    [ComImport]
    [Guid("2D719729-5333-406C-BF12-8DE787FD65E3")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IVLCControl2
    {
        [DispId(1610743819)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getVersionInfo();
    }

    [ComImport]
    [Guid("2D719729-5333-406C-BF12-8DE787FD65E3")]
    [CoClass(typeof(VLCPlugin2Class))]
    public interface VLCPlugin2 : IVLCControl2, DVLCEvents_Event
    {
    }

    /// <summary>
    /// VLC控件的事件（VLCPlugin2Class 不订阅任何事件）
    /// </summary>
    [ComVisible(false)]
    public interface DVLCEvents_Event
    {
    }
}
