// Stand-in for what the ActiveX wrapper assembly AxWelviLio lacks beside 006's AxBELVOVIAPdfSignCtrl (code
// generated from the control's COM type library, which can't be had here): the event sink its CreateSink
// creates, and the delegates and argument classes of the six events that carry arguments. The control's
// event interface is not known, so the sink raises nothing and the argument classes carry no values.
using System.Runtime.InteropServices;

namespace AxWelviLio
{
    public delegate void _DSZCAPdfSignCtrlEvents_OnOpenFileEventHandler(object sender, _DSZCAPdfSignCtrlEvents_OnOpenFileEvent e);

    public delegate void _DSZCAPdfSignCtrlEvents_OnStartWaitingEventHandler(object sender, _DSZCAPdfSignCtrlEvents_OnStartWaitingEvent e);

    public delegate void _DSZCAPdfSignCtrlEvents_OnEndWaitEventHandler(object sender, _DSZCAPdfSignCtrlEvents_OnEndWaitEvent e);

    public delegate void _DSZCAPdfSignCtrlEvents_OnBookMarkSwitchEventHandler(object sender, _DSZCAPdfSignCtrlEvents_OnBookMarkSwitchEvent e);

    public delegate void _DSZCAPdfSignCtrlEvents_OnPageNoChangedEventHandler(object sender, _DSZCAPdfSignCtrlEvents_OnPageNoChangedEvent e);

    public delegate void _DSZCAPdfSignCtrlEvents_OnDeleteSealEventHandler(object sender, _DSZCAPdfSignCtrlEvents_OnDeleteSealEvent e);

    public class _DSZCAPdfSignCtrlEvents_OnOpenFileEvent
    {
    }

    public class _DSZCAPdfSignCtrlEvents_OnStartWaitingEvent
    {
    }

    public class _DSZCAPdfSignCtrlEvents_OnEndWaitEvent
    {
    }

    public class _DSZCAPdfSignCtrlEvents_OnBookMarkSwitchEvent
    {
    }

    public class _DSZCAPdfSignCtrlEvents_OnPageNoChangedEvent
    {
    }

    public class _DSZCAPdfSignCtrlEvents_OnDeleteSealEvent
    {
    }

    /// <summary>
    /// 控件事件的接收者
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxBELVOVIAPdfSignCtrlEventMulticaster : WelviLio._DSZCAPdfSignCtrlEvents
    {
        private AxBELVOVIAPdfSignCtrl parent;

        public AxBELVOVIAPdfSignCtrlEventMulticaster(AxBELVOVIAPdfSignCtrl parent)
        {
            this.parent = parent;
        }
    }
}
