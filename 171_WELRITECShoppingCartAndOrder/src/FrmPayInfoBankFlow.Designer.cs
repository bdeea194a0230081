namespace WELRITEC.ShoppingCartAndOrder
{
    partial class FrmPayInfoBankFlow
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
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblBack = new System.Windows.Forms.Label();
            this.pnlGoods = new System.Windows.Forms.Panel();
            this.pnlInfo = new System.Windows.Forms.Panel();
            this.pnlInvoice = new System.Windows.Forms.Panel();
            this.lblInvoice = new System.Windows.Forms.Label();
            this.lblChoiceInvoice = new System.Windows.Forms.Label();
            this.tbxLinkerTel = new System.Windows.Forms.TextBox();
            this.lblLinkerTel = new System.Windows.Forms.Label();
            this.tbxLinker = new System.Windows.Forms.TextBox();
            this.lblLinker = new System.Windows.Forms.Label();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.lblBankFlow = new Comm.Controls.VCL.LabelRound();
            this.lblAmount = new System.Windows.Forms.Label();
            this.lblAmountTitle = new System.Windows.Forms.Label();
            this.pnlTop.SuspendLayout();
            this.pnlInfo.SuspendLayout();
            this.pnlInvoice.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // pnlTop
            this.pnlTop.Controls.Add(this.lblTitle);
            this.pnlTop.Controls.Add(this.lblBack);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1000, 42);
            // lblBack
            this.lblBack.AutoSize = true;
            this.lblBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBack.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblBack.Location = new System.Drawing.Point(12, 12);
            this.lblBack.Name = "lblBack";
            this.lblBack.Text = "返回购物车";
            this.lblBack.Click += new System.EventHandler(this.lblBack_Click);
            // lblTitle
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.Location = new System.Drawing.Point(100, 11);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "关联流水付款";
            // pnlGoods
            this.pnlGoods.AutoScroll = true;
            this.pnlGoods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGoods.Name = "pnlGoods";
            this.pnlGoods.Padding = new System.Windows.Forms.Padding(16, 0, 16, 0);
            // pnlInfo
            this.pnlInfo.Controls.Add(this.pnlInvoice);
            this.pnlInfo.Controls.Add(this.tbxLinkerTel);
            this.pnlInfo.Controls.Add(this.lblLinkerTel);
            this.pnlInfo.Controls.Add(this.tbxLinker);
            this.pnlInfo.Controls.Add(this.lblLinker);
            this.pnlInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Size = new System.Drawing.Size(1000, 90);
            // lblLinker
            this.lblLinker.AutoSize = true;
            this.lblLinker.Location = new System.Drawing.Point(16, 13);
            this.lblLinker.Name = "lblLinker";
            this.lblLinker.Text = "联系人：";
            // tbxLinker
            this.tbxLinker.Location = new System.Drawing.Point(90, 10);
            this.tbxLinker.Name = "tbxLinker";
            this.tbxLinker.Size = new System.Drawing.Size(180, 23);
            // lblLinkerTel
            this.lblLinkerTel.AutoSize = true;
            this.lblLinkerTel.Location = new System.Drawing.Point(300, 13);
            this.lblLinkerTel.Name = "lblLinkerTel";
            this.lblLinkerTel.Text = "联系电话：";
            // tbxLinkerTel
            this.tbxLinkerTel.Location = new System.Drawing.Point(374, 10);
            this.tbxLinkerTel.Name = "tbxLinkerTel";
            this.tbxLinkerTel.Size = new System.Drawing.Size(180, 23);
            // pnlInvoice
            this.pnlInvoice.Controls.Add(this.lblInvoice);
            this.pnlInvoice.Controls.Add(this.lblChoiceInvoice);
            this.pnlInvoice.Location = new System.Drawing.Point(0, 44);
            this.pnlInvoice.Name = "pnlInvoice";
            this.pnlInvoice.Size = new System.Drawing.Size(1000, 40);
            // lblChoiceInvoice
            this.lblChoiceInvoice.AutoSize = true;
            this.lblChoiceInvoice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblChoiceInvoice.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblChoiceInvoice.Location = new System.Drawing.Point(16, 10);
            this.lblChoiceInvoice.Name = "lblChoiceInvoice";
            this.lblChoiceInvoice.Text = "选择发票抬头";
            this.lblChoiceInvoice.Click += new System.EventHandler(this.lblChoiceInvoice_Click);
            // lblInvoice
            this.lblInvoice.AutoSize = true;
            this.lblInvoice.Location = new System.Drawing.Point(120, 10);
            this.lblInvoice.Name = "lblInvoice";
            // pnlBottom
            this.pnlBottom.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.pnlBottom.Controls.Add(this.lblBankFlow);
            this.pnlBottom.Controls.Add(this.lblAmount);
            this.pnlBottom.Controls.Add(this.lblAmountTitle);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(1000, 52);
            // lblAmountTitle
            this.lblAmountTitle.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblAmountTitle.AutoSize = true;
            this.lblAmountTitle.Location = new System.Drawing.Point(600, 17);
            this.lblAmountTitle.Name = "lblAmountTitle";
            this.lblAmountTitle.Text = "应付金额：";
            // lblAmount
            this.lblAmount.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblAmount.AutoSize = true;
            this.lblAmount.ForeColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.lblAmount.Location = new System.Drawing.Point(676, 17);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Text = "0";
            // lblBankFlow
            this.lblBankFlow.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblBankFlow.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblBankFlow.BorderColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblBankFlow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBankFlow.ForeColor = System.Drawing.Color.White;
            this.lblBankFlow.Location = new System.Drawing.Point(860, 9);
            this.lblBankFlow.Name = "lblBankFlow";
            this.lblBankFlow.Size = new System.Drawing.Size(120, 34);
            this.lblBankFlow.Text = "关联流水";
            this.lblBankFlow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBankFlow.Click += new System.EventHandler(this.lblBankFlow_Click);
            // FrmPayInfoBankFlow
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.pnlGoods);
            this.Controls.Add(this.pnlInfo);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlTop);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Name = "FrmPayInfoBankFlow";
            this.Text = "关联流水付款";
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlInfo.ResumeLayout(false);
            this.pnlInfo.PerformLayout();
            this.pnlInvoice.ResumeLayout(false);
            this.pnlInvoice.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblBack;
        private System.Windows.Forms.Panel pnlGoods;
        private System.Windows.Forms.Panel pnlInfo;
        private System.Windows.Forms.Panel pnlInvoice;
        private System.Windows.Forms.Label lblInvoice;
        private System.Windows.Forms.Label lblChoiceInvoice;
        private System.Windows.Forms.TextBox tbxLinkerTel;
        private System.Windows.Forms.Label lblLinkerTel;
        private System.Windows.Forms.TextBox tbxLinker;
        private System.Windows.Forms.Label lblLinker;
        private System.Windows.Forms.Panel pnlBottom;
        private Comm.Controls.VCL.LabelRound lblBankFlow;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.Label lblAmountTitle;
    }
}
