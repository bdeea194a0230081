namespace WELRITEC.ApplyV2
{
    partial class FrmRALVOBEXApply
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle1 = new Comm.Controls.VCL.TTextBoxBorderRenderStyle();
            Comm.Controls.VCL.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle2 = new Comm.Controls.VCL.TTextBoxBorderRenderStyle();
            Comm.Controls.VCL.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle3 = new Comm.Controls.VCL.TTextBoxBorderRenderStyle();
            Comm.Controls.VCL.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle4 = new Comm.Controls.VCL.TTextBoxBorderRenderStyle();
            Comm.Controls.VCL.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle5 = new Comm.Controls.VCL.TTextBoxBorderRenderStyle();
            Comm.Controls.VCL.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle6 = new Comm.Controls.VCL.TTextBoxBorderRenderStyle();
            Comm.Controls.VCL.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle7 = new Comm.Controls.VCL.TTextBoxBorderRenderStyle();
            Comm.Controls.VCL.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle8 = new Comm.Controls.VCL.TTextBoxBorderRenderStyle();
            Comm.Controls.VCL.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle9 = new Comm.Controls.VCL.TTextBoxBorderRenderStyle();
            Comm.Controls.VCL.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle10 = new Comm.Controls.VCL.TTextBoxBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRALVOBEXApply));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle9 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle10 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle11 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle12 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle13 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle11 = new Comm.Controls.VCL.TTextBoxBorderRenderStyle();
            Comm.Controls.VCL.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle12 = new Comm.Controls.VCL.TTextBoxBorderRenderStyle();
            Comm.Controls.VCL.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle13 = new Comm.Controls.VCL.TTextBoxBorderRenderStyle();
            Comm.Controls.VCL.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle14 = new Comm.Controls.VCL.TTextBoxBorderRenderStyle();
            Comm.Controls.VCL.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle15 = new Comm.Controls.VCL.TTextBoxBorderRenderStyle();
            Comm.Controls.VCL.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle16 = new Comm.Controls.VCL.TTextBoxBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle14 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle15 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle16 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle17 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle18 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle19 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle20 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle21 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle17 = new Comm.Controls.VCL.TTextBoxBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle22 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle23 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle24 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle25 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle26 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle27 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle28 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle29 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle30 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle31 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.pnlInfo = new Comm.Controls.VCL.PanelEx();
            this.pnlInvoiceInfo = new Comm.Controls.VCL.PanelEx();
            this.label53 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.cmbDistrict = new System.Windows.Forms.ComboBox();
            this.cmbCity = new System.Windows.Forms.ComboBox();
            this.cmbProvince = new System.Windows.Forms.ComboBox();
            this.label40 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.txtInvoiceDetailAddr = new Comm.Controls.VCL.TextBoxEx();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.txtInvoiceSendTelephone = new Comm.Controls.VCL.TextBoxEx();
            this.label36 = new System.Windows.Forms.Label();
            this.txtInvoiceSendContact = new Comm.Controls.VCL.TextBoxEx();
            this.label37 = new System.Windows.Forms.Label();
            this.lblInvoiceReceiveMode = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.txtInvoiceAddr = new Comm.Controls.VCL.TextBoxEx();
            this.label31 = new System.Windows.Forms.Label();
            this.txtInvoiceTelephone = new Comm.Controls.VCL.TextBoxEx();
            this.label30 = new System.Windows.Forms.Label();
            this.txtInvoiceBankAccount = new Comm.Controls.VCL.TextBoxEx();
            this.label29 = new System.Windows.Forms.Label();
            this.txtInvoiceOpeningBank = new Comm.Controls.VCL.TextBoxEx();
            this.label28 = new System.Windows.Forms.Label();
            this.txtTax = new Comm.Controls.VCL.TextBoxEx();
            this.label27 = new System.Windows.Forms.Label();
            this.txtInvoiceTitle = new Comm.Controls.VCL.TextBoxEx();
            this.label26 = new System.Windows.Forms.Label();
            this.txtInvoiceCompany = new Comm.Controls.VCL.TextBoxEx();
            this.label25 = new System.Windows.Forms.Label();
            this.rbAddedValueTaxSpecial = new System.Windows.Forms.RadioButton();
            this.rbAddedValueTaxNormal = new System.Windows.Forms.RadioButton();
            this.label24 = new System.Windows.Forms.Label();
            this.pnlSignInfo = new Comm.Controls.VCL.PanelEx();
            this.pnlContactInfo = new Comm.Controls.VCL.PanelEx();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.label57 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.lblMustSignUpAttachmentFile = new System.Windows.Forms.Label();
            this.panelEx8 = new Comm.Controls.VCL.PanelEx();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.panelEx5 = new Comm.Controls.VCL.PanelEx();
            this.panelEx7 = new Comm.Controls.VCL.PanelEx();
            this.panelEx6 = new Comm.Controls.VCL.PanelEx();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.txtContactName = new Comm.Controls.VCL.TextBoxEx();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtContactCardNo = new Comm.Controls.VCL.TextBoxEx();
            this.btnScanAttachmentFile = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.txtContactFax = new Comm.Controls.VCL.TextBoxEx();
            this.txtContactCellPhone = new Comm.Controls.VCL.TextBoxEx();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtContactTelephone = new Comm.Controls.VCL.TextBoxEx();
            this.txtContactMail = new Comm.Controls.VCL.TextBoxEx();
            this.label8 = new System.Windows.Forms.Label();
            this.pnlFeeOfBidInfo = new Comm.Controls.VCL.PanelEx();
            this.pnlFeeOfBidBaseInfo = new Comm.Controls.VCL.PanelEx();
            this.pnlFeeOrBidPayInfo = new Comm.Controls.VCL.PanelEx();
            this.panelEx19 = new Comm.Controls.VCL.PanelEx();
            this.panelEx18 = new Comm.Controls.VCL.PanelEx();
            this.label23 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.panelEx14 = new Comm.Controls.VCL.PanelEx();
            this.panelEx15 = new Comm.Controls.VCL.PanelEx();
            this.panelEx17 = new Comm.Controls.VCL.PanelEx();
            this.label22 = new System.Windows.Forms.Label();
            this.btnScanPayCert = new System.Windows.Forms.Button();
            this.lblCertFile = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lblPayStatus = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label18 = new System.Windows.Forms.Label();
            this.cboPayMode = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtPayerName = new Comm.Controls.VCL.TextBoxEx();
            this.label16 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panelEx10 = new Comm.Controls.VCL.PanelEx();
            this.panelEx16 = new Comm.Controls.VCL.PanelEx();
            this.panelEx12 = new Comm.Controls.VCL.PanelEx();
            this.panelEx11 = new Comm.Controls.VCL.PanelEx();
            this.lblEndBidTime = new System.Windows.Forms.Label();
            this.lblBidFee = new System.Windows.Forms.Label();
            this.lblBidSaleEndTime = new System.Windows.Forms.Label();
            this.lblBidSaleStartTime = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.pnlConfirm = new Comm.Controls.VCL.PanelEx();
            this.btnCancelSignUp = new System.Windows.Forms.Button();
            this.btnConfirmSignUp = new System.Windows.Forms.Button();
            this.pnlNavigate = new Comm.Controls.VCL.PanelEx();
            this.pnlFeeBack = new Comm.Controls.VCL.PanelEx();
            this.lblFeeInfoOfBid = new System.Windows.Forms.Label();
            this.pnlInvoiceBack = new Comm.Controls.VCL.PanelEx();
            this.lblInvoiceInfo = new System.Windows.Forms.Label();
            this.pnlSignUpBack = new Comm.Controls.VCL.PanelEx();
            this.lblSignUpInfo = new System.Windows.Forms.Label();
            this.flpPacks = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlUpload = new System.Windows.Forms.Panel();
            this.label33 = new System.Windows.Forms.Label();
            this.progressBarDownLoad = new System.Windows.Forms.ProgressBar();
            this.panelEx9 = new Comm.Controls.VCL.PanelEx();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlMain.SuspendLayout();
            this.pnlInfo.SuspendLayout();
            this.pnlInvoiceInfo.SuspendLayout();
            this.pnlSignInfo.SuspendLayout();
            this.pnlContactInfo.SuspendLayout();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.pnlFeeOfBidInfo.SuspendLayout();
            this.pnlFeeOfBidBaseInfo.SuspendLayout();
            this.pnlFeeOrBidPayInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlConfirm.SuspendLayout();
            this.pnlNavigate.SuspendLayout();
            this.pnlFeeBack.SuspendLayout();
            this.pnlInvoiceBack.SuspendLayout();
            this.pnlSignUpBack.SuspendLayout();
            this.pnlUpload.SuspendLayout();
            this.panelEx9.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlMain.Controls.Add(this.pnlInfo);
            this.pnlMain.Controls.Add(this.pnlConfirm);
            this.pnlMain.Controls.Add(this.pnlNavigate);
            this.pnlMain.Controls.Add(this.flpPacks);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(1, 70);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1014, 628);
            this.pnlMain.TabIndex = 0;
            // 
            // pnlInfo
            // 
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            this.pnlInfo.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlInfo.Controls.Add(this.pnlSignInfo);
            this.pnlInfo.Controls.Add(this.pnlFeeOfBidInfo);
            this.pnlInfo.Controls.Add(this.pnlInvoiceInfo);
            this.pnlInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInfo.Location = new System.Drawing.Point(0, 160);
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Padding = new System.Windows.Forms.Padding(1);
            this.pnlInfo.Size = new System.Drawing.Size(1014, 416);
            this.pnlInfo.TabIndex = 3;
            // 
            // pnlInvoiceInfo
            // 
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 1F;
            this.pnlInvoiceInfo.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlInvoiceInfo.Controls.Add(this.label53);
            this.pnlInvoiceInfo.Controls.Add(this.label52);
            this.pnlInvoiceInfo.Controls.Add(this.label51);
            this.pnlInvoiceInfo.Controls.Add(this.label50);
            this.pnlInvoiceInfo.Controls.Add(this.label49);
            this.pnlInvoiceInfo.Controls.Add(this.label48);
            this.pnlInvoiceInfo.Controls.Add(this.label47);
            this.pnlInvoiceInfo.Controls.Add(this.label46);
            this.pnlInvoiceInfo.Controls.Add(this.label45);
            this.pnlInvoiceInfo.Controls.Add(this.label44);
            this.pnlInvoiceInfo.Controls.Add(this.label43);
            this.pnlInvoiceInfo.Controls.Add(this.label42);
            this.pnlInvoiceInfo.Controls.Add(this.label41);
            this.pnlInvoiceInfo.Controls.Add(this.cmbDistrict);
            this.pnlInvoiceInfo.Controls.Add(this.cmbCity);
            this.pnlInvoiceInfo.Controls.Add(this.cmbProvince);
            this.pnlInvoiceInfo.Controls.Add(this.label40);
            this.pnlInvoiceInfo.Controls.Add(this.label39);
            this.pnlInvoiceInfo.Controls.Add(this.label38);
            this.pnlInvoiceInfo.Controls.Add(this.txtInvoiceDetailAddr);
            this.pnlInvoiceInfo.Controls.Add(this.label34);
            this.pnlInvoiceInfo.Controls.Add(this.label35);
            this.pnlInvoiceInfo.Controls.Add(this.txtInvoiceSendTelephone);
            this.pnlInvoiceInfo.Controls.Add(this.label36);
            this.pnlInvoiceInfo.Controls.Add(this.txtInvoiceSendContact);
            this.pnlInvoiceInfo.Controls.Add(this.label37);
            this.pnlInvoiceInfo.Controls.Add(this.lblInvoiceReceiveMode);
            this.pnlInvoiceInfo.Controls.Add(this.label32);
            this.pnlInvoiceInfo.Controls.Add(this.txtInvoiceAddr);
            this.pnlInvoiceInfo.Controls.Add(this.label31);
            this.pnlInvoiceInfo.Controls.Add(this.txtInvoiceTelephone);
            this.pnlInvoiceInfo.Controls.Add(this.label30);
            this.pnlInvoiceInfo.Controls.Add(this.txtInvoiceBankAccount);
            this.pnlInvoiceInfo.Controls.Add(this.label29);
            this.pnlInvoiceInfo.Controls.Add(this.txtInvoiceOpeningBank);
            this.pnlInvoiceInfo.Controls.Add(this.label28);
            this.pnlInvoiceInfo.Controls.Add(this.txtTax);
            this.pnlInvoiceInfo.Controls.Add(this.label27);
            this.pnlInvoiceInfo.Controls.Add(this.txtInvoiceTitle);
            this.pnlInvoiceInfo.Controls.Add(this.label26);
            this.pnlInvoiceInfo.Controls.Add(this.txtInvoiceCompany);
            this.pnlInvoiceInfo.Controls.Add(this.label25);
            this.pnlInvoiceInfo.Controls.Add(this.rbAddedValueTaxSpecial);
            this.pnlInvoiceInfo.Controls.Add(this.rbAddedValueTaxNormal);
            this.pnlInvoiceInfo.Controls.Add(this.label24);
            this.pnlInvoiceInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInvoiceInfo.Location = new System.Drawing.Point(1, 1);
            this.pnlInvoiceInfo.Name = "pnlInvoiceInfo";
            this.pnlInvoiceInfo.Size = new System.Drawing.Size(1012, 414);
            this.pnlInvoiceInfo.TabIndex = 2;
            this.pnlInvoiceInfo.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlInvoiceInfo_Paint);
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.BackColor = System.Drawing.Color.Transparent;
            this.label53.ForeColor = System.Drawing.Color.Red;
            this.label53.Location = new System.Drawing.Point(570, 376);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(13, 17);
            this.label53.TabIndex = 56;
            this.label53.Text = "*";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.BackColor = System.Drawing.Color.Transparent;
            this.label52.ForeColor = System.Drawing.Color.Red;
            this.label52.Location = new System.Drawing.Point(47, 375);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(13, 17);
            this.label52.TabIndex = 55;
            this.label52.Text = "*";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.BackColor = System.Drawing.Color.Transparent;
            this.label51.ForeColor = System.Drawing.Color.Red;
            this.label51.Location = new System.Drawing.Point(522, 323);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(13, 17);
            this.label51.TabIndex = 54;
            this.label51.Text = "*";
            this.label51.Click += new System.EventHandler(this.label51_Click);
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.BackColor = System.Drawing.Color.Transparent;
            this.label50.ForeColor = System.Drawing.Color.Red;
            this.label50.Location = new System.Drawing.Point(11, 331);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(13, 17);
            this.label50.TabIndex = 53;
            this.label50.Text = "*";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.BackColor = System.Drawing.Color.Transparent;
            this.label49.ForeColor = System.Drawing.Color.Red;
            this.label49.Location = new System.Drawing.Point(23, 281);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(13, 17);
            this.label49.TabIndex = 52;
            this.label49.Text = "*";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.BackColor = System.Drawing.Color.Transparent;
            this.label48.ForeColor = System.Drawing.Color.Red;
            this.label48.Location = new System.Drawing.Point(71, 236);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(13, 17);
            this.label48.TabIndex = 51;
            this.label48.Text = "*";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.BackColor = System.Drawing.Color.Transparent;
            this.label47.ForeColor = System.Drawing.Color.Red;
            this.label47.Location = new System.Drawing.Point(594, 177);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(13, 17);
            this.label47.TabIndex = 50;
            this.label47.Text = "*";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.BackColor = System.Drawing.Color.Transparent;
            this.label46.ForeColor = System.Drawing.Color.Red;
            this.label46.Location = new System.Drawing.Point(47, 179);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(13, 17);
            this.label46.TabIndex = 49;
            this.label46.Text = "*";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.BackColor = System.Drawing.Color.Transparent;
            this.label45.ForeColor = System.Drawing.Color.Red;
            this.label45.Location = new System.Drawing.Point(570, 123);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(13, 17);
            this.label45.TabIndex = 48;
            this.label45.Text = "*";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.BackColor = System.Drawing.Color.Transparent;
            this.label44.ForeColor = System.Drawing.Color.Red;
            this.label44.Location = new System.Drawing.Point(23, 123);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(13, 17);
            this.label44.TabIndex = 47;
            this.label44.Text = "*";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.BackColor = System.Drawing.Color.Transparent;
            this.label43.ForeColor = System.Drawing.Color.Red;
            this.label43.Location = new System.Drawing.Point(526, 67);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(13, 17);
            this.label43.TabIndex = 46;
            this.label43.Text = "*";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.BackColor = System.Drawing.Color.Transparent;
            this.label42.ForeColor = System.Drawing.Color.Red;
            this.label42.Location = new System.Drawing.Point(47, 67);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(13, 17);
            this.label42.TabIndex = 45;
            this.label42.Text = "*";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.BackColor = System.Drawing.Color.Transparent;
            this.label41.ForeColor = System.Drawing.Color.Red;
            this.label41.Location = new System.Drawing.Point(47, 19);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(13, 17);
            this.label41.TabIndex = 44;
            this.label41.Text = "*";
            // 
            // cmbDistrict
            // 
            this.cmbDistrict.FormattingEnabled = true;
            this.cmbDistrict.Location = new System.Drawing.Point(380, 374);
            this.cmbDistrict.Name = "cmbDistrict";
            this.cmbDistrict.Size = new System.Drawing.Size(85, 25);
            this.cmbDistrict.TabIndex = 35;
            // 
            // cmbCity
            // 
            this.cmbCity.FormattingEnabled = true;
            this.cmbCity.Location = new System.Drawing.Point(252, 374);
            this.cmbCity.Name = "cmbCity";
            this.cmbCity.Size = new System.Drawing.Size(85, 25);
            this.cmbCity.TabIndex = 34;
            this.cmbCity.SelectedIndexChanged += new System.EventHandler(this.cmbCity_SelectedIndexChanged);
            // 
            // cmbProvince
            // 
            this.cmbProvince.FormattingEnabled = true;
            this.cmbProvince.Location = new System.Drawing.Point(128, 374);
            this.cmbProvince.Name = "cmbProvince";
            this.cmbProvince.Size = new System.Drawing.Size(85, 25);
            this.cmbProvince.TabIndex = 33;
            this.cmbProvince.SelectedIndexChanged += new System.EventHandler(this.cmbProvince_SelectedIndexChanged);
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(476, 377);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(20, 17);
            this.label40.TabIndex = 32;
            this.label40.Text = "区";
            this.label40.Click += new System.EventHandler(this.label40_Click);
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(345, 377);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(25, 17);
            this.label39.TabIndex = 30;
            this.label39.Text = "市-";
            this.label39.Click += new System.EventHandler(this.label39_Click);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(221, 377);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(25, 17);
            this.label38.TabIndex = 28;
            this.label38.Text = "省-";
            // 
            // txtInvoiceDetailAddr
            // 
            this.txtInvoiceDetailAddr.AllowReturn = false;
            tTextBoxBorderRenderStyle1.ActiveLineColor = System.Drawing.Color.SkyBlue;
            tTextBoxBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tTextBoxBorderRenderStyle1.LineWidth = 1F;
            this.txtInvoiceDetailAddr.BorderRenderStyle = tTextBoxBorderRenderStyle1;
            this.txtInvoiceDetailAddr.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtInvoiceDetailAddr.Location = new System.Drawing.Point(651, 369);
            this.txtInvoiceDetailAddr.Multiline = true;
            this.txtInvoiceDetailAddr.Name = "txtInvoiceDetailAddr";
            this.txtInvoiceDetailAddr.Size = new System.Drawing.Size(337, 30);
            this.txtInvoiceDetailAddr.TabIndex = 27;
            this.txtInvoiceDetailAddr.TextMargin = new System.Windows.Forms.Padding(1);
            this.txtInvoiceDetailAddr.WordWrap = false;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(589, 376);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(56, 17);
            this.label34.TabIndex = 26;
            this.label34.Text = "详细地址";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(66, 375);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(56, 17);
            this.label35.TabIndex = 24;
            this.label35.Text = "邮寄地址";
            this.label35.Click += new System.EventHandler(this.label35_Click);
            // 
            // txtInvoiceSendTelephone
            // 
            this.txtInvoiceSendTelephone.AllowReturn = false;
            tTextBoxBorderRenderStyle2.ActiveLineColor = System.Drawing.Color.SkyBlue;
            tTextBoxBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tTextBoxBorderRenderStyle2.LineWidth = 1F;
            this.txtInvoiceSendTelephone.BorderRenderStyle = tTextBoxBorderRenderStyle2;
            this.txtInvoiceSendTelephone.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtInvoiceSendTelephone.Location = new System.Drawing.Point(651, 316);
            this.txtInvoiceSendTelephone.Multiline = true;
            this.txtInvoiceSendTelephone.Name = "txtInvoiceSendTelephone";
            this.txtInvoiceSendTelephone.Size = new System.Drawing.Size(337, 30);
            this.txtInvoiceSendTelephone.TabIndex = 23;
            this.txtInvoiceSendTelephone.TextMargin = new System.Windows.Forms.Padding(1);
            this.txtInvoiceSendTelephone.WordWrap = false;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(541, 323);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(104, 17);
            this.label36.TabIndex = 22;
            this.label36.Text = "发票邮寄联系电话";
            // 
            // txtInvoiceSendContact
            // 
            this.txtInvoiceSendContact.AllowReturn = false;
            tTextBoxBorderRenderStyle3.ActiveLineColor = System.Drawing.Color.SkyBlue;
            tTextBoxBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tTextBoxBorderRenderStyle3.LineWidth = 1F;
            this.txtInvoiceSendContact.BorderRenderStyle = tTextBoxBorderRenderStyle3;
            this.txtInvoiceSendContact.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtInvoiceSendContact.Location = new System.Drawing.Point(128, 319);
            this.txtInvoiceSendContact.Multiline = true;
            this.txtInvoiceSendContact.Name = "txtInvoiceSendContact";
            this.txtInvoiceSendContact.Size = new System.Drawing.Size(337, 30);
            this.txtInvoiceSendContact.TabIndex = 21;
            this.txtInvoiceSendContact.TextMargin = new System.Windows.Forms.Padding(1);
            this.txtInvoiceSendContact.WordWrap = false;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(30, 325);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(92, 17);
            this.label37.TabIndex = 20;
            this.label37.Text = "发票邮寄联系人";
            // 
            // lblInvoiceReceiveMode
            // 
            this.lblInvoiceReceiveMode.AutoSize = true;
            this.lblInvoiceReceiveMode.Location = new System.Drawing.Point(128, 281);
            this.lblInvoiceReceiveMode.Name = "lblInvoiceReceiveMode";
            this.lblInvoiceReceiveMode.Size = new System.Drawing.Size(32, 17);
            this.lblInvoiceReceiveMode.TabIndex = 19;
            this.lblInvoiceReceiveMode.Text = "快递";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(42, 281);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(80, 17);
            this.label32.TabIndex = 18;
            this.label32.Text = "发票获取方式";
            this.label32.Click += new System.EventHandler(this.label32_Click);
            // 
            // txtInvoiceAddr
            // 
            this.txtInvoiceAddr.AllowReturn = false;
            tTextBoxBorderRenderStyle4.ActiveLineColor = System.Drawing.Color.SkyBlue;
            tTextBoxBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tTextBoxBorderRenderStyle4.LineWidth = 1F;
            this.txtInvoiceAddr.BorderRenderStyle = tTextBoxBorderRenderStyle4;
            this.txtInvoiceAddr.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtInvoiceAddr.Location = new System.Drawing.Point(128, 229);
            this.txtInvoiceAddr.Multiline = true;
            this.txtInvoiceAddr.Name = "txtInvoiceAddr";
            this.txtInvoiceAddr.Size = new System.Drawing.Size(860, 30);
            this.txtInvoiceAddr.TabIndex = 17;
            this.txtInvoiceAddr.TextMargin = new System.Windows.Forms.Padding(1);
            this.txtInvoiceAddr.WordWrap = false;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(90, 236);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(32, 17);
            this.label31.TabIndex = 16;
            this.label31.Text = "地址";
            // 
            // txtInvoiceTelephone
            // 
            this.txtInvoiceTelephone.AllowReturn = false;
            tTextBoxBorderRenderStyle5.ActiveLineColor = System.Drawing.Color.SkyBlue;
            tTextBoxBorderRenderStyle5.LineColor = System.Drawing.Color.LightGray;
            tTextBoxBorderRenderStyle5.LineWidth = 1F;
            this.txtInvoiceTelephone.BorderRenderStyle = tTextBoxBorderRenderStyle5;
            this.txtInvoiceTelephone.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtInvoiceTelephone.Location = new System.Drawing.Point(651, 170);
            this.txtInvoiceTelephone.Multiline = true;
            this.txtInvoiceTelephone.Name = "txtInvoiceTelephone";
            this.txtInvoiceTelephone.Size = new System.Drawing.Size(337, 30);
            this.txtInvoiceTelephone.TabIndex = 15;
            this.txtInvoiceTelephone.TextMargin = new System.Windows.Forms.Padding(1);
            this.txtInvoiceTelephone.WordWrap = false;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(613, 177);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(32, 17);
            this.label30.TabIndex = 14;
            this.label30.Text = "电话";
            // 
            // txtInvoiceBankAccount
            // 
            this.txtInvoiceBankAccount.AllowReturn = false;
            tTextBoxBorderRenderStyle6.ActiveLineColor = System.Drawing.Color.SkyBlue;
            tTextBoxBorderRenderStyle6.LineColor = System.Drawing.Color.LightGray;
            tTextBoxBorderRenderStyle6.LineWidth = 1F;
            this.txtInvoiceBankAccount.BorderRenderStyle = tTextBoxBorderRenderStyle6;
            this.txtInvoiceBankAccount.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtInvoiceBankAccount.Location = new System.Drawing.Point(128, 173);
            this.txtInvoiceBankAccount.Multiline = true;
            this.txtInvoiceBankAccount.Name = "txtInvoiceBankAccount";
            this.txtInvoiceBankAccount.Size = new System.Drawing.Size(337, 30);
            this.txtInvoiceBankAccount.TabIndex = 13;
            this.txtInvoiceBankAccount.TextMargin = new System.Windows.Forms.Padding(1);
            this.txtInvoiceBankAccount.WordWrap = false;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(66, 179);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(56, 17);
            this.label29.TabIndex = 12;
            this.label29.Text = "银行账号";
            this.label29.Click += new System.EventHandler(this.label29_Click);
            // 
            // txtInvoiceOpeningBank
            // 
            this.txtInvoiceOpeningBank.AllowReturn = false;
            tTextBoxBorderRenderStyle7.ActiveLineColor = System.Drawing.Color.SkyBlue;
            tTextBoxBorderRenderStyle7.LineColor = System.Drawing.Color.LightGray;
            tTextBoxBorderRenderStyle7.LineWidth = 1F;
            this.txtInvoiceOpeningBank.BorderRenderStyle = tTextBoxBorderRenderStyle7;
            this.txtInvoiceOpeningBank.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtInvoiceOpeningBank.Location = new System.Drawing.Point(651, 117);
            this.txtInvoiceOpeningBank.Multiline = true;
            this.txtInvoiceOpeningBank.Name = "txtInvoiceOpeningBank";
            this.txtInvoiceOpeningBank.Size = new System.Drawing.Size(337, 30);
            this.txtInvoiceOpeningBank.TabIndex = 11;
            this.txtInvoiceOpeningBank.TextMargin = new System.Windows.Forms.Padding(1);
            this.txtInvoiceOpeningBank.WordWrap = false;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(589, 124);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(56, 17);
            this.label28.TabIndex = 10;
            this.label28.Text = "开户银行";
            // 
            // txtTax
            // 
            this.txtTax.AllowReturn = false;
            tTextBoxBorderRenderStyle8.ActiveLineColor = System.Drawing.Color.SkyBlue;
            tTextBoxBorderRenderStyle8.LineColor = System.Drawing.Color.LightGray;
            tTextBoxBorderRenderStyle8.LineWidth = 1F;
            this.txtTax.BorderRenderStyle = tTextBoxBorderRenderStyle8;
            this.txtTax.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTax.Location = new System.Drawing.Point(128, 117);
            this.txtTax.Multiline = true;
            this.txtTax.Name = "txtTax";
            this.txtTax.Size = new System.Drawing.Size(337, 30);
            this.txtTax.TabIndex = 9;
            this.txtTax.TextMargin = new System.Windows.Forms.Padding(1);
            this.txtTax.WordWrap = false;
            this.txtTax.TextChanged += new System.EventHandler(this.txtTax_TextChanged);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(42, 123);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(80, 17);
            this.label27.TabIndex = 8;
            this.label27.Text = "纳税人识别号";
            this.label27.Click += new System.EventHandler(this.label27_Click);
            // 
            // txtInvoiceTitle
            // 
            this.txtInvoiceTitle.AllowReturn = false;
            tTextBoxBorderRenderStyle9.ActiveLineColor = System.Drawing.Color.SkyBlue;
            tTextBoxBorderRenderStyle9.LineColor = System.Drawing.Color.LightGray;
            tTextBoxBorderRenderStyle9.LineWidth = 1F;
            this.txtInvoiceTitle.BorderRenderStyle = tTextBoxBorderRenderStyle9;
            this.txtInvoiceTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtInvoiceTitle.Location = new System.Drawing.Point(651, 61);
            this.txtInvoiceTitle.Multiline = true;
            this.txtInvoiceTitle.Name = "txtInvoiceTitle";
            this.txtInvoiceTitle.Size = new System.Drawing.Size(337, 30);
            this.txtInvoiceTitle.TabIndex = 7;
            this.txtInvoiceTitle.TextMargin = new System.Windows.Forms.Padding(1);
            this.txtInvoiceTitle.WordWrap = false;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(545, 67);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(100, 17);
            this.label26.TabIndex = 6;
            this.label26.Text = "发 票 抬 头 名 称";
            // 
            // txtInvoiceCompany
            // 
            this.txtInvoiceCompany.AllowReturn = false;
            tTextBoxBorderRenderStyle10.ActiveLineColor = System.Drawing.Color.SkyBlue;
            tTextBoxBorderRenderStyle10.LineColor = System.Drawing.Color.LightGray;
            tTextBoxBorderRenderStyle10.LineWidth = 1F;
            this.txtInvoiceCompany.BorderRenderStyle = tTextBoxBorderRenderStyle10;
            this.txtInvoiceCompany.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtInvoiceCompany.Location = new System.Drawing.Point(128, 61);
            this.txtInvoiceCompany.Multiline = true;
            this.txtInvoiceCompany.Name = "txtInvoiceCompany";
            this.txtInvoiceCompany.Size = new System.Drawing.Size(337, 30);
            this.txtInvoiceCompany.TabIndex = 5;
            this.txtInvoiceCompany.TextMargin = new System.Windows.Forms.Padding(1);
            this.txtInvoiceCompany.WordWrap = false;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(66, 68);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(56, 17);
            this.label25.TabIndex = 4;
            this.label25.Text = "公司名称";
            this.label25.Click += new System.EventHandler(this.label25_Click);
            // 
            // rbAddedValueTaxSpecial
            // 
            this.rbAddedValueTaxSpecial.AutoSize = true;
            this.rbAddedValueTaxSpecial.Location = new System.Drawing.Point(255, 19);
            this.rbAddedValueTaxSpecial.Name = "rbAddedValueTaxSpecial";
            this.rbAddedValueTaxSpecial.Size = new System.Drawing.Size(110, 21);
            this.rbAddedValueTaxSpecial.TabIndex = 3;
            this.rbAddedValueTaxSpecial.Text = "增值税专用发票";
            this.rbAddedValueTaxSpecial.UseVisualStyleBackColor = true;
            this.rbAddedValueTaxSpecial.CheckedChanged += new System.EventHandler(this.rbAddedValueTaxSpecial_CheckedChanged);
            // 
            // rbAddedValueTaxNormal
            // 
            this.rbAddedValueTaxNormal.AutoSize = true;
            this.rbAddedValueTaxNormal.Checked = true;
            this.rbAddedValueTaxNormal.Location = new System.Drawing.Point(128, 19);
            this.rbAddedValueTaxNormal.Name = "rbAddedValueTaxNormal";
            this.rbAddedValueTaxNormal.Size = new System.Drawing.Size(110, 21);
            this.rbAddedValueTaxNormal.TabIndex = 2;
            this.rbAddedValueTaxNormal.TabStop = true;
            this.rbAddedValueTaxNormal.Text = "增值税普通发票";
            this.rbAddedValueTaxNormal.UseVisualStyleBackColor = true;
            this.rbAddedValueTaxNormal.CheckedChanged += new System.EventHandler(this.rbAddedValueTaxNormal_CheckedChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(66, 21);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(56, 17);
            this.label24.TabIndex = 1;
            this.label24.Text = "发票类型";
            // 
            // pnlSignInfo
            // 
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 1F;
            this.pnlSignInfo.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlSignInfo.Controls.Add(this.pnlContactInfo);
            this.pnlSignInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSignInfo.Location = new System.Drawing.Point(1, 1);
            this.pnlSignInfo.Name = "pnlSignInfo";
            this.pnlSignInfo.Size = new System.Drawing.Size(1012, 414);
            this.pnlSignInfo.TabIndex = 0;
            // 
            // pnlContactInfo
            // 
            tBorderRenderStyle5.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlContactInfo.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlContactInfo.Controls.Add(this.panelEx1);
            this.pnlContactInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContactInfo.Location = new System.Drawing.Point(0, 0);
            this.pnlContactInfo.Name = "pnlContactInfo";
            this.pnlContactInfo.Size = new System.Drawing.Size(1012, 414);
            this.pnlContactInfo.TabIndex = 3;
            this.pnlContactInfo.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlContactInfo_Paint);
            // 
            // panelEx1
            // 
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle6;
            this.panelEx1.Controls.Add(this.picLoading);
            this.panelEx1.Controls.Add(this.label57);
            this.panelEx1.Controls.Add(this.label56);
            this.panelEx1.Controls.Add(this.label55);
            this.panelEx1.Controls.Add(this.label54);
            this.panelEx1.Controls.Add(this.lblMustSignUpAttachmentFile);
            this.panelEx1.Controls.Add(this.panelEx8);
            this.panelEx1.Controls.Add(this.panelEx3);
            this.panelEx1.Controls.Add(this.panelEx5);
            this.panelEx1.Controls.Add(this.panelEx7);
            this.panelEx1.Controls.Add(this.panelEx6);
            this.panelEx1.Controls.Add(this.panelEx4);
            this.panelEx1.Controls.Add(this.panelEx2);
            this.panelEx1.Controls.Add(this.txtContactName);
            this.panelEx1.Controls.Add(this.label4);
            this.panelEx1.Controls.Add(this.label3);
            this.panelEx1.Controls.Add(this.label5);
            this.panelEx1.Controls.Add(this.label1);
            this.panelEx1.Controls.Add(this.txtContactCardNo);
            this.panelEx1.Controls.Add(this.btnScanAttachmentFile);
            this.panelEx1.Controls.Add(this.label6);
            this.panelEx1.Controls.Add(this.txtContactFax);
            this.panelEx1.Controls.Add(this.txtContactCellPhone);
            this.panelEx1.Controls.Add(this.label9);
            this.panelEx1.Controls.Add(this.label7);
            this.panelEx1.Controls.Add(this.txtContactTelephone);
            this.panelEx1.Controls.Add(this.txtContactMail);
            this.panelEx1.Controls.Add(this.label8);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(1012, 414);
            this.panelEx1.TabIndex = 7;
            this.panelEx1.Paint += new System.Windows.Forms.PaintEventHandler(this.panelEx1_Paint);
            // 
            // picLoading
            // 
            this.picLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoading.BackColor = System.Drawing.Color.Transparent;
            this.picLoading.Image = ((System.Drawing.Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new System.Drawing.Point(487, 361);
            this.picLoading.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(34, 36);
            this.picLoading.TabIndex = 79;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.BackColor = System.Drawing.Color.Transparent;
            this.label57.ForeColor = System.Drawing.Color.Red;
            this.label57.Location = new System.Drawing.Point(106, 194);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(13, 17);
            this.label57.TabIndex = 47;
            this.label57.Text = "*";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.BackColor = System.Drawing.Color.Transparent;
            this.label56.ForeColor = System.Drawing.Color.Red;
            this.label56.Location = new System.Drawing.Point(94, 138);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(13, 17);
            this.label56.TabIndex = 46;
            this.label56.Text = "*";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.BackColor = System.Drawing.Color.Transparent;
            this.label55.ForeColor = System.Drawing.Color.Red;
            this.label55.Location = new System.Drawing.Point(82, 80);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(13, 17);
            this.label55.TabIndex = 45;
            this.label55.Text = "*";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.BackColor = System.Drawing.Color.Transparent;
            this.label54.ForeColor = System.Drawing.Color.Red;
            this.label54.Location = new System.Drawing.Point(106, 25);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(13, 17);
            this.label54.TabIndex = 44;
            this.label54.Text = "*";
            // 
            // lblMustSignUpAttachmentFile
            // 
            this.lblMustSignUpAttachmentFile.AutoSize = true;
            this.lblMustSignUpAttachmentFile.ForeColor = System.Drawing.Color.Red;
            this.lblMustSignUpAttachmentFile.Location = new System.Drawing.Point(51, 372);
            this.lblMustSignUpAttachmentFile.Name = "lblMustSignUpAttachmentFile";
            this.lblMustSignUpAttachmentFile.Size = new System.Drawing.Size(52, 17);
            this.lblMustSignUpAttachmentFile.TabIndex = 19;
            this.lblMustSignUpAttachmentFile.Text = "(必填项)";
            this.lblMustSignUpAttachmentFile.Visible = false;
            // 
            // panelEx8
            // 
            tBorderRenderStyle7.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle7.LineWidth = 1F;
            this.panelEx8.BorderRenderStyle = tBorderRenderStyle7;
            this.panelEx8.Location = new System.Drawing.Point(166, -6);
            this.panelEx8.Name = "panelEx8";
            this.panelEx8.Size = new System.Drawing.Size(1, 475);
            this.panelEx8.TabIndex = 18;
            // 
            // panelEx3
            // 
            tBorderRenderStyle8.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle8.LineWidth = 1F;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle8;
            this.panelEx3.Location = new System.Drawing.Point(2, 232);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(1005, 1);
            this.panelEx3.TabIndex = 17;
            // 
            // panelEx5
            // 
            tBorderRenderStyle9.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle9.LineWidth = 1F;
            this.panelEx5.BorderRenderStyle = tBorderRenderStyle9;
            this.panelEx5.Location = new System.Drawing.Point(2, 118);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new System.Drawing.Size(1005, 1);
            this.panelEx5.TabIndex = 17;
            // 
            // panelEx7
            // 
            tBorderRenderStyle10.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle10.LineWidth = 1F;
            this.panelEx7.BorderRenderStyle = tBorderRenderStyle10;
            this.panelEx7.Location = new System.Drawing.Point(4, 346);
            this.panelEx7.Name = "panelEx7";
            this.panelEx7.Size = new System.Drawing.Size(1005, 1);
            this.panelEx7.TabIndex = 17;
            // 
            // panelEx6
            // 
            tBorderRenderStyle11.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle11.LineWidth = 1F;
            this.panelEx6.BorderRenderStyle = tBorderRenderStyle11;
            this.panelEx6.Location = new System.Drawing.Point(0, 289);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Size = new System.Drawing.Size(1005, 1);
            this.panelEx6.TabIndex = 17;
            // 
            // panelEx4
            // 
            tBorderRenderStyle12.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle12.LineWidth = 1F;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle12;
            this.panelEx4.Location = new System.Drawing.Point(3, 175);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(1005, 1);
            this.panelEx4.TabIndex = 17;
            // 
            // panelEx2
            // 
            tBorderRenderStyle13.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle13.LineWidth = 1F;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle13;
            this.panelEx2.Location = new System.Drawing.Point(3, 61);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(1005, 1);
            this.panelEx2.TabIndex = 16;
            // 
            // txtContactName
            // 
            this.txtContactName.AllowReturn = false;
            tTextBoxBorderRenderStyle11.ActiveLineColor = System.Drawing.Color.SkyBlue;
            tTextBoxBorderRenderStyle11.LineColor = System.Drawing.Color.LightGray;
            tTextBoxBorderRenderStyle11.LineWidth = 1F;
            this.txtContactName.BorderRenderStyle = tTextBoxBorderRenderStyle11;
            this.txtContactName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtContactName.Location = new System.Drawing.Point(183, 18);
            this.txtContactName.Multiline = true;
            this.txtContactName.Name = "txtContactName";
            this.txtContactName.Size = new System.Drawing.Size(338, 30);
            this.txtContactName.TabIndex = 5;
            this.txtContactName.TextMargin = new System.Windows.Forms.Padding(1);
            this.txtContactName.WordWrap = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(125, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 17);
            this.label4.TabIndex = 4;
            this.label4.Text = "姓名";
            // 
            // label3
            // 
            this.label3.AutoEllipsis = true;
            this.label3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label3.Location = new System.Drawing.Point(188, 370);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(293, 17);
            this.label3.TabIndex = 4;
            this.label3.Click += new System.EventHandler(this.label3_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(101, 80);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 17);
            this.label5.TabIndex = 6;
            this.label5.Text = "身份证号";
            this.label5.Click += new System.EventHandler(this.label5_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(101, 372);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 17);
            this.label1.TabIndex = 4;
            this.label1.Text = "附件上传";
            // 
            // txtContactCardNo
            // 
            this.txtContactCardNo.AllowReturn = false;
            tTextBoxBorderRenderStyle12.ActiveLineColor = System.Drawing.Color.SkyBlue;
            tTextBoxBorderRenderStyle12.LineColor = System.Drawing.Color.LightGray;
            tTextBoxBorderRenderStyle12.LineWidth = 1F;
            this.txtContactCardNo.BorderRenderStyle = tTextBoxBorderRenderStyle12;
            this.txtContactCardNo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtContactCardNo.Location = new System.Drawing.Point(183, 74);
            this.txtContactCardNo.Multiline = true;
            this.txtContactCardNo.Name = "txtContactCardNo";
            this.txtContactCardNo.Size = new System.Drawing.Size(338, 30);
            this.txtContactCardNo.TabIndex = 7;
            this.txtContactCardNo.TextMargin = new System.Windows.Forms.Padding(1);
            this.txtContactCardNo.WordWrap = false;
            // 
            // btnScanAttachmentFile
            // 
            this.btnScanAttachmentFile.BackColor = System.Drawing.Color.White;
            this.btnScanAttachmentFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnScanAttachmentFile.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(133)))), ((int)(((byte)(249)))));
            this.btnScanAttachmentFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnScanAttachmentFile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(133)))), ((int)(((byte)(249)))));
            this.btnScanAttachmentFile.Location = new System.Drawing.Point(526, 365);
            this.btnScanAttachmentFile.Name = "btnScanAttachmentFile";
            this.btnScanAttachmentFile.Size = new System.Drawing.Size(88, 30);
            this.btnScanAttachmentFile.TabIndex = 1;
            this.btnScanAttachmentFile.Text = "浏览";
            this.btnScanAttachmentFile.UseVisualStyleBackColor = false;
            this.btnScanAttachmentFile.Click += new System.EventHandler(this.btnScanAttachmentFile_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(113, 138);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(44, 17);
            this.label6.TabIndex = 8;
            this.label6.Text = "手机号";
            // 
            // txtContactFax
            // 
            this.txtContactFax.AllowReturn = false;
            tTextBoxBorderRenderStyle13.ActiveLineColor = System.Drawing.Color.SkyBlue;
            tTextBoxBorderRenderStyle13.LineColor = System.Drawing.Color.LightGray;
            tTextBoxBorderRenderStyle13.LineWidth = 1F;
            this.txtContactFax.BorderRenderStyle = tTextBoxBorderRenderStyle13;
            this.txtContactFax.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtContactFax.Location = new System.Drawing.Point(183, 302);
            this.txtContactFax.Multiline = true;
            this.txtContactFax.Name = "txtContactFax";
            this.txtContactFax.Size = new System.Drawing.Size(338, 30);
            this.txtContactFax.TabIndex = 15;
            this.txtContactFax.TextMargin = new System.Windows.Forms.Padding(1);
            this.txtContactFax.WordWrap = false;
            // 
            // txtContactCellPhone
            // 
            this.txtContactCellPhone.AllowReturn = false;
            tTextBoxBorderRenderStyle14.ActiveLineColor = System.Drawing.Color.SkyBlue;
            tTextBoxBorderRenderStyle14.LineColor = System.Drawing.Color.LightGray;
            tTextBoxBorderRenderStyle14.LineWidth = 1F;
            this.txtContactCellPhone.BorderRenderStyle = tTextBoxBorderRenderStyle14;
            this.txtContactCellPhone.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtContactCellPhone.Location = new System.Drawing.Point(183, 131);
            this.txtContactCellPhone.Multiline = true;
            this.txtContactCellPhone.Name = "txtContactCellPhone";
            this.txtContactCellPhone.Size = new System.Drawing.Size(338, 30);
            this.txtContactCellPhone.TabIndex = 9;
            this.txtContactCellPhone.TextMargin = new System.Windows.Forms.Padding(1);
            this.txtContactCellPhone.WordWrap = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(125, 308);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(32, 17);
            this.label9.TabIndex = 14;
            this.label9.Text = "传真";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(125, 194);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(32, 17);
            this.label7.TabIndex = 10;
            this.label7.Text = "邮箱";
            // 
            // txtContactTelephone
            // 
            this.txtContactTelephone.AllowReturn = false;
            tTextBoxBorderRenderStyle15.ActiveLineColor = System.Drawing.Color.SkyBlue;
            tTextBoxBorderRenderStyle15.LineColor = System.Drawing.Color.LightGray;
            tTextBoxBorderRenderStyle15.LineWidth = 1F;
            this.txtContactTelephone.BorderRenderStyle = tTextBoxBorderRenderStyle15;
            this.txtContactTelephone.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtContactTelephone.Location = new System.Drawing.Point(183, 245);
            this.txtContactTelephone.Multiline = true;
            this.txtContactTelephone.Name = "txtContactTelephone";
            this.txtContactTelephone.Size = new System.Drawing.Size(338, 30);
            this.txtContactTelephone.TabIndex = 13;
            this.txtContactTelephone.TextMargin = new System.Windows.Forms.Padding(1);
            this.txtContactTelephone.WordWrap = false;
            // 
            // txtContactMail
            // 
            this.txtContactMail.AllowReturn = false;
            tTextBoxBorderRenderStyle16.ActiveLineColor = System.Drawing.Color.SkyBlue;
            tTextBoxBorderRenderStyle16.LineColor = System.Drawing.Color.LightGray;
            tTextBoxBorderRenderStyle16.LineWidth = 1F;
            this.txtContactMail.BorderRenderStyle = tTextBoxBorderRenderStyle16;
            this.txtContactMail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtContactMail.Location = new System.Drawing.Point(183, 188);
            this.txtContactMail.Multiline = true;
            this.txtContactMail.Name = "txtContactMail";
            this.txtContactMail.Size = new System.Drawing.Size(338, 30);
            this.txtContactMail.TabIndex = 11;
            this.txtContactMail.TextMargin = new System.Windows.Forms.Padding(1);
            this.txtContactMail.WordWrap = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(125, 251);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(32, 17);
            this.label8.TabIndex = 12;
            this.label8.Text = "固话";
            // 
            // pnlFeeOfBidInfo
            // 
            tBorderRenderStyle14.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle14.LineWidth = 1F;
            this.pnlFeeOfBidInfo.BorderRenderStyle = tBorderRenderStyle14;
            this.pnlFeeOfBidInfo.Controls.Add(this.pnlFeeOfBidBaseInfo);
            this.pnlFeeOfBidInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFeeOfBidInfo.Location = new System.Drawing.Point(1, 1);
            this.pnlFeeOfBidInfo.Name = "pnlFeeOfBidInfo";
            this.pnlFeeOfBidInfo.Size = new System.Drawing.Size(1012, 414);
            this.pnlFeeOfBidInfo.TabIndex = 1;
            // 
            // pnlFeeOfBidBaseInfo
            // 
            tBorderRenderStyle15.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle15.LineWidth = 1F;
            tBorderRenderStyle15.ShowBottomLine = false;
            tBorderRenderStyle15.ShowLeftLine = false;
            tBorderRenderStyle15.ShowRightLine = false;
            tBorderRenderStyle15.ShowTopLine = false;
            this.pnlFeeOfBidBaseInfo.BorderRenderStyle = tBorderRenderStyle15;
            this.pnlFeeOfBidBaseInfo.Controls.Add(this.pnlFeeOrBidPayInfo);
            this.pnlFeeOfBidBaseInfo.Controls.Add(this.panelEx10);
            this.pnlFeeOfBidBaseInfo.Controls.Add(this.panelEx16);
            this.pnlFeeOfBidBaseInfo.Controls.Add(this.panelEx12);
            this.pnlFeeOfBidBaseInfo.Controls.Add(this.panelEx11);
            this.pnlFeeOfBidBaseInfo.Controls.Add(this.lblEndBidTime);
            this.pnlFeeOfBidBaseInfo.Controls.Add(this.lblBidFee);
            this.pnlFeeOfBidBaseInfo.Controls.Add(this.lblBidSaleEndTime);
            this.pnlFeeOfBidBaseInfo.Controls.Add(this.lblBidSaleStartTime);
            this.pnlFeeOfBidBaseInfo.Controls.Add(this.label15);
            this.pnlFeeOfBidBaseInfo.Controls.Add(this.label14);
            this.pnlFeeOfBidBaseInfo.Controls.Add(this.label13);
            this.pnlFeeOfBidBaseInfo.Controls.Add(this.label12);
            this.pnlFeeOfBidBaseInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFeeOfBidBaseInfo.Location = new System.Drawing.Point(0, 0);
            this.pnlFeeOfBidBaseInfo.Name = "pnlFeeOfBidBaseInfo";
            this.pnlFeeOfBidBaseInfo.Size = new System.Drawing.Size(1012, 414);
            this.pnlFeeOfBidBaseInfo.TabIndex = 1;
            this.pnlFeeOfBidBaseInfo.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlFeeOfBidBaseInfo_Paint);
            // 
            // pnlFeeOrBidPayInfo
            // 
            this.pnlFeeOrBidPayInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            tBorderRenderStyle16.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle16.LineWidth = 1F;
            tBorderRenderStyle16.ShowBottomLine = false;
            tBorderRenderStyle16.ShowLeftLine = false;
            tBorderRenderStyle16.ShowRightLine = false;
            tBorderRenderStyle16.ShowTopLine = false;
            this.pnlFeeOrBidPayInfo.BorderRenderStyle = tBorderRenderStyle16;
            this.pnlFeeOrBidPayInfo.Controls.Add(this.panelEx19);
            this.pnlFeeOrBidPayInfo.Controls.Add(this.panelEx18);
            this.pnlFeeOrBidPayInfo.Controls.Add(this.label23);
            this.pnlFeeOrBidPayInfo.Controls.Add(this.label11);
            this.pnlFeeOrBidPayInfo.Controls.Add(this.label10);
            this.pnlFeeOrBidPayInfo.Controls.Add(this.label21);
            this.pnlFeeOrBidPayInfo.Controls.Add(this.panelEx14);
            this.pnlFeeOrBidPayInfo.Controls.Add(this.panelEx15);
            this.pnlFeeOrBidPayInfo.Controls.Add(this.panelEx17);
            this.pnlFeeOrBidPayInfo.Controls.Add(this.label22);
            this.pnlFeeOrBidPayInfo.Controls.Add(this.btnScanPayCert);
            this.pnlFeeOrBidPayInfo.Controls.Add(this.lblCertFile);
            this.pnlFeeOrBidPayInfo.Controls.Add(this.label20);
            this.pnlFeeOrBidPayInfo.Controls.Add(this.lblPayStatus);
            this.pnlFeeOrBidPayInfo.Controls.Add(this.label19);
            this.pnlFeeOrBidPayInfo.Controls.Add(this.dateTimePicker1);
            this.pnlFeeOrBidPayInfo.Controls.Add(this.label18);
            this.pnlFeeOrBidPayInfo.Controls.Add(this.cboPayMode);
            this.pnlFeeOrBidPayInfo.Controls.Add(this.label17);
            this.pnlFeeOrBidPayInfo.Controls.Add(this.txtPayerName);
            this.pnlFeeOrBidPayInfo.Controls.Add(this.label16);
            this.pnlFeeOrBidPayInfo.Controls.Add(this.pictureBox1);
            this.pnlFeeOrBidPayInfo.Location = new System.Drawing.Point(0, 143);
            this.pnlFeeOrBidPayInfo.Name = "pnlFeeOrBidPayInfo";
            this.pnlFeeOrBidPayInfo.Size = new System.Drawing.Size(1012, 271);
            this.pnlFeeOrBidPayInfo.TabIndex = 29;
            // 
            // panelEx19
            // 
            tBorderRenderStyle17.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle17.LineWidth = 1F;
            this.panelEx19.BorderRenderStyle = tBorderRenderStyle17;
            this.panelEx19.Location = new System.Drawing.Point(606, -1);
            this.panelEx19.Name = "panelEx19";
            this.panelEx19.Size = new System.Drawing.Size(1, 148);
            this.panelEx19.TabIndex = 102;
            // 
            // panelEx18
            // 
            tBorderRenderStyle18.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle18.LineWidth = 1F;
            this.panelEx18.BorderRenderStyle = tBorderRenderStyle18;
            this.panelEx18.Location = new System.Drawing.Point(167, -3);
            this.panelEx18.Name = "panelEx18";
            this.panelEx18.Size = new System.Drawing.Size(1, 232);
            this.panelEx18.TabIndex = 101;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.ForeColor = System.Drawing.Color.Red;
            this.label23.Location = new System.Drawing.Point(83, 182);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(13, 17);
            this.label23.TabIndex = 97;
            this.label23.Text = "*";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(83, 99);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(13, 17);
            this.label11.TabIndex = 99;
            this.label11.Text = "*";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.ForeColor = System.Drawing.Color.Red;
            this.label10.Location = new System.Drawing.Point(505, 22);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(13, 17);
            this.label10.TabIndex = 98;
            this.label10.Text = "*";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.ForeColor = System.Drawing.Color.Red;
            this.label21.Location = new System.Drawing.Point(83, 22);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(13, 17);
            this.label21.TabIndex = 96;
            this.label21.Text = "*";
            // 
            // panelEx14
            // 
            tBorderRenderStyle19.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle19.LineWidth = 1F;
            this.panelEx14.BorderRenderStyle = tBorderRenderStyle19;
            this.panelEx14.Location = new System.Drawing.Point(0, 69);
            this.panelEx14.Name = "panelEx14";
            this.panelEx14.Size = new System.Drawing.Size(1010, 1);
            this.panelEx14.TabIndex = 93;
            // 
            // panelEx15
            // 
            tBorderRenderStyle20.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle20.LineWidth = 1F;
            this.panelEx15.BorderRenderStyle = tBorderRenderStyle20;
            this.panelEx15.Location = new System.Drawing.Point(3, 228);
            this.panelEx15.Name = "panelEx15";
            this.panelEx15.Size = new System.Drawing.Size(1010, 1);
            this.panelEx15.TabIndex = 95;
            // 
            // panelEx17
            // 
            tBorderRenderStyle21.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle21.LineWidth = 1F;
            this.panelEx17.BorderRenderStyle = tBorderRenderStyle21;
            this.panelEx17.Location = new System.Drawing.Point(2, 146);
            this.panelEx17.Name = "panelEx17";
            this.panelEx17.Size = new System.Drawing.Size(1010, 1);
            this.panelEx17.TabIndex = 94;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.Color.Red;
            this.label22.Location = new System.Drawing.Point(164, 239);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(638, 17);
            this.label22.TabIndex = 92;
            this.label22.Text = "公司汇款的缴费凭证文件命名格式为“缴费凭证+公司简称”，个人汇款的缴费凭证文件命名格式为“姓名+公司简称”";
            // 
            // btnScanPayCert
            // 
            this.btnScanPayCert.BackColor = System.Drawing.Color.White;
            this.btnScanPayCert.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnScanPayCert.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(133)))), ((int)(((byte)(249)))));
            this.btnScanPayCert.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnScanPayCert.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(133)))), ((int)(((byte)(249)))));
            this.btnScanPayCert.Location = new System.Drawing.Point(519, 173);
            this.btnScanPayCert.Name = "btnScanPayCert";
            this.btnScanPayCert.Size = new System.Drawing.Size(88, 30);
            this.btnScanPayCert.TabIndex = 81;
            this.btnScanPayCert.Text = "浏览";
            this.btnScanPayCert.UseVisualStyleBackColor = false;
            this.btnScanPayCert.Click += new System.EventHandler(this.btnUploadPayCert_Click);
            // 
            // lblCertFile
            // 
            this.lblCertFile.AutoEllipsis = true;
            this.lblCertFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCertFile.Location = new System.Drawing.Point(178, 182);
            this.lblCertFile.Name = "lblCertFile";
            this.lblCertFile.Size = new System.Drawing.Size(292, 17);
            this.lblCertFile.TabIndex = 91;
            this.lblCertFile.Click += new System.EventHandler(this.lblCertFile_Click);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(102, 182);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(56, 17);
            this.label20.TabIndex = 90;
            this.label20.Text = "支付凭证";
            // 
            // lblPayStatus
            // 
            this.lblPayStatus.AutoSize = true;
            this.lblPayStatus.Location = new System.Drawing.Point(614, 101);
            this.lblPayStatus.Name = "lblPayStatus";
            this.lblPayStatus.Size = new System.Drawing.Size(0, 17);
            this.lblPayStatus.TabIndex = 89;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(560, 101);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(32, 17);
            this.label19.TabIndex = 88;
            this.label19.Text = "状态";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(181, 96);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(156, 23);
            this.dateTimePicker1.TabIndex = 87;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(102, 99);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(56, 17);
            this.label18.TabIndex = 86;
            this.label18.Text = "支付方式";
            // 
            // cboPayMode
            // 
            this.cboPayMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPayMode.FormattingEnabled = true;
            this.cboPayMode.Items.AddRange(new object[] {
            "网银转账"});
            this.cboPayMode.Location = new System.Drawing.Point(181, 20);
            this.cboPayMode.Name = "cboPayMode";
            this.cboPayMode.Size = new System.Drawing.Size(156, 25);
            this.cboPayMode.TabIndex = 85;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(102, 23);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(56, 17);
            this.label17.TabIndex = 84;
            this.label17.Text = "支付方式";
            // 
            // txtPayerName
            // 
            this.txtPayerName.AllowReturn = false;
            tTextBoxBorderRenderStyle17.ActiveLineColor = System.Drawing.Color.SkyBlue;
            tTextBoxBorderRenderStyle17.LineColor = System.Drawing.Color.LightGray;
            tTextBoxBorderRenderStyle17.LineWidth = 1F;
            this.txtPayerName.BorderRenderStyle = tTextBoxBorderRenderStyle17;
            this.txtPayerName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPayerName.Location = new System.Drawing.Point(623, 16);
            this.txtPayerName.Multiline = true;
            this.txtPayerName.Name = "txtPayerName";
            this.txtPayerName.Size = new System.Drawing.Size(144, 30);
            this.txtPayerName.TabIndex = 83;
            this.txtPayerName.TextMargin = new System.Windows.Forms.Padding(1);
            this.txtPayerName.WordWrap = false;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(524, 23);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(68, 17);
            this.label16.TabIndex = 82;
            this.label16.Text = "付款人名称";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(476, 171);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(34, 36);
            this.pictureBox1.TabIndex = 100;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // panelEx10
            // 
            tBorderRenderStyle22.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle22.LineWidth = 1F;
            this.panelEx10.BorderRenderStyle = tBorderRenderStyle22;
            this.panelEx10.Location = new System.Drawing.Point(606, -16);
            this.panelEx10.Name = "panelEx10";
            this.panelEx10.Size = new System.Drawing.Size(1, 159);
            this.panelEx10.TabIndex = 28;
            this.panelEx10.Paint += new System.Windows.Forms.PaintEventHandler(this.panelEx10_Paint);
            // 
            // panelEx16
            // 
            tBorderRenderStyle23.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle23.LineWidth = 1F;
            this.panelEx16.BorderRenderStyle = tBorderRenderStyle23;
            this.panelEx16.Location = new System.Drawing.Point(167, -21);
            this.panelEx16.Name = "panelEx16";
            this.panelEx16.Size = new System.Drawing.Size(1, 164);
            this.panelEx16.TabIndex = 27;
            // 
            // panelEx12
            // 
            tBorderRenderStyle24.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle24.LineWidth = 1F;
            this.panelEx12.BorderRenderStyle = tBorderRenderStyle24;
            this.panelEx12.Location = new System.Drawing.Point(0, 142);
            this.panelEx12.Name = "panelEx12";
            this.panelEx12.Size = new System.Drawing.Size(1010, 1);
            this.panelEx12.TabIndex = 27;
            // 
            // panelEx11
            // 
            tBorderRenderStyle25.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle25.LineWidth = 1F;
            this.panelEx11.BorderRenderStyle = tBorderRenderStyle25;
            this.panelEx11.Location = new System.Drawing.Point(0, 73);
            this.panelEx11.Name = "panelEx11";
            this.panelEx11.Size = new System.Drawing.Size(1010, 1);
            this.panelEx11.TabIndex = 26;
            // 
            // lblEndBidTime
            // 
            this.lblEndBidTime.AutoSize = true;
            this.lblEndBidTime.Location = new System.Drawing.Point(625, 101);
            this.lblEndBidTime.Name = "lblEndBidTime";
            this.lblEndBidTime.Size = new System.Drawing.Size(0, 17);
            this.lblEndBidTime.TabIndex = 17;
            this.lblEndBidTime.Click += new System.EventHandler(this.lblEndBidTime_Click);
            // 
            // lblBidFee
            // 
            this.lblBidFee.AutoSize = true;
            this.lblBidFee.Location = new System.Drawing.Point(178, 101);
            this.lblBidFee.Name = "lblBidFee";
            this.lblBidFee.Size = new System.Drawing.Size(0, 17);
            this.lblBidFee.TabIndex = 16;
            // 
            // lblBidSaleEndTime
            // 
            this.lblBidSaleEndTime.AutoSize = true;
            this.lblBidSaleEndTime.Location = new System.Drawing.Point(626, 28);
            this.lblBidSaleEndTime.Name = "lblBidSaleEndTime";
            this.lblBidSaleEndTime.Size = new System.Drawing.Size(0, 17);
            this.lblBidSaleEndTime.TabIndex = 15;
            this.lblBidSaleEndTime.Click += new System.EventHandler(this.lblBidSaleEndTime_Click);
            // 
            // lblBidSaleStartTime
            // 
            this.lblBidSaleStartTime.AutoSize = true;
            this.lblBidSaleStartTime.Location = new System.Drawing.Point(178, 28);
            this.lblBidSaleStartTime.Name = "lblBidSaleStartTime";
            this.lblBidSaleStartTime.Size = new System.Drawing.Size(0, 17);
            this.lblBidSaleStartTime.TabIndex = 14;
            this.lblBidSaleStartTime.Click += new System.EventHandler(this.lblBidSaleStartTime_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(536, 101);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(56, 17);
            this.label15.TabIndex = 8;
            this.label15.Text = "截标时间";
            this.label15.Click += new System.EventHandler(this.label15_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(102, 101);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(56, 17);
            this.label14.TabIndex = 6;
            this.label14.Text = "标书费用";
            this.label14.Click += new System.EventHandler(this.label14_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(488, 28);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(104, 17);
            this.label13.TabIndex = 4;
            this.label13.Text = "标书发售截止时间";
            this.label13.Click += new System.EventHandler(this.label13_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(54, 28);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(104, 17);
            this.label12.TabIndex = 2;
            this.label12.Text = "标书发售开始时间";
            this.label12.Click += new System.EventHandler(this.label12_Click);
            // 
            // pnlConfirm
            // 
            tBorderRenderStyle26.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle26.LineWidth = 1F;
            tBorderRenderStyle26.ShowBottomLine = false;
            tBorderRenderStyle26.ShowLeftLine = false;
            tBorderRenderStyle26.ShowRightLine = false;
            tBorderRenderStyle26.ShowTopLine = false;
            this.pnlConfirm.BorderRenderStyle = tBorderRenderStyle26;
            this.pnlConfirm.Controls.Add(this.btnCancelSignUp);
            this.pnlConfirm.Controls.Add(this.btnConfirmSignUp);
            this.pnlConfirm.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlConfirm.Location = new System.Drawing.Point(0, 576);
            this.pnlConfirm.Name = "pnlConfirm";
            this.pnlConfirm.Size = new System.Drawing.Size(1014, 52);
            this.pnlConfirm.TabIndex = 0;
            this.pnlConfirm.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlConfirm_Paint);
            // 
            // btnCancelSignUp
            // 
            this.btnCancelSignUp.BackColor = System.Drawing.Color.White;
            this.btnCancelSignUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancelSignUp.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(133)))), ((int)(((byte)(249)))));
            this.btnCancelSignUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelSignUp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(133)))), ((int)(((byte)(249)))));
            this.btnCancelSignUp.Location = new System.Drawing.Point(505, 8);
            this.btnCancelSignUp.Name = "btnCancelSignUp";
            this.btnCancelSignUp.Size = new System.Drawing.Size(88, 30);
            this.btnCancelSignUp.TabIndex = 6;
            this.btnCancelSignUp.Text = "取消";
            this.btnCancelSignUp.UseVisualStyleBackColor = false;
            this.btnCancelSignUp.Click += new System.EventHandler(this.btnCancelSignUp_Click);
            // 
            // btnConfirmSignUp
            // 
            this.btnConfirmSignUp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(255)))));
            this.btnConfirmSignUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConfirmSignUp.FlatAppearance.BorderSize = 0;
            this.btnConfirmSignUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfirmSignUp.ForeColor = System.Drawing.Color.White;
            this.btnConfirmSignUp.Location = new System.Drawing.Point(411, 8);
            this.btnConfirmSignUp.Name = "btnConfirmSignUp";
            this.btnConfirmSignUp.Size = new System.Drawing.Size(88, 30);
            this.btnConfirmSignUp.TabIndex = 5;
            this.btnConfirmSignUp.Text = "确认提交";
            this.btnConfirmSignUp.UseVisualStyleBackColor = false;
            this.btnConfirmSignUp.Click += new System.EventHandler(this.btnConfirmSignUp_Click);
            // 
            // pnlNavigate
            // 
            tBorderRenderStyle27.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle27.LineWidth = 1F;
            tBorderRenderStyle27.ShowBottomLine = false;
            this.pnlNavigate.BorderRenderStyle = tBorderRenderStyle27;
            this.pnlNavigate.Controls.Add(this.pnlFeeBack);
            this.pnlNavigate.Controls.Add(this.pnlInvoiceBack);
            this.pnlNavigate.Controls.Add(this.pnlSignUpBack);
            this.pnlNavigate.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlNavigate.Location = new System.Drawing.Point(0, 110);
            this.pnlNavigate.Name = "pnlNavigate";
            this.pnlNavigate.Size = new System.Drawing.Size(1014, 50);
            this.pnlNavigate.TabIndex = 1;
            this.pnlNavigate.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlNavigate_Paint);
            // 
            // pnlFeeBack
            // 
            tBorderRenderStyle28.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle28.LineWidth = 1F;
            tBorderRenderStyle28.ShowBottomLine = false;
            this.pnlFeeBack.BorderRenderStyle = tBorderRenderStyle28;
            this.pnlFeeBack.Controls.Add(this.lblFeeInfoOfBid);
            this.pnlFeeBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlFeeBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFeeBack.Location = new System.Drawing.Point(338, 0);
            this.pnlFeeBack.Name = "pnlFeeBack";
            this.pnlFeeBack.Size = new System.Drawing.Size(338, 50);
            this.pnlFeeBack.TabIndex = 1;
            this.pnlFeeBack.Click += new System.EventHandler(this.lblFeeInfoOfBid_Click);
            this.pnlFeeBack.Paint += new System.Windows.Forms.PaintEventHandler(this.panelEx2_Paint);
            this.pnlFeeBack.MouseEnter += new System.EventHandler(this.pnlFeeBack_MouseEnter);
            this.pnlFeeBack.MouseLeave += new System.EventHandler(this.pnlFeeBack_MouseLeave);
            // 
            // lblFeeInfoOfBid
            // 
            this.lblFeeInfoOfBid.AutoSize = true;
            this.lblFeeInfoOfBid.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFeeInfoOfBid.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblFeeInfoOfBid.Location = new System.Drawing.Point(110, 16);
            this.lblFeeInfoOfBid.Name = "lblFeeInfoOfBid";
            this.lblFeeInfoOfBid.Size = new System.Drawing.Size(93, 19);
            this.lblFeeInfoOfBid.TabIndex = 1;
            this.lblFeeInfoOfBid.Text = "标书购买情况";
            this.lblFeeInfoOfBid.Click += new System.EventHandler(this.lblFeeInfoOfBid_Click);
            this.lblFeeInfoOfBid.MouseEnter += new System.EventHandler(this.pnlFeeBack_MouseEnter);
            this.lblFeeInfoOfBid.MouseLeave += new System.EventHandler(this.pnlFeeBack_MouseLeave);
            // 
            // pnlInvoiceBack
            // 
            tBorderRenderStyle29.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle29.LineWidth = 1F;
            tBorderRenderStyle29.ShowBottomLine = false;
            this.pnlInvoiceBack.BorderRenderStyle = tBorderRenderStyle29;
            this.pnlInvoiceBack.Controls.Add(this.lblInvoiceInfo);
            this.pnlInvoiceBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlInvoiceBack.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlInvoiceBack.Location = new System.Drawing.Point(676, 0);
            this.pnlInvoiceBack.Name = "pnlInvoiceBack";
            this.pnlInvoiceBack.Size = new System.Drawing.Size(338, 50);
            this.pnlInvoiceBack.TabIndex = 4;
            this.pnlInvoiceBack.Click += new System.EventHandler(this.lblInvoiceInfo_Click);
            this.pnlInvoiceBack.Paint += new System.Windows.Forms.PaintEventHandler(this.panelEx3_Paint);
            this.pnlInvoiceBack.MouseEnter += new System.EventHandler(this.pnlInvoiceBack_MouseEnter);
            this.pnlInvoiceBack.MouseLeave += new System.EventHandler(this.pnlInvoiceBack_MouseLeave);
            // 
            // lblInvoiceInfo
            // 
            this.lblInvoiceInfo.AutoSize = true;
            this.lblInvoiceInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblInvoiceInfo.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblInvoiceInfo.Location = new System.Drawing.Point(128, 16);
            this.lblInvoiceInfo.Name = "lblInvoiceInfo";
            this.lblInvoiceInfo.Size = new System.Drawing.Size(65, 19);
            this.lblInvoiceInfo.TabIndex = 2;
            this.lblInvoiceInfo.Text = "发票信息";
            this.lblInvoiceInfo.Click += new System.EventHandler(this.lblInvoiceInfo_Click);
            this.lblInvoiceInfo.MouseEnter += new System.EventHandler(this.pnlInvoiceBack_MouseEnter);
            this.lblInvoiceInfo.MouseLeave += new System.EventHandler(this.pnlInvoiceBack_MouseLeave);
            // 
            // pnlSignUpBack
            // 
            tBorderRenderStyle30.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle30.LineWidth = 1F;
            tBorderRenderStyle30.ShowBottomLine = false;
            this.pnlSignUpBack.BorderRenderStyle = tBorderRenderStyle30;
            this.pnlSignUpBack.Controls.Add(this.lblSignUpInfo);
            this.pnlSignUpBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlSignUpBack.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSignUpBack.Location = new System.Drawing.Point(0, 0);
            this.pnlSignUpBack.Name = "pnlSignUpBack";
            this.pnlSignUpBack.Size = new System.Drawing.Size(338, 50);
            this.pnlSignUpBack.TabIndex = 3;
            this.pnlSignUpBack.Click += new System.EventHandler(this.lblSignUpInfo_Click);
            this.pnlSignUpBack.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlSignUpBack_Paint);
            this.pnlSignUpBack.MouseEnter += new System.EventHandler(this.pnlSignUpBack_MouseEnter);
            this.pnlSignUpBack.MouseLeave += new System.EventHandler(this.pnlSignUpBack_MouseLeave);
            // 
            // lblSignUpInfo
            // 
            this.lblSignUpInfo.AutoSize = true;
            this.lblSignUpInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSignUpInfo.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblSignUpInfo.Location = new System.Drawing.Point(122, 16);
            this.lblSignUpInfo.Name = "lblSignUpInfo";
            this.lblSignUpInfo.Size = new System.Drawing.Size(107, 19);
            this.lblSignUpInfo.TabIndex = 0;
            this.lblSignUpInfo.Text = "投标联系人信息";
            this.lblSignUpInfo.Click += new System.EventHandler(this.lblSignUpInfo_Click);
            this.lblSignUpInfo.MouseEnter += new System.EventHandler(this.pnlSignUpBack_MouseEnter);
            this.lblSignUpInfo.MouseLeave += new System.EventHandler(this.pnlSignUpBack_MouseLeave);
            // 
            // flpPacks
            // 
            this.flpPacks.AutoScroll = true;
            this.flpPacks.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpPacks.Location = new System.Drawing.Point(0, 0);
            this.flpPacks.MaximumSize = new System.Drawing.Size(0, 110);
            this.flpPacks.MinimumSize = new System.Drawing.Size(0, 110);
            this.flpPacks.Name = "flpPacks";
            this.flpPacks.Padding = new System.Windows.Forms.Padding(40, 0, 0, 0);
            this.flpPacks.Size = new System.Drawing.Size(1014, 110);
            this.flpPacks.TabIndex = 0;
            // 
            // pnlUpload
            // 
            this.pnlUpload.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.pnlUpload.Controls.Add(this.label33);
            this.pnlUpload.Controls.Add(this.progressBarDownLoad);
            this.pnlUpload.Location = new System.Drawing.Point(278, 353);
            this.pnlUpload.Name = "pnlUpload";
            this.pnlUpload.Size = new System.Drawing.Size(460, 137);
            this.pnlUpload.TabIndex = 12;
            this.pnlUpload.Visible = false;
            // 
            // label33
            // 
            this.label33.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label33.AutoEllipsis = true;
            this.label33.BackColor = System.Drawing.Color.Transparent;
            this.label33.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label33.ForeColor = System.Drawing.Color.White;
            this.label33.Location = new System.Drawing.Point(21, 37);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(412, 24);
            this.label33.TabIndex = 23;
            this.label33.Text = "正在上传附件，提交报名信息....";
            // 
            // progressBarDownLoad
            // 
            this.progressBarDownLoad.ForeColor = System.Drawing.Color.RoyalBlue;
            this.progressBarDownLoad.Location = new System.Drawing.Point(24, 81);
            this.progressBarDownLoad.Name = "progressBarDownLoad";
            this.progressBarDownLoad.Size = new System.Drawing.Size(409, 10);
            this.progressBarDownLoad.TabIndex = 22;
            // 
            // panelEx9
            // 
            tBorderRenderStyle31.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle31.LineWidth = 1F;
            this.panelEx9.BorderRenderStyle = tBorderRenderStyle31;
            this.panelEx9.Controls.Add(this.label2);
            this.panelEx9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx9.Location = new System.Drawing.Point(1, 30);
            this.panelEx9.Name = "panelEx9";
            this.panelEx9.Size = new System.Drawing.Size(1014, 40);
            this.panelEx9.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label2.Location = new System.Drawing.Point(12, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 17);
            this.label2.TabIndex = 36;
            this.label2.Text = "分包信息";
            // 
            // FrmRALVOBEXApply
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(1016, 700);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.panelEx9);
            this.Controls.Add(this.pnlUpload);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1016, 700);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1016, 700);
            this.Name = "FrmRALVOBEXApply";
            this.Radius = 1;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.Load += new System.EventHandler(this.FrmRALVOBEXApply_Load);
            this.pnlMain.ResumeLayout(false);
            this.pnlInfo.ResumeLayout(false);
            this.pnlInvoiceInfo.ResumeLayout(false);
            this.pnlInvoiceInfo.PerformLayout();
            this.pnlSignInfo.ResumeLayout(false);
            this.pnlContactInfo.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.pnlFeeOfBidInfo.ResumeLayout(false);
            this.pnlFeeOfBidBaseInfo.ResumeLayout(false);
            this.pnlFeeOfBidBaseInfo.PerformLayout();
            this.pnlFeeOrBidPayInfo.ResumeLayout(false);
            this.pnlFeeOrBidPayInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlConfirm.ResumeLayout(false);
            this.pnlNavigate.ResumeLayout(false);
            this.pnlFeeBack.ResumeLayout(false);
            this.pnlFeeBack.PerformLayout();
            this.pnlInvoiceBack.ResumeLayout(false);
            this.pnlInvoiceBack.PerformLayout();
            this.pnlSignUpBack.ResumeLayout(false);
            this.pnlSignUpBack.PerformLayout();
            this.pnlUpload.ResumeLayout(false);
            this.panelEx9.ResumeLayout(false);
            this.panelEx9.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlMain;
        private Comm.Controls.VCL.PanelEx pnlConfirm;
        private Comm.Controls.VCL.PanelEx pnlNavigate;
        private System.Windows.Forms.FlowLayoutPanel flpPacks;
        private Comm.Controls.VCL.PanelEx pnlInfo;
        private Comm.Controls.VCL.PanelEx pnlSignInfo;
        private System.Windows.Forms.Label lblInvoiceInfo;
        private System.Windows.Forms.Label lblFeeInfoOfBid;
        private System.Windows.Forms.Label lblSignUpInfo;
        private System.Windows.Forms.Button btnCancelSignUp;
        private System.Windows.Forms.Button btnConfirmSignUp;
        private Comm.Controls.VCL.PanelEx pnlFeeOfBidInfo;
        private Comm.Controls.VCL.PanelEx pnlFeeOfBidBaseInfo;
        private System.Windows.Forms.Label lblEndBidTime;
        private System.Windows.Forms.Label lblBidFee;
        private System.Windows.Forms.Label lblBidSaleEndTime;
        private System.Windows.Forms.Label lblBidSaleStartTime;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private Comm.Controls.VCL.PanelEx pnlInvoiceInfo;
        private System.Windows.Forms.RadioButton rbAddedValueTaxSpecial;
        private System.Windows.Forms.RadioButton rbAddedValueTaxNormal;
        private System.Windows.Forms.Label label24;
        private Comm.Controls.VCL.TextBoxEx txtInvoiceDetailAddr;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private Comm.Controls.VCL.TextBoxEx txtInvoiceSendTelephone;
        private System.Windows.Forms.Label label36;
        private Comm.Controls.VCL.TextBoxEx txtInvoiceSendContact;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label lblInvoiceReceiveMode;
        private System.Windows.Forms.Label label32;
        private Comm.Controls.VCL.TextBoxEx txtInvoiceAddr;
        private System.Windows.Forms.Label label31;
        private Comm.Controls.VCL.TextBoxEx txtInvoiceTelephone;
        private System.Windows.Forms.Label label30;
        private Comm.Controls.VCL.TextBoxEx txtInvoiceBankAccount;
        private System.Windows.Forms.Label label29;
        private Comm.Controls.VCL.TextBoxEx txtInvoiceOpeningBank;
        private System.Windows.Forms.Label label28;
        private Comm.Controls.VCL.TextBoxEx txtTax;
        private System.Windows.Forms.Label label27;
        private Comm.Controls.VCL.TextBoxEx txtInvoiceTitle;
        private System.Windows.Forms.Label label26;
        private Comm.Controls.VCL.TextBoxEx txtInvoiceCompany;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Panel pnlUpload;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.ProgressBar progressBarDownLoad;
        private Comm.Controls.VCL.PanelEx pnlSignUpBack;
        private Comm.Controls.VCL.PanelEx pnlInvoiceBack;
        private Comm.Controls.VCL.PanelEx pnlFeeBack;
        private System.Windows.Forms.ComboBox cmbDistrict;
        private System.Windows.Forms.ComboBox cmbCity;
        private System.Windows.Forms.ComboBox cmbProvince;
        private Comm.Controls.VCL.PanelEx panelEx12;
        private Comm.Controls.VCL.PanelEx panelEx11;
        private Comm.Controls.VCL.PanelEx panelEx16;
        private Comm.Controls.VCL.PanelEx pnlContactInfo;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private Comm.Controls.VCL.PanelEx panelEx8;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private Comm.Controls.VCL.PanelEx panelEx5;
        private Comm.Controls.VCL.PanelEx panelEx7;
        private Comm.Controls.VCL.PanelEx panelEx6;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private Comm.Controls.VCL.TextBoxEx txtContactName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private Comm.Controls.VCL.TextBoxEx txtContactCardNo;
        private System.Windows.Forms.Button btnScanAttachmentFile;
        private System.Windows.Forms.Label label6;
        private Comm.Controls.VCL.TextBoxEx txtContactFax;
        private Comm.Controls.VCL.TextBoxEx txtContactCellPhone;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private Comm.Controls.VCL.TextBoxEx txtContactTelephone;
        private Comm.Controls.VCL.TextBoxEx txtContactMail;
        private System.Windows.Forms.Label label8;
        private Comm.Controls.VCL.PanelEx panelEx9;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblMustSignUpAttachmentFile;
        private Comm.Controls.VCL.PanelEx panelEx10;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.PictureBox picLoading;
        private Comm.Controls.VCL.PanelEx pnlFeeOrBidPayInfo;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label21;
        private Comm.Controls.VCL.PanelEx panelEx14;
        private Comm.Controls.VCL.PanelEx panelEx15;
        private Comm.Controls.VCL.PanelEx panelEx17;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Button btnScanPayCert;
        private System.Windows.Forms.Label lblCertFile;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label lblPayStatus;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cboPayMode;
        private System.Windows.Forms.Label label17;
        private Comm.Controls.VCL.TextBoxEx txtPayerName;
        private System.Windows.Forms.Label label16;
        private Comm.Controls.VCL.PanelEx panelEx19;
        private Comm.Controls.VCL.PanelEx panelEx18;
    }
}
