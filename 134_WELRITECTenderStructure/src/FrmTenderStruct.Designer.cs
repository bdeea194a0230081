namespace WELRITEC.TenderStructure
{
    partial class FrmTenderStruct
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
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.GridMain = new Comm.Controls.VCL.PanelEx();
            this.lblImportTemplate = new System.Windows.Forms.Label();
            this.lblDelete = new System.Windows.Forms.Label();
            this.lblModify = new System.Windows.Forms.Label();
            this.lblAdd = new System.Windows.Forms.Label();
            this.lblDown = new System.Windows.Forms.Label();
            this.lblUp = new System.Windows.Forms.Label();
            this.lblImportFromFile = new System.Windows.Forms.Label();
            this.lblExportToFile = new System.Windows.Forms.Label();
            this.olvTenderStructListTree = new ObjectListViewEx.TreeListView();
            this.hotItemStyle1 = new ObjectListViewEx.HotItemStyle();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnlExBody = new Comm.Controls.VCL.PanelEx();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.headerFormatStyle = new ObjectListViewEx.HeaderFormatStyle();
            this.describedTaskRenderer = new ObjectListViewEx.DescribedTaskRenderer();
            this.describedTaskRenderer1 = new ObjectListViewEx.DescribedTaskRenderer();
            this.pnlExTableDetails = new Comm.Controls.VCL.PanelEx();
            this.lblATDel = new System.Windows.Forms.Label();
            this.lblATModify = new System.Windows.Forms.Label();
            this.lblATNew = new System.Windows.Forms.Label();
            this.lblATDown = new System.Windows.Forms.Label();
            this.LblATUp = new System.Windows.Forms.Label();
            this.pbTableDetails = new System.Windows.Forms.PictureBox();
            this.pnlExOlvTableDetails = new Comm.Controls.VCL.PanelEx();
            this.olvATList = new ObjectListViewEx.TreeListView();
            this.baseRenderer1 = new ObjectListViewEx.BaseRenderer();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.pnlExEnterpriseQualificationDetails = new Comm.Controls.VCL.PanelEx();
            this.tipRemark = new System.Windows.Forms.ToolTip(this.components);
            this.pnlExToolTip = new Comm.Controls.VCL.PanelEx();
            this.lblToolTip = new System.Windows.Forms.Label();
            this.picSave = new System.Windows.Forms.PictureBox();
            this.GridMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvTenderStructListTree)).BeginInit();
            this.pnlExBody.SuspendLayout();
            this.pnlExTableDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTableDetails)).BeginInit();
            this.pnlExOlvTableDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvATList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.pnlExToolTip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSave)).BeginInit();
            this.SuspendLayout();
            // 
            // GridMain
            // 
            this.GridMain.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.GridMain.BorderRenderStyle = tBorderRenderStyle1;
            this.GridMain.Controls.Add(this.lblImportTemplate);
            this.GridMain.Controls.Add(this.lblDelete);
            this.GridMain.Controls.Add(this.lblModify);
            this.GridMain.Controls.Add(this.lblAdd);
            this.GridMain.Controls.Add(this.lblDown);
            this.GridMain.Controls.Add(this.lblUp);
            this.GridMain.Controls.Add(this.lblImportFromFile);
            this.GridMain.Controls.Add(this.lblExportToFile);
            this.GridMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.GridMain.Location = new System.Drawing.Point(0, 0);
            this.GridMain.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.GridMain.Name = "GridMain";
            this.GridMain.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.GridMain.Size = new System.Drawing.Size(870, 40);
            this.GridMain.TabIndex = 1;
            // 
            // lblImportTemplate
            // 
            this.lblImportTemplate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblImportTemplate.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblImportTemplate.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblImportTemplate.ForeColor = System.Drawing.Color.Black;
            this.lblImportTemplate.Image = global::WELRITEC.TenderStructure.Properties.Resources.导入素材库投标文档结构模板;
            this.lblImportTemplate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblImportTemplate.Location = new System.Drawing.Point(391, 0);
            this.lblImportTemplate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblImportTemplate.Name = "lblImportTemplate";
            this.lblImportTemplate.Size = new System.Drawing.Size(195, 38);
            this.lblImportTemplate.TabIndex = 41;
            this.lblImportTemplate.Text = "导入素材库投标文档结构模板";
            this.lblImportTemplate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblImportTemplate.Click += new System.EventHandler(this.lblImportTemplate_Click);
            // 
            // lblDelete
            // 
            this.lblDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDelete.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblDelete.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDelete.ForeColor = System.Drawing.Color.Black;
            this.lblDelete.Image = global::WELRITEC.TenderStructure.Properties.Resources.删除;
            this.lblDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDelete.Location = new System.Drawing.Point(196, 0);
            this.lblDelete.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDelete.Name = "lblDelete";
            this.lblDelete.Size = new System.Drawing.Size(49, 38);
            this.lblDelete.TabIndex = 39;
            this.lblDelete.Text = "删除";
            this.lblDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDelete.Click += new System.EventHandler(this.lblDelete_Click);
            // 
            // lblModify
            // 
            this.lblModify.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblModify.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblModify.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblModify.ForeColor = System.Drawing.Color.Black;
            this.lblModify.Image = global::WELRITEC.TenderStructure.Properties.Resources.modify;
            this.lblModify.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblModify.Location = new System.Drawing.Point(147, 0);
            this.lblModify.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblModify.Name = "lblModify";
            this.lblModify.Size = new System.Drawing.Size(49, 38);
            this.lblModify.TabIndex = 40;
            this.lblModify.Text = "修改";
            this.lblModify.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblModify.Click += new System.EventHandler(this.lblModify_Click);
            // 
            // lblAdd
            // 
            this.lblAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAdd.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblAdd.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAdd.ForeColor = System.Drawing.Color.Black;
            this.lblAdd.Image = global::WELRITEC.TenderStructure.Properties.Resources.新增;
            this.lblAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAdd.Location = new System.Drawing.Point(98, 0);
            this.lblAdd.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAdd.Name = "lblAdd";
            this.lblAdd.Size = new System.Drawing.Size(49, 38);
            this.lblAdd.TabIndex = 38;
            this.lblAdd.Text = "新增";
            this.lblAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAdd.Click += new System.EventHandler(this.lblAdd_Click);
            // 
            // lblDown
            // 
            this.lblDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDown.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblDown.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDown.ForeColor = System.Drawing.Color.Black;
            this.lblDown.Image = global::WELRITEC.TenderStructure.Properties.Resources.下移;
            this.lblDown.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDown.Location = new System.Drawing.Point(49, 0);
            this.lblDown.Name = "lblDown";
            this.lblDown.Size = new System.Drawing.Size(49, 38);
            this.lblDown.TabIndex = 37;
            this.lblDown.Text = "下移";
            this.lblDown.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDown.Click += new System.EventHandler(this.lblDown_Click);
            // 
            // lblUp
            // 
            this.lblUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUp.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblUp.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUp.ForeColor = System.Drawing.Color.Black;
            this.lblUp.Image = global::WELRITEC.TenderStructure.Properties.Resources.上移;
            this.lblUp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUp.Location = new System.Drawing.Point(0, 0);
            this.lblUp.Name = "lblUp";
            this.lblUp.Size = new System.Drawing.Size(49, 38);
            this.lblUp.TabIndex = 36;
            this.lblUp.Text = "上移";
            this.lblUp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblUp.Click += new System.EventHandler(this.lblUp_Click);
            // 
            // lblImportFromFile
            // 
            this.lblImportFromFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblImportFromFile.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblImportFromFile.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblImportFromFile.ForeColor = System.Drawing.Color.Black;
            this.lblImportFromFile.Image = global::WELRITEC.TenderStructure.Properties.Resources.导入本地投标文档结构;
            this.lblImportFromFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblImportFromFile.Location = new System.Drawing.Point(586, 0);
            this.lblImportFromFile.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblImportFromFile.Name = "lblImportFromFile";
            this.lblImportFromFile.Size = new System.Drawing.Size(155, 38);
            this.lblImportFromFile.TabIndex = 32;
            this.lblImportFromFile.Text = "导入本地投标文档结构";
            this.lblImportFromFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblImportFromFile.Click += new System.EventHandler(this.lblImportFromFile_Click);
            // 
            // lblExportToFile
            // 
            this.lblExportToFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblExportToFile.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblExportToFile.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblExportToFile.ForeColor = System.Drawing.Color.Black;
            this.lblExportToFile.Image = global::WELRITEC.TenderStructure.Properties.Resources.导出;
            this.lblExportToFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblExportToFile.Location = new System.Drawing.Point(741, 0);
            this.lblExportToFile.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblExportToFile.Name = "lblExportToFile";
            this.lblExportToFile.Size = new System.Drawing.Size(129, 38);
            this.lblExportToFile.TabIndex = 32;
            this.lblExportToFile.Text = "导出投标文档结构";
            this.lblExportToFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblExportToFile.Click += new System.EventHandler(this.lblExportToFile_Click);
            // 
            // olvTenderStructListTree
            // 
            this.olvTenderStructListTree.AllowSelectNullItem = false;
            this.olvTenderStructListTree.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvTenderStructListTree.CellEditActivation = ObjectListViewEx.ObjectListView.CellEditActivateMode.SingleClick;
            this.olvTenderStructListTree.CellEditEnterChangesRows = true;
            this.olvTenderStructListTree.CellEditTabChangesRows = true;
            this.olvTenderStructListTree.CellEditUseWholeCell = false;
            this.olvTenderStructListTree.CopySelectionOnControlC = false;
            this.olvTenderStructListTree.Cursor = System.Windows.Forms.Cursors.Hand;
            this.olvTenderStructListTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvTenderStructListTree.EmptyListMsg = "";
            this.olvTenderStructListTree.EmptyListMsgFont = new System.Drawing.Font("微软雅黑", 14F);
            this.olvTenderStructListTree.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvTenderStructListTree.FullRowSelect = true;
            this.olvTenderStructListTree.GridLineStyle.HasTopLine = false;
            this.olvTenderStructListTree.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.olvTenderStructListTree.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvTenderStructListTree.HeaderWordWrap = true;
            this.olvTenderStructListTree.HideSelection = false;
            this.olvTenderStructListTree.HotItemStyle = this.hotItemStyle1;
            this.olvTenderStructListTree.IsSimpleDropSink = true;
            this.olvTenderStructListTree.Location = new System.Drawing.Point(0, 0);
            this.olvTenderStructListTree.Margin = new System.Windows.Forms.Padding(4, 8, 4, 0);
            this.olvTenderStructListTree.MultiSelect = false;
            this.olvTenderStructListTree.Name = "olvTenderStructListTree";
            this.olvTenderStructListTree.PersistentCheckBoxes = false;
            this.olvTenderStructListTree.RowHeight = 26;
            this.olvTenderStructListTree.ShowGroups = false;
            this.olvTenderStructListTree.ShowImagesOnSubItems = true;
            this.olvTenderStructListTree.Size = new System.Drawing.Size(870, 111);
            this.olvTenderStructListTree.SmallImageList = this.imageList1;
            this.olvTenderStructListTree.TabIndex = 9;
            this.olvTenderStructListTree.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(87)))), ((int)(((byte)(152)))));
            this.olvTenderStructListTree.UnfocusedSelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(87)))), ((int)(((byte)(152)))));
            this.olvTenderStructListTree.UseAlternatingBackColors = true;
            this.olvTenderStructListTree.UseCompatibleStateImageBehavior = false;
            this.olvTenderStructListTree.UseHotItem = true;
            this.olvTenderStructListTree.UseHyperlinks = true;
            this.olvTenderStructListTree.UseSubItemCheckBoxes = true;
            this.olvTenderStructListTree.View = System.Windows.Forms.View.Details;
            this.olvTenderStructListTree.VirtualMode = true;
            this.olvTenderStructListTree.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvListTree_CellClick);
            this.olvTenderStructListTree.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.olvListTree_CellOver);
            this.olvTenderStructListTree.CellToolTipShowing += new System.EventHandler<ObjectListViewEx.ToolTipShowingEventArgs>(this.olvTenderStructListTree_CellToolTipShowing);
            this.olvTenderStructListTree.SubItemChecking += new System.EventHandler<ObjectListViewEx.SubItemCheckingEventArgs>(this.olvListTree_SubItemChecking);
            this.olvTenderStructListTree.SelectedIndexChanged += new System.EventHandler(this.olvListTree_SelectedIndexChanged);
            // 
            // hotItemStyle1
            // 
            this.hotItemStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.hotItemStyle1.ForeColor = System.Drawing.Color.Black;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // pnlExBody
            // 
            this.pnlExBody.AutoScroll = true;
            this.pnlExBody.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlExBody.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlExBody.Controls.Add(this.olvTenderStructListTree);
            this.pnlExBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExBody.Location = new System.Drawing.Point(0, 41);
            this.pnlExBody.Margin = new System.Windows.Forms.Padding(4, 5, 4, 0);
            this.pnlExBody.Name = "pnlExBody";
            this.pnlExBody.Size = new System.Drawing.Size(870, 111);
            this.pnlExBody.TabIndex = 10;
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.Gray;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 40);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx1.Size = new System.Drawing.Size(870, 1);
            this.panelEx1.TabIndex = 17;
            this.panelEx1.Visible = false;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // headerFormatStyle
            // 
            headerStateStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            headerStateStyle1.ForeColor = System.Drawing.Color.Black;
            this.headerFormatStyle.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            headerStateStyle2.ForeColor = System.Drawing.Color.Black;
            headerStateStyle2.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.headerFormatStyle.Normal = headerStateStyle2;
            this.headerFormatStyle.Pressed = headerStateStyle3;
            // 
            // describedTaskRenderer
            // 
            this.describedTaskRenderer.DescriptionAspectName = "DescribedInfo";
            this.describedTaskRenderer.DescriptionColor = System.Drawing.Color.LightGray;
            this.describedTaskRenderer.Offset = new System.Drawing.Size(3, 0);
            // 
            // describedTaskRenderer1
            // 
            this.describedTaskRenderer1.Offset = new System.Drawing.Size(3, 0);
            // 
            // pnlExTableDetails
            // 
            this.pnlExTableDetails.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            this.pnlExTableDetails.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlExTableDetails.Controls.Add(this.lblATDel);
            this.pnlExTableDetails.Controls.Add(this.lblATModify);
            this.pnlExTableDetails.Controls.Add(this.lblATNew);
            this.pnlExTableDetails.Controls.Add(this.lblATDown);
            this.pnlExTableDetails.Controls.Add(this.LblATUp);
            this.pnlExTableDetails.Controls.Add(this.pbTableDetails);
            this.pnlExTableDetails.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlExTableDetails.Location = new System.Drawing.Point(0, 499);
            this.pnlExTableDetails.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlExTableDetails.Name = "pnlExTableDetails";
            this.pnlExTableDetails.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.pnlExTableDetails.Size = new System.Drawing.Size(870, 40);
            this.pnlExTableDetails.TabIndex = 18;
            this.pnlExTableDetails.Visible = false;
            // 
            // lblATDel
            // 
            this.lblATDel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblATDel.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblATDel.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblATDel.ForeColor = System.Drawing.Color.Black;
            this.lblATDel.Image = global::WELRITEC.TenderStructure.Properties.Resources.删除;
            this.lblATDel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblATDel.Location = new System.Drawing.Point(196, 1);
            this.lblATDel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblATDel.Name = "lblATDel";
            this.lblATDel.Size = new System.Drawing.Size(49, 38);
            this.lblATDel.TabIndex = 49;
            this.lblATDel.Text = "删除";
            this.lblATDel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblATDel.Visible = false;
            this.lblATDel.Click += new System.EventHandler(this.lblATDel_Click);
            // 
            // lblATModify
            // 
            this.lblATModify.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblATModify.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblATModify.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblATModify.ForeColor = System.Drawing.Color.Black;
            this.lblATModify.Image = global::WELRITEC.TenderStructure.Properties.Resources.modify;
            this.lblATModify.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblATModify.Location = new System.Drawing.Point(147, 1);
            this.lblATModify.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblATModify.Name = "lblATModify";
            this.lblATModify.Size = new System.Drawing.Size(49, 38);
            this.lblATModify.TabIndex = 50;
            this.lblATModify.Text = "修改";
            this.lblATModify.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblATModify.Visible = false;
            this.lblATModify.Click += new System.EventHandler(this.lblATModify_Click);
            // 
            // lblATNew
            // 
            this.lblATNew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblATNew.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblATNew.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblATNew.ForeColor = System.Drawing.Color.Black;
            this.lblATNew.Image = global::WELRITEC.TenderStructure.Properties.Resources.新增;
            this.lblATNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblATNew.Location = new System.Drawing.Point(98, 1);
            this.lblATNew.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblATNew.Name = "lblATNew";
            this.lblATNew.Size = new System.Drawing.Size(49, 38);
            this.lblATNew.TabIndex = 48;
            this.lblATNew.Text = "新增";
            this.lblATNew.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblATNew.Visible = false;
            this.lblATNew.Click += new System.EventHandler(this.lblATNew_Click);
            // 
            // lblATDown
            // 
            this.lblATDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblATDown.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblATDown.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblATDown.ForeColor = System.Drawing.Color.Black;
            this.lblATDown.Image = global::WELRITEC.TenderStructure.Properties.Resources.下移;
            this.lblATDown.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblATDown.Location = new System.Drawing.Point(49, 1);
            this.lblATDown.Name = "lblATDown";
            this.lblATDown.Size = new System.Drawing.Size(49, 38);
            this.lblATDown.TabIndex = 47;
            this.lblATDown.Text = "下移";
            this.lblATDown.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblATDown.Visible = false;
            this.lblATDown.Click += new System.EventHandler(this.lblATDown_Click);
            // 
            // LblATUp
            // 
            this.LblATUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LblATUp.Dock = System.Windows.Forms.DockStyle.Left;
            this.LblATUp.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LblATUp.ForeColor = System.Drawing.Color.Black;
            this.LblATUp.Image = global::WELRITEC.TenderStructure.Properties.Resources.上移;
            this.LblATUp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblATUp.Location = new System.Drawing.Point(0, 1);
            this.LblATUp.Name = "LblATUp";
            this.LblATUp.Size = new System.Drawing.Size(49, 38);
            this.LblATUp.TabIndex = 46;
            this.LblATUp.Text = "上移";
            this.LblATUp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LblATUp.Visible = false;
            this.LblATUp.Click += new System.EventHandler(this.LblATUp_Click);
            // 
            // pbTableDetails
            // 
            this.pbTableDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbTableDetails.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbTableDetails.Image = global::WELRITEC.TenderStructure.Properties.Resources.more_unfold;
            this.pbTableDetails.Location = new System.Drawing.Point(839, 9);
            this.pbTableDetails.Name = "pbTableDetails";
            this.pbTableDetails.Size = new System.Drawing.Size(28, 25);
            this.pbTableDetails.TabIndex = 3;
            this.pbTableDetails.TabStop = false;
            this.pbTableDetails.Click += new System.EventHandler(this.PbTableDetails_Click);
            // 
            // pnlExOlvTableDetails
            // 
            this.pnlExOlvTableDetails.AutoScroll = true;
            this.pnlExOlvTableDetails.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlExOlvTableDetails.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlExOlvTableDetails.Controls.Add(this.olvATList);
            this.pnlExOlvTableDetails.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlExOlvTableDetails.Location = new System.Drawing.Point(0, 539);
            this.pnlExOlvTableDetails.Margin = new System.Windows.Forms.Padding(4, 5, 4, 0);
            this.pnlExOlvTableDetails.Name = "pnlExOlvTableDetails";
            this.pnlExOlvTableDetails.Size = new System.Drawing.Size(870, 306);
            this.pnlExOlvTableDetails.TabIndex = 19;
            this.pnlExOlvTableDetails.Visible = false;
            this.pnlExOlvTableDetails.VisibleChanged += new System.EventHandler(this.PnlExOlvTableDetails_VisibleChanged);
            // 
            // olvATList
            // 
            this.olvATList.AllowSelectNullItem = false;
            this.olvATList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvATList.CellEditActivation = ObjectListViewEx.ObjectListView.CellEditActivateMode.SingleClick;
            this.olvATList.CellEditEnterChangesRows = true;
            this.olvATList.CellEditTabChangesRows = true;
            this.olvATList.CellEditUseWholeCell = false;
            this.olvATList.CopySelectionOnControlC = false;
            this.olvATList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.olvATList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvATList.EmptyListMsg = "";
            this.olvATList.EmptyListMsgFont = new System.Drawing.Font("微软雅黑", 14F);
            this.olvATList.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvATList.FullRowSelect = true;
            this.olvATList.GridLineStyle.HasTopLine = false;
            this.olvATList.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.olvATList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.olvATList.HeaderWordWrap = true;
            this.olvATList.HideSelection = false;
            this.olvATList.HotItemStyle = this.hotItemStyle1;
            this.olvATList.IsSimpleDropSink = true;
            this.olvATList.Location = new System.Drawing.Point(0, 0);
            this.olvATList.Margin = new System.Windows.Forms.Padding(4, 8, 4, 0);
            this.olvATList.MultiSelect = false;
            this.olvATList.Name = "olvATList";
            this.olvATList.PersistentCheckBoxes = false;
            this.olvATList.RowHeight = 26;
            this.olvATList.ShowGroups = false;
            this.olvATList.ShowImagesOnSubItems = true;
            this.olvATList.Size = new System.Drawing.Size(870, 306);
            this.olvATList.SmallImageList = this.imageList1;
            this.olvATList.TabIndex = 9;
            this.olvATList.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(87)))), ((int)(((byte)(152)))));
            this.olvATList.UnfocusedSelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(87)))), ((int)(((byte)(152)))));
            this.olvATList.UseAlternatingBackColors = true;
            this.olvATList.UseCompatibleStateImageBehavior = false;
            this.olvATList.UseHotItem = true;
            this.olvATList.UseHyperlinks = true;
            this.olvATList.UseSubItemCheckBoxes = true;
            this.olvATList.View = System.Windows.Forms.View.Details;
            this.olvATList.VirtualMode = true;
            this.olvATList.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvAtachmentTableList_CellClick);
            this.olvATList.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.olvAtachmentTableList_CellOver);
            this.olvATList.SubItemChecking += new System.EventHandler<ObjectListViewEx.SubItemCheckingEventArgs>(this.olvAtachmentTableList_SubItemChecking);
            // 
            // baseRenderer1
            // 
            this.baseRenderer1.Offset = new System.Drawing.Size(3, 0);
            // 
            // pnlExEnterpriseQualificationDetails
            // 
            this.pnlExEnterpriseQualificationDetails.AutoScroll = true;
            this.pnlExEnterpriseQualificationDetails.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            tBorderRenderStyle6.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.pnlExEnterpriseQualificationDetails.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlExEnterpriseQualificationDetails.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlExEnterpriseQualificationDetails.Location = new System.Drawing.Point(0, 152);
            this.pnlExEnterpriseQualificationDetails.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlExEnterpriseQualificationDetails.Name = "pnlExEnterpriseQualificationDetails";
            this.pnlExEnterpriseQualificationDetails.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.pnlExEnterpriseQualificationDetails.Size = new System.Drawing.Size(870, 300);
            this.pnlExEnterpriseQualificationDetails.TabIndex = 11;
            this.pnlExEnterpriseQualificationDetails.Visible = false;
            this.pnlExEnterpriseQualificationDetails.VisibleChanged += new System.EventHandler(this.PnlExEnterpriseQualificationDetails_VisibleChanged);
            // 
            // tipRemark
            // 
            this.tipRemark.IsBalloon = true;
            this.tipRemark.ToolTipTitle = "备注";
            // 
            // pnlExToolTip
            // 
            this.pnlExToolTip.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle7.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            this.pnlExToolTip.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlExToolTip.Controls.Add(this.picSave);
            this.pnlExToolTip.Controls.Add(this.lblToolTip);
            this.pnlExToolTip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlExToolTip.Location = new System.Drawing.Point(0, 452);
            this.pnlExToolTip.Margin = new System.Windows.Forms.Padding(5, 9, 5, 9);
            this.pnlExToolTip.Name = "pnlExToolTip";
            this.pnlExToolTip.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.pnlExToolTip.Size = new System.Drawing.Size(870, 47);
            this.pnlExToolTip.TabIndex = 20;
            this.pnlExToolTip.Visible = false;
            // 
            // lblToolTip
            // 
            this.lblToolTip.AutoSize = true;
            this.lblToolTip.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblToolTip.ForeColor = System.Drawing.Color.Black;
            this.lblToolTip.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblToolTip.Location = new System.Drawing.Point(33, 13);
            this.lblToolTip.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblToolTip.Name = "lblToolTip";
            this.lblToolTip.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.lblToolTip.Size = new System.Drawing.Size(55, 19);
            this.lblToolTip.TabIndex = 46;
            this.lblToolTip.Text = "{0}详情";
            this.lblToolTip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picSave
            // 
            this.picSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picSave.Image = global::WELRITEC.TenderStructure.Properties.Resources.详情;
            this.picSave.Location = new System.Drawing.Point(12, 11);
            this.picSave.Name = "picSave";
            this.picSave.Size = new System.Drawing.Size(24, 24);
            this.picSave.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picSave.TabIndex = 47;
            this.picSave.TabStop = false;
            // 
            // FrmTenderStruct
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(870, 845);
            this.Controls.Add(this.pnlExBody);
            this.Controls.Add(this.pnlExEnterpriseQualificationDetails);
            this.Controls.Add(this.pnlExToolTip);
            this.Controls.Add(this.pnlExTableDetails);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.pnlExOlvTableDetails);
            this.Controls.Add(this.GridMain);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FrmTenderStruct";
            this.Text = "FrmBidDocStructure";
            this.Load += new System.EventHandler(this.FrmTenderStruct_Load);
            this.GridMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvTenderStructListTree)).EndInit();
            this.pnlExBody.ResumeLayout(false);
            this.pnlExTableDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbTableDetails)).EndInit();
            this.pnlExOlvTableDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvATList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.pnlExToolTip.ResumeLayout(false);
            this.pnlExToolTip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSave)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public Comm.Controls.VCL.PanelEx GridMain;
        public System.Windows.Forms.Label lblImportFromFile;
        public ObjectListViewEx.TreeListView olvTenderStructListTree;
        public System.Windows.Forms.ImageList imageList1;
        public System.Windows.Forms.Label lblDelete;
        public System.Windows.Forms.Label lblAdd;
        public System.Windows.Forms.Label lblDown;
        public System.Windows.Forms.Label lblUp;
        public Comm.Controls.VCL.PanelEx pnlExBody;
        public System.Windows.Forms.Label lblExportToFile;
        public System.Windows.Forms.Label lblModify;
        public Comm.Controls.VCL.PanelEx panelEx1;
        public System.Windows.Forms.BindingSource bindingSource1;
        public System.Windows.Forms.OpenFileDialog openFileDialog1;
        public System.Windows.Forms.Label lblImportTemplate;
        public ObjectListViewEx.HeaderFormatStyle headerFormatStyle;
        public ObjectListViewEx.DescribedTaskRenderer describedTaskRenderer;
        public ObjectListViewEx.DescribedTaskRenderer describedTaskRenderer1;
        public Comm.Controls.VCL.PanelEx pnlExTableDetails;
        public System.Windows.Forms.PictureBox pbTableDetails;
        public Comm.Controls.VCL.PanelEx pnlExOlvTableDetails;
        public ObjectListViewEx.TreeListView olvATList;
        public System.Windows.Forms.Label lblATDel;
        public System.Windows.Forms.Label lblATModify;
        public System.Windows.Forms.Label lblATNew;
        public System.Windows.Forms.Label lblATDown;
        public System.Windows.Forms.Label LblATUp;
        private ObjectListViewEx.HotItemStyle hotItemStyle1;
        private ObjectListViewEx.BaseRenderer baseRenderer1;
        public Comm.Controls.VCL.PanelEx pnlExEnterpriseQualificationDetails;
        private System.Windows.Forms.ToolTip tipRemark;
        public Comm.Controls.VCL.PanelEx pnlExToolTip;
        public System.Windows.Forms.Label lblToolTip;
        private System.Windows.Forms.PictureBox picSave;
    }
}
