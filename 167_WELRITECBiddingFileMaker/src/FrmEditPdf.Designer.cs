using Comm.Controls.VCL;

namespace WELRITEC.BiddingFileMaker
{
    partial class FrmEditPdf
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditPdf));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlTop = new Comm.Controls.VCL.PanelEx();
            this.btnEditFile = new System.Windows.Forms.Button();
            this.btnWordView = new System.Windows.Forms.Button();
            this.btnTemplate = new System.Windows.Forms.Button();
            this.btnImportLocalFile = new System.Windows.Forms.Button();
            this.btnBidOpening = new System.Windows.Forms.Button();
            this.pnlItem = new Comm.Controls.VCL.PanelEx();
            this.btnFactor = new System.Windows.Forms.Button();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.asynchUpdateDataItemToDoc = new Comm.Controls.Asynchronous.AsynchLoader();
            this.panelExEmpty = new Comm.Controls.VCL.PanelEx();
            this.pnlEmpty = new System.Windows.Forms.Panel();
            this.picEmptyFile = new System.Windows.Forms.PictureBox();
            this.lblEmptyFile1 = new System.Windows.Forms.Label();
            this.panelExSelectEditor = new Comm.Controls.VCL.PanelEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblEdit = new System.Windows.Forms.LinkLabel();
            this.lblLocalOffice = new System.Windows.Forms.LinkLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlTop.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.panelExEmpty.SuspendLayout();
            this.pnlEmpty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEmptyFile)).BeginInit();
            this.panelExSelectEditor.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlTop.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlTop.Controls.Add(this.btnEditFile);
            this.pnlTop.Controls.Add(this.btnWordView);
            this.pnlTop.Controls.Add(this.btnTemplate);
            this.pnlTop.Controls.Add(this.btnImportLocalFile);
            this.pnlTop.Controls.Add(this.btnBidOpening);
            this.pnlTop.Controls.Add(this.pnlItem);
            this.pnlTop.Controls.Add(this.btnFactor);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.pnlTop.Size = new System.Drawing.Size(993, 40);
            this.pnlTop.TabIndex = 14;
            // 
            // btnEditFile
            // 
            this.btnEditFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnEditFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEditFile.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnEditFile.FlatAppearance.BorderSize = 0;
            this.btnEditFile.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(218, 218, 218);
            this.btnEditFile.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(218, 218, 218);
            this.btnEditFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditFile.ForeColor = System.Drawing.Color.Black;
            this.btnEditFile.Image = global::WELRITEC.BiddingFileMaker.Properties.Resources.editFile;
            this.btnEditFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEditFile.Location = new System.Drawing.Point(369, 0);
            this.btnEditFile.Name = "btnEditFile";
            this.btnEditFile.Size = new System.Drawing.Size(95, 38);
            this.btnEditFile.TabIndex = 31;
            this.btnEditFile.TabStop = false;
            this.btnEditFile.Text = "编辑文件";
            this.btnEditFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEditFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEditFile.UseVisualStyleBackColor = true;
            this.btnEditFile.Click += new System.EventHandler(this.btnEditFile_Click);
            // 
            // btnWordView
            // 
            this.btnWordView.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnWordView.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWordView.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnWordView.FlatAppearance.BorderSize = 0;
            this.btnWordView.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(218, 218, 218);
            this.btnWordView.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(218, 218, 218);
            this.btnWordView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWordView.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnWordView.Image = global::WELRITEC.BiddingFileMaker.Properties.Resources.word16;
            this.btnWordView.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnWordView.Location = new System.Drawing.Point(464, 0);
            this.btnWordView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnWordView.Name = "btnWordView";
            this.btnWordView.Size = new System.Drawing.Size(89, 38);
            this.btnWordView.TabIndex = 29;
            this.btnWordView.TabStop = false;
            this.btnWordView.Text = "Word视图";
            this.btnWordView.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnWordView.Visible = false;
            this.btnWordView.Click += new System.EventHandler(this.btnWordView_Click);
            // 
            // btnTemplate
            // 
            this.btnTemplate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnTemplate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTemplate.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnTemplate.FlatAppearance.BorderSize = 0;
            this.btnTemplate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(218, 218, 218);
            this.btnTemplate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(218, 218, 218);
            this.btnTemplate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTemplate.ForeColor = System.Drawing.Color.Black;
            this.btnTemplate.Image = global::WELRITEC.BiddingFileMaker.Properties.Resources.ImportMaterial;
            this.btnTemplate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTemplate.Location = new System.Drawing.Point(553, 0);
            this.btnTemplate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnTemplate.Name = "btnTemplate";
            this.btnTemplate.Size = new System.Drawing.Size(110, 38);
            this.btnTemplate.TabIndex = 24;
            this.btnTemplate.TabStop = false;
            this.btnTemplate.Text = "导入素材文件";
            this.btnTemplate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTemplate.UseVisualStyleBackColor = true;
            this.btnTemplate.Visible = false;
            this.btnTemplate.Click += new System.EventHandler(this.btnTemplate_Click);
            // 
            // btnImportLocalFile
            // 
            this.btnImportLocalFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnImportLocalFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImportLocalFile.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnImportLocalFile.FlatAppearance.BorderSize = 0;
            this.btnImportLocalFile.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(218, 218, 218);
            this.btnImportLocalFile.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(218, 218, 218);
            this.btnImportLocalFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImportLocalFile.ForeColor = System.Drawing.Color.Black;
            this.btnImportLocalFile.Image = global::WELRITEC.BiddingFileMaker.Properties.Resources.importTemplate;
            this.btnImportLocalFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImportLocalFile.Location = new System.Drawing.Point(663, 0);
            this.btnImportLocalFile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnImportLocalFile.Name = "btnImportLocalFile";
            this.btnImportLocalFile.Size = new System.Drawing.Size(110, 38);
            this.btnImportLocalFile.TabIndex = 25;
            this.btnImportLocalFile.TabStop = false;
            this.btnImportLocalFile.Text = "导入本地文件";
            this.btnImportLocalFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnImportLocalFile.UseVisualStyleBackColor = true;
            this.btnImportLocalFile.Visible = false;
            this.btnImportLocalFile.Click += new System.EventHandler(this.btnImportLocalFile_Click);
            // 
            // btnBidOpening
            // 
            this.btnBidOpening.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnBidOpening.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBidOpening.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnBidOpening.FlatAppearance.BorderSize = 0;
            this.btnBidOpening.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(218, 218, 218);
            this.btnBidOpening.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(218, 218, 218);
            this.btnBidOpening.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBidOpening.ForeColor = System.Drawing.Color.Black;
            this.btnBidOpening.Image = global::WELRITEC.BiddingFileMaker.Properties.Resources.bidprice;
            this.btnBidOpening.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBidOpening.Location = new System.Drawing.Point(773, 0);
            this.btnBidOpening.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnBidOpening.Name = "btnBidOpening";
            this.btnBidOpening.Size = new System.Drawing.Size(110, 38);
            this.btnBidOpening.TabIndex = 23;
            this.btnBidOpening.TabStop = false;
            this.btnBidOpening.Text = "开标一览表";
            this.btnBidOpening.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBidOpening.UseVisualStyleBackColor = true;
            this.btnBidOpening.Visible = false;
            this.btnBidOpening.Click += new System.EventHandler(this.btnBidOpening_Click);
            // 
            // pnlItem
            // 
            tBorderRenderStyle2.LineColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlItem.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlItem.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlItem.Location = new System.Drawing.Point(0, 0);
            this.pnlItem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlItem.Name = "pnlItem";
            this.pnlItem.Size = new System.Drawing.Size(342, 38);
            this.pnlItem.TabIndex = 22;
            this.pnlItem.Visible = false;
            // 
            // btnFactor
            // 
            this.btnFactor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFactor.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnFactor.FlatAppearance.BorderSize = 0;
            this.btnFactor.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(218, 218, 218);
            this.btnFactor.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(218, 218, 218);
            this.btnFactor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFactor.ForeColor = System.Drawing.Color.Black;
            this.btnFactor.Image = global::WELRITEC.BiddingFileMaker.Properties.Resources.xiangxi;
            this.btnFactor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFactor.Location = new System.Drawing.Point(883, 0);
            this.btnFactor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnFactor.Name = "btnFactor";
            this.btnFactor.Padding = new System.Windows.Forms.Padding(12, 0, 12, 0);
            this.btnFactor.Size = new System.Drawing.Size(110, 38);
            this.btnFactor.TabIndex = 0;
            this.btnFactor.TabStop = false;
            this.btnFactor.Text = "评审指标";
            this.btnFactor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnFactor.UseVisualStyleBackColor = true;
            this.btnFactor.Visible = false;
            this.btnFactor.Click += new System.EventHandler(this.btnFactor_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(131, 131, 131);
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlMain.Controls.Add(this.asynchUpdateDataItemToDoc);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 40);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.pnlMain.Size = new System.Drawing.Size(993, 482);
            this.pnlMain.TabIndex = 15;
            // 
            // asynchUpdateDataItemToDoc
            // 
            this.asynchUpdateDataItemToDoc.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.asynchUpdateDataItemToDoc.BackColor = System.Drawing.Color.FromArgb(122, 0, 0, 0);
            this.asynchUpdateDataItemToDoc.IsShowButton = false;
            this.asynchUpdateDataItemToDoc.IsShowInCenter = false;
            this.asynchUpdateDataItemToDoc.ISShowLodding = true;
            this.asynchUpdateDataItemToDoc.IsShowWindow = true;
            this.asynchUpdateDataItemToDoc.LoadingInfo = "正在复制书签，请稍候...";
            this.asynchUpdateDataItemToDoc.Location = new System.Drawing.Point(336, 161);
            this.asynchUpdateDataItemToDoc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.asynchUpdateDataItemToDoc.Name = "asynchUpdateDataItemToDoc";
            this.asynchUpdateDataItemToDoc.Size = new System.Drawing.Size(333, 94);
            this.asynchUpdateDataItemToDoc.TabIndex = 14;
            this.asynchUpdateDataItemToDoc.Visible = false;
            // 
            // panelExEmpty
            // 
            this.panelExEmpty.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.panelExEmpty.BorderRenderStyle = tBorderRenderStyle4;
            this.panelExEmpty.Controls.Add(this.pnlEmpty);
            this.panelExEmpty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExEmpty.Location = new System.Drawing.Point(0, 40);
            this.panelExEmpty.Name = "panelExEmpty";
            this.panelExEmpty.Size = new System.Drawing.Size(993, 482);
            this.panelExEmpty.TabIndex = 15;
            // 
            // pnlEmpty
            // 
            this.pnlEmpty.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlEmpty.Controls.Add(this.picEmptyFile);
            this.pnlEmpty.Controls.Add(this.lblEmptyFile1);
            this.pnlEmpty.Location = new System.Drawing.Point(234, 191);
            this.pnlEmpty.Name = "pnlEmpty";
            this.pnlEmpty.Size = new System.Drawing.Size(525, 100);
            this.pnlEmpty.TabIndex = 25;
            // 
            // picEmptyFile
            // 
            this.picEmptyFile.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picEmptyFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picEmptyFile.Image = ((System.Drawing.Image)(resources.GetObject("picEmptyFile.Image")));
            this.picEmptyFile.Location = new System.Drawing.Point(60, 18);
            this.picEmptyFile.Name = "picEmptyFile";
            this.picEmptyFile.Size = new System.Drawing.Size(64, 64);
            this.picEmptyFile.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picEmptyFile.TabIndex = 14;
            this.picEmptyFile.TabStop = false;
            // 
            // lblEmptyFile1
            // 
            this.lblEmptyFile1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblEmptyFile1.AutoSize = true;
            this.lblEmptyFile1.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblEmptyFile1.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblEmptyFile1.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblEmptyFile1.Location = new System.Drawing.Point(130, 41);
            this.lblEmptyFile1.Name = "lblEmptyFile1";
            this.lblEmptyFile1.Size = new System.Drawing.Size(297, 26);
            this.lblEmptyFile1.TabIndex = 15;
            this.lblEmptyFile1.Text = "您还没有导入文件，请导入文件。";
            // 
            // panelExSelectEditor
            // 
            this.panelExSelectEditor.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.panelExSelectEditor.BorderRenderStyle = tBorderRenderStyle5;
            this.panelExSelectEditor.Controls.Add(this.panel1);
            this.panelExSelectEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExSelectEditor.Location = new System.Drawing.Point(0, 40);
            this.panelExSelectEditor.Name = "panelExSelectEditor";
            this.panelExSelectEditor.Size = new System.Drawing.Size(993, 482);
            this.panelExSelectEditor.TabIndex = 16;
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel1.Controls.Add(this.lblEdit);
            this.panel1.Controls.Add(this.lblLocalOffice);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Location = new System.Drawing.Point(234, 191);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(525, 100);
            this.panel1.TabIndex = 25;
            // 
            // lblEdit
            // 
            this.lblEdit.AutoSize = true;
            this.lblEdit.Font = new System.Drawing.Font("微软雅黑", 14.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblEdit.Location = new System.Drawing.Point(147, 41);
            this.lblEdit.Name = "lblEdit";
            this.lblEdit.Size = new System.Drawing.Size(69, 20);
            this.lblEdit.TabIndex = 16;
            this.lblEdit.TabStop = true;
            this.lblEdit.Text = "立即编辑";
            this.lblEdit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblEdit_LinkClicked);
            // 
            // lblLocalOffice
            // 
            this.lblLocalOffice.AutoSize = true;
            this.lblLocalOffice.Font = new System.Drawing.Font("微软雅黑", 14.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLocalOffice.Location = new System.Drawing.Point(240, 41);
            this.lblLocalOffice.Name = "lblLocalOffice";
            this.lblLocalOffice.Size = new System.Drawing.Size(172, 20);
            this.lblLocalOffice.TabIndex = 16;
            this.lblLocalOffice.TabStop = true;
            this.lblLocalOffice.Text = "使用本机Office软件编辑";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(61, 18);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(64, 64);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 14;
            this.pictureBox1.TabStop = false;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label5.AutoSize = true;
            this.label5.Cursor = System.Windows.Forms.Cursors.Default;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.DarkGray;
            this.label5.Location = new System.Drawing.Point(219, 37);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(18, 26);
            this.label5.TabIndex = 15;
            this.label5.Text = "|";
            // 
            // FrmEditPdf
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(993, 522);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.panelExEmpty);
            this.Controls.Add(this.panelExSelectEditor);
            this.Controls.Add(this.pnlTop);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmEditPdf";
            this.Text = "编辑内容";
            this.pnlTop.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.panelExEmpty.ResumeLayout(false);
            this.pnlEmpty.ResumeLayout(false);
            this.pnlEmpty.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEmptyFile)).EndInit();
            this.panelExSelectEditor.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        private Comm.Controls.VCL.PanelEx pnlTop;
        private System.Windows.Forms.Button btnFactor;
        private Comm.Controls.VCL.PanelEx pnlMain;
        private Comm.Controls.Asynchronous.AsynchLoader asynchUpdateDataItemToDoc;
        private Comm.Controls.VCL.PanelEx pnlItem;
        private System.Windows.Forms.Button btnBidOpening;
        private System.Windows.Forms.Button btnTemplate;
        private Comm.Controls.VCL.PanelEx panelExEmpty;
        private System.Windows.Forms.Panel pnlEmpty;
        private System.Windows.Forms.PictureBox picEmptyFile;
        private System.Windows.Forms.Label lblEmptyFile1;
        private System.Windows.Forms.Button btnImportLocalFile;
        private Comm.Controls.VCL.PanelEx panelExSelectEditor;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.LinkLabel lblEdit;
        private System.Windows.Forms.LinkLabel lblLocalOffice;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnWordView;
        private System.Windows.Forms.Button btnEditFile;
    }
}
