namespace CATest
{
    partial class FrmMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle9 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpCATest = new System.Windows.Forms.TabPage();
            this.panelEx7 = new Comm.Controls.VCL.PanelEx();
            this.lblStatus6 = new System.Windows.Forms.Label();
            this.pic6 = new System.Windows.Forms.PictureBox();
            this.lblTitle6 = new System.Windows.Forms.Label();
            this.panelEx5 = new Comm.Controls.VCL.PanelEx();
            this.lblStatus5 = new System.Windows.Forms.Label();
            this.pic5 = new System.Windows.Forms.PictureBox();
            this.lblTitle5 = new System.Windows.Forms.Label();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.lblStatus4 = new System.Windows.Forms.Label();
            this.pic4 = new System.Windows.Forms.PictureBox();
            this.lblTitle4 = new System.Windows.Forms.Label();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.lblStatus3 = new System.Windows.Forms.Label();
            this.pic3 = new System.Windows.Forms.PictureBox();
            this.lblTitle3 = new System.Windows.Forms.Label();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.lblStatus2 = new System.Windows.Forms.Label();
            this.pic2 = new System.Windows.Forms.PictureBox();
            this.lblTitle2 = new System.Windows.Forms.Label();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.lblStatus1 = new System.Windows.Forms.Label();
            this.pic1 = new System.Windows.Forms.PictureBox();
            this.lblTitle1 = new System.Windows.Forms.Label();
            this.panelEx6 = new Comm.Controls.VCL.PanelEx();
            this.lblInitCAStatus = new System.Windows.Forms.Label();
            this.picInitCA = new System.Windows.Forms.PictureBox();
            this.lblInitCA = new System.Windows.Forms.Label();
            this.panel1 = new Comm.Controls.VCL.PanelEx();
            this.btnQrEncrypt = new Comm.Controls.VCL.LabelRound();
            this.lblDecString = new Comm.Controls.VCL.LabelRound();
            this.lblDecFile = new Comm.Controls.VCL.LabelRound();
            this.lblBase64CertTest = new Comm.Controls.VCL.LabelRound();
            this.btnTest = new Comm.Controls.VCL.LabelRound();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbCATypeList = new System.Windows.Forms.ComboBox();
            this.tpSignatureTest = new System.Windows.Forms.TabPage();
            this.pnlOfSignatureDock = new System.Windows.Forms.Panel();
            this.panel3 = new Comm.Controls.VCL.PanelEx();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPosition = new System.Windows.Forms.TextBox();
            this.txtPwd = new System.Windows.Forms.TextBox();
            this.btnPositionSeal = new Comm.Controls.VCL.LabelRound();
            this.btnSelPicSeal = new Comm.Controls.VCL.LabelRound();
            this.btnSeal = new Comm.Controls.VCL.LabelRound();
            this.lblMore = new Comm.Controls.VCL.LabelRound();
            this.cmsMore = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miSignCount = new System.Windows.Forms.ToolStripMenuItem();
            this.miHasValidKey = new System.Windows.Forms.ToolStripMenuItem();
            this.miAddWaterMark = new System.Windows.Forms.ToolStripMenuItem();
            this.miShowCurrFilePath = new System.Windows.Forms.ToolStripMenuItem();
            this.miGetLastSignInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.miGetLastSignInfoSubject = new System.Windows.Forms.ToolStripMenuItem();
            this.miGetLastSignPos = new System.Windows.Forms.ToolStripMenuItem();
            this.miSignWithTimeSet = new System.Windows.Forms.ToolStripMenuItem();
            this.miGetLastError = new System.Windows.Forms.ToolStripMenuItem();
            this.miSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.miSave = new System.Windows.Forms.ToolStripMenuItem();
            this.miCloseDoc = new System.Windows.Forms.ToolStripMenuItem();
            this.miShowPageCount = new System.Windows.Forms.ToolStripMenuItem();
            this.miShowCurrPageNo = new System.Windows.Forms.ToolStripMenuItem();
            this.miGotoPageNo = new System.Windows.Forms.ToolStripMenuItem();
            this.tbGotoPageNo = new System.Windows.Forms.ToolStripTextBox();
            this.miShowToolbar = new System.Windows.Forms.ToolStripMenuItem();
            this.miShowBookmark = new System.Windows.Forms.ToolStripMenuItem();
            this.tsExportExchangeCert = new System.Windows.Forms.ToolStripMenuItem();
            this.mSearchText = new System.Windows.Forms.ToolStripMenuItem();
            this.tbSearchText = new System.Windows.Forms.ToolStripTextBox();
            this.tsmRemoveLastSign = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRemoveAllSign = new System.Windows.Forms.ToolStripMenuItem();
            this.查看模式ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.签章模式ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.释放控件资源ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblOpen = new Comm.Controls.VCL.LabelRound();
            this.btnLoadControl = new Comm.Controls.VCL.LabelRound();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbPDFTypeList = new System.Windows.Forms.ComboBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.tabControl1.SuspendLayout();
            this.tpCATest.SuspendLayout();
            this.panelEx7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic6)).BeginInit();
            this.panelEx5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic5)).BeginInit();
            this.panelEx4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic4)).BeginInit();
            this.panelEx3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic3)).BeginInit();
            this.panelEx2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic2)).BeginInit();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).BeginInit();
            this.panelEx6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInitCA)).BeginInit();
            this.panel1.SuspendLayout();
            this.tpSignatureTest.SuspendLayout();
            this.panel3.SuspendLayout();
            this.cmsMore.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpCATest);
            this.tabControl1.Controls.Add(this.tpSignatureTest);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.ItemSize = new System.Drawing.Size(190, 40);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(927, 511);
            this.tabControl1.TabIndex = 4;
            // 
            // tpCATest
            // 
            this.tpCATest.BackColor = System.Drawing.Color.White;
            this.tpCATest.Controls.Add(this.panelEx7);
            this.tpCATest.Controls.Add(this.panelEx5);
            this.tpCATest.Controls.Add(this.panelEx4);
            this.tpCATest.Controls.Add(this.panelEx3);
            this.tpCATest.Controls.Add(this.panelEx2);
            this.tpCATest.Controls.Add(this.panelEx1);
            this.tpCATest.Controls.Add(this.panelEx6);
            this.tpCATest.Controls.Add(this.panel1);
            this.tpCATest.Location = new System.Drawing.Point(4, 44);
            this.tpCATest.Name = "tpCATest";
            this.tpCATest.Padding = new System.Windows.Forms.Padding(3);
            this.tpCATest.Size = new System.Drawing.Size(919, 463);
            this.tpCATest.TabIndex = 0;
            this.tpCATest.Text = " CA加解密测试 ";
            // 
            // panelEx7
            // 
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelEx7.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx7.Controls.Add(this.lblStatus6);
            this.panelEx7.Controls.Add(this.pic6);
            this.panelEx7.Controls.Add(this.lblTitle6);
            this.panelEx7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx7.Location = new System.Drawing.Point(3, 353);
            this.panelEx7.Name = "panelEx7";
            this.panelEx7.Size = new System.Drawing.Size(913, 50);
            this.panelEx7.TabIndex = 11;
            // 
            // lblStatus6
            // 
            this.lblStatus6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatus6.Location = new System.Drawing.Point(643, 19);
            this.lblStatus6.Name = "lblStatus6";
            this.lblStatus6.Size = new System.Drawing.Size(250, 12);
            this.lblStatus6.TabIndex = 8;
            this.lblStatus6.Text = "未检测";
            this.lblStatus6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pic6
            // 
            this.pic6.Image = ((System.Drawing.Image)(resources.GetObject("pic6.Image")));
            this.pic6.Location = new System.Drawing.Point(18, 19);
            this.pic6.Name = "pic6";
            this.pic6.Size = new System.Drawing.Size(16, 16);
            this.pic6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic6.TabIndex = 6;
            this.pic6.TabStop = false;
            // 
            // lblTitle6
            // 
            this.lblTitle6.AutoSize = true;
            this.lblTitle6.Location = new System.Drawing.Point(41, 22);
            this.lblTitle6.Name = "lblTitle6";
            this.lblTitle6.Size = new System.Drawing.Size(137, 12);
            this.lblTitle6.TabIndex = 5;
            this.lblTitle6.Text = "对文件对称解密进行检测";
            // 
            // panelEx5
            // 
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelEx5.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx5.Controls.Add(this.lblStatus5);
            this.panelEx5.Controls.Add(this.pic5);
            this.panelEx5.Controls.Add(this.lblTitle5);
            this.panelEx5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx5.Location = new System.Drawing.Point(3, 303);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new System.Drawing.Size(913, 50);
            this.panelEx5.TabIndex = 10;
            // 
            // lblStatus5
            // 
            this.lblStatus5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatus5.Location = new System.Drawing.Point(643, 23);
            this.lblStatus5.Name = "lblStatus5";
            this.lblStatus5.Size = new System.Drawing.Size(250, 12);
            this.lblStatus5.TabIndex = 8;
            this.lblStatus5.Text = "未检测";
            this.lblStatus5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pic5
            // 
            this.pic5.Image = ((System.Drawing.Image)(resources.GetObject("pic5.Image")));
            this.pic5.Location = new System.Drawing.Point(18, 19);
            this.pic5.Name = "pic5";
            this.pic5.Size = new System.Drawing.Size(16, 16);
            this.pic5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic5.TabIndex = 6;
            this.pic5.TabStop = false;
            // 
            // lblTitle5
            // 
            this.lblTitle5.AutoSize = true;
            this.lblTitle5.Location = new System.Drawing.Point(41, 22);
            this.lblTitle5.Name = "lblTitle5";
            this.lblTitle5.Size = new System.Drawing.Size(137, 12);
            this.lblTitle5.TabIndex = 5;
            this.lblTitle5.Text = "对文件对称加密进行检测";
            // 
            // panelEx4
            // 
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx4.Controls.Add(this.lblStatus4);
            this.panelEx4.Controls.Add(this.pic4);
            this.panelEx4.Controls.Add(this.lblTitle4);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx4.Location = new System.Drawing.Point(3, 253);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(913, 50);
            this.panelEx4.TabIndex = 9;
            // 
            // lblStatus4
            // 
            this.lblStatus4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatus4.Location = new System.Drawing.Point(643, 23);
            this.lblStatus4.Name = "lblStatus4";
            this.lblStatus4.Size = new System.Drawing.Size(250, 12);
            this.lblStatus4.TabIndex = 8;
            this.lblStatus4.Text = "未检测";
            this.lblStatus4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pic4
            // 
            this.pic4.Image = ((System.Drawing.Image)(resources.GetObject("pic4.Image")));
            this.pic4.Location = new System.Drawing.Point(18, 19);
            this.pic4.Name = "pic4";
            this.pic4.Size = new System.Drawing.Size(16, 16);
            this.pic4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic4.TabIndex = 6;
            this.pic4.TabStop = false;
            // 
            // lblTitle4
            // 
            this.lblTitle4.AutoSize = true;
            this.lblTitle4.Location = new System.Drawing.Point(41, 22);
            this.lblTitle4.Name = "lblTitle4";
            this.lblTitle4.Size = new System.Drawing.Size(113, 12);
            this.lblTitle4.TabIndex = 5;
            this.lblTitle4.Text = "对私钥解密进行检测";
            // 
            // panelEx3
            // 
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx3.Controls.Add(this.lblStatus3);
            this.panelEx3.Controls.Add(this.pic3);
            this.panelEx3.Controls.Add(this.lblTitle3);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx3.Location = new System.Drawing.Point(3, 203);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(913, 50);
            this.panelEx3.TabIndex = 8;
            // 
            // lblStatus3
            // 
            this.lblStatus3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatus3.Location = new System.Drawing.Point(643, 19);
            this.lblStatus3.Name = "lblStatus3";
            this.lblStatus3.Size = new System.Drawing.Size(250, 12);
            this.lblStatus3.TabIndex = 8;
            this.lblStatus3.Text = "未检测";
            this.lblStatus3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pic3
            // 
            this.pic3.Image = global::CATest.Properties.Resources.waiting;
            this.pic3.Location = new System.Drawing.Point(18, 19);
            this.pic3.Name = "pic3";
            this.pic3.Size = new System.Drawing.Size(16, 16);
            this.pic3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic3.TabIndex = 6;
            this.pic3.TabStop = false;
            // 
            // lblTitle3
            // 
            this.lblTitle3.AutoSize = true;
            this.lblTitle3.Location = new System.Drawing.Point(41, 22);
            this.lblTitle3.Name = "lblTitle3";
            this.lblTitle3.Size = new System.Drawing.Size(137, 12);
            this.lblTitle3.TabIndex = 5;
            this.lblTitle3.Text = "对公钥加密消息进行检测";
            // 
            // panelEx2
            // 
            tBorderRenderStyle5.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx2.Controls.Add(this.lblStatus2);
            this.panelEx2.Controls.Add(this.pic2);
            this.panelEx2.Controls.Add(this.lblTitle2);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(3, 153);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(913, 50);
            this.panelEx2.TabIndex = 7;
            // 
            // lblStatus2
            // 
            this.lblStatus2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatus2.Location = new System.Drawing.Point(643, 19);
            this.lblStatus2.Name = "lblStatus2";
            this.lblStatus2.Size = new System.Drawing.Size(250, 12);
            this.lblStatus2.TabIndex = 8;
            this.lblStatus2.Text = "未检测";
            this.lblStatus2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pic2
            // 
            this.pic2.Image = global::CATest.Properties.Resources.waiting;
            this.pic2.Location = new System.Drawing.Point(18, 19);
            this.pic2.Name = "pic2";
            this.pic2.Size = new System.Drawing.Size(16, 16);
            this.pic2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic2.TabIndex = 6;
            this.pic2.TabStop = false;
            // 
            // lblTitle2
            // 
            this.lblTitle2.AutoSize = true;
            this.lblTitle2.Location = new System.Drawing.Point(41, 22);
            this.lblTitle2.Name = "lblTitle2";
            this.lblTitle2.Size = new System.Drawing.Size(137, 12);
            this.lblTitle2.TabIndex = 5;
            this.lblTitle2.Text = "对签名数据验签进行检测";
            // 
            // panelEx1
            // 
            tBorderRenderStyle6.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle6;
            this.panelEx1.Controls.Add(this.lblStatus1);
            this.panelEx1.Controls.Add(this.pic1);
            this.panelEx1.Controls.Add(this.lblTitle1);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(3, 103);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(913, 50);
            this.panelEx1.TabIndex = 6;
            // 
            // lblStatus1
            // 
            this.lblStatus1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatus1.Location = new System.Drawing.Point(643, 23);
            this.lblStatus1.Name = "lblStatus1";
            this.lblStatus1.Size = new System.Drawing.Size(250, 12);
            this.lblStatus1.TabIndex = 7;
            this.lblStatus1.Text = "未检测";
            this.lblStatus1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pic1
            // 
            this.pic1.Image = global::CATest.Properties.Resources.waiting;
            this.pic1.Location = new System.Drawing.Point(18, 19);
            this.pic1.Name = "pic1";
            this.pic1.Size = new System.Drawing.Size(16, 16);
            this.pic1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic1.TabIndex = 6;
            this.pic1.TabStop = false;
            // 
            // lblTitle1
            // 
            this.lblTitle1.AutoSize = true;
            this.lblTitle1.Location = new System.Drawing.Point(41, 22);
            this.lblTitle1.Name = "lblTitle1";
            this.lblTitle1.Size = new System.Drawing.Size(113, 12);
            this.lblTitle1.TabIndex = 5;
            this.lblTitle1.Text = "对数据签名进行检测";
            // 
            // panelEx6
            // 
            tBorderRenderStyle7.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.panelEx6.BorderRenderStyle = tBorderRenderStyle7;
            this.panelEx6.Controls.Add(this.lblInitCAStatus);
            this.panelEx6.Controls.Add(this.picInitCA);
            this.panelEx6.Controls.Add(this.lblInitCA);
            this.panelEx6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx6.Location = new System.Drawing.Point(3, 53);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Size = new System.Drawing.Size(913, 50);
            this.panelEx6.TabIndex = 12;
            // 
            // lblInitCAStatus
            // 
            this.lblInitCAStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInitCAStatus.Location = new System.Drawing.Point(315, 3);
            this.lblInitCAStatus.Name = "lblInitCAStatus";
            this.lblInitCAStatus.Size = new System.Drawing.Size(578, 44);
            this.lblInitCAStatus.TabIndex = 8;
            this.lblInitCAStatus.Text = "未检测";
            this.lblInitCAStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // picInitCA
            // 
            this.picInitCA.Image = ((System.Drawing.Image)(resources.GetObject("picInitCA.Image")));
            this.picInitCA.Location = new System.Drawing.Point(18, 19);
            this.picInitCA.Name = "picInitCA";
            this.picInitCA.Size = new System.Drawing.Size(16, 16);
            this.picInitCA.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picInitCA.TabIndex = 6;
            this.picInitCA.TabStop = false;
            // 
            // lblInitCA
            // 
            this.lblInitCA.AutoSize = true;
            this.lblInitCA.Location = new System.Drawing.Point(41, 22);
            this.lblInitCA.Name = "lblInitCA";
            this.lblInitCA.Size = new System.Drawing.Size(53, 12);
            this.lblInitCA.TabIndex = 5;
            this.lblInitCA.Text = "初始化CA";
            // 
            // panel1
            // 
            tBorderRenderStyle8.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle8.LineWidth = 1F;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowRightLine = false;
            tBorderRenderStyle8.ShowTopLine = false;
            this.panel1.BorderRenderStyle = tBorderRenderStyle8;
            this.panel1.Controls.Add(this.btnQrEncrypt);
            this.panel1.Controls.Add(this.lblDecString);
            this.panel1.Controls.Add(this.lblDecFile);
            this.panel1.Controls.Add(this.lblBase64CertTest);
            this.panel1.Controls.Add(this.btnTest);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cmbCATypeList);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(913, 50);
            this.panel1.TabIndex = 2;
            // 
            // btnQrEncrypt
            // 
            this.btnQrEncrypt.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(118)))), ((int)(((byte)(219)))));
            this.btnQrEncrypt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQrEncrypt.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnQrEncrypt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(118)))), ((int)(((byte)(219)))));
            this.btnQrEncrypt.Location = new System.Drawing.Point(714, 13);
            this.btnQrEncrypt.Name = "btnQrEncrypt";
            this.btnQrEncrypt.Radius = 3;
            this.btnQrEncrypt.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.btnQrEncrypt.Size = new System.Drawing.Size(10, 24);
            this.btnQrEncrypt.TabIndex = 13;
            this.btnQrEncrypt.Text = "BJCA扫码加解密";
            this.btnQrEncrypt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnQrEncrypt.Visible = false;
            this.btnQrEncrypt.Click += new System.EventHandler(this.btnQrEncrypt_Click);
            // 
            // lblDecString
            // 
            this.lblDecString.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(118)))), ((int)(((byte)(219)))));
            this.lblDecString.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDecString.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDecString.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(118)))), ((int)(((byte)(219)))));
            this.lblDecString.Location = new System.Drawing.Point(535, 13);
            this.lblDecString.Name = "lblDecString";
            this.lblDecString.Radius = 3;
            this.lblDecString.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblDecString.Size = new System.Drawing.Size(88, 24);
            this.lblDecString.TabIndex = 12;
            this.lblDecString.Text = "字符串加解密";
            this.lblDecString.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDecString.Click += new System.EventHandler(this.lblDecString_Click);
            // 
            // lblDecFile
            // 
            this.lblDecFile.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(118)))), ((int)(((byte)(219)))));
            this.lblDecFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDecFile.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDecFile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(118)))), ((int)(((byte)(219)))));
            this.lblDecFile.Location = new System.Drawing.Point(629, 13);
            this.lblDecFile.Name = "lblDecFile";
            this.lblDecFile.Radius = 3;
            this.lblDecFile.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblDecFile.Size = new System.Drawing.Size(79, 24);
            this.lblDecFile.TabIndex = 12;
            this.lblDecFile.Text = "对称解密文件";
            this.lblDecFile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDecFile.Click += new System.EventHandler(this.lblDecFile_Click);
            // 
            // lblBase64CertTest
            // 
            this.lblBase64CertTest.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(118)))), ((int)(((byte)(219)))));
            this.lblBase64CertTest.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBase64CertTest.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBase64CertTest.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(118)))), ((int)(((byte)(219)))));
            this.lblBase64CertTest.Location = new System.Drawing.Point(399, 13);
            this.lblBase64CertTest.Name = "lblBase64CertTest";
            this.lblBase64CertTest.Radius = 3;
            this.lblBase64CertTest.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblBase64CertTest.Size = new System.Drawing.Size(130, 24);
            this.lblBase64CertTest.TabIndex = 11;
            this.lblBase64CertTest.Text = "Base64证书加解密测试";
            this.lblBase64CertTest.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBase64CertTest.Click += new System.EventHandler(this.labelRound1_Click);
            // 
            // btnTest
            // 
            this.btnTest.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(118)))), ((int)(((byte)(219)))));
            this.btnTest.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTest.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTest.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(118)))), ((int)(((byte)(219)))));
            this.btnTest.Location = new System.Drawing.Point(313, 13);
            this.btnTest.Name = "btnTest";
            this.btnTest.Radius = 3;
            this.btnTest.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.btnTest.Size = new System.Drawing.Size(80, 24);
            this.btnTest.TabIndex = 10;
            this.btnTest.Text = "加解密测试";
            this.btnTest.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnTest.Click += new System.EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "选择CA类型";
            // 
            // cmbCATypeList
            // 
            this.cmbCATypeList.DisplayMember = "name";
            this.cmbCATypeList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCATypeList.FormattingEnabled = true;
            this.cmbCATypeList.ItemHeight = 12;
            this.cmbCATypeList.Location = new System.Drawing.Point(81, 15);
            this.cmbCATypeList.Name = "cmbCATypeList";
            this.cmbCATypeList.Size = new System.Drawing.Size(225, 20);
            this.cmbCATypeList.TabIndex = 1;
            // 
            // tpSignatureTest
            // 
            this.tpSignatureTest.Controls.Add(this.pnlOfSignatureDock);
            this.tpSignatureTest.Controls.Add(this.panel3);
            this.tpSignatureTest.Location = new System.Drawing.Point(4, 44);
            this.tpSignatureTest.Name = "tpSignatureTest";
            this.tpSignatureTest.Padding = new System.Windows.Forms.Padding(3);
            this.tpSignatureTest.Size = new System.Drawing.Size(919, 463);
            this.tpSignatureTest.TabIndex = 1;
            this.tpSignatureTest.Text = " CA签章测试 ";
            this.tpSignatureTest.UseVisualStyleBackColor = true;
            // 
            // pnlOfSignatureDock
            // 
            this.pnlOfSignatureDock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOfSignatureDock.Location = new System.Drawing.Point(3, 53);
            this.pnlOfSignatureDock.Name = "pnlOfSignatureDock";
            this.pnlOfSignatureDock.Size = new System.Drawing.Size(913, 407);
            this.pnlOfSignatureDock.TabIndex = 4;
            this.pnlOfSignatureDock.SizeChanged += new System.EventHandler(this.pnlOfSignatureDock_SizeChanged);
            // 
            // panel3
            // 
            tBorderRenderStyle9.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle9.LineWidth = 1F;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowRightLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.panel3.BorderRenderStyle = tBorderRenderStyle9;
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.txtPosition);
            this.panel3.Controls.Add(this.txtPwd);
            this.panel3.Controls.Add(this.btnPositionSeal);
            this.panel3.Controls.Add(this.btnSelPicSeal);
            this.panel3.Controls.Add(this.btnSeal);
            this.panel3.Controls.Add(this.lblMore);
            this.panel3.Controls.Add(this.lblOpen);
            this.panel3.Controls.Add(this.btnLoadControl);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.cmbPDFTypeList);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(913, 50);
            this.panel3.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(610, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 15;
            this.label4.Text = "位置";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(720, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 12);
            this.label2.TabIndex = 15;
            this.label2.Text = "key密码";
            // 
            // txtPosition
            // 
            this.txtPosition.Location = new System.Drawing.Point(643, 16);
            this.txtPosition.Name = "txtPosition";
            this.txtPosition.Size = new System.Drawing.Size(72, 21);
            this.txtPosition.TabIndex = 14;
            this.txtPosition.Text = "200*200";
            // 
            // txtPwd
            // 
            this.txtPwd.Location = new System.Drawing.Point(768, 16);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.Size = new System.Drawing.Size(72, 21);
            this.txtPwd.TabIndex = 14;
            // 
            // btnPositionSeal
            // 
            this.btnPositionSeal.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(118)))), ((int)(((byte)(219)))));
            this.btnPositionSeal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPositionSeal.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPositionSeal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(118)))), ((int)(((byte)(219)))));
            this.btnPositionSeal.Location = new System.Drawing.Point(530, 12);
            this.btnPositionSeal.Name = "btnPositionSeal";
            this.btnPositionSeal.Radius = 3;
            this.btnPositionSeal.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.btnPositionSeal.Size = new System.Drawing.Size(75, 25);
            this.btnPositionSeal.TabIndex = 13;
            this.btnPositionSeal.Text = "位置签章";
            this.btnPositionSeal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPositionSeal.Click += new System.EventHandler(this.btnPositionSeal_Click);
            // 
            // btnSelPicSeal
            // 
            this.btnSelPicSeal.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(118)))), ((int)(((byte)(219)))));
            this.btnSelPicSeal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelPicSeal.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSelPicSeal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(118)))), ((int)(((byte)(219)))));
            this.btnSelPicSeal.Location = new System.Drawing.Point(449, 13);
            this.btnSelPicSeal.Name = "btnSelPicSeal";
            this.btnSelPicSeal.Radius = 3;
            this.btnSelPicSeal.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.btnSelPicSeal.Size = new System.Drawing.Size(75, 25);
            this.btnSelPicSeal.TabIndex = 13;
            this.btnSelPicSeal.Text = "图片签章";
            this.btnSelPicSeal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelPicSeal.Click += new System.EventHandler(this.btnSelPicSeal_Click);
            // 
            // btnSeal
            // 
            this.btnSeal.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(118)))), ((int)(((byte)(219)))));
            this.btnSeal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSeal.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSeal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(118)))), ((int)(((byte)(219)))));
            this.btnSeal.Location = new System.Drawing.Point(368, 13);
            this.btnSeal.Name = "btnSeal";
            this.btnSeal.Radius = 3;
            this.btnSeal.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.btnSeal.Size = new System.Drawing.Size(75, 25);
            this.btnSeal.TabIndex = 12;
            this.btnSeal.Text = "签章";
            this.btnSeal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSeal.Click += new System.EventHandler(this.btnSeal_Click);
            // 
            // lblMore
            // 
            this.lblMore.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(118)))), ((int)(((byte)(219)))));
            this.lblMore.ContextMenuStrip = this.cmsMore;
            this.lblMore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMore.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMore.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(118)))), ((int)(((byte)(219)))));
            this.lblMore.Location = new System.Drawing.Point(847, 13);
            this.lblMore.Name = "lblMore";
            this.lblMore.Radius = 3;
            this.lblMore.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblMore.Size = new System.Drawing.Size(61, 25);
            this.lblMore.TabIndex = 11;
            this.lblMore.Text = "更多";
            this.lblMore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMore.Click += new System.EventHandler(this.labelRound1_Click_1);
            // 
            // cmsMore
            // 
            this.cmsMore.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsMore.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miSignCount,
            this.miHasValidKey,
            this.miAddWaterMark,
            this.miShowCurrFilePath,
            this.miGetLastSignInfo,
            this.miGetLastSignInfoSubject,
            this.miGetLastSignPos,
            this.miSignWithTimeSet,
            this.miGetLastError,
            this.miSaveAs,
            this.miSave,
            this.miCloseDoc,
            this.miShowPageCount,
            this.miShowCurrPageNo,
            this.miGotoPageNo,
            this.miShowToolbar,
            this.miShowBookmark,
            this.tsExportExchangeCert,
            this.mSearchText,
            this.tsmRemoveLastSign,
            this.tsmRemoveAllSign,
            this.查看模式ToolStripMenuItem,
            this.签章模式ToolStripMenuItem,
            this.释放控件资源ToolStripMenuItem});
            this.cmsMore.Name = "cmsMore";
            this.cmsMore.Size = new System.Drawing.Size(221, 554);
            this.cmsMore.Opening += new System.ComponentModel.CancelEventHandler(this.cmsMore_Opening);
            // 
            // miSignCount
            // 
            this.miSignCount.Name = "miSignCount";
            this.miSignCount.Size = new System.Drawing.Size(220, 22);
            this.miSignCount.Text = "获取签章数量";
            this.miSignCount.Click += new System.EventHandler(this.miSignCount_Click);
            // 
            // miHasValidKey
            // 
            this.miHasValidKey.Name = "miHasValidKey";
            this.miHasValidKey.Size = new System.Drawing.Size(220, 22);
            this.miHasValidKey.Text = "检测是否有有效的KEY";
            this.miHasValidKey.Click += new System.EventHandler(this.miHasValidKey_Click);
            // 
            // miAddWaterMark
            // 
            this.miAddWaterMark.Name = "miAddWaterMark";
            this.miAddWaterMark.Size = new System.Drawing.Size(220, 22);
            this.miAddWaterMark.Text = "增加水印";
            this.miAddWaterMark.Click += new System.EventHandler(this.miAddWaterMark_Click);
            // 
            // miShowCurrFilePath
            // 
            this.miShowCurrFilePath.Name = "miShowCurrFilePath";
            this.miShowCurrFilePath.Size = new System.Drawing.Size(220, 22);
            this.miShowCurrFilePath.Text = "当前打开文件";
            this.miShowCurrFilePath.Click += new System.EventHandler(this.miShowCurrFilePath_Click);
            // 
            // miGetLastSignInfo
            // 
            this.miGetLastSignInfo.Name = "miGetLastSignInfo";
            this.miGetLastSignInfo.Size = new System.Drawing.Size(220, 22);
            this.miGetLastSignInfo.Text = "获取最后一次签章信息";
            this.miGetLastSignInfo.Click += new System.EventHandler(this.miGetLastSignInfo_Click);
            // 
            // miGetLastSignInfoSubject
            // 
            this.miGetLastSignInfoSubject.Name = "miGetLastSignInfoSubject";
            this.miGetLastSignInfoSubject.Size = new System.Drawing.Size(220, 22);
            this.miGetLastSignInfoSubject.Text = "获取最后一次签章信息主题";
            this.miGetLastSignInfoSubject.Click += new System.EventHandler(this.miGetLastSignInfoSubject_Click);
            // 
            // miGetLastSignPos
            // 
            this.miGetLastSignPos.Name = "miGetLastSignPos";
            this.miGetLastSignPos.Size = new System.Drawing.Size(220, 22);
            this.miGetLastSignPos.Text = "获取最后签章位置";
            this.miGetLastSignPos.Click += new System.EventHandler(this.miGetLastSignPos_Click);
            // 
            // miSignWithTimeSet
            // 
            this.miSignWithTimeSet.Name = "miSignWithTimeSet";
            this.miSignWithTimeSet.Size = new System.Drawing.Size(220, 22);
            this.miSignWithTimeSet.Text = "设置签章是否带时间";
            this.miSignWithTimeSet.Click += new System.EventHandler(this.miSignWithTimeSet_Click);
            // 
            // miGetLastError
            // 
            this.miGetLastError.Name = "miGetLastError";
            this.miGetLastError.Size = new System.Drawing.Size(220, 22);
            this.miGetLastError.Text = "获取最后错误信息";
            this.miGetLastError.Click += new System.EventHandler(this.miGetLastError_Click);
            // 
            // miSaveAs
            // 
            this.miSaveAs.Name = "miSaveAs";
            this.miSaveAs.Size = new System.Drawing.Size(220, 22);
            this.miSaveAs.Text = "另存文档";
            this.miSaveAs.Click += new System.EventHandler(this.miSaveAs_Click);
            // 
            // miSave
            // 
            this.miSave.Name = "miSave";
            this.miSave.Size = new System.Drawing.Size(220, 22);
            this.miSave.Text = "保存文档";
            this.miSave.Click += new System.EventHandler(this.miSave_Click);
            // 
            // miCloseDoc
            // 
            this.miCloseDoc.Name = "miCloseDoc";
            this.miCloseDoc.Size = new System.Drawing.Size(220, 22);
            this.miCloseDoc.Text = "关闭文档";
            this.miCloseDoc.Click += new System.EventHandler(this.miCloseDoc_Click);
            // 
            // miShowPageCount
            // 
            this.miShowPageCount.Name = "miShowPageCount";
            this.miShowPageCount.Size = new System.Drawing.Size(220, 22);
            this.miShowPageCount.Text = "页总数";
            this.miShowPageCount.Click += new System.EventHandler(this.miShowPageCount_Click);
            // 
            // miShowCurrPageNo
            // 
            this.miShowCurrPageNo.Name = "miShowCurrPageNo";
            this.miShowCurrPageNo.Size = new System.Drawing.Size(220, 22);
            this.miShowCurrPageNo.Text = "当前页";
            this.miShowCurrPageNo.Click += new System.EventHandler(this.miShowCurrPageNo_Click);
            // 
            // miGotoPageNo
            // 
            this.miGotoPageNo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbGotoPageNo});
            this.miGotoPageNo.Name = "miGotoPageNo";
            this.miGotoPageNo.Size = new System.Drawing.Size(220, 22);
            this.miGotoPageNo.Text = "跳转到页";
            // 
            // tbGotoPageNo
            // 
            this.tbGotoPageNo.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.tbGotoPageNo.Name = "tbGotoPageNo";
            this.tbGotoPageNo.Size = new System.Drawing.Size(100, 23);
            this.tbGotoPageNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbGotoPageNo_KeyDown);
            // 
            // miShowToolbar
            // 
            this.miShowToolbar.Name = "miShowToolbar";
            this.miShowToolbar.Size = new System.Drawing.Size(220, 22);
            this.miShowToolbar.Text = "显示工具条";
            this.miShowToolbar.Click += new System.EventHandler(this.miShowToolbar_Click);
            // 
            // miShowBookmark
            // 
            this.miShowBookmark.Name = "miShowBookmark";
            this.miShowBookmark.Size = new System.Drawing.Size(220, 22);
            this.miShowBookmark.Text = "显示书签栏";
            this.miShowBookmark.Click += new System.EventHandler(this.miShowBookmark_Click);
            // 
            // tsExportExchangeCert
            // 
            this.tsExportExchangeCert.Name = "tsExportExchangeCert";
            this.tsExportExchangeCert.Size = new System.Drawing.Size(220, 22);
            this.tsExportExchangeCert.Text = "导出交换证书";
            this.tsExportExchangeCert.Visible = false;
            this.tsExportExchangeCert.Click += new System.EventHandler(this.tsExportExchangeCert_Click);
            // 
            // mSearchText
            // 
            this.mSearchText.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbSearchText});
            this.mSearchText.Name = "mSearchText";
            this.mSearchText.Size = new System.Drawing.Size(220, 22);
            this.mSearchText.Text = "搜索文本";
            // 
            // tbSearchText
            // 
            this.tbSearchText.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.tbSearchText.Name = "tbSearchText";
            this.tbSearchText.Size = new System.Drawing.Size(100, 23);
            this.tbSearchText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbSearchText_KeyDown);
            // 
            // tsmRemoveLastSign
            // 
            this.tsmRemoveLastSign.Name = "tsmRemoveLastSign";
            this.tsmRemoveLastSign.Size = new System.Drawing.Size(220, 22);
            this.tsmRemoveLastSign.Text = "删除最后一个签章";
            this.tsmRemoveLastSign.Click += new System.EventHandler(this.tsmRemoveLastSign_Click);
            // 
            // tsmRemoveAllSign
            // 
            this.tsmRemoveAllSign.Name = "tsmRemoveAllSign";
            this.tsmRemoveAllSign.Size = new System.Drawing.Size(220, 22);
            this.tsmRemoveAllSign.Text = "删除所有签章";
            this.tsmRemoveAllSign.Click += new System.EventHandler(this.tsmRemoveAllSign_Click);
            // 
            // 查看模式ToolStripMenuItem
            // 
            this.查看模式ToolStripMenuItem.Name = "查看模式ToolStripMenuItem";
            this.查看模式ToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.查看模式ToolStripMenuItem.Text = "查看模式";
            this.查看模式ToolStripMenuItem.Click += new System.EventHandler(this.查看模式ToolStripMenuItem_Click);
            // 
            // 签章模式ToolStripMenuItem
            // 
            this.签章模式ToolStripMenuItem.Name = "签章模式ToolStripMenuItem";
            this.签章模式ToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.签章模式ToolStripMenuItem.Text = "签章模式";
            this.签章模式ToolStripMenuItem.Click += new System.EventHandler(this.签章模式ToolStripMenuItem_Click);
            // 
            // 释放控件资源ToolStripMenuItem
            // 
            this.释放控件资源ToolStripMenuItem.Name = "释放控件资源ToolStripMenuItem";
            this.释放控件资源ToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.释放控件资源ToolStripMenuItem.Text = "释放控件资源";
            this.释放控件资源ToolStripMenuItem.Click += new System.EventHandler(this.释放控件资源ToolStripMenuItem_Click);
            // 
            // lblOpen
            // 
            this.lblOpen.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(118)))), ((int)(((byte)(219)))));
            this.lblOpen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOpen.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOpen.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(118)))), ((int)(((byte)(219)))));
            this.lblOpen.Location = new System.Drawing.Point(287, 13);
            this.lblOpen.Name = "lblOpen";
            this.lblOpen.Radius = 3;
            this.lblOpen.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblOpen.Size = new System.Drawing.Size(75, 25);
            this.lblOpen.TabIndex = 11;
            this.lblOpen.Text = "打开文件";
            this.lblOpen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblOpen.Click += new System.EventHandler(this.lblOpen_Click);
            // 
            // btnLoadControl
            // 
            this.btnLoadControl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(118)))), ((int)(((byte)(219)))));
            this.btnLoadControl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLoadControl.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLoadControl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(118)))), ((int)(((byte)(219)))));
            this.btnLoadControl.Location = new System.Drawing.Point(206, 13);
            this.btnLoadControl.Name = "btnLoadControl";
            this.btnLoadControl.Radius = 3;
            this.btnLoadControl.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.btnLoadControl.Size = new System.Drawing.Size(75, 25);
            this.btnLoadControl.TabIndex = 11;
            this.btnLoadControl.Text = "加载控件";
            this.btnLoadControl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnLoadControl.Click += new System.EventHandler(this.button2_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "签章类型";
            // 
            // cmbPDFTypeList
            // 
            this.cmbPDFTypeList.DisplayMember = "name";
            this.cmbPDFTypeList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPDFTypeList.FormattingEnabled = true;
            this.cmbPDFTypeList.ItemHeight = 12;
            this.cmbPDFTypeList.Location = new System.Drawing.Point(63, 15);
            this.cmbPDFTypeList.Name = "cmbPDFTypeList";
            this.cmbPDFTypeList.Size = new System.Drawing.Size(135, 20);
            this.cmbPDFTypeList.TabIndex = 1;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "ok");
            this.imageList1.Images.SetKeyName(1, "waiting");
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "图片文件|*.bmp;*.jpg;*.png";
            // 
            // openFileDialog2
            // 
            this.openFileDialog2.Filter = "PDF文件|*.pdf";
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(927, 511);
            this.Controls.Add(this.tabControl1);
            this.Name = "FrmMain";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CA及签章测试";
            this.Shown += new System.EventHandler(this.FrmMain_Shown);
            this.tabControl1.ResumeLayout(false);
            this.tpCATest.ResumeLayout(false);
            this.panelEx7.ResumeLayout(false);
            this.panelEx7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic6)).EndInit();
            this.panelEx5.ResumeLayout(false);
            this.panelEx5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic5)).EndInit();
            this.panelEx4.ResumeLayout(false);
            this.panelEx4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic4)).EndInit();
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic3)).EndInit();
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic2)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).EndInit();
            this.panelEx6.ResumeLayout(false);
            this.panelEx6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInitCA)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tpSignatureTest.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.cmsMore.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox cmbCATypeList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpCATest;
        private System.Windows.Forms.TabPage tpSignatureTest;
        private Comm.Controls.VCL.PanelEx panel3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbPDFTypeList;
        private System.Windows.Forms.ImageList imageList1;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.PictureBox pic1;
        private System.Windows.Forms.Label lblTitle1;
        private Comm.Controls.VCL.PanelEx panelEx7;
        private System.Windows.Forms.PictureBox pic6;
        private System.Windows.Forms.Label lblTitle6;
        private Comm.Controls.VCL.PanelEx panelEx5;
        private System.Windows.Forms.PictureBox pic5;
        private System.Windows.Forms.Label lblTitle5;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private System.Windows.Forms.PictureBox pic4;
        private System.Windows.Forms.Label lblTitle4;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private System.Windows.Forms.PictureBox pic3;
        private System.Windows.Forms.Label lblTitle3;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private System.Windows.Forms.PictureBox pic2;
        private System.Windows.Forms.Label lblTitle2;
        private System.Windows.Forms.Label lblStatus1;
        private System.Windows.Forms.Label lblStatus6;
        private System.Windows.Forms.Label lblStatus5;
        private System.Windows.Forms.Label lblStatus4;
        private System.Windows.Forms.Label lblStatus3;
        private System.Windows.Forms.Label lblStatus2;
        private Comm.Controls.VCL.PanelEx panel1;
        private Comm.Controls.VCL.PanelEx panelEx6;
        private System.Windows.Forms.Label lblInitCAStatus;
        private System.Windows.Forms.PictureBox picInitCA;
        private System.Windows.Forms.Label lblInitCA;
        private System.Windows.Forms.Panel pnlOfSignatureDock;
        private Comm.Controls.VCL.LabelRound btnTest;
        private Comm.Controls.VCL.LabelRound btnLoadControl;
        private Comm.Controls.VCL.LabelRound btnSeal;
        private Comm.Controls.VCL.LabelRound btnSelPicSeal;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPwd;
        private Comm.Controls.VCL.LabelRound lblBase64CertTest;
        private Comm.Controls.VCL.LabelRound btnPositionSeal;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtPosition;
        private Comm.Controls.VCL.LabelRound lblDecFile;
        private Comm.Controls.VCL.LabelRound lblOpen;
        private System.Windows.Forms.OpenFileDialog openFileDialog2;
        private Comm.Controls.VCL.LabelRound lblMore;
        private System.Windows.Forms.ContextMenuStrip cmsMore;
        private System.Windows.Forms.ToolStripMenuItem miShowCurrFilePath;
        private System.Windows.Forms.ToolStripMenuItem miGetLastSignInfo;
        private System.Windows.Forms.ToolStripMenuItem miGetLastSignPos;
        private System.Windows.Forms.ToolStripMenuItem miSignCount;
        private System.Windows.Forms.ToolStripMenuItem miHasValidKey;
        private System.Windows.Forms.ToolStripMenuItem miAddWaterMark;
        private System.Windows.Forms.ToolStripMenuItem miSignWithTimeSet;
        private System.Windows.Forms.ToolStripMenuItem miGetLastError;
        private System.Windows.Forms.ToolStripMenuItem miSaveAs;
        private System.Windows.Forms.ToolStripMenuItem miCloseDoc;
        private System.Windows.Forms.ToolStripMenuItem miShowPageCount;
        private System.Windows.Forms.ToolStripMenuItem miShowCurrPageNo;
        private System.Windows.Forms.ToolStripMenuItem miGotoPageNo;
        private System.Windows.Forms.ToolStripMenuItem miShowToolbar;
        private System.Windows.Forms.ToolStripMenuItem miShowBookmark;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripTextBox tbGotoPageNo;
        private System.Windows.Forms.ToolStripMenuItem miGetLastSignInfoSubject;
        private Comm.Controls.VCL.LabelRound lblDecString;
        private System.Windows.Forms.ToolStripMenuItem miSave;
        private System.Windows.Forms.ToolStripMenuItem tsExportExchangeCert;
        private System.Windows.Forms.ToolStripMenuItem mSearchText;
        private System.Windows.Forms.ToolStripTextBox tbSearchText;
        private Comm.Controls.VCL.LabelRound btnQrEncrypt;
        private System.Windows.Forms.ToolStripMenuItem tsmRemoveLastSign;
        private System.Windows.Forms.ToolStripMenuItem tsmRemoveAllSign;
        private System.Windows.Forms.ToolStripMenuItem 查看模式ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 签章模式ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 释放控件资源ToolStripMenuItem;
    }
}
