namespace WELRITEC.MaterialsManager.Views
{
    partial class FrmMaterialsTemplate
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMaterialsTemplate));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlNavigation = new Comm.Controls.VCL.PanelEx();
            this.pnlCebPubServicesTemplates = new Comm.Controls.VCL.PanelEx();
            this.pnlBody = new Comm.Controls.VCL.PanelEx();
            this.pnlRight = new Comm.Controls.VCL.PanelEx();
            this.pnlMaterialList = new Comm.Controls.VCL.PanelEx();
            this.olvList = new ObjectListViewEx.ObjectListView();
            this.hotItemStyle1 = new ObjectListViewEx.HotItemStyle();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnlNetTemplateTitle = new Comm.Controls.VCL.PanelEx();
            this.btnSearch = new System.Windows.Forms.Button();
            this.cbxMaterialsType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.txtMaterialName = new System.Windows.Forms.TextBox();
            this.picSearch = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlLeft = new Comm.Controls.VCL.PanelEx();
            this.olvNavigationView = new ObjectListViewEx.TreeListView();
            this.olvColumnNavigation = new ObjectListViewEx.OLVColumn();
            this.olvColumnOperator = new ObjectListViewEx.OLVColumn();
            this.flagRendererEx1 = new ObjectListViewEx.FlagRendererEx();
            this.pnlCebPubServicesTemplates.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.pnlRight.SuspendLayout();
            this.pnlMaterialList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvList)).BeginInit();
            this.pnlNetTemplateTitle.SuspendLayout();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSearch)).BeginInit();
            this.pnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvNavigationView)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlNavigation
            // 
            this.pnlNavigation.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle1.LineWidth = 0.5F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlNavigation.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlNavigation.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlNavigation.Location = new System.Drawing.Point(1, 30);
            this.pnlNavigation.Name = "pnlNavigation";
            this.pnlNavigation.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlNavigation.Size = new System.Drawing.Size(1196, 80);
            this.pnlNavigation.TabIndex = 7;
            // 
            // pnlCebPubServicesTemplates
            // 
            tBorderRenderStyle2.LineWidth = 1F;
            this.pnlCebPubServicesTemplates.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlCebPubServicesTemplates.Controls.Add(this.pnlBody);
            this.pnlCebPubServicesTemplates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCebPubServicesTemplates.Location = new System.Drawing.Point(1, 110);
            this.pnlCebPubServicesTemplates.Name = "pnlCebPubServicesTemplates";
            this.pnlCebPubServicesTemplates.Size = new System.Drawing.Size(1196, 522);
            this.pnlCebPubServicesTemplates.TabIndex = 20;
            this.pnlCebPubServicesTemplates.TabStop = true;
            // 
            // pnlBody
            // 
            tBorderRenderStyle3.LineWidth = 1F;
            this.pnlBody.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlBody.Controls.Add(this.pnlRight);
            this.pnlBody.Controls.Add(this.pnlLeft);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 0);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(1196, 522);
            this.pnlBody.TabIndex = 24;
            // 
            // pnlRight
            // 
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 0.5F;
            this.pnlRight.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlRight.Controls.Add(this.pnlMaterialList);
            this.pnlRight.Controls.Add(this.pnlNetTemplateTitle);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRight.Location = new System.Drawing.Point(252, 0);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(944, 522);
            this.pnlRight.TabIndex = 26;
            // 
            // pnlMaterialList
            // 
            this.pnlMaterialList.AutoScroll = true;
            tBorderRenderStyle5.LineWidth = 1F;
            this.pnlMaterialList.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlMaterialList.Controls.Add(this.olvList);
            this.pnlMaterialList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMaterialList.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlMaterialList.Location = new System.Drawing.Point(0, 41);
            this.pnlMaterialList.Name = "pnlMaterialList";
            this.pnlMaterialList.Size = new System.Drawing.Size(944, 481);
            this.pnlMaterialList.TabIndex = 24;
            // 
            // olvList
            // 
            this.olvList.AllowSelectNullItem = true;
            this.olvList.AlternateRowBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.olvList.BackColor = System.Drawing.SystemColors.Window;
            this.olvList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvList.CellPadding = new System.Drawing.Rectangle(10, 0, 0, 0);
            this.olvList.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvList.Font = new System.Drawing.Font("Microsoft YaHei", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvList.FullRowSelect = true;
            this.olvList.GridLines = true;
            this.olvList.GridLineStyle.HasLeftLine = false;
            this.olvList.GridLineStyle.HasRightLine = false;
            this.olvList.GridLineStyle.HasTopLine = false;
            this.olvList.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.olvList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvList.HighlightForegroundColor = System.Drawing.Color.White;
            this.olvList.HotItemStyle = this.hotItemStyle1;
            this.olvList.LargeImageList = this.imageList1;
            this.olvList.Location = new System.Drawing.Point(0, 0);
            this.olvList.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
            this.olvList.MultiSelect = false;
            this.olvList.Name = "olvList";
            this.olvList.OwnerDraw = true;
            this.olvList.RowHeight = 30;
            this.olvList.ShowGroups = false;
            this.olvList.ShowHeaderInAllViews = false;
            this.olvList.Size = new System.Drawing.Size(944, 481);
            this.olvList.TabIndex = 85;
            this.olvList.UnfocusedHighlightBackgroundColor = System.Drawing.Color.White;
            this.olvList.UnfocusedHighlightForegroundColor = System.Drawing.Color.Blue;
            this.olvList.UseCompatibleStateImageBehavior = false;
            this.olvList.UseHotItem = true;
            this.olvList.UseHyperlinks = true;
            this.olvList.View = System.Windows.Forms.View.Details;
            this.olvList.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvList_CellClick);
            this.olvList.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.olvList_CellOver);
            this.olvList.SelectedIndexChanged += new System.EventHandler(this.olvList_SelectedIndexChanged);
            this.olvList.DoubleClick += new System.EventHandler(this.olvList_DoubleClick);
            // 
            // hotItemStyle1
            // 
            this.hotItemStyle1.ForeColor = System.Drawing.Color.RoyalBlue;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "editBlue");
            // 
            // pnlNetTemplateTitle
            // 
            this.pnlNetTemplateTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            tBorderRenderStyle6.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle6.LineWidth = 0F;
            this.pnlNetTemplateTitle.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlNetTemplateTitle.Controls.Add(this.btnSearch);
            this.pnlNetTemplateTitle.Controls.Add(this.cbxMaterialsType);
            this.pnlNetTemplateTitle.Controls.Add(this.label2);
            this.pnlNetTemplateTitle.Controls.Add(this.panelEx1);
            this.pnlNetTemplateTitle.Controls.Add(this.label1);
            this.pnlNetTemplateTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlNetTemplateTitle.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlNetTemplateTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlNetTemplateTitle.Name = "pnlNetTemplateTitle";
            this.pnlNetTemplateTitle.Size = new System.Drawing.Size(944, 41);
            this.pnlNetTemplateTitle.TabIndex = 23;
            this.pnlNetTemplateTitle.TabStop = true;
            // 
            // btnSearch
            // 
            this.btnSearch.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSearch.Location = new System.Drawing.Point(637, 6);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(76, 28);
            this.btnSearch.TabIndex = 25;
            this.btnSearch.Text = "搜索";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // cbxMaterialsType
            // 
            this.cbxMaterialsType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxMaterialsType.FormattingEnabled = true;
            this.cbxMaterialsType.Location = new System.Drawing.Point(498, 6);
            this.cbxMaterialsType.Name = "cbxMaterialsType";
            this.cbxMaterialsType.Size = new System.Drawing.Size(127, 29);
            this.cbxMaterialsType.TabIndex = 24;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(416, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 20);
            this.label2.TabIndex = 22;
            this.label2.Text = "素材类型：";
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle7.LineColor = System.Drawing.Color.RoyalBlue;
            tBorderRenderStyle7.LineWidth = 1F;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle7;
            this.panelEx1.Controls.Add(this.txtMaterialName);
            this.panelEx1.Controls.Add(this.picSearch);
            this.panelEx1.Location = new System.Drawing.Point(112, 3);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(2, 2, 0, 0);
            this.panelEx1.Size = new System.Drawing.Size(282, 35);
            this.panelEx1.TabIndex = 23;
            this.panelEx1.TabStop = true;
            // 
            // txtMaterialName
            // 
            this.txtMaterialName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMaterialName.BackColor = System.Drawing.Color.White;
            this.txtMaterialName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMaterialName.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMaterialName.ForeColor = System.Drawing.Color.Silver;
            this.txtMaterialName.Location = new System.Drawing.Point(4, 8);
            this.txtMaterialName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtMaterialName.Name = "txtMaterialName";
            this.txtMaterialName.Size = new System.Drawing.Size(247, 19);
            this.txtMaterialName.TabIndex = 42;
            this.txtMaterialName.Text = "请输入素材名称关键词";
            this.txtMaterialName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearch_KeyPress);
            this.txtMaterialName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyUp);
            this.txtMaterialName.MouseLeave += new System.EventHandler(this.txtSearch_MouseLeave);
            this.txtMaterialName.MouseHover += new System.EventHandler(this.txtSearch_MouseHover);
            // 
            // picSearch
            // 
            this.picSearch.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.picSearch.BackColor = System.Drawing.Color.Transparent;
            this.picSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picSearch.Image = ((System.Drawing.Image)(resources.GetObject("picSearch.Image")));
            this.picSearch.Location = new System.Drawing.Point(254, 6);
            this.picSearch.Margin = new System.Windows.Forms.Padding(0);
            this.picSearch.Name = "picSearch";
            this.picSearch.Size = new System.Drawing.Size(27, 23);
            this.picSearch.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picSearch.TabIndex = 42;
            this.picSearch.TabStop = false;
            this.picSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(31, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 20);
            this.label1.TabIndex = 22;
            this.label1.Text = "素材名称：";
            // 
            // pnlLeft
            // 
            tBorderRenderStyle8.LineWidth = 1F;
            tBorderRenderStyle8.ShowBottomLine = false;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowTopLine = false;
            this.pnlLeft.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlLeft.Controls.Add(this.olvNavigationView);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(252, 522);
            this.pnlLeft.TabIndex = 0;
            // 
            // olvNavigationView
            // 
            this.olvNavigationView.AllowSelectNullItem = false;
            this.olvNavigationView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.olvNavigationView.CellEditTabChangesRows = true;
            this.olvNavigationView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumnNavigation});
            this.olvNavigationView.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvNavigationView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvNavigationView.EmptyListMsgFont = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvNavigationView.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvNavigationView.ForeColor = System.Drawing.Color.Black;
            this.olvNavigationView.FullRowSelect = true;
            this.olvNavigationView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvNavigationView.HideSelection = false;
            this.olvNavigationView.Location = new System.Drawing.Point(0, 0);
            this.olvNavigationView.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.olvNavigationView.MultiSelect = false;
            this.olvNavigationView.Name = "olvNavigationView";
            this.olvNavigationView.OwnerDraw = true;
            this.olvNavigationView.RowHeight = 45;
            this.olvNavigationView.ShowGroups = false;
            this.olvNavigationView.ShowImagesOnSubItems = true;
            this.olvNavigationView.Size = new System.Drawing.Size(252, 522);
            this.olvNavigationView.TabIndex = 27;
            this.olvNavigationView.UseCompatibleStateImageBehavior = false;
            this.olvNavigationView.UseHotItem = true;
            this.olvNavigationView.View = System.Windows.Forms.View.Details;
            this.olvNavigationView.VirtualMode = true;
            this.olvNavigationView.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.olvNavigationView_CellOver);
            this.olvNavigationView.SelectedIndexChanged += new System.EventHandler(this.olvNavigationView_SelectedIndexChanged);
            // 
            // olvColumnNavigation
            // 
            this.olvColumnNavigation.AspectName = "Name";
            this.olvColumnNavigation.CellPadding = null;
            this.olvColumnNavigation.FillsFreeSpace = true;
            this.olvColumnNavigation.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumnNavigation.Text = "素材类型";
            this.olvColumnNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumnNavigation.Width = 216;
            // 
            // olvColumnOperator
            // 
            this.olvColumnOperator.CellPadding = null;
            // 
            // flagRendererEx1
            // 
            this.flagRendererEx1.Offset = new System.Drawing.Size(3, 0);
            // 
            // FrmMaterialsTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1198, 634);
            this.Controls.Add(this.pnlCebPubServicesTemplates);
            this.Controls.Add(this.pnlNavigation);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmMaterialsTemplate";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择模板";
            this.pnlCebPubServicesTemplates.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.pnlRight.ResumeLayout(false);
            this.pnlMaterialList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvList)).EndInit();
            this.pnlNetTemplateTitle.ResumeLayout(false);
            this.pnlNetTemplateTitle.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSearch)).EndInit();
            this.pnlLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvNavigationView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlNavigation;
        private Comm.Controls.VCL.PanelEx pnlCebPubServicesTemplates;
        private System.Windows.Forms.Label label1;
        private Comm.Controls.VCL.PanelEx pnlNetTemplateTitle;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.TextBox txtMaterialName;
        private System.Windows.Forms.PictureBox picSearch;
        private Comm.Controls.VCL.PanelEx pnlBody;
        private Comm.Controls.VCL.PanelEx pnlRight;
        private ObjectListViewEx.TreeListView olvNavigationView;
        private Comm.Controls.VCL.PanelEx pnlMaterialList;
        private System.Windows.Forms.Label label2;
        private Comm.Controls.VCL.PanelEx pnlLeft;
        private System.Windows.Forms.ComboBox cbxMaterialsType;
        private System.Windows.Forms.Button btnSearch;
        private ObjectListViewEx.OLVColumn olvColumnOperator;
        private ObjectListViewEx.OLVColumn olvColumnNavigation;
        private ObjectListViewEx.HotItemStyle hotItemStyle1;
        private ObjectListViewEx.FlagRendererEx flagRendererEx1;
        private System.Windows.Forms.ImageList imageList1;
        public ObjectListViewEx.ObjectListView olvList;
    }
}
