namespace WELRITEC.SecondPrice
{
    partial class FrmEditV2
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditV2));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.tlv_Navigation = new ObjectListViewEx.TreeListView();
            this.olvColName = new ObjectListViewEx.OLVColumn();
            this.olvColImportOrDel = new ObjectListViewEx.OLVColumn();
            this.pnl_Edit = new System.Windows.Forms.Panel();
            this.treeRenderer1 = new ObjectListViewEx.TreeRendererEx();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.btn_PreReference = new System.Windows.Forms.Button();
            this.panAddAttachment = new Comm.Controls.VCL.PanelRound();
            this.labAdd = new System.Windows.Forms.Label();
            this.picAdd = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pnl_left = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.tlv_Navigation)).BeginInit();
            this.panelEx3.SuspendLayout();
            this.panAddAttachment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.pnl_left.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlv_Navigation
            // 
            this.tlv_Navigation.AllColumns.Add(this.olvColName);
            this.tlv_Navigation.AllColumns.Add(this.olvColImportOrDel);
            this.tlv_Navigation.AllowSelectNullItem = false;
            this.tlv_Navigation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tlv_Navigation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tlv_Navigation.CellEditUseWholeCell = false;
            this.tlv_Navigation.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColName,
            this.olvColImportOrDel});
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
            this.tlv_Navigation.Location = new System.Drawing.Point(5, 90);
            this.tlv_Navigation.Margin = new System.Windows.Forms.Padding(4);
            this.tlv_Navigation.MinimumSize = new System.Drawing.Size(220, 693);
            this.tlv_Navigation.MultiSelect = false;
            this.tlv_Navigation.Name = "tlv_Navigation";
            this.tlv_Navigation.RowHeight = 35;
            this.tlv_Navigation.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(230)))), ((int)(((byte)(250)))));
            this.tlv_Navigation.SelectedForeColor = System.Drawing.Color.Black;
            this.tlv_Navigation.ShowGroups = false;
            this.tlv_Navigation.ShowImagesOnSubItems = true;
            this.tlv_Navigation.Size = new System.Drawing.Size(310, 693);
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
            this.tlv_Navigation.BeforeSelectedIndexChanged += new ObjectListViewEx.ObjectListView.BeforeSelectedIndexChangeEventHandler(this.tlv_Navigation_BeforeSelectedIndexChanged);
            this.tlv_Navigation.ItemActivate += new System.EventHandler(this.tlv_Navigation_ItemActivate);
            this.tlv_Navigation.SelectedIndexChanged += new System.EventHandler(this.tlv_Navigation_SelectedIndexChanged);
            // 
            // olvColName
            // 
            this.olvColName.AspectName = "Name";
            this.olvColName.FillsFreeSpace = true;
            this.olvColName.ForeColor = System.Drawing.Color.Empty;
            // 
            // olvColImportOrDel
            // 
            this.olvColImportOrDel.ForeColor = System.Drawing.Color.Empty;
            this.olvColImportOrDel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // pnl_Edit
            // 
            this.pnl_Edit.BackColor = System.Drawing.Color.White;
            this.pnl_Edit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Edit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnl_Edit.Location = new System.Drawing.Point(320, 0);
            this.pnl_Edit.Margin = new System.Windows.Forms.Padding(4);
            this.pnl_Edit.Name = "pnl_Edit";
            this.pnl_Edit.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.pnl_Edit.Size = new System.Drawing.Size(745, 615);
            this.pnl_Edit.TabIndex = 2;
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
            this.imageList1.Images.SetKeyName(13, "zip.png");
            this.imageList1.Images.SetKeyName(14, "EnterpriseQualification.png");
            this.imageList1.Images.SetKeyName(15, "bidAttacedTable.png");
            this.imageList1.Images.SetKeyName(16, "TreeCategory.png");
            this.imageList1.Images.SetKeyName(17, "NotImportFile.png");
            this.imageList1.Images.SetKeyName(18, "price.png");
            this.imageList1.Images.SetKeyName(19, "File.png");
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx3.Controls.Add(this.btn_PreReference);
            this.panelEx3.Controls.Add(this.panAddAttachment);
            this.panelEx3.Controls.Add(this.pictureBox3);
            this.panelEx3.Controls.Add(this.label3);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx3.Location = new System.Drawing.Point(5, 0);
            this.panelEx3.Margin = new System.Windows.Forms.Padding(4);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(310, 90);
            this.panelEx3.TabIndex = 110;
            // 
            // btn_PreReference
            // 
            this.btn_PreReference.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btn_PreReference.AutoSize = true;
            this.btn_PreReference.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.btn_PreReference.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_PreReference.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_PreReference.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btn_PreReference.ForeColor = System.Drawing.Color.White;
            this.btn_PreReference.Image = global::WELRITEC.SecondPrice.Properties.Resources.RefrenceLastPrice;
            this.btn_PreReference.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_PreReference.Location = new System.Drawing.Point(3, 11);
            this.btn_PreReference.Margin = new System.Windows.Forms.Padding(4);
            this.btn_PreReference.Name = "btn_PreReference";
            this.btn_PreReference.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.btn_PreReference.Size = new System.Drawing.Size(134, 31);
            this.btn_PreReference.TabIndex = 10;
            this.btn_PreReference.Text = "    引用上一次报价";
            this.btn_PreReference.UseVisualStyleBackColor = false;
            this.btn_PreReference.Visible = false;
            this.btn_PreReference.Click += new System.EventHandler(this.btn_PreReference_Click);
            // 
            // panAddAttachment
            // 
            this.panAddAttachment.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.panAddAttachment.BackColor = System.Drawing.SystemColors.Control;
            this.panAddAttachment.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.panAddAttachment.BorderLineWidth = 1;
            this.panAddAttachment.Controls.Add(this.labAdd);
            this.panAddAttachment.Controls.Add(this.picAdd);
            this.panAddAttachment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panAddAttachment.Location = new System.Drawing.Point(177, 12);
            this.panAddAttachment.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panAddAttachment.Name = "panAddAttachment";
            this.panAddAttachment.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.panAddAttachment.RoundBackColor = System.Drawing.SystemColors.Control;
            this.panAddAttachment.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.CutCorner;
            this.panAddAttachment.RoundPadding = new System.Windows.Forms.Padding(0);
            this.panAddAttachment.Size = new System.Drawing.Size(120, 30);
            this.panAddAttachment.TabIndex = 125;
            this.panAddAttachment.Click += new System.EventHandler(this.labAdd_Click);
            // 
            // labAdd
            // 
            this.labAdd.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.labAdd.BackColor = System.Drawing.SystemColors.Control;
            this.labAdd.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labAdd.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labAdd.Location = new System.Drawing.Point(26, 5);
            this.labAdd.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labAdd.Name = "labAdd";
            this.labAdd.Size = new System.Drawing.Size(88, 18);
            this.labAdd.TabIndex = 2;
            this.labAdd.Text = "点击添加附件";
            this.labAdd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labAdd.Click += new System.EventHandler(this.labAdd_Click);
            // 
            // picAdd
            // 
            this.picAdd.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.picAdd.BackColor = System.Drawing.SystemColors.Control;
            this.picAdd.Image = global::WELRITEC.SecondPrice.Properties.Resources.addFilesBlack;
            this.picAdd.Location = new System.Drawing.Point(6, 6);
            this.picAdd.Margin = new System.Windows.Forms.Padding(4);
            this.picAdd.Name = "picAdd";
            this.picAdd.Size = new System.Drawing.Size(16, 16);
            this.picAdd.TabIndex = 3;
            this.picAdd.TabStop = false;
            this.picAdd.Click += new System.EventHandler(this.labAdd_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::WELRITEC.SecondPrice.Properties.Resources.TopCategory;
            this.pictureBox3.Location = new System.Drawing.Point(8, 60);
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
            this.label3.Location = new System.Drawing.Point(28, 59);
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
            this.pnl_left.Location = new System.Drawing.Point(0, 0);
            this.pnl_left.Margin = new System.Windows.Forms.Padding(4);
            this.pnl_left.Name = "pnl_left";
            this.pnl_left.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.pnl_left.Size = new System.Drawing.Size(320, 615);
            this.pnl_left.TabIndex = 0;
            // 
            // FrmEditV2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.ClientSize = new System.Drawing.Size(1065, 615);
            this.Controls.Add(this.pnl_Edit);
            this.Controls.Add(this.pnl_left);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmEditV2";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "编辑报价";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmEdit_FormClosing);
            this.Load += new System.EventHandler(this.FrmEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tlv_Navigation)).EndInit();
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            this.panAddAttachment.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.pnl_left.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnl_Edit;
        private ObjectListViewEx.TreeRendererEx treeRenderer1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button btn_PreReference;
        private System.Windows.Forms.Timer timer;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private Comm.Controls.VCL.PanelRound panAddAttachment;
        private System.Windows.Forms.PictureBox picAdd;
        private System.Windows.Forms.Label labAdd;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel pnl_left;

        #endregion

        /// <summary>
        /// 招标文件导航树
        /// </summary>
        public ObjectListViewEx.TreeListView tlv_Navigation;
        private ObjectListViewEx.OLVColumn olvColName;
        private ObjectListViewEx.OLVColumn olvColImportOrDel;
    }
}
