namespace WELRITEC.ShoppingCartAndOrderV2.Controls
{
    partial class CtrlShoppingCartGoodsGroup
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

        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.cbProjectGroup = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlLoading = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlGoodsType = new System.Windows.Forms.Panel();
            this.lblGoodsType = new Comm.Controls.VCL.LabelRound();
            this.lblEndTime = new System.Windows.Forms.Label();
            this.lblPrice = new System.Windows.Forms.Label();
            this.lblDel = new System.Windows.Forms.Label();
            this.pnlSX = new System.Windows.Forms.Panel();
            this.label1 = new Comm.Controls.VCL.LabelRound();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.pnlLoading.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlGoodsType.SuspendLayout();
            this.pnlSX.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbProjectGroup
            // 
            this.cbProjectGroup.AutoEllipsis = true;
            this.cbProjectGroup.BackColor = System.Drawing.Color.Transparent;
            this.cbProjectGroup.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbProjectGroup.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbProjectGroup.Location = new System.Drawing.Point(39, 0);
            this.cbProjectGroup.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbProjectGroup.Name = "cbProjectGroup";
            this.cbProjectGroup.Size = new System.Drawing.Size(15, 50);
            this.cbProjectGroup.TabIndex = 0;
            this.cbProjectGroup.UseVisualStyleBackColor = false;
            this.cbProjectGroup.CheckedChanged += new System.EventHandler(this.cbProjectGroup_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(20, 50);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(952, 1);
            this.panel1.TabIndex = 1;
            // 
            // pnlLoading
            // 
            this.pnlLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlLoading.BackColor = System.Drawing.Color.DimGray;
            this.pnlLoading.Controls.Add(this.label4);
            this.pnlLoading.Location = new System.Drawing.Point(296, 14);
            this.pnlLoading.Name = "pnlLoading";
            this.pnlLoading.Size = new System.Drawing.Size(380, 100);
            this.pnlLoading.TabIndex = 4;
            this.pnlLoading.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(132, 41);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(130, 20);
            this.label4.TabIndex = 0;
            this.label4.Text = "正在删除，请稍后...";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblTitle);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.pnlGoodsType);
            this.panel2.Controls.Add(this.cbProjectGroup);
            this.panel2.Controls.Add(this.pnlSX);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(20, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(952, 50);
            this.panel2.TabIndex = 5;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoEllipsis = true;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(122, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(415, 50);
            this.lblTitle.TabIndex = 12;
            this.lblTitle.Text = "[ WELRITEC-20200202 ]项目名称";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlGoodsType
            // 
            this.pnlGoodsType.Controls.Add(this.lblGoodsType);
            this.pnlGoodsType.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlGoodsType.Location = new System.Drawing.Point(54, 0);
            this.pnlGoodsType.Name = "pnlGoodsType";
            this.pnlGoodsType.Size = new System.Drawing.Size(68, 50);
            this.pnlGoodsType.TabIndex = 13;
            this.pnlGoodsType.Visible = false;
            // 
            // lblGoodsType
            // 
            this.lblGoodsType.AutoSize = true;
            this.lblGoodsType.BackColor = System.Drawing.Color.FromArgb(51, 204, 204);
            this.lblGoodsType.BorderColor = System.Drawing.Color.FromArgb(51, 204, 204);
            this.lblGoodsType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblGoodsType.ForeColor = System.Drawing.Color.White;
            this.lblGoodsType.Location = new System.Drawing.Point(6, 17);
            this.lblGoodsType.Name = "lblGoodsType";
            this.lblGoodsType.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblGoodsType.Size = new System.Drawing.Size(56, 17);
            this.lblGoodsType.TabIndex = 4;
            this.lblGoodsType.Text = "招标文件";
            this.lblGoodsType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblEndTime
            // 
            this.lblEndTime.AutoSize = true;
            this.lblEndTime.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblEndTime.ForeColor = System.Drawing.Color.Black;
            this.lblEndTime.Location = new System.Drawing.Point(3, 17);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Size = new System.Drawing.Size(137, 17);
            this.lblEndTime.TabIndex = 7;
            this.lblEndTime.Text = "2020-02-02 12:00 截止";
            this.lblEndTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEndTime.Visible = false;
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblPrice.ForeColor = System.Drawing.Color.OrangeRed;
            this.lblPrice.Location = new System.Drawing.Point(3, 17);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(32, 17);
            this.lblPrice.TabIndex = 8;
            this.lblPrice.Text = "￥元";
            this.lblPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPrice.Visible = false;
            // 
            // lblDel
            // 
            this.lblDel.BackColor = System.Drawing.Color.White;
            this.lblDel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblDel.Image = global::WELRITEC.ShoppingCartAndOrderV2.Properties.Resources.del;
            this.lblDel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDel.Location = new System.Drawing.Point(3, 11);
            this.lblDel.Name = "lblDel";
            this.lblDel.Size = new System.Drawing.Size(50, 30);
            this.lblDel.TabIndex = 9;
            this.lblDel.Text = "删除";
            this.lblDel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDel.Visible = false;
            this.lblDel.Click += new System.EventHandler(this.lblDel_Click);
            // 
            // pnlSX
            // 
            this.pnlSX.Controls.Add(this.label1);
            this.pnlSX.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSX.Location = new System.Drawing.Point(0, 0);
            this.pnlSX.Name = "pnlSX";
            this.pnlSX.Size = new System.Drawing.Size(39, 50);
            this.pnlSX.TabIndex = 11;
            this.pnlSX.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.label1.BorderColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(3, 17);
            this.label1.Name = "label1";
            this.label1.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.label1.Size = new System.Drawing.Size(32, 17);
            this.label1.TabIndex = 6;
            this.label1.Text = "失效";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlMain
            // 
            borderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            borderRenderStyle1.LineWidth = 1F;
            borderRenderStyle1.ShowBottomLine = false;
            borderRenderStyle1.ShowLeftLine = false;
            borderRenderStyle1.ShowRightLine = false;
            borderRenderStyle1.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = borderRenderStyle1;
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(20, 51);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.pnlMain.Size = new System.Drawing.Size(952, 78);
            this.pnlMain.TabIndex = 6;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblEndTime);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(537, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(195, 50);
            this.panel3.TabIndex = 14;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblPrice);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(732, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(125, 50);
            this.panel4.TabIndex = 15;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.lblDel);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel5.Location = new System.Drawing.Point(857, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(95, 50);
            this.panel5.TabIndex = 16;
            // 
            // CtrlShoppingCartGoodsGroup
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnlLoading);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CtrlShoppingCartGoodsGroup";
            this.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.Size = new System.Drawing.Size(972, 129);
            this.pnlLoading.ResumeLayout(false);
            this.pnlLoading.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.pnlGoodsType.ResumeLayout(false);
            this.pnlGoodsType.PerformLayout();
            this.pnlSX.ResumeLayout(false);
            this.pnlSX.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.CheckBox cbProjectGroup;
        private System.Windows.Forms.Panel pnlLoading;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblEndTime;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.Label lblDel;
        private System.Windows.Forms.Panel pnlSX;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlGoodsType;
        private Comm.Controls.VCL.LabelRound label1;
        private Comm.Controls.VCL.LabelRound lblGoodsType;
        public Comm.Controls.VCL.PanelEx pnlMain;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
    }
}
