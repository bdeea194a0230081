using WELRITEC.BaseLibrary;

namespace WELRITEC.ApplyV2
{
    public partial class FrmNMGComboApply : FrmTemplate
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle19 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle17 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle7 = new Comm.Controls.VCL.TTextBoxBorderRenderStyle();
            Comm.Controls.VCL.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle6 = new Comm.Controls.VCL.TTextBoxBorderRenderStyle();
            Comm.Controls.VCL.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle5 = new Comm.Controls.VCL.TTextBoxBorderRenderStyle();
            Comm.Controls.VCL.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle4 = new Comm.Controls.VCL.TTextBoxBorderRenderStyle();
            Comm.Controls.VCL.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle3 = new Comm.Controls.VCL.TTextBoxBorderRenderStyle();
            Comm.Controls.VCL.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle1 = new Comm.Controls.VCL.TTextBoxBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WELRITEC.ApplyV2.FrmNMGComboApply));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle9 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle11 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle2 = new Comm.Controls.VCL.TTextBoxBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle15 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle21 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle23 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle27 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlProjectName = new Comm.Controls.VCL.PanelEx();
            this.lblShowApplyInfo = new System.Windows.Forms.Button();
            this.labUpdateApply = new System.Windows.Forms.Button();
            this.lblShowVirAccount = new System.Windows.Forms.Label();
            this.pnlPrjApplyStutas = new System.Windows.Forms.Panel();
            this.lblAuditOption = new System.Windows.Forms.Label();
            this.lblApplyStatus = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblApplyTime = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lblPrjcode = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.panelApplyInfo = new System.Windows.Forms.Panel();
            this.pnlApplyInfoTop = new Comm.Controls.VCL.PanelEx();
            this.lblPackCurrent = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lblZipCode = new System.Windows.Forms.Label();
            this.txtZipCode = new Comm.Controls.VCL.TextBoxEx();
            this.label8 = new System.Windows.Forms.Label();
            this.txtAddress = new Comm.Controls.VCL.TextBoxEx();
            this.lblIDHint = new System.Windows.Forms.Label();
            this.lblMailHint = new System.Windows.Forms.Label();
            this.txtID = new Comm.Controls.VCL.TextBoxEx();
            this.lblIDCard = new System.Windows.Forms.Label();
            this.lblMail = new System.Windows.Forms.Label();
            this.txtMail = new Comm.Controls.VCL.TextBoxEx();
            this.lblIDStar = new System.Windows.Forms.Label();
            this.lblLinkTelStar = new System.Windows.Forms.Label();
            this.lblLinkTelHint = new System.Windows.Forms.Label();
            this.lblLinkHint = new System.Windows.Forms.Label();
            this.txtTel = new Comm.Controls.VCL.TextBoxEx();
            this.lbltel = new System.Windows.Forms.Label();
            this.lblLinkman = new System.Windows.Forms.Label();
            this.txtlink = new Comm.Controls.VCL.TextBoxEx();
            this.lblMailStar = new System.Windows.Forms.Label();
            this.lblLinkStart = new System.Windows.Forms.Label();
            this.pnlAttachment = new System.Windows.Forms.Panel();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.flowAttachment = new System.Windows.Forms.FlowLayoutPanel();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.label18 = new System.Windows.Forms.Label();
            this.labAnnotation = new System.Windows.Forms.Label();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.lblAttachment = new System.Windows.Forms.Label();
            this.picAttachment = new System.Windows.Forms.PictureBox();
            this.panelApplyDetail = new Comm.Controls.VCL.PanelEx();
            this.olvApplyInfo = new ObjectListViewEx.FastObjectListView();
            this.olvNumber = new ObjectListViewEx.OLVColumn();
            this.olvLinker = new ObjectListViewEx.OLVColumn();
            this.olvPackName = new ObjectListViewEx.OLVColumn();
            this.olvAuditOpinion = new ObjectListViewEx.OLVColumn();
            this.olvApplyTime = new ObjectListViewEx.OLVColumn();
            this.olvApplyStatus = new ObjectListViewEx.OLVColumn();
            this.olvOperate = new ObjectListViewEx.OLVColumn();
            this.pnlUpload = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.progressBarDownLoad = new System.Windows.Forms.ProgressBar();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.pnlAction = new Comm.Controls.VCL.PanelEx();
            this.cbAcceptAgreement = new System.Windows.Forms.CheckBox();
            this.lblAcceptAgreement = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlCACheck = new Comm.Controls.VCL.PanelRound();
            this.txtCAApplyCode = new Comm.Controls.VCL.TextBoxEx();
            this.lblCAApplying = new System.Windows.Forms.Label();
            this.lblApplyCA = new System.Windows.Forms.Label();
            this.lblNoCAHint = new System.Windows.Forms.Label();
            this.lblNeedCAHint = new System.Windows.Forms.Label();
            this.pnlSignUpSummary = new Comm.Controls.VCL.PanelRound();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelEx6 = new Comm.Controls.VCL.PanelEx();
            this.panelEx7 = new Comm.Controls.VCL.PanelEx();
            this.labComboFile = new System.Windows.Forms.Label();
            this.picComboAttachment = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanelComboFile = new System.Windows.Forms.FlowLayoutPanel();
            this.panelEx5 = new Comm.Controls.VCL.PanelEx();
            this.flowLayoutPanelCombo = new System.Windows.Forms.FlowLayoutPanel();
            this.addCombo = new System.Windows.Forms.Button();
            this.radioBtnComboYes = new System.Windows.Forms.RadioButton();
            this.radioBtnComboNo = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pnlPackInfo = new System.Windows.Forms.Panel();
            this.pnlPackList = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new Comm.Controls.VCL.PanelEx();
            this.lblPackCount = new System.Windows.Forms.Label();
            this.lblPackInfo = new System.Windows.Forms.Label();
            this.cbSelectAll = new System.Windows.Forms.CheckBox();
            this.cmsAuditOption = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsAuditOptinItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelEx1.SuspendLayout();
            this.pnlProjectName.SuspendLayout();
            this.pnlPrjApplyStutas.SuspendLayout();
            this.panelApplyInfo.SuspendLayout();
            this.pnlApplyInfoTop.SuspendLayout();
            this.pnlAttachment.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.panelEx3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAttachment)).BeginInit();
            this.panelApplyDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvApplyInfo)).BeginInit();
            this.pnlUpload.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlAction.SuspendLayout();
            this.pnlCACheck.SuspendLayout();
            this.pnlSignUpSummary.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelEx6.SuspendLayout();
            this.panelEx7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picComboAttachment)).BeginInit();
            this.panelEx5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pnlPackInfo.SuspendLayout();
            this.panel1.SuspendLayout();
            this.cmsAuditOption.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.Transparent;
            this.panelEx1.Controls.Add(this.pnlMain);
            this.panelEx1.Controls.Add(this.pnlProjectName);
            this.panelEx1.Size = new System.Drawing.Size(951, 702);
            // 
            // pnlProjectName
            // 
            this.pnlProjectName.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle19.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle19.LineWidth = 1F;
            tBorderRenderStyle19.ShowBottomLine = false;
            tBorderRenderStyle19.ShowLeftLine = false;
            tBorderRenderStyle19.ShowRightLine = false;
            tBorderRenderStyle19.ShowTopLine = false;
            this.pnlProjectName.BorderRenderStyle = tBorderRenderStyle19;
            this.pnlProjectName.Controls.Add(this.lblShowApplyInfo);
            this.pnlProjectName.Controls.Add(this.labUpdateApply);
            this.pnlProjectName.Controls.Add(this.lblShowVirAccount);
            this.pnlProjectName.Controls.Add(this.pnlPrjApplyStutas);
            this.pnlProjectName.Controls.Add(this.lblApplyTime);
            this.pnlProjectName.Controls.Add(this.label14);
            this.pnlProjectName.Controls.Add(this.lblPrjcode);
            this.pnlProjectName.Controls.Add(this.label11);
            this.pnlProjectName.Controls.Add(this.lblName);
            this.pnlProjectName.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlProjectName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlProjectName.Location = new System.Drawing.Point(0, 0);
            this.pnlProjectName.Name = "pnlProjectName";
            this.pnlProjectName.Size = new System.Drawing.Size(951, 70);
            this.pnlProjectName.TabIndex = 0;
            // 
            // lblShowApplyInfo
            // 
            this.lblShowApplyInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblShowApplyInfo.BackgroundImage = global::WELRITEC.ApplyV2.Properties.Resources.rBtnPic;
            this.lblShowApplyInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.lblShowApplyInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblShowApplyInfo.FlatAppearance.BorderSize = 0;
            this.lblShowApplyInfo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.lblShowApplyInfo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.lblShowApplyInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblShowApplyInfo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblShowApplyInfo.ForeColor = System.Drawing.Color.White;
            this.lblShowApplyInfo.Location = new System.Drawing.Point(845, 38);
            this.lblShowApplyInfo.Name = "lblShowApplyInfo";
            this.lblShowApplyInfo.Size = new System.Drawing.Size(100, 27);
            this.lblShowApplyInfo.TabIndex = 61;
            this.lblShowApplyInfo.Text = "查看报名情况";
            this.lblShowApplyInfo.UseVisualStyleBackColor = false;
            this.lblShowApplyInfo.Visible = false;
            this.lblShowApplyInfo.Click += new System.EventHandler(this.lblShowApplyInfo_Click);
            // 
            // labUpdateApply
            // 
            this.labUpdateApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labUpdateApply.BackgroundImage = global::WELRITEC.ApplyV2.Properties.Resources.rBtnPic;
            this.labUpdateApply.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.labUpdateApply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labUpdateApply.FlatAppearance.BorderSize = 0;
            this.labUpdateApply.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.labUpdateApply.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.labUpdateApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labUpdateApply.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labUpdateApply.ForeColor = System.Drawing.Color.White;
            this.labUpdateApply.Location = new System.Drawing.Point(845, 38);
            this.labUpdateApply.Name = "labUpdateApply";
            this.labUpdateApply.Size = new System.Drawing.Size(100, 27);
            this.labUpdateApply.TabIndex = 60;
            this.labUpdateApply.Text = "修改报名";
            this.labUpdateApply.UseVisualStyleBackColor = false;
            this.labUpdateApply.Visible = false;
            this.labUpdateApply.Click += new System.EventHandler(this.labUpdateApply_Click);
            // 
            // lblShowVirAccount
            // 
            this.lblShowVirAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblShowVirAccount.AutoSize = true;
            this.lblShowVirAccount.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblShowVirAccount.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblShowVirAccount.ForeColor = System.Drawing.Color.White;
            this.lblShowVirAccount.Location = new System.Drawing.Point(736, 43);
            this.lblShowVirAccount.Margin = new System.Windows.Forms.Padding(0);
            this.lblShowVirAccount.Name = "lblShowVirAccount";
            this.lblShowVirAccount.Size = new System.Drawing.Size(107, 19);
            this.lblShowVirAccount.TabIndex = 58;
            this.lblShowVirAccount.Text = "保证金虚拟账号";
            this.lblShowVirAccount.Visible = false;
            this.lblShowVirAccount.Click += new System.EventHandler(this.lblShowVirAccount_Click);
            // 
            // pnlPrjApplyStutas
            // 
            this.pnlPrjApplyStutas.Controls.Add(this.lblAuditOption);
            this.pnlPrjApplyStutas.Controls.Add(this.lblApplyStatus);
            this.pnlPrjApplyStutas.Controls.Add(this.label2);
            this.pnlPrjApplyStutas.Location = new System.Drawing.Point(474, 37);
            this.pnlPrjApplyStutas.Name = "pnlPrjApplyStutas";
            this.pnlPrjApplyStutas.Size = new System.Drawing.Size(263, 28);
            this.pnlPrjApplyStutas.TabIndex = 56;
            this.pnlPrjApplyStutas.Visible = false;
            // 
            // lblAuditOption
            // 
            this.lblAuditOption.AutoEllipsis = true;
            this.lblAuditOption.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAuditOption.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAuditOption.ForeColor = System.Drawing.Color.White;
            this.lblAuditOption.Location = new System.Drawing.Point(185, 5);
            this.lblAuditOption.Margin = new System.Windows.Forms.Padding(0);
            this.lblAuditOption.Name = "lblAuditOption";
            this.lblAuditOption.Size = new System.Drawing.Size(77, 19);
            this.lblAuditOption.TabIndex = 59;
            this.lblAuditOption.Text = "审核意见：";
            this.lblAuditOption.Visible = false;
            this.lblAuditOption.Click += new System.EventHandler(this.lblAuditOption_Click);
            this.lblAuditOption.MouseEnter += new System.EventHandler(this.lblAuditOption_MouseEnter);
            this.lblAuditOption.MouseLeave += new System.EventHandler(this.lblAuditOption_MouseLeave);
            // 
            // lblApplyStatus
            // 
            this.lblApplyStatus.AutoSize = true;
            this.lblApplyStatus.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblApplyStatus.ForeColor = System.Drawing.Color.Red;
            this.lblApplyStatus.Location = new System.Drawing.Point(82, 5);
            this.lblApplyStatus.Name = "lblApplyStatus";
            this.lblApplyStatus.Size = new System.Drawing.Size(107, 19);
            this.lblApplyStatus.TabIndex = 57;
            this.lblApplyStatus.Text = "报名审核未通过";
            this.lblApplyStatus.Visible = false;
            this.lblApplyStatus.MouseEnter += new System.EventHandler(this.lblApplyStatus_MouseEnter);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(9, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 20);
            this.label2.TabIndex = 56;
            this.label2.Text = "报名状态：";
            // 
            // lblApplyTime
            // 
            this.lblApplyTime.AutoSize = true;
            this.lblApplyTime.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblApplyTime.ForeColor = System.Drawing.Color.White;
            this.lblApplyTime.Location = new System.Drawing.Point(351, 42);
            this.lblApplyTime.Name = "lblApplyTime";
            this.lblApplyTime.Size = new System.Drawing.Size(124, 20);
            this.lblApplyTime.TabIndex = 53;
            this.lblApplyTime.Text = "2016-05-01 13:00";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label14.ForeColor = System.Drawing.Color.White;
            this.label14.Location = new System.Drawing.Point(252, 42);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(107, 20);
            this.label14.TabIndex = 52;
            this.label14.Text = "报名截止时间：";
            // 
            // lblPrjcode
            // 
            this.lblPrjcode.AutoEllipsis = true;
            this.lblPrjcode.AutoSize = true;
            this.lblPrjcode.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPrjcode.ForeColor = System.Drawing.Color.White;
            this.lblPrjcode.Location = new System.Drawing.Point(88, 42);
            this.lblPrjcode.MaximumSize = new System.Drawing.Size(157, 20);
            this.lblPrjcode.Name = "lblPrjcode";
            this.lblPrjcode.Size = new System.Drawing.Size(153, 20);
            this.lblPrjcode.TabIndex = 51;
            this.lblPrjcode.Text = "ZYPT-2016011900001001";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Location = new System.Drawing.Point(15, 42);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(79, 20);
            this.label11.TabIndex = 50;
            this.label11.Text = "项目编号：";
            // 
            // lblName
            // 
            this.lblName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblName.AutoEllipsis = true;
            this.lblName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblName.ForeColor = System.Drawing.Color.White;
            this.lblName.Location = new System.Drawing.Point(10, 9);
            this.lblName.Name = "lblName";
            this.lblName.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.lblName.Size = new System.Drawing.Size(921, 27);
            this.lblName.TabIndex = 20;
            this.lblName.Text = "国家法人单位信息资源库12315（一期）工程（工商总局建设部分）国家工商管理总局1231512315数据归集" +
    "管理系统";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelApplyInfo
            // 
            this.panelApplyInfo.BackColor = System.Drawing.Color.White;
            this.panelApplyInfo.Controls.Add(this.pnlApplyInfoTop);
            this.panelApplyInfo.Controls.Add(this.lblZipCode);
            this.panelApplyInfo.Controls.Add(this.txtZipCode);
            this.panelApplyInfo.Controls.Add(this.label8);
            this.panelApplyInfo.Controls.Add(this.txtAddress);
            this.panelApplyInfo.Controls.Add(this.lblIDHint);
            this.panelApplyInfo.Controls.Add(this.lblMailHint);
            this.panelApplyInfo.Controls.Add(this.txtID);
            this.panelApplyInfo.Controls.Add(this.lblIDCard);
            this.panelApplyInfo.Controls.Add(this.lblMail);
            this.panelApplyInfo.Controls.Add(this.txtMail);
            this.panelApplyInfo.Controls.Add(this.lblIDStar);
            this.panelApplyInfo.Controls.Add(this.lblLinkTelStar);
            this.panelApplyInfo.Controls.Add(this.lblLinkTelHint);
            this.panelApplyInfo.Controls.Add(this.lblLinkHint);
            this.panelApplyInfo.Controls.Add(this.txtTel);
            this.panelApplyInfo.Controls.Add(this.lbltel);
            this.panelApplyInfo.Controls.Add(this.lblLinkman);
            this.panelApplyInfo.Controls.Add(this.txtlink);
            this.panelApplyInfo.Controls.Add(this.lblMailStar);
            this.panelApplyInfo.Controls.Add(this.lblLinkStart);
            this.panelApplyInfo.Controls.Add(this.pnlAttachment);
            this.panelApplyInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelApplyInfo.Location = new System.Drawing.Point(0, 230);
            this.panelApplyInfo.Name = "panelApplyInfo";
            this.panelApplyInfo.Size = new System.Drawing.Size(951, 239);
            this.panelApplyInfo.TabIndex = 2;
            // 
            // pnlApplyInfoTop
            // 
            this.pnlApplyInfoTop.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle17.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle17.LineWidth = 1F;
            tBorderRenderStyle17.ShowLeftLine = false;
            tBorderRenderStyle17.ShowRightLine = false;
            tBorderRenderStyle17.ShowTopLine = false;
            this.pnlApplyInfoTop.BorderRenderStyle = tBorderRenderStyle17;
            this.pnlApplyInfoTop.Controls.Add(this.lblPackCurrent);
            this.pnlApplyInfoTop.Controls.Add(this.label17);
            this.pnlApplyInfoTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlApplyInfoTop.Location = new System.Drawing.Point(0, 0);
            this.pnlApplyInfoTop.Name = "pnlApplyInfoTop";
            this.pnlApplyInfoTop.Size = new System.Drawing.Size(951, 35);
            this.pnlApplyInfoTop.TabIndex = 53;
            // 
            // lblPackCurrent
            // 
            this.lblPackCurrent.AutoEllipsis = true;
            this.lblPackCurrent.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPackCurrent.ForeColor = System.Drawing.Color.Red;
            this.lblPackCurrent.Location = new System.Drawing.Point(86, 8);
            this.lblPackCurrent.Name = "lblPackCurrent";
            this.lblPackCurrent.Size = new System.Drawing.Size(856, 20);
            this.lblPackCurrent.TabIndex = 51;
            this.lblPackCurrent.Text = "当前标段（）";
            this.lblPackCurrent.Visible = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.label17.Location = new System.Drawing.Point(15, 8);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(65, 19);
            this.label17.TabIndex = 50;
            this.label17.Text = "报名信息";
            // 
            // lblZipCode
            // 
            this.lblZipCode.AutoSize = true;
            this.lblZipCode.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblZipCode.Location = new System.Drawing.Point(51, 125);
            this.lblZipCode.Name = "lblZipCode";
            this.lblZipCode.Size = new System.Drawing.Size(37, 20);
            this.lblZipCode.TabIndex = 52;
            this.lblZipCode.Text = "邮编";
            // 
            // txtZipCode
            // 
            this.txtZipCode.AllowReturn = false;
            tTextBoxBorderRenderStyle7.LineColor = System.Drawing.Color.LightGray;
            tTextBoxBorderRenderStyle7.LineWidth = 1F;
            this.txtZipCode.BorderRenderStyle = tTextBoxBorderRenderStyle7;
            this.txtZipCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtZipCode.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtZipCode.Location = new System.Drawing.Point(92, 122);
            this.txtZipCode.MaxLength = 50;
            this.txtZipCode.Multiline = true;
            this.txtZipCode.Name = "txtZipCode";
            this.txtZipCode.Size = new System.Drawing.Size(230, 26);
            this.txtZipCode.TabIndex = 4;
            this.txtZipCode.TextMargin = new System.Windows.Forms.Padding(1);
            this.txtZipCode.WordWrap = false;
            this.txtZipCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtZipCode_KeyDown);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label8.Location = new System.Drawing.Point(449, 125);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 20);
            this.label8.TabIndex = 45;
            this.label8.Text = "联系地址";
            // 
            // txtAddress
            // 
            this.txtAddress.AllowReturn = false;
            tTextBoxBorderRenderStyle6.LineColor = System.Drawing.Color.LightGray;
            tTextBoxBorderRenderStyle6.LineWidth = 1F;
            this.txtAddress.BorderRenderStyle = tTextBoxBorderRenderStyle6;
            this.txtAddress.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAddress.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtAddress.Location = new System.Drawing.Point(517, 122);
            this.txtAddress.MaxLength = 150;
            this.txtAddress.Multiline = true;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(230, 26);
            this.txtAddress.TabIndex = 5;
            this.txtAddress.TextMargin = new System.Windows.Forms.Padding(1);
            this.txtAddress.WordWrap = false;
            this.txtAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAddress_KeyDown);
            // 
            // lblIDHint
            // 
            this.lblIDHint.AutoSize = true;
            this.lblIDHint.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblIDHint.ForeColor = System.Drawing.Color.Red;
            this.lblIDHint.Location = new System.Drawing.Point(768, 92);
            this.lblIDHint.Name = "lblIDHint";
            this.lblIDHint.Size = new System.Drawing.Size(104, 17);
            this.lblIDHint.TabIndex = 42;
            this.lblIDHint.Text = "身份证格式不正确";
            this.lblIDHint.Visible = false;
            // 
            // lblMailHint
            // 
            this.lblMailHint.AutoSize = true;
            this.lblMailHint.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMailHint.ForeColor = System.Drawing.Color.Red;
            this.lblMailHint.Location = new System.Drawing.Point(343, 90);
            this.lblMailHint.Name = "lblMailHint";
            this.lblMailHint.Size = new System.Drawing.Size(32, 17);
            this.lblMailHint.TabIndex = 41;
            this.lblMailHint.Text = "提示";
            this.lblMailHint.Visible = false;
            // 
            // txtID
            // 
            this.txtID.AllowReturn = false;
            tTextBoxBorderRenderStyle5.LineColor = System.Drawing.Color.LightGray;
            tTextBoxBorderRenderStyle5.LineWidth = 1F;
            this.txtID.BorderRenderStyle = tTextBoxBorderRenderStyle5;
            this.txtID.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtID.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtID.Location = new System.Drawing.Point(517, 86);
            this.txtID.MaxLength = 20;
            this.txtID.Multiline = true;
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(230, 26);
            this.txtID.TabIndex = 3;
            this.txtID.TextMargin = new System.Windows.Forms.Padding(1);
            this.txtID.WordWrap = false;
            this.txtID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtID_KeyDown);
            this.txtID.Leave += new System.EventHandler(this.txtID_Leave);
            // 
            // lblIDCard
            // 
            this.lblIDCard.AutoSize = true;
            this.lblIDCard.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblIDCard.Location = new System.Drawing.Point(449, 89);
            this.lblIDCard.Name = "lblIDCard";
            this.lblIDCard.Size = new System.Drawing.Size(65, 20);
            this.lblIDCard.TabIndex = 39;
            this.lblIDCard.Text = "身份证号";
            // 
            // lblMail
            // 
            this.lblMail.AutoSize = true;
            this.lblMail.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMail.Location = new System.Drawing.Point(51, 89);
            this.lblMail.Name = "lblMail";
            this.lblMail.Size = new System.Drawing.Size(37, 20);
            this.lblMail.TabIndex = 38;
            this.lblMail.Text = "邮箱";
            // 
            // txtMail
            // 
            this.txtMail.AllowReturn = false;
            tTextBoxBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tTextBoxBorderRenderStyle4.LineWidth = 1F;
            this.txtMail.BorderRenderStyle = tTextBoxBorderRenderStyle4;
            this.txtMail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMail.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtMail.Location = new System.Drawing.Point(92, 86);
            this.txtMail.MaxLength = 50;
            this.txtMail.Multiline = true;
            this.txtMail.Name = "txtMail";
            this.txtMail.Size = new System.Drawing.Size(230, 26);
            this.txtMail.TabIndex = 2;
            this.txtMail.TextMargin = new System.Windows.Forms.Padding(1);
            this.txtMail.WordWrap = false;
            this.txtMail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMail_KeyDown);
            this.txtMail.Leave += new System.EventHandler(this.txtMail_Leave);
            // 
            // lblIDStar
            // 
            this.lblIDStar.AutoSize = true;
            this.lblIDStar.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblIDStar.ForeColor = System.Drawing.Color.Red;
            this.lblIDStar.Location = new System.Drawing.Point(750, 92);
            this.lblIDStar.Name = "lblIDStar";
            this.lblIDStar.Size = new System.Drawing.Size(13, 16);
            this.lblIDStar.TabIndex = 36;
            this.lblIDStar.Text = "*";
            // 
            // lblLinkTelStar
            // 
            this.lblLinkTelStar.AutoSize = true;
            this.lblLinkTelStar.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLinkTelStar.ForeColor = System.Drawing.Color.Red;
            this.lblLinkTelStar.Location = new System.Drawing.Point(749, 55);
            this.lblLinkTelStar.Name = "lblLinkTelStar";
            this.lblLinkTelStar.Size = new System.Drawing.Size(13, 16);
            this.lblLinkTelStar.TabIndex = 35;
            this.lblLinkTelStar.Text = "*";
            // 
            // lblLinkTelHint
            // 
            this.lblLinkTelHint.AutoSize = true;
            this.lblLinkTelHint.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLinkTelHint.ForeColor = System.Drawing.Color.Red;
            this.lblLinkTelHint.Location = new System.Drawing.Point(768, 55);
            this.lblLinkTelHint.Name = "lblLinkTelHint";
            this.lblLinkTelHint.Size = new System.Drawing.Size(116, 17);
            this.lblLinkTelHint.TabIndex = 34;
            this.lblLinkTelHint.Text = "手机号码格式不正确";
            this.lblLinkTelHint.Visible = false;
            // 
            // lblLinkHint
            // 
            this.lblLinkHint.AutoSize = true;
            this.lblLinkHint.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLinkHint.ForeColor = System.Drawing.Color.Red;
            this.lblLinkHint.Location = new System.Drawing.Point(343, 55);
            this.lblLinkHint.Name = "lblLinkHint";
            this.lblLinkHint.Size = new System.Drawing.Size(92, 17);
            this.lblLinkHint.TabIndex = 33;
            this.lblLinkHint.Text = "联系人不能为空";
            this.lblLinkHint.Visible = false;
            // 
            // txtTel
            // 
            this.txtTel.AllowReturn = false;
            tTextBoxBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tTextBoxBorderRenderStyle3.LineWidth = 1F;
            this.txtTel.BorderRenderStyle = tTextBoxBorderRenderStyle3;
            this.txtTel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTel.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtTel.Location = new System.Drawing.Point(516, 50);
            this.txtTel.MaxLength = 20;
            this.txtTel.Multiline = true;
            this.txtTel.Name = "txtTel";
            this.txtTel.Size = new System.Drawing.Size(230, 26);
            this.txtTel.TabIndex = 1;
            this.txtTel.TextMargin = new System.Windows.Forms.Padding(1);
            this.txtTel.WordWrap = false;
            this.txtTel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTel_KeyDown);
            this.txtTel.Leave += new System.EventHandler(this.txtTel_Leave);
            // 
            // lbltel
            // 
            this.lbltel.AutoSize = true;
            this.lbltel.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbltel.Location = new System.Drawing.Point(448, 53);
            this.lbltel.Name = "lbltel";
            this.lbltel.Size = new System.Drawing.Size(65, 20);
            this.lbltel.TabIndex = 31;
            this.lbltel.Text = "手机号码";
            // 
            // lblLinkman
            // 
            this.lblLinkman.AutoSize = true;
            this.lblLinkman.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLinkman.Location = new System.Drawing.Point(37, 53);
            this.lblLinkman.Name = "lblLinkman";
            this.lblLinkman.Size = new System.Drawing.Size(51, 20);
            this.lblLinkman.TabIndex = 30;
            this.lblLinkman.Text = "联系人";
            // 
            // txtlink
            // 
            this.txtlink.AllowReturn = false;
            tTextBoxBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tTextBoxBorderRenderStyle1.LineWidth = 1F;
            this.txtlink.BorderRenderStyle = tTextBoxBorderRenderStyle1;
            this.txtlink.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtlink.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtlink.Location = new System.Drawing.Point(92, 50);
            this.txtlink.MaxLength = 10;
            this.txtlink.Multiline = true;
            this.txtlink.Name = "txtlink";
            this.txtlink.Size = new System.Drawing.Size(230, 26);
            this.txtlink.TabIndex = 0;
            this.txtlink.TextMargin = new System.Windows.Forms.Padding(1);
            this.txtlink.WordWrap = false;
            this.txtlink.TextChanged += new System.EventHandler(this.txtlink_TextChanged);
            this.txtlink.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtlink_KeyDown);
            this.txtlink.Leave += new System.EventHandler(this.txtlink_Leave);
            // 
            // lblMailStar
            // 
            this.lblMailStar.AutoSize = true;
            this.lblMailStar.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMailStar.ForeColor = System.Drawing.Color.Red;
            this.lblMailStar.Location = new System.Drawing.Point(325, 91);
            this.lblMailStar.Name = "lblMailStar";
            this.lblMailStar.Size = new System.Drawing.Size(13, 16);
            this.lblMailStar.TabIndex = 28;
            this.lblMailStar.Text = "*";
            // 
            // lblLinkStart
            // 
            this.lblLinkStart.AutoSize = true;
            this.lblLinkStart.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLinkStart.ForeColor = System.Drawing.Color.Red;
            this.lblLinkStart.Location = new System.Drawing.Point(325, 56);
            this.lblLinkStart.Name = "lblLinkStart";
            this.lblLinkStart.Size = new System.Drawing.Size(13, 16);
            this.lblLinkStart.TabIndex = 27;
            this.lblLinkStart.Text = "*";
            // 
            // pnlAttachment
            // 
            this.pnlAttachment.Controls.Add(this.panelEx2);
            this.pnlAttachment.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAttachment.Location = new System.Drawing.Point(0, 158);
            this.pnlAttachment.Name = "pnlAttachment";
            this.pnlAttachment.Size = new System.Drawing.Size(951, 81);
            this.pnlAttachment.TabIndex = 47;
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            tBorderRenderStyle21.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle21.LineWidth = 1F;
            tBorderRenderStyle21.ShowBottomLine = false;
            tBorderRenderStyle21.ShowLeftLine = false;
            tBorderRenderStyle21.ShowRightLine = false;
            tBorderRenderStyle21.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle21;
            this.panelEx2.Controls.Add(this.flowAttachment);
            this.panelEx2.Controls.Add(this.panelEx4);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(0, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.panelEx2.Size = new System.Drawing.Size(951, 81);
            this.panelEx2.TabIndex = 47;
            // 
            // flowAttachment
            // 
            this.flowAttachment.AutoScroll = true;
            this.flowAttachment.BackColor = System.Drawing.Color.White;
            this.flowAttachment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowAttachment.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.flowAttachment.Location = new System.Drawing.Point(0, 35);
            this.flowAttachment.Name = "flowAttachment";
            this.flowAttachment.Padding = new System.Windows.Forms.Padding(40, 1, 10, 1);
            this.flowAttachment.Size = new System.Drawing.Size(951, 44);
            this.flowAttachment.TabIndex = 59;
            // 
            // panelEx4
            // 
            this.panelEx4.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle23.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle23.LineWidth = 1F;
            tBorderRenderStyle23.ShowLeftLine = false;
            tBorderRenderStyle23.ShowRightLine = false;
            tBorderRenderStyle23.ShowTopLine = false;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle23;
            this.panelEx4.Controls.Add(this.label18);
            this.panelEx4.Controls.Add(this.labAnnotation);
            this.panelEx4.Controls.Add(this.panelEx3);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx4.Location = new System.Drawing.Point(0, 0);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(951, 35);
            this.panelEx4.TabIndex = 61;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.label18.Location = new System.Drawing.Point(15, 8);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(37, 19);
            this.label18.TabIndex = 52;
            this.label18.Text = "附件";
            // 
            // labAnnotation
            // 
            this.labAnnotation.AutoSize = true;
            this.labAnnotation.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labAnnotation.ForeColor = System.Drawing.Color.Red;
            this.labAnnotation.Location = new System.Drawing.Point(279, 9);
            this.labAnnotation.Name = "labAnnotation";
            this.labAnnotation.Size = new System.Drawing.Size(356, 17);
            this.labAnnotation.TabIndex = 58;
            this.labAnnotation.Text = "注：上传公告中“投标人资格要求”的所有资料，否则报名无效！";
            // 
            // panelEx3
            // 
            tBorderRenderStyle27.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(137)))), ((int)(((byte)(229)))));
            tBorderRenderStyle27.LineWidth = 1F;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle27;
            this.panelEx3.Controls.Add(this.lblAttachment);
            this.panelEx3.Controls.Add(this.picAttachment);
            this.panelEx3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelEx3.Location = new System.Drawing.Point(58, 5);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(102, 25);
            this.panelEx3.TabIndex = 60;
            this.panelEx3.Click += new System.EventHandler(this.lblAttachment_Click);
            // 
            // lblAttachment
            // 
            this.lblAttachment.AutoSize = true;
            this.lblAttachment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAttachment.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAttachment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(119)))), ((int)(((byte)(232)))));
            this.lblAttachment.Location = new System.Drawing.Point(28, 2);
            this.lblAttachment.Margin = new System.Windows.Forms.Padding(0);
            this.lblAttachment.Name = "lblAttachment";
            this.lblAttachment.Size = new System.Drawing.Size(65, 20);
            this.lblAttachment.TabIndex = 7;
            this.lblAttachment.Text = "添加附件";
            this.lblAttachment.Click += new System.EventHandler(this.lblAttachment_Click);
            // 
            // picAttachment
            // 
            this.picAttachment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picAttachment.Image = ((System.Drawing.Image)(resources.GetObject("picAttachment.Image")));
            this.picAttachment.Location = new System.Drawing.Point(7, 4);
            this.picAttachment.Name = "picAttachment";
            this.picAttachment.Size = new System.Drawing.Size(17, 17);
            this.picAttachment.TabIndex = 57;
            this.picAttachment.TabStop = false;
            this.picAttachment.Click += new System.EventHandler(this.lblAttachment_Click);
            // 
            // panelApplyDetail
            // 
            this.panelApplyDetail.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle9.LineWidth = 1F;
            tBorderRenderStyle9.ShowBottomLine = false;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowRightLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.panelApplyDetail.BorderRenderStyle = tBorderRenderStyle9;
            this.panelApplyDetail.Controls.Add(this.olvApplyInfo);
            this.panelApplyDetail.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelApplyDetail.Location = new System.Drawing.Point(834, 200);
            this.panelApplyDetail.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.panelApplyDetail.Name = "panelApplyDetail";
            this.panelApplyDetail.Size = new System.Drawing.Size(98, 79);
            this.panelApplyDetail.TabIndex = 59;
            this.panelApplyDetail.Visible = false;
            // 
            // olvApplyInfo
            // 
            this.olvApplyInfo.AllColumns.Add(this.olvNumber);
            this.olvApplyInfo.AllColumns.Add(this.olvLinker);
            this.olvApplyInfo.AllColumns.Add(this.olvPackName);
            this.olvApplyInfo.AllColumns.Add(this.olvAuditOpinion);
            this.olvApplyInfo.AllColumns.Add(this.olvApplyTime);
            this.olvApplyInfo.AllColumns.Add(this.olvApplyStatus);
            this.olvApplyInfo.AllColumns.Add(this.olvOperate);
            this.olvApplyInfo.AllowSelectNullItem = false;
            this.olvApplyInfo.BackColor = System.Drawing.Color.White;
            this.olvApplyInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvApplyInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvNumber,
            this.olvPackName,
            this.olvLinker,
            this.olvApplyTime,
            this.olvApplyStatus,
            this.olvAuditOpinion,
            this.olvOperate});
            this.olvApplyInfo.CopySelectionOnControlC = false;
            this.olvApplyInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvApplyInfo.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvApplyInfo.ForeColor = System.Drawing.Color.Black;
            this.olvApplyInfo.FullRowSelect = true;
            this.olvApplyInfo.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.olvApplyInfo.Location = new System.Drawing.Point(0, 0);
            this.olvApplyInfo.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.olvApplyInfo.Name = "olvApplyInfo";
            this.olvApplyInfo.OwnerDraw = true;
            this.olvApplyInfo.RowHeight = 30;
            this.olvApplyInfo.ShowGroups = false;
            this.olvApplyInfo.ShowItemToolTips = true;
            this.olvApplyInfo.Size = new System.Drawing.Size(98, 79);
            this.olvApplyInfo.TabIndex = 13;
            this.olvApplyInfo.UseCompatibleStateImageBehavior = false;
            this.olvApplyInfo.View = System.Windows.Forms.View.Details;
            this.olvApplyInfo.VirtualMode = true;
            this.olvApplyInfo.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvApplyInfo_CellClick);
            this.olvApplyInfo.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.olvApplyInfo_CellOver);
            this.olvApplyInfo.CellToolTipShowing += new System.EventHandler<ObjectListViewEx.ToolTipShowingEventArgs>(this.olvApplyInfo_CellToolTipShowing);
            this.olvApplyInfo.SelectedIndexChanged += new System.EventHandler(this.olvApplyInfo_SelectedIndexChanged);
            // 
            // olvNumber
            // 
            this.olvNumber.AspectName = "Xh";
            this.olvNumber.CellPadding = null;
            this.olvNumber.Text = "";
            this.olvNumber.Width = 30;
            // 
            // olvLinker
            // 
            this.olvLinker.AspectName = "Linker";
            this.olvLinker.CellPadding = null;
            this.olvLinker.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvLinker.IsTileViewColumn = true;
            this.olvLinker.Text = "联系人";
            this.olvLinker.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvLinker.Width = 100;
            // 
            // olvPackName
            // 
            this.olvPackName.AspectName = "PackName";
            this.olvPackName.CellPadding = null;
            this.olvPackName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvPackName.Text = "标段名称";
            this.olvPackName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvPackName.Width = 170;
            // 
            // olvAuditOpinion
            // 
            this.olvAuditOpinion.AspectName = "AuditOpinion";
            this.olvAuditOpinion.CellPadding = null;
            this.olvAuditOpinion.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvAuditOpinion.Text = "审核意见";
            this.olvAuditOpinion.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvAuditOpinion.Width = 190;
            // 
            // olvApplyTime
            // 
            this.olvApplyTime.AspectName = "ApplyTime";
            this.olvApplyTime.CellPadding = null;
            this.olvApplyTime.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvApplyTime.Text = "报名时间";
            this.olvApplyTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvApplyTime.Width = 140;
            // 
            // olvApplyStatus
            // 
            this.olvApplyStatus.AspectName = "AuditStutasStr";
            this.olvApplyStatus.CellPadding = null;
            this.olvApplyStatus.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvApplyStatus.Text = "报名审核状态";
            this.olvApplyStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvApplyStatus.Width = 190;
            // 
            // olvOperate
            // 
            this.olvOperate.CellPadding = null;
            this.olvOperate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvOperate.Text = "操作";
            this.olvOperate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvOperate.Width = 100;
            // 
            // pnlUpload
            // 
            this.pnlUpload.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.pnlUpload.Controls.Add(this.label4);
            this.pnlUpload.Controls.Add(this.progressBarDownLoad);
            this.pnlUpload.Location = new System.Drawing.Point(287, 300);
            this.pnlUpload.Name = "pnlUpload";
            this.pnlUpload.Size = new System.Drawing.Size(460, 137);
            this.pnlUpload.TabIndex = 11;
            this.pnlUpload.Visible = false;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoEllipsis = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(21, 37);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(412, 24);
            this.label4.TabIndex = 23;
            this.label4.Text = "正在上传附件，提交报名信息....";
            // 
            // progressBarDownLoad
            // 
            this.progressBarDownLoad.ForeColor = System.Drawing.Color.RoyalBlue;
            this.progressBarDownLoad.Location = new System.Drawing.Point(24, 81);
            this.progressBarDownLoad.Name = "progressBarDownLoad";
            this.progressBarDownLoad.Size = new System.Drawing.Size(409, 10);
            this.progressBarDownLoad.TabIndex = 22;
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.White;
            this.pnlBottom.Controls.Add(this.pnlAction);
            this.pnlBottom.Controls.Add(this.pnlCACheck);
            this.pnlBottom.Controls.Add(this.pnlSignUpSummary);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 469);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.pnlBottom.Size = new System.Drawing.Size(951, 163);
            this.pnlBottom.TabIndex = 3;
            // 
            // pnlAction
            // 
            tBorderRenderStyle11.LineWidth = 1F;
            tBorderRenderStyle11.ShowBottomLine = false;
            tBorderRenderStyle11.ShowLeftLine = false;
            tBorderRenderStyle11.ShowRightLine = false;
            tBorderRenderStyle11.ShowTopLine = false;
            this.pnlAction.BorderRenderStyle = tBorderRenderStyle11;
            this.pnlAction.Controls.Add(this.cbAcceptAgreement);
            this.pnlAction.Controls.Add(this.lblAcceptAgreement);
            this.pnlAction.Controls.Add(this.btnClose);
            this.pnlAction.Controls.Add(this.btnApply);
            this.pnlAction.Controls.Add(this.btnCancel);
            this.pnlAction.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAction.Location = new System.Drawing.Point(5, 91);
            this.pnlAction.Name = "pnlAction";
            this.pnlAction.Size = new System.Drawing.Size(941, 72);
            this.pnlAction.TabIndex = 119;
            // 
            // cbAcceptAgreement
            // 
            this.cbAcceptAgreement.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbAcceptAgreement.AutoSize = true;
            this.cbAcceptAgreement.BackColor = System.Drawing.Color.Transparent;
            this.cbAcceptAgreement.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbAcceptAgreement.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbAcceptAgreement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.cbAcceptAgreement.Location = new System.Drawing.Point(397, 3);
            this.cbAcceptAgreement.Name = "cbAcceptAgreement";
            this.cbAcceptAgreement.Size = new System.Drawing.Size(56, 24);
            this.cbAcceptAgreement.TabIndex = 9;
            this.cbAcceptAgreement.Text = "接受";
            this.cbAcceptAgreement.UseVisualStyleBackColor = false;
            this.cbAcceptAgreement.CheckedChanged += new System.EventHandler(this.cbAcceptAgreement_CheckedChanged);
            // 
            // lblAcceptAgreement
            // 
            this.lblAcceptAgreement.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblAcceptAgreement.AutoSize = true;
            this.lblAcceptAgreement.BackColor = System.Drawing.Color.Transparent;
            this.lblAcceptAgreement.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAcceptAgreement.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAcceptAgreement.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblAcceptAgreement.Location = new System.Drawing.Point(445, 3);
            this.lblAcceptAgreement.Name = "lblAcceptAgreement";
            this.lblAcceptAgreement.Size = new System.Drawing.Size(93, 20);
            this.lblAcceptAgreement.TabIndex = 116;
            this.lblAcceptAgreement.Text = "《报名须知》";
            this.lblAcceptAgreement.Click += new System.EventHandler(this.lblAcceptAgreement_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClose.BackColor = System.Drawing.Color.DarkGray;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(397, 31);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(112, 30);
            this.btnClose.TabIndex = 12;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Visible = false;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnApply.BackColor = System.Drawing.Color.DarkGray;
            this.btnApply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnApply.Enabled = false;
            this.btnApply.FlatAppearance.BorderSize = 0;
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnApply.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnApply.ForeColor = System.Drawing.Color.White;
            this.btnApply.Location = new System.Drawing.Point(357, 31);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(100, 30);
            this.btnApply.TabIndex = 10;
            this.btnApply.Text = "提交";
            this.btnApply.UseVisualStyleBackColor = false;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.BackColor = System.Drawing.Color.DarkGray;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(463, 31);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 30);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlCACheck
            // 
            this.pnlCACheck.BackColor = System.Drawing.Color.White;
            this.pnlCACheck.BorderColor = System.Drawing.Color.LightPink;
            this.pnlCACheck.BorderLineWidth = 1;
            this.pnlCACheck.Controls.Add(this.txtCAApplyCode);
            this.pnlCACheck.Controls.Add(this.lblCAApplying);
            this.pnlCACheck.Controls.Add(this.lblApplyCA);
            this.pnlCACheck.Controls.Add(this.lblNoCAHint);
            this.pnlCACheck.Controls.Add(this.lblNeedCAHint);
            this.pnlCACheck.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCACheck.Location = new System.Drawing.Point(5, 44);
            this.pnlCACheck.Name = "pnlCACheck";
            this.pnlCACheck.Padding = new System.Windows.Forms.Padding(6, 15, 6, 10);
            this.pnlCACheck.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.pnlCACheck.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.Bottom;
            this.pnlCACheck.RoundPadding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.pnlCACheck.Size = new System.Drawing.Size(941, 44);
            this.pnlCACheck.TabIndex = 122;
            this.pnlCACheck.Visible = false;
            // 
            // txtCAApplyCode
            // 
            this.txtCAApplyCode.AllowReturn = false;
            this.txtCAApplyCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            tTextBoxBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tTextBoxBorderRenderStyle2.LineWidth = 1F;
            this.txtCAApplyCode.BorderRenderStyle = tTextBoxBorderRenderStyle2;
            this.txtCAApplyCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCAApplyCode.ForeColor = System.Drawing.Color.LightGray;
            this.txtCAApplyCode.Location = new System.Drawing.Point(583, 13);
            this.txtCAApplyCode.MaxLength = 32;
            this.txtCAApplyCode.Multiline = true;
            this.txtCAApplyCode.Name = "txtCAApplyCode";
            this.txtCAApplyCode.Size = new System.Drawing.Size(226, 26);
            this.txtCAApplyCode.TabIndex = 8;
            this.txtCAApplyCode.Text = "在此录入领取码";
            this.txtCAApplyCode.TextMargin = new System.Windows.Forms.Padding(1);
            this.txtCAApplyCode.WordWrap = false;
            this.txtCAApplyCode.TextChanged += new System.EventHandler(this.txtCAApplyCode_TextChanged);
            this.txtCAApplyCode.Leave += new System.EventHandler(this.txtCAApplyCode_Leave);
            this.txtCAApplyCode.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtCAApplyCode_MouseDown);
            // 
            // lblCAApplying
            // 
            this.lblCAApplying.AutoSize = true;
            this.lblCAApplying.BackColor = System.Drawing.Color.Transparent;
            this.lblCAApplying.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCAApplying.Location = new System.Drawing.Point(349, 15);
            this.lblCAApplying.Name = "lblCAApplying";
            this.lblCAApplying.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.lblCAApplying.Size = new System.Drawing.Size(235, 20);
            this.lblCAApplying.TabIndex = 2;
            this.lblCAApplying.Text = "已办理CA还没有收到！CA领取码：";
            // 
            // lblApplyCA
            // 
            this.lblApplyCA.AutoSize = true;
            this.lblApplyCA.BackColor = System.Drawing.Color.Transparent;
            this.lblApplyCA.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblApplyCA.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblApplyCA.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblApplyCA.Location = new System.Drawing.Point(284, 15);
            this.lblApplyCA.Name = "lblApplyCA";
            this.lblApplyCA.Size = new System.Drawing.Size(65, 20);
            this.lblApplyCA.TabIndex = 1;
            this.lblApplyCA.Text = "立即办理";
            this.lblApplyCA.Click += new System.EventHandler(this.lblApplyCA_Click);
            // 
            // lblNoCAHint
            // 
            this.lblNoCAHint.AutoSize = true;
            this.lblNoCAHint.BackColor = System.Drawing.Color.Transparent;
            this.lblNoCAHint.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblNoCAHint.Location = new System.Drawing.Point(172, 15);
            this.lblNoCAHint.Name = "lblNoCAHint";
            this.lblNoCAHint.Size = new System.Drawing.Size(112, 20);
            this.lblNoCAHint.TabIndex = 0;
            this.lblNoCAHint.Text = "还没有办理CA！";
            // 
            // lblNeedCAHint
            // 
            this.lblNeedCAHint.AutoSize = true;
            this.lblNeedCAHint.BackColor = System.Drawing.Color.Transparent;
            this.lblNeedCAHint.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblNeedCAHint.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblNeedCAHint.ForeColor = System.Drawing.Color.Red;
            this.lblNeedCAHint.Location = new System.Drawing.Point(6, 15);
            this.lblNeedCAHint.Name = "lblNeedCAHint";
            this.lblNeedCAHint.Padding = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.lblNeedCAHint.Size = new System.Drawing.Size(166, 19);
            this.lblNeedCAHint.TabIndex = 0;
            this.lblNeedCAHint.Text = "本项目需要插入CA报名!";
            // 
            // pnlSignUpSummary
            // 
            this.pnlSignUpSummary.BackColor = System.Drawing.Color.White;
            this.pnlSignUpSummary.BorderColor = System.Drawing.Color.Gold;
            this.pnlSignUpSummary.BorderLineWidth = 1;
            this.pnlSignUpSummary.Controls.Add(this.label16);
            this.pnlSignUpSummary.Controls.Add(this.label15);
            this.pnlSignUpSummary.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSignUpSummary.Location = new System.Drawing.Point(5, 0);
            this.pnlSignUpSummary.Name = "pnlSignUpSummary";
            this.pnlSignUpSummary.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.pnlSignUpSummary.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(225)))));
            this.pnlSignUpSummary.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.Bottom;
            this.pnlSignUpSummary.RoundPadding = new System.Windows.Forms.Padding(0);
            this.pnlSignUpSummary.Size = new System.Drawing.Size(941, 44);
            this.pnlSignUpSummary.TabIndex = 120;
            // 
            // label16
            // 
            this.label16.AutoEllipsis = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label16.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(152)))), ((int)(((byte)(83)))));
            this.label16.Location = new System.Drawing.Point(85, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(856, 44);
            this.label16.TabIndex = 120;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Dock = System.Windows.Forms.DockStyle.Left;
            this.label15.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(152)))), ((int)(((byte)(83)))));
            this.label15.Location = new System.Drawing.Point(6, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(79, 20);
            this.label15.TabIndex = 118;
            this.label15.Text = "报名说明：";
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.panelApplyInfo);
            this.pnlMain.Controls.Add(this.panel2);
            this.pnlMain.Controls.Add(this.panel4);
            this.pnlMain.Controls.Add(this.pnlBottom);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 70);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(951, 632);
            this.pnlMain.TabIndex = 4;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.panelEx6);
            this.panel2.Controls.Add(this.panelEx5);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 144);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(951, 86);
            this.panel2.TabIndex = 6;
            this.panel2.Visible = false;
            // 
            // panelEx6
            // 
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 0F;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelEx6.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx6.Controls.Add(this.panelEx7);
            this.panelEx6.Controls.Add(this.flowLayoutPanelComboFile);
            this.panelEx6.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.panelEx6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx6.Location = new System.Drawing.Point(0, 45);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx6.Size = new System.Drawing.Size(951, 41);
            this.panelEx6.TabIndex = 61;
            // 
            // panelEx7
            // 
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(137)))), ((int)(((byte)(229)))));
            tBorderRenderStyle5.LineWidth = 1F;
            this.panelEx7.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx7.Controls.Add(this.labComboFile);
            this.panelEx7.Controls.Add(this.picComboAttachment);
            this.panelEx7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelEx7.Location = new System.Drawing.Point(30, 10);
            this.panelEx7.Name = "panelEx7";
            this.panelEx7.Size = new System.Drawing.Size(178, 25);
            this.panelEx7.TabIndex = 62;
            // 
            // labComboFile
            // 
            this.labComboFile.AutoSize = true;
            this.labComboFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labComboFile.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labComboFile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(119)))), ((int)(((byte)(232)))));
            this.labComboFile.Location = new System.Drawing.Point(24, 2);
            this.labComboFile.Margin = new System.Windows.Forms.Padding(0);
            this.labComboFile.Name = "labComboFile";
            this.labComboFile.Size = new System.Drawing.Size(149, 20);
            this.labComboFile.TabIndex = 56;
            this.labComboFile.Text = "联合体报名协议扫描件";
            this.labComboFile.Click += new System.EventHandler(this.picComboAttachment_Click);
            // 
            // picComboAttachment
            // 
            this.picComboAttachment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picComboAttachment.Image = ((System.Drawing.Image)(resources.GetObject("picComboAttachment.Image")));
            this.picComboAttachment.Location = new System.Drawing.Point(7, 4);
            this.picComboAttachment.Name = "picComboAttachment";
            this.picComboAttachment.Size = new System.Drawing.Size(17, 17);
            this.picComboAttachment.TabIndex = 57;
            this.picComboAttachment.TabStop = false;
            this.picComboAttachment.Click += new System.EventHandler(this.picComboAttachment_Click);
            // 
            // flowLayoutPanelComboFile
            // 
            this.flowLayoutPanelComboFile.AutoScroll = true;
            this.flowLayoutPanelComboFile.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanelComboFile.Dock = System.Windows.Forms.DockStyle.Right;
            this.flowLayoutPanelComboFile.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.flowLayoutPanelComboFile.Location = new System.Drawing.Point(213, 1);
            this.flowLayoutPanelComboFile.Name = "flowLayoutPanelComboFile";
            this.flowLayoutPanelComboFile.Padding = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.flowLayoutPanelComboFile.Size = new System.Drawing.Size(737, 39);
            this.flowLayoutPanelComboFile.TabIndex = 62;
            // 
            // panelEx5
            // 
            this.panelEx5.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            this.panelEx5.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx5.Controls.Add(this.flowLayoutPanelCombo);
            this.panelEx5.Controls.Add(this.addCombo);
            this.panelEx5.Controls.Add(this.radioBtnComboYes);
            this.panelEx5.Controls.Add(this.radioBtnComboNo);
            this.panelEx5.Controls.Add(this.label5);
            this.panelEx5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx5.Location = new System.Drawing.Point(0, 0);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx5.Size = new System.Drawing.Size(951, 45);
            this.panelEx5.TabIndex = 2;
            // 
            // flowLayoutPanelCombo
            // 
            this.flowLayoutPanelCombo.AutoScroll = true;
            this.flowLayoutPanelCombo.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanelCombo.Dock = System.Windows.Forms.DockStyle.Right;
            this.flowLayoutPanelCombo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.flowLayoutPanelCombo.Location = new System.Drawing.Point(346, 1);
            this.flowLayoutPanelCombo.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanelCombo.Name = "flowLayoutPanelCombo";
            this.flowLayoutPanelCombo.Size = new System.Drawing.Size(604, 43);
            this.flowLayoutPanelCombo.TabIndex = 60;
            // 
            // addCombo
            // 
            this.addCombo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(108)))), ((int)(((byte)(201)))));
            this.addCombo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.addCombo.FlatAppearance.BorderSize = 0;
            this.addCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.addCombo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.addCombo.ForeColor = System.Drawing.Color.White;
            this.addCombo.Location = new System.Drawing.Point(225, 11);
            this.addCombo.Name = "addCombo";
            this.addCombo.Size = new System.Drawing.Size(107, 26);
            this.addCombo.TabIndex = 49;
            this.addCombo.Text = "新增联合体";
            this.addCombo.UseVisualStyleBackColor = false;
            this.addCombo.Click += new System.EventHandler(this.addCombo_Click);
            // 
            // radioBtnComboYes
            // 
            this.radioBtnComboYes.AutoSize = true;
            this.radioBtnComboYes.Checked = true;
            this.radioBtnComboYes.Location = new System.Drawing.Point(130, 9);
            this.radioBtnComboYes.Name = "radioBtnComboYes";
            this.radioBtnComboYes.Size = new System.Drawing.Size(41, 24);
            this.radioBtnComboYes.TabIndex = 48;
            this.radioBtnComboYes.TabStop = true;
            this.radioBtnComboYes.Text = "是";
            this.radioBtnComboYes.UseVisualStyleBackColor = true;
            this.radioBtnComboYes.CheckedChanged += new System.EventHandler(this.radioBtnComboYes_CheckedChanged);
            // 
            // radioBtnComboNo
            // 
            this.radioBtnComboNo.AutoSize = true;
            this.radioBtnComboNo.Location = new System.Drawing.Point(177, 9);
            this.radioBtnComboNo.Name = "radioBtnComboNo";
            this.radioBtnComboNo.Size = new System.Drawing.Size(41, 24);
            this.radioBtnComboNo.TabIndex = 48;
            this.radioBtnComboNo.Text = "否";
            this.radioBtnComboNo.UseVisualStyleBackColor = true;
            this.radioBtnComboNo.CheckedChanged += new System.EventHandler(this.radioBtnComboNo_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.label5.Location = new System.Drawing.Point(16, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(107, 19);
            this.label5.TabIndex = 47;
            this.label5.Text = "是否联合体报名";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.pnlPackInfo);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(951, 144);
            this.panel4.TabIndex = 0;
            // 
            // pnlPackInfo
            // 
            this.pnlPackInfo.Controls.Add(this.pnlPackList);
            this.pnlPackInfo.Controls.Add(this.panel1);
            this.pnlPackInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPackInfo.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.pnlPackInfo.Location = new System.Drawing.Point(0, 0);
            this.pnlPackInfo.Name = "pnlPackInfo";
            this.pnlPackInfo.Size = new System.Drawing.Size(951, 144);
            this.pnlPackInfo.TabIndex = 5;
            // 
            // pnlPackList
            // 
            this.pnlPackList.AutoScroll = true;
            this.pnlPackList.AutoSize = true;
            this.pnlPackList.BackColor = System.Drawing.Color.White;
            this.pnlPackList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPackList.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlPackList.Location = new System.Drawing.Point(0, 35);
            this.pnlPackList.Name = "pnlPackList";
            this.pnlPackList.Padding = new System.Windows.Forms.Padding(40, 0, 0, 0);
            this.pnlPackList.Size = new System.Drawing.Size(951, 109);
            this.pnlPackList.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle15.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle15.LineWidth = 1F;
            tBorderRenderStyle15.ShowLeftLine = false;
            tBorderRenderStyle15.ShowRightLine = false;
            tBorderRenderStyle15.ShowTopLine = false;
            this.panel1.BorderRenderStyle = tBorderRenderStyle15;
            this.panel1.Controls.Add(this.lblPackCount);
            this.panel1.Controls.Add(this.lblPackInfo);
            this.panel1.Controls.Add(this.cbSelectAll);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(951, 35);
            this.panel1.TabIndex = 1;
            // 
            // lblPackCount
            // 
            this.lblPackCount.AutoSize = true;
            this.lblPackCount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPackCount.Location = new System.Drawing.Point(153, 7);
            this.lblPackCount.Name = "lblPackCount";
            this.lblPackCount.Size = new System.Drawing.Size(79, 20);
            this.lblPackCount.TabIndex = 48;
            this.lblPackCount.Text = "( 共 10 包 )";
            this.lblPackCount.Visible = false;
            // 
            // lblPackInfo
            // 
            this.lblPackInfo.AutoSize = true;
            this.lblPackInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblPackInfo.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblPackInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.lblPackInfo.Location = new System.Drawing.Point(15, 7);
            this.lblPackInfo.Name = "lblPackInfo";
            this.lblPackInfo.Size = new System.Drawing.Size(65, 19);
            this.lblPackInfo.TabIndex = 47;
            this.lblPackInfo.Text = "分包信息";
            // 
            // cbSelectAll
            // 
            this.cbSelectAll.AutoSize = true;
            this.cbSelectAll.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.cbSelectAll.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(137)))), ((int)(((byte)(229)))));
            this.cbSelectAll.Location = new System.Drawing.Point(87, 6);
            this.cbSelectAll.Name = "cbSelectAll";
            this.cbSelectAll.Size = new System.Drawing.Size(56, 23);
            this.cbSelectAll.TabIndex = 0;
            this.cbSelectAll.Text = "全选";
            this.cbSelectAll.UseVisualStyleBackColor = true;
            this.cbSelectAll.CheckedChanged += new System.EventHandler(this.cbSelectAll_CheckedChanged);
            // 
            // cmsAuditOption
            // 
            this.cmsAuditOption.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsAuditOptinItem});
            this.cmsAuditOption.Name = "cmsOfDateRange";
            this.cmsAuditOption.Size = new System.Drawing.Size(437, 26);
            // 
            // cmsAuditOptinItem
            // 
            this.cmsAuditOptinItem.Name = "cmsAuditOptinItem";
            this.cmsAuditOptinItem.Size = new System.Drawing.Size(436, 22);
            this.cmsAuditOptinItem.Text = "附件中上传的文件跟报名要求里的附件不一致，请重新上传报名附件";
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 10000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            // 
            // FrmNMGComboApply
            // 
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(953, 734);
            this.Controls.Add(this.panelApplyDetail);
            this.Controls.Add(this.pnlUpload);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmNMGComboApply";
            this.ShowInTaskbar = false;
            this.Text = "报名";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmComboApply_FormClosing);
            this.Load += new System.EventHandler(this.FrmApply_Load);
            this.Controls.SetChildIndex(this.pnlUpload, 0);
            this.Controls.SetChildIndex(this.panelEx1, 0);
            this.Controls.SetChildIndex(this.panelApplyDetail, 0);
            this.panelEx1.ResumeLayout(false);
            this.pnlProjectName.ResumeLayout(false);
            this.pnlProjectName.PerformLayout();
            this.pnlPrjApplyStutas.ResumeLayout(false);
            this.pnlPrjApplyStutas.PerformLayout();
            this.panelApplyInfo.ResumeLayout(false);
            this.panelApplyInfo.PerformLayout();
            this.pnlApplyInfoTop.ResumeLayout(false);
            this.pnlApplyInfoTop.PerformLayout();
            this.pnlAttachment.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            this.panelEx4.PerformLayout();
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAttachment)).EndInit();
            this.panelApplyDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvApplyInfo)).EndInit();
            this.pnlUpload.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlAction.ResumeLayout(false);
            this.pnlAction.PerformLayout();
            this.pnlCACheck.ResumeLayout(false);
            this.pnlCACheck.PerformLayout();
            this.pnlSignUpSummary.ResumeLayout(false);
            this.pnlSignUpSummary.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panelEx6.ResumeLayout(false);
            this.panelEx7.ResumeLayout(false);
            this.panelEx7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picComboAttachment)).EndInit();
            this.panelEx5.ResumeLayout(false);
            this.panelEx5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.pnlPackInfo.ResumeLayout(false);
            this.pnlPackInfo.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.cmsAuditOption.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private Comm.Controls.VCL.PanelEx pnlProjectName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Panel panelApplyInfo;
        private System.Windows.Forms.Panel pnlAttachment;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private Comm.Controls.VCL.PanelEx panelApplyDetail;
        private ObjectListViewEx.FastObjectListView olvApplyInfo;
        private ObjectListViewEx.OLVColumn olvNumber;
        private ObjectListViewEx.OLVColumn olvLinker;
        private ObjectListViewEx.OLVColumn olvPackName;
        private ObjectListViewEx.OLVColumn olvAuditOpinion;
        private ObjectListViewEx.OLVColumn olvApplyTime;
        private ObjectListViewEx.OLVColumn olvApplyStatus;
        private ObjectListViewEx.OLVColumn olvOperate;
        private System.Windows.Forms.Label lblAttachment;
        private System.Windows.Forms.PictureBox picAttachment;
        private System.Windows.Forms.ContextMenuStrip cmsAuditOption;
        private System.Windows.Forms.ToolStripMenuItem cmsAuditOptinItem;
        private Comm.Controls.VCL.PanelEx pnlAction;
        private System.Windows.Forms.CheckBox cbAcceptAgreement;
        private System.Windows.Forms.Label lblAcceptAgreement;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ToolTip toolTip1;
        private Comm.Controls.VCL.PanelRound pnlCACheck;
        private System.Windows.Forms.Label lblCAApplying;
        private System.Windows.Forms.Label lblApplyCA;
        private System.Windows.Forms.Label lblNoCAHint;
        private System.Windows.Forms.Label lblNeedCAHint;
        private Comm.Controls.VCL.PanelRound pnlSignUpSummary;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Panel pnlUpload;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ProgressBar progressBarDownLoad;
        private System.Windows.Forms.Panel pnlPrjApplyStutas;
        private System.Windows.Forms.Label lblAuditOption;
        private System.Windows.Forms.Label lblApplyStatus;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblApplyTime;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblPrjcode;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button lblShowApplyInfo;
        private System.Windows.Forms.Button labUpdateApply;
        private System.Windows.Forms.Label lblShowVirAccount;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private System.Windows.Forms.Label labAnnotation;
        private System.Windows.Forms.Label label18;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private System.Windows.Forms.FlowLayoutPanel flowAttachment;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel pnlPackInfo;
        private System.Windows.Forms.FlowLayoutPanel pnlPackList;
        private Comm.Controls.VCL.PanelEx panel1;
        private System.Windows.Forms.Label lblPackCurrent;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lblZipCode;
        private Comm.Controls.VCL.TextBoxEx txtZipCode;
        private System.Windows.Forms.Label label8;
        private Comm.Controls.VCL.TextBoxEx txtAddress;
        private System.Windows.Forms.Label lblIDHint;
        private System.Windows.Forms.Label lblMailHint;
        private Comm.Controls.VCL.TextBoxEx txtID;
        private System.Windows.Forms.Label lblIDCard;
        private System.Windows.Forms.Label lblMail;
        private Comm.Controls.VCL.TextBoxEx txtMail;
        private System.Windows.Forms.Label lblIDStar;
        private System.Windows.Forms.Label lblLinkTelStar;
        private System.Windows.Forms.Label lblLinkTelHint;
        private System.Windows.Forms.Label lblLinkHint;
        private Comm.Controls.VCL.TextBoxEx txtTel;
        private System.Windows.Forms.Label lbltel;
        private System.Windows.Forms.Label lblLinkman;
        private Comm.Controls.VCL.TextBoxEx txtlink;
        private System.Windows.Forms.Label lblMailStar;
        private System.Windows.Forms.Label lblLinkStart;
        private Comm.Controls.VCL.TextBoxEx txtCAApplyCode;
        private Comm.Controls.VCL.PanelEx panelEx6;
        private Comm.Controls.VCL.PanelEx panelEx7;
        private System.Windows.Forms.Label labComboFile;
        private System.Windows.Forms.PictureBox picComboAttachment;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelComboFile;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel panel2;
        private Comm.Controls.VCL.PanelEx panelEx5;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelCombo;
        private System.Windows.Forms.Button addCombo;
        private System.Windows.Forms.RadioButton radioBtnComboYes;
        private System.Windows.Forms.RadioButton radioBtnComboNo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox cbSelectAll;
        private System.Windows.Forms.Label lblPackCount;
        private System.Windows.Forms.Label lblPackInfo;
        private System.Windows.Forms.Panel pnlBottom;
        private Comm.Controls.VCL.PanelEx pnlApplyInfoTop;
    }
}
