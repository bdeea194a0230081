using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
namespace WELRITEC.BidOpeningList
{
    /// <summary>
    /// 窗体的设计界面类
    /// </summary>
    public partial class FrmMulBidOpeningListEditTable : Form
    {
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle14 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle15 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle16 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle17 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlExContext = new Comm.Controls.VCL.PanelEx();
            this.pnlSelItem = new Comm.Controls.VCL.PanelEx();
            this.panelExTotalPrice = new Comm.Controls.VCL.PanelEx();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.gridMulTotalPrice = new SourceGrid.Grid();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.cbTotalPriceRow = new System.Windows.Forms.CheckBox();
            this.lblTotalPriceDelRow = new System.Windows.Forms.Label();
            this.lblTotalPriceAddRow = new System.Windows.Forms.Label();
            this.pnlGrid = new Comm.Controls.VCL.PanelEx();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gridMulPrice = new SourceGrid.Grid();
            this.asynchUpdateMulPriceDoc = new Comm.Controls.Asynchronous.AsynchLoader();
            this.pnlSelItemBottom = new Comm.Controls.VCL.PanelEx();
            this.pnlMemo = new Comm.Controls.VCL.PanelEx();
            this.rtxtMemo = new System.Windows.Forms.RichTextBox();
            this.lblInstruction = new System.Windows.Forms.Label();
            this.pnlSelItemTop = new Comm.Controls.VCL.PanelEx();
            this.lblCurrency = new System.Windows.Forms.Label();
            this.lblCurrencyStr = new System.Windows.Forms.Label();
            this.lblUnitStr = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.cbSinglePrice = new System.Windows.Forms.CheckBox();
            this.cbNum = new System.Windows.Forms.CheckBox();
            this.cbPriceCol = new System.Windows.Forms.CheckBox();
            this.pnlExOperator = new Comm.Controls.VCL.PanelEx();
            this.lblCancelMerge = new System.Windows.Forms.Label();
            this.lblMerge = new System.Windows.Forms.Label();
            this.lblImportData = new System.Windows.Forms.Label();
            this.lblExportTemplate = new System.Windows.Forms.Label();
            this.lblDelCol = new System.Windows.Forms.Label();
            this.lblAddCol = new System.Windows.Forms.Label();
            this.lblDelRow = new System.Windows.Forms.Label();
            this.lblAddRow = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.pnlBottom = new Comm.Controls.VCL.PanelEx();
            this.btnForward = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.pnlDesign = new Comm.Controls.VCL.PanelEx();
            this.pnlDesignUnit = new Comm.Controls.VCL.PanelEx();
            this.pnlHeaderEdit = new Comm.Controls.VCL.PanelEx();
            this.gbRate = new System.Windows.Forms.GroupBox();
            this.cbxItemUnit = new System.Windows.Forms.ComboBox();
            this.gbUnit = new System.Windows.Forms.GroupBox();
            this.cbxCurrencyUnit = new System.Windows.Forms.ComboBox();
            this.gbCurrency = new System.Windows.Forms.GroupBox();
            this.cbxCurrency = new System.Windows.Forms.ComboBox();
            this.gbUnitType = new System.Windows.Forms.GroupBox();
            this.rbRate = new System.Windows.Forms.RadioButton();
            this.rbCurrency = new System.Windows.Forms.RadioButton();
            this.pnlDesignMain = new Comm.Controls.VCL.PanelEx();
            this.pnlGridEdit = new Comm.Controls.VCL.PanelEx();
            this.pnlForbidAddNewRow = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.cbForbidAddNewRow = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rbLeftH = new System.Windows.Forms.RadioButton();
            this.rbCenterH = new System.Windows.Forms.RadioButton();
            this.rbRightH = new System.Windows.Forms.RadioButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.rbLeftC = new System.Windows.Forms.RadioButton();
            this.rbCenterC = new System.Windows.Forms.RadioButton();
            this.rbRightC = new System.Windows.Forms.RadioButton();
            this.lblColName = new System.Windows.Forms.Label();
            this.gbDataType = new System.Windows.Forms.GroupBox();
            this.rbText = new System.Windows.Forms.RadioButton();
            this.rbNumber = new System.Windows.Forms.RadioButton();
            this.rbMoney = new System.Windows.Forms.RadioButton();
            this.gbIsNeedEdit = new System.Windows.Forms.GroupBox();
            this.rbIsNeedFillN = new System.Windows.Forms.RadioButton();
            this.rbIsNeedFill = new System.Windows.Forms.RadioButton();
            this.pnlDesignTop = new Comm.Controls.VCL.PanelEx();
            this.lblStep = new System.Windows.Forms.Label();
            this.pnlColAttr = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.pnlExContext.SuspendLayout();
            this.pnlSelItem.SuspendLayout();
            this.panelExTotalPrice.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            this.gridMulPrice.SuspendLayout();
            this.pnlSelItemBottom.SuspendLayout();
            this.pnlMemo.SuspendLayout();
            this.pnlSelItemTop.SuspendLayout();
            this.pnlExOperator.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlDesign.SuspendLayout();
            this.pnlDesignUnit.SuspendLayout();
            this.pnlHeaderEdit.SuspendLayout();
            this.gbRate.SuspendLayout();
            this.gbUnit.SuspendLayout();
            this.gbCurrency.SuspendLayout();
            this.gbUnitType.SuspendLayout();
            this.pnlDesignMain.SuspendLayout();
            this.pnlGridEdit.SuspendLayout();
            this.pnlForbidAddNewRow.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.gbDataType.SuspendLayout();
            this.gbIsNeedEdit.SuspendLayout();
            this.pnlDesignTop.SuspendLayout();
            this.pnlColAttr.SuspendLayout();
            this.panel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlExContext
            // 
            this.pnlExContext.AutoScroll = true;
            this.pnlExContext.AutoSize = true;
            this.pnlExContext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlExContext.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlExContext.Controls.Add(this.pnlSelItem);
            this.pnlExContext.Controls.Add(this.pnlDesign);
            this.pnlExContext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExContext.Location = new System.Drawing.Point(0, 0);
            this.pnlExContext.Name = "pnlExContext";
            this.pnlExContext.Size = new System.Drawing.Size(1227, 734);
            this.pnlExContext.TabIndex = 2;
            // 
            // pnlSelItem
            // 
            this.pnlSelItem.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            this.pnlSelItem.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlSelItem.Controls.Add(this.panelExTotalPrice);
            this.pnlSelItem.Controls.Add(this.panelEx2);
            this.pnlSelItem.Controls.Add(this.pnlGrid);
            this.pnlSelItem.Controls.Add(this.pnlSelItemBottom);
            this.pnlSelItem.Controls.Add(this.pnlSelItemTop);
            this.pnlSelItem.Controls.Add(this.pnlBottom);
            this.pnlSelItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSelItem.ForeColor = System.Drawing.Color.White;
            this.pnlSelItem.Location = new System.Drawing.Point(0, 0);
            this.pnlSelItem.Name = "pnlSelItem";
            this.pnlSelItem.Padding = new System.Windows.Forms.Padding(3);
            this.pnlSelItem.Size = new System.Drawing.Size(967, 734);
            this.pnlSelItem.TabIndex = 4;
            // 
            // panelExTotalPrice
            // 
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.panelExTotalPrice.BorderRenderStyle = tBorderRenderStyle3;
            this.panelExTotalPrice.Controls.Add(this.panelEx1);
            this.panelExTotalPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExTotalPrice.Location = new System.Drawing.Point(3, 274);
            this.panelExTotalPrice.Name = "panelExTotalPrice";
            this.panelExTotalPrice.Padding = new System.Windows.Forms.Padding(15, 0, 15, 0);
            this.panelExTotalPrice.Size = new System.Drawing.Size(961, 204);
            this.panelExTotalPrice.TabIndex = 15;
            // 
            // panelEx1
            // 
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 0.5F;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx1.Controls.Add(this.gridMulTotalPrice);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(15, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(931, 204);
            this.panelEx1.TabIndex = 18;
            // 
            // gridMulTotalPrice
            // 
            this.gridMulTotalPrice.AutoSize = true;
            this.gridMulTotalPrice.AutoStretchColumnsToFitWidth = true;
            this.gridMulTotalPrice.BackColor = System.Drawing.Color.White;
            this.gridMulTotalPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMulTotalPrice.EnableSort = false;
            this.gridMulTotalPrice.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridMulTotalPrice.Location = new System.Drawing.Point(0, 0);
            this.gridMulTotalPrice.MinimumSize = new System.Drawing.Size(540, 140);
            this.gridMulTotalPrice.Name = "gridMulTotalPrice";
            this.gridMulTotalPrice.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.gridMulTotalPrice.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.gridMulTotalPrice.Size = new System.Drawing.Size(931, 204);
            this.gridMulTotalPrice.TabIndex = 17;
            this.gridMulTotalPrice.TabStop = true;
            this.gridMulTotalPrice.ToolTipText = "";
            this.gridMulTotalPrice.Click += new System.EventHandler(this.gridMulTotalPrice_Click);
            this.gridMulTotalPrice.Validated += new System.EventHandler(this.gridMulTotalPrice_Validated);
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx2.Controls.Add(this.cbTotalPriceRow);
            this.panelEx2.Controls.Add(this.lblTotalPriceDelRow);
            this.panelEx2.Controls.Add(this.lblTotalPriceAddRow);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(3, 246);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Padding = new System.Windows.Forms.Padding(12, 1, 1, 1);
            this.panelEx2.Size = new System.Drawing.Size(961, 28);
            this.panelEx2.TabIndex = 16;
            // 
            // cbTotalPriceRow
            // 
            this.cbTotalPriceRow.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cbTotalPriceRow.AutoSize = true;
            this.cbTotalPriceRow.ForeColor = System.Drawing.Color.Black;
            this.cbTotalPriceRow.Location = new System.Drawing.Point(735, 3);
            this.cbTotalPriceRow.Name = "cbTotalPriceRow";
            this.cbTotalPriceRow.Size = new System.Drawing.Size(84, 24);
            this.cbTotalPriceRow.TabIndex = 37;
            this.cbTotalPriceRow.Text = "总报价行";
            this.cbTotalPriceRow.UseVisualStyleBackColor = true;
            this.cbTotalPriceRow.Visible = false;
            this.cbTotalPriceRow.CheckedChanged += new System.EventHandler(this.cbTotalPriceRow_CheckedChanged);
            // 
            // lblTotalPriceDelRow
            // 
            this.lblTotalPriceDelRow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTotalPriceDelRow.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTotalPriceDelRow.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTotalPriceDelRow.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblTotalPriceDelRow.Image = global::WELRITEC.BiddingFileMaker.BidOpeningList.Properties.Resources.delRC;
            this.lblTotalPriceDelRow.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTotalPriceDelRow.Location = new System.Drawing.Point(77, 1);
            this.lblTotalPriceDelRow.Name = "lblTotalPriceDelRow";
            this.lblTotalPriceDelRow.Size = new System.Drawing.Size(65, 26);
            this.lblTotalPriceDelRow.TabIndex = 29;
            this.lblTotalPriceDelRow.Text = "删除行";
            this.lblTotalPriceDelRow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTotalPriceDelRow.Click += new System.EventHandler(this.lblTotalPriceDelRow_Click);
            // 
            // lblTotalPriceAddRow
            // 
            this.lblTotalPriceAddRow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTotalPriceAddRow.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTotalPriceAddRow.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTotalPriceAddRow.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblTotalPriceAddRow.Image = global::WELRITEC.BiddingFileMaker.BidOpeningList.Properties.Resources.addRC;
            this.lblTotalPriceAddRow.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTotalPriceAddRow.Location = new System.Drawing.Point(12, 1);
            this.lblTotalPriceAddRow.Name = "lblTotalPriceAddRow";
            this.lblTotalPriceAddRow.Size = new System.Drawing.Size(65, 26);
            this.lblTotalPriceAddRow.TabIndex = 28;
            this.lblTotalPriceAddRow.Text = "添加行";
            this.lblTotalPriceAddRow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTotalPriceAddRow.Click += new System.EventHandler(this.lblTotalPriceAddRow_Click);
            // 
            // pnlGrid
            // 
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.pnlGrid.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlGrid.Controls.Add(this.panel5);
            this.pnlGrid.Controls.Add(this.panel4);
            this.pnlGrid.Controls.Add(this.panel3);
            this.pnlGrid.Controls.Add(this.panel2);
            this.pnlGrid.Controls.Add(this.panel1);
            this.pnlGrid.Controls.Add(this.gridMulPrice);
            this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlGrid.Location = new System.Drawing.Point(3, 73);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Padding = new System.Windows.Forms.Padding(15, 0, 15, 10);
            this.pnlGrid.Size = new System.Drawing.Size(961, 173);
            this.pnlGrid.TabIndex = 5;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.Location = new System.Drawing.Point(754, 348);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(10, 10);
            this.panel5.TabIndex = 8;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.Location = new System.Drawing.Point(754, 368);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(10, 10);
            this.panel4.TabIndex = 7;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Location = new System.Drawing.Point(754, 358);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(10, 10);
            this.panel3.TabIndex = 6;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(10, 10);
            this.panel2.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Location = new System.Drawing.Point(3, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(10, 10);
            this.panel1.TabIndex = 4;
            // 
            // gridMulPrice
            // 
            this.gridMulPrice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.gridMulPrice.AutoSize = true;
            this.gridMulPrice.AutoStretchColumnsToFitWidth = true;
            this.gridMulPrice.BackColor = System.Drawing.Color.White;
            this.gridMulPrice.Controls.Add(this.asynchUpdateMulPriceDoc);
            this.gridMulPrice.EnableSort = false;
            this.gridMulPrice.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridMulPrice.Location = new System.Drawing.Point(15, 10);
            this.gridMulPrice.MinimumSize = new System.Drawing.Size(540, 150);
            this.gridMulPrice.Name = "gridMulPrice";
            this.gridMulPrice.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.gridMulPrice.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.gridMulPrice.Size = new System.Drawing.Size(932, 150);
            this.gridMulPrice.TabIndex = 5;
            this.gridMulPrice.TabStop = true;
            this.gridMulPrice.ToolTipText = "";
            this.gridMulPrice.SizeChanged += new System.EventHandler(this.gridMulPrice_SizeChanged);
            this.gridMulPrice.Click += new System.EventHandler(this.gridMulPrice_Click);
            this.gridMulPrice.Validated += new System.EventHandler(this.gridMulPrice_Validated);
            // 
            // asynchUpdateMulPriceDoc
            // 
            this.asynchUpdateMulPriceDoc.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.asynchUpdateMulPriceDoc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.asynchUpdateMulPriceDoc.IsShowButton = false;
            this.asynchUpdateMulPriceDoc.IsShowInCenter = false;
            this.asynchUpdateMulPriceDoc.ISShowLodding = true;
            this.asynchUpdateMulPriceDoc.IsShowWindow = true;
            this.asynchUpdateMulPriceDoc.LoadingInfo = "正在生成报价表，请稍候...";
            this.asynchUpdateMulPriceDoc.Location = new System.Drawing.Point(271, 22);
            this.asynchUpdateMulPriceDoc.Name = "asynchUpdateMulPriceDoc";
            this.asynchUpdateMulPriceDoc.Size = new System.Drawing.Size(391, 107);
            this.asynchUpdateMulPriceDoc.TabIndex = 16;
            this.asynchUpdateMulPriceDoc.Visible = false;
            // 
            // pnlSelItemBottom
            // 
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.pnlSelItemBottom.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlSelItemBottom.Controls.Add(this.pnlMemo);
            this.pnlSelItemBottom.Controls.Add(this.lblInstruction);
            this.pnlSelItemBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSelItemBottom.Location = new System.Drawing.Point(3, 478);
            this.pnlSelItemBottom.Name = "pnlSelItemBottom";
            this.pnlSelItemBottom.Padding = new System.Windows.Forms.Padding(15, 5, 15, 5);
            this.pnlSelItemBottom.Size = new System.Drawing.Size(961, 198);
            this.pnlSelItemBottom.TabIndex = 10;
            // 
            // pnlMemo
            // 
            tBorderRenderStyle8.LineColor = System.Drawing.Color.DarkGray;
            tBorderRenderStyle8.LineWidth = 1F;
            this.pnlMemo.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlMemo.Controls.Add(this.rtxtMemo);
            this.pnlMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMemo.Location = new System.Drawing.Point(15, 30);
            this.pnlMemo.Name = "pnlMemo";
            this.pnlMemo.Padding = new System.Windows.Forms.Padding(5);
            this.pnlMemo.Size = new System.Drawing.Size(931, 163);
            this.pnlMemo.TabIndex = 8;
            // 
            // rtxtMemo
            // 
            this.rtxtMemo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtxtMemo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rtxtMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtxtMemo.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rtxtMemo.ForeColor = System.Drawing.Color.RoyalBlue;
            this.rtxtMemo.Location = new System.Drawing.Point(5, 5);
            this.rtxtMemo.Name = "rtxtMemo";
            this.rtxtMemo.Size = new System.Drawing.Size(921, 153);
            this.rtxtMemo.TabIndex = 6;
            this.rtxtMemo.Text = "      注：1、详细注明型号。\n            2、本表按所投产品进行单台分别报价。\n";
            this.rtxtMemo.Click += new System.EventHandler(this.rtxtMemo_Click);
            this.rtxtMemo.TextChanged += new System.EventHandler(this.rtxtMemo_TextChanged);
            // 
            // lblInstruction
            // 
            this.lblInstruction.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblInstruction.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblInstruction.ForeColor = System.Drawing.Color.Black;
            this.lblInstruction.Location = new System.Drawing.Point(15, 5);
            this.lblInstruction.Name = "lblInstruction";
            this.lblInstruction.Size = new System.Drawing.Size(931, 25);
            this.lblInstruction.TabIndex = 7;
            this.lblInstruction.Text = "     填表说明：";
            this.lblInstruction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlSelItemTop
            // 
            tBorderRenderStyle9.LineWidth = 1F;
            tBorderRenderStyle9.ShowBottomLine = false;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowRightLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.pnlSelItemTop.BorderRenderStyle = tBorderRenderStyle9;
            this.pnlSelItemTop.Controls.Add(this.lblCurrency);
            this.pnlSelItemTop.Controls.Add(this.lblCurrencyStr);
            this.pnlSelItemTop.Controls.Add(this.lblUnitStr);
            this.pnlSelItemTop.Controls.Add(this.lblUnit);
            this.pnlSelItemTop.Controls.Add(this.pnlExOperator);
            this.pnlSelItemTop.Controls.Add(this.lblName);
            this.pnlSelItemTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSelItemTop.Location = new System.Drawing.Point(3, 3);
            this.pnlSelItemTop.Name = "pnlSelItemTop";
            this.pnlSelItemTop.Size = new System.Drawing.Size(961, 70);
            this.pnlSelItemTop.TabIndex = 9;
            this.pnlSelItemTop.Click += new System.EventHandler(this.pnlSelItemTop_Click);
            // 
            // lblCurrency
            // 
            this.lblCurrency.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCurrency.AutoSize = true;
            this.lblCurrency.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCurrency.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Pixel);
            this.lblCurrency.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblCurrency.Location = new System.Drawing.Point(873, 21);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Size = new System.Drawing.Size(47, 20);
            this.lblCurrency.TabIndex = 45;
            this.lblCurrency.Text = "(币种)";
            this.lblCurrency.Click += new System.EventHandler(this.lblCurrency_Click);
            // 
            // lblCurrencyStr
            // 
            this.lblCurrencyStr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCurrencyStr.AutoSize = true;
            this.lblCurrencyStr.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCurrencyStr.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCurrencyStr.ForeColor = System.Drawing.Color.Black;
            this.lblCurrencyStr.Location = new System.Drawing.Point(831, 21);
            this.lblCurrencyStr.Name = "lblCurrencyStr";
            this.lblCurrencyStr.Size = new System.Drawing.Size(44, 20);
            this.lblCurrencyStr.TabIndex = 44;
            this.lblCurrencyStr.Text = "币种: ";
            // 
            // lblUnitStr
            // 
            this.lblUnitStr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUnitStr.AutoSize = true;
            this.lblUnitStr.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUnitStr.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUnitStr.ForeColor = System.Drawing.Color.Black;
            this.lblUnitStr.Location = new System.Drawing.Point(831, 46);
            this.lblUnitStr.Name = "lblUnitStr";
            this.lblUnitStr.Size = new System.Drawing.Size(44, 20);
            this.lblUnitStr.TabIndex = 43;
            this.lblUnitStr.Text = "单位: ";
            // 
            // lblUnit
            // 
            this.lblUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUnit.AutoEllipsis = true;
            this.lblUnit.AutoSize = true;
            this.lblUnit.BackColor = System.Drawing.Color.White;
            this.lblUnit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUnit.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Pixel);
            this.lblUnit.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblUnit.Location = new System.Drawing.Point(873, 46);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(47, 20);
            this.lblUnit.TabIndex = 42;
            this.lblUnit.Text = "(单位)";
            this.lblUnit.Click += new System.EventHandler(this.lblCurrency_Click);
            // 
            // cbSinglePrice
            // 
            this.cbSinglePrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSinglePrice.ForeColor = System.Drawing.Color.Black;
            this.cbSinglePrice.Image = global::WELRITEC.BiddingFileMaker.BidOpeningList.Properties.Resources.singlePrice;
            this.cbSinglePrice.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbSinglePrice.Location = new System.Drawing.Point(108, 45);
            this.cbSinglePrice.Name = "cbSinglePrice";
            this.cbSinglePrice.Size = new System.Drawing.Size(88, 24);
            this.cbSinglePrice.TabIndex = 38;
            this.cbSinglePrice.Text = "单价列";
            this.cbSinglePrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbSinglePrice.UseVisualStyleBackColor = true;
            this.cbSinglePrice.CheckedChanged += new System.EventHandler(this.cbSinglePrice_CheckedChanged);
            // 
            // cbNum
            // 
            this.cbNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbNum.ForeColor = System.Drawing.Color.Black;
            this.cbNum.Image = global::WELRITEC.BiddingFileMaker.BidOpeningList.Properties.Resources.number;
            this.cbNum.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbNum.Location = new System.Drawing.Point(14, 45);
            this.cbNum.Name = "cbNum";
            this.cbNum.Size = new System.Drawing.Size(88, 24);
            this.cbNum.TabIndex = 37;
            this.cbNum.Text = "数量列";
            this.cbNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbNum.UseVisualStyleBackColor = true;
            this.cbNum.CheckedChanged += new System.EventHandler(this.cbNum_CheckedChanged);
            // 
            // cbPriceCol
            // 
            this.cbPriceCol.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cbPriceCol.ForeColor = System.Drawing.Color.Black;
            this.cbPriceCol.Image = global::WELRITEC.BiddingFileMaker.BidOpeningList.Properties.Resources.price;
            this.cbPriceCol.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbPriceCol.Location = new System.Drawing.Point(108, 11);
            this.cbPriceCol.Name = "cbPriceCol";
            this.cbPriceCol.Size = new System.Drawing.Size(88, 24);
            this.cbPriceCol.TabIndex = 36;
            this.cbPriceCol.Text = "合价列";
            this.cbPriceCol.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbPriceCol.UseVisualStyleBackColor = true;
            this.cbPriceCol.Visible = false;
            this.cbPriceCol.CheckedChanged += new System.EventHandler(this.cbPriceCol_CheckedChanged);
            // 
            // pnlExOperator
            // 
            this.pnlExOperator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlExOperator.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle10.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle10.LineWidth = 1F;
            tBorderRenderStyle10.ShowBottomLine = false;
            tBorderRenderStyle10.ShowLeftLine = false;
            tBorderRenderStyle10.ShowRightLine = false;
            tBorderRenderStyle10.ShowTopLine = false;
            this.pnlExOperator.BorderRenderStyle = tBorderRenderStyle10;
            this.pnlExOperator.Controls.Add(this.lblCancelMerge);
            this.pnlExOperator.Controls.Add(this.lblMerge);
            this.pnlExOperator.Controls.Add(this.lblImportData);
            this.pnlExOperator.Controls.Add(this.lblExportTemplate);
            this.pnlExOperator.Controls.Add(this.lblDelCol);
            this.pnlExOperator.Controls.Add(this.lblAddCol);
            this.pnlExOperator.Controls.Add(this.lblDelRow);
            this.pnlExOperator.Controls.Add(this.lblAddRow);
            this.pnlExOperator.Location = new System.Drawing.Point(3, 40);
            this.pnlExOperator.Name = "pnlExOperator";
            this.pnlExOperator.Padding = new System.Windows.Forms.Padding(12, 1, 1, 1);
            this.pnlExOperator.Size = new System.Drawing.Size(492, 28);
            this.pnlExOperator.TabIndex = 14;
            // 
            // lblCancelMerge
            // 
            this.lblCancelMerge.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCancelMerge.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCancelMerge.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCancelMerge.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblCancelMerge.Image = global::WELRITEC.BiddingFileMaker.BidOpeningList.Properties.Resources.cancelMerge;
            this.lblCancelMerge.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCancelMerge.Location = new System.Drawing.Point(588, 1);
            this.lblCancelMerge.Name = "lblCancelMerge";
            this.lblCancelMerge.Size = new System.Drawing.Size(87, 26);
            this.lblCancelMerge.TabIndex = 33;
            this.lblCancelMerge.Text = "取消合并";
            this.lblCancelMerge.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCancelMerge.Visible = false;
            this.lblCancelMerge.Click += new System.EventHandler(this.lblCancelMerge_Click);
            // 
            // lblMerge
            // 
            this.lblMerge.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMerge.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblMerge.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMerge.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblMerge.Image = global::WELRITEC.BiddingFileMaker.BidOpeningList.Properties.Resources.mergeCell;
            this.lblMerge.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMerge.Location = new System.Drawing.Point(493, 1);
            this.lblMerge.Name = "lblMerge";
            this.lblMerge.Size = new System.Drawing.Size(95, 26);
            this.lblMerge.TabIndex = 32;
            this.lblMerge.Text = "合并单元格";
            this.lblMerge.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblMerge.Visible = false;
            this.lblMerge.Click += new System.EventHandler(this.lblMerge_Click);
            // 
            // lblImportData
            // 
            this.lblImportData.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblImportData.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblImportData.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblImportData.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblImportData.Image = global::WELRITEC.BiddingFileMaker.BidOpeningList.Properties.Resources.delRC;
            this.lblImportData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblImportData.Location = new System.Drawing.Point(383, 1);
            this.lblImportData.Name = "lblImportData";
            this.lblImportData.Size = new System.Drawing.Size(110, 26);
            this.lblImportData.TabIndex = 35;
            this.lblImportData.Text = "导入Excel数据";
            this.lblImportData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblImportData.Click += new System.EventHandler(this.lblImportData_Click);
            // 
            // lblExportTemplate
            // 
            this.lblExportTemplate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblExportTemplate.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblExportTemplate.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblExportTemplate.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblExportTemplate.Image = global::WELRITEC.BiddingFileMaker.BidOpeningList.Properties.Resources.addRC;
            this.lblExportTemplate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblExportTemplate.Location = new System.Drawing.Point(272, 1);
            this.lblExportTemplate.Name = "lblExportTemplate";
            this.lblExportTemplate.Size = new System.Drawing.Size(111, 26);
            this.lblExportTemplate.TabIndex = 34;
            this.lblExportTemplate.Text = "导出Excel模板";
            this.lblExportTemplate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblExportTemplate.Click += new System.EventHandler(this.lblExportTemplate_Click);
            // 
            // lblDelCol
            // 
            this.lblDelCol.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDelCol.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblDelCol.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDelCol.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblDelCol.Image = global::WELRITEC.BiddingFileMaker.BidOpeningList.Properties.Resources.delCol;
            this.lblDelCol.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDelCol.Location = new System.Drawing.Point(207, 1);
            this.lblDelCol.Name = "lblDelCol";
            this.lblDelCol.Size = new System.Drawing.Size(65, 26);
            this.lblDelCol.TabIndex = 31;
            this.lblDelCol.Text = "删除列";
            this.lblDelCol.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDelCol.Click += new System.EventHandler(this.DeleteColumn_Click);
            // 
            // lblAddCol
            // 
            this.lblAddCol.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAddCol.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblAddCol.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAddCol.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblAddCol.Image = global::WELRITEC.BiddingFileMaker.BidOpeningList.Properties.Resources.addCol;
            this.lblAddCol.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAddCol.Location = new System.Drawing.Point(142, 1);
            this.lblAddCol.Name = "lblAddCol";
            this.lblAddCol.Size = new System.Drawing.Size(65, 26);
            this.lblAddCol.TabIndex = 30;
            this.lblAddCol.Text = "添加列";
            this.lblAddCol.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAddCol.Click += new System.EventHandler(this.AddColumn_Click);
            // 
            // lblDelRow
            // 
            this.lblDelRow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDelRow.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblDelRow.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDelRow.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblDelRow.Image = global::WELRITEC.BiddingFileMaker.BidOpeningList.Properties.Resources.delRC;
            this.lblDelRow.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDelRow.Location = new System.Drawing.Point(77, 1);
            this.lblDelRow.Name = "lblDelRow";
            this.lblDelRow.Size = new System.Drawing.Size(65, 26);
            this.lblDelRow.TabIndex = 29;
            this.lblDelRow.Text = "删除行";
            this.lblDelRow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDelRow.Click += new System.EventHandler(this.DeleteRow_Click);
            // 
            // lblAddRow
            // 
            this.lblAddRow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAddRow.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblAddRow.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAddRow.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblAddRow.Image = global::WELRITEC.BiddingFileMaker.BidOpeningList.Properties.Resources.addRC;
            this.lblAddRow.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAddRow.Location = new System.Drawing.Point(12, 1);
            this.lblAddRow.Name = "lblAddRow";
            this.lblAddRow.Size = new System.Drawing.Size(65, 26);
            this.lblAddRow.TabIndex = 28;
            this.lblAddRow.Text = "添加行";
            this.lblAddRow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAddRow.Click += new System.EventHandler(this.AddRow_Click);
            // 
            // lblName
            // 
            this.lblName.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblName.AutoSize = true;
            this.lblName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Pixel);
            this.lblName.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblName.Location = new System.Drawing.Point(355, 2);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(250, 22);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "货物清单行报价暨投标报价汇总表";
            this.lblName.Click += new System.EventHandler(this.lblName_Click);
            // 
            // pnlBottom
            // 
            tBorderRenderStyle11.LineWidth = 1F;
            tBorderRenderStyle11.ShowBottomLine = false;
            tBorderRenderStyle11.ShowLeftLine = false;
            tBorderRenderStyle11.ShowRightLine = false;
            tBorderRenderStyle11.ShowTopLine = false;
            this.pnlBottom.BorderRenderStyle = tBorderRenderStyle11;
            this.pnlBottom.Controls.Add(this.btnForward);
            this.pnlBottom.Controls.Add(this.btnNext);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(3, 676);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(961, 55);
            this.pnlBottom.TabIndex = 14;
            // 
            // btnForward
            // 
            this.btnForward.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnForward.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(108)))), ((int)(((byte)(201)))));
            this.btnForward.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnForward.FlatAppearance.BorderSize = 0;
            this.btnForward.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnForward.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnForward.ForeColor = System.Drawing.Color.White;
            this.btnForward.Location = new System.Drawing.Point(401, 8);
            this.btnForward.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnForward.Name = "btnForward";
            this.btnForward.Size = new System.Drawing.Size(75, 27);
            this.btnForward.TabIndex = 7;
            this.btnForward.Text = "上一步";
            this.btnForward.UseVisualStyleBackColor = false;
            this.btnForward.Click += new System.EventHandler(this.btnForward_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(108)))), ((int)(((byte)(201)))));
            this.btnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNext.FlatAppearance.BorderSize = 0;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnNext.ForeColor = System.Drawing.Color.White;
            this.btnNext.Location = new System.Drawing.Point(485, 8);
            this.btnNext.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 27);
            this.btnNext.TabIndex = 6;
            this.btnNext.Text = "完成";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.BtnNext_Click);
            // 
            // pnlDesign
            // 
            tBorderRenderStyle12.LineWidth = 1F;
            tBorderRenderStyle12.ShowBottomLine = false;
            tBorderRenderStyle12.ShowLeftLine = false;
            tBorderRenderStyle12.ShowRightLine = false;
            tBorderRenderStyle12.ShowTopLine = false;
            this.pnlDesign.BorderRenderStyle = tBorderRenderStyle12;
            this.pnlDesign.Controls.Add(this.pnlDesignMain);
            this.pnlDesign.Controls.Add(this.pnlDesignUnit);
            this.pnlDesign.Controls.Add(this.pnlDesignTop);
            this.pnlDesign.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlDesign.Location = new System.Drawing.Point(967, 0);
            this.pnlDesign.Name = "pnlDesign";
            this.pnlDesign.Size = new System.Drawing.Size(260, 734);
            this.pnlDesign.TabIndex = 13;
            // 
            // pnlDesignUnit
            // 
            tBorderRenderStyle13.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle13.LineWidth = 1F;
            tBorderRenderStyle13.ShowBottomLine = false;
            tBorderRenderStyle13.ShowLeftLine = false;
            tBorderRenderStyle13.ShowRightLine = false;
            this.pnlDesignUnit.BorderRenderStyle = tBorderRenderStyle13;
            this.pnlDesignUnit.Controls.Add(this.pnlHeaderEdit);
            this.pnlDesignUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDesignUnit.Location = new System.Drawing.Point(0, 40);
            this.pnlDesignUnit.Name = "pnlDesignUnit";
            this.pnlDesignUnit.Size = new System.Drawing.Size(260, 694);
            this.pnlDesignUnit.TabIndex = 36;
            // 
            // pnlHeaderEdit
            // 
            this.pnlHeaderEdit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            tBorderRenderStyle14.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle14.LineWidth = 1F;
            tBorderRenderStyle14.ShowBottomLine = false;
            tBorderRenderStyle14.ShowLeftLine = false;
            tBorderRenderStyle14.ShowRightLine = false;
            this.pnlHeaderEdit.BorderRenderStyle = tBorderRenderStyle14;
            this.pnlHeaderEdit.Controls.Add(this.gbRate);
            this.pnlHeaderEdit.Controls.Add(this.gbUnit);
            this.pnlHeaderEdit.Controls.Add(this.gbCurrency);
            this.pnlHeaderEdit.Controls.Add(this.gbUnitType);
            this.pnlHeaderEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHeaderEdit.Location = new System.Drawing.Point(0, 0);
            this.pnlHeaderEdit.Name = "pnlHeaderEdit";
            this.pnlHeaderEdit.Padding = new System.Windows.Forms.Padding(12, 4, 12, 0);
            this.pnlHeaderEdit.Size = new System.Drawing.Size(260, 694);
            this.pnlHeaderEdit.TabIndex = 0;
            // 
            // gbRate
            // 
            this.gbRate.Controls.Add(this.cbxItemUnit);
            this.gbRate.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbRate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gbRate.ForeColor = System.Drawing.Color.Black;
            this.gbRate.Location = new System.Drawing.Point(12, 199);
            this.gbRate.Name = "gbRate";
            this.gbRate.Size = new System.Drawing.Size(236, 65);
            this.gbRate.TabIndex = 43;
            this.gbRate.TabStop = false;
            this.gbRate.Text = "费率单位";
            // 
            // cbxItemUnit
            // 
            this.cbxItemUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxItemUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxItemUnit.FormattingEnabled = true;
            this.cbxItemUnit.Items.AddRange(new object[] {
            "%",
            "‰",
            "‱"});
            this.cbxItemUnit.Location = new System.Drawing.Point(39, 25);
            this.cbxItemUnit.Name = "cbxItemUnit";
            this.cbxItemUnit.Size = new System.Drawing.Size(169, 25);
            this.cbxItemUnit.TabIndex = 0;
            this.cbxItemUnit.SelectedIndexChanged += new System.EventHandler(this.cbxItemUnit_SelectedIndexChanged);
            // 
            // gbUnit
            // 
            this.gbUnit.Controls.Add(this.cbxCurrencyUnit);
            this.gbUnit.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbUnit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gbUnit.ForeColor = System.Drawing.Color.Black;
            this.gbUnit.Location = new System.Drawing.Point(12, 134);
            this.gbUnit.Name = "gbUnit";
            this.gbUnit.Size = new System.Drawing.Size(236, 65);
            this.gbUnit.TabIndex = 18;
            this.gbUnit.TabStop = false;
            this.gbUnit.Text = "币种单位";
            // 
            // cbxCurrencyUnit
            // 
            this.cbxCurrencyUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxCurrencyUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCurrencyUnit.FormattingEnabled = true;
            this.cbxCurrencyUnit.Location = new System.Drawing.Point(39, 25);
            this.cbxCurrencyUnit.Name = "cbxCurrencyUnit";
            this.cbxCurrencyUnit.Size = new System.Drawing.Size(169, 25);
            this.cbxCurrencyUnit.TabIndex = 0;
            this.cbxCurrencyUnit.SelectedIndexChanged += new System.EventHandler(this.cbxCurrencyUnit_SelectedIndexChanged);
            // 
            // gbCurrency
            // 
            this.gbCurrency.Controls.Add(this.cbxCurrency);
            this.gbCurrency.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbCurrency.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gbCurrency.ForeColor = System.Drawing.Color.Black;
            this.gbCurrency.Location = new System.Drawing.Point(12, 69);
            this.gbCurrency.Name = "gbCurrency";
            this.gbCurrency.Size = new System.Drawing.Size(236, 65);
            this.gbCurrency.TabIndex = 17;
            this.gbCurrency.TabStop = false;
            this.gbCurrency.Text = "币种";
            // 
            // cbxCurrency
            // 
            this.cbxCurrency.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxCurrency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCurrency.FormattingEnabled = true;
            this.cbxCurrency.Location = new System.Drawing.Point(39, 24);
            this.cbxCurrency.Name = "cbxCurrency";
            this.cbxCurrency.Size = new System.Drawing.Size(169, 25);
            this.cbxCurrency.TabIndex = 0;
            this.cbxCurrency.SelectedIndexChanged += new System.EventHandler(this.cbxCurrency_SelectedIndexChanged);
            this.cbxCurrency.SelectionChangeCommitted += new System.EventHandler(this.cbxCurrency_SelectionChangeCommitted);
            // 
            // gbUnitType
            // 
            this.gbUnitType.Controls.Add(this.rbRate);
            this.gbUnitType.Controls.Add(this.rbCurrency);
            this.gbUnitType.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbUnitType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gbUnitType.ForeColor = System.Drawing.Color.Black;
            this.gbUnitType.Location = new System.Drawing.Point(12, 4);
            this.gbUnitType.Name = "gbUnitType";
            this.gbUnitType.Size = new System.Drawing.Size(236, 65);
            this.gbUnitType.TabIndex = 42;
            this.gbUnitType.TabStop = false;
            this.gbUnitType.Text = "单位类型";
            this.gbUnitType.Visible = false;
            // 
            // rbRate
            // 
            this.rbRate.AutoSize = true;
            this.rbRate.ForeColor = System.Drawing.Color.Black;
            this.rbRate.Location = new System.Drawing.Point(24, 25);
            this.rbRate.Name = "rbRate";
            this.rbRate.Size = new System.Drawing.Size(50, 21);
            this.rbRate.TabIndex = 4;
            this.rbRate.Text = "费率";
            this.rbRate.UseVisualStyleBackColor = true;
            this.rbRate.Click += new System.EventHandler(this.rbRate_CheckedChanged);
            // 
            // rbCurrency
            // 
            this.rbCurrency.AutoSize = true;
            this.rbCurrency.Checked = true;
            this.rbCurrency.ForeColor = System.Drawing.Color.Black;
            this.rbCurrency.Location = new System.Drawing.Point(85, 25);
            this.rbCurrency.Name = "rbCurrency";
            this.rbCurrency.Size = new System.Drawing.Size(50, 21);
            this.rbCurrency.TabIndex = 5;
            this.rbCurrency.TabStop = true;
            this.rbCurrency.Text = "币种";
            this.rbCurrency.UseVisualStyleBackColor = true;
            // 
            // pnlDesignMain
            // 
            tBorderRenderStyle15.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle15.LineWidth = 1F;
            tBorderRenderStyle15.ShowBottomLine = false;
            tBorderRenderStyle15.ShowLeftLine = false;
            tBorderRenderStyle15.ShowRightLine = false;
            this.pnlDesignMain.BorderRenderStyle = tBorderRenderStyle15;
            this.pnlDesignMain.Controls.Add(this.pnlGridEdit);
            this.pnlDesignMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDesignMain.Location = new System.Drawing.Point(0, 40);
            this.pnlDesignMain.Name = "pnlDesignMain";
            this.pnlDesignMain.Size = new System.Drawing.Size(260, 694);
            this.pnlDesignMain.TabIndex = 15;
            // 
            // pnlGridEdit
            // 
            this.pnlGridEdit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            tBorderRenderStyle16.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle16.LineWidth = 1F;
            tBorderRenderStyle16.ShowBottomLine = false;
            tBorderRenderStyle16.ShowLeftLine = false;
            tBorderRenderStyle16.ShowRightLine = false;
            this.pnlGridEdit.BorderRenderStyle = tBorderRenderStyle16;
            this.pnlGridEdit.Controls.Add(this.pnlColAttr);
            this.pnlGridEdit.Controls.Add(this.pnlForbidAddNewRow);
            this.pnlGridEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGridEdit.Location = new System.Drawing.Point(0, 0);
            this.pnlGridEdit.Name = "pnlGridEdit";
            this.pnlGridEdit.Padding = new System.Windows.Forms.Padding(12, 0, 12, 0);
            this.pnlGridEdit.Size = new System.Drawing.Size(260, 694);
            this.pnlGridEdit.TabIndex = 0;
            // 
            // pnlForbidAddNewRow
            // 
            this.pnlForbidAddNewRow.Controls.Add(this.label2);
            this.pnlForbidAddNewRow.Controls.Add(this.cbForbidAddNewRow);
            this.pnlForbidAddNewRow.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlForbidAddNewRow.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlForbidAddNewRow.Location = new System.Drawing.Point(12, 0);
            this.pnlForbidAddNewRow.Name = "pnlForbidAddNewRow";
            this.pnlForbidAddNewRow.Size = new System.Drawing.Size(236, 79);
            this.pnlForbidAddNewRow.TabIndex = 37;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.label2.Location = new System.Drawing.Point(1, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 19);
            this.label2.TabIndex = 35;
            this.label2.Text = "行属性";
            // 
            // cbForbidAddNewRow
            // 
            this.cbForbidAddNewRow.AutoSize = true;
            this.cbForbidAddNewRow.ForeColor = System.Drawing.Color.Black;
            this.cbForbidAddNewRow.Location = new System.Drawing.Point(14, 42);
            this.cbForbidAddNewRow.Name = "cbForbidAddNewRow";
            this.cbForbidAddNewRow.Size = new System.Drawing.Size(123, 21);
            this.cbForbidAddNewRow.TabIndex = 22;
            this.cbForbidAddNewRow.Text = "禁止投标人增加行";
            this.cbForbidAddNewRow.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rbLeftH);
            this.groupBox3.Controls.Add(this.rbCenterH);
            this.groupBox3.Controls.Add(this.rbRightH);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.groupBox3.Location = new System.Drawing.Point(0, 169);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(236, 65);
            this.groupBox3.TabIndex = 29;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "列头对齐方式";
            // 
            // rbLeftH
            // 
            this.rbLeftH.AutoSize = true;
            this.rbLeftH.Location = new System.Drawing.Point(14, 25);
            this.rbLeftH.Name = "rbLeftH";
            this.rbLeftH.Size = new System.Drawing.Size(62, 21);
            this.rbLeftH.TabIndex = 20;
            this.rbLeftH.Text = "左对齐";
            this.rbLeftH.UseVisualStyleBackColor = true;
            this.rbLeftH.CheckedChanged += new System.EventHandler(this.rbLeftH_CheckedChanged);
            // 
            // rbCenterH
            // 
            this.rbCenterH.AutoSize = true;
            this.rbCenterH.Checked = true;
            this.rbCenterH.Location = new System.Drawing.Point(94, 25);
            this.rbCenterH.Name = "rbCenterH";
            this.rbCenterH.Size = new System.Drawing.Size(50, 21);
            this.rbCenterH.TabIndex = 21;
            this.rbCenterH.TabStop = true;
            this.rbCenterH.Text = "居中";
            this.rbCenterH.UseVisualStyleBackColor = true;
            this.rbCenterH.CheckedChanged += new System.EventHandler(this.rbCenterH_CheckedChanged);
            // 
            // rbRightH
            // 
            this.rbRightH.AutoSize = true;
            this.rbRightH.Location = new System.Drawing.Point(160, 25);
            this.rbRightH.Name = "rbRightH";
            this.rbRightH.Size = new System.Drawing.Size(62, 21);
            this.rbRightH.TabIndex = 22;
            this.rbRightH.Text = "右对齐";
            this.rbRightH.UseVisualStyleBackColor = true;
            this.rbRightH.CheckedChanged += new System.EventHandler(this.rbRightH_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.rbLeftC);
            this.groupBox4.Controls.Add(this.rbCenterC);
            this.groupBox4.Controls.Add(this.rbRightC);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.groupBox4.Location = new System.Drawing.Point(0, 234);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(236, 65);
            this.groupBox4.TabIndex = 30;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "内容对齐方式";
            // 
            // rbLeftC
            // 
            this.rbLeftC.AutoSize = true;
            this.rbLeftC.Location = new System.Drawing.Point(14, 25);
            this.rbLeftC.Name = "rbLeftC";
            this.rbLeftC.Size = new System.Drawing.Size(62, 21);
            this.rbLeftC.TabIndex = 20;
            this.rbLeftC.Text = "左对齐";
            this.rbLeftC.UseVisualStyleBackColor = true;
            this.rbLeftC.CheckedChanged += new System.EventHandler(this.rbLeftC_CheckedChanged);
            // 
            // rbCenterC
            // 
            this.rbCenterC.AutoSize = true;
            this.rbCenterC.Checked = true;
            this.rbCenterC.Location = new System.Drawing.Point(94, 25);
            this.rbCenterC.Name = "rbCenterC";
            this.rbCenterC.Size = new System.Drawing.Size(50, 21);
            this.rbCenterC.TabIndex = 21;
            this.rbCenterC.TabStop = true;
            this.rbCenterC.Text = "居中";
            this.rbCenterC.UseVisualStyleBackColor = true;
            this.rbCenterC.CheckedChanged += new System.EventHandler(this.rbCenterC_CheckedChanged);
            // 
            // rbRightC
            // 
            this.rbRightC.AutoSize = true;
            this.rbRightC.Location = new System.Drawing.Point(160, 25);
            this.rbRightC.Name = "rbRightC";
            this.rbRightC.Size = new System.Drawing.Size(62, 21);
            this.rbRightC.TabIndex = 22;
            this.rbRightC.Text = "右对齐";
            this.rbRightC.UseVisualStyleBackColor = true;
            this.rbRightC.CheckedChanged += new System.EventHandler(this.rbRightC_CheckedChanged);
            // 
            // lblColName
            // 
            this.lblColName.AutoSize = true;
            this.lblColName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblColName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblColName.Location = new System.Drawing.Point(10, 11);
            this.lblColName.Name = "lblColName";
            this.lblColName.Size = new System.Drawing.Size(51, 19);
            this.lblColName.TabIndex = 27;
            this.lblColName.Text = "列属性";
            // 
            // gbDataType
            // 
            this.gbDataType.Controls.Add(this.rbText);
            this.gbDataType.Controls.Add(this.rbNumber);
            this.gbDataType.Controls.Add(this.rbMoney);
            this.gbDataType.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbDataType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gbDataType.Location = new System.Drawing.Point(0, 104);
            this.gbDataType.Name = "gbDataType";
            this.gbDataType.Size = new System.Drawing.Size(236, 65);
            this.gbDataType.TabIndex = 28;
            this.gbDataType.TabStop = false;
            this.gbDataType.Text = "数据类型";
            // 
            // rbText
            // 
            this.rbText.AutoSize = true;
            this.rbText.Checked = true;
            this.rbText.Location = new System.Drawing.Point(14, 27);
            this.rbText.Name = "rbText";
            this.rbText.Size = new System.Drawing.Size(50, 21);
            this.rbText.TabIndex = 20;
            this.rbText.TabStop = true;
            this.rbText.Text = "文本";
            this.rbText.UseVisualStyleBackColor = true;
            this.rbText.CheckedChanged += new System.EventHandler(this.rbText_CheckedChanged);
            // 
            // rbNumber
            // 
            this.rbNumber.AutoSize = true;
            this.rbNumber.Location = new System.Drawing.Point(94, 26);
            this.rbNumber.Name = "rbNumber";
            this.rbNumber.Size = new System.Drawing.Size(50, 21);
            this.rbNumber.TabIndex = 21;
            this.rbNumber.Text = "数字";
            this.rbNumber.UseVisualStyleBackColor = true;
            this.rbNumber.CheckedChanged += new System.EventHandler(this.rbNumber_CheckedChanged);
            // 
            // rbMoney
            // 
            this.rbMoney.AutoSize = true;
            this.rbMoney.Location = new System.Drawing.Point(161, 27);
            this.rbMoney.Name = "rbMoney";
            this.rbMoney.Size = new System.Drawing.Size(50, 21);
            this.rbMoney.TabIndex = 22;
            this.rbMoney.Text = "货币";
            this.rbMoney.UseVisualStyleBackColor = true;
            this.rbMoney.Visible = false;
            this.rbMoney.CheckedChanged += new System.EventHandler(this.rbMoney_CheckedChanged);
            // 
            // gbIsNeedEdit
            // 
            this.gbIsNeedEdit.Controls.Add(this.rbIsNeedFillN);
            this.gbIsNeedEdit.Controls.Add(this.rbIsNeedFill);
            this.gbIsNeedEdit.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbIsNeedEdit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gbIsNeedEdit.Location = new System.Drawing.Point(0, 39);
            this.gbIsNeedEdit.Name = "gbIsNeedEdit";
            this.gbIsNeedEdit.Size = new System.Drawing.Size(236, 65);
            this.gbIsNeedEdit.TabIndex = 17;
            this.gbIsNeedEdit.TabStop = false;
            this.gbIsNeedEdit.Text = "投标人是否可填";
            // 
            // rbIsNeedFillN
            // 
            this.rbIsNeedFillN.AutoSize = true;
            this.rbIsNeedFillN.Location = new System.Drawing.Point(112, 22);
            this.rbIsNeedFillN.Name = "rbIsNeedFillN";
            this.rbIsNeedFillN.Size = new System.Drawing.Size(38, 21);
            this.rbIsNeedFillN.TabIndex = 5;
            this.rbIsNeedFillN.TabStop = true;
            this.rbIsNeedFillN.Text = "否";
            this.rbIsNeedFillN.UseVisualStyleBackColor = true;
            this.rbIsNeedFillN.CheckedChanged += new System.EventHandler(this.rbIsNeedFillN_CheckedChanged);
            // 
            // rbIsNeedFill
            // 
            this.rbIsNeedFill.AutoSize = true;
            this.rbIsNeedFill.Location = new System.Drawing.Point(14, 22);
            this.rbIsNeedFill.Name = "rbIsNeedFill";
            this.rbIsNeedFill.Size = new System.Drawing.Size(38, 21);
            this.rbIsNeedFill.TabIndex = 4;
            this.rbIsNeedFill.TabStop = true;
            this.rbIsNeedFill.Text = "是";
            this.rbIsNeedFill.UseVisualStyleBackColor = true;
            this.rbIsNeedFill.CheckedChanged += new System.EventHandler(this.rbIsNeedFill_CheckedChanged);
            // 
            // pnlDesignTop
            // 
            this.pnlDesignTop.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle17.LineWidth = 1F;
            tBorderRenderStyle17.ShowBottomLine = false;
            tBorderRenderStyle17.ShowLeftLine = false;
            tBorderRenderStyle17.ShowRightLine = false;
            tBorderRenderStyle17.ShowTopLine = false;
            this.pnlDesignTop.BorderRenderStyle = tBorderRenderStyle17;
            this.pnlDesignTop.Controls.Add(this.lblStep);
            this.pnlDesignTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDesignTop.Location = new System.Drawing.Point(0, 0);
            this.pnlDesignTop.Name = "pnlDesignTop";
            this.pnlDesignTop.Size = new System.Drawing.Size(260, 40);
            this.pnlDesignTop.TabIndex = 19;
            // 
            // lblStep
            // 
            this.lblStep.AutoSize = true;
            this.lblStep.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblStep.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblStep.Location = new System.Drawing.Point(70, 10);
            this.lblStep.Name = "lblStep";
            this.lblStep.Size = new System.Drawing.Size(120, 21);
            this.lblStep.TabIndex = 14;
            this.lblStep.Text = "第2步 设计表单";
            // 
            // pnlColAttr
            // 
            this.pnlColAttr.Controls.Add(this.groupBox4);
            this.pnlColAttr.Controls.Add(this.groupBox3);
            this.pnlColAttr.Controls.Add(this.gbDataType);
            this.pnlColAttr.Controls.Add(this.gbIsNeedEdit);
            this.pnlColAttr.Controls.Add(this.panel7);
            this.pnlColAttr.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlColAttr.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlColAttr.Location = new System.Drawing.Point(12, 79);
            this.pnlColAttr.Name = "pnlColAttr";
            this.pnlColAttr.Size = new System.Drawing.Size(236, 446);
            this.pnlColAttr.TabIndex = 38;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.cbSinglePrice);
            this.panel7.Controls.Add(this.lblColName);
            this.panel7.Controls.Add(this.cbNum);
            this.panel7.Controls.Add(this.cbPriceCol);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(236, 39);
            this.panel7.TabIndex = 38;
            // 
            // FrmMulBidOpeningListEditTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1227, 734);
            this.Controls.Add(this.pnlExContext);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "FrmMulBidOpeningListEditTable";
            this.Text = "开标一览表";
            this.Resize += new System.EventHandler(this.FrmMulBidOpeningListEditTable_Resize);
            this.pnlExContext.ResumeLayout(false);
            this.pnlSelItem.ResumeLayout(false);
            this.panelExTotalPrice.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.pnlGrid.ResumeLayout(false);
            this.pnlGrid.PerformLayout();
            this.gridMulPrice.ResumeLayout(false);
            this.pnlSelItemBottom.ResumeLayout(false);
            this.pnlMemo.ResumeLayout(false);
            this.pnlSelItemTop.ResumeLayout(false);
            this.pnlSelItemTop.PerformLayout();
            this.pnlExOperator.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlDesign.ResumeLayout(false);
            this.pnlDesignUnit.ResumeLayout(false);
            this.pnlHeaderEdit.ResumeLayout(false);
            this.gbRate.ResumeLayout(false);
            this.gbUnit.ResumeLayout(false);
            this.gbCurrency.ResumeLayout(false);
            this.gbUnitType.ResumeLayout(false);
            this.gbUnitType.PerformLayout();
            this.pnlDesignMain.ResumeLayout(false);
            this.pnlGridEdit.ResumeLayout(false);
            this.pnlForbidAddNewRow.ResumeLayout(false);
            this.pnlForbidAddNewRow.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.gbDataType.ResumeLayout(false);
            this.gbDataType.PerformLayout();
            this.gbIsNeedEdit.ResumeLayout(false);
            this.gbIsNeedEdit.PerformLayout();
            this.pnlDesignTop.ResumeLayout(false);
            this.pnlDesignTop.PerformLayout();
            this.pnlColAttr.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
