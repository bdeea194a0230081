using System;
using System.Threading;
using System.Windows.Forms;

namespace WELRITEC.VirtualAccount.Controls
{
    /// <summary>
    /// 加载提示：显示提示文字并执行耗时操作，操作完成后关闭
    /// </summary>
    public class FrmLoading : Form
    {
        private static FrmLoading instance;

        private readonly Label lblText = new Label();

        private FrmLoading()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            Width = 260;
            Height = 60;
            lblText.Dock = DockStyle.Fill;
            lblText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            Controls.Add(lblText);
        }

        public static FrmLoading GetInstance()
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new FrmLoading();
            }
            return instance;
        }

        /// <summary>
        /// 显示提示并执行work；isThread为true时work在后台线程执行（界面操作由work自行回到界面线程）
        /// </summary>
        public void ShowLoading(string text, Control owner, MethodInvoker work, bool isThread)
        {
            lblText.Text = text;
            if (!isThread)
            {
                work();
                return;
            }
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try { work(); }
                catch (Exception ex) { error = ex; }
                finally { BeginInvokeClose(); }
            });
            thread.IsBackground = true;
            Shown += (s, e) => thread.Start();
            ShowDialog(owner);
            Dispose();
            if (error != null)
            {
                Comm.Library.Log.LogHelper.WriteLog("加载失败", error);
            }
        }

        private void BeginInvokeClose()
        {
            // A loading form closed meanwhile (its owner gone) gets no handle again: then there is nothing to close.
            while (!IsHandleCreated && !IsDisposed)
            {
                Thread.Sleep(10);
            }
            if (IsHandleCreated)
            {
                BeginInvoke(new MethodInvoker(Close));
            }
        }
    }
}
