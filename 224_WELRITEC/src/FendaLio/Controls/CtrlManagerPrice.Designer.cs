namespace WELRITEC.FendaLio.Controls
{
    partial class CtrlManagerPrice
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
            this.components = new System.ComponentModel.Container();
            SourceGrid.TBorderRenderStyle tBorderRenderStyle1 = new SourceGrid.TBorderRenderStyle();
            SourceGrid.TBorderRenderStyle tBorderRenderStyle2 = new SourceGrid.TBorderRenderStyle();
            this.pnlSelItem = new System.Windows.Forms.Panel();
            this.pnlGrid = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gridMulPrice = new SourceGrid.Grid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gridTotal = new SourceGrid.Grid();
            this.pnlSelItemBottom = new System.Windows.Forms.Panel();
            this.rtxtMemo = new System.Windows.Forms.Label();
            this.lblInstruction = new System.Windows.Forms.Label();
            this.pnlSelItemTop = new System.Windows.Forms.Panel();
            this.pnlExOperator = new System.Windows.Forms.Panel();
            this.lblPaste = new System.Windows.Forms.Label();
            this.lblDelRow = new System.Windows.Forms.Label();
            this.lblAddRow = new System.Windows.Forms.Label();
            this.lblImportExcel = new System.Windows.Forms.Label();
            this.lblExportModel = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.PasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelProgress = new System.Windows.Forms.Panel();
            this.labTip = new System.Windows.Forms.Label();
            this.labResidue = new System.Windows.Forms.Label();
            this.labArticle = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.cmsTotalTableEditer = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmTableEditer = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsMulGridTableEditer = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tspMulEditor = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlSelItem.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlSelItemBottom.SuspendLayout();
            this.pnlSelItemTop.SuspendLayout();
            this.pnlExOperator.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.panelProgress.SuspendLayout();
            this.cmsTotalTableEditer.SuspendLayout();
            this.cmsMulGridTableEditer.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSelItem
            // 
            this.pnlSelItem.BackColor = System.Drawing.Color.White;
            this.pnlSelItem.Controls.Add(this.pnlGrid);
            this.pnlSelItem.Controls.Add(this.pnlSelItemBottom);
            this.pnlSelItem.Controls.Add(this.pnlSelItemTop);
            this.pnlSelItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSelItem.ForeColor = System.Drawing.Color.White;
            this.pnlSelItem.Location = new System.Drawing.Point(0, 0);
            this.pnlSelItem.Name = "pnlSelItem";
            this.pnlSelItem.Padding = new System.Windows.Forms.Padding(3);
            this.pnlSelItem.Size = new System.Drawing.Size(898, 548);
            this.pnlSelItem.TabIndex = 5;
            // 
            // pnlGrid
            // 
            this.pnlGrid.Controls.Add(this.panel2);
            this.pnlGrid.Controls.Add(this.panel1);
            this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGrid.Location = new System.Drawing.Point(3, 80);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Padding = new System.Windows.Forms.Padding(7, 0, 5, 10);
            this.pnlGrid.Size = new System.Drawing.Size(892, 299);
            this.pnlGrid.TabIndex = 5;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gridMulPrice);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel2.Location = new System.Drawing.Point(7, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(880, 165);
            this.panel2.TabIndex = 7;
            // 
            // gridMulPrice
            // 
            this.gridMulPrice.AutoSize = true;
            this.gridMulPrice.AutoStretchColumnsToFitWidth = true;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            this.gridMulPrice.BorderRenderStyle = tBorderRenderStyle1;
            this.gridMulPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMulPrice.EnableSort = false;
            this.gridMulPrice.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridMulPrice.Location = new System.Drawing.Point(0, 0);
            this.gridMulPrice.Name = "gridMulPrice";
            this.gridMulPrice.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.gridMulPrice.Padding = new System.Windows.Forms.Padding(2);
            this.gridMulPrice.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.gridMulPrice.Size = new System.Drawing.Size(880, 165);
            this.gridMulPrice.TabIndex = 5;
            this.gridMulPrice.TabStop = true;
            this.gridMulPrice.ToolTipText = "";
            this.gridMulPrice.Paint += new System.Windows.Forms.PaintEventHandler(this.gridMulPrice_Paint);
            this.gridMulPrice.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gridMulPrice_MouseClick);
            this.gridMulPrice.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridMulPrice_MouseDown);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gridTotal);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel1.Location = new System.Drawing.Point(7, 165);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(880, 124);
            this.panel1.TabIndex = 6;
            // 
            // gridTotal
            // 
            this.gridTotal.AutoSize = true;
            this.gridTotal.AutoStretchColumnsToFitWidth = true;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            this.gridTotal.BorderRenderStyle = tBorderRenderStyle2;
            this.gridTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridTotal.EnableSort = false;
            this.gridTotal.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridTotal.Location = new System.Drawing.Point(0, 0);
            this.gridTotal.Name = "gridTotal";
            this.gridTotal.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.gridTotal.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.gridTotal.Size = new System.Drawing.Size(880, 124);
            this.gridTotal.TabIndex = 5;
            this.gridTotal.TabStop = true;
            this.gridTotal.ToolTipText = "";
            // 
            // pnlSelItemBottom
            // 
            this.pnlSelItemBottom.Controls.Add(this.rtxtMemo);
            this.pnlSelItemBottom.Controls.Add(this.lblInstruction);
            this.pnlSelItemBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSelItemBottom.Location = new System.Drawing.Point(3, 379);
            this.pnlSelItemBottom.Name = "pnlSelItemBottom";
            this.pnlSelItemBottom.Padding = new System.Windows.Forms.Padding(7, 5, 7, 5);
            this.pnlSelItemBottom.Size = new System.Drawing.Size(892, 166);
            this.pnlSelItemBottom.TabIndex = 10;
            // 
            // rtxtMemo
            // 
            this.rtxtMemo.AutoEllipsis = true;
            this.rtxtMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtxtMemo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rtxtMemo.ForeColor = System.Drawing.Color.Black;
            this.rtxtMemo.Location = new System.Drawing.Point(7, 30);
            this.rtxtMemo.Name = "rtxtMemo";
            this.rtxtMemo.Size = new System.Drawing.Size(878, 131);
            this.rtxtMemo.TabIndex = 8;
            this.rtxtMemo.Text = "     注：1、详细注明型号。\n         2、本表按所投产品进行单台分别报价。\n";
            this.rtxtMemo.Paint += new System.Windows.Forms.PaintEventHandler(this.rtxtMemo_Paint);
            // 
            // lblInstruction
            // 
            this.lblInstruction.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblInstruction.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblInstruction.ForeColor = System.Drawing.Color.Black;
            this.lblInstruction.Location = new System.Drawing.Point(7, 5);
            this.lblInstruction.Name = "lblInstruction";
            this.lblInstruction.Size = new System.Drawing.Size(878, 25);
            this.lblInstruction.TabIndex = 7;
            this.lblInstruction.Text = "     填表说明：";
            this.lblInstruction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlSelItemTop
            // 
            this.pnlSelItemTop.Controls.Add(this.pnlExOperator);
            this.pnlSelItemTop.Controls.Add(this.lblName);
            this.pnlSelItemTop.Controls.Add(this.lblUnit);
            this.pnlSelItemTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSelItemTop.Location = new System.Drawing.Point(3, 3);
            this.pnlSelItemTop.Name = "pnlSelItemTop";
            this.pnlSelItemTop.Size = new System.Drawing.Size(892, 77);
            this.pnlSelItemTop.TabIndex = 9;
            // 
            // pnlExOperator
            // 
            this.pnlExOperator.BackColor = System.Drawing.Color.White;
            this.pnlExOperator.Controls.Add(this.lblPaste);
            this.pnlExOperator.Controls.Add(this.lblDelRow);
            this.pnlExOperator.Controls.Add(this.lblAddRow);
            this.pnlExOperator.Controls.Add(this.lblImportExcel);
            this.pnlExOperator.Controls.Add(this.lblExportModel);
            this.pnlExOperator.Location = new System.Drawing.Point(7, 48);
            this.pnlExOperator.Name = "pnlExOperator";
            this.pnlExOperator.Padding = new System.Windows.Forms.Padding(12, 1, 1, 1);
            this.pnlExOperator.Size = new System.Drawing.Size(520, 28);
            this.pnlExOperator.TabIndex = 15;
            // 
            // lblPaste
            // 
            this.lblPaste.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPaste.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblPaste.Enabled = false;
            this.lblPaste.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPaste.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblPaste.Image = global::WELRITEC.FendaLio.Properties.Resources.copy;
            this.lblPaste.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPaste.Location = new System.Drawing.Point(358, 1);
            this.lblPaste.Name = "lblPaste";
            this.lblPaste.Size = new System.Drawing.Size(107, 26);
            this.lblPaste.TabIndex = 30;
            this.lblPaste.Text = "粘贴Excel数据";
            this.lblPaste.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.lblPaste, "可以将复制的文本或者Excel表格从选中单元格开始粘贴到表格中");
            this.lblPaste.Visible = false;
            this.lblPaste.Click += new System.EventHandler(this.lblPaste_Click);
            // 
            // lblDelRow
            // 
            this.lblDelRow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDelRow.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblDelRow.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDelRow.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblDelRow.Image = global::WELRITEC.FendaLio.Properties.Resources.delRC;
            this.lblDelRow.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDelRow.Location = new System.Drawing.Point(292, 1);
            this.lblDelRow.Name = "lblDelRow";
            this.lblDelRow.Size = new System.Drawing.Size(66, 26);
            this.lblDelRow.TabIndex = 29;
            this.lblDelRow.Text = "删除行";
            this.lblDelRow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDelRow.Click += new System.EventHandler(this.lblDelRow_Click);
            // 
            // lblAddRow
            // 
            this.lblAddRow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAddRow.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblAddRow.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAddRow.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblAddRow.Image = global::WELRITEC.FendaLio.Properties.Resources.addRC;
            this.lblAddRow.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAddRow.Location = new System.Drawing.Point(226, 1);
            this.lblAddRow.Name = "lblAddRow";
            this.lblAddRow.Size = new System.Drawing.Size(66, 26);
            this.lblAddRow.TabIndex = 28;
            this.lblAddRow.Text = "添加行";
            this.lblAddRow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAddRow.Click += new System.EventHandler(this.lblAddRow_Click);
            // 
            // lblImportExcel
            // 
            this.lblImportExcel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblImportExcel.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblImportExcel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblImportExcel.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblImportExcel.Image = global::WELRITEC.FendaLio.Properties.Resources.copy;
            this.lblImportExcel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblImportExcel.Location = new System.Drawing.Point(119, 1);
            this.lblImportExcel.Name = "lblImportExcel";
            this.lblImportExcel.Size = new System.Drawing.Size(107, 26);
            this.lblImportExcel.TabIndex = 32;
            this.lblImportExcel.Text = "    导入Excel文件";
            this.lblImportExcel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.lblImportExcel, "可以将复制的文本或者Excel表格从选中单元格开始粘贴到表格中");
            this.lblImportExcel.Click += new System.EventHandler(this.lblImportExcel_Click);
            // 
            // lblExportModel
            // 
            this.lblExportModel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblExportModel.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblExportModel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblExportModel.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblExportModel.Image = global::WELRITEC.FendaLio.Properties.Resources.exportExcel;
            this.lblExportModel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblExportModel.Location = new System.Drawing.Point(12, 1);
            this.lblExportModel.Name = "lblExportModel";
            this.lblExportModel.Size = new System.Drawing.Size(107, 26);
            this.lblExportModel.TabIndex = 31;
            this.lblExportModel.Text = "导出Excel模板";
            this.lblExportModel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.lblExportModel, "可以将复制的文本或者Excel表格从选中单元格开始粘贴到表格中");
            this.lblExportModel.Click += new System.EventHandler(this.lblExportModel_Click);
            // 
            // lblName
            // 
            this.lblName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.lblName.Location = new System.Drawing.Point(0, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(892, 27);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "多项报价表";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblUnit
            // 
            this.lblUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUnit.AutoSize = true;
            this.lblUnit.BackColor = System.Drawing.Color.White;
            this.lblUnit.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUnit.ForeColor = System.Drawing.Color.Red;
            this.lblUnit.Location = new System.Drawing.Point(744, 58);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(113, 12);
            this.lblUnit.TabIndex = 2;
            this.lblUnit.Text = "单位：元（人民币）";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PasteToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 26);
            // 
            // PasteToolStripMenuItem
            // 
            this.PasteToolStripMenuItem.Name = "PasteToolStripMenuItem";
            this.PasteToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.PasteToolStripMenuItem.Text = "粘贴文本";
            this.PasteToolStripMenuItem.Click += new System.EventHandler(this.PasteToolStripMenuItem_Click);
            // 
            // panelProgress
            // 
            this.panelProgress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.panelProgress.Controls.Add(this.labTip);
            this.panelProgress.Controls.Add(this.labResidue);
            this.panelProgress.Controls.Add(this.labArticle);
            this.panelProgress.Controls.Add(this.progressBar);
            this.panelProgress.Location = new System.Drawing.Point(181, 315);
            this.panelProgress.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelProgress.Name = "panelProgress";
            this.panelProgress.Size = new System.Drawing.Size(460, 137);
            this.panelProgress.TabIndex = 102;
            this.panelProgress.Visible = false;
            // 
            // labTip
            // 
            this.labTip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labTip.AutoSize = true;
            this.labTip.Font = new System.Drawing.Font("微软雅黑", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labTip.ForeColor = System.Drawing.Color.White;
            this.labTip.Location = new System.Drawing.Point(32, 18);
            this.labTip.Name = "labTip";
            this.labTip.Size = new System.Drawing.Size(135, 20);
            this.labTip.TabIndex = 31;
            this.labTip.Text = "正在加载开标一览表";
            // 
            // labResidue
            // 
            this.labResidue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labResidue.AutoSize = true;
            this.labResidue.Font = new System.Drawing.Font("微软雅黑", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labResidue.ForeColor = System.Drawing.Color.White;
            this.labResidue.Location = new System.Drawing.Point(296, 77);
            this.labResidue.Name = "labResidue";
            this.labResidue.Size = new System.Drawing.Size(79, 20);
            this.labResidue.TabIndex = 30;
            this.labResidue.Text = "剩余数据：";
            // 
            // labArticle
            // 
            this.labArticle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labArticle.AutoSize = true;
            this.labArticle.Font = new System.Drawing.Font("微软雅黑", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labArticle.ForeColor = System.Drawing.Color.White;
            this.labArticle.Location = new System.Drawing.Point(29, 77);
            this.labArticle.Name = "labArticle";
            this.labArticle.Size = new System.Drawing.Size(93, 20);
            this.labArticle.TabIndex = 29;
            this.labArticle.Text = "正在加载第：";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(33, 52);
            this.progressBar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(404, 10);
            this.progressBar.TabIndex = 28;
            // 
            // cmsTotalTableEditer
            // 
            this.cmsTotalTableEditer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmTableEditer});
            this.cmsTotalTableEditer.Name = "contextMenuStrip1";
            this.cmsTotalTableEditer.Size = new System.Drawing.Size(125, 26);
            // 
            // tsmTableEditer
            // 
            this.tsmTableEditer.Name = "tsmTableEditer";
            this.tsmTableEditer.Size = new System.Drawing.Size(124, 22);
            this.tsmTableEditer.Text = "粘贴文本";
            this.tsmTableEditer.Click += new System.EventHandler(this.tsmTableEditer_Click);
            // 
            // cmsMulGridTableEditer
            // 
            this.cmsMulGridTableEditer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tspMulEditor});
            this.cmsMulGridTableEditer.Name = "contextMenuStrip1";
            this.cmsMulGridTableEditer.Size = new System.Drawing.Size(125, 26);
            // 
            // tspMulEditor
            // 
            this.tspMulEditor.Name = "tspMulEditor";
            this.tspMulEditor.Size = new System.Drawing.Size(124, 22);
            this.tspMulEditor.Text = "粘贴文本";
            this.tspMulEditor.Click += new System.EventHandler(this.tspMulEditor_Click);
            // 
            // CtrlManagerPrice
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelProgress);
            this.Controls.Add(this.pnlSelItem);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "CtrlManagerPrice";
            this.Size = new System.Drawing.Size(898, 548);
            this.SizeChanged += new System.EventHandler(this.CtrlManagerPrice_SizeChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CtrlManagerPrice_KeyDown);
            this.pnlSelItem.ResumeLayout(false);
            this.pnlGrid.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlSelItemBottom.ResumeLayout(false);
            this.pnlSelItemTop.ResumeLayout(false);
            this.pnlSelItemTop.PerformLayout();
            this.pnlExOperator.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panelProgress.ResumeLayout(false);
            this.panelProgress.PerformLayout();
            this.cmsTotalTableEditer.ResumeLayout(false);
            this.cmsMulGridTableEditer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlSelItem;
        private System.Windows.Forms.Panel pnlGrid;
        private SourceGrid.Grid gridMulPrice;
        private System.Windows.Forms.Panel pnlSelItemBottom;
        private System.Windows.Forms.Label lblInstruction;
        private System.Windows.Forms.Panel pnlSelItemTop;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblUnit;
        private SourceGrid.Grid gridTotal;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlExOperator;
        private System.Windows.Forms.Label lblDelRow;
        private System.Windows.Forms.Label lblAddRow;
        private System.Windows.Forms.Label lblPaste;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem PasteToolStripMenuItem;
        private System.Windows.Forms.Label lblImportExcel;
        private System.Windows.Forms.Label lblExportModel;
        private System.Windows.Forms.Panel panelProgress;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label labResidue;
        private System.Windows.Forms.Label labArticle;
        private System.Windows.Forms.Label labTip;
        private System.Windows.Forms.ContextMenuStrip cmsTotalTableEditer;
        private System.Windows.Forms.ToolStripMenuItem tsmTableEditer;
        private System.Windows.Forms.ContextMenuStrip cmsMulGridTableEditer;
        private System.Windows.Forms.ToolStripMenuItem tspMulEditor;
        private System.Windows.Forms.Label rtxtMemo;
    }
}
