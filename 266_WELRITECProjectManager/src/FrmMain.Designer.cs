namespace WELRITEC.ProjectManager.View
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            ObjectListViewEx.CellStyle cellStyle1 = new ObjectListViewEx.CellStyle();
            ObjectListViewEx.CellStyle cellStyle2 = new ObjectListViewEx.CellStyle();
            ObjectListViewEx.CellStyle cellStyle3 = new ObjectListViewEx.CellStyle();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel_myProject = new System.Windows.Forms.Panel();
            this.pnlPrjDataPanel = new Comm.Controls.VCL.PanelEx();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.olvPrjTypeNavi = new ObjectListViewEx.FastObjectListView();
            this.colPrjType = new ObjectListViewEx.OLVColumn();
            this.naviImageList = new System.Windows.Forms.ImageList(this.components);
            this.hyperlinkStyle1 = new ObjectListViewEx.HyperlinkStyle();
            this.panel_myProject.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvPrjTypeNavi)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "delGrey");
            this.imageList.Images.SetKeyName(1, "delRed");
            this.imageList.Images.SetKeyName(2, "delWhite");
            // 
            // panel_myProject
            // 
            this.panel_myProject.Controls.Add(this.pnlPrjDataPanel);
            this.panel_myProject.Controls.Add(this.splitter1);
            this.panel_myProject.Controls.Add(this.olvPrjTypeNavi);
            this.panel_myProject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_myProject.Location = new System.Drawing.Point(0, 0);
            this.panel_myProject.Name = "panel_myProject";
            this.panel_myProject.Size = new System.Drawing.Size(920, 484);
            this.panel_myProject.TabIndex = 27;
            // 
            // pnlPrjDataPanel
            // 
            this.pnlPrjDataPanel.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlPrjDataPanel.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlPrjDataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPrjDataPanel.Location = new System.Drawing.Point(211, 0);
            this.pnlPrjDataPanel.Name = "pnlPrjDataPanel";
            this.pnlPrjDataPanel.Size = new System.Drawing.Size(709, 484);
            this.pnlPrjDataPanel.TabIndex = 33;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(210, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(1, 484);
            this.splitter1.TabIndex = 30;
            this.splitter1.TabStop = false;
            // 
            // olvPrjTypeNavi
            // 
            this.olvPrjTypeNavi.AllowColumnReorder = true;
            this.olvPrjTypeNavi.AllowDrop = true;
            this.olvPrjTypeNavi.AllowSelectNullItem = false;
            this.olvPrjTypeNavi.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvPrjTypeNavi.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colPrjType});
            this.olvPrjTypeNavi.Dock = System.Windows.Forms.DockStyle.Left;
            this.olvPrjTypeNavi.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.olvPrjTypeNavi.FullRowSelect = true;
            this.olvPrjTypeNavi.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.olvPrjTypeNavi.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.olvPrjTypeNavi.HeaderUsesThemes = false;
            this.olvPrjTypeNavi.HeaderWordWrap = true;
            this.olvPrjTypeNavi.HideSelection = false;
            this.olvPrjTypeNavi.HighlightForegroundColor = System.Drawing.Color.White;
            this.olvPrjTypeNavi.LargeImageList = this.naviImageList;
            this.olvPrjTypeNavi.Location = new System.Drawing.Point(0, 0);
            this.olvPrjTypeNavi.MultiSelect = false;
            this.olvPrjTypeNavi.Name = "olvPrjTypeNavi";
            this.olvPrjTypeNavi.OwnerDraw = true;
            this.olvPrjTypeNavi.RowHeight = 50;
            this.olvPrjTypeNavi.ShowGroups = false;
            this.olvPrjTypeNavi.Size = new System.Drawing.Size(210, 484);
            this.olvPrjTypeNavi.SmallImageList = this.naviImageList;
            this.olvPrjTypeNavi.TabIndex = 29;
            this.olvPrjTypeNavi.UseCompatibleStateImageBehavior = false;
            this.olvPrjTypeNavi.View = System.Windows.Forms.View.Details;
            this.olvPrjTypeNavi.VirtualMode = true;
            this.olvPrjTypeNavi.SelectedIndexChanged += new System.EventHandler(this.olvPrjTypeNavi_SelectedIndexChanged);
            // 
            // colPrjType
            // 
            this.colPrjType.AspectName = "Name";
            this.colPrjType.CellPadding = new System.Drawing.Rectangle(12, 1, 1, 1);
            this.colPrjType.FillsFreeSpace = true;
            this.colPrjType.Groupable = false;
            this.colPrjType.Text = "项目分类";
            this.colPrjType.Width = 210;
            // 
            // naviImageList
            // 
            this.naviImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("naviImageList.ImageStream")));
            this.naviImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.naviImageList.Images.SetKeyName(0, "l1");
            this.naviImageList.Images.SetKeyName(1, "l2");
            this.naviImageList.Images.SetKeyName(2, "y1");
            this.naviImageList.Images.SetKeyName(3, "y2");
            // 
            // hyperlinkStyle1
            // 
            cellStyle1.BackColor = System.Drawing.Color.White;
            cellStyle1.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            cellStyle1.ForeColor = System.Drawing.Color.Black;
            this.hyperlinkStyle1.Normal = cellStyle1;
            cellStyle2.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F);
            this.hyperlinkStyle1.Over = cellStyle2;
            this.hyperlinkStyle1.OverCursor = System.Windows.Forms.Cursors.Default;
            cellStyle3.BackColor = System.Drawing.Color.White;
            cellStyle3.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F);
            cellStyle3.ForeColor = System.Drawing.Color.Gray;
            this.hyperlinkStyle1.Visited = cellStyle3;
            // 
            // FrmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(920, 484);
            this.Controls.Add(this.panel_myProject);
            this.Name = "FrmMain";
            this.Text = "我的项目";
            this.panel_myProject.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvPrjTypeNavi)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ToolTip toolTip1;
        private ObjectListViewEx.HyperlinkStyle hyperlinkStyle1;
        private System.Windows.Forms.Panel panel_myProject;
        private ObjectListViewEx.FastObjectListView olvPrjTypeNavi;
        private System.Windows.Forms.Splitter splitter1;
        private ObjectListViewEx.OLVColumn colPrjType;
        private Comm.Controls.VCL.PanelEx pnlPrjDataPanel;
        private System.Windows.Forms.ImageList naviImageList;
    }
}
