namespace WELRITEC.InvoiceVerification
{
    partial class FrmInvoiceVerification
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
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.panelImp = new System.Windows.Forms.Panel();
            this.labmemo = new System.Windows.Forms.Label();
            this.labImp = new System.Windows.Forms.Label();
            this.picImage = new System.Windows.Forms.PictureBox();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.attFileGrid = new ObjectListViewEx.ObjectListView();
            this.none = ((ObjectListViewEx.OLVColumn)(new ObjectListViewEx.OLVColumn()));
            this.clmAttName = ((ObjectListViewEx.OLVColumn)(new ObjectListViewEx.OLVColumn()));
            this.clmOp = ((ObjectListViewEx.OLVColumn)(new ObjectListViewEx.OLVColumn()));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.labImportAttFile = new System.Windows.Forms.Label();
            this.headerFormatStyle1 = new ObjectListViewEx.HeaderFormatStyle();
            this.panel2.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.panelImp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.attFileGrid)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.pnlMain);
            this.panel2.Controls.Add(this.panelEx1);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1123, 846);
            this.panel2.TabIndex = 2;
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.panelImp);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(410, 38);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(713, 808);
            this.pnlMain.TabIndex = 56;
            // 
            // panelImp
            // 
            this.panelImp.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelImp.Controls.Add(this.labmemo);
            this.panelImp.Controls.Add(this.labImp);
            this.panelImp.Controls.Add(this.picImage);
            this.panelImp.Location = new System.Drawing.Point(194, 316);
            this.panelImp.Name = "panelImp";
            this.panelImp.Size = new System.Drawing.Size(303, 199);
            this.panelImp.TabIndex = 3;
            // 
            // labmemo
            // 
            this.labmemo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labmemo.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labmemo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.labmemo.Location = new System.Drawing.Point(10, 130);
            this.labmemo.Name = "labmemo";
            this.labmemo.Size = new System.Drawing.Size(186, 27);
            this.labmemo.TabIndex = 1;
            this.labmemo.Text = "还没有导入文件，点击";
            this.labmemo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labImp
            // 
            this.labImp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labImp.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labImp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(133)))), ((int)(((byte)(249)))));
            this.labImp.Location = new System.Drawing.Point(191, 130);
            this.labImp.Name = "labImp";
            this.labImp.Size = new System.Drawing.Size(75, 27);
            this.labImp.TabIndex = 1;
            this.labImp.Text = "导入文件";
            this.labImp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labImp.Click += new System.EventHandler(this.labImportAttFile_Click);
            // 
            // picImage
            // 
            this.picImage.BackgroundImage = global::WELRITEC.InvoiceVerification.Properties.Resources.addFile;
            this.picImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picImage.Location = new System.Drawing.Point(72, 4);
            this.picImage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(152, 125);
            this.picImage.TabIndex = 0;
            this.picImage.TabStop = false;
            this.picImage.Click += new System.EventHandler(this.labImportAttFile_Click);
            // 
            // panelEx1
            // 
            this.panelEx1.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle() { LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowTopLine = false };
            this.panelEx1.Controls.Add(this.attFileGrid);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx1.Location = new System.Drawing.Point(0, 38);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.panelEx1.Size = new System.Drawing.Size(410, 808);
            this.panelEx1.TabIndex = 99;
            // 
            // attFileGrid
            // 
            this.attFileGrid.AllColumns.Add(this.none);
            this.attFileGrid.AllColumns.Add(this.clmAttName);
            this.attFileGrid.AllColumns.Add(this.clmOp);
            this.attFileGrid.AllowSelectNullItem = false;
            this.attFileGrid.AlternateRowBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.attFileGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.attFileGrid.CellEditActivation = ObjectListViewEx.ObjectListView.CellEditActivateMode.SingleClick;
            this.attFileGrid.CellEditUseWholeCell = false;
            this.attFileGrid.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.none,
            this.clmAttName,
            this.clmOp});
            this.attFileGrid.Cursor = System.Windows.Forms.Cursors.Default;
            this.attFileGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.attFileGrid.EmptyListMsg = "暂无发票文件";
            this.attFileGrid.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.attFileGrid.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.attFileGrid.FullRowSelect = true;
            this.attFileGrid.GridLineStyle.HasBottomLine = false;
            this.attFileGrid.GridLineStyle.HasLeftLine = false;
            this.attFileGrid.GridLineStyle.HasRightLine = false;
            this.attFileGrid.GridLineStyle.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.attFileGrid.HeaderMaximumHeight = 35;
            this.attFileGrid.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.attFileGrid.HideSelection = false;
            this.attFileGrid.Location = new System.Drawing.Point(0, 0);
            this.attFileGrid.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.attFileGrid.MultiSelect = false;
            this.attFileGrid.Name = "attFileGrid";
            this.attFileGrid.RowHeight = 35;
            this.attFileGrid.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(242)))), ((int)(((byte)(243)))));
            this.attFileGrid.SelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.attFileGrid.ShowGroups = false;
            this.attFileGrid.ShowItemToolTips = true;
            this.attFileGrid.Size = new System.Drawing.Size(409, 808);
            this.attFileGrid.TabIndex = 98;
            this.attFileGrid.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(242)))), ((int)(((byte)(243)))));
            this.attFileGrid.UnfocusedSelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.attFileGrid.UseAlternatingBackColors = true;
            this.attFileGrid.UseCompatibleStateImageBehavior = false;
            this.attFileGrid.UseHotControls = false;
            this.attFileGrid.View = System.Windows.Forms.View.Details;
            this.attFileGrid.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.attFileGrid_CellClick);
            this.attFileGrid.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.attFileGrid_CellOver);
            this.attFileGrid.SelectedIndexChanged += new System.EventHandler(this.attFileGrid_SelectedIndexChanged);
            // 
            // none
            // 
            this.none.ForeColor = System.Drawing.Color.Empty;
            this.none.HeaderTextAlign = new System.Nullable<System.Windows.Forms.HorizontalAlignment>(System.Windows.Forms.HorizontalAlignment.Center);
            this.none.MaximumWidth = 0;
            this.none.MinimumWidth = 0;
            this.none.Text = "选择";
            this.none.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.none.Width = 0;
            // 
            // clmAttName
            // 
            this.clmAttName.AspectName = "FileName";
            this.clmAttName.FillsFreeSpace = true;
            this.clmAttName.ForeColor = System.Drawing.Color.Empty;
            this.clmAttName.IsEditable = false;
            this.clmAttName.Text = "文件名称";
            this.clmAttName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmAttName.Width = 320;
            // 
            // clmOp
            // 
            this.clmOp.AspectName = "";
            this.clmOp.ForeColor = System.Drawing.Color.Empty;
            this.clmOp.IsEditable = false;
            this.clmOp.Text = "操作";
            this.clmOp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmOp.Width = 90;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.labImportAttFile);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1123, 38);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(424, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(453, 17);
            this.label1.TabIndex = 56;
            this.label1.Text = "请上传清晰的发票PDF文件，单个文件只能一张发票，确保系统对发票内容准确识别";
            // 
            // labImportAttFile
            // 
            this.labImportAttFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labImportAttFile.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labImportAttFile.ForeColor = System.Drawing.Color.DodgerBlue;
            this.labImportAttFile.Image = global::WELRITEC.InvoiceVerification.Properties.Resources.add_b;
            this.labImportAttFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labImportAttFile.Location = new System.Drawing.Point(331, 9);
            this.labImportAttFile.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labImportAttFile.Name = "labImportAttFile";
            this.labImportAttFile.Size = new System.Drawing.Size(75, 17);
            this.labImportAttFile.TabIndex = 55;
            this.labImportAttFile.Text = "添加发票";
            this.labImportAttFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labImportAttFile.Click += new System.EventHandler(this.labImportAttFile_Click);
            // 
            // headerFormatStyle1
            // 
            this.headerFormatStyle1.Hot = new ObjectListViewEx.HeaderStateStyle() {  };
            this.headerFormatStyle1.Normal = new ObjectListViewEx.HeaderStateStyle() { Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel) };
            this.headerFormatStyle1.Pressed = new ObjectListViewEx.HeaderStateStyle() {  };
            // 
            // FrmInvoiceVerification
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1123, 846);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "FrmInvoiceVerification";
            this.Text = "FrmInvoiceVerification";
            this.Load += new System.EventHandler(this.FrmInvoiceVerification_Load);
            this.panel2.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.panelImp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.attFileGrid)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel pnlMain;
        private ObjectListViewEx.ObjectListView attFileGrid;
        private ObjectListViewEx.OLVColumn none;
        private ObjectListViewEx.OLVColumn clmAttName;
        private ObjectListViewEx.OLVColumn clmOp;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labImportAttFile;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panelImp;
        private System.Windows.Forms.Label labmemo;
        private System.Windows.Forms.Label labImp;
        private System.Windows.Forms.PictureBox picImage;
        private Comm.Controls.VCL.PanelEx panelEx1;
    }
}
