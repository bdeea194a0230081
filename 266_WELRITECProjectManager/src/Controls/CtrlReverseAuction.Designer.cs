namespace WELRITEC.ProjectManager.Controls
{
    partial class CtrlReverseAuction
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
            // The offers' poll ends with the page (it would go on asking, and showing its failures).
            if (disposing && _IntervalTimer != null)
            {
                _IntervalTimer.Dispose();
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlReverseAuction));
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
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.olvPrjList = new ObjectListViewEx.ObjectListView();
            this.colEmpty = new ObjectListViewEx.OLVColumn();
            this.colIndex = new ObjectListViewEx.OLVColumn();
            this.colPlanNo = new ObjectListViewEx.OLVColumn();
            this.colDemandNo = new ObjectListViewEx.OLVColumn();
            this.colDeviceName = new ObjectListViewEx.OLVColumn();
            this.colSpecifications = new ObjectListViewEx.OLVColumn();
            this.colModel = new ObjectListViewEx.OLVColumn();
            this.colPurchaseNum = new ObjectListViewEx.OLVColumn();
            this.colUnit = new ObjectListViewEx.OLVColumn();
            this.colTenderArea = new ObjectListViewEx.OLVColumn();
            this.colPurchaseTime = new ObjectListViewEx.OLVColumn();
            this.colPurchaseTarget = new ObjectListViewEx.OLVColumn();
            this.colTenderNames = new ObjectListViewEx.OLVColumn();
            this.colPlanExecuteDeptName = new ObjectListViewEx.OLVColumn();
            this.colItemApprove = new ObjectListViewEx.OLVColumn();
            this.colTenderNature = new ObjectListViewEx.OLVColumn();
            this.colBuildPlace = new ObjectListViewEx.OLVColumn();
            this.colWordDate = new ObjectListViewEx.OLVColumn();
            this.colForcePlace = new ObjectListViewEx.OLVColumn();
            this.colServerDate = new ObjectListViewEx.OLVColumn();
            this.colPurchaseArea = new ObjectListViewEx.OLVColumn();
            this.colDemandOrgName = new ObjectListViewEx.OLVColumn();
            this.headerFormatStyle2 = new ObjectListViewEx.HeaderFormatStyle();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.panBidInfo = new System.Windows.Forms.Panel();
            this.panBidPrice = new Comm.Controls.VCL.PanelEx();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.panelEx6 = new Comm.Controls.VCL.PanelEx();
            this.flowLayoutPanAttachment = new System.Windows.Forms.FlowLayoutPanel();
            this.panelEx7 = new Comm.Controls.VCL.PanelEx();
            this.btnSelectFile = new System.Windows.Forms.Label();
            this.picAttachment = new System.Windows.Forms.PictureBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.txtTolprice = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSubmitPrice = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.labMoney = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.comBoxCurrency = new System.Windows.Forms.ComboBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.panBidCurrent = new Comm.Controls.VCL.PanelEx();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.panelEx14 = new Comm.Controls.VCL.PanelEx();
            this.panelAuctionBase = new Comm.Controls.VCL.PanelEx();
            this.label17 = new System.Windows.Forms.Label();
            this.panelEx8 = new Comm.Controls.VCL.PanelEx();
            this.labminDeratingRange = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.panelAuctionBasePrice = new Comm.Controls.VCL.PanelEx();
            this.label13 = new System.Windows.Forms.Label();
            this.panelEx11 = new Comm.Controls.VCL.PanelEx();
            this.txtBoxBasePrice = new System.Windows.Forms.Label();
            this.labCurrencyUnit2 = new System.Windows.Forms.Label();
            this.panelCurrentRanking = new Comm.Controls.VCL.PanelEx();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.panelEx9 = new Comm.Controls.VCL.PanelEx();
            this.lblCurrentRanking = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.panStatus = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labBidStatus = new System.Windows.Forms.Label();
            this.pnlUpload = new System.Windows.Forms.Panel();
            this.lblRemainingTime = new System.Windows.Forms.Label();
            this.lblSpeed = new System.Windows.Forms.Label();
            this.lblFileSize = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.progressBarDownLoad = new System.Windows.Forms.ProgressBar();
            this.panHistoryInfo = new Comm.Controls.VCL.PanelEx();
            this.panelEx5 = new Comm.Controls.VCL.PanelEx();
            this.olvBidHistory = new ObjectListViewEx.ObjectListView();
            this.colFill = new ObjectListViewEx.OLVColumn();
            this.colBidPrice = new ObjectListViewEx.OLVColumn();
            this.colBidTime = new ObjectListViewEx.OLVColumn();
            this.colBidFiles = new ObjectListViewEx.OLVColumn();
            this.panel11 = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.panBid = new Comm.Controls.VCL.PanelEx();
            this.panGoodsInfo = new Comm.Controls.VCL.PanelEx();
            this.panelEx2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvPrjList)).BeginInit();
            this.panel6.SuspendLayout();
            this.panBidInfo.SuspendLayout();
            this.panBidPrice.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panelEx6.SuspendLayout();
            this.panelEx7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAttachment)).BeginInit();
            this.panelEx3.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panBidCurrent.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.panelEx14.SuspendLayout();
            this.panelAuctionBase.SuspendLayout();
            this.panelEx8.SuspendLayout();
            this.panelAuctionBasePrice.SuspendLayout();
            this.panelEx11.SuspendLayout();
            this.panelCurrentRanking.SuspendLayout();
            this.panelEx9.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlUpload.SuspendLayout();
            this.panHistoryInfo.SuspendLayout();
            this.panelEx5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvBidHistory)).BeginInit();
            this.panel11.SuspendLayout();
            this.panBid.SuspendLayout();
            this.panGoodsInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            tBorderRenderStyle1.LineWidth = 1F;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx2.Controls.Add(this.olvPrjList);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(20, 45);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Padding = new System.Windows.Forms.Padding(1, 2, 2, 2);
            this.panelEx2.Size = new System.Drawing.Size(1168, 181);
            this.panelEx2.TabIndex = 84;
            // 
            // olvPrjList
            // 
            this.olvPrjList.AllowSelectNullItem = false;
            this.olvPrjList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvPrjList.CellEditActivation = ObjectListViewEx.ObjectListView.CellEditActivateMode.DoubleClick;
            this.olvPrjList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colEmpty,
            this.colIndex,
            this.colPlanNo,
            this.colDemandNo,
            this.colDeviceName,
            this.colSpecifications,
            this.colModel,
            this.colPurchaseNum,
            this.colUnit,
            this.colTenderArea,
            this.colPurchaseTime,
            this.colPurchaseTarget,
            this.colTenderNames,
            this.colPlanExecuteDeptName,
            this.colItemApprove,
            this.colTenderNature,
            this.colBuildPlace,
            this.colWordDate,
            this.colForcePlace,
            this.colServerDate,
            this.colPurchaseArea,
            this.colDemandOrgName});
            this.olvPrjList.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvPrjList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvPrjList.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvPrjList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
            this.olvPrjList.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.olvPrjList.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvPrjList.HeaderFormatStyle = this.headerFormatStyle2;
            this.olvPrjList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvPrjList.HeaderUsesThemes = false;
            this.olvPrjList.HideSelection = false;
            this.olvPrjList.HighlightBackgroundColor = System.Drawing.Color.White;
            this.olvPrjList.HighlightForegroundColor = System.Drawing.Color.RoyalBlue;
            this.olvPrjList.Location = new System.Drawing.Point(1, 2);
            this.olvPrjList.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.olvPrjList.MultiSelect = false;
            this.olvPrjList.Name = "olvPrjList";
            this.olvPrjList.OwnerDraw = true;
            this.olvPrjList.RowHeight = 35;
            this.olvPrjList.ShowGroups = false;
            this.olvPrjList.ShowItemToolTips = true;
            this.olvPrjList.ShowSortIndicators = false;
            this.olvPrjList.Size = new System.Drawing.Size(1165, 177);
            this.olvPrjList.TabIndex = 83;
            this.olvPrjList.UnfocusedHighlightBackgroundColor = System.Drawing.Color.White;
            this.olvPrjList.UnfocusedHighlightForegroundColor = System.Drawing.Color.RoyalBlue;
            this.olvPrjList.UseCompatibleStateImageBehavior = false;
            this.olvPrjList.UseHyperlinks = true;
            this.olvPrjList.View = System.Windows.Forms.View.Details;
            // 
            // colEmpty
            // 
            this.colEmpty.AspectName = "";
            this.colEmpty.AspectToStringFormat = "";
            this.colEmpty.CellPadding = null;
            this.colEmpty.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colEmpty.MaximumWidth = 0;
            this.colEmpty.MinimumWidth = 0;
            this.colEmpty.Text = "";
            this.colEmpty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colEmpty.Width = 0;
            // 
            // colIndex
            // 
            this.colIndex.AspectName = "Index";
            this.colIndex.CellPadding = null;
            this.colIndex.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colIndex.IsEditable = false;
            this.colIndex.MaximumWidth = 60;
            this.colIndex.MinimumWidth = 60;
            this.colIndex.Text = "序号";
            this.colIndex.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // colPlanNo
            // 
            this.colPlanNo.AspectName = "PlanNo";
            this.colPlanNo.CellPadding = null;
            this.colPlanNo.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colPlanNo.IsEditable = false;
            this.colPlanNo.Text = "执行计划单号";
            this.colPlanNo.Width = 119;
            // 
            // colDemandNo
            // 
            this.colDemandNo.AspectName = "DemandNo";
            this.colDemandNo.CellPadding = null;
            this.colDemandNo.FillsFreeSpace = true;
            this.colDemandNo.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colDemandNo.IsEditable = false;
            this.colDemandNo.MinimumWidth = 100;
            this.colDemandNo.Text = "需求计划单号";
            this.colDemandNo.Width = 100;
            // 
            // colDeviceName
            // 
            this.colDeviceName.AspectName = "DeviceName";
            this.colDeviceName.CellPadding = null;
            this.colDeviceName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colDeviceName.IsEditable = false;
            this.colDeviceName.Text = "品名";
            this.colDeviceName.Width = 150;
            // 
            // colSpecifications
            // 
            this.colSpecifications.AspectName = "Specifications";
            this.colSpecifications.CellPadding = null;
            this.colSpecifications.IsEditable = false;
            this.colSpecifications.Text = "规格";
            this.colSpecifications.Width = 98;
            // 
            // colModel
            // 
            this.colModel.AspectName = "Model";
            this.colModel.CellPadding = null;
            this.colModel.IsEditable = false;
            this.colModel.Text = "型号";
            this.colModel.Width = 98;
            // 
            // colPurchaseNum
            // 
            this.colPurchaseNum.AspectName = "PurchaseNum";
            this.colPurchaseNum.CellPadding = null;
            this.colPurchaseNum.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colPurchaseNum.IsEditable = false;
            this.colPurchaseNum.MinimumWidth = 60;
            this.colPurchaseNum.Text = "需求数量";
            this.colPurchaseNum.Width = 80;
            // 
            // colUnit
            // 
            this.colUnit.AspectName = "Unit";
            this.colUnit.CellPadding = null;
            this.colUnit.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colUnit.IsEditable = false;
            this.colUnit.Text = "计量单位";
            this.colUnit.Width = 80;
            // 
            // colTenderArea
            // 
            this.colTenderArea.AspectName = "TenderArea";
            this.colTenderArea.CellPadding = null;
            this.colTenderArea.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colTenderArea.IsEditable = false;
            this.colTenderArea.Text = "交货地点";
            this.colTenderArea.Width = 150;
            // 
            // colPurchaseTime
            // 
            this.colPurchaseTime.AspectName = "PurchaseTimeToMinutes";
            this.colPurchaseTime.CellPadding = null;
            this.colPurchaseTime.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colPurchaseTime.IsEditable = false;
            this.colPurchaseTime.MinimumWidth = 100;
            this.colPurchaseTime.Text = "交货时间";
            this.colPurchaseTime.Width = 100;
            // 
            // colPurchaseTarget
            // 
            this.colPurchaseTarget.AspectName = "PurchaseTarget";
            this.colPurchaseTarget.CellPadding = null;
            this.colPurchaseTarget.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colPurchaseTarget.IsEditable = false;
            this.colPurchaseTarget.Text = "采购标的";
            this.colPurchaseTarget.Width = 150;
            // 
            // colTenderNames
            // 
            this.colTenderNames.AspectName = "TenderNames";
            this.colTenderNames.CellPadding = null;
            this.colTenderNames.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colTenderNames.Text = "项目名称";
            this.colTenderNames.Width = 120;
            // 
            // colPlanExecuteDeptName
            // 
            this.colPlanExecuteDeptName.AspectName = "PlanExecuteDeptName";
            this.colPlanExecuteDeptName.CellPadding = null;
            this.colPlanExecuteDeptName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colPlanExecuteDeptName.IsEditable = false;
            this.colPlanExecuteDeptName.Text = "执行计划部门";
            this.colPlanExecuteDeptName.Width = 68;
            // 
            // colItemApprove
            // 
            this.colItemApprove.AspectName = "ItemApprove";
            this.colItemApprove.CellPadding = null;
            this.colItemApprove.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colItemApprove.IsEditable = false;
            this.colItemApprove.Text = "立项批准";
            this.colItemApprove.Width = 120;
            // 
            // colTenderNature
            // 
            this.colTenderNature.AspectName = "TenderNature";
            this.colTenderNature.CellPadding = null;
            this.colTenderNature.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colTenderNature.IsEditable = false;
            this.colTenderNature.Text = "项目性质";
            this.colTenderNature.Width = 68;
            // 
            // colBuildPlace
            // 
            this.colBuildPlace.AspectName = "BuildPlace";
            this.colBuildPlace.CellPadding = null;
            this.colBuildPlace.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colBuildPlace.IsEditable = false;
            this.colBuildPlace.Text = "建设地点";
            this.colBuildPlace.Width = 160;
            // 
            // colWordDate
            // 
            this.colWordDate.AspectName = "WordDate";
            this.colWordDate.CellPadding = null;
            this.colWordDate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colWordDate.IsEditable = false;
            this.colWordDate.Text = "工期(月)";
            this.colWordDate.Width = 98;
            // 
            // colForcePlace
            // 
            this.colForcePlace.AspectName = "ForcePlace";
            this.colForcePlace.CellPadding = null;
            this.colForcePlace.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colForcePlace.Text = "实施地点";
            this.colForcePlace.Width = 120;
            // 
            // colServerDate
            // 
            this.colServerDate.AspectName = "ServerDate";
            this.colServerDate.CellPadding = null;
            this.colServerDate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colServerDate.IsEditable = false;
            this.colServerDate.Text = "服务期限(月)";
            this.colServerDate.Width = 68;
            // 
            // colPurchaseArea
            // 
            this.colPurchaseArea.AspectName = "PurchaseArea";
            this.colPurchaseArea.CellPadding = null;
            this.colPurchaseArea.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colPurchaseArea.IsEditable = false;
            this.colPurchaseArea.Text = "采购地点";
            this.colPurchaseArea.Width = 80;
            // 
            // colDemandOrgName
            // 
            this.colDemandOrgName.AspectName = "DemandOrgName";
            this.colDemandOrgName.CellPadding = null;
            this.colDemandOrgName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colDemandOrgName.IsEditable = false;
            this.colDemandOrgName.Text = "需求单位名称";
            this.colDemandOrgName.Width = 98;
            // 
            // headerFormatStyle2
            // 
            headerStateStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            headerStateStyle1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headerFormatStyle2.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            headerStateStyle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            headerStateStyle2.FrameColor = System.Drawing.Color.Red;
            this.headerFormatStyle2.Normal = headerStateStyle2;
            headerStateStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            headerStateStyle3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headerFormatStyle2.Pressed = headerStateStyle3;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.White;
            this.panel6.Controls.Add(this.panel9);
            this.panel6.Controls.Add(this.label4);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(20, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1168, 45);
            this.panel6.TabIndex = 83;
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(0)))));
            this.panel9.Location = new System.Drawing.Point(0, 22);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(4, 16);
            this.panel9.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.label4.Location = new System.Drawing.Point(7, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 19);
            this.label4.TabIndex = 1;
            this.label4.Text = "标的物信息";
            // 
            // panBidInfo
            // 
            this.panBidInfo.BackColor = System.Drawing.Color.White;
            this.panBidInfo.Controls.Add(this.panBidPrice);
            this.panBidInfo.Controls.Add(this.panBidCurrent);
            this.panBidInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panBidInfo.Location = new System.Drawing.Point(343, 0);
            this.panBidInfo.Name = "panBidInfo";
            this.panBidInfo.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.panBidInfo.Size = new System.Drawing.Size(845, 326);
            this.panBidInfo.TabIndex = 2;
            // 
            // panBidPrice
            // 
            this.panBidPrice.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panBidPrice.BorderRenderStyle = tBorderRenderStyle2;
            this.panBidPrice.Controls.Add(this.panelEx1);
            this.panBidPrice.Controls.Add(this.panel7);
            this.panBidPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panBidPrice.Location = new System.Drawing.Point(5, 119);
            this.panBidPrice.Name = "panBidPrice";
            this.panBidPrice.Padding = new System.Windows.Forms.Padding(2, 2, 0, 0);
            this.panBidPrice.Size = new System.Drawing.Size(840, 207);
            this.panBidPrice.TabIndex = 94;
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            tBorderRenderStyle3.LineWidth = 1F;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx1.Controls.Add(this.panelEx6);
            this.panelEx1.Controls.Add(this.label15);
            this.panelEx1.Controls.Add(this.label8);
            this.panelEx1.Controls.Add(this.panelEx3);
            this.panelEx1.Controls.Add(this.label2);
            this.panelEx1.Controls.Add(this.btnSubmitPrice);
            this.panelEx1.Controls.Add(this.label6);
            this.panelEx1.Controls.Add(this.labMoney);
            this.panelEx1.Controls.Add(this.label1);
            this.panelEx1.Controls.Add(this.comBoxCurrency);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(2, 47);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(2, 2, 0, 0);
            this.panelEx1.Size = new System.Drawing.Size(838, 160);
            this.panelEx1.TabIndex = 6;
            this.panelEx1.Click += new System.EventHandler(this.panelEx1_Click);
            // 
            // panelEx6
            // 
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            tBorderRenderStyle4.LineWidth = 1F;
            this.panelEx6.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx6.Controls.Add(this.flowLayoutPanAttachment);
            this.panelEx6.Controls.Add(this.panelEx7);
            this.panelEx6.Location = new System.Drawing.Point(84, 88);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx6.Size = new System.Drawing.Size(597, 35);
            this.panelEx6.TabIndex = 96;
            // 
            // flowLayoutPanAttachment
            // 
            this.flowLayoutPanAttachment.AutoScroll = true;
            this.flowLayoutPanAttachment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanAttachment.Location = new System.Drawing.Point(68, 1);
            this.flowLayoutPanAttachment.Name = "flowLayoutPanAttachment";
            this.flowLayoutPanAttachment.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.flowLayoutPanAttachment.Size = new System.Drawing.Size(528, 33);
            this.flowLayoutPanAttachment.TabIndex = 83;
            // 
            // panelEx7
            // 
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.panelEx7.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx7.Controls.Add(this.btnSelectFile);
            this.panelEx7.Controls.Add(this.picAttachment);
            this.panelEx7.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx7.Location = new System.Drawing.Point(1, 1);
            this.panelEx7.Name = "panelEx7";
            this.panelEx7.Size = new System.Drawing.Size(67, 33);
            this.panelEx7.TabIndex = 6;
            // 
            // btnSelectFile
            // 
            this.btnSelectFile.AutoSize = true;
            this.btnSelectFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelectFile.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSelectFile.ForeColor = System.Drawing.Color.RoyalBlue;
            this.btnSelectFile.Location = new System.Drawing.Point(27, 3);
            this.btnSelectFile.Name = "btnSelectFile";
            this.btnSelectFile.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.btnSelectFile.Size = new System.Drawing.Size(35, 24);
            this.btnSelectFile.TabIndex = 6;
            this.btnSelectFile.Text = "浏览";
            this.btnSelectFile.Click += new System.EventHandler(this.btnSelectFile_Click);
            // 
            // picAttachment
            // 
            this.picAttachment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picAttachment.Image = ((System.Drawing.Image)(resources.GetObject("picAttachment.Image")));
            this.picAttachment.Location = new System.Drawing.Point(7, 9);
            this.picAttachment.Name = "picAttachment";
            this.picAttachment.Size = new System.Drawing.Size(17, 17);
            this.picAttachment.TabIndex = 58;
            this.picAttachment.TabStop = false;
            this.picAttachment.Click += new System.EventHandler(this.btnSelectFile_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(55)))), ((int)(((byte)(48)))));
            this.label15.Location = new System.Drawing.Point(11, 41);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(13, 17);
            this.label15.TabIndex = 95;
            this.label15.Text = "*";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.label8.Location = new System.Drawing.Point(400, 40);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(44, 17);
            this.label8.TabIndex = 93;
            this.label8.Text = "大写：";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle6.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            tBorderRenderStyle6.LineWidth = 1F;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle6;
            this.panelEx3.Controls.Add(this.txtTolprice);
            this.panelEx3.Location = new System.Drawing.Point(182, 35);
            this.panelEx3.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Padding = new System.Windows.Forms.Padding(10, 1, 10, 1);
            this.panelEx3.Size = new System.Drawing.Size(172, 25);
            this.panelEx3.TabIndex = 24;
            // 
            // txtTolprice
            // 
            this.txtTolprice.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTolprice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTolprice.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTolprice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.txtTolprice.Location = new System.Drawing.Point(10, 1);
            this.txtTolprice.Margin = new System.Windows.Forms.Padding(0);
            this.txtTolprice.Name = "txtTolprice";
            this.txtTolprice.Size = new System.Drawing.Size(152, 22);
            this.txtTolprice.TabIndex = 1;
            this.txtTolprice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTolprice.TextChanged += new System.EventHandler(this.txtTolprice_TextChanged);
            this.txtTolprice.Enter += new System.EventHandler(this.txtTolprice_Enter);
            this.txtTolprice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTolprice_KeyPress);
            this.txtTolprice.Leave += new System.EventHandler(this.txtTolprice_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.label2.Location = new System.Drawing.Point(359, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(20, 17);
            this.label2.TabIndex = 0;
            this.label2.Text = "元";
            // 
            // btnSubmitPrice
            // 
            this.btnSubmitPrice.BackColor = System.Drawing.Color.Transparent;
            this.btnSubmitPrice.BackgroundImage = global::WELRITEC.ProjectManager.Properties.Resources.apply;
            this.btnSubmitPrice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSubmitPrice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSubmitPrice.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnSubmitPrice.FlatAppearance.BorderSize = 0;
            this.btnSubmitPrice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSubmitPrice.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSubmitPrice.ForeColor = System.Drawing.Color.White;
            this.btnSubmitPrice.Location = new System.Drawing.Point(589, 38);
            this.btnSubmitPrice.Name = "btnSubmitPrice";
            this.btnSubmitPrice.Size = new System.Drawing.Size(91, 28);
            this.btnSubmitPrice.TabIndex = 3;
            this.btnSubmitPrice.Text = "提交报价";
            this.btnSubmitPrice.UseVisualStyleBackColor = false;
            this.btnSubmitPrice.Click += new System.EventHandler(this.btnSubmitPrice_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.label6.Location = new System.Drawing.Point(23, 96);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 17);
            this.label6.TabIndex = 0;
            this.label6.Text = "报价文件";
            // 
            // labMoney
            // 
            this.labMoney.AutoSize = true;
            this.labMoney.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labMoney.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(55)))), ((int)(((byte)(48)))));
            this.labMoney.Location = new System.Drawing.Point(442, 40);
            this.labMoney.Name = "labMoney";
            this.labMoney.Size = new System.Drawing.Size(44, 17);
            this.labMoney.TabIndex = 4;
            this.labMoney.Text = "零元整";
            this.labMoney.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.label1.Location = new System.Drawing.Point(23, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "报价总价";
            // 
            // comBoxCurrency
            // 
            this.comBoxCurrency.BackColor = System.Drawing.Color.White;
            this.comBoxCurrency.Enabled = false;
            this.comBoxCurrency.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comBoxCurrency.FormattingEnabled = true;
            this.comBoxCurrency.Items.AddRange(new object[] {
            "人民币",
            "美元"});
            this.comBoxCurrency.Location = new System.Drawing.Point(84, 35);
            this.comBoxCurrency.Name = "comBoxCurrency";
            this.comBoxCurrency.Size = new System.Drawing.Size(88, 25);
            this.comBoxCurrency.TabIndex = 2;
            this.comBoxCurrency.SelectedIndexChanged += new System.EventHandler(this.comBoxCurrency_SelectedIndexChanged);
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.White;
            this.panel7.Controls.Add(this.panel8);
            this.panel7.Controls.Add(this.label3);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(2, 2);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(838, 45);
            this.panel7.TabIndex = 7;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(0)))));
            this.panel8.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel8.Location = new System.Drawing.Point(0, 22);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(4, 16);
            this.panel8.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.label3.Location = new System.Drawing.Point(7, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 19);
            this.label3.TabIndex = 0;
            this.label3.Text = "报价";
            // 
            // panBidCurrent
            // 
            this.panBidCurrent.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle7.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.panBidCurrent.BorderRenderStyle = tBorderRenderStyle7;
            this.panBidCurrent.Controls.Add(this.panelEx4);
            this.panBidCurrent.Controls.Add(this.panel2);
            this.panBidCurrent.Dock = System.Windows.Forms.DockStyle.Top;
            this.panBidCurrent.Location = new System.Drawing.Point(5, 0);
            this.panBidCurrent.Name = "panBidCurrent";
            this.panBidCurrent.Padding = new System.Windows.Forms.Padding(2, 2, 0, 0);
            this.panBidCurrent.Size = new System.Drawing.Size(840, 119);
            this.panBidCurrent.TabIndex = 93;
            // 
            // panelEx4
            // 
            this.panelEx4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            tBorderRenderStyle8.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            tBorderRenderStyle8.LineWidth = 1F;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle8;
            this.panelEx4.Controls.Add(this.panelEx14);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx4.Location = new System.Drawing.Point(2, 47);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.panelEx4.Size = new System.Drawing.Size(838, 72);
            this.panelEx4.TabIndex = 8;
            // 
            // panelEx14
            // 
            this.panelEx14.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle9.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            tBorderRenderStyle9.LineWidth = 1F;
            tBorderRenderStyle9.ShowBottomLine = false;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowRightLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.panelEx14.BorderRenderStyle = tBorderRenderStyle9;
            this.panelEx14.Controls.Add(this.panelAuctionBase);
            this.panelEx14.Controls.Add(this.panelAuctionBasePrice);
            this.panelEx14.Controls.Add(this.panelCurrentRanking);
            this.panelEx14.Location = new System.Drawing.Point(14, 19);
            this.panelEx14.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.panelEx14.Name = "panelEx14";
            this.panelEx14.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.panelEx14.Size = new System.Drawing.Size(615, 39);
            this.panelEx14.TabIndex = 44;
            // 
            // panelAuctionBase
            // 
            this.panelAuctionBase.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle10.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            tBorderRenderStyle10.LineWidth = 1F;
            tBorderRenderStyle10.ShowBottomLine = false;
            tBorderRenderStyle10.ShowLeftLine = false;
            tBorderRenderStyle10.ShowRightLine = false;
            tBorderRenderStyle10.ShowTopLine = false;
            this.panelAuctionBase.BorderRenderStyle = tBorderRenderStyle10;
            this.panelAuctionBase.Controls.Add(this.label17);
            this.panelAuctionBase.Controls.Add(this.panelEx8);
            this.panelAuctionBase.Controls.Add(this.label11);
            this.panelAuctionBase.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelAuctionBase.Location = new System.Drawing.Point(380, 2);
            this.panelAuctionBase.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.panelAuctionBase.Name = "panelAuctionBase";
            this.panelAuctionBase.Padding = new System.Windows.Forms.Padding(10, 1, 10, 1);
            this.panelAuctionBase.Size = new System.Drawing.Size(233, 35);
            this.panelAuctionBase.TabIndex = 44;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.label17.Location = new System.Drawing.Point(13, 10);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(44, 17);
            this.label17.TabIndex = 36;
            this.label17.Text = "基准数";
            // 
            // panelEx8
            // 
            this.panelEx8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            tBorderRenderStyle11.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            tBorderRenderStyle11.LineWidth = 1F;
            this.panelEx8.BorderRenderStyle = tBorderRenderStyle11;
            this.panelEx8.Controls.Add(this.labminDeratingRange);
            this.panelEx8.Location = new System.Drawing.Point(61, 5);
            this.panelEx8.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.panelEx8.Name = "panelEx8";
            this.panelEx8.Padding = new System.Windows.Forms.Padding(10, 1, 10, 1);
            this.panelEx8.Size = new System.Drawing.Size(117, 25);
            this.panelEx8.TabIndex = 37;
            // 
            // labminDeratingRange
            // 
            this.labminDeratingRange.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labminDeratingRange.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.labminDeratingRange.Location = new System.Drawing.Point(1, 2);
            this.labminDeratingRange.Name = "labminDeratingRange";
            this.labminDeratingRange.Size = new System.Drawing.Size(115, 20);
            this.labminDeratingRange.TabIndex = 1;
            this.labminDeratingRange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.label11.Location = new System.Drawing.Point(181, 10);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(20, 17);
            this.label11.TabIndex = 38;
            this.label11.Text = "元";
            // 
            // panelAuctionBasePrice
            // 
            this.panelAuctionBasePrice.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle12.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            tBorderRenderStyle12.LineWidth = 1F;
            tBorderRenderStyle12.ShowBottomLine = false;
            tBorderRenderStyle12.ShowLeftLine = false;
            tBorderRenderStyle12.ShowRightLine = false;
            tBorderRenderStyle12.ShowTopLine = false;
            this.panelAuctionBasePrice.BorderRenderStyle = tBorderRenderStyle12;
            this.panelAuctionBasePrice.Controls.Add(this.label13);
            this.panelAuctionBasePrice.Controls.Add(this.panelEx11);
            this.panelAuctionBasePrice.Controls.Add(this.labCurrencyUnit2);
            this.panelAuctionBasePrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelAuctionBasePrice.Location = new System.Drawing.Point(172, 2);
            this.panelAuctionBasePrice.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.panelAuctionBasePrice.Name = "panelAuctionBasePrice";
            this.panelAuctionBasePrice.Padding = new System.Windows.Forms.Padding(10, 1, 10, 1);
            this.panelAuctionBasePrice.Size = new System.Drawing.Size(208, 35);
            this.panelAuctionBasePrice.TabIndex = 43;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.label13.Location = new System.Drawing.Point(9, 10);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(44, 17);
            this.label13.TabIndex = 39;
            this.label13.Text = "起拍价";
            // 
            // panelEx11
            // 
            this.panelEx11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            tBorderRenderStyle13.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            tBorderRenderStyle13.LineWidth = 1F;
            this.panelEx11.BorderRenderStyle = tBorderRenderStyle13;
            this.panelEx11.Controls.Add(this.txtBoxBasePrice);
            this.panelEx11.Location = new System.Drawing.Point(57, 4);
            this.panelEx11.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.panelEx11.Name = "panelEx11";
            this.panelEx11.Padding = new System.Windows.Forms.Padding(10, 1, 10, 1);
            this.panelEx11.Size = new System.Drawing.Size(117, 25);
            this.panelEx11.TabIndex = 40;
            // 
            // txtBoxBasePrice
            // 
            this.txtBoxBasePrice.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtBoxBasePrice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.txtBoxBasePrice.Location = new System.Drawing.Point(1, 3);
            this.txtBoxBasePrice.Name = "txtBoxBasePrice";
            this.txtBoxBasePrice.Size = new System.Drawing.Size(115, 20);
            this.txtBoxBasePrice.TabIndex = 1;
            this.txtBoxBasePrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labCurrencyUnit2
            // 
            this.labCurrencyUnit2.AutoSize = true;
            this.labCurrencyUnit2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labCurrencyUnit2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.labCurrencyUnit2.Location = new System.Drawing.Point(176, 10);
            this.labCurrencyUnit2.Name = "labCurrencyUnit2";
            this.labCurrencyUnit2.Size = new System.Drawing.Size(20, 17);
            this.labCurrencyUnit2.TabIndex = 41;
            this.labCurrencyUnit2.Text = "元";
            // 
            // panelCurrentRanking
            // 
            this.panelCurrentRanking.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle14.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            tBorderRenderStyle14.LineWidth = 1F;
            tBorderRenderStyle14.ShowBottomLine = false;
            tBorderRenderStyle14.ShowLeftLine = false;
            tBorderRenderStyle14.ShowRightLine = false;
            tBorderRenderStyle14.ShowTopLine = false;
            this.panelCurrentRanking.BorderRenderStyle = tBorderRenderStyle14;
            this.panelCurrentRanking.Controls.Add(this.label10);
            this.panelCurrentRanking.Controls.Add(this.label12);
            this.panelCurrentRanking.Controls.Add(this.panelEx9);
            this.panelCurrentRanking.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelCurrentRanking.Location = new System.Drawing.Point(0, 2);
            this.panelCurrentRanking.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.panelCurrentRanking.Name = "panelCurrentRanking";
            this.panelCurrentRanking.Padding = new System.Windows.Forms.Padding(10, 1, 10, 1);
            this.panelCurrentRanking.Size = new System.Drawing.Size(172, 35);
            this.panelCurrentRanking.TabIndex = 42;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.label10.Location = new System.Drawing.Point(13, 10);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(56, 17);
            this.label10.TabIndex = 1;
            this.label10.Text = "我的排名";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.label12.Location = new System.Drawing.Point(128, 10);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(20, 17);
            this.label12.TabIndex = 34;
            this.label12.Text = "名";
            // 
            // panelEx9
            // 
            this.panelEx9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            tBorderRenderStyle15.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            tBorderRenderStyle15.LineWidth = 1F;
            this.panelEx9.BorderRenderStyle = tBorderRenderStyle15;
            this.panelEx9.Controls.Add(this.lblCurrentRanking);
            this.panelEx9.Location = new System.Drawing.Point(72, 5);
            this.panelEx9.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.panelEx9.Name = "panelEx9";
            this.panelEx9.Padding = new System.Windows.Forms.Padding(10, 1, 10, 1);
            this.panelEx9.Size = new System.Drawing.Size(53, 25);
            this.panelEx9.TabIndex = 35;
            // 
            // lblCurrentRanking
            // 
            this.lblCurrentRanking.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCurrentRanking.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblCurrentRanking.Location = new System.Drawing.Point(1, 2);
            this.lblCurrentRanking.Name = "lblCurrentRanking";
            this.lblCurrentRanking.Size = new System.Drawing.Size(50, 20);
            this.lblCurrentRanking.TabIndex = 1;
            this.lblCurrentRanking.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.label14);
            this.panel2.Controls.Add(this.panel10);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(2, 2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(838, 45);
            this.panel2.TabIndex = 8;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(0)))));
            this.panel1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel1.Location = new System.Drawing.Point(0, 22);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(4, 16);
            this.panel1.TabIndex = 1;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.label14.Location = new System.Drawing.Point(7, 21);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(65, 19);
            this.label14.TabIndex = 0;
            this.label14.Text = "最新报价";
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(0)))));
            this.panel10.Controls.Add(this.panel3);
            this.panel10.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel10.Location = new System.Drawing.Point(0, 22);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(4, 16);
            this.panel10.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(0)))));
            this.panel3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(4, 16);
            this.panel3.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.label9.Location = new System.Drawing.Point(7, 21);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 19);
            this.label9.TabIndex = 0;
            this.label9.Text = "最新报价";
            // 
            // panStatus
            // 
            this.panStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(246)))), ((int)(((byte)(225)))));
            this.panStatus.Controls.Add(this.pictureBox1);
            this.panStatus.Controls.Add(this.labBidStatus);
            this.panStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.panStatus.Location = new System.Drawing.Point(0, 0);
            this.panStatus.Name = "panStatus";
            this.panStatus.Padding = new System.Windows.Forms.Padding(1);
            this.panStatus.Size = new System.Drawing.Size(1208, 36);
            this.panStatus.TabIndex = 4;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::WELRITEC.ProjectManager.Properties.Resources.info;
            this.pictureBox1.Location = new System.Drawing.Point(19, 7);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 24);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 91;
            this.pictureBox1.TabStop = false;
            // 
            // labBidStatus
            // 
            this.labBidStatus.AutoSize = true;
            this.labBidStatus.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labBidStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(148)))), ((int)(((byte)(18)))));
            this.labBidStatus.Location = new System.Drawing.Point(46, 11);
            this.labBidStatus.Name = "labBidStatus";
            this.labBidStatus.Size = new System.Drawing.Size(56, 17);
            this.labBidStatus.TabIndex = 2;
            this.labBidStatus.Text = "竞价信息";
            // 
            // pnlUpload
            // 
            this.pnlUpload.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.pnlUpload.Controls.Add(this.lblRemainingTime);
            this.pnlUpload.Controls.Add(this.lblSpeed);
            this.pnlUpload.Controls.Add(this.lblFileSize);
            this.pnlUpload.Controls.Add(this.label5);
            this.pnlUpload.Controls.Add(this.progressBarDownLoad);
            this.pnlUpload.Location = new System.Drawing.Point(340, 340);
            this.pnlUpload.Name = "pnlUpload";
            this.pnlUpload.Size = new System.Drawing.Size(455, 124);
            this.pnlUpload.TabIndex = 87;
            this.pnlUpload.Visible = false;
            // 
            // lblRemainingTime
            // 
            this.lblRemainingTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRemainingTime.AutoEllipsis = true;
            this.lblRemainingTime.BackColor = System.Drawing.Color.Transparent;
            this.lblRemainingTime.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRemainingTime.ForeColor = System.Drawing.Color.White;
            this.lblRemainingTime.Location = new System.Drawing.Point(314, 89);
            this.lblRemainingTime.Name = "lblRemainingTime";
            this.lblRemainingTime.Size = new System.Drawing.Size(135, 14);
            this.lblRemainingTime.TabIndex = 28;
            this.lblRemainingTime.Text = "剩余时间：";
            // 
            // lblSpeed
            // 
            this.lblSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSpeed.AutoSize = true;
            this.lblSpeed.BackColor = System.Drawing.Color.Transparent;
            this.lblSpeed.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSpeed.ForeColor = System.Drawing.Color.White;
            this.lblSpeed.Location = new System.Drawing.Point(169, 90);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new System.Drawing.Size(77, 14);
            this.lblSpeed.TabIndex = 27;
            this.lblSpeed.Text = "上传速度：";
            // 
            // lblFileSize
            // 
            this.lblFileSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFileSize.AutoSize = true;
            this.lblFileSize.BackColor = System.Drawing.Color.Transparent;
            this.lblFileSize.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFileSize.ForeColor = System.Drawing.Color.White;
            this.lblFileSize.Location = new System.Drawing.Point(23, 89);
            this.lblFileSize.Name = "lblFileSize";
            this.lblFileSize.Size = new System.Drawing.Size(77, 14);
            this.lblFileSize.TabIndex = 26;
            this.lblFileSize.Text = "文件大小：";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoEllipsis = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("宋体", 10F);
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(20, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(407, 19);
            this.label5.TabIndex = 23;
            this.label5.Text = "正提交报价信息....";
            // 
            // progressBarDownLoad
            // 
            this.progressBarDownLoad.ForeColor = System.Drawing.Color.RoyalBlue;
            this.progressBarDownLoad.Location = new System.Drawing.Point(23, 54);
            this.progressBarDownLoad.Name = "progressBarDownLoad";
            this.progressBarDownLoad.Size = new System.Drawing.Size(409, 10);
            this.progressBarDownLoad.TabIndex = 22;
            // 
            // panHistoryInfo
            // 
            this.panHistoryInfo.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle16.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            tBorderRenderStyle16.LineWidth = 1F;
            tBorderRenderStyle16.ShowBottomLine = false;
            tBorderRenderStyle16.ShowLeftLine = false;
            tBorderRenderStyle16.ShowRightLine = false;
            tBorderRenderStyle16.ShowTopLine = false;
            this.panHistoryInfo.BorderRenderStyle = tBorderRenderStyle16;
            this.panHistoryInfo.Controls.Add(this.panelEx5);
            this.panHistoryInfo.Controls.Add(this.panel11);
            this.panHistoryInfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.panHistoryInfo.Location = new System.Drawing.Point(20, 0);
            this.panHistoryInfo.Name = "panHistoryInfo";
            this.panHistoryInfo.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.panHistoryInfo.Size = new System.Drawing.Size(323, 326);
            this.panHistoryInfo.TabIndex = 85;
            // 
            // panelEx5
            // 
            this.panelEx5.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle17.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            tBorderRenderStyle17.LineWidth = 1F;
            this.panelEx5.BorderRenderStyle = tBorderRenderStyle17;
            this.panelEx5.Controls.Add(this.olvBidHistory);
            this.panelEx5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx5.Location = new System.Drawing.Point(0, 47);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Padding = new System.Windows.Forms.Padding(2);
            this.panelEx5.Size = new System.Drawing.Size(323, 279);
            this.panelEx5.TabIndex = 86;
            // 
            // olvBidHistory
            // 
            this.olvBidHistory.AllowSelectNullItem = false;
            this.olvBidHistory.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvBidHistory.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colFill,
            this.colBidPrice,
            this.colBidTime,
            this.colBidFiles});
            this.olvBidHistory.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvBidHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvBidHistory.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvBidHistory.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
            this.olvBidHistory.GridLineStyle.HasLeftLine = false;
            this.olvBidHistory.GridLineStyle.HasRightLine = false;
            this.olvBidHistory.GridLineStyle.HasTopLine = false;
            this.olvBidHistory.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.olvBidHistory.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvBidHistory.HeaderFormatStyle = this.headerFormatStyle2;
            this.olvBidHistory.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvBidHistory.HeaderUsesThemes = false;
            this.olvBidHistory.HeaderWordWrap = true;
            this.olvBidHistory.HideSelection = false;
            this.olvBidHistory.HighlightBackgroundColor = System.Drawing.Color.White;
            this.olvBidHistory.HighlightForegroundColor = System.Drawing.Color.RoyalBlue;
            this.olvBidHistory.Location = new System.Drawing.Point(2, 2);
            this.olvBidHistory.MultiSelect = false;
            this.olvBidHistory.Name = "olvBidHistory";
            this.olvBidHistory.OwnerDraw = true;
            this.olvBidHistory.RowHeight = 35;
            this.olvBidHistory.Scrollable = false;
            this.olvBidHistory.ShowGroups = false;
            this.olvBidHistory.ShowItemToolTips = true;
            this.olvBidHistory.ShowSortIndicators = false;
            this.olvBidHistory.Size = new System.Drawing.Size(319, 275);
            this.olvBidHistory.TabIndex = 82;
            this.olvBidHistory.UnfocusedHighlightBackgroundColor = System.Drawing.Color.White;
            this.olvBidHistory.UnfocusedHighlightForegroundColor = System.Drawing.Color.RoyalBlue;
            this.olvBidHistory.UseCompatibleStateImageBehavior = false;
            this.olvBidHistory.UseHyperlinks = true;
            this.olvBidHistory.View = System.Windows.Forms.View.Details;
            this.olvBidHistory.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvBidHistory_CellClick);
            this.olvBidHistory.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.olvBidHistory_CellOver);
            this.olvBidHistory.MouseEnter += new System.EventHandler(this.olvBidHistory_MouseEnter);
            this.olvBidHistory.MouseLeave += new System.EventHandler(this.olvBidHistory_MouseLeave);
            // 
            // colFill
            // 
            this.colFill.AspectName = "";
            this.colFill.AspectToStringFormat = "";
            this.colFill.CellPadding = null;
            this.colFill.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colFill.MaximumWidth = 1;
            this.colFill.MinimumWidth = 1;
            this.colFill.Text = "";
            this.colFill.Width = 1;
            // 
            // colBidPrice
            // 
            this.colBidPrice.AspectName = "BidPrice";
            this.colBidPrice.CellPadding = null;
            this.colBidPrice.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colBidPrice.Text = "报价(元)";
            this.colBidPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colBidPrice.Width = 100;
            // 
            // colBidTime
            // 
            this.colBidTime.AspectName = "BidPriceDateTimeTominute";
            this.colBidTime.CellPadding = null;
            this.colBidTime.FillsFreeSpace = true;
            this.colBidTime.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colBidTime.Text = "报价时间";
            this.colBidTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colBidTime.Width = 150;
            // 
            // colBidFiles
            // 
            this.colBidFiles.AspectName = "SubjectSize";
            this.colBidFiles.CellPadding = null;
            this.colBidFiles.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colBidFiles.Text = "报价详情";
            this.colBidFiles.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colBidFiles.Width = 80;
            // 
            // panel11
            // 
            this.panel11.BackColor = System.Drawing.Color.White;
            this.panel11.Controls.Add(this.panel12);
            this.panel11.Controls.Add(this.label7);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel11.Location = new System.Drawing.Point(0, 2);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(323, 45);
            this.panel11.TabIndex = 86;
            // 
            // panel12
            // 
            this.panel12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(0)))));
            this.panel12.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel12.Location = new System.Drawing.Point(0, 22);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(4, 16);
            this.panel12.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.label7.Location = new System.Drawing.Point(7, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 19);
            this.label7.TabIndex = 0;
            this.label7.Text = "历史报价";
            // 
            // panBid
            // 
            this.panBid.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle18.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            tBorderRenderStyle18.LineWidth = 1F;
            tBorderRenderStyle18.ShowBottomLine = false;
            tBorderRenderStyle18.ShowLeftLine = false;
            tBorderRenderStyle18.ShowRightLine = false;
            tBorderRenderStyle18.ShowTopLine = false;
            this.panBid.BorderRenderStyle = tBorderRenderStyle18;
            this.panBid.Controls.Add(this.panBidInfo);
            this.panBid.Controls.Add(this.panHistoryInfo);
            this.panBid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panBid.Location = new System.Drawing.Point(0, 36);
            this.panBid.Name = "panBid";
            this.panBid.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.panBid.Size = new System.Drawing.Size(1208, 326);
            this.panBid.TabIndex = 86;
            // 
            // panGoodsInfo
            // 
            this.panGoodsInfo.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle19.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            tBorderRenderStyle19.LineWidth = 1F;
            tBorderRenderStyle19.ShowBottomLine = false;
            tBorderRenderStyle19.ShowLeftLine = false;
            tBorderRenderStyle19.ShowRightLine = false;
            tBorderRenderStyle19.ShowTopLine = false;
            this.panGoodsInfo.BorderRenderStyle = tBorderRenderStyle19;
            this.panGoodsInfo.Controls.Add(this.panelEx2);
            this.panGoodsInfo.Controls.Add(this.panel6);
            this.panGoodsInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panGoodsInfo.Location = new System.Drawing.Point(0, 362);
            this.panGoodsInfo.Name = "panGoodsInfo";
            this.panGoodsInfo.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.panGoodsInfo.Size = new System.Drawing.Size(1208, 226);
            this.panGoodsInfo.TabIndex = 85;
            // 
            // CtrlReverseAuction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlUpload);
            this.Controls.Add(this.panGoodsInfo);
            this.Controls.Add(this.panBid);
            this.Controls.Add(this.panStatus);
            this.Name = "CtrlReverseAuction";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.Size = new System.Drawing.Size(1208, 593);
            this.panelEx2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvPrjList)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panBidInfo.ResumeLayout(false);
            this.panBidPrice.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.panelEx6.ResumeLayout(false);
            this.panelEx7.ResumeLayout(false);
            this.panelEx7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAttachment)).EndInit();
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panBidCurrent.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            this.panelEx14.ResumeLayout(false);
            this.panelAuctionBase.ResumeLayout(false);
            this.panelAuctionBase.PerformLayout();
            this.panelEx8.ResumeLayout(false);
            this.panelAuctionBasePrice.ResumeLayout(false);
            this.panelAuctionBasePrice.PerformLayout();
            this.panelEx11.ResumeLayout(false);
            this.panelCurrentRanking.ResumeLayout(false);
            this.panelCurrentRanking.PerformLayout();
            this.panelEx9.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panStatus.ResumeLayout(false);
            this.panStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlUpload.ResumeLayout(false);
            this.pnlUpload.PerformLayout();
            this.panHistoryInfo.ResumeLayout(false);
            this.panelEx5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvBidHistory)).EndInit();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panBid.ResumeLayout(false);
            this.panGoodsInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panBidInfo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtTolprice;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comBoxCurrency;
        private System.Windows.Forms.Button btnSubmitPrice;
        private System.Windows.Forms.Panel panStatus;
        private System.Windows.Forms.Label labBidStatus;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labMoney;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel7;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label label3;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private System.Windows.Forms.Label label8;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Label label9;
        private Comm.Controls.VCL.PanelEx panHistoryInfo;
        private ObjectListViewEx.ObjectListView olvBidHistory;
        private ObjectListViewEx.OLVColumn colFill;
        private ObjectListViewEx.OLVColumn colBidPrice;
        private ObjectListViewEx.OLVColumn colBidTime;
        private ObjectListViewEx.OLVColumn colBidFiles;
        private Comm.Controls.VCL.PanelEx panBid;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Label label7;
        private Comm.Controls.VCL.PanelEx panGoodsInfo;
        private Comm.Controls.VCL.PanelEx panBidPrice;
        private Comm.Controls.VCL.PanelEx panBidCurrent;
        private System.Windows.Forms.Label label10;
        private Comm.Controls.VCL.PanelEx panelEx5;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label15;
        private ObjectListViewEx.ObjectListView olvPrjList;
        private ObjectListViewEx.OLVColumn colEmpty;
        private ObjectListViewEx.OLVColumn colIndex;
        private ObjectListViewEx.OLVColumn colPlanNo;
        private ObjectListViewEx.OLVColumn colDemandNo;
        private ObjectListViewEx.OLVColumn colDeviceName;
        private ObjectListViewEx.OLVColumn colForcePlace;
        private ObjectListViewEx.OLVColumn colServerDate;
        private ObjectListViewEx.OLVColumn colPurchaseArea;
        private ObjectListViewEx.OLVColumn colDemandOrgName;
        private ObjectListViewEx.OLVColumn colPurchaseNum;
        private ObjectListViewEx.OLVColumn colUnit;
        private ObjectListViewEx.OLVColumn colTenderArea;
        private ObjectListViewEx.OLVColumn colPurchaseTime;
        private ObjectListViewEx.OLVColumn colPurchaseTarget;
        private ObjectListViewEx.OLVColumn colTenderNames;
        private ObjectListViewEx.OLVColumn colPlanExecuteDeptName;
        private ObjectListViewEx.OLVColumn colItemApprove;
        private ObjectListViewEx.OLVColumn colTenderNature;
        private ObjectListViewEx.OLVColumn colBuildPlace;
        private ObjectListViewEx.OLVColumn colWordDate;
        private ObjectListViewEx.OLVColumn colModel;
        private ObjectListViewEx.OLVColumn colSpecifications;
        private System.Windows.Forms.Panel pnlUpload;
        private System.Windows.Forms.Label lblRemainingTime;
        private System.Windows.Forms.Label lblSpeed;
        private System.Windows.Forms.Label lblFileSize;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ProgressBar progressBarDownLoad;
        private System.Windows.Forms.Label label11;
        private Comm.Controls.VCL.PanelEx panelEx8;
        private System.Windows.Forms.Label labminDeratingRange;
        private System.Windows.Forms.Label label17;
        private Comm.Controls.VCL.PanelEx panelEx9;
        private System.Windows.Forms.Label lblCurrentRanking;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label labCurrencyUnit2;
        private Comm.Controls.VCL.PanelEx panelEx11;
        private System.Windows.Forms.Label txtBoxBasePrice;
        private System.Windows.Forms.Label label13;
        private Comm.Controls.VCL.PanelEx panelEx6;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanAttachment;
        private Comm.Controls.VCL.PanelEx panelEx7;
        private System.Windows.Forms.Label btnSelectFile;
        private System.Windows.Forms.PictureBox picAttachment;
        private Comm.Controls.VCL.PanelEx panelEx14;
        private Comm.Controls.VCL.PanelEx panelAuctionBase;
        private Comm.Controls.VCL.PanelEx panelAuctionBasePrice;
        private Comm.Controls.VCL.PanelEx panelCurrentRanking;
    }
}
