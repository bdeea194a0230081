namespace WELRITEC.BidFileBuilder.View.Controls
{
    partial class CtrlBidFile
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlBidFile));
            this.tlvBidFile = new ObjectListViewEx.TreeListView();
            this.olvColName = new ObjectListViewEx.OLVColumn();
            this.olvColFileSize = new ObjectListViewEx.OLVColumn();
            this.olvColImportOrDel = new ObjectListViewEx.OLVColumn();
            this.treeRenderer1 = new ObjectListViewEx.TreeRendererEx();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.cmsRightClick = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.delSelectFile = new System.Windows.Forms.ToolStripMenuItem();
            this.lblTip = new Comm.Controls.VCL.LabelRound();
            ((System.ComponentModel.ISupportInitialize)(this.tlvBidFile)).BeginInit();
            this.cmsRightClick.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlvBidFile
            // 
            this.tlvBidFile.AllColumns.Add(this.olvColName);
            this.tlvBidFile.AllColumns.Add(this.olvColFileSize);
            this.tlvBidFile.AllColumns.Add(this.olvColImportOrDel);
            this.tlvBidFile.AllowSelectNullItem = false;
            this.tlvBidFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tlvBidFile.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tlvBidFile.CellEditUseWholeCell = false;
            this.tlvBidFile.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColName,
            this.olvColFileSize,
            this.olvColImportOrDel});
            this.tlvBidFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlvBidFile.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tlvBidFile.FullRowSelect = true;
            this.tlvBidFile.GridLineStyle.HasBottomLine = false;
            this.tlvBidFile.GridLineStyle.HasLeftLine = false;
            this.tlvBidFile.GridLineStyle.HasRightLine = false;
            this.tlvBidFile.GridLineStyle.HasTopLine = false;
            this.tlvBidFile.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.tlvBidFile.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.tlvBidFile.HideSelection = false;
            this.tlvBidFile.Location = new System.Drawing.Point(0, 0);
            this.tlvBidFile.MultiSelect = false;
            this.tlvBidFile.Name = "tlvBidFile";
            this.tlvBidFile.RowHeight = 35;
            this.tlvBidFile.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(230)))), ((int)(((byte)(250)))));
            this.tlvBidFile.SelectedForeColor = System.Drawing.Color.Black;
            this.tlvBidFile.ShowGroups = false;
            this.tlvBidFile.ShowImagesOnSubItems = true;
            this.tlvBidFile.Size = new System.Drawing.Size(397, 409);
            this.tlvBidFile.TabIndex = 0;
            this.tlvBidFile.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(230)))), ((int)(((byte)(250)))));
            this.tlvBidFile.UnfocusedSelectedForeColor = System.Drawing.Color.Black;
            this.tlvBidFile.UseCellFormatEvents = true;
            this.tlvBidFile.UseCompatibleStateImageBehavior = false;
            this.tlvBidFile.View = System.Windows.Forms.View.Details;
            this.tlvBidFile.VirtualMode = true;
            this.tlvBidFile.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.tlvBidFile_CellClick);
            this.tlvBidFile.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.tlvBidFile_CellOver);
            this.tlvBidFile.CellRightClick += new System.EventHandler<ObjectListViewEx.CellRightClickEventArgs>(this.tlvBidFile_CellRightClick);
            this.tlvBidFile.FormatCell += new System.EventHandler<ObjectListViewEx.FormatCellEventArgs>(this.tlvBidFile_FormatCell);
            this.tlvBidFile.SelectionChanged += new System.EventHandler(this.tlvBidFile_SelectionChanged);
            this.tlvBidFile.ItemActivate += new System.EventHandler(this.tlvBidFile_ItemActivate);
            this.tlvBidFile.MouseLeave += new System.EventHandler(this.tlvBidFile_MouseLeave);
            // 
            // olvColName
            // 
            this.olvColName.AspectName = "Name";
            this.olvColName.FillsFreeSpace = true;
            this.olvColName.Width = 200;
            // 
            // olvColFileSize
            // 
            this.olvColFileSize.AspectName = "FileSizeShowStr";
            this.olvColFileSize.Width = 80;
            // 
            // olvColImportOrDel
            // 
            this.olvColImportOrDel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // treeRenderer1
            // 
            this.treeRenderer1.FillTwoBackColor = true;
            this.treeRenderer1.IsShowGlyphs = false;
            this.treeRenderer1.IsShowLines = false;
            this.treeRenderer1.LittleRectangleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(133)))), ((int)(((byte)(249)))));
            this.treeRenderer1.LittleRectangleWidth = 5;
            this.treeRenderer1.UseTriangles = false;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "addFiles.png");
            this.imageList1.Images.SetKeyName(1, "Category.png");
            this.imageList1.Images.SetKeyName(2, "doc.png");
            this.imageList1.Images.SetKeyName(3, "excel.png");
            this.imageList1.Images.SetKeyName(4, "jpg.png");
            this.imageList1.Images.SetKeyName(5, "pdf.png");
            this.imageList1.Images.SetKeyName(6, "png.png");
            this.imageList1.Images.SetKeyName(7, "Add.png");
            this.imageList1.Images.SetKeyName(8, "bidFileDelete.png");
            this.imageList1.Images.SetKeyName(9, "EnterpriseQualification.png");
            this.imageList1.Images.SetKeyName(10, "Import.png");
            this.imageList1.Images.SetKeyName(11, "Bill.png");
            this.imageList1.Images.SetKeyName(12, "BusinessFile.png");
            this.imageList1.Images.SetKeyName(13, "EconomyFile.png");
            this.imageList1.Images.SetKeyName(14, "TechFile.png");
            // 
            // cmsRightClick
            // 
            this.cmsRightClick.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmsRightClick.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.delSelectFile});
            this.cmsRightClick.Name = "cmsRightClick";
            this.cmsRightClick.Size = new System.Drawing.Size(125, 26);
            // 
            // delSelectFile
            // 
            this.delSelectFile.Name = "delSelectFile";
            this.delSelectFile.Size = new System.Drawing.Size(124, 22);
            this.delSelectFile.Text = "删除文件";
            this.delSelectFile.Click += new System.EventHandler(this.delSelectFile_Click);
            // 
            // lblTip
            // 
            this.lblTip.AutoSize = true;
            this.lblTip.BorderColor = System.Drawing.Color.SkyBlue;
            this.lblTip.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTip.Location = new System.Drawing.Point(8, 8);
            this.lblTip.Name = "lblTip";
            this.lblTip.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblTip.Size = new System.Drawing.Size(95, 20);
            this.lblTip.TabIndex = 1;
            this.lblTip.Text = "labelRound1";
            this.lblTip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTip.Visible = false;
            // 
            // CtrlBidFile
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.tlvBidFile);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "CtrlBidFile";
            this.Size = new System.Drawing.Size(397, 409);
            ((System.ComponentModel.ISupportInitialize)(this.tlvBidFile)).EndInit();
            this.cmsRightClick.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private ObjectListViewEx.TreeListView tlvBidFile;
        private ObjectListViewEx.OLVColumn olvColName;
        private ObjectListViewEx.OLVColumn olvColFileSize;
        private ObjectListViewEx.OLVColumn olvColImportOrDel;
        private ObjectListViewEx.TreeRendererEx treeRenderer1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ContextMenuStrip cmsRightClick;
        private System.Windows.Forms.ToolStripMenuItem delSelectFile;
        private Comm.Controls.VCL.LabelRound lblTip;
    }
}
