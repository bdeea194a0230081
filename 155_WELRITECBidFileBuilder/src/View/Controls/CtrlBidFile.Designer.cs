namespace WELRITEC.BidFileBuilder.View.Controls
{
    partial class CtrlBidFile
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ObjectListViewEx.TreeListView tlvBidFile;
        private ObjectListViewEx.OLVColumn olvColName;
        private ObjectListViewEx.OLVColumn olvColImportOrDel;
        private ObjectListViewEx.TreeRendererEx treeRenderer1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ContextMenuStrip cmsRightClick;
        private System.Windows.Forms.ToolStripMenuItem tsmRename;
        private Comm.Controls.VCL.LabelRound lblTip;
        private System.Windows.Forms.ToolStripMenuItem tsmUp;
        private System.Windows.Forms.ToolStripMenuItem tsmDown;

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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlBidFile));
            this.tlvBidFile = new ObjectListViewEx.TreeListView();
            this.olvColName = new ObjectListViewEx.OLVColumn();
            this.olvColImportOrDel = new ObjectListViewEx.OLVColumn();
            this.treeRenderer1 = new ObjectListViewEx.TreeRendererEx();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.cmsRightClick = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmRename = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmUp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDown = new System.Windows.Forms.ToolStripMenuItem();
            this.lblTip = new Comm.Controls.VCL.LabelRound();
            ((System.ComponentModel.ISupportInitialize)(this.tlvBidFile)).BeginInit();
            this.cmsRightClick.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlvBidFile
            // 
            this.tlvBidFile.AllColumns.Add(this.olvColName);
            this.tlvBidFile.AllColumns.Add(this.olvColImportOrDel);
            this.tlvBidFile.AllowSelectNullItem = false;
            this.tlvBidFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tlvBidFile.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tlvBidFile.CellEditUseWholeCell = false;
            this.tlvBidFile.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColName,
            this.olvColImportOrDel});
            this.tlvBidFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlvBidFile.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tlvBidFile.FullRowSelect = true;
            this.tlvBidFile.GridLineStyle.HasBottomLine = false;
            this.tlvBidFile.GridLineStyle.HasLeftLine = false;
            this.tlvBidFile.GridLineStyle.HasRightLine = false;
            this.tlvBidFile.GridLineStyle.HasTopLine = false;
            this.tlvBidFile.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.tlvBidFile.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.tlvBidFile.HideSelection = false;
            this.tlvBidFile.IsSimpleDragSource = true;
            this.tlvBidFile.IsSimpleDropSink = true;
            this.tlvBidFile.Location = new System.Drawing.Point(0, 0);
            this.tlvBidFile.MultiSelect = false;
            this.tlvBidFile.Name = "tlvBidFile";
            this.tlvBidFile.RowHeight = 35;
            this.tlvBidFile.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(230)))), ((int)(((byte)(250)))));
            this.tlvBidFile.SelectedForeColor = System.Drawing.Color.Black;
            this.tlvBidFile.ShowGroups = false;
            this.tlvBidFile.ShowImagesOnSubItems = true;
            this.tlvBidFile.ShowItemToolTips = true;
            this.tlvBidFile.Size = new System.Drawing.Size(397, 409);
            this.tlvBidFile.TabIndex = 0;
            this.tlvBidFile.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(230)))), ((int)(((byte)(250)))));
            this.tlvBidFile.UnfocusedSelectedForeColor = System.Drawing.Color.Black;
            this.tlvBidFile.UseCellFormatEvents = true;
            this.tlvBidFile.UseCompatibleStateImageBehavior = false;
            this.tlvBidFile.View = System.Windows.Forms.View.Details;
            this.tlvBidFile.VirtualMode = true;
            this.tlvBidFile.CellEditFinishing += new ObjectListViewEx.CellEditEventHandler(this.tlvBidFile_CellEditFinishing);
            this.tlvBidFile.CellEditStarting += new ObjectListViewEx.CellEditEventHandler(this.tlvBidFile_CellEditStarting);
            this.tlvBidFile.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.tlvBidFile_CellClick);
            this.tlvBidFile.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.tlvBidFile_CellOver);
            this.tlvBidFile.CellToolTipShowing += new System.EventHandler<ObjectListViewEx.ToolTipShowingEventArgs>(this.tlvBidFile_CellToolTipShowing);
            this.tlvBidFile.FormatCell += new System.EventHandler<ObjectListViewEx.FormatCellEventArgs>(this.tlvBidFile_FormatCell);
            this.tlvBidFile.BeforeSelectedIndexChanged += new ObjectListViewEx.ObjectListView.BeforeSelectedIndexChangeEventHandler(this.tlvBidFile_BeforeSelectedIndexChanged);
            this.tlvBidFile.ItemActivate += new System.EventHandler(this.tlvBidFile_ItemActivate);
            this.tlvBidFile.SelectedIndexChanged += new System.EventHandler(this.tlvBidFile_SelectedIndexChanged);
            this.tlvBidFile.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tlvBidFile_MouseClick);
            this.tlvBidFile.MouseLeave += new System.EventHandler(this.tlvBidFile_MouseLeave);
            // 
            // olvColName
            // 
            this.olvColName.AspectName = "Name";
            this.olvColName.FillsFreeSpace = true;
            this.olvColName.ForeColor = System.Drawing.Color.Empty;
            this.olvColName.Width = 200;
            // 
            // olvColImportOrDel
            // 
            this.olvColImportOrDel.ForeColor = System.Drawing.Color.Empty;
            this.olvColImportOrDel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvColImportOrDel.Width = 45;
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
            this.imageList1.Images.SetKeyName(13, "EnterpriseQualification.png");
            this.imageList1.Images.SetKeyName(14, "bidAttacedTable.png");
            this.imageList1.Images.SetKeyName(15, "TreeCategory.png");
            this.imageList1.Images.SetKeyName(16, "NotImportFile.png");
            this.imageList1.Images.SetKeyName(17, "price.png");
            this.imageList1.Images.SetKeyName(18, "File.png");
            this.imageList1.Images.SetKeyName(19, "Attachment.png");
            this.imageList1.Images.SetKeyName(20, "dwg.png");
            this.imageList1.Images.SetKeyName(21, "zip.png");
            this.imageList1.Images.SetKeyName(22, "ppt.png");
            this.imageList1.Images.SetKeyName(23, "sp.png");
            // 
            // cmsRightClick
            // 
            this.cmsRightClick.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmsRightClick.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsRightClick.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmRename,
            this.tsmUp,
            this.tsmDown});
            this.cmsRightClick.Name = "cmsRightClick";
            this.cmsRightClick.Size = new System.Drawing.Size(122, 82);
            // 
            // tsmRename
            // 
            this.tsmRename.Image = global::WELRITEC.BidFileBuilder.Properties.Resources.rename;
            this.tsmRename.Name = "tsmRename";
            this.tsmRename.Size = new System.Drawing.Size(121, 26);
            this.tsmRename.Text = "重命名";
            this.tsmRename.Click += new System.EventHandler(this.tsmRename_Click);
            // 
            // tsmUp
            // 
            this.tsmUp.Image = global::WELRITEC.BidFileBuilder.Properties.Resources.up;
            this.tsmUp.Name = "tsmUp";
            this.tsmUp.Size = new System.Drawing.Size(121, 26);
            this.tsmUp.Text = "上移";
            this.tsmUp.Click += new System.EventHandler(this.tsmUp_Click);
            // 
            // tsmDown
            // 
            this.tsmDown.Image = global::WELRITEC.BidFileBuilder.Properties.Resources.down;
            this.tsmDown.Name = "tsmDown";
            this.tsmDown.Size = new System.Drawing.Size(121, 26);
            this.tsmDown.Text = "下移";
            this.tsmDown.Click += new System.EventHandler(this.tsmDown_Click);
            // 
            // lblTip
            // 
            this.lblTip.AutoSize = true;
            this.lblTip.BorderColor = System.Drawing.Color.SkyBlue;
            this.lblTip.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTip.Location = new System.Drawing.Point(8, 8);
            this.lblTip.Name = "lblTip";
            this.lblTip.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblTip.Size = new System.Drawing.Size(101, 20);
            this.lblTip.TabIndex = 1;
            this.lblTip.Text = "labelRound1";
            this.lblTip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTip.Visible = false;
            // 
            // CtrlBidFile
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.Controls.Add(this.tlvBidFile);
            this.Controls.Add(this.lblTip);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "CtrlBidFile";
            this.Size = new System.Drawing.Size(397, 409);
            ((System.ComponentModel.ISupportInitialize)(this.tlvBidFile)).EndInit();
            this.cmsRightClick.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
