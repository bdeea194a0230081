namespace WELRITEC.BiddingAndProcurementProject.Views.Controls.NonTenderProjectNavi
{
    partial class CtrlNavi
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlNavi));
            this.tlvCategory = new ObjectListViewEx.TreeListView();
            this.colName = new ObjectListViewEx.OLVColumn();
            this.colCount = new ObjectListViewEx.OLVColumn();
            this.treeRendererCategory = new ObjectListViewEx.TreeRendererEx();
            this.imgListCategory = new System.Windows.Forms.ImageList(this.components);
            this.hotItemStyle1 = new ObjectListViewEx.HotItemStyle();
            ((System.ComponentModel.ISupportInitialize)(this.tlvCategory)).BeginInit();
            this.SuspendLayout();
            // 
            // tlvCategory
            // 
            this.tlvCategory.AllColumns.Add(this.colName);
            this.tlvCategory.AllColumns.Add(this.colCount);
            this.tlvCategory.AllowSelectNullItem = false;
            this.tlvCategory.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tlvCategory.CellEditUseWholeCell = false;
            this.tlvCategory.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colCount});
            this.tlvCategory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlvCategory.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.tlvCategory.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.tlvCategory.FullRowSelect = true;
            this.tlvCategory.GridLineStyle.HasLeftLine = false;
            this.tlvCategory.GridLineStyle.HasRightLine = false;
            this.tlvCategory.GridLineStyle.HasTopLine = false;
            this.tlvCategory.GridLineStyle.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.tlvCategory.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.tlvCategory.HideSelection = false;
            this.tlvCategory.Location = new System.Drawing.Point(0, 0);
            this.tlvCategory.MultiSelect = false;
            this.tlvCategory.Name = "tlvCategory";
            this.tlvCategory.RowHeight = 40;
            this.tlvCategory.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(242)))), ((int)(((byte)(243)))));
            this.tlvCategory.SelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.tlvCategory.ShowGroups = false;
            this.tlvCategory.ShowImagesOnSubItems = true;
            this.tlvCategory.Size = new System.Drawing.Size(437, 509);
            this.tlvCategory.TabIndex = 1;
            this.tlvCategory.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(242)))), ((int)(((byte)(243)))));
            this.tlvCategory.UnfocusedSelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.tlvCategory.UseCellFormatEvents = true;
            this.tlvCategory.UseCompatibleStateImageBehavior = false;
            this.tlvCategory.View = System.Windows.Forms.View.Details;
            this.tlvCategory.VirtualMode = true;
            this.tlvCategory.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.tlvCategory_CellClick);
            this.tlvCategory.BeforeSelectedIndexChanged += new ObjectListViewEx.ObjectListView.BeforeSelectedIndexChangeEventHandler(this.tlvCategory_BeforeSelectedIndexChanged);
            // 
            // colName
            // 
            this.colName.AspectName = "NaviName";
            this.colName.FillsFreeSpace = true;
            this.colName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            // 
            // colCount
            // 
            this.colCount.AspectName = "Count";
            this.colCount.ForeColor = System.Drawing.Color.Empty;
            this.colCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // treeRendererCategory
            // 
            this.treeRendererCategory.FillTwoBackColor = true;
            this.treeRendererCategory.IsShowGlyphs = false;
            this.treeRendererCategory.IsShowLines = false;
            this.treeRendererCategory.LittleRectangleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.treeRendererCategory.LittleRectangleWidth = 5;
            this.treeRendererCategory.Offset = new System.Drawing.Size(3, 0);
            this.treeRendererCategory.UseTriangles = false;
            // 
            // imgListCategory
            // 
            this.imgListCategory.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListCategory.ImageStream")));
            this.imgListCategory.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListCategory.Images.SetKeyName(0, "Can.png");
            this.imgListCategory.Images.SetKeyName(1, "Change.png");
            this.imgListCategory.Images.SetKeyName(2, "CompetitiveNegotiation.png");
            this.imgListCategory.Images.SetKeyName(3, "Inquiry.png");
            this.imgListCategory.Images.SetKeyName(4, "Order.png");
            this.imgListCategory.Images.SetKeyName(5, "SingleSource.png");
            this.imgListCategory.Images.SetKeyName(6, "Finish.png");
            this.imgListCategory.Images.SetKeyName(7, "OnProcess.png");
            this.imgListCategory.Images.SetKeyName(8, "Recent.png");
            // 
            // hotItemStyle1
            // 
            this.hotItemStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.hotItemStyle1.ForeColor = System.Drawing.Color.Black;
            // 
            // CtrlNavi
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tlvCategory);
            this.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Name = "CtrlNavi";
            this.Size = new System.Drawing.Size(437, 509);
            ((System.ComponentModel.ISupportInitialize)(this.tlvCategory)).EndInit();
            this.ResumeLayout(false);
        }

        private ObjectListViewEx.TreeListView tlvCategory;
        private ObjectListViewEx.OLVColumn colName;
        private ObjectListViewEx.OLVColumn colCount;
        private ObjectListViewEx.TreeRendererEx treeRendererCategory;
        private System.Windows.Forms.ImageList imgListCategory;
        private ObjectListViewEx.HotItemStyle hotItemStyle1;
    }
}
