namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Bulletin
{
    partial class CtrlQualiReqMain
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlQualiReqMain));
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.pnlContent = new Comm.Controls.VCL.PanelEx();
            this.pnlDetail = new Comm.Controls.VCL.PanelEx();
            this.pnlOlvContainer = new Comm.Controls.VCL.PanelEx();
            this.pnlTop = new Comm.Controls.VCL.PanelEx();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCopy = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.btnNew = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.btnQuote = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.pnlPackageList = new Comm.Controls.VCL.PanelEx();
            this.picLoadingPackageList = new System.Windows.Forms.PictureBox();
            this.olvPackageList = new ObjectListViewEx.ObjectListView();
            this.headerFormatStyle = new ObjectListViewEx.HeaderFormatStyle();
            this.pnlMain.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.pnlDetail.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.pnlPackageList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoadingPackageList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvPackageList)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlMain.Controls.Add(this.pnlContent);
            this.pnlMain.Controls.Add(this.pnlPackageList);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1031, 530);
            this.pnlMain.TabIndex = 0;
            // 
            // pnlContent
            // 
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            this.pnlContent.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlContent.Controls.Add(this.pnlDetail);
            this.pnlContent.Controls.Add(this.pnlTop);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(210, 0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(821, 530);
            this.pnlContent.TabIndex = 1;
            // 
            // pnlDetail
            // 
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlDetail.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlDetail.Controls.Add(this.pnlOlvContainer);
            this.pnlDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDetail.Location = new System.Drawing.Point(0, 55);
            this.pnlDetail.Name = "pnlDetail";
            this.pnlDetail.Padding = new System.Windows.Forms.Padding(10, 0, 10, 10);
            this.pnlDetail.Size = new System.Drawing.Size(821, 475);
            this.pnlDetail.TabIndex = 3;
            // 
            // pnlOlvContainer
            // 
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle5.LineWidth = 1F;
            this.pnlOlvContainer.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlOlvContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOlvContainer.Location = new System.Drawing.Point(10, 0);
            this.pnlOlvContainer.Name = "pnlOlvContainer";
            this.pnlOlvContainer.Padding = new System.Windows.Forms.Padding(1);
            this.pnlOlvContainer.Size = new System.Drawing.Size(801, 465);
            this.pnlOlvContainer.TabIndex = 0;
            // 
            // pnlTop
            // 
            tBorderRenderStyle6.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.pnlTop.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlTop.Controls.Add(this.label1);
            this.pnlTop.Controls.Add(this.btnCopy);
            this.pnlTop.Controls.Add(this.btnNew);
            this.pnlTop.Controls.Add(this.btnQuote);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(821, 55);
            this.pnlTop.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.label1.AutoEllipsis = true;
            this.label1.ForeColor = System.Drawing.Color.DarkOrange;
            this.label1.Location = new System.Drawing.Point(361, 7);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(449, 38);
            this.label1.TabIndex = 1;
            this.label1.Text = "注：引用可以从库中选择资格要求；多标段操作可用复制资格要求到其他标段";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCopy
            // 
            this.btnCopy._ForeColor = System.Drawing.Color.White;
            this.btnCopy._Radius = 9;
            this.btnCopy._Title = "复制资格要求到其他标段";
            this.btnCopy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(117)))), ((int)(((byte)(171)))));
            this.btnCopy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCopy.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCopy.Location = new System.Drawing.Point(170, 10);
            this.btnCopy.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(183, 32);
            this.btnCopy.TabIndex = 9;
            this.btnCopy.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnCopy_Click_Event);
            // 
            // btnNew
            // 
            this.btnNew._ForeColor = System.Drawing.Color.White;
            this.btnNew._Radius = 9;
            this.btnNew._Title = "新增";
            this.btnNew.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(117)))), ((int)(((byte)(171)))));
            this.btnNew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNew.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnNew.Location = new System.Drawing.Point(10, 10);
            this.btnNew.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(70, 32);
            this.btnNew.TabIndex = 7;
            this.btnNew.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnNew_Click_Event);
            // 
            // btnQuote
            // 
            this.btnQuote._ForeColor = System.Drawing.Color.White;
            this.btnQuote._Radius = 9;
            this.btnQuote._Title = "引用";
            this.btnQuote.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(117)))), ((int)(((byte)(171)))));
            this.btnQuote.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQuote.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnQuote.Location = new System.Drawing.Point(90, 10);
            this.btnQuote.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnQuote.Name = "btnQuote";
            this.btnQuote.Size = new System.Drawing.Size(70, 32);
            this.btnQuote.TabIndex = 8;
            this.btnQuote.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnQuote_Click_Event);
            // 
            // pnlPackageList
            // 
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlPackageList.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlPackageList.Controls.Add(this.picLoadingPackageList);
            this.pnlPackageList.Controls.Add(this.olvPackageList);
            this.pnlPackageList.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlPackageList.Location = new System.Drawing.Point(0, 0);
            this.pnlPackageList.Name = "pnlPackageList";
            this.pnlPackageList.Padding = new System.Windows.Forms.Padding(1, 10, 1, 1);
            this.pnlPackageList.Size = new System.Drawing.Size(210, 530);
            this.pnlPackageList.TabIndex = 0;
            // 
            // picLoadingPackageList
            // 
            this.picLoadingPackageList.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoadingPackageList.BackColor = System.Drawing.Color.Transparent;
            this.picLoadingPackageList.Image = ((System.Drawing.Image)(resources.GetObject("picLoadingPackageList.Image")));
            this.picLoadingPackageList.Location = new System.Drawing.Point(89, 253);
            this.picLoadingPackageList.Name = "picLoadingPackageList";
            this.picLoadingPackageList.Size = new System.Drawing.Size(32, 32);
            this.picLoadingPackageList.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picLoadingPackageList.TabIndex = 130;
            this.picLoadingPackageList.TabStop = false;
            this.picLoadingPackageList.Visible = false;
            // 
            // olvPackageList
            // 
            this.olvPackageList.AllowSelectNullItem = false;
            this.olvPackageList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvPackageList.CellEditActivation = ObjectListViewEx.ObjectListView.CellEditActivateMode.SingleClick;
            this.olvPackageList.CellEditUseWholeCell = false;
            this.olvPackageList.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvPackageList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvPackageList.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvPackageList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.olvPackageList.FullRowSelect = true;
            this.olvPackageList.GridLineStyle.HasBottomLine = false;
            this.olvPackageList.GridLineStyle.HasLeftLine = false;
            this.olvPackageList.GridLineStyle.HasRightLine = false;
            this.olvPackageList.GridLineStyle.HasTopLine = false;
            this.olvPackageList.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.olvPackageList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvPackageList.HideSelection = false;
            this.olvPackageList.Location = new System.Drawing.Point(1, 10);
            this.olvPackageList.MultiSelect = false;
            this.olvPackageList.Name = "olvPackageList";
            this.olvPackageList.RowHeight = 36;
            this.olvPackageList.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(117)))), ((int)(((byte)(171)))));
            this.olvPackageList.SelectedForeColor = System.Drawing.Color.White;
            this.olvPackageList.ShowGroups = false;
            this.olvPackageList.ShowImagesOnSubItems = true;
            this.olvPackageList.ShowSortIndicators = false;
            this.olvPackageList.Size = new System.Drawing.Size(208, 519);
            this.olvPackageList.TabIndex = 89;
            this.olvPackageList.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(117)))), ((int)(((byte)(171)))));
            this.olvPackageList.UnfocusedSelectedForeColor = System.Drawing.Color.White;
            this.olvPackageList.UseCompatibleStateImageBehavior = false;
            this.olvPackageList.View = System.Windows.Forms.View.Details;
            this.olvPackageList.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.olvPackageList_CellOver);
            this.olvPackageList.SelectedIndexChanged += new System.EventHandler(this.olvPackageList_SelectedIndexChanged);
            // 
            // headerFormatStyle
            // 
            headerStateStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(239)))), ((int)(((byte)(247)))));
            headerStateStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.headerFormatStyle.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(239)))), ((int)(((byte)(247)))));
            headerStateStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            headerStateStyle2.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.headerFormatStyle.Normal = headerStateStyle2;
            this.headerFormatStyle.Pressed = headerStateStyle3;
            // 
            // CtrlQualiReqMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CtrlQualiReqMain";
            this.Size = new System.Drawing.Size(1031, 530);
            this.pnlMain.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            this.pnlDetail.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlPackageList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLoadingPackageList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvPackageList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlMain;
        private Comm.Controls.VCL.PanelEx pnlContent;
        private Comm.Controls.VCL.PanelEx pnlDetail;
        private Comm.Controls.VCL.PanelEx pnlTop;
        private Comm.Controls.VCL.PanelEx pnlPackageList;
        private System.Windows.Forms.Label label1;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnCopy;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnQuote;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnNew;
        private Comm.Controls.VCL.PanelEx pnlOlvContainer;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle;
        private ObjectListViewEx.ObjectListView olvPackageList;
        private System.Windows.Forms.PictureBox picLoadingPackageList;
    }
}
