/*
 * Static helpers that run a delegate on a control's UI thread, plus a static event that carries
 * BroadcastMsgForPM messages.
 */
using System.Windows.Forms;
using WELRITEC.ProjectManagerV2Models;

namespace WELRITEC.HomePageHelp.Controller
{
    public class FormController
    {
        public delegate void SendMessageHandle(BroadcastMsgForPM msg);
        public static event SendMessageHandle SendMessage;

        public static void ControlInvoke(Control ctl, MethodInvoker method)
        {
            if (ctl.IsDisposed) return;
            if (ctl.InvokeRequired)
            {
                // A disposed control, or one without a handle, cannot marshal calls, so the method
                // is dropped silently and never runs.
                if (!ctl.IsHandleCreated) return;
                ctl.Invoke(method);
            }
            else
            {
                method();
            }
        }

        internal static void ControlBeginInvoke(Control ctl, MethodInvoker method)
        {
            if (ctl.IsDisposed) return;
            if (ctl.InvokeRequired)
            {
                if (!ctl.IsHandleCreated) return;
                // Queues the call without waiting; on the UI thread the method runs at once
                // instead.
                ctl.BeginInvoke(method);
            }
            else
            {
                method();
            }
        }
    }
}
