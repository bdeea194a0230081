using System.Windows.Forms;
using System.Drawing;
using ObjectListViewEx;
using WELRITEC.BiddingTemplateMakerNew.Controls;
using Comm.Controls.VCL;
namespace WELRITEC.BiddingTemplateForWord
{
    partial class FrmForWordNewAndEdit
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

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmForWordNewAndEdit));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ctrlEditDataItem1 = new WELRITEC.BiddingTemplateMakerNew.Controls.CtrlEditDataItem();
            this.exOffice1 = new Comm.Controls.Office.ExOffice();
            this.pnlImport = new System.Windows.Forms.Panel();
            this.lblImportTemplate = new System.Windows.Forms.Label();
            this.lblImportFromFile = new System.Windows.Forms.Label();
            this.panDataItem = new System.Windows.Forms.Panel();
            this.picMembershipUnitDetail = new System.Windows.Forms.Label();
            this.picMembershipUnitName = new System.Windows.Forms.Label();
            this.picSeekMark = new System.Windows.Forms.Label();
            this.picPriceBKMark = new System.Windows.Forms.Label();
            this.picEvaluationFactorsMark = new System.Windows.Forms.Label();
            this.picEmptyBookMark = new System.Windows.Forms.PictureBox();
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
            this.pnlSepliter3 = new System.Windows.Forms.Panel();
            this.panAddDataItemMethod = new System.Windows.Forms.Panel();
            this.DataItemPanelName = new System.Windows.Forms.Label();
            this.pnlSepliter2 = new System.Windows.Forms.Panel();
            this.lblMembershipUnitDetail = new System.Windows.Forms.Label();
            this.pnlMembershipUnitDivide = new Comm.Controls.VCL.PanelEx();
            this.lblMembershipUnitName = new System.Windows.Forms.Label();
            this.lblSeekMark = new System.Windows.Forms.Label();
            this.lblPriceBK = new System.Windows.Forms.Label();
            this.lblEvaluationFactors = new System.Windows.Forms.Label();
            this.pnlSepliter1 = new System.Windows.Forms.Panel();
            this.lblEmptyBookMark = new System.Windows.Forms.Label();
            this.pnlBlankFrame = new System.Windows.Forms.Panel();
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
            this.pnlMembershipUnit = new Comm.Controls.VCL.PanelEx();
            this.panel2.SuspendLayout();
            this.pnlImport.SuspendLayout();
            this.panDataItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEmptyBookMark)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataItemTreeListView)).BeginInit();
            this.contextDataItem.SuspendLayout();
            this.panAddDataItemMethod.SuspendLayout();
            this.toolStripMain.SuspendLayout();
            this.pnlMembershipUnit.SuspendLayout();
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
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1362, 702);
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
            this.exOffice1.Margin = new System.Windows.Forms.Padding(0);
            this.exOffice1.MenuBar = false;
            this.exOffice1.Name = "exOffice1";
            this.exOffice1.SelectionEnd = 0;
            this.exOffice1.SelectionStart = 0;
            this.exOffice1.Size = new System.Drawing.Size(1107, 658);
            this.exOffice1.TabIndex = 0;
            this.exOffice1.Titlebar = false;
            this.exOffice1.Toolbars = true;
            this.exOffice1.OnBeforeDocumentSaved += new Comm.Controls.Office.ExOffice.BeforeDocumentSaved(this.exOffice1_OnBeforeDocumentSaved);
            // 
            // pnlImport
            // 
            this.pnlImport.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.pnlImport.Controls.Add(this.lblImportTemplate);
            this.pnlImport.Controls.Add(this.lblImportFromFile);
            this.pnlImport.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlImport.Location = new System.Drawing.Point(3, 0);
            this.pnlImport.Margin = new System.Windows.Forms.Padding(0);
            this.pnlImport.Name = "pnlImport";
            this.pnlImport.Size = new System.Drawing.Size(1107, 44);
            this.pnlImport.TabIndex = 35;
            // 
            // lblImportTemplate
            // 
            this.lblImportTemplate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblImportTemplate.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblImportTemplate.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblImportTemplate.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblImportTemplate.Image = global::WELRITEC.BiddingTemplateForWord.Properties.Resources.导入素材模板;
            this.lblImportTemplate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblImportTemplate.Location = new System.Drawing.Point(854, 0);
            this.lblImportTemplate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblImportTemplate.Name = "lblImportTemplate";
            this.lblImportTemplate.Size = new System.Drawing.Size(146, 44);
            this.lblImportTemplate.TabIndex = 45;
            this.lblImportTemplate.Text = "导入素材库模板文件";
            this.lblImportTemplate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblImportTemplate.MouseClick += new System.Windows.Forms.MouseEventHandler(this.linkImportTemplate_LinkClicked);
            // 
            // lblImportFromFile
            // 
            this.lblImportFromFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblImportFromFile.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblImportFromFile.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblImportFromFile.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblImportFromFile.Image = global::WELRITEC.BiddingTemplateForWord.Properties.Resources.导入文件;
            this.lblImportFromFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblImportFromFile.Location = new System.Drawing.Point(1000, 0);
            this.lblImportFromFile.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblImportFromFile.Name = "lblImportFromFile";
            this.lblImportFromFile.Size = new System.Drawing.Size(107, 44);
            this.lblImportFromFile.TabIndex = 44;
            this.lblImportFromFile.Text = "导入本地文件";
            this.lblImportFromFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblImportFromFile.MouseClick += new System.Windows.Forms.MouseEventHandler(this.linkImportFile_LinkClicked);
            // 
            // panDataItem
            // 
            this.panDataItem.Controls.Add(this.picSeekMark);
            this.panDataItem.Controls.Add(this.picPriceBKMark);
            this.panDataItem.Controls.Add(this.picEvaluationFactorsMark);
            this.panDataItem.Controls.Add(this.picEmptyBookMark);
            this.panDataItem.Controls.Add(this.dataItemTreeListView);
            this.panDataItem.Controls.Add(this.pnlSepliter3);
            this.panDataItem.Controls.Add(this.panAddDataItemMethod);
            this.panDataItem.Controls.Add(this.pnlSepliter2);
            this.panDataItem.Controls.Add(this.pnlMembershipUnit);
            this.panDataItem.Controls.Add(this.lblSeekMark);
            this.panDataItem.Controls.Add(this.lblPriceBK);
            this.panDataItem.Controls.Add(this.lblEvaluationFactors);
            this.panDataItem.Controls.Add(this.pnlSepliter1);
            this.panDataItem.Controls.Add(this.lblEmptyBookMark);
            this.panDataItem.Controls.Add(this.pnlBlankFrame);
            this.panDataItem.Dock = System.Windows.Forms.DockStyle.Right;
            this.panDataItem.Location = new System.Drawing.Point(1110, 0);
            this.panDataItem.Name = "panDataItem";
            this.panDataItem.Size = new System.Drawing.Size(252, 702);
            this.panDataItem.TabIndex = 2;
            // 
            // picMembershipUnitDetail
            // 
            this.picMembershipUnitDetail.AutoSize = true;
            this.picMembershipUnitDetail.BackColor = System.Drawing.Color.Transparent;
            this.picMembershipUnitDetail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picMembershipUnitDetail.ForeColor = System.Drawing.Color.Transparent;
            this.picMembershipUnitDetail.Image = global::WELRITEC.BiddingTemplateForWord.Properties.Resources.MarkAdd;
            this.picMembershipUnitDetail.Location = new System.Drawing.Point(200, 57);
            this.picMembershipUnitDetail.Name = "picMembershipUnitDetail";
            this.picMembershipUnitDetail.Size = new System.Drawing.Size(17, 20);
            this.picMembershipUnitDetail.TabIndex = 50;
            this.picMembershipUnitDetail.Text = "  ";
            this.picMembershipUnitDetail.Click += new System.EventHandler(this.picMembershipUnitnDetail_Click);
            // 
            // picMembershipUnitName
            // 
            this.picMembershipUnitName.AutoSize = true;
            this.picMembershipUnitName.BackColor = System.Drawing.Color.Transparent;
            this.picMembershipUnitName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picMembershipUnitName.ForeColor = System.Drawing.Color.Transparent;
            this.picMembershipUnitName.Image = global::WELRITEC.BiddingTemplateForWord.Properties.Resources.MarkAdd;
            this.picMembershipUnitName.Location = new System.Drawing.Point(200, 12);
            this.picMembershipUnitName.Name = "picMembershipUnitName";
            this.picMembershipUnitName.Size = new System.Drawing.Size(17, 20);
            this.picMembershipUnitName.TabIndex = 48;
            this.picMembershipUnitName.Text = "  ";
            this.picMembershipUnitName.Click += new System.EventHandler(this.picMembershipUnitnName_Click);
            // 
            // picSeekMark
            // 
            this.picSeekMark.AutoSize = true;
            this.picSeekMark.BackColor = System.Drawing.Color.Transparent;
            this.picSeekMark.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picSeekMark.ForeColor = System.Drawing.Color.Transparent;
            this.picSeekMark.Image = global::WELRITEC.BiddingTemplateForWord.Properties.Resources.MarkAdd;
            this.picSeekMark.Location = new System.Drawing.Point(202, 145);
            this.picSeekMark.Name = "picSeekMark";
            this.picSeekMark.Size = new System.Drawing.Size(17, 20);
            this.picSeekMark.TabIndex = 46;
            this.picSeekMark.Text = "  ";
            this.picSeekMark.Visible = false;
            this.picSeekMark.Click += new System.EventHandler(this.lblSeek_Click);
            // 
            // picPriceBKMark
            // 
            this.picPriceBKMark.AutoSize = true;
            this.picPriceBKMark.BackColor = System.Drawing.Color.Transparent;
            this.picPriceBKMark.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picPriceBKMark.ForeColor = System.Drawing.Color.Transparent;
            this.picPriceBKMark.Image = global::WELRITEC.BiddingTemplateForWord.Properties.Resources.MarkAdd;
            this.picPriceBKMark.Location = new System.Drawing.Point(202, 103);
            this.picPriceBKMark.Name = "picPriceBKMark";
            this.picPriceBKMark.Size = new System.Drawing.Size(17, 20);
            this.picPriceBKMark.TabIndex = 44;
            this.picPriceBKMark.Text = "  ";
            this.picPriceBKMark.Visible = false;
            this.picPriceBKMark.Click += new System.EventHandler(this.lblPriceBK_Click);
            // 
            // picEvaluationFactorsMark
            // 
            this.picEvaluationFactorsMark.AutoSize = true;
            this.picEvaluationFactorsMark.BackColor = System.Drawing.Color.Transparent;
            this.picEvaluationFactorsMark.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picEvaluationFactorsMark.ForeColor = System.Drawing.Color.Transparent;
            this.picEvaluationFactorsMark.Image = global::WELRITEC.BiddingTemplateForWord.Properties.Resources.MarkAdd;
            this.picEvaluationFactorsMark.Location = new System.Drawing.Point(202, 58);
            this.picEvaluationFactorsMark.Name = "picEvaluationFactorsMark";
            this.picEvaluationFactorsMark.Size = new System.Drawing.Size(17, 20);
            this.picEvaluationFactorsMark.TabIndex = 43;
            this.picEvaluationFactorsMark.Text = "  ";
            this.picEvaluationFactorsMark.Visible = false;
            this.picEvaluationFactorsMark.Click += new System.EventHandler(this.lblEvaluationFactors_Click);
            // 
            // picEmptyBookMark
            // 
            this.picEmptyBookMark.BackColor = System.Drawing.Color.White;
            this.picEmptyBookMark.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picEmptyBookMark.Image = global::WELRITEC.BiddingTemplateForWord.Properties.Resources.MarkAdd;
            this.picEmptyBookMark.Location = new System.Drawing.Point(195, 6);
            this.picEmptyBookMark.Name = "picEmptyBookMark";
            this.picEmptyBookMark.Size = new System.Drawing.Size(30, 30);
            this.picEmptyBookMark.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picEmptyBookMark.TabIndex = 40;
            this.picEmptyBookMark.TabStop = false;
            this.picEmptyBookMark.Click += new System.EventHandler(this.lblEmptyBookMark_Click);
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
            this.dataItemTreeListView.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dataItemTreeListView.FullRowSelect = true;
            this.dataItemTreeListView.GridLineStyle.HasLeftLine = false;
            this.dataItemTreeListView.GridLineStyle.HasRightLine = false;
            this.dataItemTreeListView.GridLineStyle.HasTopLine = false;
            this.dataItemTreeListView.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.dataItemTreeListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.dataItemTreeListView.HideSelection = false;
            this.dataItemTreeListView.HighlightBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.dataItemTreeListView.HighlightForegroundColor = System.Drawing.Color.White;
            this.dataItemTreeListView.Location = new System.Drawing.Point(2, 297);
            this.dataItemTreeListView.MultiSelect = false;
            this.dataItemTreeListView.Name = "dataItemTreeListView";
            this.dataItemTreeListView.OwnerDraw = true;
            this.dataItemTreeListView.RowHeight = 30;
            this.dataItemTreeListView.ShowCommandMenuOnRightClick = true;
            this.dataItemTreeListView.ShowGroups = false;
            this.dataItemTreeListView.ShowImagesOnSubItems = true;
            this.dataItemTreeListView.ShowItemToolTips = true;
            this.dataItemTreeListView.Size = new System.Drawing.Size(250, 405);
            this.dataItemTreeListView.TabIndex = 33;
            this.dataItemTreeListView.UseCompatibleStateImageBehavior = false;
            this.dataItemTreeListView.View = System.Windows.Forms.View.Details;
            this.dataItemTreeListView.VirtualMode = true;
            this.dataItemTreeListView.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.dataItemTreeListView_CellClick);
            this.dataItemTreeListView.CellRightClick += new System.EventHandler<ObjectListViewEx.CellRightClickEventArgs>(this.dataItemTreeListView_CellRightClick);
            this.dataItemTreeListView.SelectionChanged += new System.EventHandler(this.dataItemTreeListView_SelectionChanged);
            this.dataItemTreeListView.CellToolTipShowing += new System.EventHandler<ObjectListViewEx.ToolTipShowingEventArgs>(this.dataItemTreeListView_CellToolTipShowing);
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
            // pnlSepliter3
            // 
            this.pnlSepliter3.BackColor = System.Drawing.Color.LightGray;
            this.pnlSepliter3.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSepliter3.Location = new System.Drawing.Point(2, 296);
            this.pnlSepliter3.Name = "pnlSepliter3";
            this.pnlSepliter3.Size = new System.Drawing.Size(250, 1);
            this.pnlSepliter3.TabIndex = 36;
            // 
            // panAddDataItemMethod
            // 
            this.panAddDataItemMethod.BackColor = System.Drawing.Color.White;
            this.panAddDataItemMethod.Controls.Add(this.DataItemPanelName);
            this.panAddDataItemMethod.Dock = System.Windows.Forms.DockStyle.Top;
            this.panAddDataItemMethod.Location = new System.Drawing.Point(2, 266);
            this.panAddDataItemMethod.Name = "panAddDataItemMethod";
            this.panAddDataItemMethod.Size = new System.Drawing.Size(250, 30);
            this.panAddDataItemMethod.TabIndex = 31;
            // 
            // DataItemPanelName
            // 
            this.DataItemPanelName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataItemPanelName.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.DataItemPanelName.Location = new System.Drawing.Point(0, 0);
            this.DataItemPanelName.Name = "DataItemPanelName";
            this.DataItemPanelName.Size = new System.Drawing.Size(250, 30);
            this.DataItemPanelName.TabIndex = 32;
            this.DataItemPanelName.Text = "项目变量";
            this.DataItemPanelName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlSepliter2
            // 
            this.pnlSepliter2.BackColor = System.Drawing.Color.LightGray;
            this.pnlSepliter2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSepliter2.Location = new System.Drawing.Point(2, 265);
            this.pnlSepliter2.Name = "pnlSepliter2";
            this.pnlSepliter2.Size = new System.Drawing.Size(250, 1);
            this.pnlSepliter2.TabIndex = 35;
            // 
            // lblMembershipUnitDetail
            // 
            this.lblMembershipUnitDetail.BackColor = System.Drawing.Color.White;
            this.lblMembershipUnitDetail.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblMembershipUnitDetail.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMembershipUnitDetail.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblMembershipUnitDetail.Location = new System.Drawing.Point(0, 45);
            this.lblMembershipUnitDetail.Name = "lblMembershipUnitDetail";
            this.lblMembershipUnitDetail.Size = new System.Drawing.Size(250, 44);
            this.lblMembershipUnitDetail.TabIndex = 49;
            this.lblMembershipUnitDetail.Text = "设置成员单位明细位置书签";
            this.lblMembershipUnitDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlMembershipUnitDivide
            // 
            this.pnlMembershipUnitDivide.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlMembershipUnitDivide.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlMembershipUnitDivide.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlMembershipUnitDivide.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMembershipUnitDivide.Location = new System.Drawing.Point(0, 44);
            this.pnlMembershipUnitDivide.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMembershipUnitDivide.Name = "pnlMembershipUnitDivide";
            this.pnlMembershipUnitDivide.Size = new System.Drawing.Size(250, 1);
            this.pnlMembershipUnitDivide.TabIndex = 51;
            // 
            // lblMembershipUnitName
            // 
            this.lblMembershipUnitName.BackColor = System.Drawing.Color.White;
            this.lblMembershipUnitName.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblMembershipUnitName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMembershipUnitName.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblMembershipUnitName.Location = new System.Drawing.Point(0, 0);
            this.lblMembershipUnitName.Name = "lblMembershipUnitName";
            this.lblMembershipUnitName.Size = new System.Drawing.Size(250, 44);
            this.lblMembershipUnitName.TabIndex = 47;
            this.lblMembershipUnitName.Text = "设置成员单位名称位置书签";
            this.lblMembershipUnitName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSeekMark
            // 
            this.lblSeekMark.BackColor = System.Drawing.Color.White;
            this.lblSeekMark.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSeekMark.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSeekMark.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblSeekMark.Location = new System.Drawing.Point(2, 133);
            this.lblSeekMark.Name = "lblSeekMark";
            this.lblSeekMark.Size = new System.Drawing.Size(250, 44);
            this.lblSeekMark.TabIndex = 45;
            this.lblSeekMark.Text = "设置探寻文件公告位置书签";
            this.lblSeekMark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSeekMark.Visible = false;
            // 
            // lblPriceBK
            // 
            this.lblPriceBK.BackColor = System.Drawing.Color.White;
            this.lblPriceBK.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPriceBK.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPriceBK.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblPriceBK.Location = new System.Drawing.Point(2, 89);
            this.lblPriceBK.Name = "lblPriceBK";
            this.lblPriceBK.Size = new System.Drawing.Size(250, 44);
            this.lblPriceBK.TabIndex = 38;
            this.lblPriceBK.Text = "设置开标一览表位置书签";
            this.lblPriceBK.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPriceBK.Visible = false;
            // 
            // lblEvaluationFactors
            // 
            this.lblEvaluationFactors.BackColor = System.Drawing.Color.White;
            this.lblEvaluationFactors.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblEvaluationFactors.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblEvaluationFactors.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblEvaluationFactors.Location = new System.Drawing.Point(2, 45);
            this.lblEvaluationFactors.Name = "lblEvaluationFactors";
            this.lblEvaluationFactors.Size = new System.Drawing.Size(250, 44);
            this.lblEvaluationFactors.TabIndex = 37;
            this.lblEvaluationFactors.Text = "设置评审位置书签";
            this.lblEvaluationFactors.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEvaluationFactors.Visible = false;
            // 
            // pnlSepliter1
            // 
            this.pnlSepliter1.BackColor = System.Drawing.Color.LightGray;
            this.pnlSepliter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSepliter1.Location = new System.Drawing.Point(2, 44);
            this.pnlSepliter1.Name = "pnlSepliter1";
            this.pnlSepliter1.Size = new System.Drawing.Size(250, 1);
            this.pnlSepliter1.TabIndex = 39;
            // 
            // lblEmptyBookMark
            // 
            this.lblEmptyBookMark.BackColor = System.Drawing.Color.White;
            this.lblEmptyBookMark.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblEmptyBookMark.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblEmptyBookMark.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblEmptyBookMark.Location = new System.Drawing.Point(2, 0);
            this.lblEmptyBookMark.Name = "lblEmptyBookMark";
            this.lblEmptyBookMark.Size = new System.Drawing.Size(250, 44);
            this.lblEmptyBookMark.TabIndex = 36;
            this.lblEmptyBookMark.Text = "设置填空书签";
            this.lblEmptyBookMark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlBlankFrame
            // 
            this.pnlBlankFrame.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlBlankFrame.Location = new System.Drawing.Point(0, 0);
            this.pnlBlankFrame.Name = "pnlBlankFrame";
            this.pnlBlankFrame.Size = new System.Drawing.Size(2, 702);
            this.pnlBlankFrame.TabIndex = 34;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 702);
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
            this.toolStripMain.Size = new System.Drawing.Size(1362, 25);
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
            // pnlMembershipUnit
            // 
            this.pnlMembershipUnit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlMembershipUnit.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlMembershipUnit.Controls.Add(this.picMembershipUnitDetail);
            this.pnlMembershipUnit.Controls.Add(this.picMembershipUnitName);
            this.pnlMembershipUnit.Controls.Add(this.lblMembershipUnitDetail);
            this.pnlMembershipUnit.Controls.Add(this.pnlMembershipUnitDivide);
            this.pnlMembershipUnit.Controls.Add(this.lblMembershipUnitName);
            this.pnlMembershipUnit.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlMembershipUnit.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMembershipUnit.Location = new System.Drawing.Point(2, 177);
            this.pnlMembershipUnit.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMembershipUnit.Name = "pnlMembershipUnit";
            this.pnlMembershipUnit.Size = new System.Drawing.Size(250, 88);
            this.pnlMembershipUnit.TabIndex = 52;
            this.pnlMembershipUnit.Visible = false;
            // 
            // FrmForWordNewAndEdit
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1362, 702);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.toolStripMain);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmForWordNewAndEdit";
            this.Text = "招标文件模板制作工具";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmBidTemplateMakerMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.panel2.ResumeLayout(false);
            this.pnlImport.ResumeLayout(false);
            this.panDataItem.ResumeLayout(false);
            this.panDataItem.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEmptyBookMark)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataItemTreeListView)).EndInit();
            this.contextDataItem.ResumeLayout(false);
            this.panAddDataItemMethod.ResumeLayout(false);
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            this.pnlMembershipUnit.ResumeLayout(false);
            this.pnlMembershipUnit.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

       
        #endregion
        private Panel panel2;
        private Splitter splitter1;
        private Panel panDataItem;
        private Panel panAddDataItemMethod;
        private ContextMenuStrip contextDataItem;
        private ToolStripMenuItem tsmiAddVariable;
        private ToolStripMenuItem tsAllReplaceDataItem;
        private ToolStripMenuItem tsDeleteDataItem;
        private ToolStripMenuItem tsDeleteWordObject;
        private Label DataItemPanelName;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem tsEditDataItem;
        private CtrlEditDataItem ctrlEditDataItem1;
        private ToolStripMenuItem tsAddDataItemMenu;
        private ToolStripSeparator tss15;
        private ToolStripMenuItem tsDelDataItem;
        private FlagRendererEx frBiddingFileTreeOperator;
        private ToolStripDropDownButton toolStripDropDownButtonFile;
        private ToolStripMenuItem tsOpenMenuItem;
		private ToolStripMenuItem tsImportMenuItem;
        private ToolStripMenuItem tsSaveValues;
        private ToolStripMenuItem tsSaveDocMenuItem;
        private ToolStripDropDownButton toolStripDropDownGenerate;
        private ToolStripMenuItem tsEvalFactor;
        private ToolStripMenuItem tsOpenBidTable;
        private ToolStripMenuItem tsBidDocStructs;
        private ToolStripMenuItem tsmiBidStructure;
        private ToolStripSeparator tss16;
        private ToolStripMenuItem tsmiNextTitle;
        private ToolStripMenuItem tsmiClearHeaderRow;
        private ToolStripDropDownButton toolStripDropDownBookMark;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem tsPackName;
        private ToolStripMenuItem tsLabCopy;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripSeparator tss18;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripMenuItem tsmiBidStructureStartBK;
        private ToolStripMenuItem tsmiBidStructureBK;
        private ToolStripSeparator tss5;
        private ToolStrip toolStripMain;
        private ToolStripMenuItem tsmiBidStructureLocationBK;
        private ToolStripMenuItem tsmiPriceLocationBK;
        private ToolStripMenuItem tsmiPriceStartBK;
        private ToolStripMenuItem tsmiSaveAs;
        private ToolStripMenuItem tsmiEditBookMark;
        private TreeListView dataItemTreeListView;
        private OLVColumn olvDataItemName;
        private OLVColumn olvOperator;
        private ToolStripMenuItem tsmiPackCode;
        private ToolStripMenuItem tsmiAddEvaluationFactors;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem8;
        private ToolStripMenuItem tsmiBidPriceEditBK;
        private ToolStripMenuItem tsmiPriceStartLocationBK;
        private ToolStripMenuItem tsPackTableBK;
        private ImageList imgListOption;
        private ImageList ilTreeView;
        private Panel pnlImport;
        private OpenFileDialog openFileDialog1;
        private Panel pnlBlankFrame;
        private Panel pnlSepliter2;
        private Label lblPriceBK;
        private Label lblEvaluationFactors;
        private Label lblEmptyBookMark;
        private Panel pnlSepliter1;
        private Panel pnlSepliter3;
        private PictureBox picEmptyBookMark;
        private Label picEvaluationFactorsMark;
        private Label picPriceBKMark;
        private Label lblImportTemplate;
        private Label lblImportFromFile;
        public Comm.Controls.Office.ExOffice exOffice1;
        private Label picSeekMark;
        private Label lblSeekMark;
        private Label lblMembershipUnitName;
        private Label picMembershipUnitDetail;
        private Label picMembershipUnitName;
        private Label lblMembershipUnitDetail;
        private PanelEx pnlMembershipUnitDivide;
        private PanelEx pnlMembershipUnit;
    }
}
