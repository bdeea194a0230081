namespace WELRITEC.BiddingTemplateMakerNew
{
    using Comm.Controls.VCL;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class FrmCheckData : Form
    {
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        public static extern bool SendMessage(nint hwnd, int wMsg, int wParam, int lParam);
        public const int WM_SYSCOMMAND = 0x112;
        public const int SC_MOVE = 0xf010;
        public const int HTCAPTION = 2;
        private PanelEx pnlBack;
        private PanelEx pnlPriceStart;
        private Label lblPriceStartMsg;
        private Label lblPriceStart;
        private PictureBox pbPriceStart;
        private PanelEx pnlAccord;
        private Label lblAccordMsg;
        private Label lblAccord;
        private PictureBox pbAccord;
        private PanelEx pnlPrice;
        private Label lblPriceMsg;
        private Label lblPrice;
        private PictureBox pbPrice;
        private PanelEx pnlDocumentStructure;
        private Label lblDocumentStructureMsg;
        private Label lblDocumentStructure;
        private PictureBox pbDocumentStructure;
        private PanelEx pnlLocationBookmarks;
        private Label lblLocationBookmarksMsg;
        private Label lblLocationBookmarks;
        private PictureBox pbLocationBookmarks;
        private PanelEx pnlExTitle;
        private Label lblTitle;
        private Button btnOk;
        private Button btnClose;

        public Bitmap WaitImage => WELRITEC.BiddingTemplateMaker.Properties.Resources.Hourglass;
        public Bitmap RightImage => WELRITEC.BiddingTemplateMaker.Properties.Resources.accept_check_ok;
        public Bitmap ErrorImage => WELRITEC.BiddingTemplateMaker.Properties.Resources.Error;
        public Bitmap LoadingImage => WELRITEC.BiddingTemplateMaker.Properties.Resources.loading1;

        private Microsoft.Office.Interop.Word.Document _document = null;
        private IContainer components = null;
        public FrmCheckData(Microsoft.Office.Interop.Word.Document document)
        {
            this.InitializeComponent();
            _document = document;
        }

        private void FrmCheckData_Load(object sender, EventArgs e)
        {
            this.InitForm();
        }

        private void InitForm()
        {
            this.pbAccord.Image = WaitImage;
            this.pbPriceStart.Image = WaitImage;
            this.pbPrice.Image = WaitImage;
            this.pbLocationBookmarks.Image = WaitImage;
            this.pbDocumentStructure.Image = WaitImage;

            this.lblAccord.Text = "评审表位置";
            this.lblPriceStart.Text = "开标一览表起始位置";
            this.lblPrice.Text = "开标一览表";
            this.lblLocationBookmarks.Text = "投标文件格式定位书签";
            this.lblDocumentStructure.Text = "投标文档结构表";

            DetectionAccord();
            DetectionPrice();
            DetectionLocationBookmarks();
            DetectionDocumentStructure();
        }

        private void DetectionAccord()
        {
            this.pbAccord.Image = LoadingImage;
            this.lblAccordMsg.Text = "检测中……";
            if (_document.Bookmarks.Exists("gxebdItem_evaluationLocation"))
            {
                this.pbAccord.Image = RightImage;
                this.lblAccordMsg.Text = "检测通过";
            }
            else
            {
                this.pbAccord.Image = ErrorImage;
                this.lblAccordMsg.Text = "文档中没有找到评审表位置";
            }
            this.pnlAccord.Refresh();
        }

        private void DetectionPriceStart()
        {
            this.pbPriceStart.Image = LoadingImage;
            this.lblPriceStartMsg.Text = "检测中……";
            if (_document.Bookmarks.Exists("gxebdItem_price"))
            {
                this.pbPriceStart.Image = RightImage;
                this.lblPriceStartMsg.Text = "检测通过";
            }
            else
            {
                this.pbPriceStart.Image = ErrorImage;
                this.lblPriceStartMsg.Text = "文档中没有找到开标一览表起始位置";
            }
            this.pnlPriceStart.Refresh();
        }

        private void DetectionPrice()
        {
            this.pbPrice.Image = LoadingImage;
            this.lblPriceMsg.Text = "检测中……";
            if (_document.Bookmarks.Exists("gxebdItem_bidPriceLocation"))
            {
                this.pbPrice.Image = RightImage;
                this.lblPriceMsg.Text = "检测通过";
            }
            else
            {
                this.pbPrice.Image = ErrorImage;
                this.lblPriceMsg.Text = "文档中没有找到开标一览表";
            }
            this.pnlPrice.Refresh();
        }

        private void DetectionLocationBookmarks()
        {
            this.pbLocationBookmarks.Image = LoadingImage;
            this.lblLocationBookmarksMsg.Text = "检测中……";
            if (_document.Bookmarks.Exists("gxebdItem_submitDocStruct"))
            {
                this.pbLocationBookmarks.Image = RightImage;
                this.lblLocationBookmarksMsg.Text = "检测通过";
            }
            else
            {
                this.pbLocationBookmarks.Image = ErrorImage;
                this.lblLocationBookmarksMsg.Text = "文档中没有找到投标文件格式定位书签";
            }
            this.pnlLocationBookmarks.Refresh();
        }

        private void DetectionDocumentStructure()
        {
            this.pbDocumentStructure.Image = LoadingImage;
            this.lblDocumentStructureMsg.Text = "检测中……";
            if (_document.Bookmarks.Exists("gxebdItem_tenderStruct"))
            {
                this.pbDocumentStructure.Image = RightImage;
                this.lblDocumentStructureMsg.Text = "检测通过";
            }
            else
            {
                this.pbDocumentStructure.Image = ErrorImage;
                this.lblDocumentStructureMsg.Text = "文档中没有找到投标文档结构表";
            }
            this.pnlDocumentStructure.Refresh();
        }

        private void pnlExTitle_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(base.Handle, 274, 0xf012, 0);
        }

        private void btnOk_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            TBorderRenderStyle style = new TBorderRenderStyle();
            TBorderRenderStyle style2 = new TBorderRenderStyle();
            TBorderRenderStyle style3 = new TBorderRenderStyle();
            TBorderRenderStyle style4 = new TBorderRenderStyle();
            TBorderRenderStyle style5 = new TBorderRenderStyle();
            TBorderRenderStyle style6 = new TBorderRenderStyle();
            TBorderRenderStyle style7 = new TBorderRenderStyle();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(FrmCheckData));
            this.pnlBack = new PanelEx();
            this.btnOk = new Button();
            this.pnlDocumentStructure = new PanelEx();
            this.lblDocumentStructureMsg = new Label();
            this.lblDocumentStructure = new Label();
            this.pbDocumentStructure = new PictureBox();
            this.pnlLocationBookmarks = new PanelEx();
            this.lblLocationBookmarksMsg = new Label();
            this.lblLocationBookmarks = new Label();
            this.pbLocationBookmarks = new PictureBox();
            this.pnlPrice = new PanelEx();
            this.lblPriceMsg = new Label();
            this.lblPrice = new Label();
            this.pbPrice = new PictureBox();
            this.pnlPriceStart = new PanelEx();
            this.lblPriceStartMsg = new Label();
            this.lblPriceStart = new Label();
            this.pbPriceStart = new PictureBox();
            this.pnlAccord = new PanelEx();
            this.lblAccordMsg = new Label();
            this.lblAccord = new Label();
            this.pbAccord = new PictureBox();
            this.pnlExTitle = new PanelEx();
            this.btnClose = new Button();
            this.lblTitle = new Label();
            this.pnlBack.SuspendLayout();
            this.pnlDocumentStructure.SuspendLayout();
            ((ISupportInitialize)this.pbDocumentStructure).BeginInit();
            this.pnlLocationBookmarks.SuspendLayout();
            ((ISupportInitialize)this.pbLocationBookmarks).BeginInit();
            this.pnlPrice.SuspendLayout();
            ((ISupportInitialize)this.pbPrice).BeginInit();
            this.pnlPriceStart.SuspendLayout();
            ((ISupportInitialize)this.pbPriceStart).BeginInit();
            this.pnlAccord.SuspendLayout();
            ((ISupportInitialize)this.pbAccord).BeginInit();
            this.pnlExTitle.SuspendLayout();
            this.SuspendLayout();
            this.pnlBack.BackColor = Color.White;
            style.LineWidth = 1f;
            style.ShowTopLine = false;
            this.pnlBack.BorderRenderStyle = style;
            this.pnlBack.Controls.Add(this.btnOk);
            this.pnlBack.Controls.Add(this.pnlDocumentStructure);
            this.pnlBack.Controls.Add(this.pnlLocationBookmarks);
            this.pnlBack.Controls.Add(this.pnlPrice);
            this.pnlBack.Controls.Add(this.pnlPriceStart);
            this.pnlBack.Controls.Add(this.pnlAccord);
            this.pnlBack.Dock = DockStyle.Fill;
            this.pnlBack.Location = new Point(0, 0x24);
            this.pnlBack.Name = "pnlBack";
            this.pnlBack.Size = new Size(500, 0xea);
            this.pnlBack.TabIndex = 0;
            this.btnOk.BackColor = Color.FromArgb(0, 0x54, 150);
            this.btnOk.FlatAppearance.BorderSize = 0;
            this.btnOk.FlatStyle = FlatStyle.Flat;
            this.btnOk.ForeColor = Color.White;
            this.btnOk.Location = new Point(0x19b, 0xc2);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(0x4e, 0x1c);
            this.btnOk.TabIndex = 0x17;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new EventHandler(this.btnOk_Click_1);
            this.pnlDocumentStructure.BackColor = Color.White;
            style2.LineWidth = 1f;
            style2.ShowTopLine = false;
            this.pnlDocumentStructure.BorderRenderStyle = style2;
            this.pnlDocumentStructure.Controls.Add(this.lblDocumentStructureMsg);
            this.pnlDocumentStructure.Controls.Add(this.lblDocumentStructure);
            this.pnlDocumentStructure.Controls.Add(this.pbDocumentStructure);
            this.pnlDocumentStructure.Dock = DockStyle.Top;
            this.pnlDocumentStructure.Location = new Point(0, 0x94);
            this.pnlDocumentStructure.Name = "pnlDocumentStructure";
            this.pnlDocumentStructure.Size = new Size(500, 0x25);
            this.pnlDocumentStructure.TabIndex = 0x16;
            this.lblDocumentStructureMsg.AutoSize = true;
            this.lblDocumentStructureMsg.Location = new Point(0x129, 8);
            this.lblDocumentStructureMsg.Name = "lblDocumentStructureMsg";
            this.lblDocumentStructureMsg.Size = new Size(0x41, 20);
            this.lblDocumentStructureMsg.TabIndex = 5;
            this.lblDocumentStructureMsg.Text = "通过检查";
            this.lblDocumentStructure.AutoSize = true;
            this.lblDocumentStructure.Location = new Point(0x3e, 8);
            this.lblDocumentStructure.Name = "lblDocumentStructure";
            this.lblDocumentStructure.Size = new Size(0x6b, 20);
            this.lblDocumentStructure.TabIndex = 4;
            this.lblDocumentStructure.Text = "投标文档结构表";
            this.pbDocumentStructure.Location = new Point(0x1b, 6);
            this.pbDocumentStructure.Name = "pbDocumentStructure";
            this.pbDocumentStructure.Size = new Size(0x18, 0x18);
            this.pbDocumentStructure.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbDocumentStructure.TabIndex = 3;
            this.pbDocumentStructure.TabStop = false;
            this.pnlLocationBookmarks.BackColor = Color.White;
            style3.LineWidth = 1f;
            style3.ShowTopLine = false;
            this.pnlLocationBookmarks.BorderRenderStyle = style3;
            this.pnlLocationBookmarks.Controls.Add(this.lblLocationBookmarksMsg);
            this.pnlLocationBookmarks.Controls.Add(this.lblLocationBookmarks);
            this.pnlLocationBookmarks.Controls.Add(this.pbLocationBookmarks);
            this.pnlLocationBookmarks.Dock = DockStyle.Top;
            this.pnlLocationBookmarks.Location = new Point(0, 0x6f);
            this.pnlLocationBookmarks.Name = "pnlLocationBookmarks";
            this.pnlLocationBookmarks.Size = new Size(500, 0x25);
            this.pnlLocationBookmarks.TabIndex = 0x15;
            this.lblLocationBookmarksMsg.AutoSize = true;
            this.lblLocationBookmarksMsg.Location = new Point(0x129, 8);
            this.lblLocationBookmarksMsg.Name = "lblLocationBookmarksMsg";
            this.lblLocationBookmarksMsg.Size = new Size(0x41, 20);
            this.lblLocationBookmarksMsg.TabIndex = 5;
            this.lblLocationBookmarksMsg.Text = "通过检查";
            this.lblLocationBookmarks.AutoSize = true;
            this.lblLocationBookmarks.Location = new Point(0x3e, 8);
            this.lblLocationBookmarks.Name = "lblLocationBookmarks";
            this.lblLocationBookmarks.Size = new Size(0x95, 20);
            this.lblLocationBookmarks.TabIndex = 4;
            this.lblLocationBookmarks.Text = "投标文件格式定位书签";
            this.pbLocationBookmarks.Location = new Point(0x1b, 6);
            this.pbLocationBookmarks.Name = "pbLocationBookmarks";
            this.pbLocationBookmarks.Size = new Size(0x18, 0x18);
            this.pbLocationBookmarks.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbLocationBookmarks.TabIndex = 3;
            this.pbLocationBookmarks.TabStop = false;
            this.pnlPrice.BackColor = Color.White;
            style4.LineWidth = 1f;
            style4.ShowTopLine = false;
            this.pnlPrice.BorderRenderStyle = style4;
            this.pnlPrice.Controls.Add(this.lblPriceMsg);
            this.pnlPrice.Controls.Add(this.lblPrice);
            this.pnlPrice.Controls.Add(this.pbPrice);
            this.pnlPrice.Dock = DockStyle.Top;
            this.pnlPrice.Location = new Point(0, 0x4a);
            this.pnlPrice.Name = "pnlPrice";
            this.pnlPrice.Size = new Size(500, 0x25);
            this.pnlPrice.TabIndex = 0x11;
            this.lblPriceMsg.AutoSize = true;
            this.lblPriceMsg.Location = new Point(0x129, 8);
            this.lblPriceMsg.Name = "lblPriceMsg";
            this.lblPriceMsg.Size = new Size(0x41, 20);
            this.lblPriceMsg.TabIndex = 5;
            this.lblPriceMsg.Text = "通过检查";
            this.lblPrice.AutoSize = true;
            this.lblPrice.Location = new Point(0x3e, 8);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new Size(0x4f, 20);
            this.lblPrice.TabIndex = 4;
            this.lblPrice.Text = "开标一览表";
            this.pbPrice.Location = new Point(0x1b, 6);
            this.pbPrice.Name = "pbPrice";
            this.pbPrice.Size = new Size(0x18, 0x18);
            this.pbPrice.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbPrice.TabIndex = 3;
            this.pbPrice.TabStop = false;
            this.pnlPriceStart.BackColor = Color.White;
            style5.LineWidth = 1f;
            style5.ShowTopLine = false;
            this.pnlPriceStart.BorderRenderStyle = style5;
            this.pnlPriceStart.Controls.Add(this.lblPriceStartMsg);
            this.pnlPriceStart.Controls.Add(this.lblPriceStart);
            this.pnlPriceStart.Controls.Add(this.pbPriceStart);
            this.pnlPriceStart.Dock = DockStyle.Top;
            this.pnlPriceStart.Location = new Point(0, 0x25);
            this.pnlPriceStart.Name = "pnlPriceStart";
            this.pnlPriceStart.Size = new Size(500, 0x25);
            this.pnlPriceStart.TabIndex = 0x10;
            this.pnlPriceStart.Visible = false;
            this.lblPriceStartMsg.AutoSize = true;
            this.lblPriceStartMsg.Location = new Point(0x129, 8);
            this.lblPriceStartMsg.Name = "lblPriceStartMsg";
            this.lblPriceStartMsg.Size = new Size(0x41, 20);
            this.lblPriceStartMsg.TabIndex = 5;
            this.lblPriceStartMsg.Text = "通过检查";
            this.lblPriceStart.AutoSize = true;
            this.lblPriceStart.Location = new Point(0x3e, 8);
            this.lblPriceStart.Name = "lblPriceStart";
            this.lblPriceStart.Size = new Size(0x87, 20);
            this.lblPriceStart.TabIndex = 4;
            this.lblPriceStart.Text = "开标一览表开始位置";
            this.pbPriceStart.Location = new Point(0x1b, 6);
            this.pbPriceStart.Name = "pbPriceStart";
            this.pbPriceStart.Size = new Size(0x18, 0x18);
            this.pbPriceStart.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbPriceStart.TabIndex = 3;
            this.pbPriceStart.TabStop = false;
            this.pnlAccord.BackColor = Color.White;
            style6.LineWidth = 1f;
            style6.ShowTopLine = false;
            this.pnlAccord.BorderRenderStyle = style6;
            this.pnlAccord.Controls.Add(this.lblAccordMsg);
            this.pnlAccord.Controls.Add(this.lblAccord);
            this.pnlAccord.Controls.Add(this.pbAccord);
            this.pnlAccord.Dock = DockStyle.Top;
            this.pnlAccord.Location = new Point(0, 0);
            this.pnlAccord.Name = "pnlAccord";
            this.pnlAccord.Padding = new Padding(5, 0, 5, 0);
            this.pnlAccord.Size = new Size(500, 0x25);
            this.pnlAccord.TabIndex = 14;
            this.lblAccordMsg.AutoSize = true;
            this.lblAccordMsg.Location = new Point(0x129, 8);
            this.lblAccordMsg.Name = "lblAccordMsg";
            this.lblAccordMsg.Size = new Size(0x41, 20);
            this.lblAccordMsg.TabIndex = 5;
            this.lblAccordMsg.Text = "通过检查";
            this.lblAccord.AutoSize = true;
            this.lblAccord.Location = new Point(0x3e, 8);
            this.lblAccord.Name = "lblAccord";
            this.lblAccord.Size = new Size(0x4f, 20);
            this.lblAccord.TabIndex = 4;
            this.lblAccord.Text = "评审表位置";
            this.pbAccord.Location = new Point(0x1b, 6);
            this.pbAccord.Name = "pbAccord";
            this.pbAccord.Size = new Size(0x18, 0x18);
            this.pbAccord.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbAccord.TabIndex = 3;
            this.pbAccord.TabStop = false;
            this.pnlExTitle.BackColor = Color.FromArgb(0, 0x54, 150);
            style7.LineColor = Color.FromArgb(0xf2, 0xf2, 0xf2);
            style7.LineWidth = 1f;
            style7.ShowBottomLine = false;
            style7.ShowLeftLine = false;
            style7.ShowRightLine = false;
            style7.ShowTopLine = false;
            this.pnlExTitle.BorderRenderStyle = style7;
            this.pnlExTitle.Controls.Add(this.btnClose);
            this.pnlExTitle.Controls.Add(this.lblTitle);
            this.pnlExTitle.Dock = DockStyle.Top;
            this.pnlExTitle.Location = new Point(0, 0);
            this.pnlExTitle.Name = "pnlExTitle";
            this.pnlExTitle.Size = new Size(500, 0x24);
            this.pnlExTitle.TabIndex = 1;
            this.pnlExTitle.MouseDown += new MouseEventHandler(this.pnlExTitle_MouseDown);
            this.btnClose.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            this.btnClose.BackgroundImage = (Image) manager.GetObject("btnClose.BackgroundImage");
            this.btnClose.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnClose.FlatAppearance.BorderColor = Color.Silver;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Location = new Point(0x1cb, -2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(0x27, 20);
            this.btnClose.TabIndex = 8;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnOk_Click_1);
            this.lblTitle.AutoSize = true;
            this.lblTitle.ForeColor = Color.White;
            this.lblTitle.Location = new Point(10, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(0x41, 20);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "文档检查";
            base.AutoScaleDimensions = new SizeF(8f, 20f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(500, 0x10e);
            base.Controls.Add(this.pnlBack);
            base.Controls.Add(this.pnlExTitle);
            base.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.Margin = new Padding(3, 5, 3, 5);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FrmCheckData";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "模板检查";
            base.Load += new EventHandler(this.FrmCheckData_Load);
            this.pnlBack.ResumeLayout(false);
            this.pnlDocumentStructure.ResumeLayout(false);
            this.pnlDocumentStructure.PerformLayout();
            ((ISupportInitialize)this.pbDocumentStructure).EndInit();
            this.pnlLocationBookmarks.ResumeLayout(false);
            this.pnlLocationBookmarks.PerformLayout();
            ((ISupportInitialize)this.pbLocationBookmarks).EndInit();
            this.pnlPrice.ResumeLayout(false);
            this.pnlPrice.PerformLayout();
            ((ISupportInitialize)this.pbPrice).EndInit();
            this.pnlPriceStart.ResumeLayout(false);
            this.pnlPriceStart.PerformLayout();
            ((ISupportInitialize)this.pbPriceStart).EndInit();
            this.pnlAccord.ResumeLayout(false);
            this.pnlAccord.PerformLayout();
            ((ISupportInitialize)this.pbAccord).EndInit();
            this.pnlExTitle.ResumeLayout(false);
            this.pnlExTitle.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
