namespace WELRITEC.BidFileMaker
{
    partial class FrmPRIRILORPrice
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPRIRILORPrice));
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.panel3 = new System.Windows.Forms.Panel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panelLoading = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.BidFileObjListView = new ObjectListViewEx.ObjectListView();
            this.olvTableName = new ObjectListViewEx.OLVColumn();
            this.navigationRendererEX1 = new BrightIdeasSoftware.Rendering.NavigationRendererEX();
            this.panel3.SuspendLayout();
            this.panelLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BidFileObjListView)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.ForeColor = System.Drawing.Color.White;
            this.pnlMain.Location = new System.Drawing.Point(169, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(3);
            this.pnlMain.Size = new System.Drawing.Size(886, 651);
            this.pnlMain.TabIndex = 5;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.BidFileObjListView);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.panel3.Size = new System.Drawing.Size(169, 651);
            this.panel3.TabIndex = 22;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "total");
            this.imageList1.Images.SetKeyName(1, "sub");
            // 
            // panelLoading
            // 
            this.panelLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelLoading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.panelLoading.Controls.Add(this.label9);
            this.panelLoading.Location = new System.Drawing.Point(287, 257);
            this.panelLoading.Name = "panelLoading";
            this.panelLoading.Size = new System.Drawing.Size(460, 137);
            this.panelLoading.TabIndex = 22;
            this.panelLoading.Visible = false;
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("SimSun", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Location = new System.Drawing.Point(117, 61);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(217, 14);
            this.label9.TabIndex = 23;
            this.label9.Text = "正在生成报价PDF文件，请稍等...";
            // 
            // BidFileObjListView
            // 
            this.BidFileObjListView.AllowSelectNullItem = false;
            this.BidFileObjListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.BidFileObjListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvTableName});
            this.BidFileObjListView.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BidFileObjListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BidFileObjListView.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.BidFileObjListView.ForeColor = System.Drawing.SystemColors.MenuText;
            this.BidFileObjListView.FullRowSelect = true;
            this.BidFileObjListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.BidFileObjListView.HideSelection = false;
            this.BidFileObjListView.LargeImageList = this.imageList1;
            this.BidFileObjListView.Location = new System.Drawing.Point(0, 15);
            this.BidFileObjListView.Margin = new System.Windows.Forms.Padding(0);
            this.BidFileObjListView.MinimumSize = new System.Drawing.Size(160, 0);
            this.BidFileObjListView.MultiSelect = false;
            this.BidFileObjListView.Name = "BidFileObjListView";
            this.BidFileObjListView.OwnerDraw = true;
            this.BidFileObjListView.RowHeight = 90;
            this.BidFileObjListView.ShowGroups = false;
            this.BidFileObjListView.Size = new System.Drawing.Size(169, 636);
            this.BidFileObjListView.SmallImageList = this.imageList1;
            this.BidFileObjListView.StateImageList = this.imageList1;
            this.BidFileObjListView.TabIndex = 32;
            this.BidFileObjListView.UseCompatibleStateImageBehavior = false;
            this.BidFileObjListView.View = System.Windows.Forms.View.Details;
            this.BidFileObjListView.SelectedIndexChanged += new System.EventHandler(this.ListView_SelectedIndexChanged);
            // 
            // olvTableName
            // 
            this.olvTableName.AspectName = "Name";
            this.olvTableName.CellPadding = null;
            this.olvTableName.FillsFreeSpace = true;
            this.olvTableName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvTableName.Renderer = this.navigationRendererEX1;
            this.olvTableName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // navigationRendererEX1
            // 
            this.navigationRendererEX1.BothSidesSpac = 15;
            this.navigationRendererEX1.CellHorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.navigationRendererEX1.ImageToTopSpace = 15;
            this.navigationRendererEX1.Interspace = 2;
            this.navigationRendererEX1.Isrounded = true;
            this.navigationRendererEX1.Offset = new System.Drawing.Size(3, 0);
            this.navigationRendererEX1.Radius = 20;
            // 
            // FrmPRIRILORPrice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1055, 651);
            this.Controls.Add(this.panelLoading);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.panel3);
            this.KeyPreview = true;
            this.Name = "FrmPRIRILORPrice";
            this.Text = "FrmMulPrice";
            this.Load += new System.EventHandler(this.FrmPRIRILORPrice_Load);
            this.panel3.ResumeLayout(false);
            this.panelLoading.ResumeLayout(false);
            this.panelLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BidFileObjListView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlMain;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panelLoading;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ImageList imageList1;
        private ObjectListViewEx.ObjectListView BidFileObjListView;
        private ObjectListViewEx.OLVColumn olvTableName;
        private BrightIdeasSoftware.Rendering.NavigationRendererEX navigationRendererEX1;
    }
}
