using System.ComponentModel;
using System.Windows.Forms;
using Comm.Controls.VCL;
using SourceGrid;
using TextBox = System.Windows.Forms.TextBox;

namespace WELRITEC.BidPrice.Controls {
    partial class CtrlPRIRILORPriceTabel {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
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
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            SourceGrid.TBorderRenderStyle borderRenderStyle3 = new SourceGrid.TBorderRenderStyle();
            SourceGrid.TBorderRenderStyle borderRenderStyle4 = new SourceGrid.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle9 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle10 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlSelItem = new Comm.Controls.VCL.PanelEx();
            this.pnlGrid = new Comm.Controls.VCL.PanelEx();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gridMulPrice = new SourceGrid.Grid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gridTotal = new SourceGrid.Grid();
            this.pnlSelItemBottom = new Comm.Controls.VCL.PanelEx();
            this.pnlMemo = new Comm.Controls.VCL.PanelEx();
            this.rtxtMemo = new System.Windows.Forms.Label();
            this.lblInstruction = new System.Windows.Forms.Label();
            this.pnlSelItemTop = new Comm.Controls.VCL.PanelEx();
            this.comBoxCurrency = new System.Windows.Forms.ComboBox();
            this.labCurrency = new System.Windows.Forms.Label();
            this.pnlExOperator = new Comm.Controls.VCL.PanelEx();
            this.label1 = new System.Windows.Forms.Label();
            this.importBTN = new System.Windows.Forms.Label();
            this.lblPaste = new System.Windows.Forms.Label();
            this.lblDelRow = new System.Windows.Forms.Label();
            this.lblAddRow = new System.Windows.Forms.Label();
            this.txtCompanyName = new System.Windows.Forms.TextBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.cmsTotalTableEditer = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmTableEditer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnlSelItem.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlSelItemBottom.SuspendLayout();
            this.pnlMemo.SuspendLayout();
            this.pnlSelItemTop.SuspendLayout();
            this.pnlExOperator.SuspendLayout();
            this.cmsTotalTableEditer.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSelItem
            // 
            this.pnlSelItem.BackColor = System.Drawing.Color.White;
            borderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            borderRenderStyle1.LineWidth = 1F;
            this.pnlSelItem.BorderRenderStyle = borderRenderStyle1;
            this.pnlSelItem.Controls.Add(this.pnlGrid);
            this.pnlSelItem.Controls.Add(this.pnlSelItemBottom);
            this.pnlSelItem.Controls.Add(this.pnlSelItemTop);
            this.pnlSelItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSelItem.ForeColor = System.Drawing.Color.White;
            this.pnlSelItem.Location = new System.Drawing.Point(0, 0);
            this.pnlSelItem.Name = "pnlSelItem";
            this.pnlSelItem.Padding = new System.Windows.Forms.Padding(3);
            this.pnlSelItem.Size = new System.Drawing.Size(927, 585);
            this.pnlSelItem.TabIndex = 6;
            // 
            // pnlGrid
            // 
            borderRenderStyle2.LineWidth = 1F;
            borderRenderStyle2.ShowBottomLine = false;
            borderRenderStyle2.ShowLeftLine = false;
            borderRenderStyle2.ShowRightLine = false;
            borderRenderStyle2.ShowTopLine = false;
            this.pnlGrid.BorderRenderStyle = borderRenderStyle2;
            this.pnlGrid.Controls.Add(this.panel2);
            this.pnlGrid.Controls.Add(this.panel1);
            this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGrid.Location = new System.Drawing.Point(3, 101);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Padding = new System.Windows.Forms.Padding(15, 0, 15, 10);
            this.pnlGrid.Size = new System.Drawing.Size(921, 315);
            this.pnlGrid.TabIndex = 5;
            this.pnlGrid.SizeChanged += new System.EventHandler(this.pnlGrid_SizeChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gridMulPrice);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(15, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(891, 181);
            this.panel2.TabIndex = 7;
            // 
            // gridMulPrice
            // 
            this.gridMulPrice.AutoSize = true;
            borderRenderStyle3.LineWidth = 1F;
            this.gridMulPrice.BorderRenderStyle = borderRenderStyle3;
            this.gridMulPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMulPrice.EnableSort = false;
            this.gridMulPrice.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridMulPrice.Location = new System.Drawing.Point(0, 0);
            this.gridMulPrice.Name = "gridMulPrice";
            this.gridMulPrice.OptimizeMode = SourceGrid.CellOptimizeMode.ForCellsWithAutoSizeOrWordWrap;
            this.gridMulPrice.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.gridMulPrice.Size = new System.Drawing.Size(891, 181);
            this.gridMulPrice.TabIndex = 5;
            this.gridMulPrice.TabStop = true;
            this.gridMulPrice.ToolTipText = "";
            this.gridMulPrice.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gridMulPrice_MouseClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gridTotal);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(15, 181);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(891, 124);
            this.panel1.TabIndex = 6;
            // 
            // gridTotal
            // 
            this.gridTotal.AutoSize = true;
            this.gridTotal.AutoStretchColumnsToFitWidth = true;
            borderRenderStyle4.LineWidth = 1F;
            this.gridTotal.BorderRenderStyle = borderRenderStyle4;
            this.gridTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridTotal.EnableSort = false;
            this.gridTotal.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridTotal.Location = new System.Drawing.Point(0, 0);
            this.gridTotal.Name = "gridTotal";
            this.gridTotal.OptimizeMode = SourceGrid.CellOptimizeMode.ForCellsWithAutoSizeOrWordWrap;
            this.gridTotal.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.gridTotal.Size = new System.Drawing.Size(891, 124);
            this.gridTotal.TabIndex = 5;
            this.gridTotal.TabStop = true;
            this.gridTotal.ToolTipText = "";
            // 
            // pnlSelItemBottom
            // 
            borderRenderStyle7.LineWidth = 1F;
            borderRenderStyle7.ShowBottomLine = false;
            borderRenderStyle7.ShowLeftLine = false;
            borderRenderStyle7.ShowRightLine = false;
            borderRenderStyle7.ShowTopLine = false;
            this.pnlSelItemBottom.BorderRenderStyle = borderRenderStyle7;
            this.pnlSelItemBottom.Controls.Add(this.pnlMemo);
            this.pnlSelItemBottom.Controls.Add(this.lblInstruction);
            this.pnlSelItemBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSelItemBottom.Location = new System.Drawing.Point(3, 416);
            this.pnlSelItemBottom.Name = "pnlSelItemBottom";
            this.pnlSelItemBottom.Padding = new System.Windows.Forms.Padding(15, 5, 15, 5);
            this.pnlSelItemBottom.Size = new System.Drawing.Size(921, 166);
            this.pnlSelItemBottom.TabIndex = 10;
            // 
            // pnlMemo
            // 
            borderRenderStyle8.LineColor = System.Drawing.Color.DarkGray;
            borderRenderStyle8.LineWidth = 1F;
            this.pnlMemo.BorderRenderStyle = borderRenderStyle8;
            this.pnlMemo.Controls.Add(this.rtxtMemo);
            this.pnlMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMemo.Location = new System.Drawing.Point(15, 30);
            this.pnlMemo.Name = "pnlMemo";
            this.pnlMemo.Padding = new System.Windows.Forms.Padding(5);
            this.pnlMemo.Size = new System.Drawing.Size(891, 131);
            this.pnlMemo.TabIndex = 8;
            // 
            // rtxtMemo
            // 
            this.rtxtMemo.AutoEllipsis = true;
            this.rtxtMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtxtMemo.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rtxtMemo.ForeColor = System.Drawing.Color.Black;
            this.rtxtMemo.Location = new System.Drawing.Point(5, 5);
            this.rtxtMemo.Name = "rtxtMemo";
            this.rtxtMemo.Size = new System.Drawing.Size(881, 121);
            this.rtxtMemo.TabIndex = 8;
            this.rtxtMemo.Text = "     注：1、详细注明型号。\n         2、本表按所投产品进行单台分别报价。\n";
            // 
            // lblInstruction
            // 
            this.lblInstruction.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblInstruction.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblInstruction.ForeColor = System.Drawing.Color.Black;
            this.lblInstruction.Location = new System.Drawing.Point(15, 5);
            this.lblInstruction.Name = "lblInstruction";
            this.lblInstruction.Size = new System.Drawing.Size(891, 25);
            this.lblInstruction.TabIndex = 7;
            this.lblInstruction.Text = "     填表说明：";
            this.lblInstruction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlSelItemTop
            // 
            borderRenderStyle9.LineWidth = 1F;
            borderRenderStyle9.ShowBottomLine = false;
            borderRenderStyle9.ShowLeftLine = false;
            borderRenderStyle9.ShowRightLine = false;
            borderRenderStyle9.ShowTopLine = false;
            this.pnlSelItemTop.BorderRenderStyle = borderRenderStyle9;
            this.pnlSelItemTop.Controls.Add(this.comBoxCurrency);
            this.pnlSelItemTop.Controls.Add(this.labCurrency);
            this.pnlSelItemTop.Controls.Add(this.pnlExOperator);
            this.pnlSelItemTop.Controls.Add(this.txtCompanyName);
            this.pnlSelItemTop.Controls.Add(this.lblTitle);
            this.pnlSelItemTop.Controls.Add(this.lblName);
            this.pnlSelItemTop.Controls.Add(this.lblUnit);
            this.pnlSelItemTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSelItemTop.Location = new System.Drawing.Point(3, 3);
            this.pnlSelItemTop.Name = "pnlSelItemTop";
            this.pnlSelItemTop.Size = new System.Drawing.Size(921, 98);
            this.pnlSelItemTop.TabIndex = 9;
            // 
            // comBoxCurrency
            // 
            this.comBoxCurrency.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comBoxCurrency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxCurrency.FormattingEnabled = true;
            this.comBoxCurrency.Location = new System.Drawing.Point(645, 41);
            this.comBoxCurrency.Name = "comBoxCurrency";
            this.comBoxCurrency.Size = new System.Drawing.Size(121, 20);
            this.comBoxCurrency.TabIndex = 17;
            this.comBoxCurrency.Visible = false;
            this.comBoxCurrency.SelectedIndexChanged += new System.EventHandler(this.comBoxCurrency_SelectedIndexChanged);
            // 
            // labCurrency
            // 
            this.labCurrency.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labCurrency.AutoSize = true;
            this.labCurrency.BackColor = System.Drawing.Color.White;
            this.labCurrency.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labCurrency.ForeColor = System.Drawing.Color.Red;
            this.labCurrency.Location = new System.Drawing.Point(544, 45);
            this.labCurrency.Name = "labCurrency";
            this.labCurrency.Size = new System.Drawing.Size(95, 12);
            this.labCurrency.TabIndex = 16;
            this.labCurrency.Text = "请选择货币种类:";
            this.labCurrency.Visible = false;
            // 
            // pnlExOperator
            // 
            this.pnlExOperator.BackColor = System.Drawing.Color.White;
            borderRenderStyle10.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            borderRenderStyle10.LineWidth = 1F;
            borderRenderStyle10.ShowBottomLine = false;
            borderRenderStyle10.ShowLeftLine = false;
            borderRenderStyle10.ShowRightLine = false;
            borderRenderStyle10.ShowTopLine = false;
            this.pnlExOperator.BorderRenderStyle = borderRenderStyle10;
            this.pnlExOperator.Controls.Add(this.label1);
            this.pnlExOperator.Controls.Add(this.importBTN);
            this.pnlExOperator.Controls.Add(this.lblPaste);
            this.pnlExOperator.Controls.Add(this.lblDelRow);
            this.pnlExOperator.Controls.Add(this.lblAddRow);
            this.pnlExOperator.Location = new System.Drawing.Point(15, 70);
            this.pnlExOperator.Name = "pnlExOperator";
            this.pnlExOperator.Padding = new System.Windows.Forms.Padding(12, 1, 1, 1);
            this.pnlExOperator.Size = new System.Drawing.Size(870, 28);
            this.pnlExOperator.TabIndex = 15;
            // 
            // label1
            // 
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Location = new System.Drawing.Point(304, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(215, 26);
            this.label1.TabIndex = 32;
            this.label1.Text = "(注：请导入符合下表结构的Excel文件)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // importBTN
            // 
            this.importBTN.Cursor = System.Windows.Forms.Cursors.Hand;
            this.importBTN.Dock = System.Windows.Forms.DockStyle.Left;
            this.importBTN.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.importBTN.ForeColor = System.Drawing.Color.DodgerBlue;
            this.importBTN.Image = global::WELRITEC.BidPrice.Properties.Resources.copy;
            this.importBTN.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.importBTN.Location = new System.Drawing.Point(197, 1);
            this.importBTN.Name = "importBTN";
            this.importBTN.Size = new System.Drawing.Size(107, 26);
            this.importBTN.TabIndex = 31;
            this.importBTN.Text = "导入Excel文件";
            this.importBTN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.importBTN.Click += new System.EventHandler(this.importBTN_Click);
            // 
            // lblPaste
            // 
            this.lblPaste.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPaste.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblPaste.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPaste.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblPaste.Image = global::WELRITEC.BidPrice.Properties.Resources.copy;
            this.lblPaste.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPaste.Location = new System.Drawing.Point(142, 1);
            this.lblPaste.Name = "lblPaste";
            this.lblPaste.Size = new System.Drawing.Size(55, 26);
            this.lblPaste.TabIndex = 30;
            this.lblPaste.Text = "粘贴";
            this.lblPaste.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPaste.Click += new System.EventHandler(this.lblPaste_Click);
            // 
            // lblDelRow
            // 
            this.lblDelRow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDelRow.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblDelRow.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDelRow.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblDelRow.Image = global::WELRITEC.BidPrice.Properties.Resources.delRC;
            this.lblDelRow.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDelRow.Location = new System.Drawing.Point(77, 1);
            this.lblDelRow.Name = "lblDelRow";
            this.lblDelRow.Size = new System.Drawing.Size(65, 26);
            this.lblDelRow.TabIndex = 29;
            this.lblDelRow.Text = "删除行";
            this.lblDelRow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDelRow.Click += new System.EventHandler(this.lblDelRow_Click);
            // 
            // lblAddRow
            // 
            this.lblAddRow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAddRow.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblAddRow.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAddRow.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblAddRow.Image = global::WELRITEC.BidPrice.Properties.Resources.addRC;
            this.lblAddRow.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAddRow.Location = new System.Drawing.Point(12, 1);
            this.lblAddRow.Name = "lblAddRow";
            this.lblAddRow.Size = new System.Drawing.Size(65, 26);
            this.lblAddRow.TabIndex = 28;
            this.lblAddRow.Text = "添加行";
            this.lblAddRow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAddRow.Click += new System.EventHandler(this.lblAddRow_Click);
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtCompanyName.Location = new System.Drawing.Point(203, 41);
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Size = new System.Drawing.Size(277, 21);
            this.txtCompanyName.TabIndex = 3;
            this.txtCompanyName.Visible = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(18, 45);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(185, 12);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "报价人名称：（全称并加盖公章）";
            this.lblTitle.Visible = false;
            // 
            // lblName
            // 
            this.lblName.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("Microsoft YaHei", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.lblName.Location = new System.Drawing.Point(399, 4);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(72, 27);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "报价表";
            // 
            // lblUnit
            // 
            this.lblUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUnit.AutoSize = true;
            this.lblUnit.BackColor = System.Drawing.Color.White;
            this.lblUnit.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUnit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblUnit.Location = new System.Drawing.Point(772, 45);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(113, 12);
            this.lblUnit.TabIndex = 2;
            this.lblUnit.Text = "单位：元（人民币）";
            // 
            // cmsTotalTableEditer
            // 
            this.cmsTotalTableEditer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmTableEditer});
            this.cmsTotalTableEditer.Name = "cmsTotalTableEditer";
            this.cmsTotalTableEditer.Size = new System.Drawing.Size(125, 26);
            // 
            // tsmTableEditer
            // 
            this.tsmTableEditer.Name = "tsmTableEditer";
            this.tsmTableEditer.Size = new System.Drawing.Size(124, 22);
            this.tsmTableEditer.Text = "粘贴文本";
            this.tsmTableEditer.Click += new System.EventHandler(this.PasteToolStripMenuItem_Click);
            // 
            // CtrlPRIRILORPriceTabel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlSelItem);
            this.Name = "CtrlPRIRILORPriceTabel";
            this.Size = new System.Drawing.Size(927, 585);
            this.Load += new System.EventHandler(this.CtrlPRIRILORPriceTabel_Load);
            this.pnlSelItem.ResumeLayout(false);
            this.pnlGrid.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlSelItemBottom.ResumeLayout(false);
            this.pnlMemo.ResumeLayout(false);
            this.pnlSelItemTop.ResumeLayout(false);
            this.pnlSelItemTop.PerformLayout();
            this.pnlExOperator.ResumeLayout(false);
            this.cmsTotalTableEditer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private PanelEx pnlSelItem;
        private PanelEx pnlGrid;
        private Panel panel2;
        private Grid gridMulPrice;
        private Panel panel1;
        private Grid gridTotal;
        private PanelEx pnlSelItemBottom;
        private PanelEx pnlMemo;
        private System.Windows.Forms.Label lblInstruction;
        private PanelEx pnlSelItemTop;
        private PanelEx pnlExOperator;
        private System.Windows.Forms.Label lblPaste;
        private System.Windows.Forms.Label lblDelRow;
        private System.Windows.Forms.Label lblAddRow;
        private TextBox txtCompanyName;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.ContextMenuStrip cmsTotalTableEditer;
        private System.Windows.Forms.ToolStripMenuItem tsmTableEditer;
        private System.Windows.Forms.Label importBTN;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label rtxtMemo;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ComboBox comBoxCurrency;
        private System.Windows.Forms.Label labCurrency;
    }
}
