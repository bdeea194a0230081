using System;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.FormBase.Common;
using WELRITEC.FormBase.Controller;

namespace WELRITEC.FormBase.Controls.Load
{
    /// <summary>
    /// 公共加载框：LoadHelper 以模式窗体显示它，显示后调用 loadedEvent 开始后台工作，
    /// 后台通过 GetMsg / GetPercentStatus 更新提示文字和进度
    /// </summary>
    public class FrmLoad : Form
    {
        private const string strText = "加载数据中...";

        /// <summary>
        /// 下一层加载框
        /// </summary>
        public FrmLoad childFrmLoad = null;

        /// <summary>
        /// 加载框显示后执行
        /// </summary>
        public Action loadedEvent = null;

        private PictureBox picLoading;
        private Label lblMsg;
        private ProgressBar progressBar;

        public FrmLoad()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 无进度条：只显示提示文字
        /// </summary>
        public void InitNOProcess()
        {
            this.lblMsg.Text = strText;
            this.progressBar.Visible = false;
        }

        /// <summary>
        /// 带进度条，从 0 开始
        /// </summary>
        public void InitProcess()
        {
            this.lblMsg.Text = strText;
            this.progressBar.Value = 0;
            this.progressBar.Visible = true;
        }

        public MsgStatus GetMsg()
        {
            return new MsgStatus(msg => FormController.Instance.ControlInvoke(this, () => this.lblMsg.Text = msg));
        }

        /// <summary>
        /// 百分比 0-100
        /// </summary>
        public ProcessStatus GetPercentStatus()
        {
            return new ProcessStatus(percentage => FormController.Instance.ControlInvoke(this,
                () => this.progressBar.Value = (int)Math.Max(0, Math.Min(100, percentage))), GetMsg());
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (loadedEvent != null)
            {
                loadedEvent();
            }
        }

        private void InitializeComponent()
        {
            this.picLoading = new PictureBox();
            this.lblMsg = new Label();
            this.progressBar = new ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // picLoading
            // 
            this.picLoading.Image = global::WELRITEC.FormBase.Properties.Resources.loading;
            this.picLoading.Location = new Point(11, 16);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new Size(32, 32);
            this.picLoading.SizeMode = PictureBoxSizeMode.Zoom;
            this.picLoading.TabStop = false;
            // 
            // lblMsg
            // 
            this.lblMsg.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblMsg.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblMsg.Location = new Point(49, 10);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new Size(370, 22);
            this.lblMsg.Text = strText;
            // 
            // progressBar
            // 
            this.progressBar.Location = new Point(49, 38);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(370, 14);
            this.progressBar.Visible = false;
            // 
            // FrmLoad
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(428, 64);
            this.Controls.Add(this.picLoading);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmLoad";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
