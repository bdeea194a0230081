namespace WELRITEC.BiddingTemplateMakerNew
{
    partial class FrmMain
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.panel2 = new System.Windows.Forms.Panel();
            this.exOffice1 = new Comm.Controls.Office.ExOffice();
            this.ctrlEditDataItem1 = new WELRITEC.BiddingTemplateMakerNew.Controls.CtrlEditDataItem();
            this.pnlImport = new System.Windows.Forms.Panel();
            this.lblImportTemplate = new System.Windows.Forms.Label();
            this.lblImportFromFile = new System.Windows.Forms.Label();
            this.pnlMiddle = new System.Windows.Forms.Panel();
            this.pnlNavigation = new System.Windows.Forms.Panel();
            this.pnlNavigationBottom = new System.Windows.Forms.Panel();
            this.pnlNavigationTop = new System.Windows.Forms.Panel();
            this.lblDelete = new System.Windows.Forms.Label();
            this.lblModify = new System.Windows.Forms.Label();
            this.lblDown = new System.Windows.Forms.Label();
            this.lblUp = new System.Windows.Forms.Label();
            this.lblNewFile = new System.Windows.Forms.Label();
            this.pnlNewFile = new WELRITEC.BiddingTemplateMaker.Controls.RoundPanelUserControl(this.components);
            this.tvTemplateOptions = new ObjectListViewEx.TreeListView();
            this.olvColumn1 = new ObjectListViewEx.OLVColumn();
            this.olvColumn2 = new ObjectListViewEx.OLVColumn();
            this.contextDataItem = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiAddVariable = new System.Windows.Forms.ToolStripMenuItem();
            this.tsAllReplaceDataItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsDeleteDataItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsDeleteWordObject = new System.Windows.Forms.ToolStripMenuItem();
            this.tss15 = new System.Windows.Forms.ToolStripSeparator();
            this.tsAddDataItemMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.tsEditDataItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsDelDataItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ilTreeView = new System.Windows.Forms.ImageList(this.components);
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panDataItem = new System.Windows.Forms.Panel();
            this.dataItemTreeListView = new ObjectListViewEx.TreeListView();
            this.olvDataItemName = new ObjectListViewEx.OLVColumn();
            this.olvOperator = new ObjectListViewEx.OLVColumn();
            this.panAddDataItemMethod = new System.Windows.Forms.Panel();
            this.DataItemPanelName = new System.Windows.Forms.Label();
            this.pnlEmptyDocumentInfo = new System.Windows.Forms.Panel();
            this.lblEmptyDocumentInfo = new System.Windows.Forms.Label();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsCommonOperator = new System.Windows.Forms.ToolStrip();
            this.tsbOpenDocMenuItem = new System.Windows.Forms.ToolStripButton();
            this.tsbSaveDocMenuItem = new System.Windows.Forms.ToolStripButton();
            this.tsbSaveAsDocMenuItem = new System.Windows.Forms.ToolStripButton();
            this.tss19 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbEvaluationFactorsTable = new System.Windows.Forms.ToolStripButton();
            this.tss20 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPriceBK = new System.Windows.Forms.ToolStripButton();
            this.tsbPriceEditBK = new System.Windows.Forms.ToolStripButton();
            this.tss21 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbBidStructureLocationBK = new System.Windows.Forms.ToolStripButton();
            this.tsbBidStructure = new System.Windows.Forms.ToolStripButton();
            this.tss22 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbCheckDocument = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbHelpDocMenuItem = new System.Windows.Forms.ToolStripButton();
            this.tsbTechnologyStandard = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbBusinessRequires = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbEvaluationMethod = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbEvaluationResult = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbEvaluationMember = new System.Windows.Forms.ToolStripMenuItem();
            this.frBiddingFileTreeOperator = new ObjectListViewEx.FlagRendererEx();
            this.imgListOption = new System.Windows.Forms.ImageList(this.components);
            this.toolStripDropDownButtonFile = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsOpenMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsSaveDocMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.tsImportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsSaveValues = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownGenerate = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsEvalFactor = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAddEvaluationFactors = new System.Windows.Forms.ToolStripMenuItem();
            this.tsOpenBidTable = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPriceLocationBK = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPriceStartLocationBK = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBidDocStructs = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBidStructureLocationBK = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBidStructure = new System.Windows.Forms.ToolStripMenuItem();
            this.tss16 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiNextTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiClearHeaderRow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownBookMark = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPriceStartBK = new System.Windows.Forms.ToolStripMenuItem();
            this.tss18 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiBidPriceEditBK = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBidStructureStartBK = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBidStructureBK = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEditBookMark = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPackCode = new System.Windows.Forms.ToolStripMenuItem();
            this.tsPackName = new System.Windows.Forms.ToolStripMenuItem();
            this.tsLabCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsPackTableBK = new System.Windows.Forms.ToolStripMenuItem();
            this.tss5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.panel2.SuspendLayout();
            this.pnlImport.SuspendLayout();
            this.pnlNavigation.SuspendLayout();
            this.pnlNavigationTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tvTemplateOptions)).BeginInit();
            this.contextDataItem.SuspendLayout();
            this.panDataItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataItemTreeListView)).BeginInit();
            this.panAddDataItemMethod.SuspendLayout();
            this.pnlEmptyDocumentInfo.SuspendLayout();
            this.tsCommonOperator.SuspendLayout();
            this.toolStripMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.Controls.Add(this.ctrlEditDataItem1);
            this.panel2.Controls.Add(this.exOffice1);
            this.panel2.Controls.Add(this.pnlImport);
            this.panel2.Controls.Add(this.pnlMiddle);
            this.panel2.Controls.Add(this.pnlNavigation);
            this.panel2.Controls.Add(this.tvTemplateOptions);
            this.panel2.Controls.Add(this.splitter1);
            this.panel2.Controls.Add(this.panDataItem);
            this.panel2.Controls.Add(this.pnlEmptyDocumentInfo);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(1, 30);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1274, 670);
            this.panel2.TabIndex = 3;
            // 
            // exOffice1
            // 
            this.exOffice1.Caption = "Office Framer Control";
            this.exOffice1.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.exOffice1.Location = new System.Drawing.Point(241, 45);
            this.exOffice1.MenuBar = false;
            this.exOffice1.Name = "exOffice1";
            this.exOffice1.SelectionEnd = 0;
            this.exOffice1.SelectionStart = 0;
            this.exOffice1.Size = new System.Drawing.Size(1125, 786);
            this.exOffice1.TabIndex = 0;
            this.exOffice1.Titlebar = false;
            this.exOffice1.Toolbars = true;
            this.exOffice1.OnBeforeDocumentSaved += new Comm.Controls.Office.ExOffice.BeforeDocumentSaved(this.exOffice1_OnBeforeDocumentSaved);
            // 
            // ctrlEditDataItem1
            // 
            this.ctrlEditDataItem1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlEditDataItem1.Location = new System.Drawing.Point(577, 236);
            this.ctrlEditDataItem1.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlEditDataItem1.Name = "ctrlEditDataItem1";
            this.ctrlEditDataItem1.Size = new System.Drawing.Size(161, 34);
            this.ctrlEditDataItem1.TabIndex = 4;
            this.ctrlEditDataItem1.Visible = false;
            // 
            // pnlImport
            // 
            this.pnlImport.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.pnlImport.Controls.Add(this.lblImportTemplate);
            this.pnlImport.Controls.Add(this.lblImportFromFile);
            this.pnlImport.Location = new System.Drawing.Point(241, 0);
            this.pnlImport.Name = "pnlImport";
            this.pnlImport.Size = new System.Drawing.Size(1125, 44);
            this.pnlImport.TabIndex = 34;
            // 
            // lblImportTemplate
            // 
            this.lblImportTemplate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblImportTemplate.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblImportTemplate.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblImportTemplate.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblImportTemplate.Image = global::WELRITEC.BiddingTemplateMaker.Properties.Resources.导入素材模板;
            this.lblImportTemplate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblImportTemplate.Location = new System.Drawing.Point(879, 0);
            this.lblImportTemplate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblImportTemplate.Name = "lblImportTemplate";
            this.lblImportTemplate.Size = new System.Drawing.Size(108, 44);
            this.lblImportTemplate.TabIndex = 43;
            this.lblImportTemplate.Text = "导入模板素材";
            this.lblImportTemplate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblImportTemplate.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblImportTemplate_MouseClick);
            // 
            // lblImportFromFile
            // 
            this.lblImportFromFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblImportFromFile.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblImportFromFile.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblImportFromFile.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblImportFromFile.Image = global::WELRITEC.BiddingTemplateMaker.Properties.Resources.导入文件;
            this.lblImportFromFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblImportFromFile.Location = new System.Drawing.Point(987, 0);
            this.lblImportFromFile.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblImportFromFile.Name = "lblImportFromFile";
            this.lblImportFromFile.Size = new System.Drawing.Size(138, 44);
            this.lblImportFromFile.TabIndex = 42;
            this.lblImportFromFile.Text = "导入投标文档结构";
            this.lblImportFromFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblImportFromFile.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblImportFromFile_MouseClick);
            // 
            // pnlMiddle
            // 
            this.pnlMiddle.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.pnlMiddle.Location = new System.Drawing.Point(241, 0);
            this.pnlMiddle.Name = "pnlMiddle";
            this.pnlMiddle.Size = new System.Drawing.Size(1125, 830);
            this.pnlMiddle.TabIndex = 5;
            // 
            // pnlNavigation
            // 
            this.pnlNavigation.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.pnlNavigation.Controls.Add(this.pnlNavigationBottom);
            this.pnlNavigation.Controls.Add(this.pnlNavigationTop);
            this.pnlNavigation.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlNavigation.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlNavigation.Location = new System.Drawing.Point(3, 0);
            this.pnlNavigation.Name = "pnlNavigation";
            this.pnlNavigation.Size = new System.Drawing.Size(235, 670);
            this.pnlNavigation.TabIndex = 5;
            // 
            // pnlNavigationBottom
            // 
            this.pnlNavigationBottom.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.pnlNavigationBottom.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.pnlNavigationBottom.Location = new System.Drawing.Point(0, 100);
            this.pnlNavigationBottom.Name = "pnlNavigationBottom";
            this.pnlNavigationBottom.Size = new System.Drawing.Size(235, 731);
            this.pnlNavigationBottom.TabIndex = 32;
            // 
            // pnlNavigationTop
            // 
            this.pnlNavigationTop.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.pnlNavigationTop.Controls.Add(this.lblDelete);
            this.pnlNavigationTop.Controls.Add(this.lblModify);
            this.pnlNavigationTop.Controls.Add(this.lblDown);
            this.pnlNavigationTop.Controls.Add(this.lblUp);
            this.pnlNavigationTop.Controls.Add(this.lblNewFile);
            this.pnlNavigationTop.Controls.Add(this.pnlNewFile);
            this.pnlNavigationTop.Location = new System.Drawing.Point(0, 0);
            this.pnlNavigationTop.Name = "pnlNavigationTop";
            this.pnlNavigationTop.Size = new System.Drawing.Size(235, 99);
            this.pnlNavigationTop.TabIndex = 31;
            // 
            // lblDelete
            // 
            this.lblDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDelete.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDelete.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblDelete.Image = global::WELRITEC.BiddingTemplateMaker.Properties.Resources.remove;
            this.lblDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDelete.Location = new System.Drawing.Point(168, 59);
            this.lblDelete.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDelete.Name = "lblDelete";
            this.lblDelete.Size = new System.Drawing.Size(53, 38);
            this.lblDelete.TabIndex = 44;
            this.lblDelete.Text = "删除";
            this.lblDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDelete.Click += new System.EventHandler(this.lblDelete_Click);
            // 
            // lblModify
            // 
            this.lblModify.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblModify.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblModify.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblModify.Image = global::WELRITEC.BiddingTemplateMaker.Properties.Resources.modify;
            this.lblModify.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblModify.Location = new System.Drawing.Point(115, 59);
            this.lblModify.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblModify.Name = "lblModify";
            this.lblModify.Size = new System.Drawing.Size(53, 38);
            this.lblModify.TabIndex = 45;
            this.lblModify.Text = "修改";
            this.lblModify.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblModify.Click += new System.EventHandler(this.lblModify_Click);
            // 
            // lblDown
            // 
            this.lblDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDown.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDown.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblDown.Image = global::WELRITEC.BiddingTemplateMaker.Properties.Resources.down;
            this.lblDown.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDown.Location = new System.Drawing.Point(64, 59);
            this.lblDown.Name = "lblDown";
            this.lblDown.Size = new System.Drawing.Size(49, 38);
            this.lblDown.TabIndex = 42;
            this.lblDown.Text = "下移";
            this.lblDown.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDown.Click += new System.EventHandler(this.lblDown_Click);
            // 
            // lblUp
            // 
            this.lblUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUp.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUp.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblUp.Image = global::WELRITEC.BiddingTemplateMaker.Properties.Resources.up2;
            this.lblUp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUp.Location = new System.Drawing.Point(15, 59);
            this.lblUp.Name = "lblUp";
            this.lblUp.Size = new System.Drawing.Size(49, 38);
            this.lblUp.TabIndex = 41;
            this.lblUp.Text = "上移";
            this.lblUp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblUp.Click += new System.EventHandler(this.lblUp_Click);
            // 
            // lblNewFile
            // 
            this.lblNewFile.BackColor = System.Drawing.Color.RoyalBlue;
            this.lblNewFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNewFile.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblNewFile.ForeColor = System.Drawing.Color.White;
            this.lblNewFile.Location = new System.Drawing.Point(58, 15);
            this.lblNewFile.Name = "lblNewFile";
            this.lblNewFile.Size = new System.Drawing.Size(100, 40);
            this.lblNewFile.TabIndex = 1;
            this.lblNewFile.Text = "⊕ 新建文档";
            this.lblNewFile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNewFile.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblNewFile_MouseClick);
            this.lblNewFile.MouseEnter += new System.EventHandler(this.lblNewFile_MouseEnter);
            this.lblNewFile.MouseLeave += new System.EventHandler(this.lblNewFile_MouseLeave);
            // 
            // pnlNewFile
            // 
            this.pnlNewFile._setRoundRadius = ((byte)(40));
            this.pnlNewFile.BackColor = System.Drawing.Color.RoyalBlue;
            this.pnlNewFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlNewFile.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlNewFile.Location = new System.Drawing.Point(28, 15);
            this.pnlNewFile.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
            this.pnlNewFile.Name = "pnlNewFile";
            this.pnlNewFile.Size = new System.Drawing.Size(178, 40);
            this.pnlNewFile.TabIndex = 0;
            this.pnlNewFile.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlNewFile_MouseClick);
            this.pnlNewFile.MouseEnter += new System.EventHandler(this.pnlNewFile_MouseEnter);
            this.pnlNewFile.MouseLeave += new System.EventHandler(this.pnlNewFile_MouseLeave);
            // 
            // tvTemplateOptions
            // 
            this.tvTemplateOptions.AllColumns.Add(this.olvColumn1);
            this.tvTemplateOptions.AllColumns.Add(this.olvColumn2);
            this.tvTemplateOptions.AllowSelectNullItem = false;
            this.tvTemplateOptions.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvTemplateOptions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumn1,
            this.olvColumn2});
            this.tvTemplateOptions.ContextMenuStrip = this.contextDataItem;
            this.tvTemplateOptions.FullRowSelect = true;
            this.tvTemplateOptions.GridLineStyle.HasLeftLine = false;
            this.tvTemplateOptions.GridLineStyle.HasRightLine = false;
            this.tvTemplateOptions.GridLineStyle.HasTopLine = false;
            this.tvTemplateOptions.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.tvTemplateOptions.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.tvTemplateOptions.HideSelection = false;
            this.tvTemplateOptions.HighlightBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.tvTemplateOptions.HighlightForegroundColor = System.Drawing.Color.White;
            this.tvTemplateOptions.LargeImageList = this.ilTreeView;
            this.tvTemplateOptions.Location = new System.Drawing.Point(244, 488);
            this.tvTemplateOptions.MultiSelect = false;
            this.tvTemplateOptions.Name = "tvTemplateOptions";
            this.tvTemplateOptions.OwnerDraw = true;
            this.tvTemplateOptions.RowHeight = 30;
            this.tvTemplateOptions.ShowCommandMenuOnRightClick = true;
            this.tvTemplateOptions.ShowGroups = false;
            this.tvTemplateOptions.ShowImagesOnSubItems = true;
            this.tvTemplateOptions.ShowItemToolTips = true;
            this.tvTemplateOptions.Size = new System.Drawing.Size(105, 42);
            this.tvTemplateOptions.SmallImageList = this.ilTreeView;
            this.tvTemplateOptions.StateImageList = this.ilTreeView;
            this.tvTemplateOptions.TabIndex = 33;
            this.tvTemplateOptions.UseCompatibleStateImageBehavior = false;
            this.tvTemplateOptions.View = System.Windows.Forms.View.Details;
            this.tvTemplateOptions.VirtualMode = true;
            this.tvTemplateOptions.Visible = false;
            // 
            // olvColumn1
            // 
            this.olvColumn1.AspectName = "DataItemName";
            this.olvColumn1.CellPadding = null;
            this.olvColumn1.FillsFreeSpace = true;
            this.olvColumn1.Text = "数据项名称";
            this.olvColumn1.UseInitialLetterForGroup = true;
            this.olvColumn1.Width = 280;
            // 
            // olvColumn2
            // 
            this.olvColumn2.CellPadding = null;
            this.olvColumn2.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn2.Text = "属性";
            this.olvColumn2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn2.Width = 50;
            // 
            // contextDataItem
            // 
            this.contextDataItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAddVariable,
            this.tsAllReplaceDataItem,
            this.tsDeleteDataItem,
            this.tsDeleteWordObject,
            this.tss15,
            this.tsAddDataItemMenu,
            this.tsEditDataItem,
            this.tsDelDataItem});
            this.contextDataItem.Name = "contextDataItem";
            this.contextDataItem.Size = new System.Drawing.Size(233, 164);
            this.contextDataItem.Opening += new System.ComponentModel.CancelEventHandler(this.contextDataItem_Opening);
            // 
            // tsmiAddVariable
            // 
            this.tsmiAddVariable.Name = "tsmiAddVariable";
            this.tsmiAddVariable.Size = new System.Drawing.Size(232, 22);
            this.tsmiAddVariable.Text = "添加变量到文档";
            this.tsmiAddVariable.Click += new System.EventHandler(this.tsmiAddVariable_Click);
            // 
            // tsAllReplaceDataItem
            // 
            this.tsAllReplaceDataItem.Name = "tsAllReplaceDataItem";
            this.tsAllReplaceDataItem.Size = new System.Drawing.Size(232, 22);
            this.tsAllReplaceDataItem.Text = "全部添加文档中选择的内容";
            this.tsAllReplaceDataItem.Click += new System.EventHandler(this.tsAllReplaceDataItem_Click);
            // 
            // tsDeleteDataItem
            // 
            this.tsDeleteDataItem.Name = "tsDeleteDataItem";
            this.tsDeleteDataItem.Size = new System.Drawing.Size(232, 22);
            this.tsDeleteDataItem.Text = "删除数据项变量";
            this.tsDeleteDataItem.Visible = false;
            this.tsDeleteDataItem.Click += new System.EventHandler(this.tsDeleteDataItem_Click);
            // 
            // tsDeleteWordObject
            // 
            this.tsDeleteWordObject.Name = "tsDeleteWordObject";
            this.tsDeleteWordObject.Size = new System.Drawing.Size(232, 22);
            this.tsDeleteWordObject.Text = "删除文档中此数据项所有变量";
            this.tsDeleteWordObject.Click += new System.EventHandler(this.tsDeleteWordObject_Click);
            // 
            // tss15
            // 
            this.tss15.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tss15.Name = "tss15";
            this.tss15.Size = new System.Drawing.Size(229, 6);
            // 
            // tsAddDataItemMenu
            // 
            this.tsAddDataItemMenu.Name = "tsAddDataItemMenu";
            this.tsAddDataItemMenu.Size = new System.Drawing.Size(232, 22);
            this.tsAddDataItemMenu.Text = "增加数据项";
            this.tsAddDataItemMenu.Click += new System.EventHandler(this.tsAddDataItemMenu_Click);
            // 
            // tsEditDataItem
            // 
            this.tsEditDataItem.Name = "tsEditDataItem";
            this.tsEditDataItem.Size = new System.Drawing.Size(232, 22);
            this.tsEditDataItem.Text = "编辑数据项";
            this.tsEditDataItem.Click += new System.EventHandler(this.tsEditDataItem_Click);
            // 
            // tsDelDataItem
            // 
            this.tsDelDataItem.Name = "tsDelDataItem";
            this.tsDelDataItem.Size = new System.Drawing.Size(232, 22);
            this.tsDelDataItem.Text = "删除数据项";
            this.tsDelDataItem.Click += new System.EventHandler(this.tsDelDataItem_Click);
            // 
            // ilTreeView
            // 
            this.ilTreeView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilTreeView.ImageStream")));
            this.ilTreeView.TransparentColor = System.Drawing.Color.Transparent;
            this.ilTreeView.Images.SetKeyName(0, "checkitem.png");
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 670);
            this.splitter1.TabIndex = 3;
            this.splitter1.TabStop = false;
            // 
            // panDataItem
            // 
            this.panDataItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panDataItem.AutoSize = true;
            this.panDataItem.Controls.Add(this.dataItemTreeListView);
            this.panDataItem.Controls.Add(this.panAddDataItemMethod);
            this.panDataItem.Location = new System.Drawing.Point(1036, 0);
            this.panDataItem.Name = "panDataItem";
            this.panDataItem.Size = new System.Drawing.Size(238, 835);
            this.panDataItem.TabIndex = 2;
            // 
            // dataItemTreeListView
            // 
            this.dataItemTreeListView.AllColumns.Add(this.olvDataItemName);
            this.dataItemTreeListView.AllColumns.Add(this.olvOperator);
            this.dataItemTreeListView.AllowSelectNullItem = false;
            this.dataItemTreeListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataItemTreeListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvDataItemName,
            this.olvOperator});
            this.dataItemTreeListView.ContextMenuStrip = this.contextDataItem;
            this.dataItemTreeListView.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dataItemTreeListView.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.dataItemTreeListView.FullRowSelect = true;
            this.dataItemTreeListView.GridLineStyle.HasLeftLine = false;
            this.dataItemTreeListView.GridLineStyle.HasRightLine = false;
            this.dataItemTreeListView.GridLineStyle.HasTopLine = false;
            this.dataItemTreeListView.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.dataItemTreeListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.dataItemTreeListView.HideSelection = false;
            this.dataItemTreeListView.HighlightBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.dataItemTreeListView.HighlightForegroundColor = System.Drawing.Color.White;
            this.dataItemTreeListView.LargeImageList = this.ilTreeView;
            this.dataItemTreeListView.Location = new System.Drawing.Point(0, 45);
            this.dataItemTreeListView.MultiSelect = false;
            this.dataItemTreeListView.Name = "dataItemTreeListView";
            this.dataItemTreeListView.OwnerDraw = true;
            this.dataItemTreeListView.RowHeight = 30;
            this.dataItemTreeListView.ShowCommandMenuOnRightClick = true;
            this.dataItemTreeListView.ShowGroups = false;
            this.dataItemTreeListView.ShowImagesOnSubItems = true;
            this.dataItemTreeListView.ShowItemToolTips = true;
            this.dataItemTreeListView.Size = new System.Drawing.Size(235, 787);
            this.dataItemTreeListView.SmallImageList = this.ilTreeView;
            this.dataItemTreeListView.StateImageList = this.ilTreeView;
            this.dataItemTreeListView.TabIndex = 34;
            this.dataItemTreeListView.UseCompatibleStateImageBehavior = false;
            this.dataItemTreeListView.View = System.Windows.Forms.View.Details;
            this.dataItemTreeListView.VirtualMode = true;
            this.dataItemTreeListView.CellToolTipShowing += new System.EventHandler<ObjectListViewEx.ToolTipShowingEventArgs>(this.dataItemTreeListView_CellToolTipShowing);
            this.dataItemTreeListView.CellRightClick += new System.EventHandler<ObjectListViewEx.CellRightClickEventArgs>(this.dataItemTreeListView_CellRightClick);
            this.dataItemTreeListView.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.dataItemTreeListView_CellOver);
            this.dataItemTreeListView.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.dataItemTreeListView_CellClick);
            this.dataItemTreeListView.SelectionChanged += new System.EventHandler(this.dataItemTreeListView_SelectionChanged);
            // 
            // olvDataItemName
            // 
            this.olvDataItemName.AspectName = "DataItemName";
            this.olvDataItemName.CellPadding = null;
            this.olvDataItemName.FillsFreeSpace = true;
            this.olvDataItemName.Text = "数据项名称";
            this.olvDataItemName.UseInitialLetterForGroup = true;
            this.olvDataItemName.Width = 280;
            // 
            // olvOperator
            // 
            this.olvOperator.CellPadding = null;
            this.olvOperator.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvOperator.Text = "属性";
            this.olvOperator.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvOperator.Width = 50;
            // 
            // panAddDataItemMethod
            // 
            this.panAddDataItemMethod.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panAddDataItemMethod.Controls.Add(this.DataItemPanelName);
            this.panAddDataItemMethod.Dock = System.Windows.Forms.DockStyle.Top;
            this.panAddDataItemMethod.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.panAddDataItemMethod.Location = new System.Drawing.Point(0, 0);
            this.panAddDataItemMethod.Name = "panAddDataItemMethod";
            this.panAddDataItemMethod.Size = new System.Drawing.Size(238, 44);
            this.panAddDataItemMethod.TabIndex = 31;
            // 
            // DataItemPanelName
            // 
            this.DataItemPanelName.AutoSize = true;
            this.DataItemPanelName.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.DataItemPanelName.Location = new System.Drawing.Point(89, 14);
            this.DataItemPanelName.Name = "DataItemPanelName";
            this.DataItemPanelName.Size = new System.Drawing.Size(65, 20);
            this.DataItemPanelName.TabIndex = 32;
            this.DataItemPanelName.Text = "项目变量";
            // 
            // pnlEmptyDocumentInfo
            // 
            this.pnlEmptyDocumentInfo.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.pnlEmptyDocumentInfo.Controls.Add(this.lblEmptyDocumentInfo);
            this.pnlEmptyDocumentInfo.Location = new System.Drawing.Point(241, 45);
            this.pnlEmptyDocumentInfo.Name = "pnlEmptyDocumentInfo";
            this.pnlEmptyDocumentInfo.Size = new System.Drawing.Size(1125, 787);
            this.pnlEmptyDocumentInfo.TabIndex = 35;
            // 
            // lblEmptyDocumentInfo
            // 
            this.lblEmptyDocumentInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEmptyDocumentInfo.Font = new System.Drawing.Font("Microsoft YaHei", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblEmptyDocumentInfo.ForeColor = System.Drawing.Color.Black;
            this.lblEmptyDocumentInfo.Location = new System.Drawing.Point(0, 0);
            this.lblEmptyDocumentInfo.Name = "lblEmptyDocumentInfo";
            this.lblEmptyDocumentInfo.Size = new System.Drawing.Size(1125, 787);
            this.lblEmptyDocumentInfo.TabIndex = 0;
            this.lblEmptyDocumentInfo.Text = "制作招标文件时导入";
            this.lblEmptyDocumentInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblEmptyDocumentInfo.Visible = false;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 6);
            // 
            // tsCommonOperator
            // 
            this.tsCommonOperator.BackColor = System.Drawing.SystemColors.Control;
            this.tsCommonOperator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbOpenDocMenuItem,
            this.tsbSaveDocMenuItem,
            this.tsbSaveAsDocMenuItem,
            this.tss19,
            this.tsbEvaluationFactorsTable,
            this.tss20,
            this.tsbPriceBK,
            this.tsbPriceEditBK,
            this.tss21,
            this.tsbBidStructureLocationBK,
            this.tsbBidStructure,
            this.tss22,
            this.tsbCheckDocument,
            this.toolStripSeparator2,
            this.tsbHelpDocMenuItem,
            this.tsbTechnologyStandard,
            this.toolStripSeparator3,
            this.tsbBusinessRequires,
            this.toolStripSeparator4,
            this.tsbEvaluationMethod,
            this.tsbEvaluationResult,
            this.tsbEvaluationMember});
            this.tsCommonOperator.Location = new System.Drawing.Point(0, 0);
            this.tsCommonOperator.Name = "tsCommonOperator";
            this.tsCommonOperator.Size = new System.Drawing.Size(1276, 27);
            this.tsCommonOperator.TabIndex = 4;
            this.tsCommonOperator.Visible = false;
            // 
            // tsbOpenDocMenuItem
            // 
            this.tsbOpenDocMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbOpenDocMenuItem.Font = new System.Drawing.Font("Microsoft YaHei", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tsbOpenDocMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("tsbOpenDocMenuItem.Image")));
            this.tsbOpenDocMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOpenDocMenuItem.Name = "tsbOpenDocMenuItem";
            this.tsbOpenDocMenuItem.Size = new System.Drawing.Size(69, 24);
            this.tsbOpenDocMenuItem.Text = "打开文档";
            this.tsbOpenDocMenuItem.Click += new System.EventHandler(this.tsbOpenDocMenuItem_Click);
            // 
            // tsbSaveDocMenuItem
            // 
            this.tsbSaveDocMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSaveDocMenuItem.Font = new System.Drawing.Font("Microsoft YaHei", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tsbSaveDocMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("tsbSaveDocMenuItem.Image")));
            this.tsbSaveDocMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSaveDocMenuItem.Name = "tsbSaveDocMenuItem";
            this.tsbSaveDocMenuItem.Size = new System.Drawing.Size(69, 24);
            this.tsbSaveDocMenuItem.Text = "保存文档";
            this.tsbSaveDocMenuItem.Click += new System.EventHandler(this.tsSaveDocMenuItem_Click);
            // 
            // tsbSaveAsDocMenuItem
            // 
            this.tsbSaveAsDocMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSaveAsDocMenuItem.Font = new System.Drawing.Font("Microsoft YaHei", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tsbSaveAsDocMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("tsbSaveAsDocMenuItem.Image")));
            this.tsbSaveAsDocMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSaveAsDocMenuItem.Name = "tsbSaveAsDocMenuItem";
            this.tsbSaveAsDocMenuItem.Size = new System.Drawing.Size(64, 24);
            this.tsbSaveAsDocMenuItem.Text = "另存为...";
            this.tsbSaveAsDocMenuItem.Click += new System.EventHandler(this.tsbSaveAsDocMenuItem_Click);
            // 
            // tss19
            // 
            this.tss19.Name = "tss19";
            this.tss19.Size = new System.Drawing.Size(6, 27);
            // 
            // tsbEvaluationFactorsTable
            // 
            this.tsbEvaluationFactorsTable.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbEvaluationFactorsTable.Font = new System.Drawing.Font("Microsoft YaHei", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tsbEvaluationFactorsTable.Image = ((System.Drawing.Image)(resources.GetObject("tsbEvaluationFactorsTable.Image")));
            this.tsbEvaluationFactorsTable.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbEvaluationFactorsTable.Name = "tsbEvaluationFactorsTable";
            this.tsbEvaluationFactorsTable.Size = new System.Drawing.Size(125, 24);
            this.tsbEvaluationFactorsTable.Text = "设置评审位置书签";
            this.tsbEvaluationFactorsTable.Click += new System.EventHandler(this.tsbEvaluationFactorsTable_Click);
            // 
            // tss20
            // 
            this.tss20.Name = "tss20";
            this.tss20.Size = new System.Drawing.Size(6, 27);
            // 
            // tsbPriceBK
            // 
            this.tsbPriceBK.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbPriceBK.Font = new System.Drawing.Font("Microsoft YaHei", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tsbPriceBK.Image = ((System.Drawing.Image)(resources.GetObject("tsbPriceBK.Image")));
            this.tsbPriceBK.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPriceBK.Name = "tsbPriceBK";
            this.tsbPriceBK.Size = new System.Drawing.Size(167, 24);
            this.tsbPriceBK.Text = "设置开标一览表位置书签";
            this.tsbPriceBK.Click += new System.EventHandler(this.tsmiPriceStartLocationBK_Click);
            // 
            // tsbPriceEditBK
            // 
            this.tsbPriceEditBK.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbPriceEditBK.Font = new System.Drawing.Font("Microsoft YaHei", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tsbPriceEditBK.Image = ((System.Drawing.Image)(resources.GetObject("tsbPriceEditBK.Image")));
            this.tsbPriceEditBK.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPriceEditBK.Name = "tsbPriceEditBK";
            this.tsbPriceEditBK.Size = new System.Drawing.Size(97, 24);
            this.tsbPriceEditBK.Text = "设置填空书签";
            this.tsbPriceEditBK.Click += new System.EventHandler(this.tsmiBidPriceEditBK_Click);
            // 
            // tss21
            // 
            this.tss21.Name = "tss21";
            this.tss21.Size = new System.Drawing.Size(6, 27);
            this.tss21.Visible = false;
            // 
            // tsbBidStructureLocationBK
            // 
            this.tsbBidStructureLocationBK.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbBidStructureLocationBK.Font = new System.Drawing.Font("Microsoft YaHei", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tsbBidStructureLocationBK.Image = ((System.Drawing.Image)(resources.GetObject("tsbBidStructureLocationBK.Image")));
            this.tsbBidStructureLocationBK.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBidStructureLocationBK.Name = "tsbBidStructureLocationBK";
            this.tsbBidStructureLocationBK.Size = new System.Drawing.Size(181, 24);
            this.tsbBidStructureLocationBK.Text = "设置投标文件格式定位书签";
            this.tsbBidStructureLocationBK.Visible = false;
            this.tsbBidStructureLocationBK.Click += new System.EventHandler(this.tsmiLocationMenuItem_Click);
            // 
            // tsbBidStructure
            // 
            this.tsbBidStructure.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbBidStructure.Font = new System.Drawing.Font("Microsoft YaHei", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tsbBidStructure.Image = ((System.Drawing.Image)(resources.GetObject("tsbBidStructure.Image")));
            this.tsbBidStructure.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBidStructure.Name = "tsbBidStructure";
            this.tsbBidStructure.Size = new System.Drawing.Size(139, 24);
            this.tsbBidStructure.Text = "插入投标文档结构表";
            this.tsbBidStructure.Visible = false;
            this.tsbBidStructure.Click += new System.EventHandler(this.tsGenerateBidMenuItem_Click);
            // 
            // tss22
            // 
            this.tss22.Name = "tss22";
            this.tss22.Size = new System.Drawing.Size(6, 27);
            this.tss22.Visible = false;
            // 
            // tsbCheckDocument
            // 
            this.tsbCheckDocument.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbCheckDocument.Font = new System.Drawing.Font("Microsoft YaHei", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tsbCheckDocument.Image = ((System.Drawing.Image)(resources.GetObject("tsbCheckDocument.Image")));
            this.tsbCheckDocument.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCheckDocument.Name = "tsbCheckDocument";
            this.tsbCheckDocument.Size = new System.Drawing.Size(69, 24);
            this.tsbCheckDocument.Text = "检查文档";
            this.tsbCheckDocument.Visible = false;
            this.tsbCheckDocument.Click += new System.EventHandler(this.tsbCheckData_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 27);
            // 
            // tsbHelpDocMenuItem
            // 
            this.tsbHelpDocMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbHelpDocMenuItem.Font = new System.Drawing.Font("Microsoft YaHei", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tsbHelpDocMenuItem.ForeColor = System.Drawing.Color.DodgerBlue;
            this.tsbHelpDocMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("tsbHelpDocMenuItem.Image")));
            this.tsbHelpDocMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHelpDocMenuItem.Name = "tsbHelpDocMenuItem";
            this.tsbHelpDocMenuItem.Size = new System.Drawing.Size(41, 24);
            this.tsbHelpDocMenuItem.Text = "帮助";
            this.tsbHelpDocMenuItem.Click += new System.EventHandler(this.tsbHelpDocMenuItem_Click);
            // 
            // tsbTechnologyStandard
            // 
            this.tsbTechnologyStandard.Font = new System.Drawing.Font("Microsoft YaHei", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tsbTechnologyStandard.Name = "tsbTechnologyStandard";
            this.tsbTechnologyStandard.Size = new System.Drawing.Size(175, 27);
            this.tsbTechnologyStandard.Text = "设置技术规格表位置书签";
            this.tsbTechnologyStandard.Click += new System.EventHandler(this.tsbTechnologyStandard_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 27);
            // 
            // tsbBusinessRequires
            // 
            this.tsbBusinessRequires.Font = new System.Drawing.Font("Microsoft YaHei", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tsbBusinessRequires.Name = "tsbBusinessRequires";
            this.tsbBusinessRequires.Size = new System.Drawing.Size(175, 27);
            this.tsbBusinessRequires.Text = "设置商务要求表位置书签";
            this.tsbBusinessRequires.Click += new System.EventHandler(this.tsbBusinessRequires_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 27);
            // 
            // tsbEvaluationMethod
            // 
            this.tsbEvaluationMethod.Font = new System.Drawing.Font("Microsoft YaHei", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tsbEvaluationMethod.Name = "tsbEvaluationMethod";
            this.tsbEvaluationMethod.Size = new System.Drawing.Size(161, 27);
            this.tsbEvaluationMethod.Text = "设置评标方法位置书签";
            this.tsbEvaluationMethod.Click += new System.EventHandler(this.tsbEvaluationMethod_Click);
            // 
            // tsbEvaluationResult
            // 
            this.tsbEvaluationResult.Font = new System.Drawing.Font("Microsoft YaHei", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tsbEvaluationResult.Name = "tsbEvaluationResult";
            this.tsbEvaluationResult.Size = new System.Drawing.Size(161, 27);
            this.tsbEvaluationResult.Text = "设置评标情况位置书签";
            this.tsbEvaluationResult.Click += new System.EventHandler(this.tsbEvaluationConditon_Click);
            // 
            // tsbEvaluationMember
            // 
            this.tsbEvaluationMember.Font = new System.Drawing.Font("Microsoft YaHei", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tsbEvaluationMember.Name = "tsbEvaluationMember";
            this.tsbEvaluationMember.Size = new System.Drawing.Size(161, 27);
            this.tsbEvaluationMember.Text = "设置评标情况位置书签";
            this.tsbEvaluationMember.Click += new System.EventHandler(this.tsbEvaluationMember_Click);
            // 
            // frBiddingFileTreeOperator
            // 
            this.frBiddingFileTreeOperator.ImageList = this.imgListOption;
            this.frBiddingFileTreeOperator.Offset = new System.Drawing.Size(3, 0);
            // 
            // imgListOption
            // 
            this.imgListOption.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListOption.ImageStream")));
            this.imgListOption.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListOption.Images.SetKeyName(0, "plusGray");
            this.imgListOption.Images.SetKeyName(1, "plusWhite");
            this.imgListOption.Images.SetKeyName(2, "del.png");
            // 
            // toolStripDropDownButtonFile
            // 
            this.toolStripDropDownButtonFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButtonFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsOpenMenuItem,
            this.tsSaveDocMenuItem,
            this.tsmiSaveAs,
            this.tsImportMenuItem,
            this.tsSaveValues});
            this.toolStripDropDownButtonFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButtonFile.Name = "toolStripDropDownButtonFile";
            this.toolStripDropDownButtonFile.Size = new System.Drawing.Size(59, 22);
            this.toolStripDropDownButtonFile.Text = "文件(&F)";
            // 
            // tsOpenMenuItem
            // 
            this.tsOpenMenuItem.Name = "tsOpenMenuItem";
            this.tsOpenMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.tsOpenMenuItem.Size = new System.Drawing.Size(196, 22);
            this.tsOpenMenuItem.Text = "打开(&O)";
            this.tsOpenMenuItem.Click += new System.EventHandler(this.tsOpenMenuItem_Click);
            // 
            // tsSaveDocMenuItem
            // 
            this.tsSaveDocMenuItem.Name = "tsSaveDocMenuItem";
            this.tsSaveDocMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.tsSaveDocMenuItem.Size = new System.Drawing.Size(196, 22);
            this.tsSaveDocMenuItem.Text = "保存(&S)";
            this.tsSaveDocMenuItem.Visible = false;
            this.tsSaveDocMenuItem.Click += new System.EventHandler(this.tsSaveDocMenuItem_Click);
            // 
            // tsmiSaveAs
            // 
            this.tsmiSaveAs.Name = "tsmiSaveAs";
            this.tsmiSaveAs.Size = new System.Drawing.Size(196, 22);
            this.tsmiSaveAs.Text = "另存为";
            this.tsmiSaveAs.Visible = false;
            this.tsmiSaveAs.Click += new System.EventHandler(this.tsmiSaveAs_Click);
            // 
            // tsImportMenuItem
            // 
            this.tsImportMenuItem.Name = "tsImportMenuItem";
            this.tsImportMenuItem.Size = new System.Drawing.Size(196, 22);
            this.tsImportMenuItem.Text = "导入数据项";
            this.tsImportMenuItem.Visible = false;
            this.tsImportMenuItem.Click += new System.EventHandler(this.tsImportMenuItem_Click);
            // 
            // tsSaveValues
            // 
            this.tsSaveValues.Name = "tsSaveValues";
            this.tsSaveValues.Size = new System.Drawing.Size(196, 22);
            this.tsSaveValues.Text = "保存数据项到文档变量";
            this.tsSaveValues.Visible = false;
            this.tsSaveValues.Click += new System.EventHandler(this.tsSaveValues_Click);
            // 
            // toolStripDropDownGenerate
            // 
            this.toolStripDropDownGenerate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownGenerate.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsEvalFactor,
            this.tsOpenBidTable,
            this.tsBidDocStructs,
            this.tss16,
            this.tsmiNextTitle,
            this.tsmiClearHeaderRow});
            this.toolStripDropDownGenerate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownGenerate.Name = "toolStripDropDownGenerate";
            this.toolStripDropDownGenerate.Size = new System.Drawing.Size(45, 22);
            this.toolStripDropDownGenerate.Text = "编辑";
            this.toolStripDropDownGenerate.Visible = false;
            // 
            // tsEvalFactor
            // 
            this.tsEvalFactor.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAddEvaluationFactors});
            this.tsEvalFactor.Name = "tsEvalFactor";
            this.tsEvalFactor.Size = new System.Drawing.Size(165, 22);
            this.tsEvalFactor.Text = "*评审指标";
            // 
            // tsmiAddEvaluationFactors
            // 
            this.tsmiAddEvaluationFactors.Name = "tsmiAddEvaluationFactors";
            this.tsmiAddEvaluationFactors.Size = new System.Drawing.Size(177, 22);
            this.tsmiAddEvaluationFactors.Text = "*插入评审位置书签";
            this.tsmiAddEvaluationFactors.Click += new System.EventHandler(this.tsbEvaluationFactorsTable_Click);
            // 
            // tsOpenBidTable
            // 
            this.tsOpenBidTable.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiPriceLocationBK,
            this.tsmiPriceStartLocationBK});
            this.tsOpenBidTable.Name = "tsOpenBidTable";
            this.tsOpenBidTable.Size = new System.Drawing.Size(165, 22);
            this.tsOpenBidTable.Text = "*开标一览表";
            // 
            // tsmiPriceLocationBK
            // 
            this.tsmiPriceLocationBK.Name = "tsmiPriceLocationBK";
            this.tsmiPriceLocationBK.Size = new System.Drawing.Size(184, 22);
            this.tsmiPriceLocationBK.Text = "*开标一览表位置";
            this.tsmiPriceLocationBK.Click += new System.EventHandler(this.tsmiPriceStartLocationBK_Click);
            // 
            // tsmiPriceStartLocationBK
            // 
            this.tsmiPriceStartLocationBK.Name = "tsmiPriceStartLocationBK";
            this.tsmiPriceStartLocationBK.Size = new System.Drawing.Size(184, 22);
            this.tsmiPriceStartLocationBK.Text = "开标一览表报价位置";
            this.tsmiPriceStartLocationBK.Click += new System.EventHandler(this.tsmiPriceStartLocationBK_Click_1);
            // 
            // tsBidDocStructs
            // 
            this.tsBidDocStructs.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiBidStructureLocationBK,
            this.tsmiBidStructure});
            this.tsBidDocStructs.Name = "tsBidDocStructs";
            this.tsBidDocStructs.Size = new System.Drawing.Size(165, 22);
            this.tsBidDocStructs.Text = "*投标文件的构成";
            // 
            // tsmiBidStructureLocationBK
            // 
            this.tsmiBidStructureLocationBK.Name = "tsmiBidStructureLocationBK";
            this.tsmiBidStructureLocationBK.Size = new System.Drawing.Size(201, 22);
            this.tsmiBidStructureLocationBK.Text = "*投标文件格式定位书签";
            this.tsmiBidStructureLocationBK.Click += new System.EventHandler(this.tsmiLocationMenuItem_Click);
            // 
            // tsmiBidStructure
            // 
            this.tsmiBidStructure.Name = "tsmiBidStructure";
            this.tsmiBidStructure.Size = new System.Drawing.Size(201, 22);
            this.tsmiBidStructure.Text = "*插入投标文档结构表格";
            this.tsmiBidStructure.Click += new System.EventHandler(this.tsGenerateBidMenuItem_Click);
            // 
            // tss16
            // 
            this.tss16.Name = "tss16";
            this.tss16.Size = new System.Drawing.Size(162, 6);
            // 
            // tsmiNextTitle
            // 
            this.tsmiNextTitle.Name = "tsmiNextTitle";
            this.tsmiNextTitle.Size = new System.Drawing.Size(165, 22);
            this.tsmiNextTitle.Text = "下一标题";
            this.tsmiNextTitle.Click += new System.EventHandler(this.tsmiNextTitle_Click);
            // 
            // tsmiClearHeaderRow
            // 
            this.tsmiClearHeaderRow.Name = "tsmiClearHeaderRow";
            this.tsmiClearHeaderRow.Size = new System.Drawing.Size(165, 22);
            this.tsmiClearHeaderRow.Text = "清除空的标题行";
            this.tsmiClearHeaderRow.Click += new System.EventHandler(this.tsmiClearHeaderRow_Click);
            // 
            // toolStripDropDownBookMark
            // 
            this.toolStripDropDownBookMark.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownBookMark.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem4,
            this.toolStripMenuItem6,
            this.tsmiEditBookMark,
            this.toolStripMenuItem3});
            this.toolStripDropDownBookMark.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownBookMark.Name = "toolStripDropDownBookMark";
            this.toolStripDropDownBookMark.Size = new System.Drawing.Size(45, 22);
            this.toolStripDropDownBookMark.Text = "书签";
            this.toolStripDropDownBookMark.Visible = false;
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem8});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItem1.Text = "评审指标";
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItem8.Text = "评审位置书签";
            this.toolStripMenuItem8.Click += new System.EventHandler(this.tsbEvaluationFactorsTable_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiPriceStartBK,
            this.tss18,
            this.tsmiBidPriceEditBK});
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItem4.Text = "开标一览表";
            // 
            // tsmiPriceStartBK
            // 
            this.tsmiPriceStartBK.Name = "tsmiPriceStartBK";
            this.tsmiPriceStartBK.Size = new System.Drawing.Size(208, 22);
            this.tsmiPriceStartBK.Text = "开标一览表开始位置书签";
            this.tsmiPriceStartBK.Click += new System.EventHandler(this.tsmiPriceStartLocationBK_Click);
            // 
            // tss18
            // 
            this.tss18.Name = "tss18";
            this.tss18.Size = new System.Drawing.Size(205, 6);
            // 
            // tsmiBidPriceEditBK
            // 
            this.tsmiBidPriceEditBK.Name = "tsmiBidPriceEditBK";
            this.tsmiBidPriceEditBK.Size = new System.Drawing.Size(208, 22);
            this.tsmiBidPriceEditBK.Text = "设置报价填空书签";
            this.tsmiBidPriceEditBK.Click += new System.EventHandler(this.tsmiBidPriceEditBK_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiBidStructureStartBK,
            this.tsmiBidStructureBK});
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItem6.Text = "投标文件构成";
            // 
            // tsmiBidStructureStartBK
            // 
            this.tsmiBidStructureStartBK.Name = "tsmiBidStructureStartBK";
            this.tsmiBidStructureStartBK.Size = new System.Drawing.Size(196, 22);
            this.tsmiBidStructureStartBK.Text = "投标文件格式定位书签";
            this.tsmiBidStructureStartBK.Click += new System.EventHandler(this.tsmiLocationMenuItem_Click);
            // 
            // tsmiBidStructureBK
            // 
            this.tsmiBidStructureBK.Name = "tsmiBidStructureBK";
            this.tsmiBidStructureBK.Size = new System.Drawing.Size(196, 22);
            this.tsmiBidStructureBK.Text = "投标文档结构表格书签";
            this.tsmiBidStructureBK.Click += new System.EventHandler(this.tsTenderStructBK1_Click);
            // 
            // tsmiEditBookMark
            // 
            this.tsmiEditBookMark.Name = "tsmiEditBookMark";
            this.tsmiEditBookMark.Size = new System.Drawing.Size(148, 22);
            this.tsmiEditBookMark.Text = "填空书签";
            this.tsmiEditBookMark.Click += new System.EventHandler(this.tsmiEditBookMark_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiPackCode,
            this.tsPackName,
            this.tsLabCopy,
            this.tsPackTableBK});
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItem3.Text = "包书签";
            // 
            // tsmiPackCode
            // 
            this.tsmiPackCode.Name = "tsmiPackCode";
            this.tsmiPackCode.Size = new System.Drawing.Size(172, 22);
            this.tsmiPackCode.Text = "包编号书签";
            this.tsmiPackCode.Click += new System.EventHandler(this.tsmiPackCode_Click);
            // 
            // tsPackName
            // 
            this.tsPackName.Name = "tsPackName";
            this.tsPackName.Size = new System.Drawing.Size(172, 22);
            this.tsPackName.Text = "包名称书签";
            this.tsPackName.Click += new System.EventHandler(this.tsPackName_Click);
            // 
            // tsLabCopy
            // 
            this.tsLabCopy.Name = "tsLabCopy";
            this.tsLabCopy.Size = new System.Drawing.Size(172, 22);
            this.tsLabCopy.Text = "包复制范围书签";
            this.tsLabCopy.Click += new System.EventHandler(this.tsLabCopy_Click);
            // 
            // tsPackTableBK
            // 
            this.tsPackTableBK.Name = "tsPackTableBK";
            this.tsPackTableBK.Size = new System.Drawing.Size(172, 22);
            this.tsPackTableBK.Text = "包信息一览表书签";
            this.tsPackTableBK.Click += new System.EventHandler(this.tsPackTableBK_Click);
            // 
            // tss5
            // 
            this.tss5.Name = "tss5";
            this.tss5.Size = new System.Drawing.Size(6, 25);
            this.tss5.Visible = false;
            // 
            // toolStripMain
            // 
            this.toolStripMain.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButtonFile,
            this.toolStripDropDownGenerate,
            this.toolStripDropDownBookMark,
            this.tss5});
            this.toolStripMain.Location = new System.Drawing.Point(0, 0);
            this.toolStripMain.Name = "toolStripMain";
            this.toolStripMain.Size = new System.Drawing.Size(1276, 25);
            this.toolStripMain.TabIndex = 0;
            this.toolStripMain.Text = "toolStrip1";
            this.toolStripMain.Visible = false;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // FrmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CanResize = false;
            this.ClientSize = new System.Drawing.Size(1276, 702);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.tsCommonOperator);
            this.Controls.Add(this.toolStripMain);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "招标文件模板制作工具";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmBidTemplateMakerMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnlImport.ResumeLayout(false);
            this.pnlNavigation.ResumeLayout(false);
            this.pnlNavigationTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tvTemplateOptions)).EndInit();
            this.contextDataItem.ResumeLayout(false);
            this.panDataItem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataItemTreeListView)).EndInit();
            this.panAddDataItemMethod.ResumeLayout(false);
            this.panAddDataItemMethod.PerformLayout();
            this.pnlEmptyDocumentInfo.ResumeLayout(false);
            this.tsCommonOperator.ResumeLayout(false);
            this.tsCommonOperator.PerformLayout();
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region 变量

        private System.Windows.Forms.Panel panel2;

       
        private Comm.Controls.Office.ExOffice exOffice1;
        private System.Windows.Forms.Splitter splitter1;

        private System.Windows.Forms.Panel panDataItem;

       
        private System.Windows.Forms.Panel panAddDataItemMethod;

       

        private System.Windows.Forms.ContextMenuStrip contextDataItem;

        private System.Windows.Forms.ToolStripMenuItem tsmiAddVariable;
        private System.Windows.Forms.ToolStripMenuItem tsAllReplaceDataItem;
        private System.Windows.Forms.ToolStripMenuItem tsDeleteDataItem;
        private System.Windows.Forms.ToolStripMenuItem tsDeleteWordObject;

        private System.Windows.Forms.Label DataItemPanelName;

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;

        private System.Windows.Forms.ToolStripMenuItem tsEditDataItem;
        private Controls.CtrlEditDataItem ctrlEditDataItem1;

        private System.Windows.Forms.ToolStripMenuItem tsAddDataItemMenu;
        private System.Windows.Forms.ToolStripSeparator tss15;

        private System.Windows.Forms.ToolStripMenuItem tsDelDataItem;
        private System.Windows.Forms.ToolStrip tsCommonOperator;
        private System.Windows.Forms.ToolStripButton tsbSaveDocMenuItem;
        private System.Windows.Forms.ToolStripSeparator tss19;
        private System.Windows.Forms.ToolStripSeparator tss20;
        private System.Windows.Forms.ToolStripSeparator tss21;
        private System.Windows.Forms.ToolStripButton tsbBidStructureLocationBK;
        private System.Windows.Forms.ToolStripButton tsbBidStructure;
        private ObjectListViewEx.FlagRendererEx frBiddingFileTreeOperator;
        private System.Windows.Forms.ImageList imgListOption;

        #region 菜单

        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonFile;

        private System.Windows.Forms.ToolStripMenuItem tsOpenMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsImportMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsSaveValues;

        #region 生成

        private System.Windows.Forms.ToolStripMenuItem tsSaveDocMenuItem;

        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownGenerate;
        private System.Windows.Forms.ToolStripMenuItem tsEvalFactor;
        private System.Windows.Forms.ToolStripMenuItem tsOpenBidTable;
        private System.Windows.Forms.ToolStripMenuItem tsBidDocStructs;

        private System.Windows.Forms.ToolStripMenuItem tsmiBidStructure;
        private System.Windows.Forms.ToolStripSeparator tss16;
        private System.Windows.Forms.ToolStripMenuItem tsmiNextTitle;
        private System.Windows.Forms.ToolStripMenuItem tsmiClearHeaderRow;
        #endregion
        #region 书签
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownBookMark;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem tsPackName;
        private System.Windows.Forms.ToolStripMenuItem tsLabCopy;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripSeparator tss18;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem tsmiBidStructureStartBK;
        private System.Windows.Forms.ToolStripMenuItem tsmiBidStructureBK;
        #endregion

        #endregion

        private System.Windows.Forms.ToolStripSeparator tss5;
        private System.Windows.Forms.ToolStrip toolStripMain;
        private System.Windows.Forms.ToolStripMenuItem tsmiBidStructureLocationBK;
        private System.Windows.Forms.ToolStripMenuItem tsmiPriceLocationBK;
        private System.Windows.Forms.ToolStripMenuItem tsmiPriceStartBK;
        private System.Windows.Forms.ImageList ilTreeView;

        private System.Windows.Forms.ToolStripMenuItem tsmiSaveAs;






        private System.Windows.Forms.ToolStripMenuItem tsmiEditBookMark;
        private System.Windows.Forms.ToolStripSeparator tss22;
        private ObjectListViewEx.TreeListView dataItemTreeListView;
        private ObjectListViewEx.OLVColumn olvDataItemName;
        private ObjectListViewEx.OLVColumn olvOperator;
        private System.Windows.Forms.ToolStripMenuItem tsmiPackCode;
        private System.Windows.Forms.ToolStripButton tsbCheckDocument;
        private System.Windows.Forms.ToolStripButton tsbEvaluationFactorsTable;
        private System.Windows.Forms.ToolStripMenuItem tsmiAddEvaluationFactors;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ToolStripButton tsbPriceBK;
        private System.Windows.Forms.ToolStripButton tsbPriceEditBK;
        private System.Windows.Forms.ToolStripMenuItem tsmiBidPriceEditBK;
        private System.Windows.Forms.ToolStripMenuItem tsmiPriceStartLocationBK;
        private System.Windows.Forms.ToolStripMenuItem tsPackTableBK;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsbTechnologyStandard; //技术规格
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tsbBusinessRequires; //商务要求
        private System.Windows.Forms.ToolStripButton tsbOpenDocMenuItem;
        private System.Windows.Forms.ToolStripButton tsbHelpDocMenuItem;
        private System.Windows.Forms.ToolStripButton tsbSaveAsDocMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem tsbEvaluationMethod; //评标方法
        private System.Windows.Forms.ToolStripMenuItem tsbEvaluationResult; //评标情况
        private System.Windows.Forms.ToolStripMenuItem tsbEvaluationMember; //评标委员会
        #endregion
        private System.Windows.Forms.Panel pnlNavigation;
        private ObjectListViewEx.TreeListView tvTemplateOptions;
        private ObjectListViewEx.OLVColumn olvColumn1;
        private ObjectListViewEx.OLVColumn olvColumn2;
        private System.Windows.Forms.Panel pnlNavigationTop;
        private System.Windows.Forms.Label lblNewFile;
        private WELRITEC.BiddingTemplateMaker.Controls.RoundPanelUserControl pnlNewFile;
        private System.Windows.Forms.Panel pnlNavigationBottom;
        private System.Windows.Forms.Panel pnlImport;
        
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label lblImportTemplate;
        private System.Windows.Forms.Label lblImportFromFile;
        private System.Windows.Forms.Panel pnlEmptyDocumentInfo;
        private System.Windows.Forms.Label lblEmptyDocumentInfo;
        private System.Windows.Forms.Panel pnlMiddle;
        private System.Windows.Forms.Label lblDelete;
        private System.Windows.Forms.Label lblModify;
        private System.Windows.Forms.Label lblDown;
        private System.Windows.Forms.Label lblUp;
    }
}
