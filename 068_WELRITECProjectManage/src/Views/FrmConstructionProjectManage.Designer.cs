namespace WELRITEC.ProjectManage.Views
{
    partial class FrmConstructionProjectManage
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConstructionProjectManage));
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle20 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle21 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle22 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle23 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle24 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle25 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle26 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlTitle = new Comm.Controls.VCL.PanelEx();
            this.pnlSearch = new Comm.Controls.VCL.PanelEx();
            this.lblFold = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlProjectMain = new Comm.Controls.VCL.PanelEx();
            this.pnlProjectList = new Comm.Controls.VCL.PanelEx();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.olvTenderPrjList = new ObjectListViewEx.ObjectListView();
            this.headerFormatStyle = new ObjectListViewEx.HeaderFormatStyle();
            this.panelEx14 = new Comm.Controls.VCL.PanelEx();
            this.btnAdd = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.panelEx13 = new Comm.Controls.VCL.PanelEx();
            this.label7 = new System.Windows.Forms.Label();
            this.pnlSuperSearch = new Comm.Controls.VCL.PanelEx();
            this.pnlAuditStatus = new Comm.Controls.VCL.PanelEx();
            this.panelEx16 = new Comm.Controls.VCL.PanelEx();
            this.cbxStatus = new System.Windows.Forms.ComboBox();
            this.panelEx18 = new Comm.Controls.VCL.PanelEx();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlTail = new Comm.Controls.VCL.PanelEx();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.cbPageSize = new System.Windows.Forms.ComboBox();
            this.ctrlPage = new WELRITEC.ProjectManage.UserControls.CtrlPage();
            this.pnlQueryItems = new Comm.Controls.VCL.PanelEx();
            this.pnlBaseCondition = new Comm.Controls.VCL.PanelEx();
            this.pnlProjectName = new Comm.Controls.VCL.PanelEx();
            this.panelEx11 = new Comm.Controls.VCL.PanelEx();
            this.txtProjectName = new System.Windows.Forms.TextBox();
            this.pnlProjectNameTitle = new Comm.Controls.VCL.PanelEx();
            this.label6 = new System.Windows.Forms.Label();
            this.pnlCreateUser = new Comm.Controls.VCL.PanelEx();
            this.panelEx7 = new Comm.Controls.VCL.PanelEx();
            this.txtCreateUser = new System.Windows.Forms.TextBox();
            this.pnlCreateUseTitle = new Comm.Controls.VCL.PanelEx();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlProjectNo = new Comm.Controls.VCL.PanelEx();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.txtProjectNo = new System.Windows.Forms.TextBox();
            this.pnlProjectNoTitle = new Comm.Controls.VCL.PanelEx();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSearch = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.btnClear = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.pnlApprovalNo = new Comm.Controls.VCL.PanelEx();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.txtApprovalNo = new System.Windows.Forms.TextBox();
            this.pnlApprovalTitle = new Comm.Controls.VCL.PanelEx();
            this.label8 = new System.Windows.Forms.Label();
            this.hotItemStyle = new ObjectListViewEx.HotItemStyle();
            this.pnlTitle.SuspendLayout();
            this.pnlSearch.SuspendLayout();
            this.pnlProjectMain.SuspendLayout();
            this.pnlProjectList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvTenderPrjList)).BeginInit();
            this.panelEx14.SuspendLayout();
            this.panelEx13.SuspendLayout();
            this.pnlSuperSearch.SuspendLayout();
            this.pnlAuditStatus.SuspendLayout();
            this.panelEx16.SuspendLayout();
            this.panelEx18.SuspendLayout();
            this.pnlTail.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.pnlQueryItems.SuspendLayout();
            this.pnlBaseCondition.SuspendLayout();
            this.pnlProjectName.SuspendLayout();
            this.panelEx11.SuspendLayout();
            this.pnlProjectNameTitle.SuspendLayout();
            this.pnlCreateUser.SuspendLayout();
            this.panelEx7.SuspendLayout();
            this.pnlCreateUseTitle.SuspendLayout();
            this.pnlProjectNo.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.pnlProjectNoTitle.SuspendLayout();
            this.pnlApprovalNo.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.pnlApprovalTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label1.Location = new System.Drawing.Point(4, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "建设项目列表";
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlTitle.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlTitle.Controls.Add(this.label1);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(1276, 38);
            this.pnlTitle.TabIndex = 84;
            // 
            // pnlSearch
            // 
            this.pnlSearch.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle2.LineWidth = 0F;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlSearch.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlSearch.Controls.Add(this.lblFold);
            this.pnlSearch.Controls.Add(this.label3);
            this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSearch.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlSearch.Location = new System.Drawing.Point(0, 38);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(1276, 46);
            this.pnlSearch.TabIndex = 85;
            // 
            // lblFold
            // 
            this.lblFold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFold.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFold.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblFold.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblFold.Image = global::WELRITEC.ProjectManage.Properties.Resources.ExpandDown;
            this.lblFold.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFold.Location = new System.Drawing.Point(1155, 15);
            this.lblFold.Name = "lblFold";
            this.lblFold.Size = new System.Drawing.Size(110, 17);
            this.lblFold.TabIndex = 124;
            this.lblFold.Text = "展开高级搜索项";
            this.lblFold.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblFold.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblFold_MouseClick);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label3.Location = new System.Drawing.Point(4, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 19);
            this.label3.TabIndex = 123;
            this.label3.Text = "查询条件";
            // 
            // pnlProjectMain
            // 
            this.pnlProjectMain.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 0.5F;
            this.pnlProjectMain.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlProjectMain.Controls.Add(this.pnlProjectList);
            this.pnlProjectMain.Controls.Add(this.panelEx14);
            this.pnlProjectMain.Controls.Add(this.panelEx13);
            this.pnlProjectMain.Controls.Add(this.pnlSuperSearch);
            this.pnlProjectMain.Controls.Add(this.pnlTail);
            this.pnlProjectMain.Controls.Add(this.pnlQueryItems);
            this.pnlProjectMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlProjectMain.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlProjectMain.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.pnlProjectMain.Location = new System.Drawing.Point(0, 84);
            this.pnlProjectMain.Name = "pnlProjectMain";
            this.pnlProjectMain.Size = new System.Drawing.Size(1276, 658);
            this.pnlProjectMain.TabIndex = 86;
            // 
            // pnlProjectList
            // 
            this.pnlProjectList.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle4.LineWidth = 1F;
            this.pnlProjectList.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlProjectList.Controls.Add(this.picLoading);
            this.pnlProjectList.Controls.Add(this.olvTenderPrjList);
            this.pnlProjectList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlProjectList.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlProjectList.Location = new System.Drawing.Point(0, 179);
            this.pnlProjectList.Name = "pnlProjectList";
            this.pnlProjectList.Padding = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.pnlProjectList.Size = new System.Drawing.Size(1276, 441);
            this.pnlProjectList.TabIndex = 143;
            // 
            // picLoading
            // 
            this.picLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoading.BackColor = System.Drawing.Color.Transparent;
            this.picLoading.Image = ((System.Drawing.Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new System.Drawing.Point(625, 203);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(32, 32);
            this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picLoading.TabIndex = 140;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // olvTenderPrjList
            // 
            this.olvTenderPrjList.AllowSelectNullItem = false;
            this.olvTenderPrjList.AlternateRowBackColor = System.Drawing.Color.FromArgb(247, 249, 252);
            this.olvTenderPrjList.BackColor = System.Drawing.Color.White;
            this.olvTenderPrjList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvTenderPrjList.CellEditUseWholeCell = false;
            this.olvTenderPrjList.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvTenderPrjList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvTenderPrjList.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvTenderPrjList.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.olvTenderPrjList.FullRowSelect = true;
            this.olvTenderPrjList.GridLineStyle.HasTopLine = false;
            this.olvTenderPrjList.GridLineStyle.LineColor = System.Drawing.Color.FromArgb(223, 230, 236);
            this.olvTenderPrjList.HeaderFormatStyle = this.headerFormatStyle;
            this.olvTenderPrjList.HeaderMaximumHeight = 40;
            this.olvTenderPrjList.HeaderMinimumHeight = 40;
            this.olvTenderPrjList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvTenderPrjList.HeaderWordWrap = true;
            this.olvTenderPrjList.HideSelection = false;
            this.olvTenderPrjList.Location = new System.Drawing.Point(1, 1);
            this.olvTenderPrjList.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.olvTenderPrjList.MultiSelect = false;
            this.olvTenderPrjList.Name = "olvTenderPrjList";
            this.olvTenderPrjList.RowHeight = 40;
            this.olvTenderPrjList.SelectColumnsOnRightClick = false;
            this.olvTenderPrjList.SelectColumnsOnRightClickBehaviour = ObjectListViewEx.ObjectListView.ColumnSelectBehaviour.None;
            this.olvTenderPrjList.SelectedBackColor = System.Drawing.Color.FromArgb(255, 236, 230);
            this.olvTenderPrjList.SelectedForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.olvTenderPrjList.ShowGroups = false;
            this.olvTenderPrjList.ShowSortIndicators = false;
            this.olvTenderPrjList.Size = new System.Drawing.Size(1274, 440);
            this.olvTenderPrjList.TabIndex = 142;
            this.olvTenderPrjList.TabStop = false;
            this.olvTenderPrjList.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(255, 236, 230);
            this.olvTenderPrjList.UnfocusedSelectedForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.olvTenderPrjList.UseAlternatingBackColors = true;
            this.olvTenderPrjList.UseCompatibleStateImageBehavior = false;
            this.olvTenderPrjList.UseHotItem = true;
            this.olvTenderPrjList.View = System.Windows.Forms.View.Details;
            this.olvTenderPrjList.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvTenderList_CellClick);
            this.olvTenderPrjList.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.olvTenderPrjList_CellOver);
            // 
            // headerFormatStyle
            // 
            headerStateStyle1.BackColor = System.Drawing.Color.FromArgb(226, 231, 238);
            headerStateStyle1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.headerFormatStyle.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = System.Drawing.Color.FromArgb(226, 231, 238);
            headerStateStyle2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            headerStateStyle2.FrameColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.headerFormatStyle.Normal = headerStateStyle2;
            this.headerFormatStyle.Pressed = headerStateStyle3;
            // 
            // panelEx14
            // 
            this.panelEx14.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle5.LineWidth = 0.5F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.panelEx14.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx14.Controls.Add(this.btnAdd);
            this.panelEx14.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx14.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx14.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.panelEx14.Location = new System.Drawing.Point(0, 134);
            this.panelEx14.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx14.Name = "panelEx14";
            this.panelEx14.Size = new System.Drawing.Size(1276, 45);
            this.panelEx14.TabIndex = 146;
            // 
            // btnAdd
            // 
            this.btnAdd._ForeColor = System.Drawing.Color.White;
            this.btnAdd._Radius = 10;
            this.btnAdd._Title = "新增";
            this.btnAdd.BackColor = System.Drawing.Color.FromArgb(93, 128, 201);
            this.btnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdd.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnAdd.Location = new System.Drawing.Point(4, 10);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(68, 28);
            this.btnAdd.TabIndex = 132;
            this.btnAdd.TabStop = false;
            this.btnAdd.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnAdd_Click_Event);
            // 
            // panelEx13
            // 
            this.panelEx13.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle6.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle6.LineWidth = 0.5F;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.panelEx13.BorderRenderStyle = tBorderRenderStyle6;
            this.panelEx13.Controls.Add(this.label7);
            this.panelEx13.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx13.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx13.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.panelEx13.Location = new System.Drawing.Point(0, 92);
            this.panelEx13.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx13.Name = "panelEx13";
            this.panelEx13.Size = new System.Drawing.Size(1276, 42);
            this.panelEx13.TabIndex = 145;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label7.Location = new System.Drawing.Point(4, 12);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 19);
            this.label7.TabIndex = 124;
            this.label7.Text = "查询结果";
            // 
            // pnlSuperSearch
            // 
            this.pnlSuperSearch.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle7.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle7.LineWidth = 0.5F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.pnlSuperSearch.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlSuperSearch.Controls.Add(this.pnlAuditStatus);
            this.pnlSuperSearch.Controls.Add(this.panelEx18);
            this.pnlSuperSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSuperSearch.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlSuperSearch.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.pnlSuperSearch.Location = new System.Drawing.Point(0, 50);
            this.pnlSuperSearch.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSuperSearch.Name = "pnlSuperSearch";
            this.pnlSuperSearch.Size = new System.Drawing.Size(1276, 42);
            this.pnlSuperSearch.TabIndex = 136;
            // 
            // pnlAuditStatus
            // 
            this.pnlAuditStatus.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle8.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle8.LineWidth = 0.5F;
            tBorderRenderStyle8.ShowBottomLine = false;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowRightLine = false;
            tBorderRenderStyle8.ShowTopLine = false;
            this.pnlAuditStatus.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlAuditStatus.Controls.Add(this.panelEx16);
            this.pnlAuditStatus.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlAuditStatus.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlAuditStatus.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.pnlAuditStatus.Location = new System.Drawing.Point(42, 0);
            this.pnlAuditStatus.Margin = new System.Windows.Forms.Padding(0);
            this.pnlAuditStatus.Name = "pnlAuditStatus";
            this.pnlAuditStatus.Size = new System.Drawing.Size(211, 42);
            this.pnlAuditStatus.TabIndex = 135;
            // 
            // panelEx16
            // 
            this.panelEx16.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEx16.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle9.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle9.LineWidth = 1F;
            this.panelEx16.BorderRenderStyle = tBorderRenderStyle9;
            this.panelEx16.Controls.Add(this.cbxStatus);
            this.panelEx16.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.panelEx16.Location = new System.Drawing.Point(8, 5);
            this.panelEx16.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panelEx16.Name = "panelEx16";
            this.panelEx16.Size = new System.Drawing.Size(193, 32);
            this.panelEx16.TabIndex = 132;
            // 
            // cbxStatus
            // 
            this.cbxStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxStatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxStatus.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbxStatus.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cbxStatus.FormattingEnabled = true;
            this.cbxStatus.ItemHeight = 17;
            this.cbxStatus.Location = new System.Drawing.Point(1, 3);
            this.cbxStatus.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.cbxStatus.Name = "cbxStatus";
            this.cbxStatus.Size = new System.Drawing.Size(191, 25);
            this.cbxStatus.TabIndex = 4;
            // 
            // panelEx18
            // 
            this.panelEx18.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle10.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle10.LineWidth = 0.5F;
            tBorderRenderStyle10.ShowBottomLine = false;
            tBorderRenderStyle10.ShowLeftLine = false;
            tBorderRenderStyle10.ShowRightLine = false;
            tBorderRenderStyle10.ShowTopLine = false;
            this.panelEx18.BorderRenderStyle = tBorderRenderStyle10;
            this.panelEx18.Controls.Add(this.label4);
            this.panelEx18.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx18.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx18.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.panelEx18.Location = new System.Drawing.Point(0, 0);
            this.panelEx18.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx18.Name = "panelEx18";
            this.panelEx18.Size = new System.Drawing.Size(42, 42);
            this.panelEx18.TabIndex = 129;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label4.Location = new System.Drawing.Point(4, 13);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 17);
            this.label4.TabIndex = 116;
            this.label4.Text = "状态";
            // 
            // pnlTail
            // 
            this.pnlTail.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle11.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle11.LineWidth = 1F;
            this.pnlTail.BorderRenderStyle = tBorderRenderStyle11;
            this.pnlTail.Controls.Add(this.panelEx2);
            this.pnlTail.Controls.Add(this.ctrlPage);
            this.pnlTail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTail.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlTail.Location = new System.Drawing.Point(0, 620);
            this.pnlTail.Name = "pnlTail";
            this.pnlTail.Size = new System.Drawing.Size(1276, 38);
            this.pnlTail.TabIndex = 139;
            // 
            // panelEx2
            // 
            this.panelEx2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEx2.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle12.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle12.LineWidth = 1F;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle12;
            this.panelEx2.Controls.Add(this.cbPageSize);
            this.panelEx2.Location = new System.Drawing.Point(1155, 4);
            this.panelEx2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(110, 29);
            this.panelEx2.TabIndex = 134;
            // 
            // cbPageSize
            // 
            this.cbPageSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPageSize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbPageSize.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbPageSize.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cbPageSize.FormattingEnabled = true;
            this.cbPageSize.ItemHeight = 17;
            this.cbPageSize.Location = new System.Drawing.Point(1, 1);
            this.cbPageSize.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.cbPageSize.Name = "cbPageSize";
            this.cbPageSize.Size = new System.Drawing.Size(108, 25);
            this.cbPageSize.TabIndex = 7;
            this.cbPageSize.SelectedIndexChanged += new System.EventHandler(this.cbPageSize_SelectedIndexChanged);
            // 
            // ctrlPage
            // 
            this.ctrlPage.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.ctrlPage.BackColor = System.Drawing.Color.White;
            this.ctrlPage.CurrentPageNumber = 1;
            this.ctrlPage.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlPage.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ctrlPage.Location = new System.Drawing.Point(393, 4);
            this.ctrlPage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctrlPage.Name = "ctrlPage";
            this.ctrlPage.PageCount = 0;
            this.ctrlPage.PageSize = 10;
            this.ctrlPage.RecordCount = 0;
            this.ctrlPage.Size = new System.Drawing.Size(468, 31);
            this.ctrlPage.TabIndex = 20;
            this.ctrlPage.TabStop = false;
            this.ctrlPage.EventTurnPage += new WELRITEC.ProjectManage.UserControls.CtrlPage.TurnPage(this.ctrlPage1_EventTurnPage);
            // 
            // pnlQueryItems
            // 
            this.pnlQueryItems.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle13.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle13.LineWidth = 0.5F;
            tBorderRenderStyle13.ShowBottomLine = false;
            tBorderRenderStyle13.ShowLeftLine = false;
            tBorderRenderStyle13.ShowRightLine = false;
            tBorderRenderStyle13.ShowTopLine = false;
            this.pnlQueryItems.BorderRenderStyle = tBorderRenderStyle13;
            this.pnlQueryItems.Controls.Add(this.pnlBaseCondition);
            this.pnlQueryItems.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlQueryItems.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlQueryItems.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.pnlQueryItems.Location = new System.Drawing.Point(0, 0);
            this.pnlQueryItems.Name = "pnlQueryItems";
            this.pnlQueryItems.Size = new System.Drawing.Size(1276, 50);
            this.pnlQueryItems.TabIndex = 138;
            // 
            // pnlBaseCondition
            // 
            this.pnlBaseCondition.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle14.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle14.LineWidth = 0.5F;
            tBorderRenderStyle14.ShowBottomLine = false;
            tBorderRenderStyle14.ShowLeftLine = false;
            tBorderRenderStyle14.ShowRightLine = false;
            tBorderRenderStyle14.ShowTopLine = false;
            this.pnlBaseCondition.BorderRenderStyle = tBorderRenderStyle14;
            this.pnlBaseCondition.Controls.Add(this.pnlProjectName);
            this.pnlBaseCondition.Controls.Add(this.pnlProjectNameTitle);
            this.pnlBaseCondition.Controls.Add(this.pnlCreateUser);
            this.pnlBaseCondition.Controls.Add(this.pnlCreateUseTitle);
            this.pnlBaseCondition.Controls.Add(this.pnlProjectNo);
            this.pnlBaseCondition.Controls.Add(this.pnlProjectNoTitle);
            this.pnlBaseCondition.Controls.Add(this.btnSearch);
            this.pnlBaseCondition.Controls.Add(this.btnClear);
            this.pnlBaseCondition.Controls.Add(this.pnlApprovalNo);
            this.pnlBaseCondition.Controls.Add(this.pnlApprovalTitle);
            this.pnlBaseCondition.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBaseCondition.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlBaseCondition.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.pnlBaseCondition.Location = new System.Drawing.Point(0, 0);
            this.pnlBaseCondition.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBaseCondition.Name = "pnlBaseCondition";
            this.pnlBaseCondition.Size = new System.Drawing.Size(1276, 42);
            this.pnlBaseCondition.TabIndex = 124;
            this.pnlBaseCondition.SizeChanged += new System.EventHandler(this.pnlBaseCondition_SizeChanged);
            // 
            // pnlProjectName
            // 
            this.pnlProjectName.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle15.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle15.LineWidth = 0.5F;
            tBorderRenderStyle15.ShowBottomLine = false;
            tBorderRenderStyle15.ShowLeftLine = false;
            tBorderRenderStyle15.ShowRightLine = false;
            tBorderRenderStyle15.ShowTopLine = false;
            this.pnlProjectName.BorderRenderStyle = tBorderRenderStyle15;
            this.pnlProjectName.Controls.Add(this.panelEx11);
            this.pnlProjectName.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlProjectName.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlProjectName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.pnlProjectName.Location = new System.Drawing.Point(882, 0);
            this.pnlProjectName.Margin = new System.Windows.Forms.Padding(0);
            this.pnlProjectName.Name = "pnlProjectName";
            this.pnlProjectName.Size = new System.Drawing.Size(200, 42);
            this.pnlProjectName.TabIndex = 138;
            // 
            // panelEx11
            // 
            this.panelEx11.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEx11.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle16.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle16.LineWidth = 0.5F;
            this.panelEx11.BorderRenderStyle = tBorderRenderStyle16;
            this.panelEx11.Controls.Add(this.txtProjectName);
            this.panelEx11.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx11.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.panelEx11.Location = new System.Drawing.Point(8, 8);
            this.panelEx11.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx11.Name = "panelEx11";
            this.panelEx11.Size = new System.Drawing.Size(182, 26);
            this.panelEx11.TabIndex = 115;
            // 
            // txtProjectName
            // 
            this.txtProjectName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtProjectName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtProjectName.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtProjectName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtProjectName.Location = new System.Drawing.Point(4, 6);
            this.txtProjectName.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtProjectName.MaxLength = 50;
            this.txtProjectName.Name = "txtProjectName";
            this.txtProjectName.Size = new System.Drawing.Size(174, 16);
            this.txtProjectName.TabIndex = 0;
            // 
            // pnlProjectNameTitle
            // 
            this.pnlProjectNameTitle.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle17.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle17.LineWidth = 0.5F;
            tBorderRenderStyle17.ShowBottomLine = false;
            tBorderRenderStyle17.ShowLeftLine = false;
            tBorderRenderStyle17.ShowRightLine = false;
            tBorderRenderStyle17.ShowTopLine = false;
            this.pnlProjectNameTitle.BorderRenderStyle = tBorderRenderStyle17;
            this.pnlProjectNameTitle.Controls.Add(this.label6);
            this.pnlProjectNameTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlProjectNameTitle.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlProjectNameTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.pnlProjectNameTitle.Location = new System.Drawing.Point(799, 0);
            this.pnlProjectNameTitle.Margin = new System.Windows.Forms.Padding(0);
            this.pnlProjectNameTitle.Name = "pnlProjectNameTitle";
            this.pnlProjectNameTitle.Size = new System.Drawing.Size(83, 42);
            this.pnlProjectNameTitle.TabIndex = 137;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label6.Location = new System.Drawing.Point(1, 13);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 17);
            this.label6.TabIndex = 116;
            this.label6.Text = "建设项目名称";
            // 
            // pnlCreateUser
            // 
            this.pnlCreateUser.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle18.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle18.LineWidth = 0.5F;
            tBorderRenderStyle18.ShowBottomLine = false;
            tBorderRenderStyle18.ShowLeftLine = false;
            tBorderRenderStyle18.ShowRightLine = false;
            tBorderRenderStyle18.ShowTopLine = false;
            this.pnlCreateUser.BorderRenderStyle = tBorderRenderStyle18;
            this.pnlCreateUser.Controls.Add(this.panelEx7);
            this.pnlCreateUser.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlCreateUser.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlCreateUser.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.pnlCreateUser.Location = new System.Drawing.Point(599, 0);
            this.pnlCreateUser.Margin = new System.Windows.Forms.Padding(0);
            this.pnlCreateUser.Name = "pnlCreateUser";
            this.pnlCreateUser.Size = new System.Drawing.Size(200, 42);
            this.pnlCreateUser.TabIndex = 136;
            // 
            // panelEx7
            // 
            this.panelEx7.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEx7.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle19.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle19.LineWidth = 0.5F;
            this.panelEx7.BorderRenderStyle = tBorderRenderStyle19;
            this.panelEx7.Controls.Add(this.txtCreateUser);
            this.panelEx7.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx7.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.panelEx7.Location = new System.Drawing.Point(8, 8);
            this.panelEx7.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx7.Name = "panelEx7";
            this.panelEx7.Size = new System.Drawing.Size(182, 26);
            this.panelEx7.TabIndex = 115;
            // 
            // txtCreateUser
            // 
            this.txtCreateUser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCreateUser.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCreateUser.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtCreateUser.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtCreateUser.Location = new System.Drawing.Point(4, 6);
            this.txtCreateUser.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtCreateUser.MaxLength = 50;
            this.txtCreateUser.Name = "txtCreateUser";
            this.txtCreateUser.Size = new System.Drawing.Size(174, 16);
            this.txtCreateUser.TabIndex = 0;
            // 
            // pnlCreateUseTitle
            // 
            this.pnlCreateUseTitle.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle20.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle20.LineWidth = 0.5F;
            tBorderRenderStyle20.ShowBottomLine = false;
            tBorderRenderStyle20.ShowLeftLine = false;
            tBorderRenderStyle20.ShowRightLine = false;
            tBorderRenderStyle20.ShowTopLine = false;
            this.pnlCreateUseTitle.BorderRenderStyle = tBorderRenderStyle20;
            this.pnlCreateUseTitle.Controls.Add(this.label5);
            this.pnlCreateUseTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlCreateUseTitle.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlCreateUseTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.pnlCreateUseTitle.Location = new System.Drawing.Point(547, 0);
            this.pnlCreateUseTitle.Margin = new System.Windows.Forms.Padding(0);
            this.pnlCreateUseTitle.Name = "pnlCreateUseTitle";
            this.pnlCreateUseTitle.Size = new System.Drawing.Size(52, 42);
            this.pnlCreateUseTitle.TabIndex = 135;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label5.Location = new System.Drawing.Point(4, 13);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(44, 17);
            this.label5.TabIndex = 116;
            this.label5.Text = "创建人";
            // 
            // pnlProjectNo
            // 
            this.pnlProjectNo.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle21.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle21.LineWidth = 0.5F;
            tBorderRenderStyle21.ShowBottomLine = false;
            tBorderRenderStyle21.ShowLeftLine = false;
            tBorderRenderStyle21.ShowRightLine = false;
            tBorderRenderStyle21.ShowTopLine = false;
            this.pnlProjectNo.BorderRenderStyle = tBorderRenderStyle21;
            this.pnlProjectNo.Controls.Add(this.panelEx3);
            this.pnlProjectNo.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlProjectNo.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlProjectNo.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.pnlProjectNo.Location = new System.Drawing.Point(347, 0);
            this.pnlProjectNo.Margin = new System.Windows.Forms.Padding(0);
            this.pnlProjectNo.Name = "pnlProjectNo";
            this.pnlProjectNo.Size = new System.Drawing.Size(200, 42);
            this.pnlProjectNo.TabIndex = 134;
            // 
            // panelEx3
            // 
            this.panelEx3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEx3.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle22.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle22.LineWidth = 0.5F;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle22;
            this.panelEx3.Controls.Add(this.txtProjectNo);
            this.panelEx3.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.panelEx3.Location = new System.Drawing.Point(8, 8);
            this.panelEx3.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(182, 26);
            this.panelEx3.TabIndex = 115;
            // 
            // txtProjectNo
            // 
            this.txtProjectNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtProjectNo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtProjectNo.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtProjectNo.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtProjectNo.Location = new System.Drawing.Point(4, 6);
            this.txtProjectNo.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtProjectNo.MaxLength = 50;
            this.txtProjectNo.Name = "txtProjectNo";
            this.txtProjectNo.Size = new System.Drawing.Size(174, 16);
            this.txtProjectNo.TabIndex = 0;
            // 
            // pnlProjectNoTitle
            // 
            this.pnlProjectNoTitle.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle23.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle23.LineWidth = 0.5F;
            tBorderRenderStyle23.ShowBottomLine = false;
            tBorderRenderStyle23.ShowLeftLine = false;
            tBorderRenderStyle23.ShowRightLine = false;
            tBorderRenderStyle23.ShowTopLine = false;
            this.pnlProjectNoTitle.BorderRenderStyle = tBorderRenderStyle23;
            this.pnlProjectNoTitle.Controls.Add(this.label2);
            this.pnlProjectNoTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlProjectNoTitle.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlProjectNoTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.pnlProjectNoTitle.Location = new System.Drawing.Point(264, 0);
            this.pnlProjectNoTitle.Margin = new System.Windows.Forms.Padding(0);
            this.pnlProjectNoTitle.Name = "pnlProjectNoTitle";
            this.pnlProjectNoTitle.Size = new System.Drawing.Size(83, 42);
            this.pnlProjectNoTitle.TabIndex = 133;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label2.Location = new System.Drawing.Point(1, 13);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 17);
            this.label2.TabIndex = 116;
            this.label2.Text = "建设项目编号";
            // 
            // btnSearch
            // 
            this.btnSearch._ForeColor = System.Drawing.Color.White;
            this.btnSearch._Radius = 10;
            this.btnSearch._Title = "搜索";
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(93, 128, 201);
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnSearch.Location = new System.Drawing.Point(1116, 7);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(68, 28);
            this.btnSearch.TabIndex = 131;
            this.btnSearch.TabStop = false;
            this.btnSearch.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnSearch_Click_Event);
            // 
            // btnClear
            // 
            this.btnClear._ForeColor = System.Drawing.Color.White;
            this.btnClear._Radius = 10;
            this.btnClear._Title = "清空";
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.BackColor = System.Drawing.Color.Silver;
            this.btnClear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClear.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnClear.Location = new System.Drawing.Point(1194, 7);
            this.btnClear.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(68, 28);
            this.btnClear.TabIndex = 132;
            this.btnClear.TabStop = false;
            this.btnClear.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnClear_Click_Event);
            // 
            // pnlApprovalNo
            // 
            this.pnlApprovalNo.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle24.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle24.LineWidth = 0.5F;
            tBorderRenderStyle24.ShowBottomLine = false;
            tBorderRenderStyle24.ShowLeftLine = false;
            tBorderRenderStyle24.ShowRightLine = false;
            tBorderRenderStyle24.ShowTopLine = false;
            this.pnlApprovalNo.BorderRenderStyle = tBorderRenderStyle24;
            this.pnlApprovalNo.Controls.Add(this.panelEx4);
            this.pnlApprovalNo.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlApprovalNo.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlApprovalNo.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.pnlApprovalNo.Location = new System.Drawing.Point(64, 0);
            this.pnlApprovalNo.Margin = new System.Windows.Forms.Padding(0);
            this.pnlApprovalNo.Name = "pnlApprovalNo";
            this.pnlApprovalNo.Size = new System.Drawing.Size(200, 42);
            this.pnlApprovalNo.TabIndex = 128;
            // 
            // panelEx4
            // 
            this.panelEx4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEx4.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle25.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle25.LineWidth = 0.5F;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle25;
            this.panelEx4.Controls.Add(this.txtApprovalNo);
            this.panelEx4.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.panelEx4.Location = new System.Drawing.Point(8, 8);
            this.panelEx4.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(182, 26);
            this.panelEx4.TabIndex = 115;
            // 
            // txtApprovalNo
            // 
            this.txtApprovalNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtApprovalNo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtApprovalNo.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtApprovalNo.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtApprovalNo.Location = new System.Drawing.Point(4, 6);
            this.txtApprovalNo.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtApprovalNo.MaxLength = 50;
            this.txtApprovalNo.Name = "txtApprovalNo";
            this.txtApprovalNo.Size = new System.Drawing.Size(174, 16);
            this.txtApprovalNo.TabIndex = 0;
            // 
            // pnlApprovalTitle
            // 
            this.pnlApprovalTitle.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle26.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle26.LineWidth = 0.5F;
            tBorderRenderStyle26.ShowBottomLine = false;
            tBorderRenderStyle26.ShowLeftLine = false;
            tBorderRenderStyle26.ShowRightLine = false;
            tBorderRenderStyle26.ShowTopLine = false;
            this.pnlApprovalTitle.BorderRenderStyle = tBorderRenderStyle26;
            this.pnlApprovalTitle.Controls.Add(this.label8);
            this.pnlApprovalTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlApprovalTitle.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlApprovalTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.pnlApprovalTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlApprovalTitle.Margin = new System.Windows.Forms.Padding(0);
            this.pnlApprovalTitle.Name = "pnlApprovalTitle";
            this.pnlApprovalTitle.Size = new System.Drawing.Size(64, 42);
            this.pnlApprovalTitle.TabIndex = 127;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label8.Location = new System.Drawing.Point(4, 13);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(56, 17);
            this.label8.TabIndex = 116;
            this.label8.Text = "批准文号";
            // 
            // hotItemStyle
            // 
            this.hotItemStyle.BackColor = System.Drawing.Color.FromArgb(255, 236, 230);
            this.hotItemStyle.ForeColor = System.Drawing.Color.FromArgb(96, 98, 102);
            // 
            // FrmConstructionProjectManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1276, 742);
            this.Controls.Add(this.pnlProjectMain);
            this.Controls.Add(this.pnlSearch);
            this.Controls.Add(this.pnlTitle);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FrmConstructionProjectManage";
            this.Text = "招标项目";
            this.Load += new System.EventHandler(this.FrmConstructionProjectManage_Load);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            this.pnlProjectMain.ResumeLayout(false);
            this.pnlProjectList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvTenderPrjList)).EndInit();
            this.panelEx14.ResumeLayout(false);
            this.panelEx13.ResumeLayout(false);
            this.panelEx13.PerformLayout();
            this.pnlSuperSearch.ResumeLayout(false);
            this.pnlAuditStatus.ResumeLayout(false);
            this.panelEx16.ResumeLayout(false);
            this.panelEx18.ResumeLayout(false);
            this.panelEx18.PerformLayout();
            this.pnlTail.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.pnlQueryItems.ResumeLayout(false);
            this.pnlBaseCondition.ResumeLayout(false);
            this.pnlProjectName.ResumeLayout(false);
            this.panelEx11.ResumeLayout(false);
            this.panelEx11.PerformLayout();
            this.pnlProjectNameTitle.ResumeLayout(false);
            this.pnlProjectNameTitle.PerformLayout();
            this.pnlCreateUser.ResumeLayout(false);
            this.panelEx7.ResumeLayout(false);
            this.panelEx7.PerformLayout();
            this.pnlCreateUseTitle.ResumeLayout(false);
            this.pnlCreateUseTitle.PerformLayout();
            this.pnlProjectNo.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            this.pnlProjectNoTitle.ResumeLayout(false);
            this.pnlProjectNoTitle.PerformLayout();
            this.pnlApprovalNo.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            this.panelEx4.PerformLayout();
            this.pnlApprovalTitle.ResumeLayout(false);
            this.pnlApprovalTitle.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private Comm.Controls.VCL.PanelEx pnlTitle;
        private Comm.Controls.VCL.PanelEx pnlSearch;
        private Comm.Controls.VCL.PanelEx pnlProjectMain;
        private Comm.Controls.VCL.PanelEx pnlQueryItems;
        private ObjectListViewEx.HotItemStyle hotItemStyle;
        private Comm.Controls.VCL.PanelEx pnlTail;
        private WELRITEC.ProjectManage.UserControls.CtrlPage ctrlPage;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private System.Windows.Forms.ComboBox cbPageSize;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle;
        private System.Windows.Forms.PictureBox picLoading;
        private ObjectListViewEx.ObjectListView olvTenderPrjList;
        private Comm.Controls.VCL.PanelEx pnlProjectList;
        private Comm.Controls.VCL.PanelEx pnlBaseCondition;
        private Comm.Controls.VCL.PanelEx pnlSuperSearch;
        private System.Windows.Forms.Label label3;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnSearch;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnClear;
        private Comm.Controls.VCL.PanelEx pnlApprovalNo;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private System.Windows.Forms.TextBox txtApprovalNo;
        private Comm.Controls.VCL.PanelEx pnlApprovalTitle;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblFold;
        private Comm.Controls.VCL.PanelEx pnlProjectName;
        private Comm.Controls.VCL.PanelEx panelEx11;
        private System.Windows.Forms.TextBox txtProjectName;
        private Comm.Controls.VCL.PanelEx pnlProjectNameTitle;
        private System.Windows.Forms.Label label6;
        private Comm.Controls.VCL.PanelEx pnlCreateUser;
        private Comm.Controls.VCL.PanelEx panelEx7;
        private System.Windows.Forms.TextBox txtCreateUser;
        private Comm.Controls.VCL.PanelEx pnlCreateUseTitle;
        private System.Windows.Forms.Label label5;
        private Comm.Controls.VCL.PanelEx pnlProjectNo;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private System.Windows.Forms.TextBox txtProjectNo;
        private Comm.Controls.VCL.PanelEx pnlProjectNoTitle;
        private System.Windows.Forms.Label label2;
        private Comm.Controls.VCL.PanelEx panelEx14;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnAdd;
        private Comm.Controls.VCL.PanelEx panelEx13;
        private System.Windows.Forms.Label label7;
        private Comm.Controls.VCL.PanelEx panelEx18;
        private System.Windows.Forms.Label label4;
        private Comm.Controls.VCL.PanelEx pnlAuditStatus;
        private Comm.Controls.VCL.PanelEx panelEx16;
        private System.Windows.Forms.ComboBox cbxStatus;
    }
}
