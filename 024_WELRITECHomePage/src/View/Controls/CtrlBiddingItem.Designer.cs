namespace WELRITEC.HomePage.View.Controls
{
    partial class CtrlBiddingItem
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
            this.label15 = new System.Windows.Forms.Label();
            this.btnLook = new Comm.Controls.VCL.LabelRound();
            this.lblEndTime = new System.Windows.Forms.Label();
            this.lblBuyersName = new System.Windows.Forms.Label();
            this.lblBuyersNameMemo = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblBMText = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblHY = new System.Windows.Forms.Label();
            this.pnlDetail = new System.Windows.Forms.Panel();
            this.picAddress = new System.Windows.Forms.PictureBox();
            this.picType = new System.Windows.Forms.PictureBox();
            this.picHY = new System.Windows.Forms.PictureBox();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblBulletinName = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.pnlDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHY)).BeginInit();
            this.panelEx1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label15.ForeColor = System.Drawing.Color.FromArgb(96, 98, 102);
            this.label15.Location = new System.Drawing.Point(-449, 52);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(56, 17);
            this.label15.TabIndex = 15;
            this.label15.Text = "招标人：";
            this.label15.MouseEnter += new System.EventHandler(this.CtrlBiddingItem_MouseEnter);
            this.label15.MouseLeave += new System.EventHandler(this.CtrlBiddingItem_MouseLeave);
            // 
            // btnLook
            // 
            this.btnLook.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLook.BorderColor = System.Drawing.Color.Transparent;
            this.btnLook.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLook.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnLook.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.btnLook.Image = global::WELRITEC.HomePage.Properties.Resources.enter;
            this.btnLook.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLook.Location = new System.Drawing.Point(172, 26);
            this.btnLook.Name = "btnLook";
            this.btnLook.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.btnLook.Size = new System.Drawing.Size(74, 22);
            this.btnLook.TabIndex = 27;
            this.btnLook.Text = "查看详情";
            this.btnLook.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnLook.Click += new System.EventHandler(this.btnLook_Click);
            this.btnLook.MouseEnter += new System.EventHandler(this.CtrlBiddingItem_MouseEnter);
            this.btnLook.MouseLeave += new System.EventHandler(this.CtrlBiddingItem_MouseLeave);
            // 
            // lblEndTime
            // 
            this.lblEndTime.AutoSize = true;
            this.lblEndTime.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblEndTime.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lblEndTime.Location = new System.Drawing.Point(14, 38);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Size = new System.Drawing.Size(109, 17);
            this.lblEndTime.TabIndex = 24;
            this.lblEndTime.Text = "2018-12-12 16:00";
            this.lblEndTime.MouseEnter += new System.EventHandler(this.CtrlBiddingItem_MouseEnter);
            this.lblEndTime.MouseLeave += new System.EventHandler(this.CtrlBiddingItem_MouseLeave);
            // 
            // lblBuyersName
            // 
            this.lblBuyersName.AutoEllipsis = true;
            this.lblBuyersName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBuyersName.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lblBuyersName.Location = new System.Drawing.Point(76, 13);
            this.lblBuyersName.Name = "lblBuyersName";
            this.lblBuyersName.Size = new System.Drawing.Size(208, 17);
            this.lblBuyersName.TabIndex = 16;
            this.lblBuyersName.Text = "示例科技发展有限公司";
            this.lblBuyersName.MouseEnter += new System.EventHandler(this.CtrlBiddingItem_MouseEnter);
            this.lblBuyersName.MouseLeave += new System.EventHandler(this.CtrlBiddingItem_MouseLeave);
            // 
            // lblBuyersNameMemo
            // 
            this.lblBuyersNameMemo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBuyersNameMemo.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lblBuyersNameMemo.Location = new System.Drawing.Point(19, 13);
            this.lblBuyersNameMemo.Name = "lblBuyersNameMemo";
            this.lblBuyersNameMemo.Size = new System.Drawing.Size(56, 17);
            this.lblBuyersNameMemo.TabIndex = 28;
            this.lblBuyersNameMemo.Text = "招标人：";
            this.lblBuyersNameMemo.MouseEnter += new System.EventHandler(this.CtrlBiddingItem_MouseEnter);
            this.lblBuyersNameMemo.MouseLeave += new System.EventHandler(this.CtrlBiddingItem_MouseLeave);
            // 
            // lblType
            // 
            this.lblType.AutoEllipsis = true;
            this.lblType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblType.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lblType.Location = new System.Drawing.Point(319, 13);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(65, 17);
            this.lblType.TabIndex = 18;
            this.lblType.Text = "招标公告";
            this.lblType.MouseEnter += new System.EventHandler(this.CtrlBiddingItem_MouseEnter);
            this.lblType.MouseLeave += new System.EventHandler(this.CtrlBiddingItem_MouseLeave);
            // 
            // lblAddress
            // 
            this.lblAddress.AutoEllipsis = true;
            this.lblAddress.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAddress.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lblAddress.Location = new System.Drawing.Point(608, 13);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(96, 17);
            this.lblAddress.TabIndex = 22;
            this.lblAddress.Text = "河南省";
            this.lblAddress.Visible = false;
            this.lblAddress.MouseEnter += new System.EventHandler(this.CtrlBiddingItem_MouseEnter);
            this.lblAddress.MouseLeave += new System.EventHandler(this.CtrlBiddingItem_MouseLeave);
            // 
            // lblBMText
            // 
            this.lblBMText.AutoSize = true;
            this.lblBMText.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBMText.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lblBMText.Location = new System.Drawing.Point(14, 17);
            this.lblBMText.Name = "lblBMText";
            this.lblBMText.Size = new System.Drawing.Size(140, 17);
            this.lblBMText.TabIndex = 23;
            this.lblBMText.Text = "招标文件获取截止时间：";
            this.lblBMText.MouseEnter += new System.EventHandler(this.CtrlBiddingItem_MouseEnter);
            this.lblBMText.MouseLeave += new System.EventHandler(this.CtrlBiddingItem_MouseLeave);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblBMText);
            this.panel1.Controls.Add(this.btnLook);
            this.panel1.Controls.Add(this.lblEndTime);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(806, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(267, 69);
            this.panel1.TabIndex = 29;
            this.panel1.MouseEnter += new System.EventHandler(this.CtrlBiddingItem_MouseEnter);
            this.panel1.MouseLeave += new System.EventHandler(this.CtrlBiddingItem_MouseLeave);
            // 
            // lblHY
            // 
            this.lblHY.AutoEllipsis = true;
            this.lblHY.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblHY.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lblHY.Location = new System.Drawing.Point(423, 13);
            this.lblHY.Name = "lblHY";
            this.lblHY.Size = new System.Drawing.Size(151, 17);
            this.lblHY.TabIndex = 20;
            this.lblHY.Text = "交通运输、仓储和邮政业";
            this.lblHY.Visible = false;
            this.lblHY.MouseEnter += new System.EventHandler(this.CtrlBiddingItem_MouseEnter);
            this.lblHY.MouseLeave += new System.EventHandler(this.CtrlBiddingItem_MouseLeave);
            // 
            // pnlDetail
            // 
            this.pnlDetail.Controls.Add(this.picAddress);
            this.pnlDetail.Controls.Add(this.lblBuyersName);
            this.pnlDetail.Controls.Add(this.picType);
            this.pnlDetail.Controls.Add(this.lblBuyersNameMemo);
            this.pnlDetail.Controls.Add(this.lblType);
            this.pnlDetail.Controls.Add(this.lblAddress);
            this.pnlDetail.Controls.Add(this.picHY);
            this.pnlDetail.Controls.Add(this.lblHY);
            this.pnlDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDetail.Location = new System.Drawing.Point(0, 28);
            this.pnlDetail.Name = "pnlDetail";
            this.pnlDetail.Size = new System.Drawing.Size(806, 41);
            this.pnlDetail.TabIndex = 31;
            this.pnlDetail.MouseEnter += new System.EventHandler(this.CtrlBiddingItem_MouseEnter);
            this.pnlDetail.MouseLeave += new System.EventHandler(this.CtrlBiddingItem_MouseLeave);
            // 
            // picAddress
            // 
            this.picAddress.Location = new System.Drawing.Point(583, 9);
            this.picAddress.Name = "picAddress";
            this.picAddress.Size = new System.Drawing.Size(24, 24);
            this.picAddress.TabIndex = 21;
            this.picAddress.TabStop = false;
            this.picAddress.Visible = false;
            this.picAddress.MouseEnter += new System.EventHandler(this.CtrlBiddingItem_MouseEnter);
            this.picAddress.MouseLeave += new System.EventHandler(this.CtrlBiddingItem_MouseLeave);
            // 
            // picType
            // 
            this.picType.Location = new System.Drawing.Point(294, 9);
            this.picType.Name = "picType";
            this.picType.Size = new System.Drawing.Size(24, 24);
            this.picType.TabIndex = 17;
            this.picType.TabStop = false;
            this.picType.MouseEnter += new System.EventHandler(this.CtrlBiddingItem_MouseEnter);
            this.picType.MouseLeave += new System.EventHandler(this.CtrlBiddingItem_MouseLeave);
            // 
            // picHY
            // 
            this.picHY.Location = new System.Drawing.Point(397, 9);
            this.picHY.Name = "picHY";
            this.picHY.Size = new System.Drawing.Size(24, 24);
            this.picHY.TabIndex = 19;
            this.picHY.TabStop = false;
            this.picHY.Visible = false;
            this.picHY.MouseEnter += new System.EventHandler(this.CtrlBiddingItem_MouseEnter);
            this.picHY.MouseLeave += new System.EventHandler(this.CtrlBiddingItem_MouseLeave);
            // 
            // panelEx1
            // 
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(220, 223, 230);
            tBorderRenderStyle1.LineDashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx1.Controls.Add(this.pnlDetail);
            this.panelEx1.Controls.Add(this.panel2);
            this.panelEx1.Controls.Add(this.panel1);
            this.panelEx1.Controls.Add(this.label15);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx1.Size = new System.Drawing.Size(1073, 70);
            this.panelEx1.TabIndex = 15;
            this.panelEx1.MouseEnter += new System.EventHandler(this.CtrlBiddingItem_MouseEnter);
            this.panelEx1.MouseLeave += new System.EventHandler(this.CtrlBiddingItem_MouseLeave);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblBulletinName);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.panel2.Size = new System.Drawing.Size(806, 28);
            this.panel2.TabIndex = 30;
            this.panel2.MouseEnter += new System.EventHandler(this.CtrlBiddingItem_MouseEnter);
            this.panel2.MouseLeave += new System.EventHandler(this.CtrlBiddingItem_MouseLeave);
            // 
            // lblBulletinName
            // 
            this.lblBulletinName.AutoEllipsis = true;
            this.lblBulletinName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBulletinName.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblBulletinName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBulletinName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblBulletinName.Location = new System.Drawing.Point(10, 5);
            this.lblBulletinName.Name = "lblBulletinName";
            this.lblBulletinName.Size = new System.Drawing.Size(796, 23);
            this.lblBulletinName.TabIndex = 14;
            this.lblBulletinName.Text = "【示例系统技术开发服务】招标公告";
            this.lblBulletinName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblBulletinName.Click += new System.EventHandler(this.btnLook_Click);
            this.lblBulletinName.MouseEnter += new System.EventHandler(this.CtrlBiddingItem_MouseEnter);
            this.lblBulletinName.MouseLeave += new System.EventHandler(this.CtrlBiddingItem_MouseLeave);
            // 
            // CtrlBiddingItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelEx1);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "CtrlBiddingItem";
            this.Size = new System.Drawing.Size(1073, 70);
            this.MouseEnter += new System.EventHandler(this.CtrlBiddingItem_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.CtrlBiddingItem_MouseLeave);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHY)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label15;
        private Comm.Controls.VCL.LabelRound btnLook;
        private System.Windows.Forms.Label lblEndTime;
        private System.Windows.Forms.PictureBox picAddress;
        private System.Windows.Forms.Label lblBuyersName;
        private System.Windows.Forms.PictureBox picType;
        private System.Windows.Forms.Label lblBuyersNameMemo;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label lblBMText;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox picHY;
        private System.Windows.Forms.Label lblHY;
        private System.Windows.Forms.Panel pnlDetail;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblBulletinName;
    }
}
