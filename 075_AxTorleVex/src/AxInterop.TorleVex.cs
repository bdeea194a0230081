/*
 * Implements the control's COM event interface with a class that keeps a reference to its owning
 * ActiveX control, set once when constructed.
 */
namespace AxTorleVex
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// 事件多路广播器，实现控件的COM事件接口。
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxFormSealCtrlEventMulticaster : TorleVex._IFormSealCtrlEvents
    {
        /// <summary>
        /// 父级ActiveX控件实例。
        /// </summary>
        private AxFormSealCtrl parent;

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="parent">父级ActiveX控件实例</param>
        public AxFormSealCtrlEventMulticaster(AxFormSealCtrl parent)
        {
            // The owner is stored as given, with no null check.
            this.parent = parent;
        }
    }
}
