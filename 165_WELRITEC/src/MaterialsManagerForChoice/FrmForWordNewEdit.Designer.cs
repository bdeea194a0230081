namespace WELRITEC.MaterialsManagerForChoice
{
    partial class FrmForWordNewEdit
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlExBody;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        public ObjectListViewEx.HeaderFormatStyle headerFormatStyle;
        private Comm.Controls.Asynchronous.AsynchLoader asynchLoaderInsertFile;
        private ObjectListViewEx.FlagRendererEx frBiddingFileTreeOperator;
        public System.Windows.Forms.ImageList imgListOption;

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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WELRITEC.MaterialsManagerForChoice.FrmForWordNewEdit));
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            this.pnlExBody = new System.Windows.Forms.Panel();
            this.asynchLoaderInsertFile = new Comm.Controls.Asynchronous.AsynchLoader();
            this.splWordContainer = new System.Windows.Forms.SplitContainer();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pnlPDF = new Comm.Controls.VCL.PanelEx();
            this.lblPdfTip = new System.Windows.Forms.Label();
            this.pnlImport = new System.Windows.Forms.Panel();
            this.cbFileLock = new System.Windows.Forms.CheckBox();
            this.ckBookMarkList = new System.Windows.Forms.CheckBox();
            this.lblEditFile = new System.Windows.Forms.Label();
            this.lblOpenFile = new System.Windows.Forms.Label();
            this.lblImportTemplate = new System.Windows.Forms.Label();
            this.lblImportFromFile = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabBookMarkList = new System.Windows.Forms.TabControl();
            this.tpDataBookMark = new System.Windows.Forms.TabPage();
            this.pnlDataBlank = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.dataItemTreeListView = new ObjectListViewEx.TreeListView();
            this.olvDataItemName = ((ObjectListViewEx.OLVColumn)(new ObjectListViewEx.OLVColumn()));
            this.olvDataOperator = ((ObjectListViewEx.OLVColumn)(new ObjectListViewEx.OLVColumn()));
            this.headerFormatStyle = new ObjectListViewEx.HeaderFormatStyle();
            this.tpBlankBookMark = new System.Windows.Forms.TabPage();
            this.olvBlankBookMark = new ObjectListViewEx.TreeListView();
            this.olvBlankBKName = ((ObjectListViewEx.OLVColumn)(new ObjectListViewEx.OLVColumn()));
            this.olvBlankBKOper = ((ObjectListViewEx.OLVColumn)(new ObjectListViewEx.OLVColumn()));
            this.pnlBlank = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.tpTableBookMark = new System.Windows.Forms.TabPage();
            this.olvTableListView = new ObjectListViewEx.TreeListView();
            this.olvTableBKName = ((ObjectListViewEx.OLVColumn)(new ObjectListViewEx.OLVColumn()));
            this.olvTableBKOper = ((ObjectListViewEx.OLVColumn)(new ObjectListViewEx.OLVColumn()));
            this.pnlTableBlank = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.imgListOption = new System.Windows.Forms.ImageList(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.frBiddingFileTreeOperator = new ObjectListViewEx.FlagRendererEx();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnlExBody.SuspendLayout();
            this.splWordContainer.Panel1.SuspendLayout();
            this.splWordContainer.Panel2.SuspendLayout();
            this.splWordContainer.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pnlPDF.SuspendLayout();
            this.pnlImport.SuspendLayout();
            this.tabBookMarkList.SuspendLayout();
            this.tpDataBookMark.SuspendLayout();
            this.pnlDataBlank.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataItemTreeListView)).BeginInit();
            this.tpBlankBookMark.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvBlankBookMark)).BeginInit();
            this.pnlBlank.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.tpTableBookMark.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvTableListView)).BeginInit();
            this.pnlTableBlank.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlExBody
            // 
            this.pnlExBody.BackColor = System.Drawing.SystemColors.Control;
            this.pnlExBody.Controls.Add(this.asynchLoaderInsertFile);
            this.pnlExBody.Controls.Add(this.splWordContainer);
            this.pnlExBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExBody.Location = new System.Drawing.Point(0, 0);
            this.pnlExBody.Margin = new System.Windows.Forms.Padding(0);
            this.pnlExBody.Name = "pnlExBody";
            this.pnlExBody.Size = new System.Drawing.Size(1080, 699);
            this.pnlExBody.TabIndex = 3;
            // 
            // asynchLoaderInsertFile
            // 
            this.asynchLoaderInsertFile.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.asynchLoaderInsertFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.asynchLoaderInsertFile.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.asynchLoaderInsertFile.IsShowButton = false;
            this.asynchLoaderInsertFile.IsShowInCenter = true;
            this.asynchLoaderInsertFile.ISShowLodding = true;
            this.asynchLoaderInsertFile.IsShowWindow = true;
            this.asynchLoaderInsertFile.LoadingInfo = "文档加载中，请稍后... ...";
            this.asynchLoaderInsertFile.Location = new System.Drawing.Point(350, 270);
            this.asynchLoaderInsertFile.Name = "asynchLoaderInsertFile";
            this.asynchLoaderInsertFile.Size = new System.Drawing.Size(380, 103);
            this.asynchLoaderInsertFile.TabIndex = 62;
            this.asynchLoaderInsertFile.Visible = false;
            // 
            // splWordContainer
            // 
            this.splWordContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splWordContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splWordContainer.Location = new System.Drawing.Point(0, 0);
            this.splWordContainer.Name = "splWordContainer";
            // 
            // splWordContainer.Panel1
            // 
            this.splWordContainer.Panel1.Controls.Add(this.pnlMain);
            // 
            // splWordContainer.Panel2
            // 
            this.splWordContainer.Panel2.Controls.Add(this.tabBookMarkList);
            this.splWordContainer.Panel2Collapsed = true;
            this.splWordContainer.Panel2MinSize = 100;
            this.splWordContainer.Size = new System.Drawing.Size(1080, 699);
            this.splWordContainer.SplitterDistance = 785;
            this.splWordContainer.TabIndex = 73;
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.panel4);
            this.pnlMain.Controls.Add(this.pnlImport);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1080, 699);
            this.pnlMain.TabIndex = 67;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.pnlPDF);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 41);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1080, 658);
            this.panel4.TabIndex = 67;
            // 
            // pnlPDF
            // 
            tBorderRenderStyle1.LineWidth = 1F;
            this.pnlPDF.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlPDF.Controls.Add(this.lblPdfTip);
            this.pnlPDF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPDF.Location = new System.Drawing.Point(0, 0);
            this.pnlPDF.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPDF.Name = "pnlPDF";
            this.pnlPDF.Padding = new System.Windows.Forms.Padding(1, 0, 1, 2);
            this.pnlPDF.Size = new System.Drawing.Size(1080, 658);
            this.pnlPDF.TabIndex = 68;
            // 
            // lblPdfTip
            // 
            this.lblPdfTip.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPdfTip.AutoSize = true;
            this.lblPdfTip.BackColor = System.Drawing.Color.Transparent;
            this.lblPdfTip.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPdfTip.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblPdfTip.Location = new System.Drawing.Point(298, 264);
            this.lblPdfTip.Name = "lblPdfTip";
            this.lblPdfTip.Size = new System.Drawing.Size(220, 28);
            this.lblPdfTip.TabIndex = 38;
            this.lblPdfTip.Text = "请安装PDF签章控件！";
            this.lblPdfTip.Visible = false;
            // 
            // pnlImport
            // 
            this.pnlImport.BackColor = System.Drawing.Color.White;
            this.pnlImport.Controls.Add(this.cbFileLock);
            this.pnlImport.Controls.Add(this.ckBookMarkList);
            this.pnlImport.Controls.Add(this.lblEditFile);
            this.pnlImport.Controls.Add(this.lblOpenFile);
            this.pnlImport.Controls.Add(this.lblImportTemplate);
            this.pnlImport.Controls.Add(this.lblImportFromFile);
            this.pnlImport.Controls.Add(this.panel1);
            this.pnlImport.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlImport.Location = new System.Drawing.Point(0, 0);
            this.pnlImport.Margin = new System.Windows.Forms.Padding(0);
            this.pnlImport.Name = "pnlImport";
            this.pnlImport.Size = new System.Drawing.Size(1080, 41);
            this.pnlImport.TabIndex = 65;
            // 
            // cbFileLock
            // 
            this.cbFileLock.AutoSize = true;
            this.cbFileLock.Checked = true;
            this.cbFileLock.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFileLock.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbFileLock.Dock = System.Windows.Forms.DockStyle.Right;
            this.cbFileLock.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cbFileLock.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cbFileLock.Location = new System.Drawing.Point(502, 0);
            this.cbFileLock.Name = "cbFileLock";
            this.cbFileLock.Size = new System.Drawing.Size(99, 40);
            this.cbFileLock.TabIndex = 55;
            this.cbFileLock.Text = "是否限制编辑";
            this.toolTip1.SetToolTip(this.cbFileLock, "当该选项被选中时，将会限制项目经理编辑部分内容");
            this.cbFileLock.UseVisualStyleBackColor = true;
            this.cbFileLock.Visible = false;
            this.cbFileLock.CheckedChanged += new System.EventHandler(this.cbFileLock_CheckedChanged);
            // 
            // ckBookMarkList
            // 
            this.ckBookMarkList.AutoSize = true;
            this.ckBookMarkList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ckBookMarkList.Dock = System.Windows.Forms.DockStyle.Right;
            this.ckBookMarkList.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ckBookMarkList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ckBookMarkList.Location = new System.Drawing.Point(601, 0);
            this.ckBookMarkList.Name = "ckBookMarkList";
            this.ckBookMarkList.Size = new System.Drawing.Size(99, 40);
            this.ckBookMarkList.TabIndex = 53;
            this.ckBookMarkList.Text = "显示书签列表";
            this.ckBookMarkList.UseVisualStyleBackColor = true;
            this.ckBookMarkList.CheckedChanged += new System.EventHandler(this.ckBookMarkList_CheckedChanged);
            // 
            // lblEditFile
            // 
            this.lblEditFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEditFile.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblEditFile.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblEditFile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblEditFile.Image = ((System.Drawing.Image)(resources.GetObject("lblEditFile.Image")));
            this.lblEditFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEditFile.Location = new System.Drawing.Point(700, 0);
            this.lblEditFile.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEditFile.Name = "lblEditFile";
            this.lblEditFile.Size = new System.Drawing.Size(78, 40);
            this.lblEditFile.TabIndex = 50;
            this.lblEditFile.Text = "编辑文件";
            this.lblEditFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblEditFile.Click += new System.EventHandler(this.lblEditFile_Click);
            // 
            // lblOpenFile
            // 
            this.lblOpenFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOpenFile.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblOpenFile.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblOpenFile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblOpenFile.Image = ((System.Drawing.Image)(resources.GetObject("lblOpenFile.Image")));
            this.lblOpenFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblOpenFile.Location = new System.Drawing.Point(778, 0);
            this.lblOpenFile.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOpenFile.Name = "lblOpenFile";
            this.lblOpenFile.Size = new System.Drawing.Size(96, 40);
            this.lblOpenFile.TabIndex = 47;
            this.lblOpenFile.Text = "打开文件位置";
            this.lblOpenFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblOpenFile.Click += new System.EventHandler(this.lblOpenFile_Click);
            // 
            // lblImportTemplate
            // 
            this.lblImportTemplate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblImportTemplate.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblImportTemplate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblImportTemplate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblImportTemplate.Image = ((System.Drawing.Image)(resources.GetObject("lblImportTemplate.Image")));
            this.lblImportTemplate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblImportTemplate.Location = new System.Drawing.Point(874, 0);
            this.lblImportTemplate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblImportTemplate.Name = "lblImportTemplate";
            this.lblImportTemplate.Size = new System.Drawing.Size(110, 40);
            this.lblImportTemplate.TabIndex = 51;
            this.lblImportTemplate.Text = "导入素材库模板";
            this.lblImportTemplate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblImportTemplate.Click += new System.EventHandler(this.lblImportTemplate_Click);
            // 
            // lblImportFromFile
            // 
            this.lblImportFromFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblImportFromFile.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblImportFromFile.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblImportFromFile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblImportFromFile.Image = ((System.Drawing.Image)(resources.GetObject("lblImportFromFile.Image")));
            this.lblImportFromFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblImportFromFile.Location = new System.Drawing.Point(984, 0);
            this.lblImportFromFile.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblImportFromFile.Name = "lblImportFromFile";
            this.lblImportFromFile.Size = new System.Drawing.Size(96, 40);
            this.lblImportFromFile.TabIndex = 44;
            this.lblImportFromFile.Text = "导入本地文件";
            this.lblImportFromFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblImportFromFile.Click += new System.EventHandler(this.lblImportFromFile_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LightGray;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 40);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1080, 1);
            this.panel1.TabIndex = 46;
            // 
            // tabBookMarkList
            // 
            this.tabBookMarkList.Controls.Add(this.tpDataBookMark);
            this.tabBookMarkList.Controls.Add(this.tpBlankBookMark);
            this.tabBookMarkList.Controls.Add(this.tpTableBookMark);
            this.tabBookMarkList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabBookMarkList.ItemSize = new System.Drawing.Size(96, 32);
            this.tabBookMarkList.Location = new System.Drawing.Point(0, 0);
            this.tabBookMarkList.Name = "tabBookMarkList";
            this.tabBookMarkList.SelectedIndex = 0;
            this.tabBookMarkList.Size = new System.Drawing.Size(96, 100);
            this.tabBookMarkList.TabIndex = 76;
            this.tabBookMarkList.SelectedIndexChanged += new System.EventHandler(this.tabBookMarkList_SelectedIndexChanged);
            // 
            // tpDataBookMark
            // 
            this.tpDataBookMark.Controls.Add(this.pnlDataBlank);
            this.tpDataBookMark.Controls.Add(this.dataItemTreeListView);
            this.tpDataBookMark.Location = new System.Drawing.Point(4, 36);
            this.tpDataBookMark.Name = "tpDataBookMark";
            this.tpDataBookMark.Padding = new System.Windows.Forms.Padding(3);
            this.tpDataBookMark.Size = new System.Drawing.Size(88, 60);
            this.tpDataBookMark.TabIndex = 0;
            this.tpDataBookMark.Text = "系统变量";
            this.tpDataBookMark.UseVisualStyleBackColor = true;
            // 
            // pnlDataBlank
            // 
            this.pnlDataBlank.Controls.Add(this.label1);
            this.pnlDataBlank.Controls.Add(this.pictureBox1);
            this.pnlDataBlank.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDataBlank.Location = new System.Drawing.Point(3, 3);
            this.pnlDataBlank.Name = "pnlDataBlank";
            this.pnlDataBlank.Size = new System.Drawing.Size(82, 54);
            this.pnlDataBlank.TabIndex = 43;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.label1.Location = new System.Drawing.Point(77, 349);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(122, 21);
            this.label1.TabIndex = 1;
            this.label1.Text = "无对应书签列表";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::WELRITEC.MaterialsManager.Properties.Resources.empty_box;
            this.pictureBox1.Location = new System.Drawing.Point(106, 281);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(65, 67);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // dataItemTreeListView
            // 
            this.dataItemTreeListView.AllColumns.Add(this.olvDataItemName);
            this.dataItemTreeListView.AllColumns.Add(this.olvDataOperator);
            this.dataItemTreeListView.AllowSelectNullItem = false;
            this.dataItemTreeListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataItemTreeListView.CellEditUseWholeCell = false;
            this.dataItemTreeListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvDataItemName,
            this.olvDataOperator});
            this.dataItemTreeListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataItemTreeListView.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dataItemTreeListView.FullRowSelect = true;
            this.dataItemTreeListView.GridLineStyle.HasLeftLine = false;
            this.dataItemTreeListView.GridLineStyle.HasRightLine = false;
            this.dataItemTreeListView.GridLineStyle.HasTopLine = false;
            this.dataItemTreeListView.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.dataItemTreeListView.HeaderFormatStyle = this.headerFormatStyle;
            this.dataItemTreeListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.dataItemTreeListView.HideSelection = false;
            this.dataItemTreeListView.Location = new System.Drawing.Point(3, 3);
            this.dataItemTreeListView.MultiSelect = false;
            this.dataItemTreeListView.Name = "dataItemTreeListView";
            this.dataItemTreeListView.RowHeight = 30;
            this.dataItemTreeListView.SelectedForeColor = System.Drawing.Color.White;
            this.dataItemTreeListView.ShowCommandMenuOnRightClick = true;
            this.dataItemTreeListView.ShowGroups = false;
            this.dataItemTreeListView.ShowImagesOnSubItems = true;
            this.dataItemTreeListView.ShowItemToolTips = true;
            this.dataItemTreeListView.Size = new System.Drawing.Size(82, 54);
            this.dataItemTreeListView.TabIndex = 34;
            this.dataItemTreeListView.UseCompatibleStateImageBehavior = false;
            this.dataItemTreeListView.View = System.Windows.Forms.View.Details;
            this.dataItemTreeListView.VirtualMode = true;
            this.dataItemTreeListView.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.dataItemTreeListView_CellClick);
            this.dataItemTreeListView.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.olv_CellOver);
            // 
            // olvDataItemName
            // 
            this.olvDataItemName.AspectName = "BookMarkItemName";
            this.olvDataItemName.FillsFreeSpace = true;
            this.olvDataItemName.ForeColor = System.Drawing.Color.Empty;
            this.olvDataItemName.Text = "数据项名称";
            this.olvDataItemName.UseInitialLetterForGroup = true;
            this.olvDataItemName.Width = 280;
            // 
            // olvDataOperator
            // 
            this.olvDataOperator.ForeColor = System.Drawing.Color.Empty;
            this.olvDataOperator.HeaderTextAlign = new System.Nullable<System.Windows.Forms.HorizontalAlignment>(System.Windows.Forms.HorizontalAlignment.Center);
            this.olvDataOperator.Text = "操作";
            this.olvDataOperator.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvDataOperator.Width = 50;
            // 
            // headerFormatStyle
            // 
            headerStateStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(128)))), ((int)(((byte)(201)))));
            headerStateStyle1.ForeColor = System.Drawing.Color.White;
            this.headerFormatStyle.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(128)))), ((int)(((byte)(201)))));
            headerStateStyle2.ForeColor = System.Drawing.Color.White;
            headerStateStyle2.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.headerFormatStyle.Normal = headerStateStyle2;
            this.headerFormatStyle.Pressed = headerStateStyle3;
            // 
            // tpBlankBookMark
            // 
            this.tpBlankBookMark.Controls.Add(this.olvBlankBookMark);
            this.tpBlankBookMark.Controls.Add(this.pnlBlank);
            this.tpBlankBookMark.Location = new System.Drawing.Point(4, 36);
            this.tpBlankBookMark.Name = "tpBlankBookMark";
            this.tpBlankBookMark.Padding = new System.Windows.Forms.Padding(3);
            this.tpBlankBookMark.Size = new System.Drawing.Size(88, 60);
            this.tpBlankBookMark.TabIndex = 2;
            this.tpBlankBookMark.Text = "填空书签";
            this.tpBlankBookMark.UseVisualStyleBackColor = true;
            // 
            // olvBlankBookMark
            // 
            this.olvBlankBookMark.AllColumns.Add(this.olvBlankBKName);
            this.olvBlankBookMark.AllColumns.Add(this.olvBlankBKOper);
            this.olvBlankBookMark.AllowSelectNullItem = false;
            this.olvBlankBookMark.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvBlankBookMark.CellEditUseWholeCell = false;
            this.olvBlankBookMark.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvBlankBKName,
            this.olvBlankBKOper});
            this.olvBlankBookMark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvBlankBookMark.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvBlankBookMark.FullRowSelect = true;
            this.olvBlankBookMark.GridLineStyle.HasBottomLine = false;
            this.olvBlankBookMark.GridLineStyle.HasLeftLine = false;
            this.olvBlankBookMark.GridLineStyle.HasRightLine = false;
            this.olvBlankBookMark.GridLineStyle.HasTopLine = false;
            this.olvBlankBookMark.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.olvBlankBookMark.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.olvBlankBookMark.HideSelection = false;
            this.olvBlankBookMark.Location = new System.Drawing.Point(3, 3);
            this.olvBlankBookMark.MultiSelect = false;
            this.olvBlankBookMark.Name = "olvBlankBookMark";
            this.olvBlankBookMark.RowHeight = 30;
            this.olvBlankBookMark.SelectedForeColor = System.Drawing.Color.White;
            this.olvBlankBookMark.ShowCommandMenuOnRightClick = true;
            this.olvBlankBookMark.ShowGroups = false;
            this.olvBlankBookMark.ShowImagesOnSubItems = true;
            this.olvBlankBookMark.ShowItemToolTips = true;
            this.olvBlankBookMark.Size = new System.Drawing.Size(82, 54);
            this.olvBlankBookMark.TabIndex = 41;
            this.olvBlankBookMark.UseCompatibleStateImageBehavior = false;
            this.olvBlankBookMark.View = System.Windows.Forms.View.Details;
            this.olvBlankBookMark.VirtualMode = true;
            this.olvBlankBookMark.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvBlankBookMark_CellClick);
            this.olvBlankBookMark.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.olv_CellOver);
            // 
            // olvBlankBKName
            // 
            this.olvBlankBKName.AspectName = "DataItemName";
            this.olvBlankBKName.FillsFreeSpace = true;
            this.olvBlankBKName.ForeColor = System.Drawing.Color.Empty;
            this.olvBlankBKName.Text = "数据项名称";
            this.olvBlankBKName.UseInitialLetterForGroup = true;
            this.olvBlankBKName.Width = 280;
            // 
            // olvBlankBKOper
            // 
            this.olvBlankBKOper.ForeColor = System.Drawing.Color.Empty;
            this.olvBlankBKOper.HeaderTextAlign = new System.Nullable<System.Windows.Forms.HorizontalAlignment>(System.Windows.Forms.HorizontalAlignment.Center);
            this.olvBlankBKOper.Text = "操作";
            this.olvBlankBKOper.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvBlankBKOper.Width = 120;
            // 
            // pnlBlank
            // 
            this.pnlBlank.Controls.Add(this.label2);
            this.pnlBlank.Controls.Add(this.pictureBox2);
            this.pnlBlank.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBlank.Location = new System.Drawing.Point(3, 3);
            this.pnlBlank.Name = "pnlBlank";
            this.pnlBlank.Size = new System.Drawing.Size(82, 54);
            this.pnlBlank.TabIndex = 42;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.label2.Location = new System.Drawing.Point(77, 349);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(122, 21);
            this.label2.TabIndex = 1;
            this.label2.Text = "无对应书签列表";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::WELRITEC.MaterialsManager.Properties.Resources.empty_box;
            this.pictureBox2.Location = new System.Drawing.Point(106, 281);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(65, 67);
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            // 
            // tpTableBookMark
            // 
            this.tpTableBookMark.Controls.Add(this.olvTableListView);
            this.tpTableBookMark.Controls.Add(this.pnlTableBlank);
            this.tpTableBookMark.Location = new System.Drawing.Point(4, 36);
            this.tpTableBookMark.Name = "tpTableBookMark";
            this.tpTableBookMark.Padding = new System.Windows.Forms.Padding(3);
            this.tpTableBookMark.Size = new System.Drawing.Size(88, 60);
            this.tpTableBookMark.TabIndex = 1;
            this.tpTableBookMark.Text = "表格书签";
            this.tpTableBookMark.UseVisualStyleBackColor = true;
            // 
            // olvTableListView
            // 
            this.olvTableListView.AllColumns.Add(this.olvTableBKName);
            this.olvTableListView.AllColumns.Add(this.olvTableBKOper);
            this.olvTableListView.AllowSelectNullItem = false;
            this.olvTableListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvTableListView.CellEditUseWholeCell = false;
            this.olvTableListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvTableBKName,
            this.olvTableBKOper});
            this.olvTableListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvTableListView.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvTableListView.FullRowSelect = true;
            this.olvTableListView.GridLineStyle.HasBottomLine = false;
            this.olvTableListView.GridLineStyle.HasLeftLine = false;
            this.olvTableListView.GridLineStyle.HasRightLine = false;
            this.olvTableListView.GridLineStyle.HasTopLine = false;
            this.olvTableListView.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.olvTableListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.olvTableListView.HideSelection = false;
            this.olvTableListView.Location = new System.Drawing.Point(3, 3);
            this.olvTableListView.MultiSelect = false;
            this.olvTableListView.Name = "olvTableListView";
            this.olvTableListView.RowHeight = 30;
            this.olvTableListView.SelectedForeColor = System.Drawing.Color.White;
            this.olvTableListView.ShowCommandMenuOnRightClick = true;
            this.olvTableListView.ShowGroups = false;
            this.olvTableListView.ShowImagesOnSubItems = true;
            this.olvTableListView.ShowItemToolTips = true;
            this.olvTableListView.Size = new System.Drawing.Size(82, 54);
            this.olvTableListView.TabIndex = 40;
            this.olvTableListView.UseCompatibleStateImageBehavior = false;
            this.olvTableListView.View = System.Windows.Forms.View.Details;
            this.olvTableListView.VirtualMode = true;
            this.olvTableListView.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvTableListView_CellClick);
            this.olvTableListView.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.olv_CellOver);
            // 
            // olvTableBKName
            // 
            this.olvTableBKName.AspectName = "tableName";
            this.olvTableBKName.FillsFreeSpace = true;
            this.olvTableBKName.ForeColor = System.Drawing.Color.Empty;
            this.olvTableBKName.Text = "数据项名称";
            this.olvTableBKName.UseInitialLetterForGroup = true;
            this.olvTableBKName.Width = 280;
            // 
            // olvTableBKOper
            // 
            this.olvTableBKOper.ForeColor = System.Drawing.Color.Empty;
            this.olvTableBKOper.HeaderTextAlign = new System.Nullable<System.Windows.Forms.HorizontalAlignment>(System.Windows.Forms.HorizontalAlignment.Center);
            this.olvTableBKOper.Text = "操作";
            this.olvTableBKOper.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvTableBKOper.Width = 180;
            // 
            // pnlTableBlank
            // 
            this.pnlTableBlank.Controls.Add(this.label3);
            this.pnlTableBlank.Controls.Add(this.pictureBox3);
            this.pnlTableBlank.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTableBlank.Location = new System.Drawing.Point(3, 3);
            this.pnlTableBlank.Name = "pnlTableBlank";
            this.pnlTableBlank.Size = new System.Drawing.Size(82, 54);
            this.pnlTableBlank.TabIndex = 41;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.label3.Location = new System.Drawing.Point(77, 349);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(122, 21);
            this.label3.TabIndex = 1;
            this.label3.Text = "无对应书签列表";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::WELRITEC.MaterialsManager.Properties.Resources.empty_box;
            this.pictureBox3.Location = new System.Drawing.Point(106, 281);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(64, 64);
            this.pictureBox3.TabIndex = 0;
            this.pictureBox3.TabStop = false;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 6);
            // 
            // imgListOption
            // 
            this.imgListOption.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListOption.ImageStream")));
            this.imgListOption.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListOption.Images.SetKeyName(0, "delete");
            this.imgListOption.Images.SetKeyName(1, "edit.png");
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // frBiddingFileTreeOperator
            // 
            this.frBiddingFileTreeOperator.ImageList = this.imgListOption;
            this.frBiddingFileTreeOperator.Offset = new System.Drawing.Size(3, 0);
            // 
            // FrmForWordNewEdit
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1080, 699);
            this.Controls.Add(this.pnlExBody);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmForWordNewEdit";
            this.Text = "素材制作工具";
            this.Load += new System.EventHandler(this.FrmForWordNewEdit_Load);
            this.pnlExBody.ResumeLayout(false);
            this.splWordContainer.Panel1.ResumeLayout(false);
            this.splWordContainer.Panel2.ResumeLayout(false);
            this.splWordContainer.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.pnlPDF.ResumeLayout(false);
            this.pnlPDF.PerformLayout();
            this.pnlImport.ResumeLayout(false);
            this.pnlImport.PerformLayout();
            this.tabBookMarkList.ResumeLayout(false);
            this.tpDataBookMark.ResumeLayout(false);
            this.pnlDataBlank.ResumeLayout(false);
            this.pnlDataBlank.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataItemTreeListView)).EndInit();
            this.tpBlankBookMark.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvBlankBookMark)).EndInit();
            this.pnlBlank.ResumeLayout(false);
            this.pnlBlank.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.tpTableBookMark.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvTableListView)).EndInit();
            this.pnlTableBlank.ResumeLayout(false);
            this.pnlTableBlank.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.SplitContainer splWordContainer;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel panel4;
        private Comm.Controls.VCL.PanelEx pnlPDF;
        private System.Windows.Forms.Label lblPdfTip;
        private System.Windows.Forms.Panel pnlImport;
        private System.Windows.Forms.CheckBox ckBookMarkList;
        private System.Windows.Forms.Label lblEditFile;
        private System.Windows.Forms.Label lblOpenFile;
        private System.Windows.Forms.Label lblImportTemplate;
        private System.Windows.Forms.Label lblImportFromFile;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TabControl tabBookMarkList;
        private System.Windows.Forms.TabPage tpDataBookMark;
        private ObjectListViewEx.TreeListView dataItemTreeListView;
        private ObjectListViewEx.OLVColumn olvDataItemName;
        private ObjectListViewEx.OLVColumn olvDataOperator;
        private System.Windows.Forms.TabPage tpBlankBookMark;
        private ObjectListViewEx.TreeListView olvBlankBookMark;
        private ObjectListViewEx.OLVColumn olvBlankBKName;
        private ObjectListViewEx.OLVColumn olvBlankBKOper;
        private System.Windows.Forms.TabPage tpTableBookMark;
        private ObjectListViewEx.TreeListView olvTableListView;
        private ObjectListViewEx.OLVColumn olvTableBKName;
        private ObjectListViewEx.OLVColumn olvTableBKOper;
        private System.Windows.Forms.Panel pnlBlank;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Panel pnlTableBlank;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Panel pnlDataBlank;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.CheckBox cbFileLock;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
