// Stand-in for the event sink of the ActiveX wrapper AxCallaLix.AxSZCAPKIA (066), which the part lacks (code
// generated from the control's COM type library, which can't be had here). The wrapper raises no event of
// the control, so the sink only keeps its host.
using System.Runtime.InteropServices;

namespace AxCallaLix
{
    /// <summary>
    /// 控件事件的接收者
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxSZCAPKIAEventMulticaster : CallaLix._DSZCAPKIAEvents
    {
        private AxSZCAPKIA parent;

        public AxSZCAPKIAEventMulticaster(AxSZCAPKIA parent)
        {
            this.parent = parent;
        }
    }
}
