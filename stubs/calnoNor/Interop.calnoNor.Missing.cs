// Stand-in for the interop declarations of the calnoNor PDF window control that 151_calnoNor
// lacks (a COM type library that can't be had here): the coclass interfaces its classes name, the
// managed event interface of CPdfWnd, and CPdfView, which AxcalnoNor.AxCPdfViewClass (003) casts
// its control to. They are compiled into calnoNor with 151. There is no COM class behind them
// here, so AxCPdfWnd and AxCPdfViewClass never get an object of these types.
using System.Runtime.InteropServices;

namespace calnoNor
{
    [ComImport]
    [Guid("68DC98D5-CB1A-4346-8315-4AC31226D72B")]
    [CoClass(typeof(CBytesClass))]
    public interface CBytes : IBytes
    {
    }

    [ComImport]
    [Guid("9EE7BC11-729B-42FE-A27C-CDC3C558851E")]
    [CoClass(typeof(CBytesCreatorClass))]
    public interface CBytesCreator : IBytesCreator
    {
    }

    [ComImport]
    [Guid("B2503AB0-7B06-45E8-AAE3-ED458A4DC5C2")]
    [CoClass(typeof(CResourceLibraryClass))]
    public interface CResourceLibrary : IResourceLibrary
    {
    }

    [ComImport]
    [Guid("1DCE35CF-BCFD-4275-A5FC-518326071667")]
    [CoClass(typeof(CPdfWndClass))]
    public interface CPdfWnd : IPdfWnd, _IPdfWndEvents_Event
    {
    }

    /// <summary>
    /// CPdfWnd的事件，写成事件访问器方法（_IPdfWndEvents_EventProvider按此实现）
    /// </summary>
    [ComVisible(false)]
    public interface _IPdfWndEvents_Event
    {
        void add_AfterSign(_IPdfWndEvents_AfterSignEventHandler handler);
        void remove_AfterSign(_IPdfWndEvents_AfterSignEventHandler handler);
        void add_AfterRemove(_IPdfWndEvents_AfterRemoveEventHandler handler);
        void remove_AfterRemove(_IPdfWndEvents_AfterRemoveEventHandler handler);
    }

    /// <summary>
    /// PDF视图控件
    /// </summary>
    public interface CPdfView
    {
    }
}
