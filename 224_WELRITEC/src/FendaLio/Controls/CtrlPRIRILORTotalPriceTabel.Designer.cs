namespace WELRITEC.FendaLio.Controls
{
    partial class CtrlPRIRILORTotalPriceTabel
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

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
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
            this.txtCompanyName = new System.Windows.Forms.TextBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.PasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnlSelItem.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlSelItemBottom.SuspendLayout();
            this.pnlMemo.SuspendLayout();
            this.pnlSelItemTop.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSelItem
            // 
            this.pnlSelItem.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            this.pnlSelItem.BorderRenderStyle = tBorderRenderStyle1;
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
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlGrid.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlGrid.Controls.Add(this.panel2);
            this.pnlGrid.Controls.Add(this.panel1);
            this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGrid.Location = new System.Drawing.Point(3, 83);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Padding = new System.Windows.Forms.Padding(15, 0, 15, 10);
            this.pnlGrid.Size = new System.Drawing.Size(921, 333);
            this.pnlGrid.TabIndex = 5;
            this.pnlGrid.SizeChanged += new System.EventHandler(this.pnlGrid_SizeChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gridMulPrice);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(15, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(891, 199);
            this.panel2.TabIndex = 7;
            // 
            // gridMulPrice
            // 
            this.gridMulPrice.AutoSize = true;
            this.gridMulPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMulPrice.EnableSort = false;
            this.gridMulPrice.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridMulPrice.Location = new System.Drawing.Point(0, 0);
            this.gridMulPrice.Name = "gridMulPrice";
            this.gridMulPrice.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.gridMulPrice.SelectionMode = SourceGrid.GridSelectionMode.Cell;
            this.gridMulPrice.Size = new System.Drawing.Size(891, 199);
            this.gridMulPrice.TabIndex = 5;
            this.gridMulPrice.TabStop = true;
            this.gridMulPrice.ToolTipText = "";
            this.gridMulPrice.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gridMulPrice_MouseClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gridTotal);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(15, 199);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(891, 124);
            this.panel1.TabIndex = 6;
            // 
            // gridTotal
            // 
            this.gridTotal.AutoSize = true;
            this.gridTotal.AutoStretchColumnsToFitWidth = true;
            this.gridTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridTotal.EnableSort = false;
            this.gridTotal.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridTotal.Location = new System.Drawing.Point(0, 0);
            this.gridTotal.Name = "gridTotal";
            this.gridTotal.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.gridTotal.SelectionMode = SourceGrid.GridSelectionMode.Cell;
            this.gridTotal.Size = new System.Drawing.Size(891, 124);
            this.gridTotal.TabIndex = 5;
            this.gridTotal.TabStop = true;
            this.gridTotal.ToolTipText = "";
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
            this.pnlSelItemBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSelItemBottom.Location = new System.Drawing.Point(3, 416);
            this.pnlSelItemBottom.Name = "pnlSelItemBottom";
            this.pnlSelItemBottom.Padding = new System.Windows.Forms.Padding(15, 5, 15, 5);
            this.pnlSelItemBottom.Size = new System.Drawing.Size(921, 166);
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
            this.pnlMemo.Padding = new System.Windows.Forms.Padding(5);
            this.pnlMemo.Size = new System.Drawing.Size(891, 131);
            this.pnlMemo.TabIndex = 8;
            // 
            // rtxtMemo
            // 
            this.rtxtMemo.AutoEllipsis = true;
            this.rtxtMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtxtMemo.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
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
            this.lblInstruction.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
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
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlSelItemTop.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlSelItemTop.Controls.Add(this.comBoxCurrency);
            this.pnlSelItemTop.Controls.Add(this.labCurrency);
            this.pnlSelItemTop.Controls.Add(this.txtCompanyName);
            this.pnlSelItemTop.Controls.Add(this.lblTitle);
            this.pnlSelItemTop.Controls.Add(this.lblName);
            this.pnlSelItemTop.Controls.Add(this.lblUnit);
            this.pnlSelItemTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSelItemTop.Location = new System.Drawing.Point(3, 3);
            this.pnlSelItemTop.Name = "pnlSelItemTop";
            this.pnlSelItemTop.Size = new System.Drawing.Size(921, 80);
            this.pnlSelItemTop.TabIndex = 9;
            // 
            // comBoxCurrency
            // 
            this.comBoxCurrency.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.comBoxCurrency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxCurrency.FormattingEnabled = true;
            this.comBoxCurrency.Location = new System.Drawing.Point(645, 47);
            this.comBoxCurrency.Name = "comBoxCurrency";
            this.comBoxCurrency.Size = new System.Drawing.Size(121, 20);
            this.comBoxCurrency.TabIndex = 7;
            this.comBoxCurrency.SelectedIndexChanged += new System.EventHandler(this.comBoxCurrency_SelectedIndexChanged);
            // 
            // labCurrency
            // 
            this.labCurrency.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.labCurrency.AutoSize = true;
            this.labCurrency.BackColor = System.Drawing.Color.White;
            this.labCurrency.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labCurrency.ForeColor = System.Drawing.Color.Red;
            this.labCurrency.Location = new System.Drawing.Point(544, 51);
            this.labCurrency.Name = "labCurrency";
            this.labCurrency.Size = new System.Drawing.Size(95, 12);
            this.labCurrency.TabIndex = 6;
            this.labCurrency.Text = "请选择货币种类:";
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtCompanyName.Location = new System.Drawing.Point(203, 47);
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Size = new System.Drawing.Size(277, 21);
            this.txtCompanyName.TabIndex = 3;
            this.txtCompanyName.Visible = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(18, 51);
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
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.lblName.Location = new System.Drawing.Point(399, 3);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(72, 27);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "报价表";
            // 
            // lblUnit
            // 
            this.lblUnit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.lblUnit.AutoSize = true;
            this.lblUnit.BackColor = System.Drawing.Color.White;
            this.lblUnit.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUnit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblUnit.Location = new System.Drawing.Point(772, 51);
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
            // 
            // CtrlPRIRILORTotalPriceTabel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlSelItem);
            this.Name = "CtrlPRIRILORTotalPriceTabel";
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
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

		}



        #endregion

        public event WELRITEC.FendaLio.Common.BidPriceHelper.CurrencySelectedChanged CurrencySelectedChangedEvent;

        #region 绘制界面的属性
        private Comm.Controls.VCL.PanelEx pnlSelItem;
        private Comm.Controls.VCL.PanelEx pnlGrid;
        private System.Windows.Forms.Panel panel2;
        private SourceGrid.Grid gridMulPrice;
        private System.Windows.Forms.Panel panel1;
        private SourceGrid.Grid gridTotal;
        private Comm.Controls.VCL.PanelEx pnlSelItemBottom;
        private Comm.Controls.VCL.PanelEx pnlMemo;
        private System.Windows.Forms.Label lblInstruction;
        private Comm.Controls.VCL.PanelEx pnlSelItemTop;
        private System.Windows.Forms.TextBox txtCompanyName;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem PasteToolStripMenuItem;
        private System.Windows.Forms.Label rtxtMemo;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ComboBox comBoxCurrency;
        private System.Windows.Forms.Label labCurrency;
        #endregion
    }
}
