namespace WELRITEC.SecondPrice.Controls
{
    partial class CtrlGroupItem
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle9 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle10 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle11 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle12 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle13 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnl_Detail = new Comm.Controls.VCL.PanelEx();
            this.pnl_Group = new Comm.Controls.VCL.PanelEx();
            this.pnl_ItemList = new Comm.Controls.VCL.PanelEx();
            this.pnlInfo = new Comm.Controls.VCL.PanelEx();
            this.pnl_Title = new Comm.Controls.VCL.PanelEx();
            this.pnl_TitleDetail = new Comm.Controls.VCL.PanelEx();
            this.pnlTitle = new Comm.Controls.VCL.PanelEx();
            this.lblName = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.pnlTime = new Comm.Controls.VCL.PanelEx();
            this.lblEndTime = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlStatus = new Comm.Controls.VCL.PanelEx();
            this.pnlBidStatus = new Comm.Controls.VCL.PanelEx();
            this.lblBidStatus = new System.Windows.Forms.Label();
            this.pnlToggle = new Comm.Controls.VCL.PanelEx();
            this.picToggle = new System.Windows.Forms.PictureBox();
            this.pnl_RightWhiteSpace = new Comm.Controls.VCL.PanelEx();
            this.pnl_TopWhiteSpace = new Comm.Controls.VCL.PanelEx();
            this.ctrlTime1 = new CtrlTime();
            this.pnl_Detail.SuspendLayout();
            this.pnl_Group.SuspendLayout();
            this.pnlInfo.SuspendLayout();
            this.pnl_Title.SuspendLayout();
            this.pnl_TitleDetail.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.pnlTime.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            this.pnlBidStatus.SuspendLayout();
            this.pnlToggle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picToggle)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl_Detail
            // 
            this.pnl_Detail.AutoSize = true;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnl_Detail.BorderRenderStyle = tBorderRenderStyle1;
            this.pnl_Detail.Controls.Add(this.pnl_Group);
            this.pnl_Detail.Controls.Add(this.pnlInfo);
            this.pnl_Detail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Detail.Location = new System.Drawing.Point(0, 0);
            this.pnl_Detail.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnl_Detail.Name = "pnl_Detail";
            this.pnl_Detail.Size = new System.Drawing.Size(1065, 291);
            this.pnl_Detail.TabIndex = 2;
            // 
            // pnl_Group
            // 
            this.pnl_Group.AutoSize = true;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnl_Group.BorderRenderStyle = tBorderRenderStyle2;
            this.pnl_Group.Controls.Add(this.pnl_ItemList);
            this.pnl_Group.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Group.Location = new System.Drawing.Point(0, 62);
            this.pnl_Group.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnl_Group.Name = "pnl_Group";
            this.pnl_Group.Size = new System.Drawing.Size(1065, 229);
            this.pnl_Group.TabIndex = 2;
            this.pnl_Group.Visible = false;
            // 
            // pnl_ItemList
            // 
            this.pnl_ItemList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnl_ItemList.BorderRenderStyle = tBorderRenderStyle3;
            this.pnl_ItemList.Location = new System.Drawing.Point(52, 1);
            this.pnl_ItemList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnl_ItemList.Name = "pnl_ItemList";
            this.pnl_ItemList.Size = new System.Drawing.Size(962, 225);
            this.pnl_ItemList.TabIndex = 0;
            // 
            // pnlInfo
            // 
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlInfo.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlInfo.Controls.Add(this.pnl_Title);
            this.pnlInfo.Controls.Add(this.pnl_TopWhiteSpace);
            this.pnlInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlInfo.Location = new System.Drawing.Point(0, 0);
            this.pnlInfo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlInfo.Size = new System.Drawing.Size(1065, 62);
            this.pnlInfo.TabIndex = 2;
            // 
            // pnl_Title
            // 
            this.pnl_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(220)))), ((int)(((byte)(226)))));
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnl_Title.BorderRenderStyle = tBorderRenderStyle5;
            this.pnl_Title.Controls.Add(this.pnl_TitleDetail);
            this.pnl_Title.Controls.Add(this.pnlToggle);
            this.pnl_Title.Controls.Add(this.pnl_RightWhiteSpace);
            this.pnl_Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Title.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnl_Title.Location = new System.Drawing.Point(0, 10);
            this.pnl_Title.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnl_Title.Name = "pnl_Title";
            this.pnl_Title.Size = new System.Drawing.Size(1065, 51);
            this.pnl_Title.TabIndex = 1;
            // 
            // pnl_TitleDetail
            // 
            tBorderRenderStyle6.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.pnl_TitleDetail.BorderRenderStyle = tBorderRenderStyle6;
            this.pnl_TitleDetail.Controls.Add(this.pnlTitle);
            this.pnl_TitleDetail.Controls.Add(this.pnlTime);
            this.pnl_TitleDetail.Controls.Add(this.pnlStatus);
            this.pnl_TitleDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_TitleDetail.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnl_TitleDetail.Location = new System.Drawing.Point(46, 0);
            this.pnl_TitleDetail.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnl_TitleDetail.Name = "pnl_TitleDetail";
            this.pnl_TitleDetail.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnl_TitleDetail.Size = new System.Drawing.Size(989, 51);
            this.pnl_TitleDetail.TabIndex = 1;
            // 
            // pnlTitle
            // 
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.pnlTitle.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlTitle.Controls.Add(this.lblName);
            this.pnlTitle.Controls.Add(this.lblCode);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTitle.Location = new System.Drawing.Point(67, 0);
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(472, 50);
            this.pnlTitle.TabIndex = 2;
            // 
            // lblName
            // 
            this.lblName.AutoEllipsis = true;
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblName.Location = new System.Drawing.Point(173, 16);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(164, 20);
            this.lblName.TabIndex = 1;
            // 
            // lblCode
            // 
            this.lblCode.AutoEllipsis = true;
            this.lblCode.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblCode.Location = new System.Drawing.Point(6, 16);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(161, 20);
            this.lblCode.TabIndex = 0;
            // 
            // pnlTime
            // 
            tBorderRenderStyle8.LineWidth = 1F;
            tBorderRenderStyle8.ShowBottomLine = false;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowRightLine = false;
            tBorderRenderStyle8.ShowTopLine = false;
            this.pnlTime.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlTime.Controls.Add(this.ctrlTime1);
            this.pnlTime.Controls.Add(this.lblEndTime);
            this.pnlTime.Controls.Add(this.label4);
            this.pnlTime.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlTime.Location = new System.Drawing.Point(539, 0);
            this.pnlTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlTime.Name = "pnlTime";
            this.pnlTime.Size = new System.Drawing.Size(450, 50);
            this.pnlTime.TabIndex = 1;
            this.pnlTime.Visible = false;
            // 
            // lblEndTime
            // 
            this.lblEndTime.AutoSize = true;
            this.lblEndTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblEndTime.Location = new System.Drawing.Point(263, 16);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Size = new System.Drawing.Size(189, 19);
            this.lblEndTime.TabIndex = 3;
            this.lblEndTime.Text = "（截止：0001-00-00 00:00）";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label4.Location = new System.Drawing.Point(6, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(129, 20);
            this.label4.TabIndex = 1;
            this.label4.Text = "距报价截止剩余：";
            // 
            // pnlStatus
            // 
            tBorderRenderStyle9.LineWidth = 1F;
            tBorderRenderStyle9.ShowBottomLine = false;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowRightLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.pnlStatus.BorderRenderStyle = tBorderRenderStyle9;
            this.pnlStatus.Controls.Add(this.pnlBidStatus);
            this.pnlStatus.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlStatus.Location = new System.Drawing.Point(0, 0);
            this.pnlStatus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlStatus.Name = "pnlStatus";
            this.pnlStatus.Size = new System.Drawing.Size(67, 50);
            this.pnlStatus.TabIndex = 0;
            // 
            // pnlBidStatus
            // 
            tBorderRenderStyle10.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(220)))), ((int)(((byte)(226)))));
            tBorderRenderStyle10.LineWidth = 1F;
            this.pnlBidStatus.BorderRenderStyle = tBorderRenderStyle10;
            this.pnlBidStatus.Controls.Add(this.lblBidStatus);
            this.pnlBidStatus.Location = new System.Drawing.Point(6, 14);
            this.pnlBidStatus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlBidStatus.Name = "pnlBidStatus";
            this.pnlBidStatus.Padding = new System.Windows.Forms.Padding(1);
            this.pnlBidStatus.Size = new System.Drawing.Size(53, 23);
            this.pnlBidStatus.TabIndex = 1;
            // 
            // lblBidStatus
            // 
            this.lblBidStatus.BackColor = System.Drawing.Color.White;
            this.lblBidStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBidStatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblBidStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.lblBidStatus.Location = new System.Drawing.Point(1, 1);
            this.lblBidStatus.Name = "lblBidStatus";
            this.lblBidStatus.Size = new System.Drawing.Size(51, 21);
            this.lblBidStatus.TabIndex = 0;
            this.lblBidStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlToggle
            // 
            tBorderRenderStyle11.LineWidth = 1F;
            tBorderRenderStyle11.ShowBottomLine = false;
            tBorderRenderStyle11.ShowLeftLine = false;
            tBorderRenderStyle11.ShowRightLine = false;
            tBorderRenderStyle11.ShowTopLine = false;
            this.pnlToggle.BorderRenderStyle = tBorderRenderStyle11;
            this.pnlToggle.Controls.Add(this.picToggle);
            this.pnlToggle.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlToggle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlToggle.Location = new System.Drawing.Point(0, 0);
            this.pnlToggle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlToggle.Name = "pnlToggle";
            this.pnlToggle.Size = new System.Drawing.Size(46, 51);
            this.pnlToggle.TabIndex = 0;
            // 
            // picToggle
            // 
            this.picToggle.BackColor = System.Drawing.Color.Transparent;
            this.picToggle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picToggle.Image = global::WELRITEC.SecondPrice.Properties.Resources.arrow_down;
            this.picToggle.Location = new System.Drawing.Point(15, 18);
            this.picToggle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.picToggle.Name = "picToggle";
            this.picToggle.Size = new System.Drawing.Size(16, 16);
            this.picToggle.TabIndex = 0;
            this.picToggle.TabStop = false;
            this.picToggle.Click += new System.EventHandler(this.picToggle_Click);
            // 
            // pnl_RightWhiteSpace
            // 
            tBorderRenderStyle12.LineWidth = 1F;
            tBorderRenderStyle12.ShowBottomLine = false;
            tBorderRenderStyle12.ShowLeftLine = false;
            tBorderRenderStyle12.ShowRightLine = false;
            tBorderRenderStyle12.ShowTopLine = false;
            this.pnl_RightWhiteSpace.BorderRenderStyle = tBorderRenderStyle12;
            this.pnl_RightWhiteSpace.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnl_RightWhiteSpace.Location = new System.Drawing.Point(1035, 0);
            this.pnl_RightWhiteSpace.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnl_RightWhiteSpace.Name = "pnl_RightWhiteSpace";
            this.pnl_RightWhiteSpace.Size = new System.Drawing.Size(30, 51);
            this.pnl_RightWhiteSpace.TabIndex = 2;
            // 
            // pnl_TopWhiteSpace
            // 
            tBorderRenderStyle13.LineWidth = 1F;
            tBorderRenderStyle13.ShowBottomLine = false;
            tBorderRenderStyle13.ShowLeftLine = false;
            tBorderRenderStyle13.ShowRightLine = false;
            tBorderRenderStyle13.ShowTopLine = false;
            this.pnl_TopWhiteSpace.BorderRenderStyle = tBorderRenderStyle13;
            this.pnl_TopWhiteSpace.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_TopWhiteSpace.Location = new System.Drawing.Point(0, 0);
            this.pnl_TopWhiteSpace.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnl_TopWhiteSpace.Name = "pnl_TopWhiteSpace";
            this.pnl_TopWhiteSpace.Size = new System.Drawing.Size(1065, 10);
            this.pnl_TopWhiteSpace.TabIndex = 2;
            // 
            // ctrlTime1
            // 
            this.ctrlTime1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlTime1.Location = new System.Drawing.Point(133, 12);
            this.ctrlTime1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctrlTime1.Name = "ctrlTime1";
            this.ctrlTime1.Size = new System.Drawing.Size(124, 24);
            this.ctrlTime1.TabIndex = 4;
            this.ctrlTime1.TextForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            // 
            // CtrlGroupItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnl_Detail);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CtrlGroupItem";
            this.Size = new System.Drawing.Size(1065, 291);
            this.SizeChanged += new System.EventHandler(this.CtrlGroupItem_SizeChanged);
            this.pnl_Detail.ResumeLayout(false);
            this.pnl_Detail.PerformLayout();
            this.pnl_Group.ResumeLayout(false);
            this.pnlInfo.ResumeLayout(false);
            this.pnl_Title.ResumeLayout(false);
            this.pnl_TitleDetail.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTime.ResumeLayout(false);
            this.pnlTime.PerformLayout();
            this.pnlStatus.ResumeLayout(false);
            this.pnlBidStatus.ResumeLayout(false);
            this.pnlToggle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picToggle)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Comm.Controls.VCL.PanelEx pnl_Detail;
        private Comm.Controls.VCL.PanelEx pnl_Group;
        private Comm.Controls.VCL.PanelEx pnl_ItemList;
        private Comm.Controls.VCL.PanelEx pnlInfo;
        private Comm.Controls.VCL.PanelEx pnl_Title;
        private Comm.Controls.VCL.PanelEx pnl_TitleDetail;
        private Comm.Controls.VCL.PanelEx pnlTitle;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblCode;
        private Comm.Controls.VCL.PanelEx pnlTime;
        private System.Windows.Forms.Label lblEndTime;
        private System.Windows.Forms.Label label4;
        private Comm.Controls.VCL.PanelEx pnlStatus;
        private Comm.Controls.VCL.PanelEx pnlBidStatus;
        private System.Windows.Forms.Label lblBidStatus;
        private Comm.Controls.VCL.PanelEx pnlToggle;
        private System.Windows.Forms.PictureBox picToggle;
        private Comm.Controls.VCL.PanelEx pnl_RightWhiteSpace;
        private Comm.Controls.VCL.PanelEx pnl_TopWhiteSpace;
        private CtrlTime ctrlTime1;
    }
}
