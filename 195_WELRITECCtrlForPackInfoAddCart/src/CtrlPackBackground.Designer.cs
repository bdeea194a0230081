namespace WELRITEC.CtrlForPackInfoAddCart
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlBackGround = new Comm.Controls.VCL.PanelEx();
            this.lblCheckAll = new Comm.Controls.VCL.LabelRound();
            this.lblCancel = new Comm.Controls.VCL.LabelRound();
            this.cbCheckAll = new System.Windows.Forms.CheckBox();
            this.lblAddOrBuy = new Comm.Controls.VCL.LabelRound();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.flpMain = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlPackBack = new Comm.Controls.VCL.PanelEx();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.lblClose = new Comm.Controls.VCL.LabelRound();
            this.flpPackTitle = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlBackGround.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlPackBack.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBackGround
            // 
            this.pnlBackGround.BackColor = System.Drawing.SystemColors.Window;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(194)))), ((int)(((byte)(217)))));
            tBorderRenderStyle1.LineWidth = 1F;
            this.pnlBackGround.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlBackGround.Controls.Add(this.lblCheckAll);
            this.pnlBackGround.Controls.Add(this.lblCancel);
            this.pnlBackGround.Controls.Add(this.cbCheckAll);
            this.pnlBackGround.Controls.Add(this.lblAddOrBuy);
            this.pnlBackGround.Controls.Add(this.pnlMain);
            this.pnlBackGround.Controls.Add(this.pnlPackBack);
            this.pnlBackGround.Location = new System.Drawing.Point(1, 1);
            this.pnlBackGround.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlBackGround.Name = "pnlBackGround";
            this.pnlBackGround.Size = new System.Drawing.Size(320, 481);
            this.pnlBackGround.TabIndex = 0;
            // 
            // lblCheckAll
            // 
            this.lblCheckAll.AutoSize = true;
            this.lblCheckAll.BorderColor = System.Drawing.SystemColors.Window;
            this.lblCheckAll.Location = new System.Drawing.Point(43, 444);
            this.lblCheckAll.Name = "lblCheckAll";
            this.lblCheckAll.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblCheckAll.Size = new System.Drawing.Size(32, 17);
            this.lblCheckAll.TabIndex = 3;
            this.lblCheckAll.Text = "全选";
            this.lblCheckAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCheckAll.Click += new System.EventHandler(this.lblCheckAll_Click);
            // 
            // lblCancel
            // 
            this.lblCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.lblCancel.BorderColor = System.Drawing.SystemColors.Window;
            this.lblCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCancel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.lblCancel.Location = new System.Drawing.Point(115, 435);
            this.lblCancel.Name = "lblCancel";
            this.lblCancel.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.None;
            this.lblCancel.Size = new System.Drawing.Size(90, 34);
            this.lblCancel.TabIndex = 3;
            this.lblCancel.Text = "取消";
            this.lblCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCancel.Click += new System.EventHandler(this.lblCancel_Click);
            // 
            // cbCheckAll
            // 
            this.cbCheckAll.AutoSize = true;
            this.cbCheckAll.Location = new System.Drawing.Point(17, 446);
            this.cbCheckAll.Name = "cbCheckAll";
            this.cbCheckAll.Size = new System.Drawing.Size(15, 14);
            this.cbCheckAll.TabIndex = 2;
            this.cbCheckAll.UseVisualStyleBackColor = true;
            this.cbCheckAll.CheckedChanged += new System.EventHandler(this.cbCheckAll_CheckedChanged);
            this.cbCheckAll.Click += new System.EventHandler(this.cbCheckAll_Click);
            // 
            // lblAddOrBuy
            // 
            this.lblAddOrBuy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.lblAddOrBuy.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.lblAddOrBuy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAddOrBuy.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblAddOrBuy.ForeColor = System.Drawing.SystemColors.Window;
            this.lblAddOrBuy.Location = new System.Drawing.Point(218, 435);
            this.lblAddOrBuy.Name = "lblAddOrBuy";
            this.lblAddOrBuy.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblAddOrBuy.Size = new System.Drawing.Size(90, 34);
            this.lblAddOrBuy.TabIndex = 4;
            this.lblAddOrBuy.Text = "去支付";
            this.lblAddOrBuy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAddOrBuy.Click += new System.EventHandler(this.lblAddOrBuy_Click);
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
            this.pnlMain.Location = new System.Drawing.Point(1, 41);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(318, 391);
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
            this.flpMain.Size = new System.Drawing.Size(318, 391);
            this.flpMain.TabIndex = 2;
            // 
            // pnlPackBack
            // 
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlPackBack.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlPackBack.Controls.Add(this.panelEx3);
            this.pnlPackBack.Controls.Add(this.flpPackTitle);
            this.pnlPackBack.Location = new System.Drawing.Point(1, 1);
            this.pnlPackBack.Name = "pnlPackBack";
            this.pnlPackBack.Size = new System.Drawing.Size(318, 40);
            this.pnlPackBack.TabIndex = 0;
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = System.Drawing.Color.WhiteSmoke;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(194)))), ((int)(((byte)(217)))));
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx3.Controls.Add(this.lblClose);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx3.Location = new System.Drawing.Point(279, 0);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(39, 40);
            this.panelEx3.TabIndex = 0;
            // 
            // lblClose
            // 
            this.lblClose.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.lblClose.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblClose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(127)))), ((int)(((byte)(224)))));
            this.lblClose.Location = new System.Drawing.Point(8, 9);
            this.lblClose.Name = "lblClose";
            this.lblClose.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblClose.Size = new System.Drawing.Size(24, 24);
            this.lblClose.TabIndex = 0;
            this.lblClose.Text = "X";
            this.lblClose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblClose.Click += new System.EventHandler(this.lblClose_Click);
            // 
            // flpPackTitle
            // 
            this.flpPackTitle.BackColor = System.Drawing.Color.WhiteSmoke;
            this.flpPackTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.flpPackTitle.Location = new System.Drawing.Point(0, 0);
            this.flpPackTitle.Name = "flpPackTitle";
            this.flpPackTitle.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.flpPackTitle.Size = new System.Drawing.Size(279, 40);
            this.flpPackTitle.TabIndex = 0;
            // 
            // CtrlPackBackground
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlBackGround);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CtrlPackBackground";
            this.Size = new System.Drawing.Size(322, 483);
            this.pnlBackGround.ResumeLayout(false);
            this.pnlBackGround.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.pnlPackBack.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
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
        private Comm.Controls.VCL.LabelRound lblClose;
    }
}
