namespace WELRITEC.BiddingFileMaker
{
    partial class FrmEdit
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEdit));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlTop = new Comm.Controls.VCL.PanelEx();
            this.btnPdfView = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnLast = new System.Windows.Forms.Button();
            this.pnlItem = new Comm.Controls.VCL.PanelEx();
            this.label9 = new System.Windows.Forms.Label();
            this.lblEmptyCount = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblWritedCount = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnOpenMenu = new System.Windows.Forms.Button();
            this.btnReopen = new System.Windows.Forms.Button();
            this.btnTemplate = new System.Windows.Forms.Button();
            this.btnImportLocalFile = new System.Windows.Forms.Button();
            this.btnBidOpening = new System.Windows.Forms.Button();
            this.btnFactor = new System.Windows.Forms.Button();
            this.btnLockAndUnlockDoc = new System.Windows.Forms.Button();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.officeEditor = new Comm.Controls.Office.ExOffice();
            this.asynchUpdateDataItemToDoc = new Comm.Controls.Asynchronous.AsynchLoader();
            this.panelExEmpty = new Comm.Controls.VCL.PanelEx();
            this.pnlEmpty = new System.Windows.Forms.Panel();
            this.picEmptyFile = new System.Windows.Forms.PictureBox();
            this.lblEmptyFile1 = new System.Windows.Forms.Label();
            this.pnlTop.SuspendLayout();
            this.pnlItem.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.panelExEmpty.SuspendLayout();
            this.pnlEmpty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEmptyFile)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlTop.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlTop.Controls.Add(this.btnPdfView);
            this.pnlTop.Controls.Add(this.btnNext);
            this.pnlTop.Controls.Add(this.btnLast);
            this.pnlTop.Controls.Add(this.pnlItem);
            this.pnlTop.Controls.Add(this.btnOpenMenu);
            this.pnlTop.Controls.Add(this.btnReopen);
            this.pnlTop.Controls.Add(this.btnTemplate);
            this.pnlTop.Controls.Add(this.btnImportLocalFile);
            this.pnlTop.Controls.Add(this.btnBidOpening);
            this.pnlTop.Controls.Add(this.btnFactor);
            this.pnlTop.Controls.Add(this.btnLockAndUnlockDoc);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.pnlTop.Size = new System.Drawing.Size(1381, 40);
            this.pnlTop.TabIndex = 14;
            // 
            // btnPdfView
            // 
            this.btnPdfView.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPdfView.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPdfView.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPdfView.FlatAppearance.BorderSize = 0;
            this.btnPdfView.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnPdfView.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnPdfView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPdfView.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnPdfView.Image = global::WELRITEC.BiddingFileMaker.Properties.Resources.PDF16;
            this.btnPdfView.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPdfView.Location = new System.Drawing.Point(523, 0);
            this.btnPdfView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnPdfView.Name = "btnPdfView";
            this.btnPdfView.Size = new System.Drawing.Size(81, 38);
            this.btnPdfView.TabIndex = 28;
            this.btnPdfView.TabStop = false;
            this.btnPdfView.Text = "PDF视图";
            this.btnPdfView.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPdfView.Visible = false;
            this.btnPdfView.Click += new System.EventHandler(this.btnPdfView_Click);
            // 
            // btnNext
            // 
            this.btnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNext.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnNext.FlatAppearance.BorderSize = 0;
            this.btnNext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnNext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnNext.Image = global::WELRITEC.BiddingFileMaker.Properties.Resources.NextOne;
            this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNext.Location = new System.Drawing.Point(302, 0);
            this.btnNext.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnNext.Name = "btnNext";
            this.btnNext.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.btnNext.Size = new System.Drawing.Size(139, 38);
            this.btnNext.TabIndex = 21;
            this.btnNext.TabStop = false;
            this.btnNext.Text = "下一个可编辑区域";
            this.btnNext.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.lblSearchNext_Click);
            // 
            // btnLast
            // 
            this.btnLast.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLast.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnLast.FlatAppearance.BorderSize = 0;
            this.btnLast.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnLast.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnLast.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLast.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnLast.Image = global::WELRITEC.BiddingFileMaker.Properties.Resources.LastOne;
            this.btnLast.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLast.Location = new System.Drawing.Point(163, 0);
            this.btnLast.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnLast.Name = "btnLast";
            this.btnLast.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.btnLast.Size = new System.Drawing.Size(139, 38);
            this.btnLast.TabIndex = 20;
            this.btnLast.TabStop = false;
            this.btnLast.Text = "上一个可编辑区域";
            this.btnLast.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnLast.UseVisualStyleBackColor = true;
            this.btnLast.Click += new System.EventHandler(this.lblSearchLast_Click);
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
            this.pnlItem.Controls.Add(this.label9);
            this.pnlItem.Controls.Add(this.lblEmptyCount);
            this.pnlItem.Controls.Add(this.label11);
            this.pnlItem.Controls.Add(this.btnSave);
            this.pnlItem.Controls.Add(this.label1);
            this.pnlItem.Controls.Add(this.lblWritedCount);
            this.pnlItem.Controls.Add(this.label3);
            this.pnlItem.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlItem.Location = new System.Drawing.Point(0, 0);
            this.pnlItem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlItem.Name = "pnlItem";
            this.pnlItem.Size = new System.Drawing.Size(163, 38);
            this.pnlItem.TabIndex = 22;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label9.Location = new System.Drawing.Point(122, 11);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(20, 17);
            this.label9.TabIndex = 18;
            this.label9.Text = "项";
            // 
            // lblEmptyCount
            // 
            this.lblEmptyCount.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblEmptyCount.ForeColor = System.Drawing.Color.OrangeRed;
            this.lblEmptyCount.Location = new System.Drawing.Point(87, 7);
            this.lblEmptyCount.Name = "lblEmptyCount";
            this.lblEmptyCount.Size = new System.Drawing.Size(33, 23);
            this.lblEmptyCount.TabIndex = 17;
            this.lblEmptyCount.Text = "0";
            this.lblEmptyCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label11.Location = new System.Drawing.Point(6, 11);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(80, 17);
            this.label11.TabIndex = 16;
            this.label11.Text = "可编辑区域共";
            // 
            // btnSave
            // 
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.Color.Black;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(308, 0);
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(85, 38);
            this.btnSave.TabIndex = 25;
            this.btnSave.TabStop = false;
            this.btnSave.Text = "保存文件";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label1.Location = new System.Drawing.Point(140, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(20, 17);
            this.label1.TabIndex = 24;
            this.label1.Text = "项";
            this.label1.Visible = false;
            // 
            // lblWritedCount
            // 
            this.lblWritedCount.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblWritedCount.ForeColor = System.Drawing.Color.OrangeRed;
            this.lblWritedCount.Location = new System.Drawing.Point(106, 7);
            this.lblWritedCount.Name = "lblWritedCount";
            this.lblWritedCount.Size = new System.Drawing.Size(33, 23);
            this.lblWritedCount.TabIndex = 23;
            this.lblWritedCount.Text = "0";
            this.lblWritedCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblWritedCount.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(3, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(104, 17);
            this.label3.TabIndex = 22;
            this.label3.Text = "项目信息未编辑共";
            this.label3.Visible = false;
            // 
            // btnOpenMenu
            // 
            this.btnOpenMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnOpenMenu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOpenMenu.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOpenMenu.FlatAppearance.BorderSize = 0;
            this.btnOpenMenu.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnOpenMenu.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnOpenMenu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenMenu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnOpenMenu.Image = global::WELRITEC.BiddingFileMaker.Properties.Resources.OpenMenu;
            this.btnOpenMenu.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOpenMenu.Location = new System.Drawing.Point(604, 0);
            this.btnOpenMenu.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnOpenMenu.Name = "btnOpenMenu";
            this.btnOpenMenu.Size = new System.Drawing.Size(124, 38);
            this.btnOpenMenu.TabIndex = 25;
            this.btnOpenMenu.TabStop = false;
            this.btnOpenMenu.Text = "打开/关闭菜单栏";
            this.btnOpenMenu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOpenMenu.UseVisualStyleBackColor = true;
            this.btnOpenMenu.Visible = false;
            this.btnOpenMenu.Click += new System.EventHandler(this.btnOpenMenu_Click);
            // 
            // btnReopen
            // 
            this.btnReopen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnReopen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReopen.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnReopen.FlatAppearance.BorderSize = 0;
            this.btnReopen.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnReopen.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnReopen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReopen.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnReopen.Image = global::WELRITEC.BiddingFileMaker.Properties.Resources.ReLoading;
            this.btnReopen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReopen.Location = new System.Drawing.Point(728, 0);
            this.btnReopen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnReopen.Name = "btnReopen";
            this.btnReopen.Size = new System.Drawing.Size(109, 38);
            this.btnReopen.TabIndex = 27;
            this.btnReopen.TabStop = false;
            this.btnReopen.Text = "重新加载文件";
            this.btnReopen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnReopen.UseVisualStyleBackColor = true;
            this.btnReopen.Click += new System.EventHandler(this.btnReopen_Click);
            // 
            // btnTemplate
            // 
            this.btnTemplate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnTemplate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTemplate.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnTemplate.FlatAppearance.BorderSize = 0;
            this.btnTemplate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnTemplate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnTemplate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTemplate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnTemplate.Image = global::WELRITEC.BiddingFileMaker.Properties.Resources.ImportMaterial;
            this.btnTemplate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTemplate.Location = new System.Drawing.Point(837, 0);
            this.btnTemplate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnTemplate.Name = "btnTemplate";
            this.btnTemplate.Size = new System.Drawing.Size(104, 38);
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
            this.btnImportLocalFile.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnImportLocalFile.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnImportLocalFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImportLocalFile.ForeColor = System.Drawing.Color.Black;
            this.btnImportLocalFile.Image = global::WELRITEC.BiddingFileMaker.Properties.Resources.importTemplate;
            this.btnImportLocalFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImportLocalFile.Location = new System.Drawing.Point(941, 0);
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
            this.btnBidOpening.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnBidOpening.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnBidOpening.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBidOpening.ForeColor = System.Drawing.Color.Black;
            this.btnBidOpening.Image = ((System.Drawing.Image)(resources.GetObject("btnBidOpening.Image")));
            this.btnBidOpening.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBidOpening.Location = new System.Drawing.Point(1051, 0);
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
            // btnFactor
            // 
            this.btnFactor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFactor.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnFactor.FlatAppearance.BorderSize = 0;
            this.btnFactor.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnFactor.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnFactor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFactor.ForeColor = System.Drawing.Color.Black;
            this.btnFactor.Image = ((System.Drawing.Image)(resources.GetObject("btnFactor.Image")));
            this.btnFactor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFactor.Location = new System.Drawing.Point(1161, 0);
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
            // btnLockAndUnlockDoc
            // 
            this.btnLockAndUnlockDoc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLockAndUnlockDoc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLockAndUnlockDoc.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnLockAndUnlockDoc.FlatAppearance.BorderSize = 0;
            this.btnLockAndUnlockDoc.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnLockAndUnlockDoc.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnLockAndUnlockDoc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLockAndUnlockDoc.ForeColor = System.Drawing.Color.Black;
            this.btnLockAndUnlockDoc.Image = ((System.Drawing.Image)(resources.GetObject("btnLockAndUnlockDoc.Image")));
            this.btnLockAndUnlockDoc.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLockAndUnlockDoc.Location = new System.Drawing.Point(1271, 0);
            this.btnLockAndUnlockDoc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnLockAndUnlockDoc.Name = "btnLockAndUnlockDoc";
            this.btnLockAndUnlockDoc.Padding = new System.Windows.Forms.Padding(12, 0, 12, 0);
            this.btnLockAndUnlockDoc.Size = new System.Drawing.Size(110, 38);
            this.btnLockAndUnlockDoc.TabIndex = 5;
            this.btnLockAndUnlockDoc.TabStop = false;
            this.btnLockAndUnlockDoc.Text = "解锁文档";
            this.btnLockAndUnlockDoc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnLockAndUnlockDoc.UseVisualStyleBackColor = true;
            this.btnLockAndUnlockDoc.Visible = false;
            this.btnLockAndUnlockDoc.Click += new System.EventHandler(this.btnLockAndUnlockDoc_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(131)))), ((int)(((byte)(131)))), ((int)(((byte)(131)))));
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlMain.Controls.Add(this.officeEditor);
            this.pnlMain.Controls.Add(this.asynchUpdateDataItemToDoc);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 40);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.pnlMain.Size = new System.Drawing.Size(1381, 710);
            this.pnlMain.TabIndex = 15;
            // 
            // officeEditor
            // 
            this.officeEditor.Caption = "Office Framer Control";
            this.officeEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.officeEditor.Location = new System.Drawing.Point(1, 2);
            this.officeEditor.MenuBar = true;
            this.officeEditor.Name = "officeEditor";
            this.officeEditor.SelectionEnd = 0;
            this.officeEditor.SelectionStart = 0;
            this.officeEditor.Size = new System.Drawing.Size(1379, 706);
            this.officeEditor.TabIndex = 15;
            this.officeEditor.Titlebar = true;
            this.officeEditor.Toolbars = true;
            // 
            // asynchUpdateDataItemToDoc
            // 
            this.asynchUpdateDataItemToDoc.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.asynchUpdateDataItemToDoc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.asynchUpdateDataItemToDoc.IsShowButton = false;
            this.asynchUpdateDataItemToDoc.IsShowInCenter = false;
            this.asynchUpdateDataItemToDoc.ISShowLodding = true;
            this.asynchUpdateDataItemToDoc.IsShowWindow = true;
            this.asynchUpdateDataItemToDoc.LoadingInfo = "正在加载文件，请稍候...";
            this.asynchUpdateDataItemToDoc.Location = new System.Drawing.Point(530, 275);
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
            this.panelExEmpty.Size = new System.Drawing.Size(1381, 710);
            this.panelExEmpty.TabIndex = 15;
            // 
            // pnlEmpty
            // 
            this.pnlEmpty.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlEmpty.Controls.Add(this.picEmptyFile);
            this.pnlEmpty.Controls.Add(this.lblEmptyFile1);
            this.pnlEmpty.Location = new System.Drawing.Point(428, 305);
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
            this.lblEmptyFile1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblEmptyFile1.Location = new System.Drawing.Point(130, 41);
            this.lblEmptyFile1.Name = "lblEmptyFile1";
            this.lblEmptyFile1.Size = new System.Drawing.Size(297, 26);
            this.lblEmptyFile1.TabIndex = 15;
            this.lblEmptyFile1.Text = "您还没有导入文件，请导入文件。";
            // 
            // FrmEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1381, 750);
            this.Controls.Add(this.panelExEmpty);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlTop);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmEdit";
            this.Text = "编辑内容";
            this.pnlTop.ResumeLayout(false);
            this.pnlItem.ResumeLayout(false);
            this.pnlItem.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.panelExEmpty.ResumeLayout(false);
            this.pnlEmpty.ResumeLayout(false);
            this.pnlEmpty.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEmptyFile)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlTop;
        private System.Windows.Forms.Button btnFactor;
        private System.Windows.Forms.Button btnLockAndUnlockDoc;
        private Comm.Controls.VCL.PanelEx pnlMain;
        private Comm.Controls.Asynchronous.AsynchLoader asynchUpdateDataItemToDoc;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblEmptyCount;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnLast;
        private Comm.Controls.VCL.PanelEx pnlItem;
        private System.Windows.Forms.Button btnBidOpening;
        private System.Windows.Forms.Button btnTemplate;
        private Comm.Controls.VCL.PanelEx panelExEmpty;
        private System.Windows.Forms.Panel pnlEmpty;
        private System.Windows.Forms.PictureBox picEmptyFile;
        private System.Windows.Forms.Label lblEmptyFile1;
        private System.Windows.Forms.Button btnImportLocalFile;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblWritedCount;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnOpenMenu;
        private Comm.Controls.Office.ExOffice officeEditor;
        private System.Windows.Forms.Button btnReopen;
        private System.Windows.Forms.Button btnPdfView;
    }
}
