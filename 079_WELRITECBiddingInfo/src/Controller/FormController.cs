/*
 * Runs delegates on a WinForms control's UI thread when that is needed. Both methods skip null or
 * disposed controls and marshal through the control when InvokeRequired is true and a handle
 * exists. Otherwise they run the delegate without the control, synchronously in ControlInvoke and
 * asynchronously in ControlBeginInvoke.
 */
using System.Windows.Forms;

namespace WELRITEC.BiddingInfo.Controller
{
    class FormController
    {
        private static readonly object _obj = new object();
        private static FormController instance = null;

        public static FormController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new FormController();
                    }
                }
                return instance;
            }
        }

        
        private FormController()
        {

        }

        public void ControlInvoke(Control c, MethodInvoker mi)
        {
            if (c == null || c.IsDisposed)
            {
                return;
            }
            if (c.InvokeRequired)
            {
                // When no handle has been created yet, Invoke is skipped and the delegate falls
                // through to run on the calling thread.
                if (c.IsHandleCreated)
                {
                    c.Invoke(mi);
                    return;
                }
            }
            mi.Invoke();
        }

        public void ControlBeginInvoke(Control c, MethodInvoker mi)
        {
            if (c == null || c.IsDisposed)
            {
                return;
            }
            if (c.InvokeRequired)
            {
                if (c.IsHandleCreated)
                {
                    c.BeginInvoke(mi);
                    return;
                }
            }
            // Also reached on the control's own thread; the delegate's own BeginInvoke runs it
            // asynchronously rather than through the control's message queue.
            mi.BeginInvoke(null, null);
        }
       
    }
}
