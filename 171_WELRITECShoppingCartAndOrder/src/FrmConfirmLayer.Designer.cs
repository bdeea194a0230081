namespace WELRITEC.ShoppingCartAndOrder
{
    partial class FrmConfirmLayer
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.pnlBox = new System.Windows.Forms.Panel();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.lblOrderCenter = new System.Windows.Forms.Label();
            this.lblProblem = new Comm.Controls.VCL.LabelRound();
            this.lblFinish = new Comm.Controls.VCL.LabelRound();
            this.lblState = new System.Windows.Forms.Label();
            this.lblOrderNo = new System.Windows.Forms.Label();
            this.lblContent = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.pnlBox.SuspendLayout();
            this.SuspendLayout();
            // pnlBox
            this.pnlBox.BackColor = System.Drawing.Color.White;
            this.pnlBox.Controls.Add(this.picClose);
            this.pnlBox.Controls.Add(this.lblOrderCenter);
            this.pnlBox.Controls.Add(this.lblProblem);
            this.pnlBox.Controls.Add(this.lblFinish);
            this.pnlBox.Controls.Add(this.lblState);
            this.pnlBox.Controls.Add(this.lblOrderNo);
            this.pnlBox.Controls.Add(this.lblContent);
            this.pnlBox.Controls.Add(this.lblTitle);
            this.pnlBox.Location = new System.Drawing.Point(100, 60);
            this.pnlBox.Name = "pnlBox";
            this.pnlBox.Size = new System.Drawing.Size(460, 240);
            // picClose
            this.picClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picClose.Image = global::WELRITEC.ShoppingCartAndOrder.Properties.Resources.close_01;
            this.picClose.Location = new System.Drawing.Point(428, 12);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(20, 20);
            this.picClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // lblTitle
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.Location = new System.Drawing.Point(24, 20);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "支付确认";
            // lblContent
            this.lblContent.Location = new System.Drawing.Point(24, 56);
            this.lblContent.Name = "lblContent";
            this.lblContent.Size = new System.Drawing.Size(412, 40);
            this.lblContent.Text = "请在新打开的支付页面中完成支付，支付完成前请不要关闭此窗口。";
            // lblOrderNo
            this.lblOrderNo.AutoSize = true;
            this.lblOrderNo.Location = new System.Drawing.Point(24, 100);
            this.lblOrderNo.Name = "lblOrderNo";
            // lblState
            this.lblState.ForeColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.lblState.Location = new System.Drawing.Point(24, 126);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(412, 36);
            // lblFinish
            this.lblFinish.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblFinish.BorderColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblFinish.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFinish.ForeColor = System.Drawing.Color.White;
            this.lblFinish.Location = new System.Drawing.Point(24, 178);
            this.lblFinish.Name = "lblFinish";
            this.lblFinish.Size = new System.Drawing.Size(120, 34);
            this.lblFinish.Text = "已完成支付";
            this.lblFinish.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFinish.Click += new System.EventHandler(this.lblFinish_Click);
            // lblProblem
            this.lblProblem.BorderColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblProblem.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblProblem.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblProblem.Location = new System.Drawing.Point(160, 178);
            this.lblProblem.Name = "lblProblem";
            this.lblProblem.Size = new System.Drawing.Size(140, 34);
            this.lblProblem.Text = "支付遇到问题";
            this.lblProblem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblProblem.Click += new System.EventHandler(this.lblProblem_Click);
            // lblOrderCenter
            this.lblOrderCenter.AutoSize = true;
            this.lblOrderCenter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOrderCenter.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblOrderCenter.Location = new System.Drawing.Point(330, 187);
            this.lblOrderCenter.Name = "lblOrderCenter";
            this.lblOrderCenter.Text = "返回订单中心";
            this.lblOrderCenter.Click += new System.EventHandler(this.lblOrderCenter_Click);
            // FrmConfirmLayer
            this.BackColor = System.Drawing.Color.DimGray;
            this.ClientSize = new System.Drawing.Size(660, 360);
            this.Controls.Add(this.pnlBox);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmConfirmLayer";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "支付确认";
            this.Resize += new System.EventHandler(this.FrmConfirmLayer_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.pnlBox.ResumeLayout(false);
            this.pnlBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlBox;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblContent;
        private System.Windows.Forms.Label lblOrderNo;
        private System.Windows.Forms.Label lblState;
        private Comm.Controls.VCL.LabelRound lblFinish;
        private Comm.Controls.VCL.LabelRound lblProblem;
        private System.Windows.Forms.Label lblOrderCenter;
    }
}
