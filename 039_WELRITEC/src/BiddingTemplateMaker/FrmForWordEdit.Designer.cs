namespace WELRITEC.BiddingTemplateMaker
{
    partial class FrmForWordEdit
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmForWordEdit));
            this.panel2 = new System.Windows.Forms.Panel();
            this.ctrlEditDataItem1 = new WELRITEC.BiddingTemplateMakerNew.Controls.CtrlEditDataItem();
            this.exOffice1 = new Comm.Controls.Office.ExOffice();
            this.pnlImport = new System.Windows.Forms.Panel();
            this.linkImportFile = new System.Windows.Forms.LinkLabel();
            this.picImportFile = new System.Windows.Forms.PictureBox();
            this.linkImportTemplate = new System.Windows.Forms.LinkLabel();
            this.picImportTemplate = new System.Windows.Forms.PictureBox();
            this.panDataItem = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dataItemTreeListView = new ObjectListViewEx.TreeListView();
            this.olvDataItemName = new ObjectListViewEx.OLVColumn();
            this.olvOperator = new ObjectListViewEx.OLVColumn();
            this.contextDataItem = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiAddVariable = new System.Windows.Forms.ToolStripMenuItem();
            this.tsAllReplaceDataItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsDeleteDataItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsDeleteWordObject = new System.Windows.Forms.ToolStripMenuItem();
            this.tss15 = new System.Windows.Forms.ToolStripSeparator();
            this.tsAddDataItemMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.tsEditDataItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsDelDataItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panAddDataItemMethod = new System.Windows.Forms.Panel();
            this.DataItemPanelName = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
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
            this.ilTreeView = new System.Windows.Forms.ImageList(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.panel2.SuspendLayout();
            this.pnlImport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImportFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImportTemplate)).BeginInit();
            this.panDataItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataItemTreeListView)).BeginInit();
            this.contextDataItem.SuspendLayout();
            this.panAddDataItemMethod.SuspendLayout();
            this.toolStripMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.Controls.Add(this.ctrlEditDataItem1);
            this.panel2.Controls.Add(this.exOffice1);
            this.panel2.Controls.Add(this.pnlImport);
            this.panel2.Controls.Add(this.panDataItem);
            this.panel2.Controls.Add(this.splitter1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(1, 30);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1360, 670);
            this.panel2.TabIndex = 3;
            // 
            // ctrlEditDataItem1
            // 
            this.ctrlEditDataItem1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlEditDataItem1.Location = new System.Drawing.Point(411, 343);
            this.ctrlEditDataItem1.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlEditDataItem1.Name = "ctrlEditDataItem1";
            this.ctrlEditDataItem1.Size = new System.Drawing.Size(161, 34);
            this.ctrlEditDataItem1.TabIndex = 4;
            this.ctrlEditDataItem1.Visible = false;
            // 
            // exOffice1
            // 
            this.exOffice1.Caption = "Office Framer Control";
            this.exOffice1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exOffice1.Location = new System.Drawing.Point(3, 44);
            this.exOffice1.MenuBar = false;
            this.exOffice1.Name = "exOffice1";
            this.exOffice1.SelectionEnd = 0;
            this.exOffice1.SelectionStart = 0;
            this.exOffice1.Size = new System.Drawing.Size(1127, 626);
            this.exOffice1.TabIndex = 0;
            this.exOffice1.Titlebar = false;
            this.exOffice1.Toolbars = true;
            this.exOffice1.OnBeforeDocumentSaved += new Comm.Controls.Office.ExOffice.BeforeDocumentSaved(this.exOffice1_OnBeforeDocumentSaved);
            // 
            // pnlImport
            // 
            this.pnlImport.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.pnlImport.Controls.Add(this.linkImportFile);
            this.pnlImport.Controls.Add(this.picImportFile);
            this.pnlImport.Controls.Add(this.linkImportTemplate);
            this.pnlImport.Controls.Add(this.picImportTemplate);
            this.pnlImport.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlImport.Location = new System.Drawing.Point(3, 0);
            this.pnlImport.Name = "pnlImport";
            this.pnlImport.Size = new System.Drawing.Size(1127, 44);
            this.pnlImport.TabIndex = 35;
            // 
            // linkImportFile
            // 
            this.linkImportFile.ActiveLinkColor = System.Drawing.Color.RoyalBlue;
            this.linkImportFile.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.linkImportFile.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.linkImportFile.ForeColor = System.Drawing.Color.RoyalBlue;
            this.linkImportFile.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkImportFile.LinkColor = System.Drawing.Color.RoyalBlue;
            this.linkImportFile.Location = new System.Drawing.Point(1036, 10);
            this.linkImportFile.Name = "linkImportFile";
            this.linkImportFile.Size = new System.Drawing.Size(65, 24);
            this.linkImportFile.TabIndex = 3;
            this.linkImportFile.TabStop = true;
            this.linkImportFile.Text = "导入文件";
            this.linkImportFile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkImportFile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkImportFile_LinkClicked);
            // 
            // picImportFile
            // 
            this.picImportFile.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.picImportFile.Image = global::WELRITEC.BiddingTemplateMaker.Properties.Resources.导入文件;
            this.picImportFile.Location = new System.Drawing.Point(1009, 10);
            this.picImportFile.Name = "picImportFile";
            this.picImportFile.Size = new System.Drawing.Size(24, 24);
            this.picImportFile.TabIndex = 2;
            this.picImportFile.TabStop = false;
            // 
            // linkImportTemplate
            // 
            this.linkImportTemplate.ActiveLinkColor = System.Drawing.Color.RoyalBlue;
            this.linkImportTemplate.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.linkImportTemplate.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.linkImportTemplate.ForeColor = System.Drawing.Color.RoyalBlue;
            this.linkImportTemplate.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkImportTemplate.LinkColor = System.Drawing.Color.RoyalBlue;
            this.linkImportTemplate.Location = new System.Drawing.Point(912, 10);
            this.linkImportTemplate.Name = "linkImportTemplate";
            this.linkImportTemplate.Size = new System.Drawing.Size(93, 24);
            this.linkImportTemplate.TabIndex = 1;
            this.linkImportTemplate.TabStop = true;
            this.linkImportTemplate.Text = "导入模板素材";
            this.linkImportTemplate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkImportTemplate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkImportTemplate_LinkClicked);
            // 
            // picImportTemplate
            // 
            this.picImportTemplate.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.picImportTemplate.Image = global::WELRITEC.BiddingTemplateMaker.Properties.Resources.导入素材模板;
            this.picImportTemplate.Location = new System.Drawing.Point(885, 10);
            this.picImportTemplate.Name = "picImportTemplate";
            this.picImportTemplate.Size = new System.Drawing.Size(24, 24);
            this.picImportTemplate.TabIndex = 0;
            this.picImportTemplate.TabStop = false;
            // 
            // panDataItem
            // 
            this.panDataItem.Controls.Add(this.panel3);
            this.panDataItem.Controls.Add(this.dataItemTreeListView);
            this.panDataItem.Controls.Add(this.panAddDataItemMethod);
            this.panDataItem.Controls.Add(this.panel1);
            this.panDataItem.Dock = System.Windows.Forms.DockStyle.Right;
            this.panDataItem.Location = new System.Drawing.Point(1130, 0);
            this.panDataItem.Name = "panDataItem";
            this.panDataItem.Size = new System.Drawing.Size(230, 670);
            this.panDataItem.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(3, 34);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(227, 3);
            this.panel3.TabIndex = 35;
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
            this.dataItemTreeListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataItemTreeListView.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dataItemTreeListView.FullRowSelect = true;
            this.dataItemTreeListView.GridLineStyle.HasLeftLine = false;
            this.dataItemTreeListView.GridLineStyle.HasRightLine = false;
            this.dataItemTreeListView.GridLineStyle.HasTopLine = false;
            this.dataItemTreeListView.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.dataItemTreeListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.dataItemTreeListView.HideSelection = false;
            this.dataItemTreeListView.HighlightBackgroundColor = System.Drawing.Color.FromArgb(128, 128, 255);
            this.dataItemTreeListView.HighlightForegroundColor = System.Drawing.Color.White;
            this.dataItemTreeListView.Location = new System.Drawing.Point(3, 34);
            this.dataItemTreeListView.MultiSelect = false;
            this.dataItemTreeListView.Name = "dataItemTreeListView";
            this.dataItemTreeListView.OwnerDraw = true;
            this.dataItemTreeListView.RowHeight = 30;
            this.dataItemTreeListView.ShowCommandMenuOnRightClick = true;
            this.dataItemTreeListView.ShowGroups = false;
            this.dataItemTreeListView.ShowImagesOnSubItems = true;
            this.dataItemTreeListView.ShowItemToolTips = true;
            this.dataItemTreeListView.Size = new System.Drawing.Size(227, 636);
            this.dataItemTreeListView.TabIndex = 33;
            this.dataItemTreeListView.UseCompatibleStateImageBehavior = false;
            this.dataItemTreeListView.View = System.Windows.Forms.View.Details;
            this.dataItemTreeListView.VirtualMode = true;
            this.dataItemTreeListView.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.dataItemTreeListView_CellClick);
            this.dataItemTreeListView.CellRightClick += new System.EventHandler<ObjectListViewEx.CellRightClickEventArgs>(this.dataItemTreeListView_CellRightClick);
            this.dataItemTreeListView.CellToolTipShowing += new System.EventHandler<ObjectListViewEx.ToolTipShowingEventArgs>(this.dataItemTreeListView_CellToolTipShowing);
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
            // panAddDataItemMethod
            // 
            this.panAddDataItemMethod.BackColor = System.Drawing.Color.White;
            this.panAddDataItemMethod.Controls.Add(this.DataItemPanelName);
            this.panAddDataItemMethod.Dock = System.Windows.Forms.DockStyle.Top;
            this.panAddDataItemMethod.Location = new System.Drawing.Point(3, 0);
            this.panAddDataItemMethod.Name = "panAddDataItemMethod";
            this.panAddDataItemMethod.Size = new System.Drawing.Size(227, 34);
            this.panAddDataItemMethod.TabIndex = 31;
            // 
            // DataItemPanelName
            // 
            this.DataItemPanelName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.DataItemPanelName.AutoSize = true;
            this.DataItemPanelName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.DataItemPanelName.Location = new System.Drawing.Point(76, 6);
            this.DataItemPanelName.Name = "DataItemPanelName";
            this.DataItemPanelName.Size = new System.Drawing.Size(65, 20);
            this.DataItemPanelName.TabIndex = 32;
            this.DataItemPanelName.Text = "项目变量";
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(3, 670);
            this.panel1.TabIndex = 34;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 670);
            this.splitter1.TabIndex = 3;
            this.splitter1.TabStop = false;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 6);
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
            this.tsOpenMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O;
            this.tsOpenMenuItem.Size = new System.Drawing.Size(196, 22);
            this.tsOpenMenuItem.Text = "打开(&O)";
            this.tsOpenMenuItem.Click += new System.EventHandler(this.tsOpenMenuItem_Click);
            // 
            // tsSaveDocMenuItem
            // 
            this.tsSaveDocMenuItem.Name = "tsSaveDocMenuItem";
            this.tsSaveDocMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S;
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
            this.toolStripMain.Location = new System.Drawing.Point(1, 30);
            this.toolStripMain.Name = "toolStripMain";
            this.toolStripMain.Size = new System.Drawing.Size(1360, 25);
            this.toolStripMain.TabIndex = 0;
            this.toolStripMain.Text = "toolStrip1";
            this.toolStripMain.Visible = false;
            // 
            // ilTreeView
            // 
            this.ilTreeView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilTreeView.ImageStream")));
            this.ilTreeView.TransparentColor = System.Drawing.Color.Transparent;
            this.ilTreeView.Images.SetKeyName(0, "checkitem.png");
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // FrmForWordEdit
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1362, 702);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.toolStripMain);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.Name = "FrmForWordEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "招标文件模板制作工具";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmBidTemplateMakerMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.panel2.ResumeLayout(false);
            this.pnlImport.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picImportFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImportTemplate)).EndInit();
            this.panDataItem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataItemTreeListView)).EndInit();
            this.contextDataItem.ResumeLayout(false);
            this.panAddDataItemMethod.ResumeLayout(false);
            this.panAddDataItemMethod.PerformLayout();
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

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
        private WELRITEC.BiddingTemplateMakerNew.Controls.CtrlEditDataItem ctrlEditDataItem1;
        private System.Windows.Forms.ToolStripMenuItem tsAddDataItemMenu;
        private System.Windows.Forms.ToolStripSeparator tss15;
        private System.Windows.Forms.ToolStripMenuItem tsDelDataItem;
        private ObjectListViewEx.FlagRendererEx frBiddingFileTreeOperator;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonFile;
        private System.Windows.Forms.ToolStripMenuItem tsOpenMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsImportMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsSaveValues;
        private System.Windows.Forms.ToolStripMenuItem tsSaveDocMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownGenerate;
        private System.Windows.Forms.ToolStripMenuItem tsEvalFactor;
        private System.Windows.Forms.ToolStripMenuItem tsOpenBidTable;
        private System.Windows.Forms.ToolStripMenuItem tsBidDocStructs;
        private System.Windows.Forms.ToolStripMenuItem tsmiBidStructure;
        private System.Windows.Forms.ToolStripSeparator tss16;
        private System.Windows.Forms.ToolStripMenuItem tsmiNextTitle;
        private System.Windows.Forms.ToolStripMenuItem tsmiClearHeaderRow;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownBookMark;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem tsPackName;
        private System.Windows.Forms.ToolStripMenuItem tsLabCopy;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripSeparator tss18;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem tsmiBidStructureStartBK;
        private System.Windows.Forms.ToolStripMenuItem tsmiBidStructureBK;
        private System.Windows.Forms.ToolStripSeparator tss5;
        private System.Windows.Forms.ToolStrip toolStripMain;
        private System.Windows.Forms.ToolStripMenuItem tsmiBidStructureLocationBK;
        private System.Windows.Forms.ToolStripMenuItem tsmiPriceLocationBK;
        private System.Windows.Forms.ToolStripMenuItem tsmiPriceStartBK;
        private System.Windows.Forms.ToolStripMenuItem tsmiSaveAs;
        private System.Windows.Forms.ToolStripMenuItem tsmiEditBookMark;
        private ObjectListViewEx.TreeListView dataItemTreeListView;
        private ObjectListViewEx.OLVColumn olvDataItemName;
        private ObjectListViewEx.OLVColumn olvOperator;
        private System.Windows.Forms.ToolStripMenuItem tsmiPackCode;
        private System.Windows.Forms.ToolStripMenuItem tsmiAddEvaluationFactors;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem tsmiBidPriceEditBK;
        private System.Windows.Forms.ToolStripMenuItem tsmiPriceStartLocationBK;
        private System.Windows.Forms.ToolStripMenuItem tsPackTableBK;
        private System.Windows.Forms.ImageList imgListOption;
        private System.Windows.Forms.ImageList ilTreeView;
        private System.Windows.Forms.Panel pnlImport;
        private System.Windows.Forms.LinkLabel linkImportFile;
        private System.Windows.Forms.PictureBox picImportFile;
        private System.Windows.Forms.LinkLabel linkImportTemplate;
        private System.Windows.Forms.PictureBox picImportTemplate;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
    }
}
