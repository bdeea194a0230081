namespace WELRITEC.ShoppingCartAndOrder
{
    partial class CtrlTopUp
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.pnlBox = new System.Windows.Forms.Panel();
            this.lblCancel = new Comm.Controls.VCL.LabelRound();
            this.lblFinish = new Comm.Controls.VCL.LabelRound();
            this.lblCharging = new Comm.Controls.VCL.LabelRound();
            this.lblPayMode = new System.Windows.Forms.Label();
            this.lblAmount = new System.Windows.Forms.Label();
            this.lblAmountTitle = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlBox.SuspendLayout();
            this.SuspendLayout();
            // pnlBox
            this.pnlBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlBox.BackColor = System.Drawing.Color.White;
            this.pnlBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBox.Controls.Add(this.lblCancel);
            this.pnlBox.Controls.Add(this.lblFinish);
            this.pnlBox.Controls.Add(this.lblCharging);
            this.pnlBox.Controls.Add(this.lblPayMode);
            this.pnlBox.Controls.Add(this.lblAmount);
            this.pnlBox.Controls.Add(this.lblAmountTitle);
            this.pnlBox.Controls.Add(this.lblTitle);
            this.pnlBox.Location = new System.Drawing.Point(300, 250);
            this.pnlBox.Name = "pnlBox";
            this.pnlBox.Size = new System.Drawing.Size(400, 200);
            // lblTitle
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.Location = new System.Drawing.Point(24, 20);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "余额不足，请先充值";
            // lblAmountTitle
            this.lblAmountTitle.AutoSize = true;
            this.lblAmountTitle.Location = new System.Drawing.Point(24, 66);
            this.lblAmountTitle.Name = "lblAmountTitle";
            this.lblAmountTitle.Text = "充值金额：";
            // lblAmount
            this.lblAmount.AutoSize = true;
            this.lblAmount.ForeColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.lblAmount.Location = new System.Drawing.Point(100, 66);
            this.lblAmount.Name = "lblAmount";
            // lblPayMode
            this.lblPayMode.AutoSize = true;
            this.lblPayMode.Location = new System.Drawing.Point(24, 96);
            this.lblPayMode.Name = "lblPayMode";
            // lblCharging
            this.lblCharging.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblCharging.BorderColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblCharging.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCharging.ForeColor = System.Drawing.Color.White;
            this.lblCharging.Location = new System.Drawing.Point(24, 140);
            this.lblCharging.Name = "lblCharging";
            this.lblCharging.Size = new System.Drawing.Size(100, 32);
            this.lblCharging.Text = "去充值";
            this.lblCharging.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCharging.Click += new System.EventHandler(this.lblCharging_Click);
            // lblFinish
            this.lblFinish.BorderColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblFinish.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFinish.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblFinish.Location = new System.Drawing.Point(138, 140);
            this.lblFinish.Name = "lblFinish";
            this.lblFinish.Size = new System.Drawing.Size(110, 32);
            this.lblFinish.Text = "已完成充值";
            this.lblFinish.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFinish.Click += new System.EventHandler(this.lblFinish_Click);
            // lblCancel
            this.lblCancel.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.lblCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCancel.Location = new System.Drawing.Point(262, 140);
            this.lblCancel.Name = "lblCancel";
            this.lblCancel.Size = new System.Drawing.Size(100, 32);
            this.lblCancel.Text = "取消";
            this.lblCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCancel.Click += new System.EventHandler(this.lblCancel_Click);
            // CtrlTopUp
            this.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.Controls.Add(this.pnlBox);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Name = "CtrlTopUp";
            this.Size = new System.Drawing.Size(1000, 700);
            this.pnlBox.ResumeLayout(false);
            this.pnlBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlBox;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblAmountTitle;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.Label lblPayMode;
        private Comm.Controls.VCL.LabelRound lblCharging;
        private Comm.Controls.VCL.LabelRound lblFinish;
        private Comm.Controls.VCL.LabelRound lblCancel;
    }
}
