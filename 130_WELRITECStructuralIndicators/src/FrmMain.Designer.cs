namespace WELRITEC.StructuralIndicators
{
    public partial class FrmMain
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            Comm.Controls.VCL.TBorderRenderStyle tborderrenderstyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tborderrenderstyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tborderrenderstyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tborderrenderstyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tborderrenderstyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tborderrenderstyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tborderrenderstyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tborderrenderstyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tborderrenderstyle9 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tborderrenderstyle10 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tborderrenderstyle11 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tborderrenderstyle12 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tborderrenderstyle13 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tborderrenderstyle14 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tborderrenderstyle15 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tborderrenderstyle16 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tborderrenderstyle17 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tborderrenderstyle18 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tborderrenderstyle19 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tborderrenderstyle20 = new Comm.Controls.VCL.TBorderRenderStyle();
            ObjectListViewEx.HeaderStateStyle headerstatestyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerstatestyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerstatestyle3 = new ObjectListViewEx.HeaderStateStyle();
            this.ImageListTree = new System.Windows.Forms.ImageList(this.components);
            this.pnlExBack = new Comm.Controls.VCL.PanelEx();
            this.pnlExContent = new Comm.Controls.VCL.PanelEx();
            this.pnlExTenderContent = new Comm.Controls.VCL.PanelEx();
            this.pnlExTenderRight = new Comm.Controls.VCL.PanelEx();
            this.pnlExLeft = new Comm.Controls.VCL.PanelEx();
            this.pnlExTree = new Comm.Controls.VCL.PanelEx();
            this.pnlExBOQFactorsTree = new Comm.Controls.VCL.PanelEx();
            this.tvBOQFactors = new ObjectListViewEx.TreeListView();
            this.colBOQ = new ObjectListViewEx.OLVColumn();
            this.pnlExPriceFactorsTree = new Comm.Controls.VCL.PanelEx();
            this.tvPriceFactors = new ObjectListViewEx.TreeListView();
            this.colPrice = new ObjectListViewEx.OLVColumn();
            this.pnlExScoreFactorsTree = new Comm.Controls.VCL.PanelEx();
            this.tvScoreFactors = new ObjectListViewEx.TreeListView();
            this.colScore = new ObjectListViewEx.OLVColumn();
            this.pnlExComplianceFactorsTree = new Comm.Controls.VCL.PanelEx();
            this.tvComplianceFactors = new ObjectListViewEx.TreeListView();
            this.colCompaliance = new ObjectListViewEx.OLVColumn();
            this.pnlExOperator = new Comm.Controls.VCL.PanelEx();
            this.lblPrice = new System.Windows.Forms.Label();
            this.lblRemove = new System.Windows.Forms.Label();
            this.lblAddChild = new System.Windows.Forms.Label();
            this.lblAddRoot = new System.Windows.Forms.Label();
            this.lblDown = new System.Windows.Forms.Label();
            this.lblUp = new System.Windows.Forms.Label();
            this.pnlExIntervalColor = new Comm.Controls.VCL.PanelEx();
            this.lblExIntervalColor = new System.Windows.Forms.Label();
            this.pnlExEvaluationMethods = new Comm.Controls.VCL.PanelEx();
            this.lblImportFromFile = new System.Windows.Forms.Label();
            this.lblDownScoreExcelTemplate = new System.Windows.Forms.Label();
            this.lblDownExcelTemplate = new System.Windows.Forms.Label();
            this.lblImportExcelIndicators = new System.Windows.Forms.Label();
            this.lblImportTemplate = new System.Windows.Forms.Label();
            this.lblDefaultIndicators = new System.Windows.Forms.Label();
            this.lblExport = new System.Windows.Forms.Label();
            this.lblImportFromOther = new System.Windows.Forms.Label();
            this.lblCopy = new System.Windows.Forms.Label();
            this.panelEx32 = new Comm.Controls.VCL.PanelEx();
            this.btnBOQ = new System.Windows.Forms.Button();
            this.btnPriceFactors = new System.Windows.Forms.Button();
            this.btnScoreFactors = new System.Windows.Forms.Button();
            this.btnComplianceFactors = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlInfo = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblInfo = new System.Windows.Forms.Label();
            this.pnlExSelectEvaluationMethod = new Comm.Controls.VCL.PanelEx();
            this.pnlRWScore = new Comm.Controls.VCL.PanelEx();
            this.txtRWScore = new System.Windows.Forms.TextBox();
            this.lblRWScore2 = new System.Windows.Forms.Label();
            this.lblRWScore1 = new System.Windows.Forms.Label();
            this.cbxEvalMethod = new System.Windows.Forms.ComboBox();
            this.lblEvaluationMethod = new System.Windows.Forms.Label();
            this.pnlExTenders = new Comm.Controls.VCL.PanelEx();
            this.lblPackName = new System.Windows.Forms.Label();
            this.pnlExPackage = new Comm.Controls.VCL.PanelEx();
            this.pnlPackageBottom = new Comm.Controls.VCL.PanelEx();
            this.tvPackage = new ObjectListViewEx.TreeListView();
            this.colPackageName = new ObjectListViewEx.OLVColumn();
            this.pnlPackageTop = new Comm.Controls.VCL.PanelEx();
            this.lblPackage = new System.Windows.Forms.Label();
            this.hotItemStyle1 = new ObjectListViewEx.HotItemStyle();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.headerFormatStyle = new ObjectListViewEx.HeaderFormatStyle();
            this.treeRendererEx1 = new ObjectListViewEx.TreeRendererEx();
            this.pnlExBack.SuspendLayout();
            this.pnlExContent.SuspendLayout();
            this.pnlExTenderContent.SuspendLayout();
            this.pnlExLeft.SuspendLayout();
            this.pnlExTree.SuspendLayout();
            this.pnlExBOQFactorsTree.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tvBOQFactors)).BeginInit();
            this.pnlExPriceFactorsTree.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tvPriceFactors)).BeginInit();
            this.pnlExScoreFactorsTree.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tvScoreFactors)).BeginInit();
            this.pnlExComplianceFactorsTree.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tvComplianceFactors)).BeginInit();
            this.pnlExOperator.SuspendLayout();
            this.pnlExIntervalColor.SuspendLayout();
            this.pnlExEvaluationMethods.SuspendLayout();
            this.panelEx32.SuspendLayout();
            this.pnlInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlExSelectEvaluationMethod.SuspendLayout();
            this.pnlRWScore.SuspendLayout();
            this.pnlExTenders.SuspendLayout();
            this.pnlExPackage.SuspendLayout();
            this.pnlPackageBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tvPackage)).BeginInit();
            this.pnlPackageTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // ImageListTree
            // 
            this.ImageListTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageListTree.ImageStream")));
            this.ImageListTree.TransparentColor = System.Drawing.Color.Transparent;
            this.ImageListTree.Images.SetKeyName(0, "rootnode.png");
            this.ImageListTree.Images.SetKeyName(1, "sonnode.png");
            this.ImageListTree.Images.SetKeyName(2, "");
            this.ImageListTree.Images.SetKeyName(3, "");
            this.ImageListTree.Images.SetKeyName(4, "");
            this.ImageListTree.Images.SetKeyName(5, "");
            this.ImageListTree.Images.SetKeyName(6, "");
            this.ImageListTree.Images.SetKeyName(7, "");
            this.ImageListTree.Images.SetKeyName(8, "");
            this.ImageListTree.Images.SetKeyName(9, "");
            this.ImageListTree.Images.SetKeyName(10, "");
            this.ImageListTree.Images.SetKeyName(11, "");
            this.ImageListTree.Images.SetKeyName(12, "");
            this.ImageListTree.Images.SetKeyName(13, "");
            this.ImageListTree.Images.SetKeyName(14, "");
            this.ImageListTree.Images.SetKeyName(15, "");
            this.ImageListTree.Images.SetKeyName(16, "");
            this.ImageListTree.Images.SetKeyName(17, "");
            this.ImageListTree.Images.SetKeyName(18, "");
            this.ImageListTree.Images.SetKeyName(19, "");
            this.ImageListTree.Images.SetKeyName(20, "");
            this.ImageListTree.Images.SetKeyName(21, "");
            this.ImageListTree.Images.SetKeyName(22, "");
            this.ImageListTree.Images.SetKeyName(23, "");
            this.ImageListTree.Images.SetKeyName(24, "");
            this.ImageListTree.Images.SetKeyName(25, "");
            this.ImageListTree.Images.SetKeyName(26, "");
            this.ImageListTree.Images.SetKeyName(27, "");
            this.ImageListTree.Images.SetKeyName(28, "");
            this.ImageListTree.Images.SetKeyName(29, "");
            this.ImageListTree.Images.SetKeyName(30, "");
            this.ImageListTree.Images.SetKeyName(31, "");
            this.ImageListTree.Images.SetKeyName(32, "");
            this.ImageListTree.Images.SetKeyName(33, "");
            this.ImageListTree.Images.SetKeyName(34, "");
            this.ImageListTree.Images.SetKeyName(35, "");
            this.ImageListTree.Images.SetKeyName(36, "");
            this.ImageListTree.Images.SetKeyName(37, "");
            this.ImageListTree.Images.SetKeyName(38, "");
            this.ImageListTree.Images.SetKeyName(39, "");
            this.ImageListTree.Images.SetKeyName(40, "");
            this.ImageListTree.Images.SetKeyName(41, "");
            this.ImageListTree.Images.SetKeyName(42, "");
            this.ImageListTree.Images.SetKeyName(43, "");
            this.ImageListTree.Images.SetKeyName(44, "");
            this.ImageListTree.Images.SetKeyName(45, "");
            this.ImageListTree.Images.SetKeyName(46, "");
            this.ImageListTree.Images.SetKeyName(47, "");
            this.ImageListTree.Images.SetKeyName(48, "");
            this.ImageListTree.Images.SetKeyName(49, "");
            this.ImageListTree.Images.SetKeyName(50, "");
            this.ImageListTree.Images.SetKeyName(51, "");
            this.ImageListTree.Images.SetKeyName(52, "");
            this.ImageListTree.Images.SetKeyName(53, "");
            this.ImageListTree.Images.SetKeyName(54, "");
            this.ImageListTree.Images.SetKeyName(55, "");
            this.ImageListTree.Images.SetKeyName(56, "");
            this.ImageListTree.Images.SetKeyName(57, "");
            this.ImageListTree.Images.SetKeyName(58, "");
            this.ImageListTree.Images.SetKeyName(59, "");
            this.ImageListTree.Images.SetKeyName(60, "");
            this.ImageListTree.Images.SetKeyName(61, "");
            this.ImageListTree.Images.SetKeyName(62, "");
            this.ImageListTree.Images.SetKeyName(63, "");
            this.ImageListTree.Images.SetKeyName(64, "");
            this.ImageListTree.Images.SetKeyName(65, "");
            this.ImageListTree.Images.SetKeyName(66, "");
            this.ImageListTree.Images.SetKeyName(67, "");
            this.ImageListTree.Images.SetKeyName(68, "");
            this.ImageListTree.Images.SetKeyName(69, "");
            this.ImageListTree.Images.SetKeyName(70, "");
            this.ImageListTree.Images.SetKeyName(71, "");
            this.ImageListTree.Images.SetKeyName(72, "");
            this.ImageListTree.Images.SetKeyName(73, "");
            this.ImageListTree.Images.SetKeyName(74, "");
            this.ImageListTree.Images.SetKeyName(75, "");
            this.ImageListTree.Images.SetKeyName(76, "");
            this.ImageListTree.Images.SetKeyName(77, "");
            this.ImageListTree.Images.SetKeyName(78, "");
            this.ImageListTree.Images.SetKeyName(79, "");
            this.ImageListTree.Images.SetKeyName(80, "");
            this.ImageListTree.Images.SetKeyName(81, "");
            this.ImageListTree.Images.SetKeyName(82, "");
            this.ImageListTree.Images.SetKeyName(83, "");
            this.ImageListTree.Images.SetKeyName(84, "");
            this.ImageListTree.Images.SetKeyName(85, "");
            this.ImageListTree.Images.SetKeyName(86, "");
            this.ImageListTree.Images.SetKeyName(87, "");
            this.ImageListTree.Images.SetKeyName(88, "");
            this.ImageListTree.Images.SetKeyName(89, "");
            this.ImageListTree.Images.SetKeyName(90, "");
            this.ImageListTree.Images.SetKeyName(91, "");
            this.ImageListTree.Images.SetKeyName(92, "");
            this.ImageListTree.Images.SetKeyName(93, "");
            this.ImageListTree.Images.SetKeyName(94, "");
            this.ImageListTree.Images.SetKeyName(95, "");
            this.ImageListTree.Images.SetKeyName(96, "");
            this.ImageListTree.Images.SetKeyName(97, "");
            this.ImageListTree.Images.SetKeyName(98, "");
            this.ImageListTree.Images.SetKeyName(99, "");
            this.ImageListTree.Images.SetKeyName(100, "");
            this.ImageListTree.Images.SetKeyName(101, "");
            this.ImageListTree.Images.SetKeyName(102, "");
            this.ImageListTree.Images.SetKeyName(103, "");
            this.ImageListTree.Images.SetKeyName(104, "");
            this.ImageListTree.Images.SetKeyName(105, "");
            this.ImageListTree.Images.SetKeyName(106, "");
            this.ImageListTree.Images.SetKeyName(107, "");
            this.ImageListTree.Images.SetKeyName(108, "");
            this.ImageListTree.Images.SetKeyName(109, "");
            this.ImageListTree.Images.SetKeyName(110, "");
            this.ImageListTree.Images.SetKeyName(111, "");
            this.ImageListTree.Images.SetKeyName(112, "");
            this.ImageListTree.Images.SetKeyName(113, "");
            this.ImageListTree.Images.SetKeyName(114, "");
            this.ImageListTree.Images.SetKeyName(115, "");
            this.ImageListTree.Images.SetKeyName(116, "");
            this.ImageListTree.Images.SetKeyName(117, "");
            this.ImageListTree.Images.SetKeyName(118, "");
            this.ImageListTree.Images.SetKeyName(119, "");
            this.ImageListTree.Images.SetKeyName(120, "");
            this.ImageListTree.Images.SetKeyName(121, "");
            this.ImageListTree.Images.SetKeyName(122, "");
            this.ImageListTree.Images.SetKeyName(123, "");
            this.ImageListTree.Images.SetKeyName(124, "");
            this.ImageListTree.Images.SetKeyName(125, "");
            this.ImageListTree.Images.SetKeyName(126, "");
            this.ImageListTree.Images.SetKeyName(127, "");
            this.ImageListTree.Images.SetKeyName(128, "");
            this.ImageListTree.Images.SetKeyName(129, "");
            this.ImageListTree.Images.SetKeyName(130, "");
            this.ImageListTree.Images.SetKeyName(131, "");
            this.ImageListTree.Images.SetKeyName(132, "");
            this.ImageListTree.Images.SetKeyName(133, "");
            // 
            // pnlExBack
            // 
            this.pnlExBack.BackColor = System.Drawing.Color.White;
            tborderrenderstyle1.LineWidth = 1F;
            tborderrenderstyle1.ShowBottomLine = false;
            tborderrenderstyle1.ShowLeftLine = false;
            tborderrenderstyle1.ShowRightLine = false;
            tborderrenderstyle1.ShowTopLine = false;
            this.pnlExBack.BorderRenderStyle = tborderrenderstyle1;
            this.pnlExBack.Controls.Add(this.pnlExContent);
            this.pnlExBack.Controls.Add(this.pnlExPackage);
            this.pnlExBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExBack.Location = new System.Drawing.Point(0, 0);
            this.pnlExBack.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlExBack.Name = "pnlExBack";
            this.pnlExBack.Size = new System.Drawing.Size(1362, 742);
            this.pnlExBack.TabIndex = 1;
            // 
            // pnlExContent
            // 
            this.pnlExContent.BackColor = System.Drawing.Color.White;
            tborderrenderstyle2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tborderrenderstyle2.LineWidth = 1F;
            this.pnlExContent.BorderRenderStyle = tborderrenderstyle2;
            this.pnlExContent.Controls.Add(this.pnlExTenderContent);
            this.pnlExContent.Controls.Add(this.pnlExIntervalColor);
            this.pnlExContent.Controls.Add(this.pnlExEvaluationMethods);
            this.pnlExContent.Controls.Add(this.pnlInfo);
            this.pnlExContent.Controls.Add(this.pnlExSelectEvaluationMethod);
            this.pnlExContent.Controls.Add(this.pnlExTenders);
            this.pnlExContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExContent.Location = new System.Drawing.Point(239, 0);
            this.pnlExContent.Name = "pnlExContent";
            this.pnlExContent.Size = new System.Drawing.Size(1123, 742);
            this.pnlExContent.TabIndex = 2;
            // 
            // pnlExTenderContent
            // 
            tborderrenderstyle3.LineWidth = 1F;
            tborderrenderstyle3.ShowBottomLine = false;
            tborderrenderstyle3.ShowLeftLine = false;
            tborderrenderstyle3.ShowRightLine = false;
            tborderrenderstyle3.ShowTopLine = false;
            this.pnlExTenderContent.BorderRenderStyle = tborderrenderstyle3;
            this.pnlExTenderContent.Controls.Add(this.pnlExTenderRight);
            this.pnlExTenderContent.Controls.Add(this.pnlExLeft);
            this.pnlExTenderContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExTenderContent.Location = new System.Drawing.Point(0, 150);
            this.pnlExTenderContent.Name = "pnlExTenderContent";
            this.pnlExTenderContent.Size = new System.Drawing.Size(1123, 592);
            this.pnlExTenderContent.TabIndex = 5;
            // 
            // pnlExTenderRight
            // 
            tborderrenderstyle4.LineWidth = 1F;
            tborderrenderstyle4.ShowBottomLine = false;
            tborderrenderstyle4.ShowLeftLine = false;
            tborderrenderstyle4.ShowRightLine = false;
            tborderrenderstyle4.ShowTopLine = false;
            this.pnlExTenderRight.BorderRenderStyle = tborderrenderstyle4;
            this.pnlExTenderRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExTenderRight.Location = new System.Drawing.Point(280, 0);
            this.pnlExTenderRight.Name = "pnlExTenderRight";
            this.pnlExTenderRight.Size = new System.Drawing.Size(843, 592);
            this.pnlExTenderRight.TabIndex = 7;
            // 
            // pnlExLeft
            // 
            tborderrenderstyle5.LineWidth = 1F;
            tborderrenderstyle5.ShowBottomLine = false;
            tborderrenderstyle5.ShowLeftLine = false;
            tborderrenderstyle5.ShowRightLine = false;
            tborderrenderstyle5.ShowTopLine = false;
            this.pnlExLeft.BorderRenderStyle = tborderrenderstyle5;
            this.pnlExLeft.Controls.Add(this.pnlExTree);
            this.pnlExLeft.Controls.Add(this.pnlExOperator);
            this.pnlExLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlExLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlExLeft.Name = "pnlExLeft";
            this.pnlExLeft.Size = new System.Drawing.Size(280, 592);
            this.pnlExLeft.TabIndex = 6;
            // 
            // pnlExTree
            // 
            this.pnlExTree.AutoScroll = true;
            this.pnlExTree.BackColor = System.Drawing.Color.White;
            tborderrenderstyle6.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tborderrenderstyle6.LineWidth = 1F;
            tborderrenderstyle6.ShowTopLine = false;
            this.pnlExTree.BorderRenderStyle = tborderrenderstyle6;
            this.pnlExTree.Controls.Add(this.pnlExBOQFactorsTree);
            this.pnlExTree.Controls.Add(this.pnlExPriceFactorsTree);
            this.pnlExTree.Controls.Add(this.pnlExScoreFactorsTree);
            this.pnlExTree.Controls.Add(this.pnlExComplianceFactorsTree);
            this.pnlExTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExTree.Location = new System.Drawing.Point(0, 35);
            this.pnlExTree.Name = "pnlExTree";
            this.pnlExTree.Padding = new System.Windows.Forms.Padding(0, 1, 1, 1);
            this.pnlExTree.Size = new System.Drawing.Size(280, 557);
            this.pnlExTree.TabIndex = 8;
            // 
            // pnlExBOQFactorsTree
            // 
            tborderrenderstyle7.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tborderrenderstyle7.LineWidth = 1F;
            this.pnlExBOQFactorsTree.BorderRenderStyle = tborderrenderstyle7;
            this.pnlExBOQFactorsTree.Controls.Add(this.tvBOQFactors);
            this.pnlExBOQFactorsTree.Location = new System.Drawing.Point(31, 257);
            this.pnlExBOQFactorsTree.Name = "pnlExBOQFactorsTree";
            this.pnlExBOQFactorsTree.Size = new System.Drawing.Size(159, 59);
            this.pnlExBOQFactorsTree.TabIndex = 17;
            // 
            // tvBOQFactors
            // 
            this.tvBOQFactors.AllColumns.Add(this.colBOQ);
            this.tvBOQFactors.AllowSelectNullItem = false;
            this.tvBOQFactors.CellEditUseWholeCell = false;
            this.tvBOQFactors.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colBOQ});
            this.tvBOQFactors.Cursor = System.Windows.Forms.Cursors.Default;
            this.tvBOQFactors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvBOQFactors.HideSelection = false;
            this.tvBOQFactors.Location = new System.Drawing.Point(0, 0);
            this.tvBOQFactors.Name = "tvBOQFactors";
            this.tvBOQFactors.ShowGroups = false;
            this.tvBOQFactors.Size = new System.Drawing.Size(159, 59);
            this.tvBOQFactors.TabIndex = 21;
            this.tvBOQFactors.UseCompatibleStateImageBehavior = false;
            this.tvBOQFactors.View = System.Windows.Forms.View.Details;
            this.tvBOQFactors.VirtualMode = true;
            this.tvBOQFactors.SelectedIndexChanged += new System.EventHandler(this.TvBOQFactors_SelectedIndexChanged);
            // 
            // colBOQ
            // 
            this.colBOQ.AspectName = "Name";
            this.colBOQ.FillsFreeSpace = true;
            this.colBOQ.ForeColor = System.Drawing.Color.Empty;
            // 
            // pnlExPriceFactorsTree
            // 
            tborderrenderstyle8.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tborderrenderstyle8.LineWidth = 1F;
            this.pnlExPriceFactorsTree.BorderRenderStyle = tborderrenderstyle8;
            this.pnlExPriceFactorsTree.Controls.Add(this.tvPriceFactors);
            this.pnlExPriceFactorsTree.Location = new System.Drawing.Point(31, 192);
            this.pnlExPriceFactorsTree.Name = "pnlExPriceFactorsTree";
            this.pnlExPriceFactorsTree.Size = new System.Drawing.Size(174, 59);
            this.pnlExPriceFactorsTree.TabIndex = 17;
            // 
            // tvPriceFactors
            // 
            this.tvPriceFactors.AllColumns.Add(this.colPrice);
            this.tvPriceFactors.AllowSelectNullItem = false;
            this.tvPriceFactors.CellEditUseWholeCell = false;
            this.tvPriceFactors.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colPrice});
            this.tvPriceFactors.Cursor = System.Windows.Forms.Cursors.Default;
            this.tvPriceFactors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvPriceFactors.HideSelection = false;
            this.tvPriceFactors.Location = new System.Drawing.Point(0, 0);
            this.tvPriceFactors.Name = "tvPriceFactors";
            this.tvPriceFactors.ShowGroups = false;
            this.tvPriceFactors.Size = new System.Drawing.Size(174, 59);
            this.tvPriceFactors.TabIndex = 20;
            this.tvPriceFactors.UseCompatibleStateImageBehavior = false;
            this.tvPriceFactors.View = System.Windows.Forms.View.Details;
            this.tvPriceFactors.VirtualMode = true;
            this.tvPriceFactors.SelectedIndexChanged += new System.EventHandler(this.TvPriceFactors_SelectedIndexChanged);
            // 
            // colPrice
            // 
            this.colPrice.AspectName = "Name";
            this.colPrice.FillsFreeSpace = true;
            this.colPrice.ForeColor = System.Drawing.Color.Empty;
            // 
            // pnlExScoreFactorsTree
            // 
            tborderrenderstyle9.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tborderrenderstyle9.LineWidth = 1F;
            this.pnlExScoreFactorsTree.BorderRenderStyle = tborderrenderstyle9;
            this.pnlExScoreFactorsTree.Controls.Add(this.tvScoreFactors);
            this.pnlExScoreFactorsTree.Location = new System.Drawing.Point(31, 108);
            this.pnlExScoreFactorsTree.Name = "pnlExScoreFactorsTree";
            this.pnlExScoreFactorsTree.Size = new System.Drawing.Size(174, 75);
            this.pnlExScoreFactorsTree.TabIndex = 16;
            // 
            // tvScoreFactors
            // 
            this.tvScoreFactors.AllColumns.Add(this.colScore);
            this.tvScoreFactors.AllowSelectNullItem = false;
            this.tvScoreFactors.CellEditUseWholeCell = false;
            this.tvScoreFactors.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colScore});
            this.tvScoreFactors.Cursor = System.Windows.Forms.Cursors.Default;
            this.tvScoreFactors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvScoreFactors.HideSelection = false;
            this.tvScoreFactors.Location = new System.Drawing.Point(0, 0);
            this.tvScoreFactors.Name = "tvScoreFactors";
            this.tvScoreFactors.ShowGroups = false;
            this.tvScoreFactors.Size = new System.Drawing.Size(174, 75);
            this.tvScoreFactors.TabIndex = 19;
            this.tvScoreFactors.UseCompatibleStateImageBehavior = false;
            this.tvScoreFactors.View = System.Windows.Forms.View.Details;
            this.tvScoreFactors.VirtualMode = true;
            this.tvScoreFactors.SelectedIndexChanged += new System.EventHandler(this.TvScoreFactors_SelectedIndexChanged);
            // 
            // colScore
            // 
            this.colScore.AspectName = "Name";
            this.colScore.FillsFreeSpace = true;
            this.colScore.ForeColor = System.Drawing.Color.Empty;
            // 
            // pnlExComplianceFactorsTree
            // 
            tborderrenderstyle10.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tborderrenderstyle10.LineWidth = 1F;
            this.pnlExComplianceFactorsTree.BorderRenderStyle = tborderrenderstyle10;
            this.pnlExComplianceFactorsTree.Controls.Add(this.tvComplianceFactors);
            this.pnlExComplianceFactorsTree.Location = new System.Drawing.Point(31, 17);
            this.pnlExComplianceFactorsTree.Name = "pnlExComplianceFactorsTree";
            this.pnlExComplianceFactorsTree.Size = new System.Drawing.Size(198, 81);
            this.pnlExComplianceFactorsTree.TabIndex = 15;
            // 
            // tvComplianceFactors
            // 
            this.tvComplianceFactors.AllColumns.Add(this.colCompaliance);
            this.tvComplianceFactors.AllowSelectNullItem = false;
            this.tvComplianceFactors.CellEditUseWholeCell = false;
            this.tvComplianceFactors.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colCompaliance});
            this.tvComplianceFactors.Cursor = System.Windows.Forms.Cursors.Default;
            this.tvComplianceFactors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvComplianceFactors.HideSelection = false;
            this.tvComplianceFactors.Location = new System.Drawing.Point(0, 0);
            this.tvComplianceFactors.Name = "tvComplianceFactors";
            this.tvComplianceFactors.ShowGroups = false;
            this.tvComplianceFactors.Size = new System.Drawing.Size(198, 81);
            this.tvComplianceFactors.TabIndex = 18;
            this.tvComplianceFactors.UseCompatibleStateImageBehavior = false;
            this.tvComplianceFactors.View = System.Windows.Forms.View.Details;
            this.tvComplianceFactors.VirtualMode = true;
            this.tvComplianceFactors.SelectedIndexChanged += new System.EventHandler(this.TvComplianceFactors_SelectedIndexChanged);
            // 
            // colCompaliance
            // 
            this.colCompaliance.AspectName = "Name";
            this.colCompaliance.FillsFreeSpace = true;
            this.colCompaliance.ForeColor = System.Drawing.Color.Empty;
            // 
            // pnlExOperator
            // 
            this.pnlExOperator.BackColor = System.Drawing.Color.White;
            tborderrenderstyle11.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tborderrenderstyle11.LineWidth = 1F;
            tborderrenderstyle11.ShowLeftLine = false;
            tborderrenderstyle11.ShowTopLine = false;
            this.pnlExOperator.BorderRenderStyle = tborderrenderstyle11;
            this.pnlExOperator.Controls.Add(this.lblPrice);
            this.pnlExOperator.Controls.Add(this.lblRemove);
            this.pnlExOperator.Controls.Add(this.lblAddChild);
            this.pnlExOperator.Controls.Add(this.lblAddRoot);
            this.pnlExOperator.Controls.Add(this.lblDown);
            this.pnlExOperator.Controls.Add(this.lblUp);
            this.pnlExOperator.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExOperator.Location = new System.Drawing.Point(0, 0);
            this.pnlExOperator.Margin = new System.Windows.Forms.Padding(0);
            this.pnlExOperator.Name = "pnlExOperator";
            this.pnlExOperator.Padding = new System.Windows.Forms.Padding(10, 0, 1, 1);
            this.pnlExOperator.Size = new System.Drawing.Size(280, 35);
            this.pnlExOperator.TabIndex = 7;
            // 
            // lblPrice
            // 
            this.lblPrice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblPrice.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPrice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblPrice.Image = global::WELRITEC.StructuralIndicators.Properties.Resources.son;
            this.lblPrice.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPrice.Location = new System.Drawing.Point(279, 0);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(47, 34);
            this.lblPrice.TabIndex = 32;
            this.lblPrice.Text = "价格";
            this.lblPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPrice.Click += new System.EventHandler(this.lblPrice_Click);
            // 
            // lblRemove
            // 
            this.lblRemove.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRemove.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblRemove.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRemove.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblRemove.Image = global::WELRITEC.StructuralIndicators.Properties.Resources.@remove;
            this.lblRemove.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRemove.Location = new System.Drawing.Point(232, 0);
            this.lblRemove.Name = "lblRemove";
            this.lblRemove.Size = new System.Drawing.Size(47, 34);
            this.lblRemove.TabIndex = 31;
            this.lblRemove.Text = "删除";
            this.lblRemove.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRemove.Click += new System.EventHandler(this.lblRemove_Click);
            // 
            // lblAddChild
            // 
            this.lblAddChild.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAddChild.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblAddChild.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAddChild.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblAddChild.Image = global::WELRITEC.StructuralIndicators.Properties.Resources.son;
            this.lblAddChild.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAddChild.Location = new System.Drawing.Point(170, 0);
            this.lblAddChild.Name = "lblAddChild";
            this.lblAddChild.Size = new System.Drawing.Size(62, 34);
            this.lblAddChild.TabIndex = 29;
            this.lblAddChild.Text = "添加子";
            this.lblAddChild.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAddChild.Click += new System.EventHandler(this.lblAddChild_Click);
            // 
            // lblAddRoot
            // 
            this.lblAddRoot.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAddRoot.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblAddRoot.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAddRoot.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblAddRoot.Image = global::WELRITEC.StructuralIndicators.Properties.Resources.root;
            this.lblAddRoot.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAddRoot.Location = new System.Drawing.Point(108, 0);
            this.lblAddRoot.Name = "lblAddRoot";
            this.lblAddRoot.Size = new System.Drawing.Size(62, 34);
            this.lblAddRoot.TabIndex = 28;
            this.lblAddRoot.Text = "添加同";
            this.lblAddRoot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAddRoot.Click += new System.EventHandler(this.lblAddRoot_Click);
            // 
            // lblDown
            // 
            this.lblDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDown.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblDown.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDown.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblDown.Image = global::WELRITEC.StructuralIndicators.Properties.Resources.down;
            this.lblDown.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDown.Location = new System.Drawing.Point(59, 0);
            this.lblDown.Name = "lblDown";
            this.lblDown.Size = new System.Drawing.Size(49, 34);
            this.lblDown.TabIndex = 27;
            this.lblDown.Text = "下移";
            this.lblDown.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDown.Click += new System.EventHandler(this.lblDown_Click);
            // 
            // lblUp
            // 
            this.lblUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUp.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblUp.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblUp.Image = global::WELRITEC.StructuralIndicators.Properties.Resources.up;
            this.lblUp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUp.Location = new System.Drawing.Point(10, 0);
            this.lblUp.Name = "lblUp";
            this.lblUp.Size = new System.Drawing.Size(49, 34);
            this.lblUp.TabIndex = 26;
            this.lblUp.Text = "上移";
            this.lblUp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblUp.Click += new System.EventHandler(this.lblUp_Click);
            // 
            // pnlExIntervalColor
            // 
            this.pnlExIntervalColor.BackColor = System.Drawing.Color.White;
            tborderrenderstyle12.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tborderrenderstyle12.LineWidth = 1F;
            tborderrenderstyle12.ShowBottomLine = false;
            tborderrenderstyle12.ShowLeftLine = false;
            tborderrenderstyle12.ShowRightLine = false;
            tborderrenderstyle12.ShowTopLine = false;
            this.pnlExIntervalColor.BorderRenderStyle = tborderrenderstyle12;
            this.pnlExIntervalColor.Controls.Add(this.lblExIntervalColor);
            this.pnlExIntervalColor.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExIntervalColor.Location = new System.Drawing.Point(0, 150);
            this.pnlExIntervalColor.Name = "pnlExIntervalColor";
            this.pnlExIntervalColor.Size = new System.Drawing.Size(1123, 0);
            this.pnlExIntervalColor.TabIndex = 4;
            // 
            // lblExIntervalColor
            // 
            this.lblExIntervalColor.BackColor = System.Drawing.Color.LightGray;
            this.lblExIntervalColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblExIntervalColor.Location = new System.Drawing.Point(0, 0);
            this.lblExIntervalColor.Name = "lblExIntervalColor";
            this.lblExIntervalColor.Size = new System.Drawing.Size(1123, 0);
            this.lblExIntervalColor.TabIndex = 0;
            this.lblExIntervalColor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblExIntervalColor.Visible = false;
            // 
            // pnlExEvaluationMethods
            // 
            this.pnlExEvaluationMethods.BackColor = System.Drawing.Color.White;
            tborderrenderstyle13.LineColor = System.Drawing.Color.LightGray;
            tborderrenderstyle13.LineWidth = 1F;
            tborderrenderstyle13.ShowLeftLine = false;
            tborderrenderstyle13.ShowRightLine = false;
            this.pnlExEvaluationMethods.BorderRenderStyle = tborderrenderstyle13;
            this.pnlExEvaluationMethods.Controls.Add(this.lblImportFromFile);
            this.pnlExEvaluationMethods.Controls.Add(this.lblDownScoreExcelTemplate);
            this.pnlExEvaluationMethods.Controls.Add(this.lblDownExcelTemplate);
            this.pnlExEvaluationMethods.Controls.Add(this.lblImportExcelIndicators);
            this.pnlExEvaluationMethods.Controls.Add(this.lblImportTemplate);
            this.pnlExEvaluationMethods.Controls.Add(this.lblDefaultIndicators);
            this.pnlExEvaluationMethods.Controls.Add(this.lblExport);
            this.pnlExEvaluationMethods.Controls.Add(this.lblImportFromOther);
            this.pnlExEvaluationMethods.Controls.Add(this.lblCopy);
            this.pnlExEvaluationMethods.Controls.Add(this.panelEx32);
            this.pnlExEvaluationMethods.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExEvaluationMethods.Location = new System.Drawing.Point(0, 115);
            this.pnlExEvaluationMethods.Name = "pnlExEvaluationMethods";
            this.pnlExEvaluationMethods.Size = new System.Drawing.Size(1123, 35);
            this.pnlExEvaluationMethods.TabIndex = 3;
            // 
            // lblImportFromFile
            // 
            this.lblImportFromFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblImportFromFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblImportFromFile.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblImportFromFile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblImportFromFile.Image = global::WELRITEC.StructuralIndicators.Properties.Resources.daoru;
            this.lblImportFromFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblImportFromFile.Location = new System.Drawing.Point(919, 0);
            this.lblImportFromFile.Name = "lblImportFromFile";
            this.lblImportFromFile.Size = new System.Drawing.Size(90, 19);
            this.lblImportFromFile.TabIndex = 8;
            this.lblImportFromFile.Text = "从本地导入";
            this.lblImportFromFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblImportFromFile.Click += new System.EventHandler(this.lblImportFromFile_Click);
            // 
            // lblDownScoreExcelTemplate
            // 
            this.lblDownScoreExcelTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDownScoreExcelTemplate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDownScoreExcelTemplate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDownScoreExcelTemplate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblDownScoreExcelTemplate.Image = global::WELRITEC.StructuralIndicators.Properties.Resources.excel;
            this.lblDownScoreExcelTemplate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDownScoreExcelTemplate.Location = new System.Drawing.Point(528, 3);
            this.lblDownScoreExcelTemplate.Name = "lblDownScoreExcelTemplate";
            this.lblDownScoreExcelTemplate.Size = new System.Drawing.Size(135, 19);
            this.lblDownScoreExcelTemplate.TabIndex = 45;
            this.lblDownScoreExcelTemplate.Text = "下载评分Excel模板";
            this.lblDownScoreExcelTemplate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDownScoreExcelTemplate.Visible = false;
            this.lblDownScoreExcelTemplate.Click += new System.EventHandler(this.lblDownExcelTemplate_Click);
            // 
            // lblDownExcelTemplate
            // 
            this.lblDownExcelTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDownExcelTemplate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDownExcelTemplate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDownExcelTemplate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblDownExcelTemplate.Image = global::WELRITEC.StructuralIndicators.Properties.Resources.excel;
            this.lblDownExcelTemplate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDownExcelTemplate.Location = new System.Drawing.Point(535, 17);
            this.lblDownExcelTemplate.Name = "lblDownExcelTemplate";
            this.lblDownExcelTemplate.Size = new System.Drawing.Size(145, 19);
            this.lblDownExcelTemplate.TabIndex = 44;
            this.lblDownExcelTemplate.Text = "下载符合性Excel模板";
            this.lblDownExcelTemplate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDownExcelTemplate.Visible = false;
            this.lblDownExcelTemplate.Click += new System.EventHandler(this.lblDownExcelTemplate_Click);
            // 
            // lblImportExcelIndicators
            // 
            this.lblImportExcelIndicators.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblImportExcelIndicators.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblImportExcelIndicators.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblImportExcelIndicators.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblImportExcelIndicators.Image = global::WELRITEC.StructuralIndicators.Properties.Resources.ImportSource_Material;
            this.lblImportExcelIndicators.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblImportExcelIndicators.Location = new System.Drawing.Point(678, 0);
            this.lblImportExcelIndicators.Name = "lblImportExcelIndicators";
            this.lblImportExcelIndicators.Size = new System.Drawing.Size(95, 19);
            this.lblImportExcelIndicators.TabIndex = 43;
            this.lblImportExcelIndicators.Text = "从Excel导入";
            this.lblImportExcelIndicators.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblImportExcelIndicators.Visible = false;
            this.lblImportExcelIndicators.Click += new System.EventHandler(this.lblImportExcelIndicators_Click);
            // 
            // lblImportTemplate
            // 
            this.lblImportTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblImportTemplate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblImportTemplate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblImportTemplate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblImportTemplate.Image = global::WELRITEC.StructuralIndicators.Properties.Resources.importLocal;
            this.lblImportTemplate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblImportTemplate.Location = new System.Drawing.Point(808, 3);
            this.lblImportTemplate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblImportTemplate.Name = "lblImportTemplate";
            this.lblImportTemplate.Size = new System.Drawing.Size(104, 18);
            this.lblImportTemplate.TabIndex = 42;
            this.lblImportTemplate.Text = "从素材库导入";
            this.lblImportTemplate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblImportTemplate.Click += new System.EventHandler(this.lblImportTemplate_Click);
            // 
            // lblDefaultIndicators
            // 
            this.lblDefaultIndicators.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDefaultIndicators.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDefaultIndicators.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDefaultIndicators.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblDefaultIndicators.Image = global::WELRITEC.StructuralIndicators.Properties.Resources.importfromfile;
            this.lblDefaultIndicators.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDefaultIndicators.Location = new System.Drawing.Point(919, 15);
            this.lblDefaultIndicators.Name = "lblDefaultIndicators";
            this.lblDefaultIndicators.Size = new System.Drawing.Size(102, 19);
            this.lblDefaultIndicators.TabIndex = 14;
            this.lblDefaultIndicators.Text = "导入默认指标";
            this.lblDefaultIndicators.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDefaultIndicators.Click += new System.EventHandler(this.lblDefaultIndicators_Click);
            // 
            // lblExport
            // 
            this.lblExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblExport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblExport.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblExport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblExport.Image = global::WELRITEC.StructuralIndicators.Properties.Resources.daochu__1_;
            this.lblExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblExport.Location = new System.Drawing.Point(1033, 10);
            this.lblExport.Name = "lblExport";
            this.lblExport.Size = new System.Drawing.Size(50, 19);
            this.lblExport.TabIndex = 10;
            this.lblExport.Text = "导出";
            this.lblExport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblExport.Click += new System.EventHandler(this.lblExport_Click);
            // 
            // lblImportFromOther
            // 
            this.lblImportFromOther.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblImportFromOther.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblImportFromOther.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblImportFromOther.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblImportFromOther.Image = global::WELRITEC.StructuralIndicators.Properties.Resources.importfromtender;
            this.lblImportFromOther.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblImportFromOther.Location = new System.Drawing.Point(806, 15);
            this.lblImportFromOther.Name = "lblImportFromOther";
            this.lblImportFromOther.Size = new System.Drawing.Size(115, 19);
            this.lblImportFromOther.TabIndex = 6;
            this.lblImportFromOther.Text = "从其他标段导入";
            this.lblImportFromOther.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblImportFromOther.Click += new System.EventHandler(this.lblImportFromOther_Click);
            // 
            // lblCopy
            // 
            this.lblCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCopy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCopy.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCopy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblCopy.Image = global::WELRITEC.StructuralIndicators.Properties.Resources.copy;
            this.lblCopy.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCopy.Location = new System.Drawing.Point(678, 17);
            this.lblCopy.Name = "lblCopy";
            this.lblCopy.Size = new System.Drawing.Size(115, 19);
            this.lblCopy.TabIndex = 4;
            this.lblCopy.Text = "复制到其他标段";
            this.lblCopy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCopy.Click += new System.EventHandler(this.lblCopy_Click);
            // 
            // panelEx32
            // 
            tborderrenderstyle14.LineColor = System.Drawing.Color.LightGray;
            tborderrenderstyle14.LineWidth = 1F;
            tborderrenderstyle14.ShowLeftLine = false;
            tborderrenderstyle14.ShowRightLine = false;
            this.panelEx32.BorderRenderStyle = tborderrenderstyle14;
            this.panelEx32.Controls.Add(this.btnBOQ);
            this.panelEx32.Controls.Add(this.btnPriceFactors);
            this.panelEx32.Controls.Add(this.btnScoreFactors);
            this.panelEx32.Controls.Add(this.btnComplianceFactors);
            this.panelEx32.Controls.Add(this.panel1);
            this.panelEx32.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx32.Location = new System.Drawing.Point(0, 0);
            this.panelEx32.Name = "panelEx32";
            this.panelEx32.Padding = new System.Windows.Forms.Padding(0, 1, 1, 1);
            this.panelEx32.Size = new System.Drawing.Size(492, 35);
            this.panelEx32.TabIndex = 46;
            // 
            // btnBOQ
            // 
            this.btnBOQ.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnBOQ.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBOQ.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnBOQ.FlatAppearance.BorderSize = 0;
            this.btnBOQ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBOQ.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnBOQ.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnBOQ.Location = new System.Drawing.Point(285, 1);
            this.btnBOQ.Name = "btnBOQ";
            this.btnBOQ.Size = new System.Drawing.Size(90, 33);
            this.btnBOQ.TabIndex = 13;
            this.btnBOQ.Text = "商务部分";
            this.btnBOQ.UseVisualStyleBackColor = false;
            this.btnBOQ.Click += new System.EventHandler(this.btnBOQ_Click);
            this.btnBOQ.Paint += new System.Windows.Forms.PaintEventHandler(this.BtnComplianceFactors_Paint);
            // 
            // btnPriceFactors
            // 
            this.btnPriceFactors.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnPriceFactors.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPriceFactors.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnPriceFactors.FlatAppearance.BorderSize = 0;
            this.btnPriceFactors.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPriceFactors.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnPriceFactors.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnPriceFactors.Location = new System.Drawing.Point(195, 1);
            this.btnPriceFactors.Name = "btnPriceFactors";
            this.btnPriceFactors.Size = new System.Drawing.Size(90, 33);
            this.btnPriceFactors.TabIndex = 13;
            this.btnPriceFactors.Text = "价格指标";
            this.btnPriceFactors.UseVisualStyleBackColor = false;
            this.btnPriceFactors.Click += new System.EventHandler(this.btnPriceFactors_Click);
            this.btnPriceFactors.Paint += new System.Windows.Forms.PaintEventHandler(this.BtnComplianceFactors_Paint);
            // 
            // btnScoreFactors
            // 
            this.btnScoreFactors.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnScoreFactors.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnScoreFactors.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnScoreFactors.FlatAppearance.BorderSize = 0;
            this.btnScoreFactors.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnScoreFactors.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnScoreFactors.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnScoreFactors.Location = new System.Drawing.Point(105, 1);
            this.btnScoreFactors.Name = "btnScoreFactors";
            this.btnScoreFactors.Size = new System.Drawing.Size(90, 33);
            this.btnScoreFactors.TabIndex = 12;
            this.btnScoreFactors.Text = "评分指标";
            this.btnScoreFactors.UseVisualStyleBackColor = false;
            this.btnScoreFactors.Click += new System.EventHandler(this.btnScoreFactors_Click);
            this.btnScoreFactors.Paint += new System.Windows.Forms.PaintEventHandler(this.BtnComplianceFactors_Paint);
            // 
            // btnComplianceFactors
            // 
            this.btnComplianceFactors.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(113)))), ((int)(((byte)(223)))));
            this.btnComplianceFactors.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnComplianceFactors.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnComplianceFactors.FlatAppearance.BorderSize = 0;
            this.btnComplianceFactors.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnComplianceFactors.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnComplianceFactors.ForeColor = System.Drawing.Color.White;
            this.btnComplianceFactors.Location = new System.Drawing.Point(0, 1);
            this.btnComplianceFactors.Name = "btnComplianceFactors";
            this.btnComplianceFactors.Size = new System.Drawing.Size(105, 33);
            this.btnComplianceFactors.TabIndex = 11;
            this.btnComplianceFactors.Text = "符合性指标";
            this.btnComplianceFactors.UseVisualStyleBackColor = false;
            this.btnComplianceFactors.Click += new System.EventHandler(this.btnComplianceFactors_Click);
            this.btnComplianceFactors.Paint += new System.Windows.Forms.PaintEventHandler(this.BtnComplianceFactors_Paint);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LightGray;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(0, 33);
            this.panel1.TabIndex = 15;
            // 
            // pnlInfo
            // 
            this.pnlInfo.BackColor = System.Drawing.SystemColors.Info;
            this.pnlInfo.Controls.Add(this.pictureBox1);
            this.pnlInfo.Controls.Add(this.lblInfo);
            this.pnlInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlInfo.Location = new System.Drawing.Point(0, 80);
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Size = new System.Drawing.Size(1123, 35);
            this.pnlInfo.TabIndex = 14;
            this.pnlInfo.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(14, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 24);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.ForeColor = System.Drawing.Color.OrangeRed;
            this.lblInfo.Location = new System.Drawing.Point(40, 7);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(261, 20);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "打分评审与价格评审总分超过100分！";
            // 
            // pnlExSelectEvaluationMethod
            // 
            this.pnlExSelectEvaluationMethod.BackColor = System.Drawing.Color.White;
            tborderrenderstyle15.LineWidth = 0F;
            tborderrenderstyle15.ShowBottomLine = false;
            tborderrenderstyle15.ShowLeftLine = false;
            tborderrenderstyle15.ShowRightLine = false;
            tborderrenderstyle15.ShowTopLine = false;
            this.pnlExSelectEvaluationMethod.BorderRenderStyle = tborderrenderstyle15;
            this.pnlExSelectEvaluationMethod.Controls.Add(this.pnlRWScore);
            this.pnlExSelectEvaluationMethod.Controls.Add(this.lblRWScore2);
            this.pnlExSelectEvaluationMethod.Controls.Add(this.lblRWScore1);
            this.pnlExSelectEvaluationMethod.Controls.Add(this.cbxEvalMethod);
            this.pnlExSelectEvaluationMethod.Controls.Add(this.lblEvaluationMethod);
            this.pnlExSelectEvaluationMethod.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExSelectEvaluationMethod.ForeColor = System.Drawing.Color.Black;
            this.pnlExSelectEvaluationMethod.Location = new System.Drawing.Point(0, 40);
            this.pnlExSelectEvaluationMethod.Name = "pnlExSelectEvaluationMethod";
            this.pnlExSelectEvaluationMethod.Size = new System.Drawing.Size(1123, 40);
            this.pnlExSelectEvaluationMethod.TabIndex = 3;
            // 
            // pnlRWScore
            // 
            tborderrenderstyle16.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            tborderrenderstyle16.LineWidth = 1F;
            this.pnlRWScore.BorderRenderStyle = tborderrenderstyle16;
            this.pnlRWScore.Controls.Add(this.txtRWScore);
            this.pnlRWScore.Location = new System.Drawing.Point(458, 6);
            this.pnlRWScore.Name = "pnlRWScore";
            this.pnlRWScore.Size = new System.Drawing.Size(56, 28);
            this.pnlRWScore.TabIndex = 336;
            this.pnlRWScore.Visible = false;
            // 
            // txtRWScore
            // 
            this.txtRWScore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRWScore.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtRWScore.Location = new System.Drawing.Point(5, 5);
            this.txtRWScore.Name = "txtRWScore";
            this.txtRWScore.Size = new System.Drawing.Size(46, 19);
            this.txtRWScore.TabIndex = 118;
            this.txtRWScore.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtRWScore.TextChanged += new System.EventHandler(this.txtRWScore_TextChanged);
            this.txtRWScore.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRWScore_KeyPress);
            this.txtRWScore.Validated += new System.EventHandler(this.txtRWScore_Validated);
            // 
            // lblRWScore2
            // 
            this.lblRWScore2.AutoSize = true;
            this.lblRWScore2.Location = new System.Drawing.Point(517, 10);
            this.lblRWScore2.Name = "lblRWScore2";
            this.lblRWScore2.Size = new System.Drawing.Size(24, 20);
            this.lblRWScore2.TabIndex = 119;
            this.lblRWScore2.Text = "分";
            this.lblRWScore2.Visible = false;
            // 
            // lblRWScore1
            // 
            this.lblRWScore1.AutoSize = true;
            this.lblRWScore1.Location = new System.Drawing.Point(296, 10);
            this.lblRWScore1.Name = "lblRWScore1";
            this.lblRWScore1.Size = new System.Drawing.Size(174, 20);
            this.lblRWScore1.TabIndex = 117;
            this.lblRWScore1.Text = "技术和商务得分均不小于";
            this.lblRWScore1.Visible = false;
            // 
            // cbxEvalMethod
            // 
            this.cbxEvalMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxEvalMethod.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbxEvalMethod.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbxEvalMethod.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.cbxEvalMethod.FormattingEnabled = true;
            this.cbxEvalMethod.ItemHeight = 20;
            this.cbxEvalMethod.Location = new System.Drawing.Point(80, 6);
            this.cbxEvalMethod.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.cbxEvalMethod.Name = "cbxEvalMethod";
            this.cbxEvalMethod.Size = new System.Drawing.Size(210, 28);
            this.cbxEvalMethod.TabIndex = 1;
            // 
            // lblEvaluationMethod
            // 
            this.lblEvaluationMethod.AutoSize = true;
            this.lblEvaluationMethod.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblEvaluationMethod.Location = new System.Drawing.Point(5, 10);
            this.lblEvaluationMethod.Name = "lblEvaluationMethod";
            this.lblEvaluationMethod.Size = new System.Drawing.Size(84, 19);
            this.lblEvaluationMethod.TabIndex = 116;
            this.lblEvaluationMethod.Text = "评标办法：";
            // 
            // pnlExTenders
            // 
            this.pnlExTenders.BackColor = System.Drawing.Color.White;
            tborderrenderstyle17.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(227)))), ((int)(((byte)(242)))));
            tborderrenderstyle17.LineWidth = 1F;
            tborderrenderstyle17.ShowLeftLine = false;
            tborderrenderstyle17.ShowRightLine = false;
            tborderrenderstyle17.ShowTopLine = false;
            this.pnlExTenders.BorderRenderStyle = tborderrenderstyle17;
            this.pnlExTenders.Controls.Add(this.lblPackName);
            this.pnlExTenders.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExTenders.Location = new System.Drawing.Point(0, 0);
            this.pnlExTenders.Name = "pnlExTenders";
            this.pnlExTenders.Size = new System.Drawing.Size(1123, 40);
            this.pnlExTenders.TabIndex = 2;
            // 
            // lblPackName
            // 
            this.lblPackName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPackName.AutoEllipsis = true;
            this.lblPackName.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblPackName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblPackName.Location = new System.Drawing.Point(5, 15);
            this.lblPackName.Name = "lblPackName";
            this.lblPackName.Size = new System.Drawing.Size(1091, 21);
            this.lblPackName.TabIndex = 1;
            // 
            // pnlExPackage
            // 
            this.pnlExPackage.BackColor = System.Drawing.Color.White;
            tborderrenderstyle18.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tborderrenderstyle18.LineWidth = 1F;
            tborderrenderstyle18.ShowTopLine = false;
            this.pnlExPackage.BorderRenderStyle = tborderrenderstyle18;
            this.pnlExPackage.Controls.Add(this.pnlPackageBottom);
            this.pnlExPackage.Controls.Add(this.pnlPackageTop);
            this.pnlExPackage.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlExPackage.Location = new System.Drawing.Point(0, 0);
            this.pnlExPackage.Margin = new System.Windows.Forms.Padding(0);
            this.pnlExPackage.Name = "pnlExPackage";
            this.pnlExPackage.Size = new System.Drawing.Size(239, 742);
            this.pnlExPackage.TabIndex = 9;
            // 
            // pnlPackageBottom
            // 
            this.pnlPackageBottom.BackColor = System.Drawing.Color.White;
            tborderrenderstyle19.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tborderrenderstyle19.LineWidth = 1F;
            tborderrenderstyle19.ShowTopLine = false;
            this.pnlPackageBottom.BorderRenderStyle = tborderrenderstyle19;
            this.pnlPackageBottom.Controls.Add(this.tvPackage);
            this.pnlPackageBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPackageBottom.Location = new System.Drawing.Point(0, 40);
            this.pnlPackageBottom.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPackageBottom.Name = "pnlPackageBottom";
            this.pnlPackageBottom.Padding = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.pnlPackageBottom.Size = new System.Drawing.Size(239, 702);
            this.pnlPackageBottom.TabIndex = 10;
            // 
            // tvPackage
            // 
            this.tvPackage.AllColumns.Add(this.colPackageName);
            this.tvPackage.AllowSelectNullItem = false;
            this.tvPackage.CellEditUseWholeCell = false;
            this.tvPackage.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colPackageName});
            this.tvPackage.Cursor = System.Windows.Forms.Cursors.Default;
            this.tvPackage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvPackage.HideSelection = false;
            this.tvPackage.Location = new System.Drawing.Point(0, 1);
            this.tvPackage.Name = "tvPackage";
            this.tvPackage.RowHeight = 40;
            this.tvPackage.ShowGroups = false;
            this.tvPackage.Size = new System.Drawing.Size(238, 701);
            this.tvPackage.TabIndex = 19;
            this.tvPackage.UseCompatibleStateImageBehavior = false;
            this.tvPackage.View = System.Windows.Forms.View.Details;
            this.tvPackage.VirtualMode = true;
            this.tvPackage.SelectedIndexChanged += new System.EventHandler(this.TvPackage_SelectedIndexChanged);
            // 
            // colPackageName
            // 
            this.colPackageName.AspectName = "PackCodeAndPackName";
            this.colPackageName.FillsFreeSpace = true;
            this.colPackageName.ForeColor = System.Drawing.Color.Empty;
            // 
            // pnlPackageTop
            // 
            this.pnlPackageTop.BackColor = System.Drawing.Color.White;
            tborderrenderstyle20.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tborderrenderstyle20.LineWidth = 1F;
            tborderrenderstyle20.ShowTopLine = false;
            this.pnlPackageTop.BorderRenderStyle = tborderrenderstyle20;
            this.pnlPackageTop.Controls.Add(this.lblPackage);
            this.pnlPackageTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPackageTop.Location = new System.Drawing.Point(0, 0);
            this.pnlPackageTop.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPackageTop.Name = "pnlPackageTop";
            this.pnlPackageTop.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlPackageTop.Size = new System.Drawing.Size(239, 40);
            this.pnlPackageTop.TabIndex = 11;
            // 
            // lblPackage
            // 
            this.lblPackage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPackage.Location = new System.Drawing.Point(0, 0);
            this.lblPackage.Name = "lblPackage";
            this.lblPackage.Size = new System.Drawing.Size(239, 39);
            this.lblPackage.TabIndex = 3;
            this.lblPackage.Text = "标段名称";
            this.lblPackage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hotItemStyle1
            // 
            this.hotItemStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.hotItemStyle1.ForeColor = System.Drawing.Color.Black;
            // 
            // headerFormatStyle
            // 
            headerstatestyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            headerstatestyle1.ForeColor = System.Drawing.Color.Black;
            this.headerFormatStyle.Hot = headerstatestyle1;
            headerstatestyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            headerstatestyle2.ForeColor = System.Drawing.Color.Black;
            headerstatestyle2.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.headerFormatStyle.Normal = headerstatestyle2;
            this.headerFormatStyle.Pressed = headerstatestyle3;
            // 
            // treeRendererEx1
            // 
            this.treeRendererEx1.FillTwoBackColor = true;
            this.treeRendererEx1.IsShowGlyphs = false;
            this.treeRendererEx1.IsShowLines = false;
            this.treeRendererEx1.LittleRectangleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(85)))), ((int)(((byte)(192)))));
            this.treeRendererEx1.LittleRectangleWidth = 5;
            this.treeRendererEx1.Offset = new System.Drawing.Size(3, 0);
            this.treeRendererEx1.UseTriangles = false;
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1362, 742);
            this.Controls.Add(this.pnlExBack);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "指标主窗体";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.pnlExBack.ResumeLayout(false);
            this.pnlExContent.ResumeLayout(false);
            this.pnlExTenderContent.ResumeLayout(false);
            this.pnlExLeft.ResumeLayout(false);
            this.pnlExTree.ResumeLayout(false);
            this.pnlExBOQFactorsTree.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tvBOQFactors)).EndInit();
            this.pnlExPriceFactorsTree.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tvPriceFactors)).EndInit();
            this.pnlExScoreFactorsTree.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tvScoreFactors)).EndInit();
            this.pnlExComplianceFactorsTree.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tvComplianceFactors)).EndInit();
            this.pnlExOperator.ResumeLayout(false);
            this.pnlExIntervalColor.ResumeLayout(false);
            this.pnlExEvaluationMethods.ResumeLayout(false);
            this.panelEx32.ResumeLayout(false);
            this.pnlInfo.ResumeLayout(false);
            this.pnlInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlExSelectEvaluationMethod.ResumeLayout(false);
            this.pnlExSelectEvaluationMethod.PerformLayout();
            this.pnlRWScore.ResumeLayout(false);
            this.pnlRWScore.PerformLayout();
            this.pnlExTenders.ResumeLayout(false);
            this.pnlExPackage.ResumeLayout(false);
            this.pnlPackageBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tvPackage)).EndInit();
            this.pnlPackageTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
