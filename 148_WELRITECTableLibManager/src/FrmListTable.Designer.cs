using System;
using WELRITEC.TableLibManager.Common;
namespace WELRITEC.TableLibManager
{
    partial class FrmListTable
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle9 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle10 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle11 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle12 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmListTable));
            this.pnlExContext = new Comm.Controls.VCL.PanelEx();
            this.pnlSelItem = new Comm.Controls.VCL.PanelEx();
            this.pnlGrid = new Comm.Controls.VCL.PanelEx();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.gridMulPrice = new SourceGrid.Grid();
            this.asynchUpdateMulPriceDoc = new Comm.Controls.Asynchronous.AsynchLoader();
            this.pnlSelItemTop = new Comm.Controls.VCL.PanelEx();
            this.pnlExOperator = new Comm.Controls.VCL.PanelEx();
            this.lblImportData = new System.Windows.Forms.Label();
            this.lblExportTemplate = new System.Windows.Forms.Label();
            this.lblDelCol = new System.Windows.Forms.Label();
            this.lblAddCol = new System.Windows.Forms.Label();
            this.lblDelRow = new System.Windows.Forms.Label();
            this.lblAddRow = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.pnlDesign = new Comm.Controls.VCL.PanelEx();
            this.pnlGridEdit = new Comm.Controls.VCL.PanelEx();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cbxTableType = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbxCellType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbIsMust = new System.Windows.Forms.GroupBox();
            this.rbIsMustFillN = new System.Windows.Forms.RadioButton();
            this.rbIsMustFill = new System.Windows.Forms.RadioButton();
            this.lblColName = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.rbLeftC = new System.Windows.Forms.RadioButton();
            this.rbCenterC = new System.Windows.Forms.RadioButton();
            this.rbRightC = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbIsNeedFillN = new System.Windows.Forms.RadioButton();
            this.rbIsNeedFill = new System.Windows.Forms.RadioButton();
            this.pnlForbidAddNewRow = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.cbForbidAddNewRow = new System.Windows.Forms.CheckBox();
            this.pnlDesignTop = new Comm.Controls.VCL.PanelEx();
            this.lblStepName = new System.Windows.Forms.Label();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.pnlBottom = new Comm.Controls.VCL.PanelEx();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnFinish = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlExContext.SuspendLayout();
            this.pnlSelItem.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.gridMulPrice.SuspendLayout();
            this.pnlSelItemTop.SuspendLayout();
            this.pnlExOperator.SuspendLayout();
            this.pnlDesign.SuspendLayout();
            this.pnlGridEdit.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbIsMust.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlForbidAddNewRow.SuspendLayout();
            this.pnlDesignTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlExContext
            // 
            this.pnlExContext.AutoScroll = true;
            this.pnlExContext.AutoSize = true;
            this.pnlExContext.BackColor = System.Drawing.Color.White;
            borderRenderStyle2.LineWidth = 1F;
            borderRenderStyle2.ShowBottomLine = false;
            borderRenderStyle2.ShowLeftLine = false;
            borderRenderStyle2.ShowRightLine = false;
            borderRenderStyle2.ShowTopLine = false;
            this.pnlExContext.BorderRenderStyle = borderRenderStyle2;
            this.pnlExContext.Controls.Add(this.pnlSelItem);
            this.pnlExContext.Controls.Add(this.pnlDesign);
            this.pnlExContext.Controls.Add(this.pnlBottom);
            this.pnlExContext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExContext.Location = new System.Drawing.Point(1, 30);
            this.pnlExContext.Name = "pnlExContext";
            this.pnlExContext.Padding = new System.Windows.Forms.Padding(20, 20, 20, 10);
            this.pnlExContext.Size = new System.Drawing.Size(1217, 702);
            this.pnlExContext.TabIndex = 2;
            // 
            // pnlSelItem
            // 
            this.pnlSelItem.BackColor = System.Drawing.Color.White;
            borderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            borderRenderStyle3.LineWidth = 1F;
            borderRenderStyle3.ShowBottomLine = false;
            borderRenderStyle3.ShowLeftLine = false;
            borderRenderStyle3.ShowRightLine = false;
            borderRenderStyle3.ShowTopLine = false;
            this.pnlSelItem.BorderRenderStyle = borderRenderStyle3;
            this.pnlSelItem.Controls.Add(this.pnlGrid);
            this.pnlSelItem.Controls.Add(this.pnlSelItemTop);
            this.pnlSelItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSelItem.ForeColor = System.Drawing.Color.White;
            this.pnlSelItem.Location = new System.Drawing.Point(20, 20);
            this.pnlSelItem.Name = "pnlSelItem";
            this.pnlSelItem.Padding = new System.Windows.Forms.Padding(3);
            this.pnlSelItem.Size = new System.Drawing.Size(917, 616);
            this.pnlSelItem.TabIndex = 4;
            // 
            // pnlGrid
            // 
            borderRenderStyle4.LineWidth = 1F;
            borderRenderStyle4.ShowBottomLine = false;
            borderRenderStyle4.ShowLeftLine = false;
            borderRenderStyle4.ShowRightLine = false;
            borderRenderStyle4.ShowTopLine = false;
            this.pnlGrid.BorderRenderStyle = borderRenderStyle4;
            this.pnlGrid.Controls.Add(this.panelEx1);
            this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGrid.Location = new System.Drawing.Point(3, 80);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Padding = new System.Windows.Forms.Padding(15, 0, 15, 10);
            this.pnlGrid.Size = new System.Drawing.Size(911, 533);
            this.pnlGrid.TabIndex = 5;
            // 
            // panelEx1
            // 
            borderRenderStyle5.LineColor = System.Drawing.Color.DarkGray;
            borderRenderStyle5.LineWidth = 1F;
            this.panelEx1.BorderRenderStyle = borderRenderStyle5;
            this.panelEx1.Controls.Add(this.gridMulPrice);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(15, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx1.Size = new System.Drawing.Size(881, 523);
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
            this.gridMulPrice.Size = new System.Drawing.Size(879, 521);
            this.gridMulPrice.TabIndex = 5;
            this.gridMulPrice.TabStop = true;
            this.gridMulPrice.ToolTipText = "";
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
            this.asynchUpdateMulPriceDoc.LoadingInfo = "正在生成清单表，请稍候...";
            this.asynchUpdateMulPriceDoc.Location = new System.Drawing.Point(244, 177);
            this.asynchUpdateMulPriceDoc.Name = "asynchUpdateMulPriceDoc";
            this.asynchUpdateMulPriceDoc.Size = new System.Drawing.Size(391, 107);
            this.asynchUpdateMulPriceDoc.TabIndex = 16;
            this.asynchUpdateMulPriceDoc.Visible = false;
            // 
            // pnlSelItemTop
            // 
            borderRenderStyle6.LineWidth = 1F;
            borderRenderStyle6.ShowBottomLine = false;
            borderRenderStyle6.ShowLeftLine = false;
            borderRenderStyle6.ShowRightLine = false;
            borderRenderStyle6.ShowTopLine = false;
            this.pnlSelItemTop.BorderRenderStyle = borderRenderStyle6;
            this.pnlSelItemTop.Controls.Add(this.pnlExOperator);
            this.pnlSelItemTop.Controls.Add(this.lblName);
            this.pnlSelItemTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSelItemTop.Location = new System.Drawing.Point(3, 3);
            this.pnlSelItemTop.Name = "pnlSelItemTop";
            this.pnlSelItemTop.Size = new System.Drawing.Size(911, 77);
            this.pnlSelItemTop.TabIndex = 9;
            // 
            // pnlExOperator
            // 
            this.pnlExOperator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlExOperator.BackColor = System.Drawing.Color.White;
            borderRenderStyle7.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            borderRenderStyle7.LineWidth = 1F;
            borderRenderStyle7.ShowBottomLine = false;
            borderRenderStyle7.ShowLeftLine = false;
            borderRenderStyle7.ShowRightLine = false;
            borderRenderStyle7.ShowTopLine = false;
            this.pnlExOperator.BorderRenderStyle = borderRenderStyle7;
            this.pnlExOperator.Controls.Add(this.lblImportData);
            this.pnlExOperator.Controls.Add(this.lblExportTemplate);
            this.pnlExOperator.Controls.Add(this.lblDelCol);
            this.pnlExOperator.Controls.Add(this.lblAddCol);
            this.pnlExOperator.Controls.Add(this.lblDelRow);
            this.pnlExOperator.Controls.Add(this.lblAddRow);
            this.pnlExOperator.Location = new System.Drawing.Point(3, 49);
            this.pnlExOperator.Name = "pnlExOperator";
            this.pnlExOperator.Padding = new System.Windows.Forms.Padding(12, 1, 1, 1);
            this.pnlExOperator.Size = new System.Drawing.Size(497, 28);
            this.pnlExOperator.TabIndex = 14;
            // 
            // lblImportData
            // 
            this.lblImportData.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblImportData.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblImportData.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblImportData.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblImportData.Image = global::WELRITEC.TableLibManager.Properties.Resources.delRC;
            this.lblImportData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblImportData.Location = new System.Drawing.Point(383, 1);
            this.lblImportData.Name = "lblImportData";
            this.lblImportData.Size = new System.Drawing.Size(110, 26);
            this.lblImportData.TabIndex = 33;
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
            this.lblExportTemplate.Image = global::WELRITEC.TableLibManager.Properties.Resources.addRC;
            this.lblExportTemplate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblExportTemplate.Location = new System.Drawing.Point(272, 1);
            this.lblExportTemplate.Name = "lblExportTemplate";
            this.lblExportTemplate.Size = new System.Drawing.Size(111, 26);
            this.lblExportTemplate.TabIndex = 32;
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
            this.lblAddCol.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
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
            this.lblDelRow.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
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
            this.lblAddRow.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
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
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 20F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Pixel);
            this.lblName.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblName.Location = new System.Drawing.Point(399, 18);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(112, 27);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "自定义表格";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblName.Visible = false;
            this.lblName.TextChanged += new System.EventHandler(this.lblName_TextChanged);
            this.lblName.Click += new System.EventHandler(this.lblName_Click);
            // 
            // pnlDesign
            // 
            this.pnlDesign.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            borderRenderStyle8.LineWidth = 1F;
            borderRenderStyle8.ShowBottomLine = false;
            borderRenderStyle8.ShowLeftLine = false;
            borderRenderStyle8.ShowRightLine = false;
            borderRenderStyle8.ShowTopLine = false;
            this.pnlDesign.BorderRenderStyle = borderRenderStyle8;
            this.pnlDesign.Controls.Add(this.pnlGridEdit);
            this.pnlDesign.Controls.Add(this.pnlDesignTop);
            this.pnlDesign.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlDesign.Location = new System.Drawing.Point(937, 20);
            this.pnlDesign.Name = "pnlDesign";
            this.pnlDesign.Padding = new System.Windows.Forms.Padding(5);
            this.pnlDesign.Size = new System.Drawing.Size(260, 616);
            this.pnlDesign.TabIndex = 13;
            // 
            // pnlGridEdit
            // 
            borderRenderStyle9.LineWidth = 1F;
            borderRenderStyle9.ShowBottomLine = false;
            borderRenderStyle9.ShowLeftLine = false;
            borderRenderStyle9.ShowRightLine = false;
            borderRenderStyle9.ShowTopLine = false;
            this.pnlGridEdit.BorderRenderStyle = borderRenderStyle9;
            this.pnlGridEdit.Controls.Add(this.panel2);
            this.pnlGridEdit.Controls.Add(this.panel1);
            this.pnlGridEdit.Controls.Add(this.pnlForbidAddNewRow);
            this.pnlGridEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGridEdit.Location = new System.Drawing.Point(5, 79);
            this.pnlGridEdit.Name = "pnlGridEdit";
            this.pnlGridEdit.Padding = new System.Windows.Forms.Padding(12, 0, 12, 0);
            this.pnlGridEdit.Size = new System.Drawing.Size(250, 532);
            this.pnlGridEdit.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox3);
            this.panel2.Controls.Add(this.groupBox2);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Location = new System.Drawing.Point(11, 342);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(227, 215);
            this.panel2.TabIndex = 41;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cbxTableType);
            this.groupBox3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.groupBox3.Location = new System.Drawing.Point(6, 31);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(217, 65);
            this.groupBox3.TabIndex = 34;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "表类型";
            // 
            // cbxTableType
            // 
            this.cbxTableType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))));
            this.cbxTableType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTableType.FormattingEnabled = true;
            this.cbxTableType.Location = new System.Drawing.Point(9, 25);
            this.cbxTableType.Name = "cbxTableType";
            this.cbxTableType.Size = new System.Drawing.Size(199, 28);
            this.cbxTableType.TabIndex = 1;
            this.cbxTableType.SelectedIndexChanged += new System.EventHandler(this.cbxTableType_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbxCellType);
            this.groupBox2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.groupBox2.Location = new System.Drawing.Point(6, 107);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(217, 65);
            this.groupBox2.TabIndex = 33;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "列类型";
            // 
            // cbxCellType
            // 
            this.cbxCellType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))));
            this.cbxCellType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCellType.FormattingEnabled = true;
            this.cbxCellType.Location = new System.Drawing.Point(9, 25);
            this.cbxCellType.Name = "cbxCellType";
            this.cbxCellType.Size = new System.Drawing.Size(199, 28);
            this.cbxCellType.TabIndex = 1;
            this.cbxCellType.SelectedIndexChanged += new System.EventHandler(this.cbxCellType_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label1.Location = new System.Drawing.Point(3, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 19);
            this.label1.TabIndex = 32;
            this.label1.Text = "列类型";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gbIsMust);
            this.panel1.Controls.Add(this.lblColName);
            this.panel1.Controls.Add(this.groupBox4);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Location = new System.Drawing.Point(12, 89);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(227, 247);
            this.panel1.TabIndex = 40;
            // 
            // gbIsMust
            // 
            this.gbIsMust.Controls.Add(this.rbIsMustFillN);
            this.gbIsMust.Controls.Add(this.rbIsMustFill);
            this.gbIsMust.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.gbIsMust.Location = new System.Drawing.Point(3, 173);
            this.gbIsMust.Name = "gbIsMust";
            this.gbIsMust.Size = new System.Drawing.Size(219, 65);
            this.gbIsMust.TabIndex = 33;
            this.gbIsMust.TabStop = false;
            this.gbIsMust.Text = "是否投标人必填";
            // 
            // rbIsMustFillN
            // 
            this.rbIsMustFillN.AutoSize = true;
            this.rbIsMustFillN.Location = new System.Drawing.Point(91, 25);
            this.rbIsMustFillN.Name = "rbIsMustFillN";
            this.rbIsMustFillN.Size = new System.Drawing.Size(41, 24);
            this.rbIsMustFillN.TabIndex = 5;
            this.rbIsMustFillN.Text = "否";
            this.rbIsMustFillN.UseVisualStyleBackColor = true;
            this.rbIsMustFillN.Click += new System.EventHandler(this.rbIsMustFillN_Click);
            // 
            // rbIsMustFill
            // 
            this.rbIsMustFill.AutoSize = true;
            this.rbIsMustFill.Checked = true;
            this.rbIsMustFill.Location = new System.Drawing.Point(21, 25);
            this.rbIsMustFill.Name = "rbIsMustFill";
            this.rbIsMustFill.Size = new System.Drawing.Size(41, 24);
            this.rbIsMustFill.TabIndex = 4;
            this.rbIsMustFill.TabStop = true;
            this.rbIsMustFill.Text = "是";
            this.rbIsMustFill.UseVisualStyleBackColor = true;
            this.rbIsMustFill.Click += new System.EventHandler(this.rbIsMustFill_Click);
            // 
            // lblColName
            // 
            this.lblColName.AutoSize = true;
            this.lblColName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblColName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.lblColName.Location = new System.Drawing.Point(3, 9);
            this.lblColName.Name = "lblColName";
            this.lblColName.Size = new System.Drawing.Size(51, 19);
            this.lblColName.TabIndex = 32;
            this.lblColName.Text = "列属性";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.rbLeftC);
            this.groupBox4.Controls.Add(this.rbCenterC);
            this.groupBox4.Controls.Add(this.rbRightC);
            this.groupBox4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.groupBox4.Location = new System.Drawing.Point(3, 31);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(220, 65);
            this.groupBox4.TabIndex = 31;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "内容对齐方式";
            // 
            // rbLeftC
            // 
            this.rbLeftC.AutoSize = true;
            this.rbLeftC.Location = new System.Drawing.Point(7, 25);
            this.rbLeftC.Name = "rbLeftC";
            this.rbLeftC.Size = new System.Drawing.Size(69, 24);
            this.rbLeftC.TabIndex = 20;
            this.rbLeftC.Text = "左对齐";
            this.rbLeftC.UseVisualStyleBackColor = true;
            this.rbLeftC.CheckedChanged += new System.EventHandler(this.rbLeftC_CheckedChanged);
            // 
            // rbCenterC
            // 
            this.rbCenterC.AutoSize = true;
            this.rbCenterC.Checked = true;
            this.rbCenterC.Location = new System.Drawing.Point(83, 25);
            this.rbCenterC.Name = "rbCenterC";
            this.rbCenterC.Size = new System.Drawing.Size(55, 24);
            this.rbCenterC.TabIndex = 21;
            this.rbCenterC.TabStop = true;
            this.rbCenterC.Text = "居中";
            this.rbCenterC.UseVisualStyleBackColor = true;
            this.rbCenterC.CheckedChanged += new System.EventHandler(this.rbCenterC_CheckedChanged);
            // 
            // rbRightC
            // 
            this.rbRightC.AutoSize = true;
            this.rbRightC.Location = new System.Drawing.Point(143, 25);
            this.rbRightC.Name = "rbRightC";
            this.rbRightC.Size = new System.Drawing.Size(69, 24);
            this.rbRightC.TabIndex = 22;
            this.rbRightC.Text = "右对齐";
            this.rbRightC.UseVisualStyleBackColor = true;
            this.rbRightC.CheckedChanged += new System.EventHandler(this.rbRightC_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbIsNeedFillN);
            this.groupBox1.Controls.Add(this.rbIsNeedFill);
            this.groupBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.groupBox1.Location = new System.Drawing.Point(3, 102);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(219, 65);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "是否投标人可填";
            // 
            // rbIsNeedFillN
            // 
            this.rbIsNeedFillN.AutoSize = true;
            this.rbIsNeedFillN.Location = new System.Drawing.Point(91, 25);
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
            // pnlForbidAddNewRow
            // 
            this.pnlForbidAddNewRow.Controls.Add(this.label2);
            this.pnlForbidAddNewRow.Controls.Add(this.cbForbidAddNewRow);
            this.pnlForbidAddNewRow.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlForbidAddNewRow.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlForbidAddNewRow.Location = new System.Drawing.Point(12, 0);
            this.pnlForbidAddNewRow.Name = "pnlForbidAddNewRow";
            this.pnlForbidAddNewRow.Size = new System.Drawing.Size(226, 79);
            this.pnlForbidAddNewRow.TabIndex = 38;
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
            this.cbForbidAddNewRow.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbForbidAddNewRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.cbForbidAddNewRow.Location = new System.Drawing.Point(14, 42);
            this.cbForbidAddNewRow.Name = "cbForbidAddNewRow";
            this.cbForbidAddNewRow.Size = new System.Drawing.Size(140, 24);
            this.cbForbidAddNewRow.TabIndex = 22;
            this.cbForbidAddNewRow.Text = "禁止投标人增加行";
            this.cbForbidAddNewRow.UseVisualStyleBackColor = true;
            // 
            // pnlDesignTop
            // 
            borderRenderStyle10.LineWidth = 1F;
            borderRenderStyle10.ShowBottomLine = false;
            borderRenderStyle10.ShowLeftLine = false;
            borderRenderStyle10.ShowRightLine = false;
            borderRenderStyle10.ShowTopLine = false;
            this.pnlDesignTop.BorderRenderStyle = borderRenderStyle10;
            this.pnlDesignTop.Controls.Add(this.lblStepName);
            this.pnlDesignTop.Controls.Add(this.panelEx3);
            this.pnlDesignTop.Controls.Add(this.label3);
            this.pnlDesignTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDesignTop.Location = new System.Drawing.Point(5, 5);
            this.pnlDesignTop.Name = "pnlDesignTop";
            this.pnlDesignTop.Size = new System.Drawing.Size(250, 74);
            this.pnlDesignTop.TabIndex = 19;
            // 
            // lblStepName
            // 
            this.lblStepName.AutoSize = true;
            this.lblStepName.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblStepName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.lblStepName.Location = new System.Drawing.Point(79, 8);
            this.lblStepName.Name = "lblStepName";
            this.lblStepName.Size = new System.Drawing.Size(92, 27);
            this.lblStepName.TabIndex = 16;
            this.lblStepName.Text = "设计表单";
            // 
            // panelEx3
            // 
            this.panelEx3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            borderRenderStyle11.LineWidth = 1F;
            this.panelEx3.BorderRenderStyle = borderRenderStyle11;
            this.panelEx3.Location = new System.Drawing.Point(10, 70);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(232, 1);
            this.panelEx3.TabIndex = 17;
            // 
            // pnlBottom
            // 
            borderRenderStyle12.LineWidth = 1F;
            borderRenderStyle12.ShowBottomLine = false;
            borderRenderStyle12.ShowLeftLine = false;
            borderRenderStyle12.ShowRightLine = false;
            borderRenderStyle12.ShowTopLine = false;
            this.pnlBottom.BorderRenderStyle = borderRenderStyle12;
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.btnFinish);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(20, 636);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(1177, 56);
            this.pnlBottom.TabIndex = 14;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnCancel.BackColor = System.Drawing.Color.Gray;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(602, 8);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(120, 35);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnFinish
            // 
            this.btnFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnFinish.BackColor = System.Drawing.Color.RoyalBlue;
            this.btnFinish.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFinish.FlatAppearance.BorderSize = 0;
            this.btnFinish.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFinish.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnFinish.ForeColor = System.Drawing.Color.White;
            this.btnFinish.Location = new System.Drawing.Point(455, 8);
            this.btnFinish.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(120, 35);
            this.btnFinish.TabIndex = 6;
            this.btnFinish.Text = "确认";
            this.btnFinish.UseVisualStyleBackColor = false;
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(154)))), ((int)(((byte)(35)))));
            this.label3.Image = global::WELRITEC.TableLibManager.Properties.Resources.cancelMerge;
            this.label3.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.label3.Location = new System.Drawing.Point(6, 35);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(239, 38);
            this.label3.TabIndex = 18;
            this.label3.Text = "    按住Ctrl/Shift键可多选标题列（或鼠标拖选非标题行）批量设置列属性";
            // 
            // FrmListTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1219, 734);
            this.Controls.Add(this.pnlExContext);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(0, 734);
            this.Name = "FrmListTable";
            this.RoundStyle = SkinForm.BaseClass.RoundStyle.None;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "商务偏离表";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmGeneralTable_FormClosing);
            this.Load += new System.EventHandler(this.FrmListTable_Load);
            this.pnlExContext.ResumeLayout(false);
            this.pnlSelItem.ResumeLayout(false);
            this.pnlGrid.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.gridMulPrice.ResumeLayout(false);
            this.pnlSelItemTop.ResumeLayout(false);
            this.pnlSelItemTop.PerformLayout();
            this.pnlExOperator.ResumeLayout(false);
            this.pnlDesign.ResumeLayout(false);
            this.pnlGridEdit.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gbIsMust.ResumeLayout(false);
            this.gbIsMust.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnlForbidAddNewRow.ResumeLayout(false);
            this.pnlForbidAddNewRow.PerformLayout();
            this.pnlDesignTop.ResumeLayout(false);
            this.pnlDesignTop.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlExContext;
        private System.Windows.Forms.Button btnFinish;
        private Comm.Controls.VCL.PanelEx pnlSelItem;
        private System.Windows.Forms.Label lblName;
        private Comm.Controls.VCL.PanelEx pnlGrid;
        private Comm.Controls.VCL.PanelEx pnlBottom;
        private Comm.Controls.VCL.PanelEx pnlDesign;
        private System.Windows.Forms.Label lblStepName;
        private Comm.Controls.VCL.PanelEx pnlSelItemTop;
        private Comm.Controls.VCL.PanelEx pnlDesignTop;
        private Comm.Controls.VCL.PanelEx pnlGridEdit;
        private SourceGrid.Grid gridMulPrice;
        private Comm.Controls.VCL.PanelEx pnlExOperator;
        private System.Windows.Forms.Label lblDelCol;
        private System.Windows.Forms.Label lblAddCol;
        private System.Windows.Forms.Label lblDelRow;
        private System.Windows.Forms.Label lblAddRow;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private Comm.Controls.Asynchronous.AsynchLoader asynchUpdateMulPriceDoc;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.Label lblExportTemplate;
        private System.Windows.Forms.Label lblImportData;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton rbLeftC;
        private System.Windows.Forms.RadioButton rbCenterC;
        private System.Windows.Forms.RadioButton rbRightC;
        private System.Windows.Forms.Panel pnlForbidAddNewRow;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox cbForbidAddNewRow;
        private System.Windows.Forms.Label lblColName;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbIsNeedFillN;
        private System.Windows.Forms.RadioButton rbIsNeedFill;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cbxCellType;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox cbxTableType;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox gbIsMust;
        private System.Windows.Forms.RadioButton rbIsMustFillN;
        private System.Windows.Forms.RadioButton rbIsMustFill;
        private System.Windows.Forms.Label label3;
    }
}
