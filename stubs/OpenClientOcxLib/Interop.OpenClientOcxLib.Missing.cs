// Stand-in for the interop declarations of the OpenClientOcx control that 106_OpenClientOcxLib
// lacks (a COM type library that can't be had here): the coclass interface, the event interfaces
// its sink helper and event provider name (no event is declared in the part), and the event
// provider's ReleaseEventSinks, which its Dispose calls. They are compiled into OpenClientOcxLib
// with 106. There is no COM class behind them here, so creating OpenClientOcxClass fails (no COM).
using System.Runtime.InteropServices;

namespace OpenClientOcxLib
{
    [ComImport]
    [Guid("1A074B35-9C4F-4FA0-8DE4-D0DA0F791B73")]
    [CoClass(typeof(OpenClientOcxClass))]
    public interface OpenClientOcx : _DOpenClientOcx, _DOpenClientOcxEvents_Event
    {
    }

    /// <summary>
    /// OpenClientOcx 控件的事件接口
    /// </summary>
    [ComImport]
    [Guid("70B06EC5-B15F-4D79-BCEA-7518573F2597")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DOpenClientOcxEvents
    {
    }

    [ComVisible(false)]
    public interface _DOpenClientOcxEvents_Event
    {
    }

    internal sealed partial class _DOpenClientOcxEvents_EventProvider
    {
        /// <summary>
        /// 断开所有事件接收器并释放连接点
        /// </summary>
        private void ReleaseEventSinks()
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    return;
                }
                if (m_aEventSinkHelpers != null)
                {
                    foreach (_DOpenClientOcxEvents_SinkHelper helper in m_aEventSinkHelpers)
                    {
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                }
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }
}
