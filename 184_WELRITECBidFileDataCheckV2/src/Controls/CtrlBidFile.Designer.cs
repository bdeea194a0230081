namespace WELRITEC.BidFileDataCheckV2.Controls
{
    partial class CtrlBidFile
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlBidFile));
            this.pnl_BidFileTree = new System.Windows.Forms.Panel();
            this.tlvBidFile = new ObjectListViewEx.TreeListView();
            this.olvItemName = new ObjectListViewEx.OLVColumn();
            this.olvResult = new ObjectListViewEx.OLVColumn();
            this.treeRenderer1 = new ObjectListViewEx.TreeRendererEx();
            this.headerFormatStyle1 = new ObjectListViewEx.HeaderFormatStyle();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnlBidfileHeader = new CtrlCheckHead();
            this.pnl_BidFileTree.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlvBidFile)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl_BidFileTree
            // 
            this.pnl_BidFileTree.Controls.Add(this.tlvBidFile);
            this.pnl_BidFileTree.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_BidFileTree.Location = new System.Drawing.Point(0, 40);
            this.pnl_BidFileTree.Margin = new System.Windows.Forms.Padding(0);
            this.pnl_BidFileTree.Name = "pnl_BidFileTree";
            this.pnl_BidFileTree.Size = new System.Drawing.Size(768, 208);
            this.pnl_BidFileTree.TabIndex = 113;
            // 
            // tlvBidFile
            // 
            this.tlvBidFile.AllColumns.Add(this.olvItemName);
            this.tlvBidFile.AllColumns.Add(this.olvResult);
            this.tlvBidFile.AllowSelectNullItem = false;
            this.tlvBidFile.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tlvBidFile.CellEditUseWholeCell = false;
            this.tlvBidFile.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvItemName,
            this.olvResult});
            this.tlvBidFile.Cursor = System.Windows.Forms.Cursors.Default;
            this.tlvBidFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlvBidFile.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.tlvBidFile.HideSelection = false;
            this.tlvBidFile.Location = new System.Drawing.Point(0, 0);
            this.tlvBidFile.Name = "tlvBidFile";
            this.tlvBidFile.OwnerDrawnHeader = true;
            this.tlvBidFile.ShowGroups = false;
            this.tlvBidFile.Size = new System.Drawing.Size(768, 208);
            this.tlvBidFile.TabIndex = 0;
            this.tlvBidFile.UseCellFormatEvents = true;
            this.tlvBidFile.UseCompatibleStateImageBehavior = false;
            this.tlvBidFile.View = System.Windows.Forms.View.Details;
            this.tlvBidFile.VirtualMode = true;
            this.tlvBidFile.FormatCell += new System.EventHandler<ObjectListViewEx.FormatCellEventArgs>(this.tlvBidFile_FormatCell);
            // 
            // olvItemName
            // 
            this.olvItemName.AspectName = "ItemName";
            this.olvItemName.ForeColor = System.Drawing.Color.Empty;
            this.olvItemName.Width = 255;
            // 
            // olvResult
            // 
            this.olvResult.AspectName = "CheckResult";
            this.olvResult.FillsFreeSpace = true;
            this.olvResult.ForeColor = System.Drawing.Color.Empty;
            // 
            // treeRenderer1
            // 
            this.treeRenderer1.FillTwoBackColor = false;
            this.treeRenderer1.IsShowGlyphs = false;
            this.treeRenderer1.IsShowLines = false;
            this.treeRenderer1.LittleRectangleBackColor = System.Drawing.Color.Empty;
            this.treeRenderer1.LittleRectangleWidth = 0;
            this.treeRenderer1.Offset = new System.Drawing.Size(3, 0);
            this.treeRenderer1.UseTriangles = false;
            // 
            // headerFormatStyle1
            // 
            this.headerFormatStyle1.Hot = headerStateStyle1;
            this.headerFormatStyle1.Normal = headerStateStyle2;
            this.headerFormatStyle1.Pressed = headerStateStyle3;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "addFiles.png");
            this.imageList1.Images.SetKeyName(1, "doc.png");
            this.imageList1.Images.SetKeyName(2, "excel.png");
            this.imageList1.Images.SetKeyName(3, "jpg.png");
            this.imageList1.Images.SetKeyName(4, "pdf.png");
            this.imageList1.Images.SetKeyName(5, "png.png");
            this.imageList1.Images.SetKeyName(6, "Add.png");
            this.imageList1.Images.SetKeyName(7, "bidFileDelete.png");
            this.imageList1.Images.SetKeyName(8, "Import.png");
            this.imageList1.Images.SetKeyName(9, "Bill.png");
            this.imageList1.Images.SetKeyName(10, "BusinessFile.png");
            this.imageList1.Images.SetKeyName(11, "EconomyFile.png");
            this.imageList1.Images.SetKeyName(12, "TechFile.png");
            this.imageList1.Images.SetKeyName(13, "NotImportFile.png");
            this.imageList1.Images.SetKeyName(14, "TreeCategory.png");
            this.imageList1.Images.SetKeyName(15, "file1.png");
            this.imageList1.Images.SetKeyName(16, "hint.png");
            this.imageList1.Images.SetKeyName(17, "right.png");
            this.imageList1.Images.SetKeyName(18, "warning.png");
            this.imageList1.Images.SetKeyName(19, "EnterpriseQualification.png");
            this.imageList1.Images.SetKeyName(20, "bidAttacedTable.png");
            this.imageList1.Images.SetKeyName(21, "price.png");
            this.imageList1.Images.SetKeyName(22, "ppt.png");
            this.imageList1.Images.SetKeyName(23, "zip.png");
            this.imageList1.Images.SetKeyName(24, "dwg.png");
            this.imageList1.Images.SetKeyName(25, "sp.png");
            // 
            // pnlBidfileHeader
            // 
            this.pnlBidfileHeader.CheckItemName = "01投标文件";
            this.pnlBidfileHeader.CheckResult = "";
            this.pnlBidfileHeader.CheckResultForceColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.pnlBidfileHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBidfileHeader.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlBidfileHeader.IsResultWarning = false;
            this.pnlBidfileHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlBidfileHeader.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlBidfileHeader.Name = "pnlBidfileHeader";
            this.pnlBidfileHeader.Size = new System.Drawing.Size(768, 40);
            this.pnlBidfileHeader.TabIndex = 0;
            this.pnlBidfileHeader.EventShowOrHideDetails += new CtrlCheckHead.ShowOrHideDetails(this.ctrlCheckHead1_EventShowOrHideDetails);
            // 
            // CtrlBidFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnl_BidFileTree);
            this.Controls.Add(this.pnlBidfileHeader);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CtrlBidFile";
            this.Size = new System.Drawing.Size(768, 248);
            this.pnl_BidFileTree.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlvBidFile)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CtrlCheckHead pnlBidfileHeader;
        private System.Windows.Forms.Panel pnl_BidFileTree;
        private ObjectListViewEx.TreeListView tlvBidFile;
        private ObjectListViewEx.OLVColumn olvItemName;
        private ObjectListViewEx.OLVColumn olvResult;
        private ObjectListViewEx.TreeRendererEx treeRenderer1;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle1;
        private System.Windows.Forms.ImageList imageList1;
    }
}
