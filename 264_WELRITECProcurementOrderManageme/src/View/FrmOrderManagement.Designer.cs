namespace WELRITEC.ProcurementOrderManagement.View
{
    partial class FrmOrderManagement
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle9 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle10 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle11 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle12 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlShowMain = new Comm.Controls.VCL.PanelEx();
            this.pnlLoading = new Comm.Controls.VCL.PanelRound();
            this.lblRetry = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblLoadingText = new System.Windows.Forms.Label();
            this.pnlNoData = new Comm.Controls.VCL.PanelEx();
            this.picNoData = new System.Windows.Forms.PictureBox();
            this.lblNoData = new System.Windows.Forms.Label();
            this.OlvOrderList = new ObjectListViewEx.ObjectListView();
            this.olvTenderNo = new ObjectListViewEx.OLVColumn();
            this.headerFormatStyle2 = new ObjectListViewEx.HeaderFormatStyle();
            this.olvOrderName = new ObjectListViewEx.OLVColumn();
            this.olvPurchasingUnit = new ObjectListViewEx.OLVColumn();
            this.olvPerformUnit = new ObjectListViewEx.OLVColumn();
            this.olvPurchaseWay = new ObjectListViewEx.OLVColumn();
            this.olvOrderAmount = new ObjectListViewEx.OLVColumn();
            this.olvOrderState = new ObjectListViewEx.OLVColumn();
            this.olvCreateTime = new ObjectListViewEx.OLVColumn();
            this.olvOperation = new ObjectListViewEx.OLVColumn();
            this.hotItemStyle1 = new ObjectListViewEx.HotItemStyle();
            this.pnlSerch = new Comm.Controls.VCL.PanelEx();
            this.tbxTenderMethod = new System.Windows.Forms.ComboBox();
            this.tbxOrderName = new System.Windows.Forms.TextBox();
            this.tbxAgentName = new System.Windows.Forms.TextBox();
            this.tbxOrderNo = new System.Windows.Forms.TextBox();
            this.tbxDepartName = new System.Windows.Forms.TextBox();
            this.tbxMoneyLow = new System.Windows.Forms.TextBox();
            this.tbxEndTime = new System.Windows.Forms.DateTimePicker();
            this.tbxStartTime = new System.Windows.Forms.DateTimePicker();
            this.lblCencel = new Comm.Controls.VCL.LabelRound();
            this.lblSerch = new Comm.Controls.VCL.LabelRound();
            this.label16 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lbltel = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbxMoneyMax = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.columnButtonRenderer1 = new ObjectListViewEx.ColumnButtonRenderer();
            this.desOperationRenderer = new ObjectListViewEx.DescribedTaskRenderer();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.lblSerio = new System.Windows.Forms.Label();
            this.ctrlPaging = new WELRITEC.FormBase.Controls.Paging.CtrlPaging();
            this.lblRefresh = new System.Windows.Forms.Label();
            this.ctrlSearch1 = new WELRITEC.FormBase.Controls.CtrlSearch();
            this.pnlTop = new Comm.Controls.VCL.PanelEx();
            this.pnlChange = new Comm.Controls.VCL.PanelEx();
            this.pnlInvint = new Comm.Controls.VCL.PanelEx();
            this.pnlExB2 = new Comm.Controls.VCL.PanelEx();
            this.lblIdentifiedOver = new System.Windows.Forms.Label();
            this.pnlBulletin = new Comm.Controls.VCL.PanelEx();
            this.pnlExB1 = new Comm.Controls.VCL.PanelEx();
            this.lblNoIdentified = new System.Windows.Forms.Label();
            this.cmsHasReceive = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsAll = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsGetOver = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsNoGet = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsTime = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pnlBackGroud = new Comm.Controls.VCL.PanelEx();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.treeRendererEx1 = new ObjectListViewEx.TreeRendererEx();
            this.describedTaskRenderer1 = new ObjectListViewEx.DescribedTaskRenderer();
            this.pnlShowMain.SuspendLayout();
            this.pnlLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlNoData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNoData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OlvOrderList)).BeginInit();
            this.pnlSerch.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.pnlChange.SuspendLayout();
            this.pnlInvint.SuspendLayout();
            this.pnlBulletin.SuspendLayout();
            this.cmsHasReceive.SuspendLayout();
            this.pnlBackGroud.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlShowMain
            // 
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlShowMain.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlShowMain.Controls.Add(this.pnlLoading);
            this.pnlShowMain.Controls.Add(this.pnlNoData);
            this.pnlShowMain.Controls.Add(this.OlvOrderList);
            this.pnlShowMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlShowMain.Location = new System.Drawing.Point(0, 50);
            this.pnlShowMain.Name = "pnlShowMain";
            this.pnlShowMain.Size = new System.Drawing.Size(1200, 627);
            this.pnlShowMain.TabIndex = 109;
            // 
            // pnlLoading
            // 
            this.pnlLoading.BackColor = System.Drawing.Color.White;
            this.pnlLoading.BorderColor = System.Drawing.Color.FromArgb(127, 127, 129);
            this.pnlLoading.BorderLineWidth = 1;
            this.pnlLoading.Controls.Add(this.lblRetry);
            this.pnlLoading.Controls.Add(this.pictureBox1);
            this.pnlLoading.Controls.Add(this.lblLoadingText);
            this.pnlLoading.Location = new System.Drawing.Point(351, 289);
            this.pnlLoading.Name = "pnlLoading";
            this.pnlLoading.Radius = 8;
            this.pnlLoading.RoundBackColor = System.Drawing.Color.FromArgb(127, 127, 129);
            this.pnlLoading.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.pnlLoading.RoundPadding = new System.Windows.Forms.Padding(0);
            this.pnlLoading.Size = new System.Drawing.Size(205, 48);
            this.pnlLoading.TabIndex = 105;
            this.pnlLoading.Visible = false;
            // 
            // lblRetry
            // 
            this.lblRetry.AutoSize = true;
            this.lblRetry.BackColor = System.Drawing.Color.Transparent;
            this.lblRetry.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRetry.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRetry.ForeColor = System.Drawing.Color.White;
            this.lblRetry.Location = new System.Drawing.Point(105, 63);
            this.lblRetry.Name = "lblRetry";
            this.lblRetry.Size = new System.Drawing.Size(65, 20);
            this.lblRetry.TabIndex = 25;
            this.lblRetry.Text = "重新加载";
            this.lblRetry.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::WELRITEC.ProcurementOrderManagement.Properties.Resources.loading;
            this.pictureBox1.Location = new System.Drawing.Point(11, 9);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 24;
            this.pictureBox1.TabStop = false;
            // 
            // lblLoadingText
            // 
            this.lblLoadingText.AutoEllipsis = true;
            this.lblLoadingText.BackColor = System.Drawing.Color.Transparent;
            this.lblLoadingText.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLoadingText.ForeColor = System.Drawing.Color.White;
            this.lblLoadingText.Location = new System.Drawing.Point(49, 15);
            this.lblLoadingText.Name = "lblLoadingText";
            this.lblLoadingText.Size = new System.Drawing.Size(153, 20);
            this.lblLoadingText.TabIndex = 23;
            this.lblLoadingText.Text = "加载数据中...";
            // 
            // pnlNoData
            // 
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlNoData.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlNoData.Controls.Add(this.picNoData);
            this.pnlNoData.Controls.Add(this.lblNoData);
            this.pnlNoData.Location = new System.Drawing.Point(353, 263);
            this.pnlNoData.Name = "pnlNoData";
            this.pnlNoData.Size = new System.Drawing.Size(200, 100);
            this.pnlNoData.TabIndex = 101;
            this.pnlNoData.Visible = false;
            // 
            // picNoData
            // 
            this.picNoData.Image = global::WELRITEC.ProcurementOrderManagement.Properties.Resources.nodata;
            this.picNoData.Location = new System.Drawing.Point(66, 3);
            this.picNoData.Name = "picNoData";
            this.picNoData.Size = new System.Drawing.Size(68, 68);
            this.picNoData.TabIndex = 1;
            this.picNoData.TabStop = false;
            // 
            // lblNoData
            // 
            this.lblNoData.AutoEllipsis = true;
            this.lblNoData.Location = new System.Drawing.Point(72, 81);
            this.lblNoData.Name = "lblNoData";
            this.lblNoData.Size = new System.Drawing.Size(71, 17);
            this.lblNoData.TabIndex = 0;
            this.lblNoData.Text = "没有数据!";
            // 
            // OlvOrderList
            // 
            this.OlvOrderList.AllColumns.Add(this.olvTenderNo);
            this.OlvOrderList.AllColumns.Add(this.olvOrderName);
            this.OlvOrderList.AllColumns.Add(this.olvPurchasingUnit);
            this.OlvOrderList.AllColumns.Add(this.olvPerformUnit);
            this.OlvOrderList.AllColumns.Add(this.olvPurchaseWay);
            this.OlvOrderList.AllColumns.Add(this.olvOrderAmount);
            this.OlvOrderList.AllColumns.Add(this.olvOrderState);
            this.OlvOrderList.AllColumns.Add(this.olvCreateTime);
            this.OlvOrderList.AllColumns.Add(this.olvOperation);
            this.OlvOrderList.AllowSelectNullItem = false;
            this.OlvOrderList.AlternateRowBackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.OlvOrderList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.OlvOrderList.CellEditUseWholeCell = false;
            this.OlvOrderList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvTenderNo,
            this.olvOrderName,
            this.olvPurchasingUnit,
            this.olvPerformUnit,
            this.olvPurchaseWay,
            this.olvOrderAmount,
            this.olvOrderState,
            this.olvCreateTime,
            this.olvOperation});
            this.OlvOrderList.Cursor = System.Windows.Forms.Cursors.Default;
            this.OlvOrderList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OlvOrderList.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.OlvOrderList.FullRowSelect = true;
            this.OlvOrderList.GridLineStyle.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.OlvOrderList.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.OlvOrderList.HeaderFormatStyle = this.headerFormatStyle2;
            this.OlvOrderList.HeaderMaximumHeight = 40;
            this.OlvOrderList.HeaderMinimumHeight = 40;
            this.OlvOrderList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.OlvOrderList.HideSelection = false;
            this.OlvOrderList.HotItemStyle = this.hotItemStyle1;
            this.OlvOrderList.Location = new System.Drawing.Point(0, 0);
            this.OlvOrderList.MultiSelect = false;
            this.OlvOrderList.Name = "OlvOrderList";
            this.OlvOrderList.RowHeight = 40;
            this.OlvOrderList.SelectedBackColor = System.Drawing.Color.FromArgb(238, 242, 243);
            this.OlvOrderList.SelectedForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.OlvOrderList.ShowGroups = false;
            this.OlvOrderList.ShowItemToolTips = true;
            this.OlvOrderList.Size = new System.Drawing.Size(1200, 627);
            this.OlvOrderList.TabIndex = 118;
            this.OlvOrderList.UseAlternatingBackColors = true;
            this.OlvOrderList.UseCellFormatEvents = true;
            this.OlvOrderList.UseCompatibleStateImageBehavior = false;
            this.OlvOrderList.UseHotControls = false;
            this.OlvOrderList.View = System.Windows.Forms.View.Details;
            this.OlvOrderList.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.OlvOrderList_CellClick);
            this.OlvOrderList.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.OlvOrderList_CellOver);
            this.OlvOrderList.FormatCell += new System.EventHandler<ObjectListViewEx.FormatCellEventArgs>(this.OlvOrderList_FormatCell);
            // 
            // olvTenderNo
            // 
            this.olvTenderNo.AspectName = "OrderCode";
            this.olvTenderNo.ForeColor = System.Drawing.Color.Empty;
            this.olvTenderNo.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.olvTenderNo.HeaderForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.olvTenderNo.HeaderFormatStyle = this.headerFormatStyle2;
            this.olvTenderNo.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvTenderNo.Text = "订单编号";
            this.olvTenderNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvTenderNo.Width = 180;
            // 
            // headerFormatStyle2
            // 
            headerStateStyle1.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            headerStateStyle1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            headerStateStyle1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.headerFormatStyle2.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            headerStateStyle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            headerStateStyle2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            headerStateStyle2.FrameWidth = 0.25F;
            this.headerFormatStyle2.Normal = headerStateStyle2;
            headerStateStyle3.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            headerStateStyle3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            headerStateStyle3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.headerFormatStyle2.Pressed = headerStateStyle3;
            // 
            // olvOrderName
            // 
            this.olvOrderName.AspectName = "OrderName";
            this.olvOrderName.FillsFreeSpace = true;
            this.olvOrderName.ForeColor = System.Drawing.Color.Empty;
            this.olvOrderName.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.olvOrderName.HeaderForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.olvOrderName.HeaderFormatStyle = this.headerFormatStyle2;
            this.olvOrderName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvOrderName.MinimumWidth = 60;
            this.olvOrderName.Text = "订单名称";
            this.olvOrderName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // olvPurchasingUnit
            // 
            this.olvPurchasingUnit.AspectName = "PurchaseDepartName";
            this.olvPurchasingUnit.ForeColor = System.Drawing.Color.Empty;
            this.olvPurchasingUnit.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.olvPurchasingUnit.HeaderForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.olvPurchasingUnit.HeaderFormatStyle = this.headerFormatStyle2;
            this.olvPurchasingUnit.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvPurchasingUnit.Text = "采购单位";
            this.olvPurchasingUnit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvPurchasingUnit.Width = 260;
            // 
            // olvPerformUnit
            // 
            this.olvPerformUnit.AspectName = "PurchaseDepartName";
            this.olvPerformUnit.ForeColor = System.Drawing.Color.Empty;
            this.olvPerformUnit.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.olvPerformUnit.HeaderForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.olvPerformUnit.HeaderFormatStyle = this.headerFormatStyle2;
            this.olvPerformUnit.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvPerformUnit.Text = "采购执行单位";
            this.olvPerformUnit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvPerformUnit.Width = 228;
            // 
            // olvPurchaseWay
            // 
            this.olvPurchaseWay.AspectName = "TenderMethodStr";
            this.olvPurchaseWay.ForeColor = System.Drawing.Color.Empty;
            this.olvPurchaseWay.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.olvPurchaseWay.HeaderForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.olvPurchaseWay.HeaderFormatStyle = this.headerFormatStyle2;
            this.olvPurchaseWay.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvPurchaseWay.Text = "采购方式";
            this.olvPurchaseWay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvPurchaseWay.Width = 100;
            // 
            // olvOrderAmount
            // 
            this.olvOrderAmount.AspectName = "OrderTotalMoney";
            this.olvOrderAmount.ForeColor = System.Drawing.Color.Empty;
            this.olvOrderAmount.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.olvOrderAmount.HeaderForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.olvOrderAmount.HeaderFormatStyle = this.headerFormatStyle2;
            this.olvOrderAmount.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvOrderAmount.Text = "订单总额";
            this.olvOrderAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvOrderAmount.Width = 100;
            // 
            // olvOrderState
            // 
            this.olvOrderState.AspectName = "OrderStatusStr";
            this.olvOrderState.ForeColor = System.Drawing.Color.Empty;
            this.olvOrderState.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.olvOrderState.HeaderForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.olvOrderState.HeaderFormatStyle = this.headerFormatStyle2;
            this.olvOrderState.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvOrderState.Text = "订单状态";
            this.olvOrderState.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvOrderState.Width = 81;
            // 
            // olvCreateTime
            // 
            this.olvCreateTime.AspectName = "CreateTime";
            this.olvCreateTime.ForeColor = System.Drawing.Color.Empty;
            this.olvCreateTime.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.olvCreateTime.HeaderForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.olvCreateTime.HeaderFormatStyle = this.headerFormatStyle2;
            this.olvCreateTime.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvCreateTime.Text = "订单时间";
            this.olvCreateTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvCreateTime.Width = 129;
            // 
            // olvOperation
            // 
            this.olvOperation.ForeColor = System.Drawing.Color.Empty;
            this.olvOperation.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.olvOperation.HeaderForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.olvOperation.HeaderFormatStyle = this.headerFormatStyle2;
            this.olvOperation.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvOperation.Text = "操作";
            this.olvOperation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvOperation.Width = 100;
            // 
            // hotItemStyle1
            // 
            this.hotItemStyle1.ForeColor = System.Drawing.Color.Blue;
            // 
            // pnlSerch
            // 
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(228, 228, 228);
            tBorderRenderStyle3.LineWidth = 1F;
            this.pnlSerch.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlSerch.Controls.Add(this.tbxTenderMethod);
            this.pnlSerch.Controls.Add(this.tbxOrderName);
            this.pnlSerch.Controls.Add(this.tbxAgentName);
            this.pnlSerch.Controls.Add(this.tbxOrderNo);
            this.pnlSerch.Controls.Add(this.tbxDepartName);
            this.pnlSerch.Controls.Add(this.tbxMoneyLow);
            this.pnlSerch.Controls.Add(this.tbxEndTime);
            this.pnlSerch.Controls.Add(this.tbxStartTime);
            this.pnlSerch.Controls.Add(this.lblCencel);
            this.pnlSerch.Controls.Add(this.lblSerch);
            this.pnlSerch.Controls.Add(this.label16);
            this.pnlSerch.Controls.Add(this.label3);
            this.pnlSerch.Controls.Add(this.label1);
            this.pnlSerch.Controls.Add(this.label12);
            this.pnlSerch.Controls.Add(this.label10);
            this.pnlSerch.Controls.Add(this.lbltel);
            this.pnlSerch.Controls.Add(this.label4);
            this.pnlSerch.Controls.Add(this.tbxMoneyMax);
            this.pnlSerch.Controls.Add(this.label14);
            this.pnlSerch.Controls.Add(this.label2);
            this.pnlSerch.Location = new System.Drawing.Point(279, 36);
            this.pnlSerch.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlSerch.Name = "pnlSerch";
            this.pnlSerch.Size = new System.Drawing.Size(516, 263);
            this.pnlSerch.TabIndex = 117;
            this.pnlSerch.Visible = false;
            // 
            // tbxTenderMethod
            // 
            this.tbxTenderMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tbxTenderMethod.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbxTenderMethod.FormattingEnabled = true;
            this.tbxTenderMethod.Location = new System.Drawing.Point(86, 96);
            this.tbxTenderMethod.MaxDropDownItems = 9;
            this.tbxTenderMethod.Name = "tbxTenderMethod";
            this.tbxTenderMethod.Size = new System.Drawing.Size(155, 25);
            this.tbxTenderMethod.TabIndex = 130;
            // 
            // tbxOrderName
            // 
            this.tbxOrderName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbxOrderName.Location = new System.Drawing.Point(343, 11);
            this.tbxOrderName.MaxLength = 20;
            this.tbxOrderName.Multiline = true;
            this.tbxOrderName.Name = "tbxOrderName";
            this.tbxOrderName.Size = new System.Drawing.Size(155, 26);
            this.tbxOrderName.TabIndex = 2;
            // 
            // tbxAgentName
            // 
            this.tbxAgentName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbxAgentName.Location = new System.Drawing.Point(343, 52);
            this.tbxAgentName.MaxLength = 30;
            this.tbxAgentName.Multiline = true;
            this.tbxAgentName.Name = "tbxAgentName";
            this.tbxAgentName.Size = new System.Drawing.Size(155, 26);
            this.tbxAgentName.TabIndex = 4;
            // 
            // tbxOrderNo
            // 
            this.tbxOrderNo.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbxOrderNo.Location = new System.Drawing.Point(86, 11);
            this.tbxOrderNo.MaxLength = 30;
            this.tbxOrderNo.Multiline = true;
            this.tbxOrderNo.Name = "tbxOrderNo";
            this.tbxOrderNo.Size = new System.Drawing.Size(155, 26);
            this.tbxOrderNo.TabIndex = 1;
            // 
            // tbxDepartName
            // 
            this.tbxDepartName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbxDepartName.Location = new System.Drawing.Point(86, 52);
            this.tbxDepartName.MaxLength = 30;
            this.tbxDepartName.Multiline = true;
            this.tbxDepartName.Name = "tbxDepartName";
            this.tbxDepartName.Size = new System.Drawing.Size(155, 26);
            this.tbxDepartName.TabIndex = 3;
            // 
            // tbxMoneyLow
            // 
            this.tbxMoneyLow.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbxMoneyLow.Location = new System.Drawing.Point(86, 134);
            this.tbxMoneyLow.MaxLength = 30;
            this.tbxMoneyLow.Multiline = true;
            this.tbxMoneyLow.Name = "tbxMoneyLow";
            this.tbxMoneyLow.Size = new System.Drawing.Size(100, 26);
            this.tbxMoneyLow.TabIndex = 6;
            // 
            // tbxEndTime
            // 
            this.tbxEndTime.CustomFormat = "yyyy-MM-dd";
            this.tbxEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.tbxEndTime.Location = new System.Drawing.Point(211, 176);
            this.tbxEndTime.Name = "tbxEndTime";
            this.tbxEndTime.Size = new System.Drawing.Size(100, 23);
            this.tbxEndTime.TabIndex = 128;
            this.tbxEndTime.ValueChanged += new System.EventHandler(this.tbxEndTime_ValueChanged);
            // 
            // tbxStartTime
            // 
            this.tbxStartTime.CustomFormat = "yyyy-MM-dd";
            this.tbxStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.tbxStartTime.Location = new System.Drawing.Point(86, 176);
            this.tbxStartTime.Name = "tbxStartTime";
            this.tbxStartTime.Size = new System.Drawing.Size(100, 23);
            this.tbxStartTime.TabIndex = 129;
            this.tbxStartTime.Value = new System.DateTime(2021, 3, 1, 19, 9, 13, 0);
            this.tbxStartTime.ValueChanged += new System.EventHandler(this.tbxStartTime_ValueChanged);
            // 
            // lblCencel
            // 
            this.lblCencel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblCencel.BackColor = System.Drawing.Color.White;
            this.lblCencel.BorderColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblCencel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCencel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblCencel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblCencel.Location = new System.Drawing.Point(262, 221);
            this.lblCencel.Name = "lblCencel";
            this.lblCencel.Radius = 0;
            this.lblCencel.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblCencel.Size = new System.Drawing.Size(100, 30);
            this.lblCencel.TabIndex = 126;
            this.lblCencel.Text = "取消";
            this.lblCencel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCencel.Click += new System.EventHandler(this.lblCencel_Click);
            // 
            // lblSerch
            // 
            this.lblSerch.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblSerch.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblSerch.BorderColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblSerch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSerch.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblSerch.ForeColor = System.Drawing.Color.White;
            this.lblSerch.Location = new System.Drawing.Point(154, 221);
            this.lblSerch.Name = "lblSerch";
            this.lblSerch.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.None;
            this.lblSerch.Size = new System.Drawing.Size(100, 30);
            this.lblSerch.TabIndex = 125;
            this.lblSerch.Text = "搜索";
            this.lblSerch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSerch.Click += new System.EventHandler(this.lblSerch_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label16.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.label16.Location = new System.Drawing.Point(255, 55);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(92, 17);
            this.label16.TabIndex = 107;
            this.label16.Text = "采购执行单位：";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.label3.Location = new System.Drawing.Point(192, 181);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(13, 17);
            this.label3.TabIndex = 107;
            this.label3.Text = "-";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.label1.Location = new System.Drawing.Point(192, 140);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(13, 17);
            this.label1.TabIndex = 107;
            this.label1.Text = "-";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label12.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.label12.Location = new System.Drawing.Point(10, 140);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(80, 17);
            this.label12.TabIndex = 107;
            this.label12.Text = "金额（元）：";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.label10.Location = new System.Drawing.Point(22, 58);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(68, 17);
            this.label10.TabIndex = 107;
            this.label10.Text = "采购单位：";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbltel
            // 
            this.lbltel.AutoSize = true;
            this.lbltel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbltel.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lbltel.Location = new System.Drawing.Point(22, 17);
            this.lbltel.Name = "lbltel";
            this.lbltel.Size = new System.Drawing.Size(68, 17);
            this.lbltel.TabIndex = 107;
            this.lbltel.Text = "订单编号：";
            this.lbltel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.label4.Location = new System.Drawing.Point(279, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 17);
            this.label4.TabIndex = 113;
            this.label4.Text = "订单名称：";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbxMoneyMax
            // 
            this.tbxMoneyMax.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbxMoneyMax.Location = new System.Drawing.Point(211, 134);
            this.tbxMoneyMax.MaxLength = 30;
            this.tbxMoneyMax.Multiline = true;
            this.tbxMoneyMax.Name = "tbxMoneyMax";
            this.tbxMoneyMax.Size = new System.Drawing.Size(100, 26);
            this.tbxMoneyMax.TabIndex = 7;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label14.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.label14.Location = new System.Drawing.Point(22, 181);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(68, 17);
            this.label14.TabIndex = 110;
            this.label14.Text = "订单时间：";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.label2.Location = new System.Drawing.Point(22, 99);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 17);
            this.label2.TabIndex = 110;
            this.label2.Text = "采购方式：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // columnButtonRenderer1
            // 
            this.columnButtonRenderer1.ButtonPadding = new System.Drawing.Size(10, 10);
            this.columnButtonRenderer1.ButtonSize = new System.Drawing.Size(10, 10);
            this.columnButtonRenderer1.CanWrap = true;
            this.columnButtonRenderer1.CellVerticalAlignment = System.Drawing.StringAlignment.Center;
            this.columnButtonRenderer1.Offset = new System.Drawing.Size(3, 0);
            this.columnButtonRenderer1.UseGdiTextRendering = false;
            // 
            // desOperationRenderer
            // 
            this.desOperationRenderer.DescriptionColor = System.Drawing.Color.Red;
            this.desOperationRenderer.DescriptionFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.desOperationRenderer.Offset = new System.Drawing.Size(3, 0);
            this.desOperationRenderer.TitleColor = System.Drawing.Color.Blue;
            this.desOperationRenderer.TitleFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            // 
            // panelEx4
            // 
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx4.Controls.Add(this.lblSerio);
            this.panelEx4.Controls.Add(this.ctrlPaging);
            this.panelEx4.Controls.Add(this.lblRefresh);
            this.panelEx4.Controls.Add(this.ctrlSearch1);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx4.Location = new System.Drawing.Point(0, 0);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(1200, 50);
            this.panelEx4.TabIndex = 106;
            // 
            // lblSerio
            // 
            this.lblSerio.AutoEllipsis = true;
            this.lblSerio.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblSerio.Image = global::WELRITEC.ProcurementOrderManagement.Properties.Resources.gaojisousuo;
            this.lblSerio.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSerio.Location = new System.Drawing.Point(275, 17);
            this.lblSerio.Name = "lblSerio";
            this.lblSerio.Size = new System.Drawing.Size(73, 17);
            this.lblSerio.TabIndex = 19;
            this.lblSerio.Text = "高级查询";
            this.lblSerio.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSerio.Click += new System.EventHandler(this.lblSerio_Click);
            // 
            // ctrlPaging
            // 
            this.ctrlPaging.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlPaging.BackColor = System.Drawing.Color.White;
            this.ctrlPaging.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlPaging.Location = new System.Drawing.Point(925, 13);
            this.ctrlPaging.Name = "ctrlPaging";
            this.ctrlPaging.Size = new System.Drawing.Size(263, 24);
            this.ctrlPaging.TabIndex = 10;
            this.ctrlPaging.Visible = false;
            this.ctrlPaging.SizeChanged += new System.EventHandler(this.ctrlPaging_SizeChanged);
            // 
            // lblRefresh
            // 
            this.lblRefresh.AutoEllipsis = true;
            this.lblRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRefresh.Image = global::WELRITEC.ProcurementOrderManagement.Properties.Resources.refresh;
            this.lblRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRefresh.Location = new System.Drawing.Point(20, 17);
            this.lblRefresh.Name = "lblRefresh";
            this.lblRefresh.Size = new System.Drawing.Size(52, 17);
            this.lblRefresh.TabIndex = 3;
            this.lblRefresh.Text = "刷新";
            this.lblRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRefresh.Click += new System.EventHandler(this.lblRefresh_Click);
            // 
            // ctrlSearch1
            // 
            this.ctrlSearch1.BackColor = System.Drawing.Color.White;
            this.ctrlSearch1.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlSearch1.Location = new System.Drawing.Point(78, 11);
            this.ctrlSearch1.Name = "ctrlSearch1";
            this.ctrlSearch1.Padding = new System.Windows.Forms.Padding(1);
            this.ctrlSearch1.Size = new System.Drawing.Size(271, 28);
            this.ctrlSearch1.TabIndex = 20;
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlTop.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlTop.Controls.Add(this.pnlChange);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1200, 40);
            this.pnlTop.TabIndex = 107;
            // 
            // pnlChange
            // 
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.pnlChange.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlChange.Controls.Add(this.pnlInvint);
            this.pnlChange.Controls.Add(this.pnlBulletin);
            this.pnlChange.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlChange.Location = new System.Drawing.Point(0, 0);
            this.pnlChange.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlChange.Name = "pnlChange";
            this.pnlChange.Size = new System.Drawing.Size(221, 40);
            this.pnlChange.TabIndex = 10;
            // 
            // pnlInvint
            // 
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.pnlInvint.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlInvint.Controls.Add(this.pnlExB2);
            this.pnlInvint.Controls.Add(this.lblIdentifiedOver);
            this.pnlInvint.Location = new System.Drawing.Point(91, 1);
            this.pnlInvint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlInvint.Name = "pnlInvint";
            this.pnlInvint.Size = new System.Drawing.Size(82, 39);
            this.pnlInvint.TabIndex = 8;
            // 
            // pnlExB2
            // 
            tBorderRenderStyle8.LineColor = System.Drawing.Color.FromArgb(0, 91, 172);
            tBorderRenderStyle8.LineWidth = 1F;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowRightLine = false;
            this.pnlExB2.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlExB2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlExB2.Location = new System.Drawing.Point(0, 37);
            this.pnlExB2.Name = "pnlExB2";
            this.pnlExB2.Size = new System.Drawing.Size(82, 2);
            this.pnlExB2.TabIndex = 2;
            // 
            // lblIdentifiedOver
            // 
            this.lblIdentifiedOver.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblIdentifiedOver.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblIdentifiedOver.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblIdentifiedOver.Location = new System.Drawing.Point(1, 4);
            this.lblIdentifiedOver.Name = "lblIdentifiedOver";
            this.lblIdentifiedOver.Size = new System.Drawing.Size(80, 28);
            this.lblIdentifiedOver.TabIndex = 1;
            this.lblIdentifiedOver.Text = "已接单";
            this.lblIdentifiedOver.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblIdentifiedOver.Click += new System.EventHandler(this.lblIdentifiedOver_Click);
            // 
            // pnlBulletin
            // 
            tBorderRenderStyle9.LineWidth = 1F;
            tBorderRenderStyle9.ShowBottomLine = false;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowRightLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.pnlBulletin.BorderRenderStyle = tBorderRenderStyle9;
            this.pnlBulletin.Controls.Add(this.pnlExB1);
            this.pnlBulletin.Controls.Add(this.lblNoIdentified);
            this.pnlBulletin.Location = new System.Drawing.Point(1, 1);
            this.pnlBulletin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlBulletin.Name = "pnlBulletin";
            this.pnlBulletin.Size = new System.Drawing.Size(82, 39);
            this.pnlBulletin.TabIndex = 7;
            // 
            // pnlExB1
            // 
            tBorderRenderStyle10.LineColor = System.Drawing.Color.FromArgb(0, 91, 172);
            tBorderRenderStyle10.LineWidth = 1F;
            tBorderRenderStyle10.ShowLeftLine = false;
            tBorderRenderStyle10.ShowRightLine = false;
            this.pnlExB1.BorderRenderStyle = tBorderRenderStyle10;
            this.pnlExB1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlExB1.Location = new System.Drawing.Point(0, 37);
            this.pnlExB1.Name = "pnlExB1";
            this.pnlExB1.Size = new System.Drawing.Size(82, 2);
            this.pnlExB1.TabIndex = 2;
            // 
            // lblNoIdentified
            // 
            this.lblNoIdentified.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNoIdentified.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblNoIdentified.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblNoIdentified.Location = new System.Drawing.Point(1, 4);
            this.lblNoIdentified.Name = "lblNoIdentified";
            this.lblNoIdentified.Size = new System.Drawing.Size(80, 28);
            this.lblNoIdentified.TabIndex = 1;
            this.lblNoIdentified.Text = "待接单";
            this.lblNoIdentified.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNoIdentified.Click += new System.EventHandler(this.lblNoIdentified_Click);
            // 
            // cmsHasReceive
            // 
            this.cmsHasReceive.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsAll,
            this.cmsGetOver,
            this.cmsNoGet});
            this.cmsHasReceive.Name = "cmsHasReceive";
            this.cmsHasReceive.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.cmsHasReceive.Size = new System.Drawing.Size(113, 70);
            // 
            // cmsAll
            // 
            this.cmsAll.Name = "cmsAll";
            this.cmsAll.Size = new System.Drawing.Size(112, 22);
            this.cmsAll.Text = "全部";
            // 
            // cmsGetOver
            // 
            this.cmsGetOver.Name = "cmsGetOver";
            this.cmsGetOver.Size = new System.Drawing.Size(112, 22);
            this.cmsGetOver.Text = "已获取";
            this.cmsGetOver.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmsNoGet
            // 
            this.cmsNoGet.Name = "cmsNoGet";
            this.cmsNoGet.Size = new System.Drawing.Size(112, 22);
            this.cmsNoGet.Text = "未获取";
            // 
            // cmsTime
            // 
            this.cmsTime.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmsTime.Name = "cmsTime";
            this.cmsTime.Size = new System.Drawing.Size(61, 4);
            // 
            // pnlBackGroud
            // 
            tBorderRenderStyle11.LineWidth = 1F;
            tBorderRenderStyle11.ShowBottomLine = false;
            tBorderRenderStyle11.ShowLeftLine = false;
            tBorderRenderStyle11.ShowRightLine = false;
            tBorderRenderStyle11.ShowTopLine = false;
            this.pnlBackGroud.BorderRenderStyle = tBorderRenderStyle11;
            this.pnlBackGroud.Controls.Add(this.pnlMain);
            this.pnlBackGroud.Controls.Add(this.pnlTop);
            this.pnlBackGroud.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackGroud.Location = new System.Drawing.Point(0, 0);
            this.pnlBackGroud.Name = "pnlBackGroud";
            this.pnlBackGroud.Size = new System.Drawing.Size(1200, 717);
            this.pnlBackGroud.TabIndex = 0;
            // 
            // pnlMain
            // 
            tBorderRenderStyle12.LineWidth = 1F;
            tBorderRenderStyle12.ShowBottomLine = false;
            tBorderRenderStyle12.ShowLeftLine = false;
            tBorderRenderStyle12.ShowRightLine = false;
            tBorderRenderStyle12.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle12;
            this.pnlMain.Controls.Add(this.pnlSerch);
            this.pnlMain.Controls.Add(this.pnlShowMain);
            this.pnlMain.Controls.Add(this.panelEx4);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 40);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1200, 677);
            this.pnlMain.TabIndex = 11;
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
            // describedTaskRenderer1
            // 
            this.describedTaskRenderer1.DescriptionFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.describedTaskRenderer1.Offset = new System.Drawing.Size(3, 0);
            this.describedTaskRenderer1.TitleColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.describedTaskRenderer1.TitleFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            // 
            // FrmOrderManagement
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1200, 717);
            this.Controls.Add(this.pnlBackGroud);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmOrderManagement";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.FrmOrderManagement_Load);
            this.pnlShowMain.ResumeLayout(false);
            this.pnlLoading.ResumeLayout(false);
            this.pnlLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlNoData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picNoData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OlvOrderList)).EndInit();
            this.pnlSerch.ResumeLayout(false);
            this.pnlSerch.PerformLayout();
            this.panelEx4.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlChange.ResumeLayout(false);
            this.pnlInvint.ResumeLayout(false);
            this.pnlBulletin.ResumeLayout(false);
            this.cmsHasReceive.ResumeLayout(false);
            this.pnlBackGroud.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip cmsHasReceive;
        private System.Windows.Forms.ToolStripMenuItem cmsAll;
        private System.Windows.Forms.ToolStripMenuItem cmsGetOver;
        private System.Windows.Forms.ToolStripMenuItem cmsNoGet;
        private Comm.Controls.VCL.PanelRound pnlLoading;
        private System.Windows.Forms.Label lblRetry;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblLoadingText;
        private Comm.Controls.VCL.PanelEx pnlNoData;
        private System.Windows.Forms.PictureBox picNoData;
        private System.Windows.Forms.Label lblNoData;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private WELRITEC.FormBase.Controls.Paging.CtrlPaging ctrlPaging;
        private System.Windows.Forms.Label lblRefresh;
        private Comm.Controls.VCL.PanelEx pnlTop;
        private Comm.Controls.VCL.PanelEx pnlShowMain;
        private System.Windows.Forms.ContextMenuStrip cmsTime;
        private Comm.Controls.VCL.PanelEx pnlBackGroud;
        private ObjectListViewEx.TreeRendererEx treeRendererEx1;
        private ObjectListViewEx.DescribedTaskRenderer describedTaskRenderer1;
        private Comm.Controls.VCL.PanelEx pnlSerch;
        private Comm.Controls.VCL.LabelRound lblCencel;
        private Comm.Controls.VCL.LabelRound lblSerch;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox tbxAgentName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lbltel;
        private System.Windows.Forms.TextBox tbxOrderName;
        private System.Windows.Forms.TextBox tbxOrderNo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbxDepartName;
        private System.Windows.Forms.TextBox tbxMoneyMax;
        private System.Windows.Forms.TextBox tbxMoneyLow;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label2;
        protected internal System.Windows.Forms.DateTimePicker tbxEndTime;
        protected internal System.Windows.Forms.DateTimePicker tbxStartTime;
        private ObjectListViewEx.ObjectListView OlvOrderList;
        private ObjectListViewEx.OLVColumn olvTenderNo;
        private ObjectListViewEx.OLVColumn olvOrderName;
        private ObjectListViewEx.OLVColumn olvPurchasingUnit;
        private ObjectListViewEx.OLVColumn olvPerformUnit;
        private ObjectListViewEx.OLVColumn olvPurchaseWay;
        private ObjectListViewEx.OLVColumn olvOrderAmount;
        private ObjectListViewEx.OLVColumn olvOrderState;
        private ObjectListViewEx.OLVColumn olvCreateTime;
        private ObjectListViewEx.OLVColumn olvOperation;
        public ObjectListViewEx.HeaderFormatStyle headerFormatStyle2;
        protected internal Comm.Controls.VCL.PanelEx pnlChange;
        protected internal Comm.Controls.VCL.PanelEx pnlInvint;
        protected internal Comm.Controls.VCL.PanelEx pnlExB2;
        protected internal System.Windows.Forms.Label lblIdentifiedOver;
        protected internal Comm.Controls.VCL.PanelEx pnlBulletin;
        protected internal Comm.Controls.VCL.PanelEx pnlExB1;
        protected internal System.Windows.Forms.Label lblNoIdentified;
        private ObjectListViewEx.ColumnButtonRenderer columnButtonRenderer1;
        private ObjectListViewEx.DescribedTaskRenderer desOperationRenderer;
        private ObjectListViewEx.HotItemStyle hotItemStyle1;
        protected internal Comm.Controls.VCL.PanelEx pnlMain;
        protected internal System.Windows.Forms.Label lblSerio;
        private WELRITEC.FormBase.Controls.CtrlSearch ctrlSearch1;
        private System.Windows.Forms.ComboBox tbxTenderMethod;
    }
}
