using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.UploadFileControl.Controls
{
    /// <summary>
    /// 上传进度：文件大小、速度、剩余时间和进度条，“取消上传”以 Cancel 报给调用方。
    /// </summary>
    public class CtrlUploadLoading : UserControl
    {
        private readonly Label lblTitle = new Label();
        private readonly Label lblFileSize = new Label();
        private readonly Label lblSpeed = new Label();
        private readonly Label lblRemainingTime = new Label();
        private readonly ProgressBar pbProgress = new ProgressBar();
        private readonly Button btnCancel = new Button();

        /// <summary>
        /// 取消上传
        /// </summary>
        public event Action<string> Cancel;

        public CtrlUploadLoading()
        {
            lblTitle.Text = "正在上传，请稍候...";
            lblTitle.SetBounds(20, 12, 500, 24);
            lblFileSize.SetBounds(20, 40, 170, 24);
            lblSpeed.SetBounds(190, 40, 170, 24);
            lblRemainingTime.SetBounds(360, 40, 170, 24);
            pbProgress.SetBounds(20, 72, 500, 20);
            pbProgress.Minimum = 0;
            pbProgress.Maximum = 100;
            btnCancel.Text = "取消上传";
            btnCancel.SetBounds(220, 106, 100, 30);
            btnCancel.Click += (s, e) => Cancel?.Invoke("cancel");
            Controls.AddRange(new Control[] { lblTitle, lblFileSize, lblSpeed, lblRemainingTime, pbProgress, btnCancel });
            Size = new Size(547, 151);
        }

        /// <summary>
        /// 开始一次上传前清空显示
        /// </summary>
        public void Init()
        {
            Run(() =>
            {
                FileSize = "";
                Speed = "";
                RemainingTime = "";
                pbProgress.Value = 0;
            });
        }

        public string FileSize
        {
            get { return lblFileSize.Tag as string; }
            set { Run(() => { lblFileSize.Tag = value; lblFileSize.Text = "文件大小：" + value; }); }
        }

        public string Speed
        {
            get { return lblSpeed.Tag as string; }
            set { Run(() => { lblSpeed.Tag = value; lblSpeed.Text = "速度：" + value; }); }
        }

        public string RemainingTime
        {
            get { return lblRemainingTime.Tag as string; }
            set { Run(() => { lblRemainingTime.Tag = value; lblRemainingTime.Text = "剩余时间：" + value; }); }
        }

        public int Progress
        {
            get { return pbProgress.Value; }
            set { Run(() => pbProgress.Value = Math.Max(pbProgress.Minimum, Math.Min(pbProgress.Maximum, value))); }
        }

        private void Run(Action action)
        {
            if (InvokeRequired)
                Invoke(action);
            else
                action();
        }
    }
}
