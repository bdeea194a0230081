/*
 * Receives callbacks through the _ICSigComEvents interface and forwards each one to the owning
 * AxCSigCom, which raises it with itself as sender and empty EventArgs.
 */
namespace AxQuaroNix
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterfaceType.None exposes only the implemented interfaces to COM.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxCSigComEventMulticaster : QuaroNix._ICSigComEvents
    {
        private AxCSigCom parent;
        public AxCSigComEventMulticaster(AxCSigCom parent)
        {
            this.parent = parent;
        }

        public virtual void OnPosFinish()
        {
            EventArgs e = new EventArgs();
            this.parent.RaiseOnOnPosFinish(this.parent, e);
        }

        public virtual void OnDelSignature()
        {
            EventArgs e = new EventArgs();
            this.parent.RaiseOnOnDelSignature(this.parent, e);
        }
    }
}
