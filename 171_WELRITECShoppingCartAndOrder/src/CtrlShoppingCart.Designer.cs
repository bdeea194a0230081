namespace WELRITEC.ShoppingCartAndOrder
{
    partial class CtrlShoppingCart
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
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.lblSettle = new Comm.Controls.VCL.LabelRound();
            this.lblSelected = new System.Windows.Forms.Label();
            this.lblDelInvalid = new System.Windows.Forms.Label();
            this.cbAll = new System.Windows.Forms.CheckBox();
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // pnlTop
            this.pnlTop.Controls.Add(this.lblTitle);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1000, 44);
            // lblTitle
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.Location = new System.Drawing.Point(16, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "我的购物车";
            // pnlMain
            this.pnlMain.AutoScroll = true;
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(16, 0, 16, 0);
            // pnlBottom
            this.pnlBottom.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.pnlBottom.Controls.Add(this.lblSettle);
            this.pnlBottom.Controls.Add(this.lblSelected);
            this.pnlBottom.Controls.Add(this.lblDelInvalid);
            this.pnlBottom.Controls.Add(this.cbAll);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(1000, 52);
            // cbAll
            this.cbAll.AutoSize = true;
            this.cbAll.Location = new System.Drawing.Point(16, 17);
            this.cbAll.Name = "cbAll";
            this.cbAll.Text = "全选";
            this.cbAll.CheckedChanged += new System.EventHandler(this.cbAll_CheckedChanged);
            // lblDelInvalid
            this.lblDelInvalid.AutoSize = true;
            this.lblDelInvalid.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDelInvalid.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblDelInvalid.Location = new System.Drawing.Point(90, 18);
            this.lblDelInvalid.Name = "lblDelInvalid";
            this.lblDelInvalid.Text = "清除失效商品";
            this.lblDelInvalid.Click += new System.EventHandler(this.lblDelInvalid_Click);
            // lblSelected
            this.lblSelected.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblSelected.Location = new System.Drawing.Point(480, 18);
            this.lblSelected.Name = "lblSelected";
            this.lblSelected.Size = new System.Drawing.Size(370, 18);
            this.lblSelected.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // lblSettle
            this.lblSettle.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblSettle.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblSettle.BorderColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblSettle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSettle.ForeColor = System.Drawing.Color.White;
            this.lblSettle.Location = new System.Drawing.Point(866, 9);
            this.lblSettle.Name = "lblSettle";
            this.lblSettle.Size = new System.Drawing.Size(118, 34);
            this.lblSettle.Text = "去结算";
            this.lblSettle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSettle.Click += new System.EventHandler(this.lblSettle_Click);
            // CtrlShoppingCart
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlTop);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Name = "CtrlShoppingCart";
            this.Size = new System.Drawing.Size(1000, 700);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.CheckBox cbAll;
        private System.Windows.Forms.Label lblDelInvalid;
        private System.Windows.Forms.Label lblSelected;
        private Comm.Controls.VCL.LabelRound lblSettle;
    }
}
