using System;
using System.Drawing;
using System.Windows.Forms;
using Pridevio.Entities;

namespace UTCTIP
{
    /// <summary>
    /// 提示框：标题 label1，内容 label3。新建时为最近一次请求的出错提示（PRIDEVIOEntity 的 errMsgTip、HowDo、errorCode）
    /// </summary>
    public class UTCCodePop : Form
    {
        internal Label label1;
        internal Label label2;
        internal Label label3;
        private Button ok_button;

        public UTCCodePop()
        {
            label1 = new Label { Dock = DockStyle.Top, Height = 36, Font = new Font("微软雅黑", 12F, FontStyle.Bold), TextAlign = ContentAlignment.MiddleCenter, Text = PRIDEVIOEntity.errMsgTip };
            label2 = new Label { Dock = DockStyle.Top, Height = 24, ForeColor = Color.Gray, TextAlign = ContentAlignment.MiddleCenter, Text = string.IsNullOrEmpty(PRIDEVIOEntity.errorCode) ? "" : "错误码：" + PRIDEVIOEntity.errorCode };
            label3 = new Label { Dock = DockStyle.Fill, Padding = new Padding(12, 4, 12, 4), TextAlign = ContentAlignment.MiddleCenter, Text = PRIDEVIOEntity.HowDo };
            ok_button = new Button { Text = "确定", Dock = DockStyle.Bottom, Height = 32 };
            ok_button.Click += (s, e) => Close();
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(ok_button);
            AcceptButton = ok_button;
            Text = TalreRex.UTC_MainForm.UTCName;
            Font = new Font("微软雅黑", 9F);
            ClientSize = new Size(360, 180);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
        }

        /// <summary>
        /// 关闭提示框（钥匙插入后，另一线程上关掉拔出时的提示）
        /// </summary>
        public void disopose()
        {
            if (IsDisposed)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)Close);
                return;
            }
            Close();
        }
    }
}
