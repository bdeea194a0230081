namespace WELRITEC.FormBase.Controls.ChoosePackPay
{
    partial class CtrlPackBackground
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlBackGround = new Comm.Controls.VCL.PanelEx();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.flpMain = new System.Windows.Forms.FlowLayoutPanel();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.lblAddOrBuy = new Comm.Controls.VCL.LabelRound();
            this.cbCheckAll = new System.Windows.Forms.CheckBox();
            this.lblCancel = new Comm.Controls.VCL.LabelRound();
            this.lblCheckAll = new Comm.Controls.VCL.LabelRound();
            this.pnlPackBack = new Comm.Controls.VCL.PanelEx();
            this.pnlMore = new Comm.Controls.VCL.PanelEx();
            this.lblMore = new Comm.Controls.VCL.LabelRound();
            this.flpPackTitle = new System.Windows.Forms.FlowLayoutPanel();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.lblClose = new System.Windows.Forms.PictureBox();
            this.cmsMorePack = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pnlBackGround.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.pnlPackBack.SuspendLayout();
            this.pnlMore.SuspendLayout();
            this.panelEx3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblClose)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBackGround
            // 
            this.pnlBackGround.BackColor = System.Drawing.SystemColors.Window;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(194)))), ((int)(((byte)(217)))));
            tBorderRenderStyle1.LineWidth = 1F;
            this.pnlBackGround.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlBackGround.Controls.Add(this.pnlMain);
            this.pnlBackGround.Controls.Add(this.panelEx1);
            this.pnlBackGround.Controls.Add(this.pnlPackBack);
            this.pnlBackGround.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackGround.Location = new System.Drawing.Point(0, 0);
            this.pnlBackGround.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlBackGround.Name = "pnlBackGround";
            this.pnlBackGround.Padding = new System.Windows.Forms.Padding(1);
            this.pnlBackGround.Size = new System.Drawing.Size(329, 444);
            this.pnlBackGround.TabIndex = 0;
            // 
            // pnlMain
            // 
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlMain.Controls.Add(this.flpMain);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(1, 41);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(327, 352);
            this.pnlMain.TabIndex = 3;
            // 
            // flpMain
            // 
            this.flpMain.AutoScroll = true;
            this.flpMain.BackColor = System.Drawing.SystemColors.Window;
            this.flpMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.flpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpMain.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpMain.Location = new System.Drawing.Point(0, 0);
            this.flpMain.Name = "flpMain";
            this.flpMain.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.flpMain.Size = new System.Drawing.Size(327, 352);
            this.flpMain.TabIndex = 2;
            // 
            // panelEx1
            // 
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx1.Controls.Add(this.lblAddOrBuy);
            this.panelEx1.Controls.Add(this.cbCheckAll);
            this.panelEx1.Controls.Add(this.lblCancel);
            this.panelEx1.Controls.Add(this.lblCheckAll);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx1.Location = new System.Drawing.Point(1, 393);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(327, 50);
            this.panelEx1.TabIndex = 4;
            // 
            // lblAddOrBuy
            // 
            this.lblAddOrBuy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblAddOrBuy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.lblAddOrBuy.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.lblAddOrBuy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAddOrBuy.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblAddOrBuy.ForeColor = System.Drawing.SystemColors.Window;
            this.lblAddOrBuy.Location = new System.Drawing.Point(240, 7);
            this.lblAddOrBuy.Name = "lblAddOrBuy";
            this.lblAddOrBuy.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblAddOrBuy.Size = new System.Drawing.Size(90, 34);
            this.lblAddOrBuy.TabIndex = 4;
            this.lblAddOrBuy.Text = "去支付";
            this.lblAddOrBuy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAddOrBuy.Click += new System.EventHandler(this.lblAddOrBuy_Click);
            // 
            // cbCheckAll
            // 
            this.cbCheckAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbCheckAll.AutoSize = true;
            this.cbCheckAll.Location = new System.Drawing.Point(18, 19);
            this.cbCheckAll.Name = "cbCheckAll";
            this.cbCheckAll.Size = new System.Drawing.Size(15, 14);
            this.cbCheckAll.TabIndex = 2;
            this.cbCheckAll.UseVisualStyleBackColor = true;
            this.cbCheckAll.Click += new System.EventHandler(this.cbCheckAll_Click);
            // 
            // lblCancel
            // 
            this.lblCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.lblCancel.BorderColor = System.Drawing.SystemColors.Window;
            this.lblCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCancel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.lblCancel.Location = new System.Drawing.Point(142, 7);
            this.lblCancel.Name = "lblCancel";
            this.lblCancel.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.None;
            this.lblCancel.Size = new System.Drawing.Size(90, 34);
            this.lblCancel.TabIndex = 3;
            this.lblCancel.Text = "取消";
            this.lblCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCancel.Click += new System.EventHandler(this.lblCancel_Click);
            // 
            // lblCheckAll
            // 
            this.lblCheckAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCheckAll.AutoSize = true;
            this.lblCheckAll.BorderColor = System.Drawing.SystemColors.Window;
            this.lblCheckAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCheckAll.Location = new System.Drawing.Point(35, 17);
            this.lblCheckAll.Name = "lblCheckAll";
            this.lblCheckAll.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblCheckAll.Size = new System.Drawing.Size(32, 17);
            this.lblCheckAll.TabIndex = 3;
            this.lblCheckAll.Text = "全选";
            this.lblCheckAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCheckAll.Click += new System.EventHandler(this.cbCheckAll_Click);
            // 
            // pnlPackBack
            // 
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlPackBack.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlPackBack.Controls.Add(this.pnlMore);
            this.pnlPackBack.Controls.Add(this.flpPackTitle);
            this.pnlPackBack.Controls.Add(this.panelEx3);
            this.pnlPackBack.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPackBack.Location = new System.Drawing.Point(1, 1);
            this.pnlPackBack.Name = "pnlPackBack";
            this.pnlPackBack.Size = new System.Drawing.Size(327, 40);
            this.pnlPackBack.TabIndex = 0;
            // 
            // pnlMore
            // 
            this.pnlMore.BackColor = System.Drawing.Color.WhiteSmoke;
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(194)))), ((int)(((byte)(217)))));
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlMore.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlMore.Controls.Add(this.lblMore);
            this.pnlMore.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlMore.Location = new System.Drawing.Point(270, 0);
            this.pnlMore.Name = "pnlMore";
            this.pnlMore.Padding = new System.Windows.Forms.Padding(0, 0, 0, 8);
            this.pnlMore.Size = new System.Drawing.Size(30, 40);
            this.pnlMore.TabIndex = 3;
            this.pnlMore.Visible = false;
            // 
            // lblMore
            // 
            this.lblMore.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblMore.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.lblMore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMore.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblMore.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.lblMore.Location = new System.Drawing.Point(0, 0);
            this.lblMore.Name = "lblMore";
            this.lblMore.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.None;
            this.lblMore.Size = new System.Drawing.Size(30, 32);
            this.lblMore.TabIndex = 4;
            this.lblMore.Text = "...";
            this.lblMore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMore.Click += new System.EventHandler(this.lblMore_Click);
            // 
            // flpPackTitle
            // 
            this.flpPackTitle.BackColor = System.Drawing.Color.WhiteSmoke;
            this.flpPackTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpPackTitle.Location = new System.Drawing.Point(0, 0);
            this.flpPackTitle.Name = "flpPackTitle";
            this.flpPackTitle.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.flpPackTitle.Size = new System.Drawing.Size(300, 40);
            this.flpPackTitle.TabIndex = 0;
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = System.Drawing.Color.WhiteSmoke;
            tBorderRenderStyle6.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(194)))), ((int)(((byte)(217)))));
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle6;
            this.panelEx3.Controls.Add(this.lblClose);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelEx3.Location = new System.Drawing.Point(300, 0);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(27, 40);
            this.panelEx3.TabIndex = 0;
            // 
            // lblClose
            // 
            this.lblClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblClose.Image = global::WELRITEC.FormBase.Properties.Resources.Close;
            this.lblClose.Location = new System.Drawing.Point(7, 14);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new System.Drawing.Size(12, 12);
            this.lblClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.lblClose.TabIndex = 0;
            this.lblClose.TabStop = false;
            this.lblClose.Click += new System.EventHandler(this.lblClose_Click);
            // 
            // cmsMorePack
            // 
            this.cmsMorePack.Name = "cmsAllPack";
            this.cmsMorePack.Size = new System.Drawing.Size(61, 4);
            this.cmsMorePack.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsMorePack_ItemClicked);
            // 
            // CtrlPackBackground
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(329, 444);
            this.Controls.Add(this.pnlBackGround);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CtrlPackBackground";
            this.pnlBackGround.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.pnlPackBack.ResumeLayout(false);
            this.pnlMore.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblClose)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlBackGround;
        private System.Windows.Forms.CheckBox cbCheckAll;
        private Comm.Controls.VCL.LabelRound lblCheckAll;
        private System.Windows.Forms.FlowLayoutPanel flpMain;
        private Comm.Controls.VCL.PanelEx pnlPackBack;
        private System.Windows.Forms.FlowLayoutPanel flpPackTitle;
        private Comm.Controls.VCL.LabelRound lblCancel;
        private Comm.Controls.VCL.LabelRound lblAddOrBuy;
        private Comm.Controls.VCL.PanelEx pnlMain;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private System.Windows.Forms.PictureBox lblClose;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private Comm.Controls.VCL.PanelEx pnlMore;
        private Comm.Controls.VCL.LabelRound lblMore;
        private System.Windows.Forms.ContextMenuStrip cmsMorePack;
    }
}
