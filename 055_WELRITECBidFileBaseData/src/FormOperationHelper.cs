/*
 * Runs a delegate on the control's UI thread: uses Invoke from another thread and a direct call
 * otherwise, and skips it if the control is disposed or has no handle.
 */
using System.Windows.Forms;

namespace WELRITEC.BidFileBaseData
{
    public class FormOperationHelper
    {
        public static void ControlInvoke(System.Windows.Forms.Control ctl, System.Windows.Forms.MethodInvoker method)
        {
            if (ctl.IsDisposed) return; //防止control释放后加载 解决006003主机上的ObjectDisposedException

            if (ctl.InvokeRequired)
            {
                if (!ctl.IsHandleCreated) return; //防止不出Control Handle错误
                ctl.Invoke(method);
            }
            else
            {
                method();
            }
        }
        public FormOperationHelper()
        {
        }
    }
}
