/*
 * Helpers that run a delegate against a WinForms control from any thread, plus a process-wide
 * message event. Both helpers skip disposed controls. ControlInvoke blocks the caller until the
 * delegate has run on the control's thread. ControlBeginInvoke queues it and returns at once when
 * marshalling is needed.
 */
using WELRITEC.FormBase;
using WELRITEC.ProjectManagerV2Models;
using System.Threading;
using System.Windows.Forms;

namespace WELRITEC.BiddingAndProcurementProject.Controller
{
    public class FormController
    {
        public delegate void SendMessageHandle(BroadcastMsgForPM msg);
        /// <summary>
        /// Static event, so a handler stays attached for the life of the process until it is
        /// removed with -=.
        /// </summary>
        public static event SendMessageHandle SendMessage;

        public static void ControlInvoke(Control ctl, MethodInvoker method)
        {
            if (ctl.IsDisposed) return;
            if (ctl.InvokeRequired)
            {
                // Invoke needs a window handle to marshal to, so without one the call is dropped.
                if (!ctl.IsHandleCreated) return;
                // Invoke is synchronous, so the calling thread waits until the UI thread has run
                // the delegate.
                ctl.Invoke(method);
            }
            else
            {
                // Without a handle InvokeRequired is false on any thread; only run on a UI thread.
                if (!ctl.IsHandleCreated && !(SynchronizationContext.Current is WindowsFormsSynchronizationContext)) return;
                method.Invoke();
            }
        }

        internal static void ControlBeginInvoke(Control ctl, MethodInvoker method)
        {
            if (ctl.IsDisposed) return;
            if (ctl.InvokeRequired)
            {
                if (!ctl.IsHandleCreated) return;
                // BeginInvoke only posts the delegate, so it may run after this method returns.
                ctl.BeginInvoke(method);
            }
            else
            {
                // Runs the delegate at once on the calling thread, with no handle or
                // synchronization-context test.
                method.Invoke();
            }
        }
    }
}
