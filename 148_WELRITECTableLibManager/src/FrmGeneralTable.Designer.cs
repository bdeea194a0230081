using System;
using System.Windows.Forms;
using SkinForm.FormUI;

namespace WELRITEC.TableLibManager
{
    partial class FrmGeneralTable : FrmSkin
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle9 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle10 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle11 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle12 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle13 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlExContext = new Comm.Controls.VCL.PanelEx();
            this.pnlSelItem = new Comm.Controls.VCL.PanelEx();
            this.pnlSelItemBottom = new Comm.Controls.VCL.PanelEx();
            this.pnlMemo = new Comm.Controls.VCL.PanelEx();
            this.rtxtMemo = new System.Windows.Forms.RichTextBox();
            this.lblInstruction = new System.Windows.Forms.Label();
            this.pnlGrid = new Comm.Controls.VCL.PanelEx();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.gridMulPrice = new SourceGrid.Grid();
            this.asynchUpdateMulPriceDoc = new Comm.Controls.Asynchronous.AsynchLoader();
            this.pnlSelItemTop = new Comm.Controls.VCL.PanelEx();
            this.pnlExOperator = new Comm.Controls.VCL.PanelEx();
            this.lblDelCol = new System.Windows.Forms.Label();
            this.lblAddCol = new System.Windows.Forms.Label();
            this.lblDelRow = new System.Windows.Forms.Label();
            this.lblAddRow = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.pnlDesign = new Comm.Controls.VCL.PanelEx();
            this.pnlGridEdit = new Comm.Controls.VCL.PanelEx();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.rbLeftC = new System.Windows.Forms.RadioButton();
            this.rbCenterC = new System.Windows.Forms.RadioButton();
            this.rbRightC = new System.Windows.Forms.RadioButton();
            this.lblColName = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbIsNeedFillN = new System.Windows.Forms.RadioButton();
            this.rbIsNeedFill = new System.Windows.Forms.RadioButton();
            this.pnlDesignTop = new Comm.Controls.VCL.PanelEx();
            this.lblStepName = new System.Windows.Forms.Label();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.pnlBottom = new Comm.Controls.VCL.PanelEx();
            this.btnFinish = new System.Windows.Forms.Button();
            this.pnlExContext.SuspendLayout();
            this.pnlSelItem.SuspendLayout();
            this.pnlSelItemBottom.SuspendLayout();
            this.pnlMemo.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.gridMulPrice.SuspendLayout();
            this.pnlSelItemTop.SuspendLayout();
            this.pnlExOperator.SuspendLayout();
            this.pnlDesign.SuspendLayout();
            this.pnlGridEdit.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlDesignTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlExContext
            // 
            this.pnlExContext.AutoScroll = true;
            this.pnlExContext.AutoSize = true;
            this.pnlExContext.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlExContext.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlExContext.Controls.Add(this.pnlSelItem);
            this.pnlExContext.Controls.Add(this.pnlDesign);
            this.pnlExContext.Controls.Add(this.pnlBottom);
            this.pnlExContext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExContext.Location = new System.Drawing.Point(1, 30);
            this.pnlExContext.Name = "pnlExContext";
            this.pnlExContext.Padding = new System.Windows.Forms.Padding(20, 20, 20, 10);
            this.pnlExContext.Size = new System.Drawing.Size(1082, 702);
            this.pnlExContext.TabIndex = 2;
            // 
            // pnlSelItem
            // 
            this.pnlSelItem.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlSelItem.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlSelItem.Controls.Add(this.pnlSelItemBottom);
            this.pnlSelItem.Controls.Add(this.pnlGrid);
            this.pnlSelItem.Controls.Add(this.pnlSelItemTop);
            this.pnlSelItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSelItem.ForeColor = System.Drawing.Color.White;
            this.pnlSelItem.Location = new System.Drawing.Point(20, 20);
            this.pnlSelItem.Name = "pnlSelItem";
            this.pnlSelItem.Padding = new System.Windows.Forms.Padding(3);
            this.pnlSelItem.Size = new System.Drawing.Size(782, 616);
            this.pnlSelItem.TabIndex = 4;
            // 
            // pnlSelItemBottom
            // 
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlSelItemBottom.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlSelItemBottom.Controls.Add(this.pnlMemo);
            this.pnlSelItemBottom.Controls.Add(this.lblInstruction);
            this.pnlSelItemBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSelItemBottom.Location = new System.Drawing.Point(3, 403);
            this.pnlSelItemBottom.Name = "pnlSelItemBottom";
            this.pnlSelItemBottom.Padding = new System.Windows.Forms.Padding(15, 5, 15, 1);
            this.pnlSelItemBottom.Size = new System.Drawing.Size(776, 210);
            this.pnlSelItemBottom.TabIndex = 10;
            // 
            // pnlMemo
            // 
            tBorderRenderStyle4.LineColor = System.Drawing.Color.DarkGray;
            tBorderRenderStyle4.LineWidth = 1F;
            this.pnlMemo.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlMemo.Controls.Add(this.rtxtMemo);
            this.pnlMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMemo.Location = new System.Drawing.Point(15, 30);
            this.pnlMemo.Name = "pnlMemo";
            this.pnlMemo.Padding = new System.Windows.Forms.Padding(5, 5, 5, 1);
            this.pnlMemo.Size = new System.Drawing.Size(746, 179);
            this.pnlMemo.TabIndex = 8;
            // 
            // rtxtMemo
            // 
            this.rtxtMemo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtxtMemo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rtxtMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtxtMemo.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rtxtMemo.ForeColor = System.Drawing.Color.RoyalBlue;
            this.rtxtMemo.Location = new System.Drawing.Point(5, 5);
            this.rtxtMemo.Name = "rtxtMemo";
            this.rtxtMemo.Size = new System.Drawing.Size(736, 173);
            this.rtxtMemo.TabIndex = 6;
            this.rtxtMemo.Text = "      注：1、自定义规则。\n";
            this.rtxtMemo.TextChanged += new System.EventHandler(rtxtMemo_TextChanged);
            // 
            // lblInstruction
            // 
            this.lblInstruction.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblInstruction.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblInstruction.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.lblInstruction.Location = new System.Drawing.Point(15, 5);
            this.lblInstruction.Name = "lblInstruction";
            this.lblInstruction.Size = new System.Drawing.Size(746, 25);
            this.lblInstruction.TabIndex = 7;
            this.lblInstruction.Text = "填表说明：";
            this.lblInstruction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlGrid
            // 
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlGrid.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlGrid.Controls.Add(this.panelEx1);
            this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlGrid.Location = new System.Drawing.Point(3, 80);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Padding = new System.Windows.Forms.Padding(15, 0, 15, 10);
            this.pnlGrid.Size = new System.Drawing.Size(776, 323);
            this.pnlGrid.TabIndex = 5;
            // 
            // panelEx1
            // 
            this.panelEx1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            tBorderRenderStyle6.LineColor = System.Drawing.Color.DarkGray;
            tBorderRenderStyle6.LineWidth = 1F;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle6;
            this.panelEx1.Controls.Add(this.gridMulPrice);
            this.panelEx1.Location = new System.Drawing.Point(15, 10);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx1.Size = new System.Drawing.Size(746, 300);
            this.panelEx1.TabIndex = 6;
            // 
            // gridMulPrice
            // 
            this.gridMulPrice.AutoSize = true;
            this.gridMulPrice.AutoStretchColumnsToFitWidth = true;
            this.gridMulPrice.BackColor = System.Drawing.Color.White;
            this.gridMulPrice.Controls.Add(this.asynchUpdateMulPriceDoc);
            this.gridMulPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMulPrice.EnableSort = false;
            this.gridMulPrice.Location = new System.Drawing.Point(1, 1);
            this.gridMulPrice.MinimumSize = new System.Drawing.Size(540, 150);
            this.gridMulPrice.Name = "gridMulPrice";
            this.gridMulPrice.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.gridMulPrice.SelectionMode = SourceGrid.GridSelectionMode.Cell;
            this.gridMulPrice.Size = new System.Drawing.Size(744, 298);
            this.gridMulPrice.TabIndex = 5;
            this.gridMulPrice.TabStop = true;
            this.gridMulPrice.ToolTipText = "";
            this.gridMulPrice.Click += new System.EventHandler(gridMulPrice_Click);
            this.gridMulPrice.Validated += new System.EventHandler(gridMulPrice_Validated);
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
            this.asynchUpdateMulPriceDoc.Location = new System.Drawing.Point(196, 101);
            this.asynchUpdateMulPriceDoc.Name = "asynchUpdateMulPriceDoc";
            this.asynchUpdateMulPriceDoc.Size = new System.Drawing.Size(391, 107);
            this.asynchUpdateMulPriceDoc.TabIndex = 16;
            this.asynchUpdateMulPriceDoc.Visible = false;
            // 
            // pnlSelItemTop
            // 
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.pnlSelItemTop.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlSelItemTop.Controls.Add(this.pnlExOperator);
            this.pnlSelItemTop.Controls.Add(this.lblName);
            this.pnlSelItemTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSelItemTop.Location = new System.Drawing.Point(3, 3);
            this.pnlSelItemTop.Name = "pnlSelItemTop";
            this.pnlSelItemTop.Size = new System.Drawing.Size(776, 77);
            this.pnlSelItemTop.TabIndex = 9;
            // 
            // pnlExOperator
            // 
            this.pnlExOperator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlExOperator.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle8.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle8.LineWidth = 1F;
            tBorderRenderStyle8.ShowBottomLine = false;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowRightLine = false;
            tBorderRenderStyle8.ShowTopLine = false;
            this.pnlExOperator.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlExOperator.Controls.Add(this.lblDelCol);
            this.pnlExOperator.Controls.Add(this.lblAddCol);
            this.pnlExOperator.Controls.Add(this.lblDelRow);
            this.pnlExOperator.Controls.Add(this.lblAddRow);
            this.pnlExOperator.Location = new System.Drawing.Point(3, 49);
            this.pnlExOperator.Name = "pnlExOperator";
            this.pnlExOperator.Padding = new System.Windows.Forms.Padding(12, 1, 1, 1);
            this.pnlExOperator.Size = new System.Drawing.Size(298, 28);
            this.pnlExOperator.TabIndex = 14;
            // 
            // lblDelCol
            // 
            this.lblDelCol.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDelCol.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblDelCol.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDelCol.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblDelCol.Image = global::WELRITEC.TableLibManager.Properties.Resources.delCol;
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
            this.lblAddCol.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAddCol.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblAddCol.Image = global::WELRITEC.TableLibManager.Properties.Resources.addCol;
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
            this.lblDelRow.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDelRow.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblDelRow.Image = global::WELRITEC.TableLibManager.Properties.Resources.delRC;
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
            this.lblAddRow.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAddRow.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblAddRow.Image = global::WELRITEC.TableLibManager.Properties.Resources.addRC;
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
            this.lblName.Font = new System.Drawing.Font("Microsoft YaHei", 20F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Pixel);
            this.lblName.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblName.Location = new System.Drawing.Point(338, 2);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(112, 27);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "商务偏离表";
            this.lblName.TextChanged += new System.EventHandler(this.lblName_TextChanged);
            this.lblName.Click += new System.EventHandler(this.lblName_Click);
            // 
            // pnlDesign
            // 
            this.pnlDesign.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            tBorderRenderStyle9.LineWidth = 1F;
            tBorderRenderStyle9.ShowBottomLine = false;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowRightLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.pnlDesign.BorderRenderStyle = tBorderRenderStyle9;
            this.pnlDesign.Controls.Add(this.pnlGridEdit);
            this.pnlDesign.Controls.Add(this.pnlDesignTop);
            this.pnlDesign.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlDesign.Location = new System.Drawing.Point(802, 20);
            this.pnlDesign.Name = "pnlDesign";
            this.pnlDesign.Padding = new System.Windows.Forms.Padding(5);
            this.pnlDesign.Size = new System.Drawing.Size(260, 616);
            this.pnlDesign.TabIndex = 13;
            // 
            // pnlGridEdit
            // 
            tBorderRenderStyle10.LineWidth = 1F;
            tBorderRenderStyle10.ShowBottomLine = false;
            tBorderRenderStyle10.ShowLeftLine = false;
            tBorderRenderStyle10.ShowRightLine = false;
            tBorderRenderStyle10.ShowTopLine = false;
            this.pnlGridEdit.BorderRenderStyle = tBorderRenderStyle10;
            this.pnlGridEdit.Controls.Add(this.groupBox4);
            this.pnlGridEdit.Controls.Add(this.lblColName);
            this.pnlGridEdit.Controls.Add(this.groupBox1);
            this.pnlGridEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGridEdit.Location = new System.Drawing.Point(5, 51);
            this.pnlGridEdit.Name = "pnlGridEdit";
            this.pnlGridEdit.Padding = new System.Windows.Forms.Padding(12, 0, 12, 0);
            this.pnlGridEdit.Size = new System.Drawing.Size(250, 560);
            this.pnlGridEdit.TabIndex = 0;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.rbLeftC);
            this.groupBox4.Controls.Add(this.rbCenterC);
            this.groupBox4.Controls.Add(this.rbRightC);
            this.groupBox4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.groupBox4.Location = new System.Drawing.Point(10, 131);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(230, 65);
            this.groupBox4.TabIndex = 30;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "内容对齐方式";
            // 
            // rbLeftC
            // 
            this.rbLeftC.AutoSize = true;
            this.rbLeftC.Location = new System.Drawing.Point(14, 25);
            this.rbLeftC.Name = "rbLeftC";
            this.rbLeftC.Size = new System.Drawing.Size(69, 24);
            this.rbLeftC.TabIndex = 20;
            this.rbLeftC.Text = "左对齐";
            this.rbLeftC.UseVisualStyleBackColor = true;
            this.rbLeftC.Click += new System.EventHandler(this.rbLeftC_CheckedChanged);
            // 
            // rbCenterC
            // 
            this.rbCenterC.AutoSize = true;
            this.rbCenterC.Checked = true;
            this.rbCenterC.Location = new System.Drawing.Point(94, 25);
            this.rbCenterC.Name = "rbCenterC";
            this.rbCenterC.Size = new System.Drawing.Size(55, 24);
            this.rbCenterC.TabIndex = 21;
            this.rbCenterC.TabStop = true;
            this.rbCenterC.Text = "居中";
            this.rbCenterC.UseVisualStyleBackColor = true;
            this.rbCenterC.Click += new System.EventHandler(this.rbCenterC_CheckedChanged);
            // 
            // rbRightC
            // 
            this.rbRightC.AutoSize = true;
            this.rbRightC.Location = new System.Drawing.Point(160, 25);
            this.rbRightC.Name = "rbRightC";
            this.rbRightC.Size = new System.Drawing.Size(69, 24);
            this.rbRightC.TabIndex = 22;
            this.rbRightC.Text = "右对齐";
            this.rbRightC.UseVisualStyleBackColor = true;
            this.rbRightC.Click += new System.EventHandler(this.rbRightC_CheckedChanged);
            // 
            // lblColName
            // 
            this.lblColName.AutoSize = true;
            this.lblColName.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblColName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.lblColName.Location = new System.Drawing.Point(15, 16);
            this.lblColName.Name = "lblColName";
            this.lblColName.Size = new System.Drawing.Size(51, 19);
            this.lblColName.TabIndex = 27;
            this.lblColName.Text = "列属性";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbIsNeedFillN);
            this.groupBox1.Controls.Add(this.rbIsNeedFill);
            this.groupBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.groupBox1.Location = new System.Drawing.Point(10, 51);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(230, 65);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "投标人是否可填";
            // 
            // rbIsNeedFillN
            // 
            this.rbIsNeedFillN.AutoSize = true;
            this.rbIsNeedFillN.Location = new System.Drawing.Point(112, 25);
            this.rbIsNeedFillN.Name = "rbIsNeedFillN";
            this.rbIsNeedFillN.Size = new System.Drawing.Size(41, 24);
            this.rbIsNeedFillN.TabIndex = 5;
            this.rbIsNeedFillN.Text = "否";
            this.rbIsNeedFillN.UseVisualStyleBackColor = true;
            this.rbIsNeedFillN.Click += new System.EventHandler(this.rbIsNeedFillN_CheckedChanged);
            // 
            // rbIsNeedFill
            // 
            this.rbIsNeedFill.AutoSize = true;
            this.rbIsNeedFill.Checked = true;
            this.rbIsNeedFill.Location = new System.Drawing.Point(21, 25);
            this.rbIsNeedFill.Name = "rbIsNeedFill";
            this.rbIsNeedFill.Size = new System.Drawing.Size(41, 24);
            this.rbIsNeedFill.TabIndex = 4;
            this.rbIsNeedFill.TabStop = true;
            this.rbIsNeedFill.Text = "是";
            this.rbIsNeedFill.UseVisualStyleBackColor = true;
            this.rbIsNeedFill.Click += new System.EventHandler(this.rbIsNeedFill_CheckedChanged);
            // 
            // pnlDesignTop
            // 
            tBorderRenderStyle11.LineWidth = 1F;
            tBorderRenderStyle11.ShowBottomLine = false;
            tBorderRenderStyle11.ShowLeftLine = false;
            tBorderRenderStyle11.ShowRightLine = false;
            tBorderRenderStyle11.ShowTopLine = false;
            this.pnlDesignTop.BorderRenderStyle = tBorderRenderStyle11;
            this.pnlDesignTop.Controls.Add(this.lblStepName);
            this.pnlDesignTop.Controls.Add(this.panelEx3);
            this.pnlDesignTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDesignTop.Location = new System.Drawing.Point(5, 5);
            this.pnlDesignTop.Name = "pnlDesignTop";
            this.pnlDesignTop.Size = new System.Drawing.Size(250, 46);
            this.pnlDesignTop.TabIndex = 19;
            // 
            // lblStepName
            // 
            this.lblStepName.AutoSize = true;
            this.lblStepName.Font = new System.Drawing.Font("Microsoft YaHei", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblStepName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.lblStepName.Location = new System.Drawing.Point(79, 8);
            this.lblStepName.Name = "lblStepName";
            this.lblStepName.Size = new System.Drawing.Size(92, 27);
            this.lblStepName.TabIndex = 16;
            this.lblStepName.Text = "设计表单";
            // 
            // panelEx3
            // 
            this.panelEx3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            tBorderRenderStyle12.LineWidth = 1F;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle12;
            this.panelEx3.Location = new System.Drawing.Point(10, 40);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(232, 1);
            this.panelEx3.TabIndex = 17;
            // 
            // pnlBottom
            // 
            tBorderRenderStyle13.LineWidth = 1F;
            tBorderRenderStyle13.ShowBottomLine = false;
            tBorderRenderStyle13.ShowLeftLine = false;
            tBorderRenderStyle13.ShowRightLine = false;
            tBorderRenderStyle13.ShowTopLine = false;
            this.pnlBottom.BorderRenderStyle = tBorderRenderStyle13;
            this.pnlBottom.Controls.Add(this.btnFinish);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(20, 636);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(1042, 56);
            this.pnlBottom.TabIndex = 14;
            // 
            // btnFinish
            // 
            this.btnFinish.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnFinish.BackColor = System.Drawing.Color.RoyalBlue;
            this.btnFinish.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFinish.FlatAppearance.BorderSize = 0;
            this.btnFinish.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFinish.Font = new System.Drawing.Font("Microsoft YaHei", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnFinish.ForeColor = System.Drawing.Color.White;
            this.btnFinish.Location = new System.Drawing.Point(461, 11);
            this.btnFinish.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(120, 35);
            this.btnFinish.TabIndex = 6;
            this.btnFinish.Text = "完成";
            this.btnFinish.UseVisualStyleBackColor = false;
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // FrmGeneralTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1084, 734);
            this.Controls.Add(this.pnlExContext);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1084, 734);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1084, 734);
            this.Name = "FrmGeneralTable";
            this.RoundStyle = SkinForm.BaseClass.RoundStyle.None;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "商务偏离表";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmGeneralTable_FormClosing);
            this.pnlExContext.ResumeLayout(false);
            this.pnlSelItem.ResumeLayout(false);
            this.pnlSelItemBottom.ResumeLayout(false);
            this.pnlMemo.ResumeLayout(false);
            this.pnlGrid.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.gridMulPrice.ResumeLayout(false);
            this.pnlSelItemTop.ResumeLayout(false);
            this.pnlSelItemTop.PerformLayout();
            this.pnlExOperator.ResumeLayout(false);
            this.pnlDesign.ResumeLayout(false);
            this.pnlGridEdit.ResumeLayout(false);
            this.pnlGridEdit.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnlDesignTop.ResumeLayout(false);
            this.pnlDesignTop.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }

}
