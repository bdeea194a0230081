namespace WELRITEC.ComplaintsObjection.Views.ComplaintForFendeVan
{
    partial class FrmMainForFendeVan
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMainForFendeVan));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.olvObjectionList = new ObjectListViewEx.ObjectListView();
            this.columnHeader1 = ((ObjectListViewEx.OLVColumn)(new ObjectListViewEx.OLVColumn()));
            this.colIndex = ((ObjectListViewEx.OLVColumn)(new ObjectListViewEx.OLVColumn()));
            this.colTenderName = ((ObjectListViewEx.OLVColumn)(new ObjectListViewEx.OLVColumn()));
            this.colTitle = ((ObjectListViewEx.OLVColumn)(new ObjectListViewEx.OLVColumn()));
            this.colCreateDate = ((ObjectListViewEx.OLVColumn)(new ObjectListViewEx.OLVColumn()));
            this.colLinker = ((ObjectListViewEx.OLVColumn)(new ObjectListViewEx.OLVColumn()));
            this.collinkerPhone = ((ObjectListViewEx.OLVColumn)(new ObjectListViewEx.OLVColumn()));
            this.colDepartment = ((ObjectListViewEx.OLVColumn)(new ObjectListViewEx.OLVColumn()));
            this.colUnreadSupplierName = ((ObjectListViewEx.OLVColumn)(new ObjectListViewEx.OLVColumn()));
            this.colReplyStatus = ((ObjectListViewEx.OLVColumn)(new ObjectListViewEx.OLVColumn()));
            this.colFinishStatus = ((ObjectListViewEx.OLVColumn)(new ObjectListViewEx.OLVColumn()));
            this.colAdvice = ((ObjectListViewEx.OLVColumn)(new ObjectListViewEx.OLVColumn()));
            this.colOper = ((ObjectListViewEx.OLVColumn)(new ObjectListViewEx.OLVColumn()));
            this.olvOperRender = new ObjectListViewEx.FlagRendererEx();
            this.panelLoading = new System.Windows.Forms.Panel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.lblLoading = new System.Windows.Forms.Label();
            this.btnCreatComplaint = new System.Windows.Forms.Button();
            this.headerFormatStyle1 = new ObjectListViewEx.HeaderFormatStyle();
            this.olvColumn11 = ((ObjectListViewEx.OLVColumn)(new ObjectListViewEx.OLVColumn()));
            this.olvColumn12 = ((ObjectListViewEx.OLVColumn)(new ObjectListViewEx.OLVColumn()));
            this.olvColumn13 = ((ObjectListViewEx.OLVColumn)(new ObjectListViewEx.OLVColumn()));
            this.olvColumn10 = ((ObjectListViewEx.OLVColumn)(new ObjectListViewEx.OLVColumn()));
            this.cmsPackInfoName = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.lblObjection = new System.Windows.Forms.Label();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.ctrlPaging = new WELRITEC.FormBase.Controls.Paging.CtrlPaging();
            this.lblRefresh = new Comm.Controls.VCL.LabelRound();
            this.pnlShowData = new Comm.Controls.VCL.PanelEx();
            this.pnlNoData = new Comm.Controls.VCL.PanelEx();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.olvObjectionList)).BeginInit();
            this.panelLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.panelEx1.SuspendLayout();
            this.pnlShowData.SuspendLayout();
            this.pnlNoData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.SuspendLayout();
            // 
            // olvObjectionList
            // 
            this.olvObjectionList.AllowSelectNullItem = false;
            this.olvObjectionList.AlternateRowBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(238)))), ((int)(((byte)(247)))));
            this.olvObjectionList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvObjectionList.CellEditUseWholeCell = false;
            this.olvObjectionList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.colIndex,
            this.colTenderName,
            this.colTitle,
            this.colCreateDate,
            this.colLinker,
            this.collinkerPhone,
            this.colDepartment,
            this.colUnreadSupplierName,
            this.colReplyStatus,
            this.colFinishStatus,
            this.colAdvice,
            this.colOper});
            this.olvObjectionList.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvObjectionList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvObjectionList.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvObjectionList.FullRowSelect = true;
            this.olvObjectionList.GridLineStyle.HasBottomLine = false;
            this.olvObjectionList.GridLineStyle.HasLeftLine = false;
            this.olvObjectionList.GridLineStyle.HasRightLine = false;
            this.olvObjectionList.GridLineStyle.HasTopLine = false;
            this.olvObjectionList.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.olvObjectionList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvObjectionList.HideSelection = false;
            this.olvObjectionList.Location = new System.Drawing.Point(0, 1);
            this.olvObjectionList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.olvObjectionList.MultiSelect = false;
            this.olvObjectionList.Name = "olvObjectionList";
            this.olvObjectionList.RowHeight = 40;
            this.olvObjectionList.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(183)))), ((int)(((byte)(240)))));
            this.olvObjectionList.SelectedColumnTint = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(255))))); 
            this.olvObjectionList.SelectedForeColor = System.Drawing.Color.White;
            this.olvObjectionList.ShowGroups = false;
            this.olvObjectionList.ShowSortIndicators = false;
            this.olvObjectionList.Size = new System.Drawing.Size(1185, 675);
            this.olvObjectionList.TabIndex = 82;
            this.olvObjectionList.UnfocusedSelectedForeColor = System.Drawing.Color.RoyalBlue;  
            this.olvObjectionList.UseAlternatingBackColors = true;
            this.olvObjectionList.UseCompatibleStateImageBehavior = false;
            this.olvObjectionList.View = System.Windows.Forms.View.Details;
            this.olvObjectionList.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvObjectionList_CellClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.ForeColor = System.Drawing.Color.Empty;
            this.columnHeader1.MaximumWidth = 0;
            this.columnHeader1.MinimumWidth = 0;
            this.columnHeader1.Width = 0;
            // 
            // colIndex
            // 
            this.colIndex.AspectName = "Index";
            this.colIndex.ForeColor = System.Drawing.Color.Empty;
            this.colIndex.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colIndex.Text = "序号";
            this.colIndex.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // colTenderName
            // 
            this.colTenderName.AspectName = "TenderName";
            this.colTenderName.ForeColor = System.Drawing.Color.Empty;
            this.colTenderName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colTenderName.Text = "项目名称";
            this.colTenderName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colTenderName.Width = 160;
            // 
            // colTitle
            // 
            this.colTitle.AspectName = "Title";
            this.colTitle.FillsFreeSpace = true;
            this.colTitle.ForeColor = System.Drawing.Color.Empty;
            this.colTitle.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colTitle.MinimumWidth = 220;
            this.colTitle.Text = "标题";
            this.colTitle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colTitle.Width = 220;
            // 
            // colCreateDate
            // 
            this.colCreateDate.AspectName = "CreateDate";
            this.colCreateDate.AspectToStringFormat = "";
            this.colCreateDate.ForeColor = System.Drawing.Color.Empty;
            this.colCreateDate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colCreateDate.Text = "发起时间";
            this.colCreateDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colCreateDate.Width = 152;
            // 
            // colLinker
            // 
            this.colLinker.AspectName = "Linker";
            this.colLinker.ForeColor = System.Drawing.Color.Empty;
            this.colLinker.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colLinker.Text = "联系人";
            this.colLinker.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colLinker.Width = 122;
            // 
            // collinkerPhone
            // 
            this.collinkerPhone.AspectName = "LinkerPhone";
            this.collinkerPhone.ForeColor = System.Drawing.Color.Empty;
            this.collinkerPhone.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.collinkerPhone.Text = "联系电话";
            this.collinkerPhone.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.collinkerPhone.Width = 120;
            // 
            // colDepartment
            // 
            this.colDepartment.AspectName = "Department";
            this.colDepartment.ForeColor = System.Drawing.Color.Empty;
            this.colDepartment.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colDepartment.Text = "业务部门";
            this.colDepartment.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colDepartment.Width = 120;
            // 
            // colUnreadSupplierName
            // 
            this.colUnreadSupplierName.AspectName = "UnreadSupplierName";
            this.colUnreadSupplierName.ForeColor = System.Drawing.Color.Empty;
            this.colUnreadSupplierName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colUnreadSupplierName.Text = "查看状态";
            this.colUnreadSupplierName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colUnreadSupplierName.Width = 100;
            // 
            // colReplyStatus
            // 
            this.colReplyStatus.AspectName = "Status";
            this.colReplyStatus.ForeColor = System.Drawing.Color.Empty;
            this.colReplyStatus.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colReplyStatus.Text = "回复状态";
            this.colReplyStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colReplyStatus.Width = 100;
            // 
            // colFinishStatus
            // 
            this.colFinishStatus.AspectName = "FinishStatus";
            this.colFinishStatus.ForeColor = System.Drawing.Color.Empty;
            this.colFinishStatus.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colFinishStatus.Text = "完成状态";
            this.colFinishStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colFinishStatus.Width = 100;
            // 
            // colAdvice
            // 
            this.colAdvice.AspectName = "Advice";
            this.colAdvice.ForeColor = System.Drawing.Color.Empty;
            this.colAdvice.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colAdvice.Text = "驳回意见";
            this.colAdvice.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colAdvice.Width = 150;
            // 
            // colOper
            // 
            this.colOper.ForeColor = System.Drawing.Color.Empty;
            this.colOper.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colOper.Text = "操作";
            this.colOper.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colOper.Width = 200;
            // 
            // olvOperRender
            // 
            this.olvOperRender.CellVerticalAlignment = new System.Nullable<System.Drawing.StringAlignment>(System.Drawing.StringAlignment.Center);
            this.olvOperRender.Offset = new System.Drawing.Size(3, 0);
            // 
            // panelLoading
            // 
            this.panelLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelLoading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.panelLoading.Controls.Add(this.pictureBox3);
            this.panelLoading.Controls.Add(this.lblLoading);
            this.panelLoading.Location = new System.Drawing.Point(420, 290);
            this.panelLoading.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelLoading.Name = "panelLoading";
            this.panelLoading.Size = new System.Drawing.Size(388, 65);
            this.panelLoading.TabIndex = 92;
            this.panelLoading.Visible = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.Image = global::WELRITEC.ComplaintsObjection.Properties.Resources.loading;
            this.pictureBox3.Location = new System.Drawing.Point(12, 17);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(32, 32);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox3.TabIndex = 25;
            this.pictureBox3.TabStop = false;
            // 
            // lblLoading
            // 
            this.lblLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblLoading.AutoSize = true;
            this.lblLoading.BackColor = System.Drawing.Color.Transparent;
            this.lblLoading.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLoading.ForeColor = System.Drawing.Color.White;
            this.lblLoading.Location = new System.Drawing.Point(51, 26);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(168, 14);
            this.lblLoading.TabIndex = 23;
            this.lblLoading.Text = "正在加载数据，请稍候...";
            // 
            // btnCreatComplaint
            // 
            this.btnCreatComplaint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCreatComplaint.AutoSize = true;
            this.btnCreatComplaint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.btnCreatComplaint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCreatComplaint.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.btnCreatComplaint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCreatComplaint.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnCreatComplaint.ForeColor = System.Drawing.Color.White;
            this.btnCreatComplaint.Location = new System.Drawing.Point(1076, 5);
            this.btnCreatComplaint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCreatComplaint.Name = "btnCreatComplaint";
            this.btnCreatComplaint.Size = new System.Drawing.Size(90, 30);
            this.btnCreatComplaint.TabIndex = 4;
            this.btnCreatComplaint.Text = "发起异议";
            this.btnCreatComplaint.UseVisualStyleBackColor = false;
            this.btnCreatComplaint.Click += new System.EventHandler(this.btnCreatComplaint_Click);
            // 
            // headerFormatStyle1
            // 
            this.headerFormatStyle1.Hot = headerStateStyle1;
            this.headerFormatStyle1.Normal = headerStateStyle2;
            this.headerFormatStyle1.Pressed = headerStateStyle3;
            // 
            // olvColumn11
            // 
            this.olvColumn11.AspectName = "ReceiptStatus";
            this.olvColumn11.AspectToStringFormat = "";
            this.olvColumn11.ForeColor = System.Drawing.Color.Empty;
            this.olvColumn11.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn11.Text = "回执状态";
            this.olvColumn11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn11.Width = 150;
            // 
            // olvColumn12
            // 
            this.olvColumn12.AspectName = "ReceiptStatus";
            this.olvColumn12.AspectToStringFormat = "";
            this.olvColumn12.ForeColor = System.Drawing.Color.Empty;
            this.olvColumn12.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn12.Text = "回执状态";
            this.olvColumn12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn12.Width = 150;
            // 
            // olvColumn13
            // 
            this.olvColumn13.AspectName = "ReceiptStatus";
            this.olvColumn13.AspectToStringFormat = "";
            this.olvColumn13.ForeColor = System.Drawing.Color.Empty;
            this.olvColumn13.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn13.Text = "回执状态";
            this.olvColumn13.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn13.Width = 150;
            // 
            // olvColumn10
            // 
            this.olvColumn10.FillsFreeSpace = true;
            this.olvColumn10.ForeColor = System.Drawing.Color.Empty;
            this.olvColumn10.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn10.Text = "操作";
            this.olvColumn10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn10.Width = 150;
            // 
            // cmsPackInfoName
            // 
            this.cmsPackInfoName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmsPackInfoName.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsPackInfoName.Name = "cmsOfBulletinType";
            this.cmsPackInfoName.Size = new System.Drawing.Size(61, 4);
            // 
            // lblObjection
            // 
            this.lblObjection.AutoSize = true;
            this.lblObjection.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblObjection.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblObjection.ForeColor = System.Drawing.Color.Black;
            this.lblObjection.Location = new System.Drawing.Point(10, 11);
            this.lblObjection.Name = "lblObjection";
            this.lblObjection.Size = new System.Drawing.Size(65, 19);
            this.lblObjection.TabIndex = 1;
            this.lblObjection.Text = "我的异议";
            this.lblObjection.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblObjection.Paint += new System.Windows.Forms.PaintEventHandler(this.lblObjection_Paint);
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx1.Controls.Add(this.ctrlPaging);
            this.panelEx1.Controls.Add(this.lblRefresh);
            this.panelEx1.Controls.Add(this.lblObjection);
            this.panelEx1.Controls.Add(this.btnCreatComplaint);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx1.Size = new System.Drawing.Size(1185, 40);
            this.panelEx1.TabIndex = 94;
            // 
            // ctrlPaging
            // 
            this.ctrlPaging.BackColor = System.Drawing.Color.Transparent;
            this.ctrlPaging.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlPaging.Location = new System.Drawing.Point(166, 9);
            this.ctrlPaging.Name = "ctrlPaging";
            this.ctrlPaging.Size = new System.Drawing.Size(256, 25);
            this.ctrlPaging.TabIndex = 0;
            this.ctrlPaging.SizeChanged += new System.EventHandler(this.ctrlPaging_SizeChanged);
            // 
            // lblRefresh
            // 
            this.lblRefresh.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.lblRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRefresh.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblRefresh.Image = ((System.Drawing.Image)(resources.GetObject("lblRefresh.Image")));
            this.lblRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRefresh.Location = new System.Drawing.Point(92, 9);
            this.lblRefresh.Name = "lblRefresh";
            this.lblRefresh.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblRefresh.Size = new System.Drawing.Size(55, 24);
            this.lblRefresh.TabIndex = 7;
            this.lblRefresh.Text = "刷新";
            this.lblRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRefresh.Click += new System.EventHandler(this.LblRefresh_Click);
            // 
            // pnlShowData
            // 
            this.pnlShowData.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            this.pnlShowData.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlShowData.Controls.Add(this.olvObjectionList);
            this.pnlShowData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlShowData.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlShowData.Location = new System.Drawing.Point(0, 40);
            this.pnlShowData.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlShowData.Name = "pnlShowData";
            this.pnlShowData.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.pnlShowData.Size = new System.Drawing.Size(1185, 677);
            this.pnlShowData.TabIndex = 95;
            // 
            // pnlNoData
            // 
            this.pnlNoData.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlNoData.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlNoData.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlNoData.Controls.Add(this.pictureBox4);
            this.pnlNoData.Controls.Add(this.label5);
            this.pnlNoData.Location = new System.Drawing.Point(495, 265);
            this.pnlNoData.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlNoData.Name = "pnlNoData";
            this.pnlNoData.Size = new System.Drawing.Size(233, 166);
            this.pnlNoData.TabIndex = 105;
            this.pnlNoData.Visible = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::WELRITEC.ComplaintsObjection.Properties.Resources.NoData;
            this.pictureBox4.Location = new System.Drawing.Point(77, 4);
            this.pictureBox4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(79, 96);
            this.pictureBox4.TabIndex = 1;
            this.pictureBox4.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoEllipsis = true;
            this.label5.Location = new System.Drawing.Point(84, 115);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(83, 24);
            this.label5.TabIndex = 0;
            this.label5.Text = "没有数据!";
            // 
            // FrmMainForFendeVan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1185, 717);
            this.Controls.Add(this.panelLoading);
            this.Controls.Add(this.pnlShowData);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.pnlNoData);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmMainForFendeVan";
            this.Load += new System.EventHandler(this.FrmObjectionClarify_Load);
            ((System.ComponentModel.ISupportInitialize)(this.olvObjectionList)).EndInit();
            this.panelLoading.ResumeLayout(false);
            this.panelLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.pnlShowData.ResumeLayout(false);
            this.pnlNoData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ObjectListViewEx.ObjectListView olvObjectionList;
        private ObjectListViewEx.OLVColumn colTenderName;
        private ObjectListViewEx.OLVColumn colCreateDate;
        private System.Windows.Forms.Panel panelLoading;
        private System.Windows.Forms.Label lblLoading;
        private System.Windows.Forms.Button btnCreatComplaint;
        private ObjectListViewEx.OLVColumn columnHeader1;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle1;
        private ObjectListViewEx.OLVColumn colTitle;
        private ObjectListViewEx.OLVColumn colLinker;
        private ObjectListViewEx.OLVColumn colOper;
        private ObjectListViewEx.FlagRendererEx olvOperRender;
        private ObjectListViewEx.OLVColumn olvColumn11;
        private ObjectListViewEx.OLVColumn olvColumn12;
        private ObjectListViewEx.OLVColumn olvColumn13;
        private ObjectListViewEx.OLVColumn olvColumn10;
        private System.Windows.Forms.ContextMenuStrip cmsPackInfoName;
        private ObjectListViewEx.OLVColumn colDepartment;
        private ObjectListViewEx.OLVColumn colUnreadSupplierName;
        private ObjectListViewEx.OLVColumn colReplyStatus;
        private ObjectListViewEx.OLVColumn colFinishStatus;
        private ObjectListViewEx.OLVColumn colAdvice;
        private ObjectListViewEx.OLVColumn colIndex;
        private ObjectListViewEx.OLVColumn collinkerPhone;
        private System.Windows.Forms.Label lblObjection;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private Comm.Controls.VCL.PanelEx pnlShowData;
        private Comm.Controls.VCL.LabelRound lblRefresh;
        private Comm.Controls.VCL.PanelEx pnlNoData;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox pictureBox3;
        private WELRITEC.FormBase.Controls.Paging.CtrlPaging ctrlPaging;
    }
}
