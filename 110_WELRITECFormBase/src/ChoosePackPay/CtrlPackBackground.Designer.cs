namespace WELRITEC.FormBase.ChoosePackPay
{
    partial class CtrlPackBackground
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlBackGround = new Comm.Controls.VCL.PanelEx();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.olvShowList = new ObjectListViewEx.TreeListView();
            this.olvChecks = new ObjectListViewEx.OLVColumn();
            this.headerFormatStyle2 = new ObjectListViewEx.HeaderFormatStyle();
            this.olvPackName = new ObjectListViewEx.OLVColumn();
            this.olvPrice = new ObjectListViewEx.OLVColumn();
            this.olvBuyState = new ObjectListViewEx.OLVColumn();
            this.olvHint = new ObjectListViewEx.OLVColumn();
            this.pnlMessage = new Comm.Controls.VCL.PanelEx();
            this.lblMessage = new System.Windows.Forms.Label();
            this.pnlPackBack = new Comm.Controls.VCL.PanelEx();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.flpPackTitle = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlMore = new Comm.Controls.VCL.PanelEx();
            this.lblMore = new Comm.Controls.VCL.LabelRound();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.lblClose = new System.Windows.Forms.PictureBox();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.lblAddPayChoose = new Comm.Controls.VCL.LabelRound();
            this.cbCheckAll = new System.Windows.Forms.CheckBox();
            this.lblCancel = new Comm.Controls.VCL.LabelRound();
            this.hotItemStyle1 = new ObjectListViewEx.HotItemStyle();
            this.descTaskRender = new ObjectListViewEx.DescribedTaskRendererEx();
            this.treeRendererEx1 = new ObjectListViewEx.TreeRendererEx();
            this.cmsMorePack = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pnlBackGround.SuspendLayout();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvShowList)).BeginInit();
            this.pnlMessage.SuspendLayout();
            this.pnlPackBack.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.pnlMore.SuspendLayout();
            this.panelEx3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblClose)).BeginInit();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBackGround
            // 
            this.pnlBackGround.BackColor = System.Drawing.SystemColors.Window;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(174, 194, 217);
            tBorderRenderStyle1.LineWidth = 1F;
            this.pnlBackGround.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlBackGround.Controls.Add(this.pnlMain);
            this.pnlBackGround.Controls.Add(this.pnlMessage);
            this.pnlBackGround.Controls.Add(this.pnlPackBack);
            this.pnlBackGround.Controls.Add(this.panelEx1);
            this.pnlBackGround.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackGround.Location = new System.Drawing.Point(0, 0);
            this.pnlBackGround.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBackGround.Name = "pnlBackGround";
            this.pnlBackGround.Padding = new System.Windows.Forms.Padding(1);
            this.pnlBackGround.Size = new System.Drawing.Size(472, 472);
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
            this.pnlMain.Controls.Add(this.olvShowList);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(1, 71);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(470, 360);
            this.pnlMain.TabIndex = 3;
            // 
            // olvShowList
            // 
            this.olvShowList.AllColumns.Add(this.olvChecks);
            this.olvShowList.AllColumns.Add(this.olvPackName);
            this.olvShowList.AllColumns.Add(this.olvPrice);
            this.olvShowList.AllColumns.Add(this.olvBuyState);
            this.olvShowList.AllColumns.Add(this.olvHint);
            this.olvShowList.AllowSelectNullItem = false;
            this.olvShowList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvShowList.CellEditUseWholeCell = false;
            this.olvShowList.CheckedAspectName = "";
            this.olvShowList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvChecks,
            this.olvPackName,
            this.olvPrice,
            this.olvBuyState});
            this.olvShowList.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvShowList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvShowList.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvShowList.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.olvShowList.FullRowSelect = true;
            this.olvShowList.GridLineStyle.HasLeftLine = false;
            this.olvShowList.GridLineStyle.HasRightLine = false;
            this.olvShowList.GridLineStyle.HasTopLine = false;
            this.olvShowList.GridLineStyle.LineColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.olvShowList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.olvShowList.HideSelection = false;
            this.olvShowList.Location = new System.Drawing.Point(0, 0);
            this.olvShowList.Name = "olvShowList";
            this.olvShowList.RowHeight = 35;
            this.olvShowList.SelectedBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.olvShowList.SelectedForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.olvShowList.ShowGroups = false;
            this.olvShowList.ShowImagesOnSubItems = true;
            this.olvShowList.Size = new System.Drawing.Size(470, 360);
            this.olvShowList.TabIndex = 3;
            this.olvShowList.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.olvShowList.UseCellFormatEvents = true;
            this.olvShowList.UseCompatibleStateImageBehavior = false;
            this.olvShowList.UseHotItem = true;
            this.olvShowList.View = System.Windows.Forms.View.Details;
            this.olvShowList.VirtualMode = true;
            this.olvShowList.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvShowList_CellClick);
            this.olvShowList.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.olvShowList_CellOver);
            this.olvShowList.FormatCell += new System.EventHandler<ObjectListViewEx.FormatCellEventArgs>(this.olvShowList_FormatCell);
            this.olvShowList.FormatRow += new System.EventHandler<ObjectListViewEx.FormatRowEventArgs>(this.olvShowList_FormatRow);
            this.olvShowList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.olvShowList_ColumnClick);
            // 
            // olvChecks
            // 
            this.olvChecks.ForeColor = System.Drawing.Color.Empty;
            this.olvChecks.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvChecks.HeaderForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.olvChecks.HeaderFormatStyle = this.headerFormatStyle2;
            this.olvChecks.Width = 40;
            // 
            // headerFormatStyle2
            // 
            headerStateStyle1.BackColor = System.Drawing.Color.White;
            headerStateStyle1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            headerStateStyle1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.headerFormatStyle2.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = System.Drawing.Color.White;
            headerStateStyle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            headerStateStyle2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            headerStateStyle2.FrameWidth = 0.25F;
            this.headerFormatStyle2.Normal = headerStateStyle2;
            headerStateStyle3.BackColor = System.Drawing.Color.White;
            headerStateStyle3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            headerStateStyle3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.headerFormatStyle2.Pressed = headerStateStyle3;
            // 
            // olvPackName
            // 
            this.olvPackName.AspectName = "";
            this.olvPackName.FillsFreeSpace = true;
            this.olvPackName.ForeColor = System.Drawing.Color.Empty;
            this.olvPackName.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvPackName.HeaderForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.olvPackName.Width = 90;
            // 
            // olvPrice
            // 
            this.olvPrice.AspectName = "";
            this.olvPrice.ForeColor = System.Drawing.Color.Empty;
            this.olvPrice.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvPrice.HeaderForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.olvPrice.HeaderFormatStyle = this.headerFormatStyle2;
            this.olvPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvPrice.Width = 80;
            // 
            // olvBuyState
            // 
            this.olvBuyState.AspectName = "";
            this.olvBuyState.ForeColor = System.Drawing.Color.Empty;
            this.olvBuyState.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvBuyState.HeaderForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.olvBuyState.HeaderFormatStyle = this.headerFormatStyle2;
            this.olvBuyState.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvBuyState.Width = 80;
            // 
            // olvHint
            // 
            this.olvHint.DisplayIndex = 4;
            this.olvHint.ForeColor = System.Drawing.Color.Empty;
            this.olvHint.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvHint.HeaderForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.olvHint.HeaderFormatStyle = this.headerFormatStyle2;
            this.olvHint.IsVisible = false;
            this.olvHint.Width = 90;
            // 
            // pnlMessage
            // 
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(215, 220, 226);
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlMessage.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlMessage.Controls.Add(this.lblMessage);
            this.pnlMessage.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMessage.Location = new System.Drawing.Point(1, 41);
            this.pnlMessage.Name = "pnlMessage";
            this.pnlMessage.Size = new System.Drawing.Size(470, 30);
            this.pnlMessage.TabIndex = 6;
            this.pnlMessage.Visible = false;
            // 
            // lblMessage
            // 
            this.lblMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMessage.AutoEllipsis = true;
            this.lblMessage.BackColor = System.Drawing.Color.FromArgb(254, 254, 239);
            this.lblMessage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMessage.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMessage.ForeColor = System.Drawing.Color.Red;
            this.lblMessage.Location = new System.Drawing.Point(2, 1);
            this.lblMessage.Margin = new System.Windows.Forms.Padding(1);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Padding = new System.Windows.Forms.Padding(1);
            this.lblMessage.Size = new System.Drawing.Size(463, 30);
            this.lblMessage.TabIndex = 1;
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlPackBack
            // 
            this.pnlPackBack.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlPackBack.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlPackBack.Controls.Add(this.panelEx2);
            this.pnlPackBack.Controls.Add(this.panelEx3);
            this.pnlPackBack.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPackBack.Location = new System.Drawing.Point(1, 1);
            this.pnlPackBack.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPackBack.Name = "pnlPackBack";
            this.pnlPackBack.Size = new System.Drawing.Size(470, 40);
            this.pnlPackBack.TabIndex = 5;
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(174, 194, 217);
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx2.Controls.Add(this.flpPackTitle);
            this.panelEx2.Controls.Add(this.pnlMore);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(0, 0);
            this.panelEx2.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(443, 40);
            this.panelEx2.TabIndex = 4;
            // 
            // flpPackTitle
            // 
            this.flpPackTitle.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            this.flpPackTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpPackTitle.Location = new System.Drawing.Point(0, 0);
            this.flpPackTitle.Name = "flpPackTitle";
            this.flpPackTitle.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.flpPackTitle.Size = new System.Drawing.Size(413, 40);
            this.flpPackTitle.TabIndex = 0;
            // 
            // pnlMore
            // 
            this.pnlMore.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            tBorderRenderStyle6.LineColor = System.Drawing.Color.FromArgb(174, 194, 217);
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.pnlMore.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlMore.Controls.Add(this.lblMore);
            this.pnlMore.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlMore.Location = new System.Drawing.Point(413, 0);
            this.pnlMore.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMore.Name = "pnlMore";
            this.pnlMore.Padding = new System.Windows.Forms.Padding(0, 0, 0, 8);
            this.pnlMore.Size = new System.Drawing.Size(30, 40);
            this.pnlMore.TabIndex = 3;
            this.pnlMore.Visible = false;
            // 
            // lblMore
            // 
            this.lblMore.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            this.lblMore.BorderColor = System.Drawing.Color.FromArgb(237, 242, 246);
            this.lblMore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMore.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblMore.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblMore.Location = new System.Drawing.Point(0, 0);
            this.lblMore.Name = "lblMore";
            this.lblMore.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.None;
            this.lblMore.Size = new System.Drawing.Size(30, 32);
            this.lblMore.TabIndex = 4;
            this.lblMore.Text = "...";
            this.lblMore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMore.Click += new System.EventHandler(this.lblMore_Click);
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            tBorderRenderStyle7.LineColor = System.Drawing.Color.FromArgb(174, 194, 217);
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle7;
            this.panelEx3.Controls.Add(this.lblClose);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelEx3.Location = new System.Drawing.Point(443, 0);
            this.panelEx3.Margin = new System.Windows.Forms.Padding(0);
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
            this.lblClose.Click += new System.EventHandler(this.lblCancel_Click);
            // 
            // panelEx1
            // 
            tBorderRenderStyle8.LineWidth = 1F;
            tBorderRenderStyle8.ShowBottomLine = false;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowRightLine = false;
            tBorderRenderStyle8.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle8;
            this.panelEx1.Controls.Add(this.lblAddPayChoose);
            this.panelEx1.Controls.Add(this.cbCheckAll);
            this.panelEx1.Controls.Add(this.lblCancel);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx1.Location = new System.Drawing.Point(1, 431);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(470, 40);
            this.panelEx1.TabIndex = 4;
            // 
            // lblAddPayChoose
            // 
            this.lblAddPayChoose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAddPayChoose.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            this.lblAddPayChoose.BorderColor = System.Drawing.Color.FromArgb(237, 242, 246);
            this.lblAddPayChoose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAddPayChoose.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblAddPayChoose.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblAddPayChoose.Location = new System.Drawing.Point(376, 5);
            this.lblAddPayChoose.Name = "lblAddPayChoose";
            this.lblAddPayChoose.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblAddPayChoose.Size = new System.Drawing.Size(75, 30);
            this.lblAddPayChoose.TabIndex = 4;
            this.lblAddPayChoose.Text = "去支付";
            this.lblAddPayChoose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAddPayChoose.Click += new System.EventHandler(this.lblAddPayChoose_Click);
            // 
            // cbCheckAll
            // 
            this.cbCheckAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbCheckAll.AutoSize = true;
            this.cbCheckAll.Location = new System.Drawing.Point(18, 10);
            this.cbCheckAll.Name = "cbCheckAll";
            this.cbCheckAll.Size = new System.Drawing.Size(58, 21);
            this.cbCheckAll.TabIndex = 2;
            this.cbCheckAll.Text = "全选";
            this.cbCheckAll.UseVisualStyleBackColor = true;
            this.cbCheckAll.Click += new System.EventHandler(this.cbCheckAll_Click);
            // 
            // lblCancel
            // 
            this.lblCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCancel.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            this.lblCancel.BorderColor = System.Drawing.SystemColors.Window;
            this.lblCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCancel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblCancel.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblCancel.Location = new System.Drawing.Point(293, 5);
            this.lblCancel.Name = "lblCancel";
            this.lblCancel.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.None;
            this.lblCancel.Size = new System.Drawing.Size(75, 30);
            this.lblCancel.TabIndex = 3;
            this.lblCancel.Text = "取消";
            this.lblCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCancel.Click += new System.EventHandler(this.lblCancel_Click);
            // 
            // hotItemStyle1
            // 
            this.hotItemStyle1.BackColor = System.Drawing.Color.White;
            this.hotItemStyle1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            // 
            // descTaskRender
            // 
            this.descTaskRender.CanWrap = true;
            this.descTaskRender.CellPadding = new System.Drawing.Rectangle(4, 6, 0, 0);
            this.descTaskRender.DescriptionAspectName = "";
            this.descTaskRender.DescriptionColor = System.Drawing.Color.FromArgb(96, 98, 102);
            this.descTaskRender.DescriptionFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.descTaskRender.DescriptionSpacing = 6;
            this.descTaskRender.MinorDescriptionAspectName = "";
            this.descTaskRender.Offset = new System.Drawing.Size(6, 16);
            this.descTaskRender.TitleColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.descTaskRender.TitleDescriptionSpace = 12;
            this.descTaskRender.TitleFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.descTaskRender.UseGdiTextRendering = false;
            // 
            // treeRendererEx1
            // 
            this.treeRendererEx1.FillTwoBackColor = false;
            this.treeRendererEx1.IsShowGlyphs = false;
            this.treeRendererEx1.IsShowLines = false;
            this.treeRendererEx1.LittleRectangleBackColor = System.Drawing.Color.Empty;
            this.treeRendererEx1.LittleRectangleWidth = 0;
            this.treeRendererEx1.Offset = new System.Drawing.Size(3, 0);
            this.treeRendererEx1.UseTriangles = false;
            // 
            // cmsMorePack
            // 
            this.cmsMorePack.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.cmsMorePack.Name = "cmsAllPack";
            this.cmsMorePack.Size = new System.Drawing.Size(61, 4);
            this.cmsMorePack.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsMorePack_ItemClicked);
            // 
            // CtrlPackBackground
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlBackGround);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CtrlPackBackground";
            this.Size = new System.Drawing.Size(472, 472);
            this.Load += new System.EventHandler(this.CtrlPackBackground_Load);
            this.pnlBackGround.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvShowList)).EndInit();
            this.pnlMessage.ResumeLayout(false);
            this.pnlPackBack.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.pnlMore.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblClose)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.ResumeLayout(false);

        }

        private Comm.Controls.VCL.PanelEx pnlBackGround;
        private System.Windows.Forms.CheckBox cbCheckAll;
        private Comm.Controls.VCL.LabelRound lblCancel;
        private Comm.Controls.VCL.LabelRound lblAddPayChoose;
        private Comm.Controls.VCL.PanelEx pnlMain;
        private Comm.Controls.VCL.PanelEx panelEx1;
        protected internal ObjectListViewEx.TreeListView olvShowList;
        protected internal ObjectListViewEx.OLVColumn olvPrice;
        protected internal ObjectListViewEx.OLVColumn olvBuyState;
        private ObjectListViewEx.TreeRendererEx treeRendererEx1;
        private ObjectListViewEx.DescribedTaskRendererEx descTaskRender;
        private ObjectListViewEx.HotItemStyle hotItemStyle1;
        private ObjectListViewEx.OLVColumn olvChecks;
        protected internal ObjectListViewEx.HeaderFormatStyle headerFormatStyle2;
        private ObjectListViewEx.OLVColumn olvPackName;
        private ObjectListViewEx.OLVColumn olvHint;
        private Comm.Controls.VCL.PanelEx pnlPackBack;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private System.Windows.Forms.FlowLayoutPanel flpPackTitle;
        private Comm.Controls.VCL.PanelEx pnlMore;
        private Comm.Controls.VCL.LabelRound lblMore;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private System.Windows.Forms.PictureBox lblClose;
        private System.Windows.Forms.ContextMenuStrip cmsMorePack;
        private Comm.Controls.VCL.PanelEx pnlMessage;
        private System.Windows.Forms.Label lblMessage;
    }
}
