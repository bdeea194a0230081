namespace WELRITEC.EvalFactorSelfComment.View
{
    partial class FrmEvalFactorsLinkMain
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
            this.components = new System.ComponentModel.Container();
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEvalFactorsLinkMain));
            this.tlvEvalFactors = new ObjectListViewEx.TreeListView();
            this.clmName = new ObjectListViewEx.OLVColumn();
            this.clmEvalPointName = new ObjectListViewEx.OLVColumn();
            this.clmEvalContent = new ObjectListViewEx.OLVColumn();
            this.clmSelfEvaluate = new ObjectListViewEx.OLVColumn();
            this.clmBidFillMemo = new ObjectListViewEx.OLVColumn();
            this.tlwHotItem = new ObjectListViewEx.HotItemStyle();
            this.panel2 = new System.Windows.Forms.Panel();
            this.sfdialog = new System.Windows.Forms.SaveFileDialog();
            this.headerFormatStyle1 = new ObjectListViewEx.HeaderFormatStyle();
            this.panRightTop = new Comm.Controls.VCL.PanelEx();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.olvColumn1 = new ObjectListViewEx.OLVColumn();
            this.olvColumn2 = new ObjectListViewEx.OLVColumn();
            this.olvColumn3 = new ObjectListViewEx.OLVColumn();
            this.panRight = new Comm.Controls.VCL.PanelEx();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.panelEx7 = new Comm.Controls.VCL.PanelEx();
            this.label2 = new System.Windows.Forms.Label();
            this.panelEx8 = new Comm.Controls.VCL.PanelEx();
            this.lblAnswerCount = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panLeft = new Comm.Controls.VCL.PanelEx();
            this.pnlPdf = new Comm.Controls.VCL.PanelEx();
            this.lblShowNoPdf = new System.Windows.Forms.Label();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.panBidFileItemRoot = new Comm.Controls.VCL.PanelEx();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmsLook = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pnlShowHide = new Comm.Controls.VCL.PanelEx();
            this.lblShowHide = new Comm.Controls.VCL.LabelRound();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmsCopy = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiCopy = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.tlvEvalFactors)).BeginInit();
            this.panel2.SuspendLayout();
            this.panRightTop.SuspendLayout();
            this.panelEx4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.cmsMenu.SuspendLayout();
            this.panRight.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.panelEx7.SuspendLayout();
            this.panelEx8.SuspendLayout();
            this.panLeft.SuspendLayout();
            this.pnlPdf.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlShowHide.SuspendLayout();
            this.cmsCopy.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlvEvalFactors
            // 
            this.tlvEvalFactors.AllColumns.Add(this.clmName);
            this.tlvEvalFactors.AllColumns.Add(this.clmEvalPointName);
            this.tlvEvalFactors.AllColumns.Add(this.clmEvalContent);
            this.tlvEvalFactors.AllColumns.Add(this.clmSelfEvaluate);
            this.tlvEvalFactors.AllColumns.Add(this.clmBidFillMemo);
            this.tlvEvalFactors.AllowSelectNullItem = false;
            this.tlvEvalFactors.AlternateRowBackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.tlvEvalFactors.BackColor = System.Drawing.Color.White;
            this.tlvEvalFactors.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tlvEvalFactors.CellEditActivation = ObjectListViewEx.ObjectListView.CellEditActivateMode.SingleClick;
            this.tlvEvalFactors.CellEditUseWholeCell = false;
            this.tlvEvalFactors.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmName,
            this.clmEvalPointName,
            this.clmEvalContent,
            this.clmSelfEvaluate,
            this.clmBidFillMemo});
            this.tlvEvalFactors.Cursor = System.Windows.Forms.Cursors.Default;
            this.tlvEvalFactors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlvEvalFactors.EmptyListMsg = "没有评审因素";
            this.tlvEvalFactors.EmptyListMsgFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tlvEvalFactors.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tlvEvalFactors.GridLines = true;
            this.tlvEvalFactors.GridLineStyle.LineColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.tlvEvalFactors.HeaderMaximumHeight = 40;
            this.tlvEvalFactors.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.tlvEvalFactors.HideSelection = false;
            this.tlvEvalFactors.HotItemStyle = this.tlwHotItem;
            this.tlvEvalFactors.Location = new System.Drawing.Point(0, 0);
            this.tlvEvalFactors.Margin = new System.Windows.Forms.Padding(0, 22, 22, 22);
            this.tlvEvalFactors.MultiSelect = false;
            this.tlvEvalFactors.Name = "tlvEvalFactors";
            this.tlvEvalFactors.RowHeight = 50;
            this.tlvEvalFactors.SelectColumnsOnRightClick = false;
            this.tlvEvalFactors.SelectColumnsOnRightClickBehaviour = ObjectListViewEx.ObjectListView.ColumnSelectBehaviour.None;
            this.tlvEvalFactors.SelectedBackColor = System.Drawing.Color.FromArgb(214, 230, 250);
            this.tlvEvalFactors.SelectedForeColor = System.Drawing.SystemColors.WindowText;
            this.tlvEvalFactors.ShowGroups = false;
            this.tlvEvalFactors.ShowHeaderInAllViews = false;
            this.tlvEvalFactors.Size = new System.Drawing.Size(576, 553);
            this.tlvEvalFactors.TabIndex = 1;
            this.tlvEvalFactors.UseAlternatingBackColors = true;
            this.tlvEvalFactors.UseCellFormatEvents = true;
            this.tlvEvalFactors.UseCompatibleStateImageBehavior = false;
            this.tlvEvalFactors.View = System.Windows.Forms.View.Details;
            this.tlvEvalFactors.VirtualMode = true;
            this.tlvEvalFactors.CellEditFinishing += new ObjectListViewEx.CellEditEventHandler(this.tlwEvalFactors_CellEditFinished);
            this.tlvEvalFactors.CellEditStarting += new ObjectListViewEx.CellEditEventHandler(this.tlwEvalFactors_CellEditStarting);
            this.tlvEvalFactors.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.tlvEvalFactors_CellClick);
            this.tlvEvalFactors.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.tlvEvalFactors_CellOver);
            this.tlvEvalFactors.CellToolTipShowing += new System.EventHandler<ObjectListViewEx.ToolTipShowingEventArgs>(this.tlwEvalFactors_CellToolTipShowing);
            this.tlvEvalFactors.FormatCell += new System.EventHandler<ObjectListViewEx.FormatCellEventArgs>(this.tlvEvalFactors_FormatCell);
            this.tlvEvalFactors.ItemActivate += new System.EventHandler(this.tlwEvalFactors_ItemActivate);
            // 
            // clmName
            // 
            this.clmName.AspectName = "Name";
            this.clmName.FillsFreeSpace = true;
            this.clmName.ForeColor = System.Drawing.Color.Empty;
            this.clmName.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.clmName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmName.IsEditable = false;
            this.clmName.IsTileViewColumn = true;
            this.clmName.MinimumWidth = 130;
            this.clmName.Sortable = false;
            this.clmName.Text = "指标名称";
            this.clmName.Width = 130;
            this.clmName.WordWrap = true;
            // 
            // clmEvalPointName
            // 
            this.clmEvalPointName.AspectName = "evalPointName";
            this.clmEvalPointName.ForeColor = System.Drawing.Color.Empty;
            this.clmEvalPointName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmEvalPointName.MinimumWidth = 120;
            this.clmEvalPointName.Text = "关联的评审点";
            this.clmEvalPointName.Width = 120;
            // 
            // clmEvalContent
            // 
            this.clmEvalContent.AspectName = "Memo";
            this.clmEvalContent.CellVerticalAlignment = System.Drawing.StringAlignment.Center;
            this.clmEvalContent.FillsFreeSpace = true;
            this.clmEvalContent.ForeColor = System.Drawing.Color.Empty;
            this.clmEvalContent.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.clmEvalContent.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmEvalContent.IsEditable = false;
            this.clmEvalContent.IsTileViewColumn = true;
            this.clmEvalContent.MinimumWidth = 130;
            this.clmEvalContent.Sortable = false;
            this.clmEvalContent.Text = "评审标准";
            this.clmEvalContent.Width = 130;
            this.clmEvalContent.WordWrap = true;
            // 
            // clmSelfEvaluate
            // 
            this.clmSelfEvaluate.CellVerticalAlignment = System.Drawing.StringAlignment.Center;
            this.clmSelfEvaluate.FillsFreeSpace = true;
            this.clmSelfEvaluate.ForeColor = System.Drawing.Color.Empty;
            this.clmSelfEvaluate.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.clmSelfEvaluate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmSelfEvaluate.IsTileViewColumn = true;
            this.clmSelfEvaluate.MinimumWidth = 121;
            this.clmSelfEvaluate.Sortable = false;
            this.clmSelfEvaluate.Text = "自我评议";
            this.clmSelfEvaluate.Width = 121;
            this.clmSelfEvaluate.WordWrap = true;
            // 
            // clmBidFillMemo
            // 
            this.clmBidFillMemo.AspectName = "BidFillMemo";
            this.clmBidFillMemo.FillsFreeSpace = true;
            this.clmBidFillMemo.ForeColor = System.Drawing.Color.Empty;
            this.clmBidFillMemo.IsEditable = false;
            this.clmBidFillMemo.IsTileViewColumn = true;
            this.clmBidFillMemo.IsVisible = false;
            this.clmBidFillMemo.Text = "填写示例";
            this.clmBidFillMemo.Width = 70;
            this.clmBidFillMemo.WordWrap = true;
            // 
            // tlwHotItem
            // 
            this.tlwHotItem.BackColor = System.Drawing.Color.FromArgb(214, 230, 250);
            this.tlwHotItem.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tlwHotItem.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(244, 247, 250);
            this.panel2.Controls.Add(this.tlvEvalFactors);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 71);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.panel2.Size = new System.Drawing.Size(577, 554);
            this.panel2.TabIndex = 2;
            // 
            // sfdialog
            // 
            this.sfdialog.DefaultExt = "pdf";
            this.sfdialog.Filter = "pdf files   (*.pdf)|*.pdf";
            this.sfdialog.Title = "导出指标响应一览表";
            // 
            // headerFormatStyle1
            // 
            headerStateStyle1.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            headerStateStyle1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            headerStateStyle1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            headerStateStyle1.FrameWidth = 0.25F;
            this.headerFormatStyle1.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            headerStateStyle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            headerStateStyle2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            headerStateStyle2.FrameWidth = 0.25F;
            this.headerFormatStyle1.Normal = headerStateStyle2;
            headerStateStyle3.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            headerStateStyle3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            headerStateStyle3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            headerStateStyle3.FrameWidth = 0.25F;
            this.headerFormatStyle1.Pressed = headerStateStyle3;
            // 
            // panRightTop
            // 
            this.panRightTop.BackColor = System.Drawing.Color.FromArgb(244, 247, 250);
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panRightTop.BorderRenderStyle = tBorderRenderStyle1;
            this.panRightTop.Controls.Add(this.panelEx4);
            this.panRightTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panRightTop.Location = new System.Drawing.Point(0, 0);
            this.panRightTop.Name = "panRightTop";
            this.panRightTop.Size = new System.Drawing.Size(577, 41);
            this.panRightTop.TabIndex = 9;
            // 
            // panelEx4
            // 
            this.panelEx4.BackColor = System.Drawing.Color.FromArgb(244, 247, 250);
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 0F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx4.Controls.Add(this.pictureBox2);
            this.panelEx4.Controls.Add(this.label5);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx4.Location = new System.Drawing.Point(0, 0);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(577, 41);
            this.panelEx4.TabIndex = 10;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::WELRITEC.EvalFactorSelfComment.Properties.Resources.TopCategory;
            this.pictureBox2.Location = new System.Drawing.Point(17, 12);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(16, 16);
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label5.Location = new System.Drawing.Point(39, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 17);
            this.label5.TabIndex = 0;
            this.label5.Text = "评审因素应答";
            // 
            // cmsMenu
            // 
            this.cmsMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmPaste});
            this.cmsMenu.Name = "cmsMenu";
            this.cmsMenu.Size = new System.Drawing.Size(101, 26);
            this.cmsMenu.Opening += new System.ComponentModel.CancelEventHandler(this.cmsMenu_Opening);
            // 
            // tsmPaste
            // 
            this.tsmPaste.Name = "tsmPaste";
            this.tsmPaste.Size = new System.Drawing.Size(100, 22);
            this.tsmPaste.Text = "粘贴";
            this.tsmPaste.Click += new System.EventHandler(this.tsmPaste_Click);
            // 
            // olvColumn1
            // 
            this.olvColumn1.CellVerticalAlignment = System.Drawing.StringAlignment.Center;
            this.olvColumn1.FillsFreeSpace = true;
            this.olvColumn1.ForeColor = System.Drawing.Color.Empty;
            this.olvColumn1.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.olvColumn1.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn1.IsTileViewColumn = true;
            this.olvColumn1.Sortable = false;
            this.olvColumn1.Text = "自我评议";
            this.olvColumn1.Width = 180;
            this.olvColumn1.WordWrap = true;
            // 
            // olvColumn2
            // 
            this.olvColumn2.CellVerticalAlignment = System.Drawing.StringAlignment.Center;
            this.olvColumn2.FillsFreeSpace = true;
            this.olvColumn2.ForeColor = System.Drawing.Color.Empty;
            this.olvColumn2.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.olvColumn2.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn2.IsTileViewColumn = true;
            this.olvColumn2.Sortable = false;
            this.olvColumn2.Text = "自我评议";
            this.olvColumn2.Width = 180;
            this.olvColumn2.WordWrap = true;
            // 
            // olvColumn3
            // 
            this.olvColumn3.CellVerticalAlignment = System.Drawing.StringAlignment.Center;
            this.olvColumn3.FillsFreeSpace = true;
            this.olvColumn3.ForeColor = System.Drawing.Color.Empty;
            this.olvColumn3.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.olvColumn3.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn3.IsTileViewColumn = true;
            this.olvColumn3.Sortable = false;
            this.olvColumn3.Text = "自我评议";
            this.olvColumn3.Width = 180;
            this.olvColumn3.WordWrap = true;
            // 
            // panRight
            // 
            this.panRight.BackColor = System.Drawing.Color.FromArgb(244, 247, 250);
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.panRight.BorderRenderStyle = tBorderRenderStyle3;
            this.panRight.Controls.Add(this.panel2);
            this.panRight.Controls.Add(this.panelEx3);
            this.panRight.Controls.Add(this.panRightTop);
            this.panRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panRight.Location = new System.Drawing.Point(605, 2);
            this.panRight.Margin = new System.Windows.Forms.Padding(0);
            this.panRight.MinimumSize = new System.Drawing.Size(570, 0);
            this.panRight.Name = "panRight";
            this.panRight.Size = new System.Drawing.Size(577, 625);
            this.panRight.TabIndex = 10;
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = System.Drawing.Color.FromArgb(244, 247, 250);
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx3.Controls.Add(this.panelEx7);
            this.panelEx3.Controls.Add(this.panelEx8);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx3.Location = new System.Drawing.Point(0, 41);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Padding = new System.Windows.Forms.Padding(8);
            this.panelEx3.Size = new System.Drawing.Size(577, 30);
            this.panelEx3.TabIndex = 10;
            // 
            // panelEx7
            // 
            this.panelEx7.BackColor = System.Drawing.Color.FromArgb(244, 247, 250);
            tBorderRenderStyle5.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.panelEx7.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx7.Controls.Add(this.label2);
            this.panelEx7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx7.Location = new System.Drawing.Point(203, 8);
            this.panelEx7.Name = "panelEx7";
            this.panelEx7.Size = new System.Drawing.Size(366, 14);
            this.panelEx7.TabIndex = 12;
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.label2.Size = new System.Drawing.Size(366, 14);
            this.label2.TabIndex = 3;
            this.label2.Text = "下列评审因素都必须响应，不能为空。灰色背景的单元格不可编辑！";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelEx8
            // 
            this.panelEx8.BackColor = System.Drawing.Color.FromArgb(244, 247, 250);
            tBorderRenderStyle6.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.panelEx8.BorderRenderStyle = tBorderRenderStyle6;
            this.panelEx8.Controls.Add(this.lblAnswerCount);
            this.panelEx8.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx8.Location = new System.Drawing.Point(8, 8);
            this.panelEx8.Name = "panelEx8";
            this.panelEx8.Size = new System.Drawing.Size(195, 14);
            this.panelEx8.TabIndex = 11;
            // 
            // lblAnswerCount
            // 
            this.lblAnswerCount.AutoEllipsis = true;
            this.lblAnswerCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAnswerCount.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAnswerCount.ForeColor = System.Drawing.Color.FromArgb(250, 142, 1);
            this.lblAnswerCount.Location = new System.Drawing.Point(0, 0);
            this.lblAnswerCount.Name = "lblAnswerCount";
            this.lblAnswerCount.Padding = new System.Windows.Forms.Padding(32, 0, 0, 0);
            this.lblAnswerCount.Size = new System.Drawing.Size(195, 14);
            this.lblAnswerCount.TabIndex = 3;
            this.lblAnswerCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.LightGray;
            this.splitter1.Location = new System.Drawing.Point(601, 2);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(4, 625);
            this.splitter1.TabIndex = 11;
            this.splitter1.TabStop = false;
            this.splitter1.LocationChanged += new System.EventHandler(this.splitter1_LocationChanged);
            this.splitter1.SizeChanged += new System.EventHandler(this.pnlShowHide_SizeChanged);
            // 
            // panLeft
            // 
            this.panLeft.BackColor = System.Drawing.Color.FromArgb(244, 247, 250);
            tBorderRenderStyle7.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.panLeft.BorderRenderStyle = tBorderRenderStyle7;
            this.panLeft.Controls.Add(this.pnlPdf);
            this.panLeft.Controls.Add(this.panelEx2);
            this.panLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panLeft.Location = new System.Drawing.Point(1, 2);
            this.panLeft.Margin = new System.Windows.Forms.Padding(0);
            this.panLeft.MaximumSize = new System.Drawing.Size(800, 0);
            this.panLeft.MinimumSize = new System.Drawing.Size(454, 0);
            this.panLeft.Name = "panLeft";
            this.panLeft.Size = new System.Drawing.Size(600, 625);
            this.panLeft.TabIndex = 12;
            this.panLeft.SizeChanged += new System.EventHandler(this.pnlShowHide_SizeChanged);
            this.panLeft.VisibleChanged += new System.EventHandler(this.panLeft_VisibleChanged);
            // 
            // pnlPdf
            // 
            this.pnlPdf.AutoScroll = true;
            this.pnlPdf.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle8.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle8.LineWidth = 1F;
            tBorderRenderStyle8.ShowBottomLine = false;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowRightLine = false;
            tBorderRenderStyle8.ShowTopLine = false;
            this.pnlPdf.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlPdf.Controls.Add(this.lblShowNoPdf);
            this.pnlPdf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPdf.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlPdf.Location = new System.Drawing.Point(0, 41);
            this.pnlPdf.Name = "pnlPdf";
            this.pnlPdf.Size = new System.Drawing.Size(600, 584);
            this.pnlPdf.TabIndex = 19;
            this.pnlPdf.SizeChanged += new System.EventHandler(this.pnlPdf_SizeChanged);
            // 
            // lblShowNoPdf
            // 
            this.lblShowNoPdf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblShowNoPdf.AutoSize = true;
            this.lblShowNoPdf.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblShowNoPdf.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblShowNoPdf.Location = new System.Drawing.Point(230, 320);
            this.lblShowNoPdf.Name = "lblShowNoPdf";
            this.lblShowNoPdf.Size = new System.Drawing.Size(212, 27);
            this.lblShowNoPdf.TabIndex = 8;
            this.lblShowNoPdf.Text = "请安装PDF签章控件！";
            this.lblShowNoPdf.Visible = false;
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.FromArgb(244, 247, 250);
            tBorderRenderStyle9.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle9.LineWidth = 1F;
            tBorderRenderStyle9.ShowBottomLine = false;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle9;
            this.panelEx2.Controls.Add(this.panBidFileItemRoot);
            this.panelEx2.Controls.Add(this.panelEx1);
            this.panelEx2.Controls.Add(this.label1);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(0, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(600, 41);
            this.panelEx2.TabIndex = 9;
            // 
            // panBidFileItemRoot
            // 
            this.panBidFileItemRoot.BackColor = System.Drawing.Color.FromArgb(244, 247, 250);
            tBorderRenderStyle10.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle10.LineWidth = 1F;
            tBorderRenderStyle10.ShowBottomLine = false;
            tBorderRenderStyle10.ShowLeftLine = false;
            tBorderRenderStyle10.ShowRightLine = false;
            tBorderRenderStyle10.ShowTopLine = false;
            this.panBidFileItemRoot.BorderRenderStyle = tBorderRenderStyle10;
            this.panBidFileItemRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panBidFileItemRoot.Location = new System.Drawing.Point(138, 0);
            this.panBidFileItemRoot.Name = "panBidFileItemRoot";
            this.panBidFileItemRoot.Padding = new System.Windows.Forms.Padding(1);
            this.panBidFileItemRoot.Size = new System.Drawing.Size(410, 41);
            this.panBidFileItemRoot.TabIndex = 22;
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.FromArgb(244, 247, 250);
            tBorderRenderStyle11.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle11.LineWidth = 1F;
            tBorderRenderStyle11.ShowBottomLine = false;
            tBorderRenderStyle11.ShowLeftLine = false;
            tBorderRenderStyle11.ShowRightLine = false;
            tBorderRenderStyle11.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle11;
            this.panelEx1.Controls.Add(this.pictureBox1);
            this.panelEx1.Controls.Add(this.label3);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx1.Size = new System.Drawing.Size(138, 41);
            this.panelEx1.TabIndex = 21;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::WELRITEC.EvalFactorSelfComment.Properties.Resources.TopCategory;
            this.pictureBox1.Location = new System.Drawing.Point(20, 13);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label3.Location = new System.Drawing.Point(42, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 17);
            this.label3.TabIndex = 4;
            this.label3.Text = "关联的投标文档";
            // 
            // label1
            // 
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.Dock = System.Windows.Forms.DockStyle.Right;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.Image = global::WELRITEC.EvalFactorSelfComment.Properties.Resources.left;
            this.label1.Location = new System.Drawing.Point(548, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 41);
            this.label1.TabIndex = 2;
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // cmsLook
            // 
            this.cmsLook.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmsLook.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsLook.Name = "cmsRightClick";
            this.cmsLook.Size = new System.Drawing.Size(61, 4);
            // 
            // pnlShowHide
            // 
            this.pnlShowHide.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            tBorderRenderStyle12.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle12.LineWidth = 1F;
            tBorderRenderStyle12.ShowLeftLine = false;
            this.pnlShowHide.BorderRenderStyle = tBorderRenderStyle12;
            this.pnlShowHide.Controls.Add(this.lblShowHide);
            this.pnlShowHide.Location = new System.Drawing.Point(600, 231);
            this.pnlShowHide.Name = "pnlShowHide";
            this.pnlShowHide.Padding = new System.Windows.Forms.Padding(1);
            this.pnlShowHide.Size = new System.Drawing.Size(27, 50);
            this.pnlShowHide.TabIndex = 20;
            // 
            // lblShowHide
            // 
            this.lblShowHide.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            this.lblShowHide.BorderColor = System.Drawing.Color.FromArgb(237, 242, 246);
            this.lblShowHide.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblShowHide.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblShowHide.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblShowHide.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblShowHide.Image = ((System.Drawing.Image)(resources.GetObject("lblShowHide.Image")));
            this.lblShowHide.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblShowHide.Location = new System.Drawing.Point(1, 1);
            this.lblShowHide.Name = "lblShowHide";
            this.lblShowHide.Radius = 0;
            this.lblShowHide.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblShowHide.Size = new System.Drawing.Size(25, 48);
            this.lblShowHide.TabIndex = 23;
            this.lblShowHide.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblShowHide.SizeChanged += new System.EventHandler(this.pnlShowHide_SizeChanged);
            this.lblShowHide.Click += new System.EventHandler(this.lblShowHide_Click);
            this.lblShowHide.MouseEnter += new System.EventHandler(this.lblShowHide_MouseEnter);
            this.lblShowHide.MouseLeave += new System.EventHandler(this.lblShowHide_MouseLeave);
            // 
            // cmsCopy
            // 
            this.cmsCopy.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCopy});
            this.cmsCopy.Name = "cmsCopy";
            this.cmsCopy.Size = new System.Drawing.Size(101, 26);
            // 
            // tsmiCopy
            // 
            this.tsmiCopy.Name = "tsmiCopy";
            this.tsmiCopy.Size = new System.Drawing.Size(100, 22);
            this.tsmiCopy.Text = "复制";
            this.tsmiCopy.Click += new System.EventHandler(this.tsmiCopy_Click);
            // 
            // FrmEvalFactorsLinkMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.ClientSize = new System.Drawing.Size(1183, 629);
            this.Controls.Add(this.pnlShowHide);
            this.Controls.Add(this.panRight);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panLeft);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmEvalFactorsLinkMain";
            this.Padding = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "指标一览表";
            this.Load += new System.EventHandler(this.FrmEvalFactorsLinkMain_Load);
            this.Shown += new System.EventHandler(this.FrmEvalFactorsLinkMain_Shown);
            this.SizeChanged += new System.EventHandler(this.FrmEvalFactorsLinkMain_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmPact_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.tlvEvalFactors)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panRightTop.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            this.panelEx4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.cmsMenu.ResumeLayout(false);
            this.panRight.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.panelEx7.ResumeLayout(false);
            this.panelEx8.ResumeLayout(false);
            this.panLeft.ResumeLayout(false);
            this.pnlPdf.ResumeLayout(false);
            this.pnlPdf.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlShowHide.ResumeLayout(false);
            this.cmsCopy.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ObjectListViewEx.TreeListView tlvEvalFactors;
        private ObjectListViewEx.OLVColumn clmName;
        private ObjectListViewEx.OLVColumn clmEvalContent;
        private System.Windows.Forms.Panel panel2;
        private ObjectListViewEx.OLVColumn clmSelfEvaluate;
        private System.Windows.Forms.SaveFileDialog sfdialog;
        private ObjectListViewEx.HotItemStyle tlwHotItem;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle1;
        private Comm.Controls.VCL.PanelEx panRightTop;
        private System.Windows.Forms.ContextMenuStrip cmsMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmPaste;
        private ObjectListViewEx.OLVColumn clmEvalPointName;
        private ObjectListViewEx.OLVColumn olvColumn1;
        private ObjectListViewEx.OLVColumn olvColumn2;
        private ObjectListViewEx.OLVColumn olvColumn3;
        private Comm.Controls.VCL.PanelEx panRight;
        private System.Windows.Forms.Splitter splitter1;
        private Comm.Controls.VCL.PanelEx panLeft;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private Comm.Controls.VCL.PanelEx pnlPdf;
        private System.Windows.Forms.Label lblShowNoPdf;
        private System.Windows.Forms.ContextMenuStrip cmsLook;
        private System.Windows.Forms.Label label1;
        private Comm.Controls.VCL.PanelEx pnlShowHide;
        private Comm.Controls.VCL.LabelRound lblShowHide;
        private Comm.Controls.VCL.PanelEx panBidFileItemRoot;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label3;
        private ObjectListViewEx.OLVColumn clmBidFillMemo;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label5;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private Comm.Controls.VCL.PanelEx panelEx7;
        private System.Windows.Forms.Label label2;
        private Comm.Controls.VCL.PanelEx panelEx8;
        private System.Windows.Forms.Label lblAnswerCount;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ContextMenuStrip cmsCopy;
        private System.Windows.Forms.ToolStripMenuItem tsmiCopy;
    }
}
