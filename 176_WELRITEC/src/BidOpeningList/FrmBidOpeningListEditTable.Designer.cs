namespace WELRITEC.BidOpeningList
{
    partial class FrmBidOpeningListEditTable
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle18 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle19 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlExContext = new Comm.Controls.VCL.PanelEx();
            this.pnlSelItem = new Comm.Controls.VCL.PanelEx();
            this.pnlGrid = new Comm.Controls.VCL.PanelEx();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.gridPrice = new SourceGrid.Grid();
            this.asyncUpdatePrice = new Comm.Controls.Asynchronous.AsynchLoader();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlSelItemFooter = new Comm.Controls.VCL.PanelEx();
            this.lblDateStr = new System.Windows.Forms.Label();
            this.lblSignStr = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblSign = new System.Windows.Forms.Label();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.rtbItemMemo = new System.Windows.Forms.RichTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlSelItemBottom = new Comm.Controls.VCL.PanelEx();
            this.pnlMemo = new Comm.Controls.VCL.PanelEx();
            this.rtxtMemo = new System.Windows.Forms.RichTextBox();
            this.lblInstruction = new System.Windows.Forms.Label();
            this.pnlSelItemTop = new Comm.Controls.VCL.PanelEx();
            this.lblUnit = new System.Windows.Forms.Label();
            this.lblCurrency = new System.Windows.Forms.Label();
            this.lblCurrencyStr = new System.Windows.Forms.Label();
            this.lblUnitStr = new System.Windows.Forms.Label();
            this.pnlExOperator = new Comm.Controls.VCL.PanelEx();
            this.lblDelRow = new System.Windows.Forms.Label();
            this.lblAddRow = new System.Windows.Forms.Label();
            this.lblProjectName = new System.Windows.Forms.Label();
            this.lblProjectNameStr = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlBottom = new Comm.Controls.VCL.PanelEx();
            this.btnForward = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.pnlDesign = new Comm.Controls.VCL.PanelEx();
            this.pnlDesignMain = new Comm.Controls.VCL.PanelEx();
            this.pnlGridEdit = new Comm.Controls.VCL.PanelEx();
            this.gbDate = new System.Windows.Forms.GroupBox();
            this.cbxDate = new System.Windows.Forms.ComboBox();
            this.gbOptions = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtValueOption = new System.Windows.Forms.TextBox();
            this.gbDigits = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDigital = new System.Windows.Forms.TextBox();
            this.gbValueType = new System.Windows.Forms.GroupBox();
            this.rbText = new System.Windows.Forms.RadioButton();
            this.rbNumber = new System.Windows.Forms.RadioButton();
            this.rbDate = new System.Windows.Forms.RadioButton();
            this.gbEditType = new System.Windows.Forms.GroupBox();
            this.rbFill = new System.Windows.Forms.RadioButton();
            this.rbDrop = new System.Windows.Forms.RadioButton();
            this.gbCaptain = new System.Windows.Forms.GroupBox();
            this.rbIsNotCaptain = new System.Windows.Forms.RadioButton();
            this.rbIsCaptain = new System.Windows.Forms.RadioButton();
            this.gbIsMust = new System.Windows.Forms.GroupBox();
            this.rbIsNotMust = new System.Windows.Forms.RadioButton();
            this.rbIsMust = new System.Windows.Forms.RadioButton();
            this.gbIsPrice = new System.Windows.Forms.GroupBox();
            this.rbIsNotJoinPrice = new System.Windows.Forms.RadioButton();
            this.rbIsJoinPrice = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblRowType = new System.Windows.Forms.Label();
            this.pnlExDesignHeader = new Comm.Controls.VCL.PanelEx();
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
            this.pnlDesignTop = new Comm.Controls.VCL.PanelEx();
            this.panelEx5 = new Comm.Controls.VCL.PanelEx();
            this.lblRowName = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblUpCol = new System.Windows.Forms.Label();
            this.lblDown = new System.Windows.Forms.Label();
            this.pnlExContext.SuspendLayout();
            this.pnlSelItem.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.gridPrice.SuspendLayout();
            this.pnlSelItemFooter.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.pnlSelItemBottom.SuspendLayout();
            this.pnlMemo.SuspendLayout();
            this.pnlSelItemTop.SuspendLayout();
            this.pnlExOperator.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlDesign.SuspendLayout();
            this.pnlDesignMain.SuspendLayout();
            this.pnlGridEdit.SuspendLayout();
            this.gbDate.SuspendLayout();
            this.gbOptions.SuspendLayout();
            this.gbDigits.SuspendLayout();
            this.gbValueType.SuspendLayout();
            this.gbEditType.SuspendLayout();
            this.gbCaptain.SuspendLayout();
            this.gbIsMust.SuspendLayout();
            this.gbIsPrice.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlExDesignHeader.SuspendLayout();
            this.pnlHeaderEdit.SuspendLayout();
            this.gbRate.SuspendLayout();
            this.gbUnit.SuspendLayout();
            this.gbCurrency.SuspendLayout();
            this.gbUnitType.SuspendLayout();
            this.pnlDesignTop.SuspendLayout();
            this.panelEx5.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlExContext
            // 
            this.pnlExContext.AutoScroll = true;
            this.pnlExContext.AutoSize = true;
            this.pnlExContext.BackColor = System.Drawing.Color.FromArgb(244, 247, 252);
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
            this.pnlExContext.Size = new System.Drawing.Size(1128, 823);
            this.pnlExContext.TabIndex = 2;
            // 
            // pnlSelItem
            // 
            this.pnlSelItem.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            this.pnlSelItem.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlSelItem.Controls.Add(this.pnlGrid);
            this.pnlSelItem.Controls.Add(this.pnlSelItemFooter);
            this.pnlSelItem.Controls.Add(this.panelEx2);
            this.pnlSelItem.Controls.Add(this.pnlSelItemBottom);
            this.pnlSelItem.Controls.Add(this.pnlSelItemTop);
            this.pnlSelItem.Controls.Add(this.pnlBottom);
            this.pnlSelItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSelItem.ForeColor = System.Drawing.Color.White;
            this.pnlSelItem.Location = new System.Drawing.Point(0, 0);
            this.pnlSelItem.Name = "pnlSelItem";
            this.pnlSelItem.Padding = new System.Windows.Forms.Padding(3);
            this.pnlSelItem.Size = new System.Drawing.Size(868, 823);
            this.pnlSelItem.TabIndex = 4;
            // 
            // pnlGrid
            // 
            tBorderRenderStyle3.LineColor = System.Drawing.Color.DarkGray;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlGrid.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlGrid.Controls.Add(this.panelEx1);
            this.pnlGrid.Controls.Add(this.panel5);
            this.pnlGrid.Controls.Add(this.panel4);
            this.pnlGrid.Controls.Add(this.panel3);
            this.pnlGrid.Controls.Add(this.panel2);
            this.pnlGrid.Controls.Add(this.panel1);
            this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGrid.Location = new System.Drawing.Point(3, 93);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Padding = new System.Windows.Forms.Padding(15, 0, 15, 0);
            this.pnlGrid.Size = new System.Drawing.Size(862, 399);
            this.pnlGrid.TabIndex = 5;
            // 
            // panelEx1
            // 
            tBorderRenderStyle4.LineColor = System.Drawing.Color.DarkGray;
            tBorderRenderStyle4.LineWidth = 1F;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx1.Controls.Add(this.gridPrice);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(15, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx1.Size = new System.Drawing.Size(832, 399);
            this.panelEx1.TabIndex = 11;
            // 
            // gridPrice
            // 
            this.gridPrice.AutoSize = true;
            this.gridPrice.BackColor = System.Drawing.Color.White;
            this.gridPrice.Controls.Add(this.asyncUpdatePrice);
            this.gridPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPrice.EnableSort = false;
            this.gridPrice.FixedRows = 1;
            this.gridPrice.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridPrice.Location = new System.Drawing.Point(1, 1);
            this.gridPrice.MinimumSize = new System.Drawing.Size(540, 150);
            this.gridPrice.Name = "gridPrice";
            this.gridPrice.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.gridPrice.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.gridPrice.Size = new System.Drawing.Size(830, 397);
            this.gridPrice.TabIndex = 5;
            this.gridPrice.TabStop = true;
            this.gridPrice.ToolTipText = "";
            this.gridPrice.Click += new System.EventHandler(this.gridPrice_Click);
            // 
            // asyncUpdatePrice
            // 
            this.asyncUpdatePrice.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.asyncUpdatePrice.BackColor = System.Drawing.Color.FromArgb(122, 0, 0, 0);
            this.asyncUpdatePrice.IsShowButton = false;
            this.asyncUpdatePrice.IsShowInCenter = false;
            this.asyncUpdatePrice.ISShowLodding = true;
            this.asyncUpdatePrice.IsShowWindow = true;
            this.asyncUpdatePrice.LoadingInfo = "正在生成报价表，请稍候...";
            this.asyncUpdatePrice.Location = new System.Drawing.Point(220, 145);
            this.asyncUpdatePrice.Name = "asyncUpdatePrice";
            this.asyncUpdatePrice.Size = new System.Drawing.Size(391, 107);
            this.asyncUpdatePrice.TabIndex = 16;
            this.asyncUpdatePrice.Visible = false;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(10, 10);
            this.panel5.TabIndex = 10;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(10, 10);
            this.panel4.TabIndex = 9;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(10, 10);
            this.panel3.TabIndex = 8;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(10, 10);
            this.panel2.TabIndex = 7;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(10, 10);
            this.panel1.TabIndex = 6;
            // 
            // pnlSelItemFooter
            // 
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlSelItemFooter.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlSelItemFooter.Controls.Add(this.lblDateStr);
            this.pnlSelItemFooter.Controls.Add(this.lblSignStr);
            this.pnlSelItemFooter.Controls.Add(this.lblDate);
            this.pnlSelItemFooter.Controls.Add(this.lblSign);
            this.pnlSelItemFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSelItemFooter.Location = new System.Drawing.Point(3, 492);
            this.pnlSelItemFooter.Name = "pnlSelItemFooter";
            this.pnlSelItemFooter.Size = new System.Drawing.Size(862, 31);
            this.pnlSelItemFooter.TabIndex = 11;
            this.pnlSelItemFooter.Visible = false;
            this.pnlSelItemFooter.Click += new System.EventHandler(this.pnlSelItemFooter_Click);
            // 
            // lblDateStr
            // 
            this.lblDateStr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDateStr.AutoSize = true;
            this.lblDateStr.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDateStr.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDateStr.ForeColor = System.Drawing.Color.Black;
            this.lblDateStr.Location = new System.Drawing.Point(704, 7);
            this.lblDateStr.Name = "lblDateStr";
            this.lblDateStr.Size = new System.Drawing.Size(39, 17);
            this.lblDateStr.TabIndex = 19;
            this.lblDateStr.Text = "日期: ";
            // 
            // lblSignStr
            // 
            this.lblSignStr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSignStr.AutoSize = true;
            this.lblSignStr.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSignStr.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSignStr.ForeColor = System.Drawing.Color.Black;
            this.lblSignStr.Location = new System.Drawing.Point(11, 7);
            this.lblSignStr.Name = "lblSignStr";
            this.lblSignStr.Size = new System.Drawing.Size(95, 17);
            this.lblSignStr.TabIndex = 6;
            this.lblSignStr.Text = "投标单位(盖章): ";
            // 
            // lblDate
            // 
            this.lblDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDate.AutoSize = true;
            this.lblDate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Pixel);
            this.lblDate.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblDate.Location = new System.Drawing.Point(749, 7);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(92, 17);
            this.lblDate.TabIndex = 5;
            this.lblDate.Text = "                     ";
            this.lblDate.Click += new System.EventHandler(this.lblDate_Click);
            // 
            // lblSign
            // 
            this.lblSign.AutoSize = true;
            this.lblSign.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSign.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Pixel);
            this.lblSign.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblSign.Location = new System.Drawing.Point(112, 7);
            this.lblSign.Name = "lblSign";
            this.lblSign.Size = new System.Drawing.Size(108, 17);
            this.lblSign.TabIndex = 4;
            this.lblSign.Text = "                         ";
            this.lblSign.Click += new System.EventHandler(this.lblSign_Click);
            // 
            // panelEx2
            // 
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle6;
            this.panelEx2.Controls.Add(this.panelEx4);
            this.panelEx2.Controls.Add(this.label2);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx2.Location = new System.Drawing.Point(3, 523);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Padding = new System.Windows.Forms.Padding(15, 3, 15, 5);
            this.panelEx2.Size = new System.Drawing.Size(862, 93);
            this.panelEx2.TabIndex = 12;
            this.panelEx2.Visible = false;
            // 
            // panelEx4
            // 
            tBorderRenderStyle7.LineColor = System.Drawing.Color.DarkGray;
            tBorderRenderStyle7.LineWidth = 1F;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle7;
            this.panelEx4.Controls.Add(this.rtbItemMemo);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx4.Location = new System.Drawing.Point(15, 24);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Padding = new System.Windows.Forms.Padding(5);
            this.panelEx4.Size = new System.Drawing.Size(832, 64);
            this.panelEx4.TabIndex = 8;
            // 
            // rtbItemMemo
            // 
            this.rtbItemMemo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbItemMemo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rtbItemMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbItemMemo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Pixel);
            this.rtbItemMemo.ForeColor = System.Drawing.Color.RoyalBlue;
            this.rtbItemMemo.Location = new System.Drawing.Point(5, 5);
            this.rtbItemMemo.Name = "rtbItemMemo";
            this.rtbItemMemo.Size = new System.Drawing.Size(822, 54);
            this.rtbItemMemo.TabIndex = 6;
            this.rtbItemMemo.Text = "";
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(15, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(832, 21);
            this.label2.TabIndex = 7;
            this.label2.Text = "备注：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlSelItemBottom
            // 
            tBorderRenderStyle8.LineWidth = 1F;
            tBorderRenderStyle8.ShowBottomLine = false;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowRightLine = false;
            tBorderRenderStyle8.ShowTopLine = false;
            this.pnlSelItemBottom.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlSelItemBottom.Controls.Add(this.pnlMemo);
            this.pnlSelItemBottom.Controls.Add(this.lblInstruction);
            this.pnlSelItemBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSelItemBottom.Location = new System.Drawing.Point(3, 616);
            this.pnlSelItemBottom.Name = "pnlSelItemBottom";
            this.pnlSelItemBottom.Padding = new System.Windows.Forms.Padding(15, 3, 15, 5);
            this.pnlSelItemBottom.Size = new System.Drawing.Size(862, 149);
            this.pnlSelItemBottom.TabIndex = 10;
            // 
            // pnlMemo
            // 
            tBorderRenderStyle9.LineColor = System.Drawing.Color.DarkGray;
            tBorderRenderStyle9.LineWidth = 1F;
            this.pnlMemo.BorderRenderStyle = tBorderRenderStyle9;
            this.pnlMemo.Controls.Add(this.rtxtMemo);
            this.pnlMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMemo.Location = new System.Drawing.Point(15, 28);
            this.pnlMemo.Name = "pnlMemo";
            this.pnlMemo.Padding = new System.Windows.Forms.Padding(5);
            this.pnlMemo.Size = new System.Drawing.Size(832, 116);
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
            this.rtxtMemo.Size = new System.Drawing.Size(822, 106);
            this.rtxtMemo.TabIndex = 6;
            this.rtxtMemo.Text = "      注：1、总报价项：默认为评标评审项。\n            2、报价项：报价项为默认不计入总报价。如果需要某一报价项计入总价，需要设置该项的“计入总价”属性 \n            3、普通项：为其它本表按所投产品进行单台分别报价。\n            4、如果开标一览表没有设置总报价项，\n";
            this.rtxtMemo.Click += new System.EventHandler(this.rtxtMemo_Click);
            this.rtxtMemo.TextChanged += new System.EventHandler(this.rtxtMemo_TextChanged);
            // 
            // lblInstruction
            // 
            this.lblInstruction.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblInstruction.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblInstruction.ForeColor = System.Drawing.Color.Black;
            this.lblInstruction.Location = new System.Drawing.Point(15, 3);
            this.lblInstruction.Name = "lblInstruction";
            this.lblInstruction.Size = new System.Drawing.Size(832, 25);
            this.lblInstruction.TabIndex = 7;
            this.lblInstruction.Text = " 填表说明：";
            this.lblInstruction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblInstruction.Click += new System.EventHandler(this.lblInstruction_Click);
            // 
            // pnlSelItemTop
            // 
            tBorderRenderStyle10.LineWidth = 1F;
            tBorderRenderStyle10.ShowBottomLine = false;
            tBorderRenderStyle10.ShowLeftLine = false;
            tBorderRenderStyle10.ShowRightLine = false;
            tBorderRenderStyle10.ShowTopLine = false;
            this.pnlSelItemTop.BorderRenderStyle = tBorderRenderStyle10;
            this.pnlSelItemTop.Controls.Add(this.lblUnit);
            this.pnlSelItemTop.Controls.Add(this.lblCurrency);
            this.pnlSelItemTop.Controls.Add(this.lblCurrencyStr);
            this.pnlSelItemTop.Controls.Add(this.lblUnitStr);
            this.pnlSelItemTop.Controls.Add(this.pnlExOperator);
            this.pnlSelItemTop.Controls.Add(this.lblProjectName);
            this.pnlSelItemTop.Controls.Add(this.lblProjectNameStr);
            this.pnlSelItemTop.Controls.Add(this.lblTitle);
            this.pnlSelItemTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSelItemTop.Location = new System.Drawing.Point(3, 3);
            this.pnlSelItemTop.Name = "pnlSelItemTop";
            this.pnlSelItemTop.Size = new System.Drawing.Size(862, 90);
            this.pnlSelItemTop.TabIndex = 9;
            this.pnlSelItemTop.Click += new System.EventHandler(this.pnlSelItemTop_Click);
            // 
            // lblUnit
            // 
            this.lblUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUnit.AutoSize = true;
            this.lblUnit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUnit.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Pixel);
            this.lblUnit.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblUnit.Location = new System.Drawing.Point(749, 63);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(47, 20);
            this.lblUnit.TabIndex = 21;
            this.lblUnit.Text = "(单位)";
            this.lblUnit.Click += new System.EventHandler(this.lblCurrency_Click);
            // 
            // lblCurrency
            // 
            this.lblCurrency.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCurrency.AutoSize = true;
            this.lblCurrency.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCurrency.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Pixel);
            this.lblCurrency.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblCurrency.Location = new System.Drawing.Point(749, 35);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Size = new System.Drawing.Size(47, 20);
            this.lblCurrency.TabIndex = 20;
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
            this.lblCurrencyStr.Location = new System.Drawing.Point(707, 35);
            this.lblCurrencyStr.Name = "lblCurrencyStr";
            this.lblCurrencyStr.Size = new System.Drawing.Size(44, 20);
            this.lblCurrencyStr.TabIndex = 19;
            this.lblCurrencyStr.Text = "币种: ";
            // 
            // lblUnitStr
            // 
            this.lblUnitStr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUnitStr.AutoSize = true;
            this.lblUnitStr.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUnitStr.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUnitStr.ForeColor = System.Drawing.Color.Black;
            this.lblUnitStr.Location = new System.Drawing.Point(707, 63);
            this.lblUnitStr.Name = "lblUnitStr";
            this.lblUnitStr.Size = new System.Drawing.Size(44, 20);
            this.lblUnitStr.TabIndex = 18;
            this.lblUnitStr.Text = "单位: ";
            // 
            // pnlExOperator
            // 
            this.pnlExOperator.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle11.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle11.LineWidth = 1F;
            tBorderRenderStyle11.ShowBottomLine = false;
            tBorderRenderStyle11.ShowLeftLine = false;
            tBorderRenderStyle11.ShowRightLine = false;
            tBorderRenderStyle11.ShowTopLine = false;
            this.pnlExOperator.BorderRenderStyle = tBorderRenderStyle11;
            this.pnlExOperator.Controls.Add(this.lblDown);
            this.pnlExOperator.Controls.Add(this.lblUpCol);
            this.pnlExOperator.Controls.Add(this.lblDelRow);
            this.pnlExOperator.Controls.Add(this.lblAddRow);
            this.pnlExOperator.Location = new System.Drawing.Point(3, 61);
            this.pnlExOperator.Name = "pnlExOperator";
            this.pnlExOperator.Padding = new System.Windows.Forms.Padding(12, 1, 1, 1);
            this.pnlExOperator.Size = new System.Drawing.Size(271, 28);
            this.pnlExOperator.TabIndex = 15;
            // 
            // lblDelRow
            // 
            this.lblDelRow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDelRow.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblDelRow.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDelRow.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblDelRow.Image = global::WELRITEC.BiddingFileMaker.BidOpeningList.Properties.Resources.delRC;
            this.lblDelRow.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDelRow.Location = new System.Drawing.Point(78, 1);
            this.lblDelRow.Name = "lblDelRow";
            this.lblDelRow.Size = new System.Drawing.Size(65, 26);
            this.lblDelRow.TabIndex = 29;
            this.lblDelRow.Text = "删除项";
            this.lblDelRow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDelRow.Click += new System.EventHandler(this.lblDelRow_Click);
            // 
            // lblAddRow
            // 
            this.lblAddRow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAddRow.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblAddRow.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAddRow.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblAddRow.Image = global::WELRITEC.BiddingFileMaker.BidOpeningList.Properties.Resources.addRC;
            this.lblAddRow.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAddRow.Location = new System.Drawing.Point(12, 1);
            this.lblAddRow.Name = "lblAddRow";
            this.lblAddRow.Size = new System.Drawing.Size(66, 26);
            this.lblAddRow.TabIndex = 28;
            this.lblAddRow.Text = "添加项";
            this.lblAddRow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAddRow.Click += new System.EventHandler(this.lblAddRow_Click);
            // 
            // lblProjectName
            // 
            this.lblProjectName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.lblProjectName.AutoSize = true;
            this.lblProjectName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblProjectName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Pixel);
            this.lblProjectName.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblProjectName.Location = new System.Drawing.Point(127, 35);
            this.lblProjectName.Name = "lblProjectName";
            this.lblProjectName.Size = new System.Drawing.Size(75, 20);
            this.lblProjectName.TabIndex = 1;
            this.lblProjectName.Text = "(项目名称)";
            this.lblProjectName.Click += new System.EventHandler(this.lblName_Click);
            // 
            // lblProjectNameStr
            // 
            this.lblProjectNameStr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.lblProjectNameStr.AutoSize = true;
            this.lblProjectNameStr.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblProjectNameStr.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblProjectNameStr.ForeColor = System.Drawing.Color.Black;
            this.lblProjectNameStr.Location = new System.Drawing.Point(11, 35);
            this.lblProjectNameStr.Name = "lblProjectNameStr";
            this.lblProjectNameStr.Size = new System.Drawing.Size(110, 20);
            this.lblProjectNameStr.TabIndex = 3;
            this.lblProjectNameStr.Text = "项目(标段)名称: ";
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblTitle.AutoSize = true;
            this.lblTitle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 16F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblTitle.Location = new System.Drawing.Point(370, 2);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(122, 22);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "单项开标一览表";
            this.lblTitle.Click += new System.EventHandler(this.lblTitle_Click);
            // 
            // pnlBottom
            // 
            tBorderRenderStyle12.LineWidth = 1F;
            tBorderRenderStyle12.ShowBottomLine = false;
            tBorderRenderStyle12.ShowLeftLine = false;
            tBorderRenderStyle12.ShowRightLine = false;
            tBorderRenderStyle12.ShowTopLine = false;
            this.pnlBottom.BorderRenderStyle = tBorderRenderStyle12;
            this.pnlBottom.Controls.Add(this.btnForward);
            this.pnlBottom.Controls.Add(this.btnNext);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(3, 765);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(862, 55);
            this.pnlBottom.TabIndex = 14;
            // 
            // btnForward
            // 
            this.btnForward.BackColor = System.Drawing.Color.FromArgb(17, 108, 201);
            this.btnForward.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnForward.FlatAppearance.BorderSize = 0;
            this.btnForward.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnForward.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnForward.ForeColor = System.Drawing.Color.White;
            this.btnForward.Location = new System.Drawing.Point(352, 8);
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
            this.btnNext.BackColor = System.Drawing.Color.FromArgb(17, 108, 201);
            this.btnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNext.FlatAppearance.BorderSize = 0;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnNext.ForeColor = System.Drawing.Color.White;
            this.btnNext.Location = new System.Drawing.Point(436, 8);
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
            this.pnlDesign.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle13.LineWidth = 1F;
            tBorderRenderStyle13.ShowBottomLine = false;
            tBorderRenderStyle13.ShowLeftLine = false;
            tBorderRenderStyle13.ShowRightLine = false;
            tBorderRenderStyle13.ShowTopLine = false;
            this.pnlDesign.BorderRenderStyle = tBorderRenderStyle13;
            this.pnlDesign.Controls.Add(this.pnlDesignMain);
            this.pnlDesign.Controls.Add(this.pnlExDesignHeader);
            this.pnlDesign.Controls.Add(this.pnlDesignTop);
            this.pnlDesign.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlDesign.Location = new System.Drawing.Point(868, 0);
            this.pnlDesign.Name = "pnlDesign";
            this.pnlDesign.Size = new System.Drawing.Size(260, 823);
            this.pnlDesign.TabIndex = 15;
            // 
            // pnlDesignMain
            // 
            tBorderRenderStyle14.LineWidth = 1F;
            tBorderRenderStyle14.ShowBottomLine = false;
            tBorderRenderStyle14.ShowLeftLine = false;
            tBorderRenderStyle14.ShowRightLine = false;
            this.pnlDesignMain.BorderRenderStyle = tBorderRenderStyle14;
            this.pnlDesignMain.Controls.Add(this.pnlGridEdit);
            this.pnlDesignMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDesignMain.Location = new System.Drawing.Point(0, 76);
            this.pnlDesignMain.Name = "pnlDesignMain";
            this.pnlDesignMain.Size = new System.Drawing.Size(260, 747);
            this.pnlDesignMain.TabIndex = 15;
            // 
            // pnlGridEdit
            // 
            this.pnlGridEdit.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            tBorderRenderStyle15.LineWidth = 1F;
            tBorderRenderStyle15.ShowBottomLine = false;
            tBorderRenderStyle15.ShowLeftLine = false;
            tBorderRenderStyle15.ShowRightLine = false;
            tBorderRenderStyle15.ShowTopLine = false;
            this.pnlGridEdit.BorderRenderStyle = tBorderRenderStyle15;
            this.pnlGridEdit.Controls.Add(this.gbDate);
            this.pnlGridEdit.Controls.Add(this.gbOptions);
            this.pnlGridEdit.Controls.Add(this.gbDigits);
            this.pnlGridEdit.Controls.Add(this.gbValueType);
            this.pnlGridEdit.Controls.Add(this.gbEditType);
            this.pnlGridEdit.Controls.Add(this.gbCaptain);
            this.pnlGridEdit.Controls.Add(this.gbIsMust);
            this.pnlGridEdit.Controls.Add(this.gbIsPrice);
            this.pnlGridEdit.Controls.Add(this.groupBox1);
            this.pnlGridEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGridEdit.Location = new System.Drawing.Point(0, 0);
            this.pnlGridEdit.Name = "pnlGridEdit";
            this.pnlGridEdit.Padding = new System.Windows.Forms.Padding(12, 0, 12, 0);
            this.pnlGridEdit.Size = new System.Drawing.Size(260, 747);
            this.pnlGridEdit.TabIndex = 0;
            // 
            // gbDate
            // 
            this.gbDate.Controls.Add(this.cbxDate);
            this.gbDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbDate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gbDate.ForeColor = System.Drawing.Color.Black;
            this.gbDate.Location = new System.Drawing.Point(12, 540);
            this.gbDate.Name = "gbDate";
            this.gbDate.Size = new System.Drawing.Size(236, 65);
            this.gbDate.TabIndex = 43;
            this.gbDate.TabStop = false;
            this.gbDate.Text = "日期格式";
            // 
            // cbxDate
            // 
            this.cbxDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.cbxDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDate.FormattingEnabled = true;
            this.cbxDate.Items.AddRange(new object[] {
            "投标币种",
            "投标保证金"});
            this.cbxDate.Location = new System.Drawing.Point(21, 25);
            this.cbxDate.Name = "cbxDate";
            this.cbxDate.Size = new System.Drawing.Size(168, 25);
            this.cbxDate.TabIndex = 5;
            this.cbxDate.SelectedIndexChanged += new System.EventHandler(this.cbxDate_SelectedIndexChanged);
            // 
            // gbOptions
            // 
            this.gbOptions.Controls.Add(this.label7);
            this.gbOptions.Controls.Add(this.txtValueOption);
            this.gbOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbOptions.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gbOptions.ForeColor = System.Drawing.Color.Black;
            this.gbOptions.Location = new System.Drawing.Point(12, 455);
            this.gbOptions.Name = "gbOptions";
            this.gbOptions.Size = new System.Drawing.Size(236, 85);
            this.gbOptions.TabIndex = 17;
            this.gbOptions.TabStop = false;
            this.gbOptions.Text = "选项值";
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.label7.AutoSize = true;
            this.label7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(18, 53);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(188, 17);
            this.label7.TabIndex = 4;
            this.label7.Text = "选项值以逗号分隔，如“是，否”";
            // 
            // txtValueOption
            // 
            this.txtValueOption.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtValueOption.Location = new System.Drawing.Point(21, 25);
            this.txtValueOption.Name = "txtValueOption";
            this.txtValueOption.Size = new System.Drawing.Size(169, 23);
            this.txtValueOption.TabIndex = 1;
            this.txtValueOption.Validated += new System.EventHandler(this.txtValueOption_Validated);
            // 
            // gbDigits
            // 
            this.gbDigits.Controls.Add(this.label1);
            this.gbDigits.Controls.Add(this.txtDigital);
            this.gbDigits.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbDigits.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gbDigits.ForeColor = System.Drawing.Color.Black;
            this.gbDigits.Location = new System.Drawing.Point(12, 390);
            this.gbDigits.Name = "gbDigits";
            this.gbDigits.Size = new System.Drawing.Size(236, 65);
            this.gbDigits.TabIndex = 30;
            this.gbDigits.TabStop = false;
            this.gbDigits.Text = "小数位数";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(82, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(20, 17);
            this.label1.TabIndex = 5;
            this.label1.Text = "位";
            // 
            // txtDigital
            // 
            this.txtDigital.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.txtDigital.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDigital.Location = new System.Drawing.Point(21, 25);
            this.txtDigital.MaxLength = 1;
            this.txtDigital.Name = "txtDigital";
            this.txtDigital.Size = new System.Drawing.Size(56, 23);
            this.txtDigital.TabIndex = 2;
            this.txtDigital.Text = "2";
            this.txtDigital.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDigital.TextChanged += new System.EventHandler(this.txtDigital_TextChanged);
            this.txtDigital.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDigital_KeyPress);
            // 
            // gbValueType
            // 
            this.gbValueType.Controls.Add(this.rbText);
            this.gbValueType.Controls.Add(this.rbNumber);
            this.gbValueType.Controls.Add(this.rbDate);
            this.gbValueType.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbValueType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gbValueType.ForeColor = System.Drawing.Color.Black;
            this.gbValueType.Location = new System.Drawing.Point(12, 325);
            this.gbValueType.Name = "gbValueType";
            this.gbValueType.Size = new System.Drawing.Size(236, 65);
            this.gbValueType.TabIndex = 28;
            this.gbValueType.TabStop = false;
            this.gbValueType.Text = "值类型";
            // 
            // rbText
            // 
            this.rbText.AutoSize = true;
            this.rbText.Checked = true;
            this.rbText.Location = new System.Drawing.Point(27, 27);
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
            this.rbNumber.Location = new System.Drawing.Point(156, 27);
            this.rbNumber.Name = "rbNumber";
            this.rbNumber.Size = new System.Drawing.Size(50, 21);
            this.rbNumber.TabIndex = 21;
            this.rbNumber.Text = "数字";
            this.rbNumber.UseVisualStyleBackColor = true;
            this.rbNumber.Visible = false;
            this.rbNumber.CheckedChanged += new System.EventHandler(this.rbNumber_CheckedChanged);
            // 
            // rbDate
            // 
            this.rbDate.AutoSize = true;
            this.rbDate.Location = new System.Drawing.Point(86, 27);
            this.rbDate.Name = "rbDate";
            this.rbDate.Size = new System.Drawing.Size(50, 21);
            this.rbDate.TabIndex = 22;
            this.rbDate.Text = "日期";
            this.rbDate.UseVisualStyleBackColor = true;
            this.rbDate.CheckedChanged += new System.EventHandler(this.rbDate_CheckedChanged);
            // 
            // gbEditType
            // 
            this.gbEditType.Controls.Add(this.rbFill);
            this.gbEditType.Controls.Add(this.rbDrop);
            this.gbEditType.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbEditType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gbEditType.ForeColor = System.Drawing.Color.Black;
            this.gbEditType.Location = new System.Drawing.Point(12, 260);
            this.gbEditType.Name = "gbEditType";
            this.gbEditType.Size = new System.Drawing.Size(236, 65);
            this.gbEditType.TabIndex = 29;
            this.gbEditType.TabStop = false;
            this.gbEditType.Text = "编辑类型";
            // 
            // rbFill
            // 
            this.rbFill.AutoSize = true;
            this.rbFill.Checked = true;
            this.rbFill.Location = new System.Drawing.Point(21, 27);
            this.rbFill.Name = "rbFill";
            this.rbFill.Size = new System.Drawing.Size(50, 21);
            this.rbFill.TabIndex = 20;
            this.rbFill.TabStop = true;
            this.rbFill.Text = "填空";
            this.rbFill.UseVisualStyleBackColor = true;
            this.rbFill.CheckedChanged += new System.EventHandler(this.rbFill_CheckedChanged);
            // 
            // rbDrop
            // 
            this.rbDrop.AutoSize = true;
            this.rbDrop.Location = new System.Drawing.Point(86, 27);
            this.rbDrop.Name = "rbDrop";
            this.rbDrop.Size = new System.Drawing.Size(50, 21);
            this.rbDrop.TabIndex = 21;
            this.rbDrop.Text = "下拉";
            this.rbDrop.UseVisualStyleBackColor = true;
            // 
            // gbCaptain
            // 
            this.gbCaptain.Controls.Add(this.rbIsNotCaptain);
            this.gbCaptain.Controls.Add(this.rbIsCaptain);
            this.gbCaptain.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbCaptain.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gbCaptain.ForeColor = System.Drawing.Color.Black;
            this.gbCaptain.Location = new System.Drawing.Point(12, 195);
            this.gbCaptain.Name = "gbCaptain";
            this.gbCaptain.Size = new System.Drawing.Size(236, 65);
            this.gbCaptain.TabIndex = 41;
            this.gbCaptain.TabStop = false;
            this.gbCaptain.Text = "是否大小写";
            // 
            // rbIsNotCaptain
            // 
            this.rbIsNotCaptain.AutoSize = true;
            this.rbIsNotCaptain.Checked = true;
            this.rbIsNotCaptain.Location = new System.Drawing.Point(86, 27);
            this.rbIsNotCaptain.Name = "rbIsNotCaptain";
            this.rbIsNotCaptain.Size = new System.Drawing.Size(38, 21);
            this.rbIsNotCaptain.TabIndex = 5;
            this.rbIsNotCaptain.TabStop = true;
            this.rbIsNotCaptain.Text = "否";
            this.rbIsNotCaptain.UseVisualStyleBackColor = true;
            // 
            // rbIsCaptain
            // 
            this.rbIsCaptain.AutoSize = true;
            this.rbIsCaptain.Location = new System.Drawing.Point(21, 27);
            this.rbIsCaptain.Name = "rbIsCaptain";
            this.rbIsCaptain.Size = new System.Drawing.Size(38, 21);
            this.rbIsCaptain.TabIndex = 4;
            this.rbIsCaptain.Text = "是";
            this.rbIsCaptain.UseVisualStyleBackColor = true;
            this.rbIsCaptain.CheckedChanged += new System.EventHandler(this.rbIsCaptain_CheckedChanged);
            // 
            // gbIsMust
            // 
            this.gbIsMust.Controls.Add(this.rbIsNotMust);
            this.gbIsMust.Controls.Add(this.rbIsMust);
            this.gbIsMust.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbIsMust.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gbIsMust.ForeColor = System.Drawing.Color.Black;
            this.gbIsMust.Location = new System.Drawing.Point(12, 130);
            this.gbIsMust.Name = "gbIsMust";
            this.gbIsMust.Size = new System.Drawing.Size(236, 65);
            this.gbIsMust.TabIndex = 17;
            this.gbIsMust.TabStop = false;
            this.gbIsMust.Text = "投标是否必填";
            // 
            // rbIsNotMust
            // 
            this.rbIsNotMust.AutoSize = true;
            this.rbIsNotMust.Checked = true;
            this.rbIsNotMust.Location = new System.Drawing.Point(86, 27);
            this.rbIsNotMust.Name = "rbIsNotMust";
            this.rbIsNotMust.Size = new System.Drawing.Size(38, 21);
            this.rbIsNotMust.TabIndex = 5;
            this.rbIsNotMust.TabStop = true;
            this.rbIsNotMust.Text = "否";
            this.rbIsNotMust.UseVisualStyleBackColor = true;
            // 
            // rbIsMust
            // 
            this.rbIsMust.AutoSize = true;
            this.rbIsMust.Location = new System.Drawing.Point(21, 27);
            this.rbIsMust.Name = "rbIsMust";
            this.rbIsMust.Size = new System.Drawing.Size(38, 21);
            this.rbIsMust.TabIndex = 4;
            this.rbIsMust.Text = "是";
            this.rbIsMust.UseVisualStyleBackColor = true;
            this.rbIsMust.CheckedChanged += new System.EventHandler(this.rbIsMust_CheckedChanged);
            // 
            // gbIsPrice
            // 
            this.gbIsPrice.Controls.Add(this.rbIsNotJoinPrice);
            this.gbIsPrice.Controls.Add(this.rbIsJoinPrice);
            this.gbIsPrice.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbIsPrice.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gbIsPrice.ForeColor = System.Drawing.Color.Black;
            this.gbIsPrice.Location = new System.Drawing.Point(12, 65);
            this.gbIsPrice.Name = "gbIsPrice";
            this.gbIsPrice.Size = new System.Drawing.Size(236, 65);
            this.gbIsPrice.TabIndex = 44;
            this.gbIsPrice.TabStop = false;
            this.gbIsPrice.Text = "是否计入总价";
            // 
            // rbIsNotJoinPrice
            // 
            this.rbIsNotJoinPrice.AutoSize = true;
            this.rbIsNotJoinPrice.Checked = true;
            this.rbIsNotJoinPrice.Location = new System.Drawing.Point(86, 27);
            this.rbIsNotJoinPrice.Name = "rbIsNotJoinPrice";
            this.rbIsNotJoinPrice.Size = new System.Drawing.Size(38, 21);
            this.rbIsNotJoinPrice.TabIndex = 5;
            this.rbIsNotJoinPrice.TabStop = true;
            this.rbIsNotJoinPrice.Text = "否";
            this.rbIsNotJoinPrice.UseVisualStyleBackColor = true;
            // 
            // rbIsJoinPrice
            // 
            this.rbIsJoinPrice.AutoSize = true;
            this.rbIsJoinPrice.Location = new System.Drawing.Point(21, 27);
            this.rbIsJoinPrice.Name = "rbIsJoinPrice";
            this.rbIsJoinPrice.Size = new System.Drawing.Size(38, 21);
            this.rbIsJoinPrice.TabIndex = 4;
            this.rbIsJoinPrice.Text = "是";
            this.rbIsJoinPrice.UseVisualStyleBackColor = true;
            this.rbIsJoinPrice.CheckedChanged += new System.EventHandler(this.rbIsJoinPrice_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblRowType);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Location = new System.Drawing.Point(12, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(236, 65);
            this.groupBox1.TabIndex = 45;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "行类型";
            // 
            // lblRowType
            // 
            this.lblRowType.AutoSize = true;
            this.lblRowType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblRowType.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblRowType.Location = new System.Drawing.Point(21, 29);
            this.lblRowType.Name = "lblRowType";
            this.lblRowType.Size = new System.Drawing.Size(44, 17);
            this.lblRowType.TabIndex = 28;
            this.lblRowType.Text = "行类型";
            // 
            // pnlExDesignHeader
            // 
            tBorderRenderStyle16.LineWidth = 1F;
            tBorderRenderStyle16.ShowBottomLine = false;
            tBorderRenderStyle16.ShowLeftLine = false;
            tBorderRenderStyle16.ShowRightLine = false;
            this.pnlExDesignHeader.BorderRenderStyle = tBorderRenderStyle16;
            this.pnlExDesignHeader.Controls.Add(this.pnlHeaderEdit);
            this.pnlExDesignHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExDesignHeader.Location = new System.Drawing.Point(0, 76);
            this.pnlExDesignHeader.Name = "pnlExDesignHeader";
            this.pnlExDesignHeader.Size = new System.Drawing.Size(260, 747);
            this.pnlExDesignHeader.TabIndex = 34;
            // 
            // pnlHeaderEdit
            // 
            this.pnlHeaderEdit.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            tBorderRenderStyle17.LineWidth = 1F;
            tBorderRenderStyle17.ShowBottomLine = false;
            tBorderRenderStyle17.ShowLeftLine = false;
            tBorderRenderStyle17.ShowRightLine = false;
            tBorderRenderStyle17.ShowTopLine = false;
            this.pnlHeaderEdit.BorderRenderStyle = tBorderRenderStyle17;
            this.pnlHeaderEdit.Controls.Add(this.gbRate);
            this.pnlHeaderEdit.Controls.Add(this.gbUnit);
            this.pnlHeaderEdit.Controls.Add(this.gbCurrency);
            this.pnlHeaderEdit.Controls.Add(this.gbUnitType);
            this.pnlHeaderEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHeaderEdit.Location = new System.Drawing.Point(0, 0);
            this.pnlHeaderEdit.Name = "pnlHeaderEdit";
            this.pnlHeaderEdit.Padding = new System.Windows.Forms.Padding(12, 0, 12, 0);
            this.pnlHeaderEdit.Size = new System.Drawing.Size(260, 747);
            this.pnlHeaderEdit.TabIndex = 0;
            // 
            // gbRate
            // 
            this.gbRate.Controls.Add(this.cbxItemUnit);
            this.gbRate.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbRate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gbRate.ForeColor = System.Drawing.Color.Black;
            this.gbRate.Location = new System.Drawing.Point(12, 195);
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
            this.gbUnit.Location = new System.Drawing.Point(12, 130);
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
            this.cbxCurrencyUnit.SelectionChangeCommitted += new System.EventHandler(this.cbxCurrencyUnit_SelectionChangeCommitted);
            // 
            // gbCurrency
            // 
            this.gbCurrency.Controls.Add(this.cbxCurrency);
            this.gbCurrency.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbCurrency.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gbCurrency.ForeColor = System.Drawing.Color.Black;
            this.gbCurrency.Location = new System.Drawing.Point(12, 65);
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
            this.cbxCurrency.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbxCurrency_KeyPress);
            // 
            // gbUnitType
            // 
            this.gbUnitType.Controls.Add(this.rbRate);
            this.gbUnitType.Controls.Add(this.rbCurrency);
            this.gbUnitType.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbUnitType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gbUnitType.ForeColor = System.Drawing.Color.Black;
            this.gbUnitType.Location = new System.Drawing.Point(12, 0);
            this.gbUnitType.Name = "gbUnitType";
            this.gbUnitType.Size = new System.Drawing.Size(236, 65);
            this.gbUnitType.TabIndex = 42;
            this.gbUnitType.TabStop = false;
            this.gbUnitType.Text = "单位类型";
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
            this.rbRate.CheckedChanged += new System.EventHandler(this.rbRate_CheckedChanged);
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
            // pnlDesignTop
            // 
            this.pnlDesignTop.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle18.LineWidth = 1F;
            tBorderRenderStyle18.ShowBottomLine = false;
            tBorderRenderStyle18.ShowLeftLine = false;
            tBorderRenderStyle18.ShowRightLine = false;
            tBorderRenderStyle18.ShowTopLine = false;
            this.pnlDesignTop.BorderRenderStyle = tBorderRenderStyle18;
            this.pnlDesignTop.Controls.Add(this.panelEx5);
            this.pnlDesignTop.Controls.Add(this.label4);
            this.pnlDesignTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDesignTop.Location = new System.Drawing.Point(0, 0);
            this.pnlDesignTop.Name = "pnlDesignTop";
            this.pnlDesignTop.Size = new System.Drawing.Size(260, 76);
            this.pnlDesignTop.TabIndex = 19;
            // 
            // panelEx5
            // 
            this.panelEx5.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            tBorderRenderStyle19.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle19.LineWidth = 1F;
            tBorderRenderStyle19.ShowBottomLine = false;
            tBorderRenderStyle19.ShowLeftLine = false;
            tBorderRenderStyle19.ShowRightLine = false;
            this.panelEx5.BorderRenderStyle = tBorderRenderStyle19;
            this.panelEx5.Controls.Add(this.lblRowName);
            this.panelEx5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx5.Location = new System.Drawing.Point(0, 38);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new System.Drawing.Size(260, 38);
            this.panelEx5.TabIndex = 29;
            // 
            // lblRowName
            // 
            this.lblRowName.AutoSize = true;
            this.lblRowName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblRowName.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblRowName.Location = new System.Drawing.Point(24, 8);
            this.lblRowName.Name = "lblRowName";
            this.lblRowName.Size = new System.Drawing.Size(37, 19);
            this.lblRowName.TabIndex = 28;
            this.lblRowName.Text = "名称";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.label4.Location = new System.Drawing.Point(70, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(120, 21);
            this.label4.TabIndex = 18;
            this.label4.Text = "第2步 设计表单";
            // 
            // lblUpCol
            // 
            this.lblUpCol.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUpCol.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblUpCol.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUpCol.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblUpCol.Image = global::WELRITEC.BiddingFileMaker.BidOpeningList.Properties.Resources.addCol;
            this.lblUpCol.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUpCol.Location = new System.Drawing.Point(143, 1);
            this.lblUpCol.Name = "lblUpCol";
            this.lblUpCol.Size = new System.Drawing.Size(56, 26);
            this.lblUpCol.TabIndex = 36;
            this.lblUpCol.Text = "上移";
            this.lblUpCol.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblUpCol.Click += new System.EventHandler(this.lblUpCol_Click);
            // 
            // lblDown
            // 
            this.lblDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDown.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblDown.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDown.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblDown.Image = global::WELRITEC.BiddingFileMaker.BidOpeningList.Properties.Resources.delCol;
            this.lblDown.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDown.Location = new System.Drawing.Point(199, 1);
            this.lblDown.Name = "lblDown";
            this.lblDown.Size = new System.Drawing.Size(57, 26);
            this.lblDown.TabIndex = 37;
            this.lblDown.Text = "下移";
            this.lblDown.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDown.Click += new System.EventHandler(this.lblDown_Click);
            // 
            // FrmBidOpeningListEditTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1128, 823);
            this.ControlBox = false;
            this.Controls.Add(this.pnlExContext);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "FrmBidOpeningListEditTable";
            this.Text = "开标一览表";
            this.Resize += new System.EventHandler(this.FrmMulBidOpeningListEditTable_Resize);
            this.pnlExContext.ResumeLayout(false);
            this.pnlSelItem.ResumeLayout(false);
            this.pnlGrid.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.gridPrice.ResumeLayout(false);
            this.pnlSelItemFooter.ResumeLayout(false);
            this.pnlSelItemFooter.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            this.pnlSelItemBottom.ResumeLayout(false);
            this.pnlMemo.ResumeLayout(false);
            this.pnlSelItemTop.ResumeLayout(false);
            this.pnlSelItemTop.PerformLayout();
            this.pnlExOperator.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlDesign.ResumeLayout(false);
            this.pnlDesignMain.ResumeLayout(false);
            this.pnlGridEdit.ResumeLayout(false);
            this.gbDate.ResumeLayout(false);
            this.gbOptions.ResumeLayout(false);
            this.gbOptions.PerformLayout();
            this.gbDigits.ResumeLayout(false);
            this.gbDigits.PerformLayout();
            this.gbValueType.ResumeLayout(false);
            this.gbValueType.PerformLayout();
            this.gbEditType.ResumeLayout(false);
            this.gbEditType.PerformLayout();
            this.gbCaptain.ResumeLayout(false);
            this.gbCaptain.PerformLayout();
            this.gbIsMust.ResumeLayout(false);
            this.gbIsMust.PerformLayout();
            this.gbIsPrice.ResumeLayout(false);
            this.gbIsPrice.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnlExDesignHeader.ResumeLayout(false);
            this.pnlHeaderEdit.ResumeLayout(false);
            this.gbRate.ResumeLayout(false);
            this.gbUnit.ResumeLayout(false);
            this.gbCurrency.ResumeLayout(false);
            this.gbUnitType.ResumeLayout(false);
            this.gbUnitType.PerformLayout();
            this.pnlDesignTop.ResumeLayout(false);
            this.pnlDesignTop.PerformLayout();
            this.panelEx5.ResumeLayout(false);
            this.panelEx5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlExContext;
        private System.Windows.Forms.Button btnNext;
        private Comm.Controls.VCL.PanelEx pnlSelItem;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblProjectName;
        private Comm.Controls.VCL.PanelEx pnlGrid;
        private System.Windows.Forms.Label lblInstruction;
        private System.Windows.Forms.RichTextBox rtxtMemo;
        private Comm.Controls.VCL.PanelEx pnlMemo;
        private Comm.Controls.VCL.PanelEx pnlBottom;
        private Comm.Controls.VCL.PanelEx pnlSelItemTop;
        private Comm.Controls.VCL.PanelEx pnlSelItemBottom;
        private SourceGrid.Grid gridPrice;
        private System.Windows.Forms.Button btnForward;
        private Comm.Controls.Asynchronous.AsynchLoader asyncUpdatePrice;
        private Comm.Controls.VCL.PanelEx pnlSelItemFooter;
        private System.Windows.Forms.Label lblProjectNameStr;
        private Comm.Controls.VCL.PanelEx pnlDesign;
        private Comm.Controls.VCL.PanelEx pnlDesignMain;
        private Comm.Controls.VCL.PanelEx pnlGridEdit;
        private System.Windows.Forms.GroupBox gbEditType;
        private System.Windows.Forms.RadioButton rbFill;
        private System.Windows.Forms.RadioButton rbDrop;
        private System.Windows.Forms.GroupBox gbDigits;
        private System.Windows.Forms.GroupBox gbValueType;
        private System.Windows.Forms.RadioButton rbText;
        private System.Windows.Forms.RadioButton rbNumber;
        private System.Windows.Forms.RadioButton rbDate;
        private Comm.Controls.VCL.PanelEx pnlDesignTop;
        private Comm.Controls.VCL.PanelEx pnlExOperator;
        private System.Windows.Forms.Label lblDelRow;
        private System.Windows.Forms.Label lblAddRow;
        private System.Windows.Forms.ComboBox cbxCurrency;
        private System.Windows.Forms.Label lblUnitStr;
        private System.Windows.Forms.ComboBox cbxCurrencyUnit;
        private System.Windows.Forms.Label lblCurrencyStr;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Label lblCurrency;
        private System.Windows.Forms.Label lblRowName;
        private System.Windows.Forms.GroupBox gbIsMust;
        private System.Windows.Forms.RadioButton rbIsNotMust;
        private System.Windows.Forms.RadioButton rbIsMust;
        private System.Windows.Forms.GroupBox gbCaptain;
        private System.Windows.Forms.RadioButton rbIsNotCaptain;
        private System.Windows.Forms.RadioButton rbIsCaptain;
        private System.Windows.Forms.GroupBox gbOptions;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtValueOption;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.TextBox txtDigital;
        private System.Windows.Forms.Label lblSign;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.GroupBox gbUnitType;
        private System.Windows.Forms.RadioButton rbCurrency;
        private System.Windows.Forms.RadioButton rbRate;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.Label lblSignStr;
        private System.Windows.Forms.Label lblDateStr;
        private Comm.Controls.VCL.PanelEx pnlExDesignHeader;
        private Comm.Controls.VCL.PanelEx pnlHeaderEdit;
        private System.Windows.Forms.GroupBox gbCurrency;
        private System.Windows.Forms.GroupBox gbUnit;
        private System.Windows.Forms.GroupBox gbDate;
        private System.Windows.Forms.ComboBox cbxDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox gbIsPrice;
        private System.Windows.Forms.RadioButton rbIsNotJoinPrice;
        private System.Windows.Forms.RadioButton rbIsJoinPrice;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private System.Windows.Forms.RichTextBox rtbItemMemo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblRowType;
        private System.Windows.Forms.GroupBox gbRate;
        private System.Windows.Forms.ComboBox cbxItemUnit;
        private Comm.Controls.VCL.PanelEx panelEx5;
        private System.Windows.Forms.Label lblDown;
        private System.Windows.Forms.Label lblUpCol;
    }
}
