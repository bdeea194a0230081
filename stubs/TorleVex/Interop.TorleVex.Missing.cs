// Stand-in for the interop declarations of the TorleVex form-seal control that 199_TorleVex lacks
// (a COM type library that can't be had here): the event interfaces its sink helper and event
// provider name (no event is declared in the part). They are compiled into TorleVex with 199. The
// control's wrapper (075's AxFormSealCtrl) is in no part; its stand-in is stubs/AxTorleVex.
using System.Runtime.InteropServices;

namespace TorleVex
{
    /// <summary>
    /// 签章控件的事件接口
    /// </summary>
    [ComImport]
    [Guid("40EF7817-CE4B-4A52-93D3-96C911986E6A")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IFormSealCtrlEvents
    {
    }

    [ComVisible(false)]
    public interface _IFormSealCtrlEvents_Event
    {
    }
}
