namespace WELRITEC.SecondPrice
{
    partial class FrmView
    {
        /// <summary>
        /// 必需的设计器变量。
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmView));
            this.tlv_Navigation = new ObjectListViewEx.TreeListView();
            this.olvColName = new ObjectListViewEx.OLVColumn();
            this.pnl_Edit = new System.Windows.Forms.Panel();
            this.pnl_Top = new System.Windows.Forms.Panel();
            this.labTitle = new System.Windows.Forms.Label();
            this.treeRenderer1 = new ObjectListViewEx.TreeRendererEx();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pnl_left = new System.Windows.Forms.Panel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tlv_Navigation)).BeginInit();
            this.pnl_Top.SuspendLayout();
            this.panelEx3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.pnl_left.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlv_Navigation
            // 
            this.tlv_Navigation.AllColumns.Add(this.olvColName);
            this.tlv_Navigation.AllowSelectNullItem = false;
            this.tlv_Navigation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tlv_Navigation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tlv_Navigation.CellEditUseWholeCell = false;
            this.tlv_Navigation.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColName});
            this.tlv_Navigation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlv_Navigation.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tlv_Navigation.FullRowSelect = true;
            this.tlv_Navigation.GridLineStyle.HasBottomLine = false;
            this.tlv_Navigation.GridLineStyle.HasLeftLine = false;
            this.tlv_Navigation.GridLineStyle.HasRightLine = false;
            this.tlv_Navigation.GridLineStyle.HasTopLine = false;
            this.tlv_Navigation.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.tlv_Navigation.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.tlv_Navigation.HideSelection = false;
            this.tlv_Navigation.IsSimpleDragSource = true;
            this.tlv_Navigation.IsSimpleDropSink = true;
            this.tlv_Navigation.Location = new System.Drawing.Point(5, 50);
            this.tlv_Navigation.Margin = new System.Windows.Forms.Padding(4);
            this.tlv_Navigation.MinimumSize = new System.Drawing.Size(220, 693);
            this.tlv_Navigation.MultiSelect = false;
            this.tlv_Navigation.Name = "tlv_Navigation";
            this.tlv_Navigation.RowHeight = 35;
            this.tlv_Navigation.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(230)))), ((int)(((byte)(250)))));
            this.tlv_Navigation.SelectedForeColor = System.Drawing.Color.Black;
            this.tlv_Navigation.ShowGroups = false;
            this.tlv_Navigation.ShowImagesOnSubItems = true;
            this.tlv_Navigation.Size = new System.Drawing.Size(310, 701);
            this.tlv_Navigation.TabIndex = 1;
            this.tlv_Navigation.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(230)))), ((int)(((byte)(250)))));
            this.tlv_Navigation.UnfocusedSelectedForeColor = System.Drawing.Color.Black;
            this.tlv_Navigation.UseCellFormatEvents = true;
            this.tlv_Navigation.UseCompatibleStateImageBehavior = false;
            this.tlv_Navigation.View = System.Windows.Forms.View.Details;
            this.tlv_Navigation.VirtualMode = true;
            this.tlv_Navigation.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.tlv_Navigation_CellClick);
            this.tlv_Navigation.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.tlv_Navigation_CellOver);
            this.tlv_Navigation.CellToolTipShowing += new System.EventHandler<ObjectListViewEx.ToolTipShowingEventArgs>(this.tlv_Navigation_CellToolTipShowing);
            this.tlv_Navigation.HeaderToolTipShowing += new System.EventHandler<ObjectListViewEx.ToolTipShowingEventArgs>(this.tlv_Navigation_HeaderToolTipShowing);
            this.tlv_Navigation.ItemActivate += new System.EventHandler(this.tlv_Navigation_ItemActivate);
            this.tlv_Navigation.SelectedIndexChanged += new System.EventHandler(this.tlv_Navigation_SelectedIndexChanged);
            // 
            // olvColName
            // 
            this.olvColName.AspectName = "Name";
            this.olvColName.FillsFreeSpace = true;
            this.olvColName.ForeColor = System.Drawing.Color.Empty;
            // 
            // pnl_Edit
            // 
            this.pnl_Edit.BackColor = System.Drawing.Color.White;
            this.pnl_Edit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Edit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnl_Edit.Location = new System.Drawing.Point(321, 76);
            this.pnl_Edit.Margin = new System.Windows.Forms.Padding(4);
            this.pnl_Edit.Name = "pnl_Edit";
            this.pnl_Edit.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.pnl_Edit.Size = new System.Drawing.Size(984, 751);
            this.pnl_Edit.TabIndex = 2;
            // 
            // pnl_Top
            // 
            this.pnl_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(242)))), ((int)(((byte)(250)))));
            this.pnl_Top.Controls.Add(this.labTitle);
            this.pnl_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Top.Location = new System.Drawing.Point(1, 30);
            this.pnl_Top.Margin = new System.Windows.Forms.Padding(4);
            this.pnl_Top.Name = "pnl_Top";
            this.pnl_Top.Size = new System.Drawing.Size(1304, 46);
            this.pnl_Top.TabIndex = 0;
            // 
            // labTitle
            // 
            this.labTitle.AutoEllipsis = true;
            this.labTitle.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labTitle.Location = new System.Drawing.Point(20, 8);
            this.labTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(161, 30);
            this.labTitle.TabIndex = 46;
            this.labTitle.Text = "第十二轮报价";
            this.labTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // treeRenderer1
            // 
            this.treeRenderer1.FillTwoBackColor = true;
            this.treeRenderer1.IsShowGlyphs = false;
            this.treeRenderer1.IsShowLines = false;
            this.treeRenderer1.LittleRectangleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(133)))), ((int)(((byte)(249)))));
            this.treeRenderer1.LittleRectangleWidth = 5;
            this.treeRenderer1.Offset = new System.Drawing.Size(3, 0);
            this.treeRenderer1.UseTriangles = false;
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx3.Controls.Add(this.pictureBox3);
            this.panelEx3.Controls.Add(this.label3);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx3.Location = new System.Drawing.Point(5, 0);
            this.panelEx3.Margin = new System.Windows.Forms.Padding(4);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(310, 50);
            this.panelEx3.TabIndex = 110;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::WELRITEC.SecondPrice.Properties.Resources.TopCategory;
            this.pictureBox3.Location = new System.Drawing.Point(14, 22);
            this.pictureBox3.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(16, 16);
            this.pictureBox3.TabIndex = 1;
            this.pictureBox3.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label3.Location = new System.Drawing.Point(34, 21);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 17);
            this.label3.TabIndex = 0;
            this.label3.Text = "报价文件构成";
            // 
            // pnl_left
            // 
            this.pnl_left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.pnl_left.Controls.Add(this.tlv_Navigation);
            this.pnl_left.Controls.Add(this.panelEx3);
            this.pnl_left.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_left.Location = new System.Drawing.Point(1, 76);
            this.pnl_left.Margin = new System.Windows.Forms.Padding(4);
            this.pnl_left.Name = "pnl_left";
            this.pnl_left.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.pnl_left.Size = new System.Drawing.Size(320, 751);
            this.pnl_left.TabIndex = 0;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "jpg.png");
            this.imageList1.Images.SetKeyName(1, "png.png");
            this.imageList1.Images.SetKeyName(2, "Add.png");
            this.imageList1.Images.SetKeyName(3, "bidFileDelete.png");
            this.imageList1.Images.SetKeyName(4, "Import.png");
            this.imageList1.Images.SetKeyName(5, "Bill.png");
            this.imageList1.Images.SetKeyName(6, "BusinessFile.png");
            this.imageList1.Images.SetKeyName(7, "EconomyFile.png");
            this.imageList1.Images.SetKeyName(8, "TechFile.png");
            this.imageList1.Images.SetKeyName(9, "pdf.png");
            this.imageList1.Images.SetKeyName(10, "doc.png");
            this.imageList1.Images.SetKeyName(11, "excel.png");
            this.imageList1.Images.SetKeyName(12, "addFiles.png");
            this.imageList1.Images.SetKeyName(13, "zip.png");
            this.imageList1.Images.SetKeyName(14, "EnterpriseQualification.png");
            this.imageList1.Images.SetKeyName(15, "bidAttacedTable.png");
            this.imageList1.Images.SetKeyName(16, "TreeCategory.png");
            this.imageList1.Images.SetKeyName(17, "NotImportFile.png");
            this.imageList1.Images.SetKeyName(18, "price.png");
            this.imageList1.Images.SetKeyName(19, "File.png");
            // 
            // FrmView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1306, 829);
            this.Controls.Add(this.pnl_Edit);
            this.Controls.Add(this.pnl_left);
            this.Controls.Add(this.pnl_Top);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmView";
            this.Radius = 1;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "查看报价";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmSignatures_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tlv_Navigation)).EndInit();
            this.pnl_Top.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.pnl_left.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public ObjectListViewEx.TreeListView tlv_Navigation;
        private ObjectListViewEx.OLVColumn olvColName;
        private System.Windows.Forms.Panel pnl_Edit;
        private System.Windows.Forms.Panel pnl_Top;
        private ObjectListViewEx.TreeRendererEx treeRenderer1;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel pnl_left;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label labTitle;
    }
}
