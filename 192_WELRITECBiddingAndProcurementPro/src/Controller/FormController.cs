using System.Threading;
using System.Windows.Forms;
using WELRITEC.BiddingAndProcurementProject.Common;
using WELRITEC.ProjectManagerV2Models;
using Comm.Library.Log;


namespace WELRITEC.BiddingAndProcurementProject.Controller
{
    public class FormController
    {
        /// <summary>
        /// 发送消息委托
        /// </summary>
        /// <param name="msg"></param>
        public delegate void SendMessageHandle(BroadcastMsgForPM msg);
        /// <summary>
        /// 发送消息委托事件
        /// </summary>
        public static event SendMessageHandle SendMessage;
        /// <summary>
        /// 线程操作控件
        /// </summary>
        /// <param name="ctl"></param>
        /// <param name="method"></param>
        public static void ControlInvoke(Control ctl, MethodInvoker method)
        {
            // A disposed control is skipped silently.
            if (ctl.IsDisposed)
                return;
            if (ctl.InvokeRequired)
            {
                // When called from another thread, the method is dropped if the handle does not
                // exist yet, because Invoke cannot marshal without one.
                if (!ctl.IsHandleCreated)
                    return;
                ctl.Invoke(method);
            }
            else
            {
                // Without a handle InvokeRequired is false on any thread; only run on a UI thread.
                if (!ctl.IsHandleCreated && !(SynchronizationContext.Current is WindowsFormsSynchronizationContext))
                    return;
                method();
            }
        }

		/// <summary>
		/// Same checks as ControlInvoke, but it queues the call without waiting. On the UI thread
		/// it still runs synchronously.
		/// </summary>
		internal static void ControlBeginInvoke(System.Windows.Forms.Control ctl, System.Windows.Forms.MethodInvoker method)
		{
			if (ctl.IsDisposed)
				return;
			if (ctl.InvokeRequired)
			{
				if (!ctl.IsHandleCreated)
					return;
				ctl.BeginInvoke(method);
			}
			else
			{
				method();
			}
		}
    }
}
