using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.CountryPublicBiddingInfo.Views.Bulletins
{
    partial class FrmCreateProjectProcess
    {
        private System.ComponentModel.IContainer components = null;
        private Panel panelHeader;
        private Label lblTitle;
        private Label lblStepOne;
        private Label lblStepTwo;
        private Panel panelBody;
        private Panel panelBottom;
        private Label lblStatus;
        private Button btnForward;
        private Button btnNext;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelHeader = new Panel();
            this.lblTitle = new Label();
            this.lblStepOne = new Label();
            this.lblStepTwo = new Label();
            this.panelBody = new Panel();
            this.panelBottom = new Panel();
            this.lblStatus = new Label();
            this.btnForward = new Button();
            this.btnNext = new Button();
            this.panelHeader.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            this.panelHeader.BackColor = Color.White;
            this.panelHeader.Controls.Add(this.lblStepTwo);
            this.panelHeader.Controls.Add(this.lblStepOne);
            this.panelHeader.Controls.Add(this.lblTitle);
            this.panelHeader.Dock = DockStyle.Top;
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new Size(1000, 40);
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("Microsoft YaHei", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblTitle.Location = new Point(16, 10);
            this.lblTitle.Name = "lblTitle";
            this.lblStepOne.AutoSize = true;
            this.lblStepOne.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblStepOne.Location = new Point(200, 12);
            this.lblStepOne.Name = "lblStepOne";
            this.lblStepOne.Text = "第一步：填写招标项目信息";
            this.lblStepTwo.AutoSize = true;
            this.lblStepTwo.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblStepTwo.Location = new Point(420, 12);
            this.lblStepTwo.Name = "lblStepTwo";
            this.lblStepTwo.Text = "第二步：填写标段（包）信息";
            this.panelBody.AutoScroll = true;
            this.panelBody.BackColor = Color.White;
            this.panelBody.Dock = DockStyle.Fill;
            this.panelBody.Name = "panelBody";
            this.panelBottom.Controls.Add(this.btnNext);
            this.panelBottom.Controls.Add(this.btnForward);
            this.panelBottom.Controls.Add(this.lblStatus);
            this.panelBottom.Dock = DockStyle.Bottom;
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new Size(1000, 50);
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new Point(16, 18);
            this.lblStatus.Name = "lblStatus";
            this.btnForward.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnForward.Location = new Point(780, 10);
            this.btnForward.Name = "btnForward";
            this.btnForward.Size = new Size(90, 30);
            this.btnForward.Text = "上一步";
            this.btnForward.Click += new System.EventHandler(this.btnForward_Click);
            this.btnNext.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnNext.BackColor = Color.FromArgb(17, 108, 201);
            this.btnNext.FlatStyle = FlatStyle.Flat;
            this.btnNext.ForeColor = Color.White;
            this.btnNext.Location = new Point(890, 10);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(90, 30);
            this.btnNext.Text = "下一步";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            this.ClientSize = new Size(1000, 640);
            this.Controls.Add(this.panelBody);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelHeader);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmCreateProjectProcess";
            this.Load += new System.EventHandler(this.FrmCreateProjectProcess_Load);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
