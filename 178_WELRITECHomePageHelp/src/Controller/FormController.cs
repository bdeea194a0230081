/*
 * Runs a delegate on the thread that owns a control, and declares a static SendMessage event that
 * carries BroadcastMsgForPM messages. Both helpers do nothing for a disposed control. From another
 * thread they marshal the delegate through Invoke or BeginInvoke, and on the owning thread they
 * call it directly.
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
            if (ctl.IsDisposed)
                return;
            if (ctl.InvokeRequired)
            {
                // Invoke would throw without a window handle, so the call is dropped silently
                // instead.
                if (!ctl.IsHandleCreated)
                    return;
                ctl.Invoke(method);
            }
            else
            {
                method.Invoke();
            }
        }
        internal static void ControlBeginInvoke(Control ctl, MethodInvoker method)
        {
            if (ctl.IsDisposed)
                return;
            if (ctl.InvokeRequired)
            {
                if (!ctl.IsHandleCreated)
                    return;
                // BeginInvoke queues the delegate and returns without waiting. On the owning
                // thread, the delegate at the else branch still runs synchronously.
                ctl.BeginInvoke(method);
            }
            else
            {
                method.Invoke();
            }

        }
    }
}
