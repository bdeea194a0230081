namespace WELRITEC.ProjectManager
{
    partial class FrmMyRoundInfo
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
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMyRoundInfo));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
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
            this.colRemarks = new ObjectListViewEx.OLVColumn();
            this.headerFormatStyle2 = new ObjectListViewEx.HeaderFormatStyle();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.labunit = new System.Windows.Forms.Label();
            this.labMoney = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panviewfile = new System.Windows.Forms.Panel();
            this.labDisplayFile = new System.Windows.Forms.Label();
            this.labfileName = new System.Windows.Forms.Label();
            this.picBoxFile = new System.Windows.Forms.PictureBox();
            this.labbidPrice = new System.Windows.Forms.Label();
            this.labCurrency = new System.Windows.Forms.Label();
            this.panbidinfoh = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.panfileh = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panfile = new System.Windows.Forms.Panel();
            this.panbidinfo = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panInfos = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labroundStatus = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnlUpload = new System.Windows.Forms.Panel();
            this.lblRemainingTime = new System.Windows.Forms.Label();
            this.lblSpeed = new System.Windows.Forms.Label();
            this.lblFileSize = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.progressBarDownLoad = new System.Windows.Forms.ProgressBar();
            this.panel1.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvPrjList)).BeginInit();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panviewfile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxFile)).BeginInit();
            this.panbidinfoh.SuspendLayout();
            this.panfileh.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panfile.SuspendLayout();
            this.panbidinfo.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panInfos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlUpload.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(1, 211);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(1);
            this.panel1.Size = new System.Drawing.Size(988, 394);
            this.panel1.TabIndex = 13;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.White;
            this.panel6.Controls.Add(this.olvPrjList);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(1, 33);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(986, 360);
            this.panel6.TabIndex = 89;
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
            this.colDemandOrgName,
            this.colRemarks});
            this.olvPrjList.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvPrjList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvPrjList.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvPrjList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
            this.olvPrjList.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.olvPrjList.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvPrjList.HeaderFormatStyle = this.headerFormatStyle2;
            this.olvPrjList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvPrjList.HeaderUsesThemes = false;
            this.olvPrjList.HighlightBackgroundColor = System.Drawing.Color.White;
            this.olvPrjList.HighlightForegroundColor = System.Drawing.Color.RoyalBlue;
            this.olvPrjList.Location = new System.Drawing.Point(0, 0);
            this.olvPrjList.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.olvPrjList.MultiSelect = false;
            this.olvPrjList.Name = "olvPrjList";
            this.olvPrjList.OwnerDraw = true;
            this.olvPrjList.RowHeight = 35;
            this.olvPrjList.ShowGroups = false;
            this.olvPrjList.ShowItemToolTips = true;
            this.olvPrjList.ShowSortIndicators = false;
            this.olvPrjList.Size = new System.Drawing.Size(986, 360);
            this.olvPrjList.TabIndex = 85;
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
            this.colIndex.FillsFreeSpace = true;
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
            this.colPurchaseNum.FillsFreeSpace = true;
            this.colPurchaseNum.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colPurchaseNum.IsEditable = false;
            this.colPurchaseNum.MaximumWidth = 60;
            this.colPurchaseNum.MinimumWidth = 80;
            this.colPurchaseNum.Text = "需求数量";
            this.colPurchaseNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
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
            this.colPurchaseTime.FillsFreeSpace = true;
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
            this.colDemandOrgName.IsEditable = false;
            this.colDemandOrgName.Text = "需求单位名称";
            this.colDemandOrgName.Width = 98;
            // 
            // colRemarks
            // 
            this.colRemarks.AspectName = "SubjectRemarks";
            this.colRemarks.CellPadding = null;
            this.colRemarks.IsEditable = false;
            this.colRemarks.Text = "备注";
            this.colRemarks.Width = 98;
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
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(222)))), ((int)(((byte)(231)))));
            this.panel5.Controls.Add(this.label2);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(1, 1);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(986, 32);
            this.panel5.TabIndex = 85;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(23, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 19);
            this.label2.TabIndex = 4;
            this.label2.Text = "报价信息";
            // 
            // labunit
            // 
            this.labunit.Dock = System.Windows.Forms.DockStyle.Left;
            this.labunit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labunit.ForeColor = System.Drawing.Color.Black;
            this.labunit.Location = new System.Drawing.Point(44, 4);
            this.labunit.Name = "labunit";
            this.labunit.Size = new System.Drawing.Size(32, 20);
            this.labunit.TabIndex = 0;
            this.labunit.Text = "万元";
            // 
            // labMoney
            // 
            this.labMoney.AutoEllipsis = true;
            this.labMoney.AutoSize = true;
            this.labMoney.Dock = System.Windows.Forms.DockStyle.Left;
            this.labMoney.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labMoney.ForeColor = System.Drawing.Color.Black;
            this.labMoney.Location = new System.Drawing.Point(76, 4);
            this.labMoney.Name = "labMoney";
            this.labMoney.Size = new System.Drawing.Size(104, 17);
            this.labMoney.TabIndex = 4;
            this.labMoney.Text = "大写：五百万元整";
            this.labMoney.MouseEnter += new System.EventHandler(this.labMoney_MouseEnter);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panviewfile);
            this.panel4.Location = new System.Drawing.Point(28, 2);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.panel4.Size = new System.Drawing.Size(334, 33);
            this.panel4.TabIndex = 5;
            // 
            // panviewfile
            // 
            this.panviewfile.Controls.Add(this.labDisplayFile);
            this.panviewfile.Controls.Add(this.labfileName);
            this.panviewfile.Controls.Add(this.picBoxFile);
            this.panviewfile.Dock = System.Windows.Forms.DockStyle.Left;
            this.panviewfile.Location = new System.Drawing.Point(0, 2);
            this.panviewfile.Name = "panviewfile";
            this.panviewfile.Padding = new System.Windows.Forms.Padding(1);
            this.panviewfile.Size = new System.Drawing.Size(331, 29);
            this.panviewfile.TabIndex = 5;
            // 
            // labDisplayFile
            // 
            this.labDisplayFile.AutoSize = true;
            this.labDisplayFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labDisplayFile.Dock = System.Windows.Forms.DockStyle.Left;
            this.labDisplayFile.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labDisplayFile.ForeColor = System.Drawing.Color.RoyalBlue;
            this.labDisplayFile.Location = new System.Drawing.Point(114, 1);
            this.labDisplayFile.Name = "labDisplayFile";
            this.labDisplayFile.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.labDisplayFile.Size = new System.Drawing.Size(32, 22);
            this.labDisplayFile.TabIndex = 5;
            this.labDisplayFile.Text = "下载";
            this.labDisplayFile.Click += new System.EventHandler(this.labDisplayFile_Click);
            // 
            // labfileName
            // 
            this.labfileName.AutoEllipsis = true;
            this.labfileName.Dock = System.Windows.Forms.DockStyle.Left;
            this.labfileName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labfileName.ForeColor = System.Drawing.Color.Black;
            this.labfileName.Location = new System.Drawing.Point(25, 1);
            this.labfileName.Name = "labfileName";
            this.labfileName.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.labfileName.Size = new System.Drawing.Size(89, 27);
            this.labfileName.TabIndex = 2;
            this.labfileName.Text = "我的报价文件";
            // 
            // picBoxFile
            // 
            this.picBoxFile.Dock = System.Windows.Forms.DockStyle.Left;
            this.picBoxFile.Image = global::WELRITEC.ProjectManager.Properties.Resources.pdf24;
            this.picBoxFile.Location = new System.Drawing.Point(1, 1);
            this.picBoxFile.Name = "picBoxFile";
            this.picBoxFile.Size = new System.Drawing.Size(24, 27);
            this.picBoxFile.TabIndex = 0;
            this.picBoxFile.TabStop = false;
            // 
            // labbidPrice
            // 
            this.labbidPrice.AutoEllipsis = true;
            this.labbidPrice.AutoSize = true;
            this.labbidPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.labbidPrice.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labbidPrice.ForeColor = System.Drawing.Color.Red;
            this.labbidPrice.Location = new System.Drawing.Point(1, 4);
            this.labbidPrice.Name = "labbidPrice";
            this.labbidPrice.Size = new System.Drawing.Size(43, 17);
            this.labbidPrice.TabIndex = 6;
            this.labbidPrice.Text = "20000";
            // 
            // labCurrency
            // 
            this.labCurrency.AutoSize = true;
            this.labCurrency.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labCurrency.Location = new System.Drawing.Point(86, 9);
            this.labCurrency.Name = "labCurrency";
            this.labCurrency.Size = new System.Drawing.Size(44, 17);
            this.labCurrency.TabIndex = 6;
            this.labCurrency.Text = "人民币";
            // 
            // panbidinfoh
            // 
            this.panbidinfoh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(222)))), ((int)(((byte)(231)))));
            this.panbidinfoh.Controls.Add(this.labCurrency);
            this.panbidinfoh.Controls.Add(this.label5);
            this.panbidinfoh.Dock = System.Windows.Forms.DockStyle.Top;
            this.panbidinfoh.Location = new System.Drawing.Point(0, 40);
            this.panbidinfoh.Name = "panbidinfoh";
            this.panbidinfoh.Size = new System.Drawing.Size(988, 32);
            this.panbidinfoh.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(24, 7);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 19);
            this.label5.TabIndex = 4;
            this.label5.Text = "报价总额";
            // 
            // panfileh
            // 
            this.panfileh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(222)))), ((int)(((byte)(231)))));
            this.panfileh.Controls.Add(this.label8);
            this.panfileh.Dock = System.Windows.Forms.DockStyle.Top;
            this.panfileh.Location = new System.Drawing.Point(0, 107);
            this.panfileh.Name = "panfileh";
            this.panfileh.Size = new System.Drawing.Size(988, 32);
            this.panfileh.TabIndex = 9;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(23, 7);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(61, 19);
            this.label8.TabIndex = 4;
            this.label8.Text = "报价文件";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.panfile);
            this.panel3.Controls.Add(this.panfileh);
            this.panel3.Controls.Add(this.panbidinfo);
            this.panel3.Controls.Add(this.panbidinfoh);
            this.panel3.Controls.Add(this.panInfos);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(1, 36);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(988, 175);
            this.panel3.TabIndex = 15;
            // 
            // panfile
            // 
            this.panfile.Controls.Add(this.panel4);
            this.panfile.Dock = System.Windows.Forms.DockStyle.Top;
            this.panfile.Location = new System.Drawing.Point(0, 139);
            this.panfile.Name = "panfile";
            this.panfile.Size = new System.Drawing.Size(988, 35);
            this.panfile.TabIndex = 84;
            // 
            // panbidinfo
            // 
            this.panbidinfo.Controls.Add(this.panel2);
            this.panbidinfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panbidinfo.Location = new System.Drawing.Point(0, 72);
            this.panbidinfo.Name = "panbidinfo";
            this.panbidinfo.Size = new System.Drawing.Size(988, 35);
            this.panbidinfo.TabIndex = 11;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.labMoney);
            this.panel2.Controls.Add(this.labunit);
            this.panel2.Controls.Add(this.labbidPrice);
            this.panel2.Location = new System.Drawing.Point(27, 5);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(1, 4, 0, 2);
            this.panel2.Size = new System.Drawing.Size(610, 26);
            this.panel2.TabIndex = 84;
            // 
            // panInfos
            // 
            this.panInfos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(246)))), ((int)(((byte)(225)))));
            this.panInfos.Controls.Add(this.pictureBox1);
            this.panInfos.Controls.Add(this.labroundStatus);
            this.panInfos.Dock = System.Windows.Forms.DockStyle.Top;
            this.panInfos.Location = new System.Drawing.Point(0, 0);
            this.panInfos.Name = "panInfos";
            this.panInfos.Padding = new System.Windows.Forms.Padding(1);
            this.panInfos.Size = new System.Drawing.Size(988, 40);
            this.panInfos.TabIndex = 10;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::WELRITEC.ProjectManager.Properties.Resources.info;
            this.pictureBox1.Location = new System.Drawing.Point(29, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 24);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 91;
            this.pictureBox1.TabStop = false;
            // 
            // labroundStatus
            // 
            this.labroundStatus.AutoSize = true;
            this.labroundStatus.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labroundStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(55)))), ((int)(((byte)(48)))));
            this.labroundStatus.Location = new System.Drawing.Point(55, 13);
            this.labroundStatus.Name = "labroundStatus";
            this.labroundStatus.Size = new System.Drawing.Size(56, 17);
            this.labroundStatus.TabIndex = 2;
            this.labroundStatus.Text = "报价结果";
            // 
            // pnlUpload
            // 
            this.pnlUpload.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.pnlUpload.Controls.Add(this.lblRemainingTime);
            this.pnlUpload.Controls.Add(this.lblSpeed);
            this.pnlUpload.Controls.Add(this.lblFileSize);
            this.pnlUpload.Controls.Add(this.label1);
            this.pnlUpload.Controls.Add(this.progressBarDownLoad);
            this.pnlUpload.Location = new System.Drawing.Point(286, 310);
            this.pnlUpload.Name = "pnlUpload";
            this.pnlUpload.Size = new System.Drawing.Size(482, 124);
            this.pnlUpload.TabIndex = 88;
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
            this.lblRemainingTime.Size = new System.Drawing.Size(162, 14);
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
            this.lblSpeed.Location = new System.Drawing.Point(166, 90);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new System.Drawing.Size(77, 14);
            this.lblSpeed.TabIndex = 27;
            this.lblSpeed.Text = "下载速度：";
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
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoEllipsis = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("宋体", 10F);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(20, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(434, 19);
            this.label1.TabIndex = 23;
            this.label1.Text = "正在下载报价文件....";
            // 
            // progressBarDownLoad
            // 
            this.progressBarDownLoad.ForeColor = System.Drawing.Color.RoyalBlue;
            this.progressBarDownLoad.Location = new System.Drawing.Point(23, 54);
            this.progressBarDownLoad.Name = "progressBarDownLoad";
            this.progressBarDownLoad.Size = new System.Drawing.Size(436, 10);
            this.progressBarDownLoad.TabIndex = 22;
            // 
            // FrmMyRoundInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CaptionHeight = 35;
            this.ClientSize = new System.Drawing.Size(990, 607);
            this.Controls.Add(this.pnlUpload);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMyRoundInfo";
            this.Radius = 1;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "首轮报价信息";
            this.panel1.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvPrjList)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panviewfile.ResumeLayout(false);
            this.panviewfile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxFile)).EndInit();
            this.panbidinfoh.ResumeLayout(false);
            this.panbidinfoh.PerformLayout();
            this.panfileh.ResumeLayout(false);
            this.panfileh.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panfile.ResumeLayout(false);
            this.panbidinfo.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panInfos.ResumeLayout(false);
            this.panInfos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlUpload.ResumeLayout(false);
            this.pnlUpload.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel6;
        private ObjectListViewEx.ObjectListView olvPrjList;
        private ObjectListViewEx.OLVColumn colEmpty;
        private ObjectListViewEx.OLVColumn colIndex;
        private ObjectListViewEx.OLVColumn colPlanNo;
        private ObjectListViewEx.OLVColumn colDemandNo;
        private ObjectListViewEx.OLVColumn colDeviceName;
        private ObjectListViewEx.OLVColumn colSpecifications;
        private ObjectListViewEx.OLVColumn colModel;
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
        private ObjectListViewEx.OLVColumn colForcePlace;
        private ObjectListViewEx.OLVColumn colServerDate;
        private ObjectListViewEx.OLVColumn colPurchaseArea;
        private ObjectListViewEx.OLVColumn colDemandOrgName;
        private ObjectListViewEx.OLVColumn colRemarks;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labunit;
        private System.Windows.Forms.Label labMoney;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panviewfile;
        private System.Windows.Forms.Label labDisplayFile;
        private System.Windows.Forms.Label labfileName;
        private System.Windows.Forms.PictureBox picBoxFile;
        private System.Windows.Forms.Label labbidPrice;
        private System.Windows.Forms.Label labCurrency;
        private System.Windows.Forms.Panel panbidinfoh;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panfileh;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panfile;
        private System.Windows.Forms.Panel panInfos;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label labroundStatus;
        private System.Windows.Forms.Panel panbidinfo;
        private System.Windows.Forms.Panel panel2;
        private Comm.Library.RMBConvert _rmbConvert = new Comm.Library.RMBConvert();//创建金额转换类
        private System.Windows.Forms.ToolTip toolTip1;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle2;
        private System.Windows.Forms.Panel pnlUpload;
        private System.Windows.Forms.Label lblRemainingTime;
        private System.Windows.Forms.Label lblSpeed;
        private System.Windows.Forms.Label lblFileSize;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ProgressBar progressBarDownLoad;
    }
}
