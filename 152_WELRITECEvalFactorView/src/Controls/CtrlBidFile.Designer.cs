namespace WELRITEC.EvalFactor.View.Controls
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
            this.treeRenderer1 = new ObjectListViewEx.TreeRendererEx();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.hotItemStyle1 = new ObjectListViewEx.HotItemStyle();
            ((System.ComponentModel.ISupportInitialize)(this.tlvBidFile)).BeginInit();
            this.SuspendLayout();
            // 
            // tlvBidFile
            // 
            this.tlvBidFile.AllColumns.Add(this.olvColName);
            this.tlvBidFile.AllowSelectNullItem = false;
            this.tlvBidFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(249)))), ((int)(((byte)(251)))));
            this.tlvBidFile.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tlvBidFile.CellEditUseWholeCell = false;
            this.tlvBidFile.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColName});
            this.tlvBidFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlvBidFile.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tlvBidFile.FullRowSelect = true;
            this.tlvBidFile.GridLineStyle.HasBottomLine = false;
            this.tlvBidFile.GridLineStyle.HasLeftLine = false;
            this.tlvBidFile.GridLineStyle.HasRightLine = false;
            this.tlvBidFile.GridLineStyle.HasTopLine = false;
            this.tlvBidFile.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.tlvBidFile.HideSelection = false;
            this.tlvBidFile.Location = new System.Drawing.Point(0, 0);
            this.tlvBidFile.Name = "tlvBidFile";
            this.tlvBidFile.RowHeight = 35;
            this.tlvBidFile.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            this.tlvBidFile.SelectedForeColor = System.Drawing.Color.Black;
            this.tlvBidFile.ShowGroups = false;
            this.tlvBidFile.ShowItemToolTips = true;
            this.tlvBidFile.Size = new System.Drawing.Size(308, 349);
            this.tlvBidFile.TabIndex = 0;
            this.tlvBidFile.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            this.tlvBidFile.UnfocusedSelectedForeColor = System.Drawing.Color.Black;
            this.tlvBidFile.UseCellFormatEvents = true;
            this.tlvBidFile.UseCompatibleStateImageBehavior = false;
            this.tlvBidFile.View = System.Windows.Forms.View.Details;
            this.tlvBidFile.VirtualMode = true;
            this.tlvBidFile.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.tlvBidFile_CellOver);
            this.tlvBidFile.SelectionChanged += new System.EventHandler(this.tlvBidFile_SelectionChanged);
            this.tlvBidFile.BeforeSelectedIndexChanged += new ObjectListViewEx.ObjectListView.BeforeSelectedIndexChangeEventHandler(this.tlvBidFile_BeforeSelectedIndexChanged);
            // 
            // olvColName
            // 
            this.olvColName.AspectName = "Name";
            this.olvColName.FillsFreeSpace = true;
            this.olvColName.ForeColor = System.Drawing.Color.Empty;
            this.olvColName.Width = 200;
            // 
            // treeRenderer1
            // 
            this.treeRenderer1.FillTwoBackColor = true;
            this.treeRenderer1.IsShowGlyphs = true;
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
            this.imageList1.Images.SetKeyName(0, "Bill.png");
            this.imageList1.Images.SetKeyName(1, "BusinessFile.png");
            this.imageList1.Images.SetKeyName(2, "EconomyFile.png");
            this.imageList1.Images.SetKeyName(3, "TechFile.png");
            this.imageList1.Images.SetKeyName(4, "jpg.png");
            this.imageList1.Images.SetKeyName(5, "png.png");
            this.imageList1.Images.SetKeyName(6, "EnterpriseQualification.png");
            this.imageList1.Images.SetKeyName(7, "doc.png");
            this.imageList1.Images.SetKeyName(8, "ppt.png");
            this.imageList1.Images.SetKeyName(9, "pdf.png");
            this.imageList1.Images.SetKeyName(10, "excel.png");
            this.imageList1.Images.SetKeyName(11, "NotImportFile.png");
            this.imageList1.Images.SetKeyName(12, "TreeCategory.png");
            this.imageList1.Images.SetKeyName(13, "bidAttacedTable.png");
            this.imageList1.Images.SetKeyName(14, "EnterpriseQualification.png");
            this.imageList1.Images.SetKeyName(15, "price.png");
            this.imageList1.Images.SetKeyName(16, "File.png");
            this.imageList1.Images.SetKeyName(17, "Attachment.png");
            this.imageList1.Images.SetKeyName(18, "dwg.png");
            this.imageList1.Images.SetKeyName(19, "zip.png");
            this.imageList1.Images.SetKeyName(20, "sp.png");
            // 
            // hotItemStyle1
            // 
            this.hotItemStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(230)))), ((int)(((byte)(250)))));
            this.hotItemStyle1.ForeColor = System.Drawing.Color.Black;
            // 
            // CtrlBidFile
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tlvBidFile);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "CtrlBidFile";
            this.Size = new System.Drawing.Size(308, 349);
            ((System.ComponentModel.ISupportInitialize)(this.tlvBidFile)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ObjectListViewEx.TreeListView tlvBidFile;
        private ObjectListViewEx.OLVColumn olvColName;
        private ObjectListViewEx.TreeRendererEx treeRenderer1;
        private System.Windows.Forms.ImageList imageList1;
        private ObjectListViewEx.HotItemStyle hotItemStyle1;
    }
}
