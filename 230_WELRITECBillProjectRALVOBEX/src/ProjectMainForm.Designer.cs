namespace WELRITEC.BillProject.RALVOBEX
{
    partial class ProjectMainForm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectMainForm));
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.importProjectExcel = new System.Windows.Forms.ToolStripButton();
            this.importSummaryBtn = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.ProjectTreeView = new System.Windows.Forms.TreeView();
            this.treeviewStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.导入单位工程清单计价文件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.RichBoxPanel = new System.Windows.Forms.Panel();
            this.RichBox = new System.Windows.Forms.RichTextBox();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.saveBTN = new System.Windows.Forms.ToolStripButton();
            this.ViewPanel = new System.Windows.Forms.Panel();
            this.BillOLV = new ObjectListViewEx.ObjectListView();
            this.headerFormatStyle1 = new ObjectListViewEx.HeaderFormatStyle();
            this.nodeDelete = new System.Windows.Forms.ToolStripButton();
            this.nodeAdd = new System.Windows.Forms.ToolStripButton();
            this.ExportBillBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.treeviewStrip.SuspendLayout();
            this.RichBoxPanel.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.ViewPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BillOLV)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.toolStrip1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer1);
            this.splitContainer2.Size = new System.Drawing.Size(1235, 837);
            this.splitContainer2.SplitterDistance = 35;
            this.splitContainer2.SplitterWidth = 1;
            this.splitContainer2.TabIndex = 2;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importProjectExcel,
            this.importSummaryBtn,
            this.nodeDelete,
            this.nodeAdd,
            this.ExportBillBtn,
            this.toolStripButton1});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.ShowItemToolTips = false;
            this.toolStrip1.Size = new System.Drawing.Size(1235, 35);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // importProjectExcel
            // 
            this.importProjectExcel.AutoSize = false;
            this.importProjectExcel.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.importProjectExcel.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.importProjectExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.importProjectExcel.Name = "importProjectExcel";
            this.importProjectExcel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.importProjectExcel.Size = new System.Drawing.Size(170, 25);
            this.importProjectExcel.Text = "导入工程项目总价表文件";
            this.importProjectExcel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.importProjectExcel.Visible = false;
            this.importProjectExcel.MouseEnter += new System.EventHandler(this.importExcelBTN_MouseEnter);
            this.importProjectExcel.MouseLeave += new System.EventHandler(this.importExcelBTN_MouseLeave);
            // 
            // importSummaryBtn
            // 
            this.importSummaryBtn.AutoSize = false;
            this.importSummaryBtn.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.importSummaryBtn.ForeColor = System.Drawing.Color.DodgerBlue;
            this.importSummaryBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.importSummaryBtn.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.importSummaryBtn.Name = "importSummaryBtn";
            this.importSummaryBtn.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.importSummaryBtn.Size = new System.Drawing.Size(175, 25);
            this.importSummaryBtn.Text = "导入单位工程清单计价文件";
            this.importSummaryBtn.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.importSummaryBtn.Click += new System.EventHandler(this.importSummaryBtn_Click);
            this.importSummaryBtn.MouseEnter += new System.EventHandler(this.importExcelBTN_MouseEnter);
            this.importSummaryBtn.MouseLeave += new System.EventHandler(this.importExcelBTN_MouseLeave);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.ProjectTreeView);
            this.splitContainer1.Panel1MinSize = 80;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.RichBoxPanel);
            this.splitContainer1.Panel2.Controls.Add(this.ViewPanel);
            this.splitContainer1.Size = new System.Drawing.Size(1235, 801);
            this.splitContainer1.SplitterDistance = 280;
            this.splitContainer1.SplitterWidth = 2;
            this.splitContainer1.TabIndex = 0;
            // 
            // ProjectTreeView
            // 
            this.ProjectTreeView.ContextMenuStrip = this.treeviewStrip;
            this.ProjectTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProjectTreeView.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ProjectTreeView.HideSelection = false;
            this.ProjectTreeView.ImageIndex = 1;
            this.ProjectTreeView.ImageList = this.imageList1;
            this.ProjectTreeView.Location = new System.Drawing.Point(0, 0);
            this.ProjectTreeView.Name = "ProjectTreeView";
            this.ProjectTreeView.SelectedImageIndex = 1;
            this.ProjectTreeView.Size = new System.Drawing.Size(280, 801);
            this.ProjectTreeView.TabIndex = 2;
            this.ProjectTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ProjectTreeView_AfterSelect);
            this.ProjectTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ProjectTreeView_MouseDown);
            // 
            // treeviewStrip
            // 
            this.treeviewStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.导入单位工程清单计价文件ToolStripMenuItem});
            this.treeviewStrip.Name = "treeviewStrip";
            this.treeviewStrip.Size = new System.Drawing.Size(215, 26);
            // 
            // 导入单位工程清单计价文件ToolStripMenuItem
            // 
            this.导入单位工程清单计价文件ToolStripMenuItem.Name = "导入单位工程清单计价文件ToolStripMenuItem";
            this.导入单位工程清单计价文件ToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.导入单位工程清单计价文件ToolStripMenuItem.Text = "导入单位工程清单计价文件";
            this.导入单位工程清单计价文件ToolStripMenuItem.Click += new System.EventHandler(this.导入单位工程清单计价文件ToolStripMenuItem_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "tick16.png");
            this.imageList1.Images.SetKeyName(1, "building-hedgeall.png");
            this.imageList1.Images.SetKeyName(2, "building-old.png");
            this.imageList1.Images.SetKeyName(3, "box.png");
            this.imageList1.Images.SetKeyName(4, "box1.png");
            this.imageList1.Images.SetKeyName(5, "698567-icon-55-document-text-16.png");
            this.imageList1.Images.SetKeyName(6, "block.png");
            this.imageList1.Images.SetKeyName(7, "block--exclamation.png");
            // 
            // RichBoxPanel
            // 
            this.RichBoxPanel.Controls.Add(this.RichBox);
            this.RichBoxPanel.Controls.Add(this.toolStrip2);
            this.RichBoxPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RichBoxPanel.Location = new System.Drawing.Point(0, 0);
            this.RichBoxPanel.Name = "RichBoxPanel";
            this.RichBoxPanel.Size = new System.Drawing.Size(953, 801);
            this.RichBoxPanel.TabIndex = 5;
            this.RichBoxPanel.Visible = false;
            // 
            // RichBox
            // 
            this.RichBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RichBox.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.RichBox.Location = new System.Drawing.Point(0, 30);
            this.RichBox.Name = "RichBox";
            this.RichBox.Size = new System.Drawing.Size(953, 771);
            this.RichBox.TabIndex = 0;
            this.RichBox.Text = "";
            // 
            // toolStrip2
            // 
            this.toolStrip2.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveBTN});
            this.toolStrip2.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.ShowItemToolTips = false;
            this.toolStrip2.Size = new System.Drawing.Size(953, 30);
            this.toolStrip2.TabIndex = 5;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // saveBTN
            // 
            this.saveBTN.AutoSize = false;
            this.saveBTN.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.saveBTN.ForeColor = System.Drawing.Color.DodgerBlue;
            this.saveBTN.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveBTN.Name = "saveBTN";
            this.saveBTN.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.saveBTN.Size = new System.Drawing.Size(60, 27);
            this.saveBTN.Text = "保存";
            this.saveBTN.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.saveBTN.Click += new System.EventHandler(this.saveBTN_Click);
            this.saveBTN.MouseEnter += new System.EventHandler(this.importExcelBTN_MouseEnter);
            this.saveBTN.MouseLeave += new System.EventHandler(this.importExcelBTN_MouseLeave);
            // 
            // ViewPanel
            // 
            this.ViewPanel.Controls.Add(this.BillOLV);
            this.ViewPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ViewPanel.Location = new System.Drawing.Point(0, 0);
            this.ViewPanel.Name = "ViewPanel";
            this.ViewPanel.Size = new System.Drawing.Size(953, 801);
            this.ViewPanel.TabIndex = 4;
            this.ViewPanel.Visible = false;
            // 
            // BillOLV
            // 
            this.BillOLV.AllowSelectNullItem = false;
            this.BillOLV.CellEditActivation = ObjectListViewEx.ObjectListView.CellEditActivateMode.SingleClick;
            this.BillOLV.CellEditUseWholeCell = false;
            this.BillOLV.Cursor = System.Windows.Forms.Cursors.Default;
            this.BillOLV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BillOLV.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.BillOLV.FullRowSelect = true;
            this.BillOLV.Location = new System.Drawing.Point(0, 0);
            this.BillOLV.Name = "BillOLV";
            this.BillOLV.RowHeight = 25;
            this.BillOLV.ShowItemToolTips = true;
            this.BillOLV.Size = new System.Drawing.Size(953, 801);
            this.BillOLV.TabIndex = 6;
            this.BillOLV.UseCompatibleStateImageBehavior = false;
            this.BillOLV.CellEditFinishing += new ObjectListViewEx.CellEditEventHandler(this.BillOLV_CellEditFinishing);
            this.BillOLV.View = System.Windows.Forms.View.Details;
            // 
            // headerFormatStyle1
            // 
            this.headerFormatStyle1.Hot = headerStateStyle1;
            this.headerFormatStyle1.Normal = headerStateStyle2;
            this.headerFormatStyle1.Pressed = headerStateStyle3;
            // 
            // nodeDelete
            // 
            this.nodeDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.nodeDelete.Image = ((System.Drawing.Image)(resources.GetObject("nodeDelete.Image")));
            this.nodeDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.nodeDelete.Name = "nodeDelete";
            this.nodeDelete.Size = new System.Drawing.Size(45, 13);
            this.nodeDelete.Text = "删除节点";
            this.nodeDelete.Visible = false;
            // 
            // nodeAdd
            // 
            this.nodeAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.nodeAdd.Image = ((System.Drawing.Image)(resources.GetObject("nodeAdd.Image")));
            this.nodeAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.nodeAdd.Name = "nodeAdd";
            this.nodeAdd.Size = new System.Drawing.Size(45, 13);
            this.nodeAdd.Text = "增加节点";
            this.nodeAdd.Visible = false;
            // 
            // ExportBillBtn
            // 
            this.ExportBillBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ExportBillBtn.Image = ((System.Drawing.Image)(resources.GetObject("ExportBillBtn.Image")));
            this.ExportBillBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ExportBillBtn.Name = "ExportBillBtn";
            this.ExportBillBtn.Size = new System.Drawing.Size(45, 13);
            this.ExportBillBtn.Text = "导出清单";
            this.ExportBillBtn.Visible = false;
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 20);
            this.toolStripButton1.Text = "toolStripButton1";
            this.toolStripButton1.Visible = false;
            // 
            // ProjectMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1235, 837);
            this.Controls.Add(this.splitContainer2);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ProjectMainForm";
            this.Text = "Form1";
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.treeviewStrip.ResumeLayout(false);
            this.RichBoxPanel.ResumeLayout(false);
            this.RichBoxPanel.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ViewPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BillOLV)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton importProjectExcel;
        private System.Windows.Forms.ToolStripButton importSummaryBtn;
        private System.Windows.Forms.ToolStripButton nodeDelete;
        private System.Windows.Forms.ToolStripButton nodeAdd;
        private System.Windows.Forms.ToolStripButton ExportBillBtn;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView ProjectTreeView;
        private System.Windows.Forms.ContextMenuStrip treeviewStrip;
        private System.Windows.Forms.ToolStripMenuItem 导入单位工程清单计价文件ToolStripMenuItem;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel RichBoxPanel;
        private System.Windows.Forms.RichTextBox RichBox;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton saveBTN;
        private System.Windows.Forms.Panel ViewPanel;
        private ObjectListViewEx.ObjectListView BillOLV;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle1;
    }
}
