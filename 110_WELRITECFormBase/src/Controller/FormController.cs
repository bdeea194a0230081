/*
 * Runs delegates against WinForms controls through one lazily created shared instance. Each method
 * ignores a null or disposed control. It marshals the delegate to the control's thread when
 * cross-thread access is needed and the handle exists, and otherwise calls it directly.
 * ControlInvoke blocks until the delegate finishes, while ControlBeginInvoke returns at once.
 */
using System.Windows.Forms;

namespace WELRITEC.FormBase.Controller
{
    public class FormController
    {
        public static FormController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        // Rechecked under the lock so two threads that both pass the outer test
                        // still create only one instance.
                        if (instance == null)
                        {
                            instance = new FormController();
                        }
                    }
                }

                return instance;
            }
        }

        private FormController() { }

        private static readonly object _obj = new object();

        private static FormController instance = null;
        private static readonly object _objControl = new object();
        private static readonly object _objBeginInvoke = new object();
       
        public void ControlInvoke(Control c, MethodInvoker mi)
        {
            if (c == null || c.IsDisposed)
            {
                return;
            }

            // Without a created handle, the delegate runs on the caller's thread even when
            // InvokeRequired is true.
            if (c.InvokeRequired && c.IsHandleCreated)
            {
                c.Invoke(mi);
            }
            else
                mi();
        }

        public void ControlBeginInvoke(Control c, MethodInvoker mi)
        {
            if (c == null || c.IsDisposed)
            {
                return;
            }

            if (c.InvokeRequired && c.IsHandleCreated)
            {
                c.BeginInvoke(mi);
            }
            else
                mi();
        }
    }
}
