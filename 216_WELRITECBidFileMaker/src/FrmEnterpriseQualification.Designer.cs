namespace WELRITEC.BidFileMaker
{
    partial class FrmEnterpriseQualification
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEnterpriseQualification));
            this.pnlBidFormatTitle = new Comm.Controls.VCL.PanelEx();
            this.labReSelect = new System.Windows.Forms.Label();
            this.labSetFont = new System.Windows.Forms.Label();
            this.labAppendix = new System.Windows.Forms.Label();
            this.lblEdit = new System.Windows.Forms.Label();
            this.lblComposeFile = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panelMain = new System.Windows.Forms.Panel();
            this.pnlAppendix = new System.Windows.Forms.Panel();
            this.panelLoading = new System.Windows.Forms.Panel();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.lblCompaseTip = new System.Windows.Forms.Label();
            this.pnlForms = new System.Windows.Forms.Panel();
            this.pnlPDF = new System.Windows.Forms.Panel();
            this.BidFileObjListView = new ObjectListViewEx.ObjectListView();
            this.olvDocumentName = new ObjectListViewEx.OLVColumn();
            this.navigationRendererEX1 = new BrightIdeasSoftware.Rendering.NavigationRendererEX();
            this.BidFileOLVimageList = new System.Windows.Forms.ImageList(this.components);
            this.BidFilePanel = new System.Windows.Forms.Panel();
            this.BidFileTop = new System.Windows.Forms.Panel();
            this.pnlBidFormatTitle.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.panelLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BidFileObjListView)).BeginInit();
            this.BidFilePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBidFormatTitle
            // 
            this.pnlBidFormatTitle.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlBidFormatTitle.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlBidFormatTitle.Controls.Add(this.labReSelect);
            this.pnlBidFormatTitle.Controls.Add(this.labSetFont);
            this.pnlBidFormatTitle.Controls.Add(this.labAppendix);
            this.pnlBidFormatTitle.Controls.Add(this.lblEdit);
            this.pnlBidFormatTitle.Controls.Add(this.lblComposeFile);
            this.pnlBidFormatTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlBidFormatTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBidFormatTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlBidFormatTitle.Margin = new System.Windows.Forms.Padding(0, 3, 2, 3);
            this.pnlBidFormatTitle.Name = "pnlBidFormatTitle";
            this.pnlBidFormatTitle.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.pnlBidFormatTitle.Size = new System.Drawing.Size(1135, 40);
            this.pnlBidFormatTitle.TabIndex = 8;
            // 
            // labReSelect
            // 
            this.labReSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labReSelect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labReSelect.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labReSelect.ForeColor = System.Drawing.Color.DodgerBlue;
            this.labReSelect.Image = global::WELRITEC.BidFileMaker.Properties.Resources.RefQua;
            this.labReSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labReSelect.Location = new System.Drawing.Point(761, 9);
            this.labReSelect.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labReSelect.Name = "labReSelect";
            this.labReSelect.Size = new System.Drawing.Size(167, 19);
            this.labReSelect.TabIndex = 34;
            this.labReSelect.Text = "其它项目资质文件引用";
            this.labReSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labReSelect.Click += new System.EventHandler(this.labReSelect_Click);
            // 
            // labSetFont
            // 
            this.labSetFont.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labSetFont.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labSetFont.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labSetFont.ForeColor = System.Drawing.Color.DodgerBlue;
            this.labSetFont.Image = global::WELRITEC.BidFileMaker.Properties.Resources.configure_alt_1;
            this.labSetFont.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labSetFont.Location = new System.Drawing.Point(935, 9);
            this.labSetFont.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labSetFont.Name = "labSetFont";
            this.labSetFont.Size = new System.Drawing.Size(91, 19);
            this.labSetFont.TabIndex = 33;
            this.labSetFont.Text = "设置字体";
            this.labSetFont.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labSetFont.Click += new System.EventHandler(this.labSetFont_Click);
            // 
            // labAppendix
            // 
            this.labAppendix.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labAppendix.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labAppendix.ForeColor = System.Drawing.Color.DodgerBlue;
            this.labAppendix.Image = global::WELRITEC.BidFileMaker.Properties.Resources.paperclip1;
            this.labAppendix.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labAppendix.Location = new System.Drawing.Point(11, 10);
            this.labAppendix.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labAppendix.Name = "labAppendix";
            this.labAppendix.Size = new System.Drawing.Size(121, 19);
            this.labAppendix.TabIndex = 32;
            this.labAppendix.Text = "      查看附录文件";
            this.labAppendix.Visible = false;
            this.labAppendix.Click += new System.EventHandler(this.labAppendix_Click);
            // 
            // lblEdit
            // 
            this.lblEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEdit.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblEdit.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblEdit.Image = global::WELRITEC.BidFileMaker.Properties.Resources.QualiEdit;
            this.lblEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEdit.Location = new System.Drawing.Point(1039, 9);
            this.lblEdit.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblEdit.Name = "lblEdit";
            this.lblEdit.Size = new System.Drawing.Size(65, 19);
            this.lblEdit.TabIndex = 11;
            this.lblEdit.Text = "编辑";
            this.lblEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblEdit.Visible = false;
            this.lblEdit.Click += new System.EventHandler(this.lblEdit_Click);
            // 
            // lblComposeFile
            // 
            this.lblComposeFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblComposeFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblComposeFile.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblComposeFile.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblComposeFile.Image = global::WELRITEC.BidFileMaker.Properties.Resources.preview;
            this.lblComposeFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblComposeFile.Location = new System.Drawing.Point(1030, 9);
            this.lblComposeFile.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblComposeFile.Name = "lblComposeFile";
            this.lblComposeFile.Size = new System.Drawing.Size(95, 19);
            this.lblComposeFile.TabIndex = 11;
            this.lblComposeFile.Text = "合成预览";
            this.lblComposeFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblComposeFile.Visible = false;
            this.lblComposeFile.Click += new System.EventHandler(this.lblEditFileListTitle_Click);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(180, 40);
            this.splitter1.Margin = new System.Windows.Forms.Padding(0);
            this.splitter1.MinSize = 180;
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(1, 631);
            this.splitter1.TabIndex = 10;
            this.splitter1.TabStop = false;
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.White;
            this.panelMain.Controls.Add(this.pnlAppendix);
            this.panelMain.Controls.Add(this.panelLoading);
            this.panelMain.Controls.Add(this.pnlForms);
            this.panelMain.Controls.Add(this.pnlPDF);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(181, 40);
            this.panelMain.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(954, 631);
            this.panelMain.TabIndex = 11;
            this.panelMain.SizeChanged += new System.EventHandler(this.panelMain_SizeChanged);
            // 
            // pnlAppendix
            // 
            this.pnlAppendix.Location = new System.Drawing.Point(368, 118);
            this.pnlAppendix.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pnlAppendix.Name = "pnlAppendix";
            this.pnlAppendix.Size = new System.Drawing.Size(160, 99);
            this.pnlAppendix.TabIndex = 31;
            this.pnlAppendix.Visible = false;
            // 
            // panelLoading
            // 
            this.panelLoading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.panelLoading.Controls.Add(this.pictureBox10);
            this.panelLoading.Controls.Add(this.lblCompaseTip);
            this.panelLoading.Location = new System.Drawing.Point(178, 267);
            this.panelLoading.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panelLoading.Name = "panelLoading";
            this.panelLoading.Size = new System.Drawing.Size(425, 119);
            this.panelLoading.TabIndex = 30;
            this.panelLoading.Visible = false;
            // 
            // pictureBox10
            // 
            this.pictureBox10.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox10.Image")));
            this.pictureBox10.Location = new System.Drawing.Point(190, 21);
            this.pictureBox10.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(35, 35);
            this.pictureBox10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox10.TabIndex = 24;
            this.pictureBox10.TabStop = false;
            // 
            // lblCompaseTip
            // 
            this.lblCompaseTip.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblCompaseTip.AutoEllipsis = true;
            this.lblCompaseTip.BackColor = System.Drawing.Color.Transparent;
            this.lblCompaseTip.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCompaseTip.ForeColor = System.Drawing.Color.White;
            this.lblCompaseTip.Location = new System.Drawing.Point(5, 60);
            this.lblCompaseTip.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblCompaseTip.Name = "lblCompaseTip";
            this.lblCompaseTip.Size = new System.Drawing.Size(407, 15);
            this.lblCompaseTip.TabIndex = 23;
            this.lblCompaseTip.Text = "正在合成资质文件...";
            this.lblCompaseTip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlForms
            // 
            this.pnlForms.Location = new System.Drawing.Point(104, 35);
            this.pnlForms.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pnlForms.Name = "pnlForms";
            this.pnlForms.Size = new System.Drawing.Size(160, 99);
            this.pnlForms.TabIndex = 0;
            this.pnlForms.Visible = false;
            // 
            // pnlPDF
            // 
            this.pnlPDF.Location = new System.Drawing.Point(588, 35);
            this.pnlPDF.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pnlPDF.Name = "pnlPDF";
            this.pnlPDF.Size = new System.Drawing.Size(188, 78);
            this.pnlPDF.TabIndex = 0;
            this.pnlPDF.Visible = false;
            // 
            // BidFileObjListView
            // 
            this.BidFileObjListView.AllowSelectNullItem = false;
            this.BidFileObjListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.BidFileObjListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvDocumentName});
            this.BidFileObjListView.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BidFileObjListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BidFileObjListView.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.BidFileObjListView.ForeColor = System.Drawing.SystemColors.MenuText;
            this.BidFileObjListView.FullRowSelect = true;
            this.BidFileObjListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.BidFileObjListView.HideSelection = false;
            this.BidFileObjListView.Location = new System.Drawing.Point(0, 10);
            this.BidFileObjListView.Margin = new System.Windows.Forms.Padding(0);
            this.BidFileObjListView.MinimumSize = new System.Drawing.Size(180, 0);
            this.BidFileObjListView.MultiSelect = false;
            this.BidFileObjListView.Name = "BidFileObjListView";
            this.BidFileObjListView.OwnerDraw = true;
            this.BidFileObjListView.RowHeight = 90;
            this.BidFileObjListView.ShowGroups = false;
            this.BidFileObjListView.Size = new System.Drawing.Size(180, 621);
            this.BidFileObjListView.TabIndex = 31;
            this.BidFileObjListView.UseCompatibleStateImageBehavior = false;
            this.BidFileObjListView.View = System.Windows.Forms.View.Details;
            this.BidFileObjListView.SelectedIndexChanged += new System.EventHandler(this.BidFileObjListView_SelectedIndexChanged);
            // 
            // olvDocumentName
            // 
            this.olvDocumentName.AspectName = "Name";
            this.olvDocumentName.CellPadding = null;
            this.olvDocumentName.FillsFreeSpace = true;
            this.olvDocumentName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvDocumentName.Renderer = this.navigationRendererEX1;
            this.olvDocumentName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // navigationRendererEX1
            // 
            this.navigationRendererEX1.BothSidesSpac = 10;
            this.navigationRendererEX1.CellHorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.navigationRendererEX1.ImageList = this.BidFileOLVimageList;
            this.navigationRendererEX1.ImageToTopSpace = 15;
            this.navigationRendererEX1.Interspace = 2;
            this.navigationRendererEX1.Isrounded = true;
            this.navigationRendererEX1.Offset = new System.Drawing.Size(3, 0);
            this.navigationRendererEX1.Radius = 20;
            // 
            // BidFileOLVimageList
            // 
            this.BidFileOLVimageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("BidFileOLVimageList.ImageStream")));
            this.BidFileOLVimageList.TransparentColor = System.Drawing.Color.Transparent;
            this.BidFileOLVimageList.Images.SetKeyName(0, "NoRefrence.png");
            this.BidFileOLVimageList.Images.SetKeyName(1, "Refrence.png");
            // 
            // BidFilePanel
            // 
            this.BidFilePanel.Controls.Add(this.BidFileObjListView);
            this.BidFilePanel.Controls.Add(this.BidFileTop);
            this.BidFilePanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.BidFilePanel.Location = new System.Drawing.Point(0, 40);
            this.BidFilePanel.MinimumSize = new System.Drawing.Size(180, 0);
            this.BidFilePanel.Name = "BidFilePanel";
            this.BidFilePanel.Size = new System.Drawing.Size(180, 631);
            this.BidFilePanel.TabIndex = 31;
            // 
            // BidFileTop
            // 
            this.BidFileTop.BackColor = System.Drawing.Color.White;
            this.BidFileTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.BidFileTop.Location = new System.Drawing.Point(0, 0);
            this.BidFileTop.Name = "BidFileTop";
            this.BidFileTop.Size = new System.Drawing.Size(180, 10);
            this.BidFileTop.TabIndex = 32;
            // 
            // FrmEnterpriseQualification
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1135, 671);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.BidFilePanel);
            this.Controls.Add(this.pnlBidFormatTitle);
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "FrmEnterpriseQualification";
            this.Text = "资质";
            this.Load += new System.EventHandler(this.FrmEnterpriseQualification_Load);
            this.Resize += new System.EventHandler(this.panelMain_SizeChanged);
            this.pnlBidFormatTitle.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.panelLoading.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BidFileObjListView)).EndInit();
            this.BidFilePanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlBidFormatTitle;
        private System.Windows.Forms.Label lblComposeFile;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Label lblEdit;
        private System.Windows.Forms.Panel pnlPDF;
        private System.Windows.Forms.Panel pnlForms;
        private System.Windows.Forms.Panel panelLoading;
        private System.Windows.Forms.Label lblCompaseTip;
        private ObjectListViewEx.ObjectListView BidFileObjListView;
        private ObjectListViewEx.OLVColumn olvDocumentName;
        private BrightIdeasSoftware.Rendering.NavigationRendererEX navigationRendererEX1;
        private System.Windows.Forms.ImageList BidFileOLVimageList;
        private System.Windows.Forms.Panel BidFilePanel;
        private System.Windows.Forms.Panel BidFileTop;
        private System.Windows.Forms.Label labAppendix;
        private System.Windows.Forms.Panel pnlAppendix;
        private System.Windows.Forms.PictureBox pictureBox10;
        private System.Windows.Forms.Label labSetFont;
        private System.Windows.Forms.Label labReSelect;
    }
}
