/*
 * Builds the consortium application form's control tree: project header, package list with
 * select-all, consortium choice, contact fields, attachments, CA notice and action buttons,
 * hooking each control's events to handlers of this class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.Res;
using CA.Helper;
using Comm.Controls.VCL;
using ObjectListViewEx;
using WELRITEC.ApplyService;
using WELRITEC.ProjectService;
using WELRITEC.BaseModel;
using WELRITEC.UserService;
using WELRITEC.BiddingInfoService;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.ApplyService.Model;
using WELRITEC.BiddingInfoService.Model;
using Comm.Library;

namespace WELRITEC.ApplyV2
{
    /// <summary>
    /// 联合体报名
    /// </summary>
    public partial class FrmMELREMEXApply : FrmTemplate
    {
        #region 组件声明
        /// <summary>
        /// Starts hidden, showing placeholder count text.
        /// </summary>
        public Label lblPackCount;
        public Label lblPackInfo;
        public CheckBox cbSelectAll;
        /// <summary>
        /// 是否联合提交
        /// </summary>
        public bool IsCombo = true;
        #endregion

        /// <summary>
        /// Suspends layout on every container before adding children, then resumes each, so layout
        /// runs once after all settings apply.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            TBorderRenderStyle borderRenderStyle1 = new TBorderRenderStyle();
            TTextBoxBorderRenderStyle textBoxBorderRenderStyle1 = new TTextBoxBorderRenderStyle();
            TBorderRenderStyle borderRenderStyle2 = new TBorderRenderStyle();
            TTextBoxBorderRenderStyle textBoxBorderRenderStyle2 = new TTextBoxBorderRenderStyle();
            TTextBoxBorderRenderStyle textBoxBorderRenderStyle3 = new TTextBoxBorderRenderStyle();
            TTextBoxBorderRenderStyle textBoxBorderRenderStyle4 = new TTextBoxBorderRenderStyle();
            TTextBoxBorderRenderStyle textBoxBorderRenderStyle5 = new TTextBoxBorderRenderStyle();
            TTextBoxBorderRenderStyle textBoxBorderRenderStyle6 = new TTextBoxBorderRenderStyle();
            TBorderRenderStyle borderRenderStyle3 = new TBorderRenderStyle();
            TBorderRenderStyle borderRenderStyle4 = new TBorderRenderStyle();
            TBorderRenderStyle borderRenderStyle5 = new TBorderRenderStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmMELREMEXApply));
            TBorderRenderStyle borderRenderStyle6 = new TBorderRenderStyle();
            TBorderRenderStyle borderRenderStyle7 = new TBorderRenderStyle();
            TTextBoxBorderRenderStyle textBoxBorderRenderStyle7 = new TTextBoxBorderRenderStyle();
            TBorderRenderStyle borderRenderStyle8 = new TBorderRenderStyle();
            TBorderRenderStyle borderRenderStyle9 = new TBorderRenderStyle();
            TBorderRenderStyle borderRenderStyle10 = new TBorderRenderStyle();
            TBorderRenderStyle borderRenderStyle11 = new TBorderRenderStyle();
            this.pnlProjectName = new PanelEx();
            this.lblShowApplyInfo = new Button();
            this.labUpdateApply = new Button();
            this.lblShowVirAccount = new Label();
            this.pnlPrjApplyStutas = new Panel();
            this.lblAuditOption = new Label();
            this.lblApplyStatus = new Label();
            this.label2 = new Label();
            this.lblApplyTime = new Label();
            this.label14 = new Label();
            this.lblPrjcode = new Label();
            this.label11 = new Label();
            this.lblName = new Label();
            this.panelApplyInfo = new Panel();
            this.txtMail = new TextBoxEx();
            this.lblMailStar = new Label();
            this.pnlApplyInfoTop = new PanelEx();
            this.lblPackCurrent = new Label();
            this.label17 = new Label();
            this.lblMail = new Label();
            this.label8 = new Label();
            this.lblMailHint = new Label();
            this.txtAddress = new TextBoxEx();
            this.lblIDHint = new Label();
            this.lblTelephoneHint = new Label();
            this.txtID = new TextBoxEx();
            this.lblIDCard = new Label();
            this.lblTelephone = new Label();
            this.txtTelephone = new TextBoxEx();
            this.lblIDStar = new Label();
            this.lblLinkTelStar = new Label();
            this.lblLinkTelHint = new Label();
            this.lblLinkHint = new Label();
            this.txtTel = new TextBoxEx();
            this.lbltel = new Label();
            this.lblLinkman = new Label();
            this.lblTelephoneStar = new Label();
            this.txtlink = new TextBoxEx();
            this.lblLinkStart = new Label();
            this.pnlAttachment = new Panel();
            this.panelEx2 = new PanelEx();
            this.flowAttachment = new FlowLayoutPanel();
            this.panelEx4 = new PanelEx();
            this.label18 = new Label();
            this.labAnnotation = new Label();
            this.panelEx3 = new PanelEx();
            this.lblAttachment = new Label();
            this.picAttachment = new PictureBox();
            this.panelApplyDetail = new PanelEx();
            this.olvApplyInfo = new FastObjectListView();
            this.olvNumber = new OLVColumn();
            this.olvLinker = new OLVColumn();
            this.olvPackName = new OLVColumn();
            this.olvAuditOpinion = new OLVColumn();
            this.olvApplyTime = new OLVColumn();
            this.olvApplyStatus = new OLVColumn();
            this.olvOperate = new OLVColumn();
            this.pnlUpload = new Panel();
            this.label4 = new Label();
            this.progressBarDownLoad = new ProgressBar();
            this.pnlBottom = new Panel();
            this.pnlAction = new PanelEx();
            this.cbAcceptAgreement = new CheckBox();
            this.lblAcceptAgreement = new Label();
            this.btnClose = new Button();
            this.btnApply = new Button();
            this.btnCancel = new Button();
            this.pnlCACheck = new PanelRound();
            this.txtCAApplyCode = new TextBoxEx();
            this.lblCAApplying = new Label();
            this.lblApplyCA = new Label();
            this.lblNoCAHint = new Label();
            this.lblNeedCAHint = new Label();
            this.pnlSignUpSummary = new PanelRound();
            this.label16 = new Label();
            this.label15 = new Label();
            this.pnlMain = new Panel();
            this.panel2 = new Panel();
            this.panelEx6 = new PanelEx();
            this.panelEx7 = new PanelEx();
            this.labComboFile = new Label();
            this.picComboAttachment = new PictureBox();
            this.flowLayoutPanelComboFile = new FlowLayoutPanel();
            this.panelEx5 = new PanelEx();
            this.flowLayoutPanelCombo = new FlowLayoutPanel();
            this.addCombo = new Button();
            this.radioBtnComboYes = new RadioButton();
            this.radioBtnComboNo = new RadioButton();
            this.label5 = new Label();
            this.panel4 = new Panel();
            this.pnlPackInfo = new Panel();
            this.pnlPackList = new FlowLayoutPanel();
            this.panel1 = new PanelEx();
            this.lblPackCount = new Label();
            this.lblPackInfo = new Label();
            this.cbSelectAll = new CheckBox();
            this.cmsAuditOption = new ContextMenuStrip(this.components);
            this.cmsAuditOptinItem = new ToolStripMenuItem();
            this.toolTip1 = new ToolTip(this.components);
            this.panelEx1.SuspendLayout();
            this.pnlProjectName.SuspendLayout();
            this.pnlPrjApplyStutas.SuspendLayout();
            this.panelApplyInfo.SuspendLayout();
            this.pnlApplyInfoTop.SuspendLayout();
            this.pnlAttachment.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.panelEx3.SuspendLayout();
            ((ISupportInitialize)this.picAttachment).BeginInit();
            this.panelApplyDetail.SuspendLayout();
            ((ISupportInitialize)this.olvApplyInfo).BeginInit();
            this.pnlUpload.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlAction.SuspendLayout();
            this.pnlCACheck.SuspendLayout();
            this.pnlSignUpSummary.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelEx6.SuspendLayout();
            this.panelEx7.SuspendLayout();
            ((ISupportInitialize)this.picComboAttachment).BeginInit();
            this.panelEx5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pnlPackInfo.SuspendLayout();
            this.panel1.SuspendLayout();
            this.cmsAuditOption.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = Color.Transparent;
            this.panelEx1.Controls.Add(this.pnlMain);
            this.panelEx1.Controls.Add(this.pnlProjectName);
            this.panelEx1.Size = new Size(951, 702);
            // 
            // pnlProjectName
            // 
            this.pnlProjectName.BackColor = Color.Transparent;
            borderRenderStyle1.LineColor = Color.LightGray;
            borderRenderStyle1.LineWidth = 1F;
            borderRenderStyle1.ShowBottomLine = false;
            borderRenderStyle1.ShowLeftLine = false;
            borderRenderStyle1.ShowRightLine = false;
            borderRenderStyle1.ShowTopLine = false;
            this.pnlProjectName.BorderRenderStyle = borderRenderStyle1;
            this.pnlProjectName.Controls.Add(this.lblShowApplyInfo);
            this.pnlProjectName.Controls.Add(this.labUpdateApply);
            this.pnlProjectName.Controls.Add(this.lblShowVirAccount);
            this.pnlProjectName.Controls.Add(this.pnlPrjApplyStutas);
            this.pnlProjectName.Controls.Add(this.lblApplyTime);
            this.pnlProjectName.Controls.Add(this.label14);
            this.pnlProjectName.Controls.Add(this.lblPrjcode);
            this.pnlProjectName.Controls.Add(this.label11);
            this.pnlProjectName.Controls.Add(this.lblName);
            this.pnlProjectName.Dock = DockStyle.Top;
            this.pnlProjectName.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.pnlProjectName.Location = new Point(0, 0);
            this.pnlProjectName.Name = "pnlProjectName";
            this.pnlProjectName.Size = new Size(951, 70);
            this.pnlProjectName.TabIndex = 0;
            // 
            // lblShowApplyInfo
            // 
            this.lblShowApplyInfo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblShowApplyInfo.BackgroundImage = global::WELRITEC.ApplyV2.Properties.Resources.rBtnPic;
            this.lblShowApplyInfo.BackgroundImageLayout = ImageLayout.Stretch;
            this.lblShowApplyInfo.Cursor = Cursors.Hand;
            this.lblShowApplyInfo.FlatAppearance.BorderSize = 0;
            this.lblShowApplyInfo.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.lblShowApplyInfo.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.lblShowApplyInfo.FlatStyle = FlatStyle.Flat;
            this.lblShowApplyInfo.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblShowApplyInfo.ForeColor = Color.White;
            this.lblShowApplyInfo.Location = new Point(845, 38);
            this.lblShowApplyInfo.Name = "lblShowApplyInfo";
            this.lblShowApplyInfo.Size = new Size(100, 27);
            this.lblShowApplyInfo.TabIndex = 61;
            this.lblShowApplyInfo.Text = "查看报名情况";
            this.lblShowApplyInfo.UseVisualStyleBackColor = false;
            this.lblShowApplyInfo.Visible = false;
            this.lblShowApplyInfo.Click += new EventHandler(this.lblShowApplyInfo_Click);
            // 
            // labUpdateApply
            // 
            this.labUpdateApply.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.labUpdateApply.BackgroundImage = global::WELRITEC.ApplyV2.Properties.Resources.rBtnPic;
            this.labUpdateApply.BackgroundImageLayout = ImageLayout.Stretch;
            this.labUpdateApply.Cursor = Cursors.Hand;
            this.labUpdateApply.FlatAppearance.BorderSize = 0;
            this.labUpdateApply.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.labUpdateApply.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.labUpdateApply.FlatStyle = FlatStyle.Flat;
            this.labUpdateApply.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labUpdateApply.ForeColor = Color.White;
            this.labUpdateApply.Location = new Point(845, 38);
            this.labUpdateApply.Name = "labUpdateApply";
            this.labUpdateApply.Size = new Size(100, 27);
            this.labUpdateApply.TabIndex = 60;
            this.labUpdateApply.Text = "修改报名";
            this.labUpdateApply.UseVisualStyleBackColor = false;
            this.labUpdateApply.Visible = false;
            this.labUpdateApply.Click += new EventHandler(this.labUpdateApply_Click);
            // 
            // lblShowVirAccount
            // 
            this.lblShowVirAccount.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblShowVirAccount.AutoSize = true;
            this.lblShowVirAccount.Cursor = Cursors.Hand;
            this.lblShowVirAccount.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblShowVirAccount.ForeColor = Color.White;
            this.lblShowVirAccount.Location = new Point(736, 43);
            this.lblShowVirAccount.Margin = new Padding(0);
            this.lblShowVirAccount.Name = "lblShowVirAccount";
            this.lblShowVirAccount.Size = new Size(107, 19);
            this.lblShowVirAccount.TabIndex = 58;
            this.lblShowVirAccount.Text = "保证金虚拟账号";
            this.lblShowVirAccount.Visible = false;
            this.lblShowVirAccount.Click += new EventHandler(this.lblShowVirAccount_Click);
            // 
            // pnlPrjApplyStutas
            // 
            this.pnlPrjApplyStutas.Controls.Add(this.lblAuditOption);
            this.pnlPrjApplyStutas.Controls.Add(this.lblApplyStatus);
            this.pnlPrjApplyStutas.Controls.Add(this.label2);
            this.pnlPrjApplyStutas.Location = new Point(474, 37);
            this.pnlPrjApplyStutas.Name = "pnlPrjApplyStutas";
            this.pnlPrjApplyStutas.Size = new Size(263, 28);
            this.pnlPrjApplyStutas.TabIndex = 56;
            this.pnlPrjApplyStutas.Visible = false;
            // 
            // lblAuditOption
            // 
            this.lblAuditOption.AutoEllipsis = true;
            this.lblAuditOption.Cursor = Cursors.Hand;
            this.lblAuditOption.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblAuditOption.ForeColor = Color.White;
            this.lblAuditOption.Location = new Point(185, 5);
            this.lblAuditOption.Margin = new Padding(0);
            this.lblAuditOption.Name = "lblAuditOption";
            this.lblAuditOption.Size = new Size(77, 19);
            this.lblAuditOption.TabIndex = 59;
            this.lblAuditOption.Text = "审核意见：";
            this.lblAuditOption.Visible = false;
            this.lblAuditOption.Click += new EventHandler(this.lblAuditOption_Click);
            this.lblAuditOption.MouseEnter += new EventHandler(this.lblAuditOption_MouseEnter);
            this.lblAuditOption.MouseLeave += new EventHandler(this.lblAuditOption_MouseLeave);
            // 
            // lblApplyStatus
            // 
            this.lblApplyStatus.AutoSize = true;
            this.lblApplyStatus.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblApplyStatus.ForeColor = Color.Red;
            this.lblApplyStatus.Location = new Point(82, 5);
            this.lblApplyStatus.Name = "lblApplyStatus";
            this.lblApplyStatus.Size = new Size(107, 19);
            this.lblApplyStatus.TabIndex = 57;
            this.lblApplyStatus.Text = "报名审核未通过";
            this.lblApplyStatus.Visible = false;
            this.lblApplyStatus.MouseEnter += new EventHandler(this.lblApplyStatus_MouseEnter);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label2.ForeColor = Color.White;
            this.label2.Location = new Point(9, 4);
            this.label2.Name = "label2";
            this.label2.Size = new Size(79, 20);
            this.label2.TabIndex = 56;
            this.label2.Text = "报名状态：";
            // 
            // lblApplyTime
            // 
            this.lblApplyTime.AutoSize = true;
            this.lblApplyTime.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblApplyTime.ForeColor = Color.White;
            this.lblApplyTime.Location = new Point(351, 42);
            this.lblApplyTime.Name = "lblApplyTime";
            this.lblApplyTime.Size = new Size(124, 20);
            this.lblApplyTime.TabIndex = 53;
            this.lblApplyTime.Text = "2016-05-01 13:00";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label14.ForeColor = Color.White;
            this.label14.Location = new Point(252, 42);
            this.label14.Name = "label14";
            this.label14.Size = new Size(107, 20);
            this.label14.TabIndex = 52;
            this.label14.Text = "报名截止时间：";
            // 
            // lblPrjcode
            // 
            this.lblPrjcode.AutoEllipsis = true;
            this.lblPrjcode.AutoSize = true;
            this.lblPrjcode.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblPrjcode.ForeColor = Color.White;
            this.lblPrjcode.Location = new Point(88, 42);
            this.lblPrjcode.MaximumSize = new Size(157, 20);
            this.lblPrjcode.Name = "lblPrjcode";
            this.lblPrjcode.Size = new Size(153, 20);
            this.lblPrjcode.TabIndex = 51;
            this.lblPrjcode.Text = "XMBH-2016011900001001";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label11.ForeColor = Color.White;
            this.label11.Location = new Point(15, 42);
            this.label11.Name = "label11";
            this.label11.Size = new Size(79, 20);
            this.label11.TabIndex = 50;
            this.label11.Text = "项目编号：";
            // 
            // lblName
            // 
            this.lblName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblName.AutoEllipsis = true;
            this.lblName.FlatStyle = FlatStyle.Flat;
            this.lblName.Font = new Font("微软雅黑", 16F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblName.ForeColor = Color.White;
            this.lblName.Location = new Point(10, 9);
            this.lblName.Name = "lblName";
            this.lblName.Padding = new Padding(5, 0, 0, 0);
            this.lblName.Size = new Size(921, 27);
            this.lblName.TabIndex = 20;
            this.lblName.Text = "示例采购项目名称";
            this.lblName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panelApplyInfo
            // 
            this.panelApplyInfo.BackColor = Color.White;
            this.panelApplyInfo.Controls.Add(this.txtMail);
            this.panelApplyInfo.Controls.Add(this.lblMailStar);
            this.panelApplyInfo.Controls.Add(this.pnlApplyInfoTop);
            this.panelApplyInfo.Controls.Add(this.lblMail);
            this.panelApplyInfo.Controls.Add(this.label8);
            this.panelApplyInfo.Controls.Add(this.lblMailHint);
            this.panelApplyInfo.Controls.Add(this.txtAddress);
            this.panelApplyInfo.Controls.Add(this.lblIDHint);
            this.panelApplyInfo.Controls.Add(this.lblTelephoneHint);
            this.panelApplyInfo.Controls.Add(this.txtID);
            this.panelApplyInfo.Controls.Add(this.lblIDCard);
            this.panelApplyInfo.Controls.Add(this.lblTelephone);
            this.panelApplyInfo.Controls.Add(this.txtTelephone);
            this.panelApplyInfo.Controls.Add(this.lblIDStar);
            this.panelApplyInfo.Controls.Add(this.lblLinkTelStar);
            this.panelApplyInfo.Controls.Add(this.lblLinkTelHint);
            this.panelApplyInfo.Controls.Add(this.lblLinkHint);
            this.panelApplyInfo.Controls.Add(this.txtTel);
            this.panelApplyInfo.Controls.Add(this.lbltel);
            this.panelApplyInfo.Controls.Add(this.lblLinkman);
            this.panelApplyInfo.Controls.Add(this.lblTelephoneStar);
            this.panelApplyInfo.Controls.Add(this.txtlink);
            this.panelApplyInfo.Controls.Add(this.lblLinkStart);
            this.panelApplyInfo.Controls.Add(this.pnlAttachment);
            this.panelApplyInfo.Dock = DockStyle.Fill;
            this.panelApplyInfo.Location = new Point(0, 230);
            this.panelApplyInfo.Name = "panelApplyInfo";
            this.panelApplyInfo.Size = new Size(951, 239);
            this.panelApplyInfo.TabIndex = 2;
            // 
            // txtMail
            // 
            this.txtMail.AllowReturn = false;
            textBoxBorderRenderStyle1.LineColor = Color.LightGray;
            textBoxBorderRenderStyle1.LineWidth = 1F;
            this.txtMail.BorderRenderStyle = textBoxBorderRenderStyle1;
            this.txtMail.BorderStyle = BorderStyle.None;
            this.txtMail.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtMail.Location = new Point(92, 122);
            this.txtMail.MaxLength = 50;
            this.txtMail.Multiline = true;
            this.txtMail.Name = "txtMail";
            this.txtMail.Size = new Size(230, 26);
            this.txtMail.TabIndex = 4;
            this.txtMail.TextMargin = new Padding(1);
            this.txtMail.WordWrap = false;
            this.txtMail.KeyDown += new KeyEventHandler(this.txtMail_KeyDown);
            this.txtMail.Leave += new EventHandler(this.txtMail_Leave);
            // 
            // lblMailStar
            // 
            this.lblMailStar.AutoSize = true;
            this.lblMailStar.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblMailStar.ForeColor = Color.Red;
            this.lblMailStar.Location = new Point(325, 128);
            this.lblMailStar.Name = "lblMailStar";
            this.lblMailStar.Size = new Size(13, 16);
            this.lblMailStar.TabIndex = 28;
            this.lblMailStar.Text = "*";
            // 
            // pnlApplyInfoTop
            // 
            this.pnlApplyInfoTop.BackColor = Color.White;
            borderRenderStyle2.LineColor = Color.LightGray;
            borderRenderStyle2.LineWidth = 1F;
            borderRenderStyle2.ShowLeftLine = false;
            borderRenderStyle2.ShowRightLine = false;
            borderRenderStyle2.ShowTopLine = false;
            this.pnlApplyInfoTop.BorderRenderStyle = borderRenderStyle2;
            this.pnlApplyInfoTop.Controls.Add(this.lblPackCurrent);
            this.pnlApplyInfoTop.Controls.Add(this.label17);
            this.pnlApplyInfoTop.Dock = DockStyle.Top;
            this.pnlApplyInfoTop.Location = new Point(0, 0);
            this.pnlApplyInfoTop.Name = "pnlApplyInfoTop";
            this.pnlApplyInfoTop.Size = new Size(951, 35);
            this.pnlApplyInfoTop.TabIndex = 53;
            // 
            // lblPackCurrent
            // 
            this.lblPackCurrent.AutoEllipsis = true;
            this.lblPackCurrent.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblPackCurrent.ForeColor = Color.Red;
            this.lblPackCurrent.Location = new Point(86, 8);
            this.lblPackCurrent.Name = "lblPackCurrent";
            this.lblPackCurrent.Size = new Size(856, 20);
            this.lblPackCurrent.TabIndex = 51;
            this.lblPackCurrent.Text = "当前标段（）";
            this.lblPackCurrent.Visible = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = Color.Transparent;
            this.label17.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.label17.ForeColor = Color.FromArgb(68, 68, 68);
            this.label17.Location = new Point(15, 8);
            this.label17.Name = "label17";
            this.label17.Size = new Size(65, 19);
            this.label17.TabIndex = 50;
            this.label17.Text = "报名信息";
            // 
            // lblMail
            // 
            this.lblMail.AutoSize = true;
            this.lblMail.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblMail.Location = new Point(51, 125);
            this.lblMail.Name = "lblMail";
            this.lblMail.Size = new Size(37, 20);
            this.lblMail.TabIndex = 38;
            this.lblMail.Text = "邮箱";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label8.Location = new Point(455, 125);
            this.label8.Name = "label8";
            this.label8.Size = new Size(65, 20);
            this.label8.TabIndex = 45;
            this.label8.Text = "联系地址";
            // 
            // lblMailHint
            // 
            this.lblMailHint.AutoSize = true;
            this.lblMailHint.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblMailHint.ForeColor = Color.Red;
            this.lblMailHint.Location = new Point(343, 127);
            this.lblMailHint.Name = "lblMailHint";
            this.lblMailHint.Size = new Size(32, 17);
            this.lblMailHint.TabIndex = 41;
            this.lblMailHint.Text = "提示";
            this.lblMailHint.Visible = false;
            // 
            // txtAddress
            // 
            this.txtAddress.AllowReturn = false;
            textBoxBorderRenderStyle2.LineColor = Color.LightGray;
            textBoxBorderRenderStyle2.LineWidth = 1F;
            this.txtAddress.BorderRenderStyle = textBoxBorderRenderStyle2;
            this.txtAddress.BorderStyle = BorderStyle.None;
            this.txtAddress.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtAddress.Location = new Point(523, 122);
            this.txtAddress.MaxLength = 150;
            this.txtAddress.Multiline = true;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new Size(230, 26);
            this.txtAddress.TabIndex = 5;
            this.txtAddress.TextMargin = new Padding(1);
            this.txtAddress.WordWrap = false;
            this.txtAddress.KeyDown += new KeyEventHandler(this.txtAddress_KeyDown);
            // 
            // lblIDHint
            // 
            this.lblIDHint.AutoSize = true;
            this.lblIDHint.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblIDHint.ForeColor = Color.Red;
            this.lblIDHint.Location = new Point(774, 56);
            this.lblIDHint.Name = "lblIDHint";
            this.lblIDHint.Size = new Size(104, 17);
            this.lblIDHint.TabIndex = 42;
            this.lblIDHint.Text = "身份证格式不正确";
            this.lblIDHint.Visible = false;
            // 
            // lblTelephoneHint
            // 
            this.lblTelephoneHint.AutoSize = true;
            this.lblTelephoneHint.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblTelephoneHint.ForeColor = Color.Red;
            this.lblTelephoneHint.Location = new Point(343, 91);
            this.lblTelephoneHint.Name = "lblTelephoneHint";
            this.lblTelephoneHint.Size = new Size(32, 17);
            this.lblTelephoneHint.TabIndex = 41;
            this.lblTelephoneHint.Text = "提示";
            this.lblTelephoneHint.Visible = false;
            // 
            // txtID
            // 
            this.txtID.AllowReturn = false;
            textBoxBorderRenderStyle3.LineColor = Color.LightGray;
            textBoxBorderRenderStyle3.LineWidth = 1F;
            this.txtID.BorderRenderStyle = textBoxBorderRenderStyle3;
            this.txtID.BorderStyle = BorderStyle.None;
            this.txtID.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtID.Location = new Point(523, 50);
            this.txtID.MaxLength = 20;
            this.txtID.Multiline = true;
            this.txtID.Name = "txtID";
            this.txtID.Size = new Size(230, 26);
            this.txtID.TabIndex = 1;
            this.txtID.TextMargin = new Padding(1);
            this.txtID.WordWrap = false;
            // 
            // lblIDCard
            // 
            this.lblIDCard.AutoSize = true;
            this.lblIDCard.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblIDCard.Location = new Point(455, 53);
            this.lblIDCard.Name = "lblIDCard";
            this.lblIDCard.Size = new Size(65, 20);
            this.lblIDCard.TabIndex = 39;
            this.lblIDCard.Text = "身份证号";
            // 
            // lblTelephone
            // 
            this.lblTelephone.AutoSize = true;
            this.lblTelephone.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblTelephone.Location = new Point(25, 89);
            this.lblTelephone.Name = "lblTelephone";
            this.lblTelephone.Size = new Size(65, 20);
            this.lblTelephone.TabIndex = 38;
            this.lblTelephone.Text = "固定电话";
            // 
            // txtTelephone
            // 
            this.txtTelephone.AllowReturn = false;
            textBoxBorderRenderStyle4.LineColor = Color.LightGray;
            textBoxBorderRenderStyle4.LineWidth = 1F;
            this.txtTelephone.BorderRenderStyle = textBoxBorderRenderStyle4;
            this.txtTelephone.BorderStyle = BorderStyle.None;
            this.txtTelephone.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtTelephone.Location = new Point(92, 86);
            this.txtTelephone.MaxLength = 50;
            this.txtTelephone.Multiline = true;
            this.txtTelephone.Name = "txtTelephone";
            this.txtTelephone.Size = new Size(230, 26);
            this.txtTelephone.TabIndex = 2;
            this.txtTelephone.TextMargin = new Padding(1);
            this.txtTelephone.WordWrap = false;
            this.txtTelephone.KeyDown += new KeyEventHandler(this.txtTelephone_KeyDown);
            this.txtTelephone.Leave += new EventHandler(this.txtTelephone_Leave);
            // 
            // lblIDStar
            // 
            this.lblIDStar.AutoSize = true;
            this.lblIDStar.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblIDStar.ForeColor = Color.Red;
            this.lblIDStar.Location = new Point(756, 56);
            this.lblIDStar.Name = "lblIDStar";
            this.lblIDStar.Size = new Size(13, 16);
            this.lblIDStar.TabIndex = 36;
            this.lblIDStar.Text = "*";
            // 
            // lblLinkTelStar
            // 
            this.lblLinkTelStar.AutoSize = true;
            this.lblLinkTelStar.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblLinkTelStar.ForeColor = Color.Red;
            this.lblLinkTelStar.Location = new Point(756, 91);
            this.lblLinkTelStar.Name = "lblLinkTelStar";
            this.lblLinkTelStar.Size = new Size(13, 16);
            this.lblLinkTelStar.TabIndex = 35;
            this.lblLinkTelStar.Text = "*";
            // 
            // lblLinkTelHint
            // 
            this.lblLinkTelHint.AutoSize = true;
            this.lblLinkTelHint.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblLinkTelHint.ForeColor = Color.Red;
            this.lblLinkTelHint.Location = new Point(774, 91);
            this.lblLinkTelHint.Name = "lblLinkTelHint";
            this.lblLinkTelHint.Size = new Size(116, 17);
            this.lblLinkTelHint.TabIndex = 34;
            this.lblLinkTelHint.Text = "手机号码格式不正确";
            this.lblLinkTelHint.Visible = false;
            // 
            // lblLinkHint
            // 
            this.lblLinkHint.AutoSize = true;
            this.lblLinkHint.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblLinkHint.ForeColor = Color.Red;
            this.lblLinkHint.Location = new Point(343, 55);
            this.lblLinkHint.Name = "lblLinkHint";
            this.lblLinkHint.Size = new Size(92, 17);
            this.lblLinkHint.TabIndex = 33;
            this.lblLinkHint.Text = "联系人不能为空";
            this.lblLinkHint.Visible = false;
            // 
            // txtTel
            // 
            this.txtTel.AllowReturn = false;
            textBoxBorderRenderStyle5.LineColor = Color.LightGray;
            textBoxBorderRenderStyle5.LineWidth = 1F;
            this.txtTel.BorderRenderStyle = textBoxBorderRenderStyle5;
            this.txtTel.BorderStyle = BorderStyle.None;
            this.txtTel.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtTel.Location = new Point(523, 86);
            this.txtTel.MaxLength = 20;
            this.txtTel.Multiline = true;
            this.txtTel.Name = "txtTel";
            this.txtTel.Size = new Size(230, 26);
            this.txtTel.TabIndex = 3;
            this.txtTel.TextMargin = new Padding(1);
            this.txtTel.WordWrap = false;
            this.txtTel.KeyDown += new KeyEventHandler(this.txtTel_KeyDown);
            this.txtTel.Leave += new EventHandler(this.txtTel_Leave);
            // 
            // lbltel
            // 
            this.lbltel.AutoSize = true;
            this.lbltel.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lbltel.Location = new Point(455, 89);
            this.lbltel.Name = "lbltel";
            this.lbltel.Size = new Size(65, 20);
            this.lbltel.TabIndex = 31;
            this.lbltel.Text = "手机号码";
            // 
            // lblLinkman
            // 
            this.lblLinkman.AutoSize = true;
            this.lblLinkman.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblLinkman.Location = new Point(37, 53);
            this.lblLinkman.Name = "lblLinkman";
            this.lblLinkman.Size = new Size(51, 20);
            this.lblLinkman.TabIndex = 30;
            this.lblLinkman.Text = "联系人";
            // 
            // lblTelephoneStar
            // 
            this.lblTelephoneStar.AutoSize = true;
            this.lblTelephoneStar.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblTelephoneStar.ForeColor = Color.Red;
            this.lblTelephoneStar.Location = new Point(325, 91);
            this.lblTelephoneStar.Name = "lblTelephoneStar";
            this.lblTelephoneStar.Size = new Size(13, 16);
            this.lblTelephoneStar.TabIndex = 28;
            this.lblTelephoneStar.Text = "*";
            // 
            // txtlink
            // 
            this.txtlink.AllowReturn = false;
            textBoxBorderRenderStyle6.LineColor = Color.LightGray;
            textBoxBorderRenderStyle6.LineWidth = 1F;
            this.txtlink.BorderRenderStyle = textBoxBorderRenderStyle6;
            this.txtlink.BorderStyle = BorderStyle.None;
            this.txtlink.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtlink.Location = new Point(92, 50);
            this.txtlink.MaxLength = 10;
            this.txtlink.Multiline = true;
            this.txtlink.Name = "txtlink";
            this.txtlink.Size = new Size(230, 26);
            this.txtlink.TabIndex = 0;
            this.txtlink.TextMargin = new Padding(1);
            this.txtlink.WordWrap = false;
            this.txtlink.TextChanged += new EventHandler(this.txtlink_TextChanged);
            this.txtlink.KeyDown += new KeyEventHandler(this.txtlink_KeyDown);
            this.txtlink.Leave += new EventHandler(this.txtlink_Leave);
            // 
            // lblLinkStart
            // 
            this.lblLinkStart.AutoSize = true;
            this.lblLinkStart.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblLinkStart.ForeColor = Color.Red;
            this.lblLinkStart.Location = new Point(325, 56);
            this.lblLinkStart.Name = "lblLinkStart";
            this.lblLinkStart.Size = new Size(13, 16);
            this.lblLinkStart.TabIndex = 27;
            this.lblLinkStart.Text = "*";
            // 
            // pnlAttachment
            // 
            this.pnlAttachment.Controls.Add(this.panelEx2);
            this.pnlAttachment.Dock = DockStyle.Bottom;
            this.pnlAttachment.Location = new Point(0, 158);
            this.pnlAttachment.Name = "pnlAttachment";
            this.pnlAttachment.Size = new Size(951, 81);
            this.pnlAttachment.TabIndex = 47;
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = Color.FromArgb(249, 249, 249);
            borderRenderStyle3.LineColor = Color.LightGray;
            borderRenderStyle3.LineWidth = 1F;
            borderRenderStyle3.ShowBottomLine = false;
            borderRenderStyle3.ShowLeftLine = false;
            borderRenderStyle3.ShowRightLine = false;
            borderRenderStyle3.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = borderRenderStyle3;
            this.panelEx2.Controls.Add(this.flowAttachment);
            this.panelEx2.Controls.Add(this.panelEx4);
            this.panelEx2.Dock = DockStyle.Fill;
            this.panelEx2.Location = new Point(0, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Padding = new Padding(0, 0, 0, 2);
            this.panelEx2.Size = new Size(951, 81);
            this.panelEx2.TabIndex = 47;
            // 
            // flowAttachment
            // 
            this.flowAttachment.AutoScroll = true;
            this.flowAttachment.BackColor = Color.White;
            this.flowAttachment.Dock = DockStyle.Fill;
            this.flowAttachment.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.flowAttachment.Location = new Point(0, 35);
            this.flowAttachment.Name = "flowAttachment";
            this.flowAttachment.Padding = new Padding(40, 1, 10, 1);
            this.flowAttachment.Size = new Size(951, 44);
            this.flowAttachment.TabIndex = 59;
            // 
            // panelEx4
            // 
            this.panelEx4.BackColor = Color.White;
            borderRenderStyle4.LineColor = Color.LightGray;
            borderRenderStyle4.LineWidth = 1F;
            borderRenderStyle4.ShowLeftLine = false;
            borderRenderStyle4.ShowRightLine = false;
            borderRenderStyle4.ShowTopLine = false;
            this.panelEx4.BorderRenderStyle = borderRenderStyle4;
            this.panelEx4.Controls.Add(this.label18);
            this.panelEx4.Controls.Add(this.labAnnotation);
            this.panelEx4.Controls.Add(this.panelEx3);
            this.panelEx4.Dock = DockStyle.Top;
            this.panelEx4.Location = new Point(0, 0);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new Size(951, 35);
            this.panelEx4.TabIndex = 61;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = Color.Transparent;
            this.label18.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.label18.ForeColor = Color.FromArgb(68, 68, 68);
            this.label18.Location = new Point(15, 8);
            this.label18.Name = "label18";
            this.label18.Size = new Size(37, 19);
            this.label18.TabIndex = 52;
            this.label18.Text = "附件";
            // 
            // labAnnotation
            // 
            this.labAnnotation.AutoSize = true;
            this.labAnnotation.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.labAnnotation.ForeColor = Color.Red;
            this.labAnnotation.Location = new Point(279, 9);
            this.labAnnotation.Name = "labAnnotation";
            this.labAnnotation.Size = new Size(356, 17);
            this.labAnnotation.TabIndex = 58;
            this.labAnnotation.Text = "注：上传公告中“投标人资格要求”的所有资料，否则报名无效！";
            // 
            // panelEx3
            // 
            borderRenderStyle5.LineColor = Color.FromArgb(0, 137, 229);
            borderRenderStyle5.LineWidth = 1F;
            this.panelEx3.BorderRenderStyle = borderRenderStyle5;
            this.panelEx3.Controls.Add(this.lblAttachment);
            this.panelEx3.Controls.Add(this.picAttachment);
            this.panelEx3.Cursor = Cursors.Hand;
            this.panelEx3.Location = new Point(58, 5);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new Size(102, 25);
            this.panelEx3.TabIndex = 60;
            this.panelEx3.Click += new EventHandler(this.lblAttachment_Click);
            // 
            // lblAttachment
            // 
            this.lblAttachment.AutoSize = true;
            this.lblAttachment.Cursor = Cursors.Hand;
            this.lblAttachment.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblAttachment.ForeColor = Color.FromArgb(50, 119, 232);
            this.lblAttachment.Location = new Point(28, 2);
            this.lblAttachment.Margin = new Padding(0);
            this.lblAttachment.Name = "lblAttachment";
            this.lblAttachment.Size = new Size(65, 20);
            this.lblAttachment.TabIndex = 7;
            this.lblAttachment.Text = "添加附件";
            this.lblAttachment.Click += new EventHandler(this.lblAttachment_Click);
            // 
            // picAttachment
            // 
            this.picAttachment.Cursor = Cursors.Hand;
            this.picAttachment.Image = ((Image)(resources.GetObject("picAttachment.Image")));
            this.picAttachment.Location = new Point(7, 4);
            this.picAttachment.Name = "picAttachment";
            this.picAttachment.Size = new Size(17, 17);
            this.picAttachment.TabIndex = 57;
            this.picAttachment.TabStop = false;
            this.picAttachment.Click += new EventHandler(this.lblAttachment_Click);
            // 
            // panelApplyDetail
            // 
            this.panelApplyDetail.BackColor = Color.White;
            borderRenderStyle6.LineWidth = 1F;
            borderRenderStyle6.ShowBottomLine = false;
            borderRenderStyle6.ShowLeftLine = false;
            borderRenderStyle6.ShowRightLine = false;
            borderRenderStyle6.ShowTopLine = false;
            this.panelApplyDetail.BorderRenderStyle = borderRenderStyle6;
            this.panelApplyDetail.Controls.Add(this.olvApplyInfo);
            this.panelApplyDetail.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.panelApplyDetail.Location = new Point(834, 200);
            this.panelApplyDetail.Margin = new Padding(3, 3, 3, 10);
            this.panelApplyDetail.Name = "panelApplyDetail";
            this.panelApplyDetail.Size = new Size(98, 79);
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
            this.olvApplyInfo.BackColor = Color.White;
            this.olvApplyInfo.BorderStyle = BorderStyle.None;
            this.olvApplyInfo.Columns.AddRange(new ColumnHeader[] {
            this.olvNumber,
            this.olvPackName,
            this.olvLinker,
            this.olvApplyTime,
            this.olvApplyStatus,
            this.olvAuditOpinion,
            this.olvOperate});
            this.olvApplyInfo.CopySelectionOnControlC = false;
            this.olvApplyInfo.Dock = DockStyle.Fill;
            this.olvApplyInfo.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.olvApplyInfo.ForeColor = Color.Black;
            this.olvApplyInfo.FullRowSelect = true;
            this.olvApplyInfo.GridLineStyle.LineColor = Color.LightGray;
            this.olvApplyInfo.Location = new Point(0, 0);
            this.olvApplyInfo.Margin = new Padding(3, 5, 3, 5);
            this.olvApplyInfo.Name = "olvApplyInfo";
            this.olvApplyInfo.OwnerDraw = true;
            this.olvApplyInfo.RowHeight = 30;
            this.olvApplyInfo.ShowGroups = false;
            this.olvApplyInfo.ShowItemToolTips = true;
            this.olvApplyInfo.Size = new Size(98, 79);
            this.olvApplyInfo.TabIndex = 13;
            this.olvApplyInfo.UseCompatibleStateImageBehavior = false;
            this.olvApplyInfo.View = View.Details;
            this.olvApplyInfo.VirtualMode = true;
            this.olvApplyInfo.CellClick += new EventHandler<CellClickEventArgs>(this.olvApplyInfo_CellClick);
            this.olvApplyInfo.CellOver += new EventHandler<CellOverEventArgs>(this.olvApplyInfo_CellOver);
            this.olvApplyInfo.CellToolTipShowing += new EventHandler<ToolTipShowingEventArgs>(this.olvApplyInfo_CellToolTipShowing);
            this.olvApplyInfo.SelectedIndexChanged += new EventHandler(this.olvApplyInfo_SelectedIndexChanged);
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
            this.olvLinker.HeaderTextAlign = HorizontalAlignment.Center;
            this.olvLinker.IsTileViewColumn = true;
            this.olvLinker.Text = "联系人";
            this.olvLinker.TextAlign = HorizontalAlignment.Center;
            this.olvLinker.Width = 100;
            // 
            // olvPackName
            // 
            this.olvPackName.AspectName = "PackName";
            this.olvPackName.CellPadding = null;
            this.olvPackName.HeaderTextAlign = HorizontalAlignment.Center;
            this.olvPackName.Text = "标段名称";
            this.olvPackName.TextAlign = HorizontalAlignment.Center;
            this.olvPackName.Width = 170;
            // 
            // olvAuditOpinion
            // 
            this.olvAuditOpinion.AspectName = "AuditOpinion";
            this.olvAuditOpinion.CellPadding = null;
            this.olvAuditOpinion.HeaderTextAlign = HorizontalAlignment.Center;
            this.olvAuditOpinion.Text = "审核意见";
            this.olvAuditOpinion.TextAlign = HorizontalAlignment.Center;
            this.olvAuditOpinion.Width = 190;
            // 
            // olvApplyTime
            // 
            this.olvApplyTime.AspectName = "ApplyTime";
            this.olvApplyTime.CellPadding = null;
            this.olvApplyTime.HeaderTextAlign = HorizontalAlignment.Center;
            this.olvApplyTime.Text = "报名时间";
            this.olvApplyTime.TextAlign = HorizontalAlignment.Center;
            this.olvApplyTime.Width = 140;
            // 
            // olvApplyStatus
            // 
            this.olvApplyStatus.AspectName = "AuditStutasStr";
            this.olvApplyStatus.CellPadding = null;
            this.olvApplyStatus.HeaderTextAlign = HorizontalAlignment.Center;
            this.olvApplyStatus.Text = "报名审核状态";
            this.olvApplyStatus.TextAlign = HorizontalAlignment.Center;
            this.olvApplyStatus.Width = 190;
            // 
            // olvOperate
            // 
            this.olvOperate.CellPadding = null;
            this.olvOperate.HeaderTextAlign = HorizontalAlignment.Center;
            this.olvOperate.Text = "操作";
            this.olvOperate.TextAlign = HorizontalAlignment.Center;
            this.olvOperate.Width = 100;
            // 
            // pnlUpload
            // 
            this.pnlUpload.BackColor = Color.FromArgb(69, 69, 69);
            this.pnlUpload.Controls.Add(this.label4);
            this.pnlUpload.Controls.Add(this.progressBarDownLoad);
            this.pnlUpload.Location = new Point(287, 300);
            this.pnlUpload.Name = "pnlUpload";
            this.pnlUpload.Size = new Size(460, 137);
            this.pnlUpload.TabIndex = 11;
            this.pnlUpload.Visible = false;
            // 
            // label4
            // 
            this.label4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label4.AutoEllipsis = true;
            this.label4.BackColor = Color.Transparent;
            this.label4.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label4.ForeColor = Color.White;
            this.label4.Location = new Point(21, 37);
            this.label4.Name = "label4";
            this.label4.Size = new Size(412, 24);
            this.label4.TabIndex = 23;
            this.label4.Text = "正在上传附件，提交报名信息....";
            // 
            // progressBarDownLoad
            // 
            this.progressBarDownLoad.ForeColor = Color.RoyalBlue;
            this.progressBarDownLoad.Location = new Point(24, 81);
            this.progressBarDownLoad.Name = "progressBarDownLoad";
            this.progressBarDownLoad.Size = new Size(409, 10);
            this.progressBarDownLoad.TabIndex = 22;
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = Color.White;
            this.pnlBottom.Controls.Add(this.pnlAction);
            this.pnlBottom.Controls.Add(this.pnlCACheck);
            this.pnlBottom.Controls.Add(this.pnlSignUpSummary);
            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.Location = new Point(0, 469);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Padding = new Padding(5, 0, 5, 0);
            this.pnlBottom.Size = new Size(951, 163);
            this.pnlBottom.TabIndex = 3;
            // 
            // pnlAction
            // 
            borderRenderStyle7.LineWidth = 1F;
            borderRenderStyle7.ShowBottomLine = false;
            borderRenderStyle7.ShowLeftLine = false;
            borderRenderStyle7.ShowRightLine = false;
            borderRenderStyle7.ShowTopLine = false;
            this.pnlAction.BorderRenderStyle = borderRenderStyle7;
            this.pnlAction.Controls.Add(this.cbAcceptAgreement);
            this.pnlAction.Controls.Add(this.lblAcceptAgreement);
            this.pnlAction.Controls.Add(this.btnClose);
            this.pnlAction.Controls.Add(this.btnApply);
            this.pnlAction.Controls.Add(this.btnCancel);
            this.pnlAction.Dock = DockStyle.Bottom;
            this.pnlAction.Location = new Point(5, 91);
            this.pnlAction.Name = "pnlAction";
            this.pnlAction.Size = new Size(941, 72);
            this.pnlAction.TabIndex = 119;
            // 
            // cbAcceptAgreement
            // 
            this.cbAcceptAgreement.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.cbAcceptAgreement.AutoSize = true;
            this.cbAcceptAgreement.BackColor = Color.Transparent;
            this.cbAcceptAgreement.Cursor = Cursors.Hand;
            this.cbAcceptAgreement.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.cbAcceptAgreement.ForeColor = Color.FromArgb(85, 85, 85);
            this.cbAcceptAgreement.Location = new Point(397, 3);
            this.cbAcceptAgreement.Name = "cbAcceptAgreement";
            this.cbAcceptAgreement.Size = new Size(56, 24);
            this.cbAcceptAgreement.TabIndex = 9;
            this.cbAcceptAgreement.Text = "接受";
            this.cbAcceptAgreement.UseVisualStyleBackColor = false;
            this.cbAcceptAgreement.CheckedChanged += new EventHandler(this.cbAcceptAgreement_CheckedChanged);
            // 
            // lblAcceptAgreement
            // 
            this.lblAcceptAgreement.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblAcceptAgreement.AutoSize = true;
            this.lblAcceptAgreement.BackColor = Color.Transparent;
            this.lblAcceptAgreement.Cursor = Cursors.Hand;
            this.lblAcceptAgreement.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblAcceptAgreement.ForeColor = Color.RoyalBlue;
            this.lblAcceptAgreement.Location = new Point(445, 3);
            this.lblAcceptAgreement.Name = "lblAcceptAgreement";
            this.lblAcceptAgreement.Size = new Size(93, 20);
            this.lblAcceptAgreement.TabIndex = 116;
            this.lblAcceptAgreement.Text = "《报名须知》";
            this.lblAcceptAgreement.Click += new EventHandler(this.lblAcceptAgreement_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnClose.BackColor = Color.DarkGray;
            this.btnClose.Cursor = Cursors.Hand;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Location = new Point(397, 31);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(112, 30);
            this.btnClose.TabIndex = 12;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Visible = false;
            this.btnClose.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnApply.BackColor = Color.DarkGray;
            this.btnApply.Cursor = Cursors.Hand;
            this.btnApply.Enabled = false;
            this.btnApply.FlatAppearance.BorderSize = 0;
            this.btnApply.FlatStyle = FlatStyle.Flat;
            this.btnApply.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnApply.ForeColor = Color.White;
            this.btnApply.Location = new Point(357, 31);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new Size(100, 30);
            this.btnApply.TabIndex = 10;
            this.btnApply.Text = "提交";
            this.btnApply.UseVisualStyleBackColor = false;
            this.btnApply.Click += new EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnCancel.BackColor = Color.DarkGray;
            this.btnCancel.Cursor = Cursors.Hand;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.Location = new Point(463, 31);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(100, 30);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // pnlCACheck
            // 
            this.pnlCACheck.BackColor = Color.White;
            this.pnlCACheck.BorderColor = Color.LightPink;
            this.pnlCACheck.BorderLineWidth = 1;
            this.pnlCACheck.Controls.Add(this.txtCAApplyCode);
            this.pnlCACheck.Controls.Add(this.lblCAApplying);
            this.pnlCACheck.Controls.Add(this.lblApplyCA);
            this.pnlCACheck.Controls.Add(this.lblNoCAHint);
            this.pnlCACheck.Controls.Add(this.lblNeedCAHint);
            this.pnlCACheck.Dock = DockStyle.Top;
            this.pnlCACheck.Location = new Point(5, 44);
            this.pnlCACheck.Name = "pnlCACheck";
            this.pnlCACheck.Padding = new Padding(6, 15, 6, 10);
            this.pnlCACheck.RoundBackColor = Color.FromArgb(253, 243, 243);
            this.pnlCACheck.RoundeStyle = PanelRound.RoundStyle.All;
            this.pnlCACheck.RoundPadding = new Padding(0, 6, 0, 0);
            this.pnlCACheck.Size = new Size(941, 44);
            this.pnlCACheck.TabIndex = 122;
            this.pnlCACheck.Visible = false;
            // 
            // txtCAApplyCode
            // 
            this.txtCAApplyCode.AllowReturn = false;
            this.txtCAApplyCode.BackColor = Color.FromArgb(253, 243, 243);
            textBoxBorderRenderStyle7.LineColor = Color.LightGray;
            textBoxBorderRenderStyle7.LineWidth = 1F;
            this.txtCAApplyCode.BorderRenderStyle = textBoxBorderRenderStyle7;
            this.txtCAApplyCode.BorderStyle = BorderStyle.None;
            this.txtCAApplyCode.ForeColor = Color.LightGray;
            this.txtCAApplyCode.Location = new Point(583, 13);
            this.txtCAApplyCode.MaxLength = 32;
            this.txtCAApplyCode.Multiline = true;
            this.txtCAApplyCode.Name = "txtCAApplyCode";
            this.txtCAApplyCode.Size = new Size(226, 26);
            this.txtCAApplyCode.TabIndex = 8;
            this.txtCAApplyCode.Text = "在此录入领取码";
            this.txtCAApplyCode.TextMargin = new Padding(1);
            this.txtCAApplyCode.WordWrap = false;
            this.txtCAApplyCode.TextChanged += new EventHandler(this.txtCAApplyCode_TextChanged);
            this.txtCAApplyCode.Leave += new EventHandler(this.txtCAApplyCode_Leave);
            this.txtCAApplyCode.MouseDown += new MouseEventHandler(this.txtCAApplyCode_MouseDown);
            // 
            // lblCAApplying
            // 
            this.lblCAApplying.AutoSize = true;
            this.lblCAApplying.BackColor = Color.Transparent;
            this.lblCAApplying.Dock = DockStyle.Left;
            this.lblCAApplying.Location = new Point(349, 15);
            this.lblCAApplying.Name = "lblCAApplying";
            this.lblCAApplying.Padding = new Padding(6, 0, 0, 0);
            this.lblCAApplying.Size = new Size(235, 20);
            this.lblCAApplying.TabIndex = 2;
            this.lblCAApplying.Text = "已办理CA还没有收到！CA领取码：";
            // 
            // lblApplyCA
            // 
            this.lblApplyCA.AutoSize = true;
            this.lblApplyCA.BackColor = Color.Transparent;
            this.lblApplyCA.Cursor = Cursors.Hand;
            this.lblApplyCA.Dock = DockStyle.Left;
            this.lblApplyCA.ForeColor = Color.RoyalBlue;
            this.lblApplyCA.Location = new Point(284, 15);
            this.lblApplyCA.Name = "lblApplyCA";
            this.lblApplyCA.Size = new Size(65, 20);
            this.lblApplyCA.TabIndex = 1;
            this.lblApplyCA.Text = "立即办理";
            this.lblApplyCA.Click += new EventHandler(this.lblApplyCA_Click);
            // 
            // lblNoCAHint
            // 
            this.lblNoCAHint.AutoSize = true;
            this.lblNoCAHint.BackColor = Color.Transparent;
            this.lblNoCAHint.Dock = DockStyle.Left;
            this.lblNoCAHint.Location = new Point(172, 15);
            this.lblNoCAHint.Name = "lblNoCAHint";
            this.lblNoCAHint.Size = new Size(112, 20);
            this.lblNoCAHint.TabIndex = 0;
            this.lblNoCAHint.Text = "还没有办理CA！";
            // 
            // lblNeedCAHint
            // 
            this.lblNeedCAHint.AutoSize = true;
            this.lblNeedCAHint.BackColor = Color.Transparent;
            this.lblNeedCAHint.Dock = DockStyle.Left;
            this.lblNeedCAHint.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(134)));
            this.lblNeedCAHint.ForeColor = Color.Red;
            this.lblNeedCAHint.Location = new Point(6, 15);
            this.lblNeedCAHint.Name = "lblNeedCAHint";
            this.lblNeedCAHint.Padding = new Padding(0, 0, 6, 0);
            this.lblNeedCAHint.Size = new Size(166, 19);
            this.lblNeedCAHint.TabIndex = 0;
            this.lblNeedCAHint.Text = "本项目需要插入CA报名!";
            // 
            // pnlSignUpSummary
            // 
            this.pnlSignUpSummary.BackColor = Color.White;
            this.pnlSignUpSummary.BorderColor = Color.Gold;
            this.pnlSignUpSummary.BorderLineWidth = 1;
            this.pnlSignUpSummary.Controls.Add(this.label16);
            this.pnlSignUpSummary.Controls.Add(this.label15);
            this.pnlSignUpSummary.Dock = DockStyle.Top;
            this.pnlSignUpSummary.Location = new Point(5, 0);
            this.pnlSignUpSummary.Name = "pnlSignUpSummary";
            this.pnlSignUpSummary.Padding = new Padding(6, 0, 0, 0);
            this.pnlSignUpSummary.RoundBackColor = Color.FromArgb(255, 255, 225);
            this.pnlSignUpSummary.RoundeStyle = PanelRound.RoundStyle.All;
            this.pnlSignUpSummary.RoundPadding = new Padding(0);
            this.pnlSignUpSummary.Size = new Size(941, 44);
            this.pnlSignUpSummary.TabIndex = 120;
            // 
            // label16
            // 
            this.label16.AutoEllipsis = true;
            this.label16.BackColor = Color.Transparent;
            this.label16.Dock = DockStyle.Fill;
            this.label16.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label16.ForeColor = Color.FromArgb(203, 152, 83);
            this.label16.Location = new Point(85, 0);
            this.label16.Name = "label16";
            this.label16.Size = new Size(856, 44);
            this.label16.TabIndex = 120;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = Color.Transparent;
            this.label15.Dock = DockStyle.Left;
            this.label15.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label15.ForeColor = Color.FromArgb(203, 152, 83);
            this.label15.Location = new Point(6, 0);
            this.label15.Name = "label15";
            this.label15.Size = new Size(79, 20);
            this.label15.TabIndex = 118;
            this.label15.Text = "报名说明：";
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.panelApplyInfo);
            this.pnlMain.Controls.Add(this.panel2);
            this.pnlMain.Controls.Add(this.panel4);
            this.pnlMain.Controls.Add(this.pnlBottom);
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new Point(0, 70);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(951, 632);
            this.pnlMain.TabIndex = 4;
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.White;
            this.panel2.Controls.Add(this.panelEx6);
            this.panel2.Controls.Add(this.panelEx5);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 144);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(951, 86);
            this.panel2.TabIndex = 6;
            this.panel2.Visible = false;
            // 
            // panelEx6
            // 
            borderRenderStyle8.LineColor = Color.LightGray;
            borderRenderStyle8.LineWidth = 0F;
            borderRenderStyle8.ShowTopLine = false;
            this.panelEx6.BorderRenderStyle = borderRenderStyle8;
            this.panelEx6.Controls.Add(this.panelEx7);
            this.panelEx6.Controls.Add(this.flowLayoutPanelComboFile);
            this.panelEx6.Cursor = Cursors.Arrow;
            this.panelEx6.Dock = DockStyle.Fill;
            this.panelEx6.Location = new Point(0, 45);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Padding = new Padding(1);
            this.panelEx6.Size = new Size(951, 41);
            this.panelEx6.TabIndex = 61;
            // 
            // panelEx7
            // 
            borderRenderStyle9.LineColor = Color.FromArgb(0, 137, 229);
            borderRenderStyle9.LineWidth = 1F;
            this.panelEx7.BorderRenderStyle = borderRenderStyle9;
            this.panelEx7.Controls.Add(this.labComboFile);
            this.panelEx7.Controls.Add(this.picComboAttachment);
            this.panelEx7.Cursor = Cursors.Hand;
            this.panelEx7.Location = new Point(30, 10);
            this.panelEx7.Name = "panelEx7";
            this.panelEx7.Size = new Size(178, 25);
            this.panelEx7.TabIndex = 62;
            // 
            // labComboFile
            // 
            this.labComboFile.AutoSize = true;
            this.labComboFile.Cursor = Cursors.Hand;
            this.labComboFile.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labComboFile.ForeColor = Color.FromArgb(50, 119, 232);
            this.labComboFile.Location = new Point(24, 2);
            this.labComboFile.Margin = new Padding(0);
            this.labComboFile.Name = "labComboFile";
            this.labComboFile.Size = new Size(149, 20);
            this.labComboFile.TabIndex = 56;
            this.labComboFile.Text = "联合体报名协议扫描件";
            this.labComboFile.Click += new EventHandler(this.picComboAttachment_Click);
            // 
            // picComboAttachment
            // 
            this.picComboAttachment.Cursor = Cursors.Hand;
            this.picComboAttachment.Image = ((Image)(resources.GetObject("picComboAttachment.Image")));
            this.picComboAttachment.Location = new Point(7, 4);
            this.picComboAttachment.Name = "picComboAttachment";
            this.picComboAttachment.Size = new Size(17, 17);
            this.picComboAttachment.TabIndex = 57;
            this.picComboAttachment.TabStop = false;
            this.picComboAttachment.Click += new EventHandler(this.picComboAttachment_Click);
            // 
            // flowLayoutPanelComboFile
            // 
            this.flowLayoutPanelComboFile.AutoScroll = true;
            this.flowLayoutPanelComboFile.BackColor = Color.White;
            this.flowLayoutPanelComboFile.Dock = DockStyle.Right;
            this.flowLayoutPanelComboFile.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.flowLayoutPanelComboFile.Location = new Point(213, 1);
            this.flowLayoutPanelComboFile.Name = "flowLayoutPanelComboFile";
            this.flowLayoutPanelComboFile.Padding = new Padding(10, 10, 0, 0);
            this.flowLayoutPanelComboFile.Size = new Size(737, 39);
            this.flowLayoutPanelComboFile.TabIndex = 62;
            // 
            // panelEx5
            // 
            this.panelEx5.BackColor = Color.White;
            borderRenderStyle10.LineColor = Color.LightGray;
            borderRenderStyle10.LineWidth = 1F;
            borderRenderStyle10.ShowLeftLine = false;
            borderRenderStyle10.ShowRightLine = false;
            this.panelEx5.BorderRenderStyle = borderRenderStyle10;
            this.panelEx5.Controls.Add(this.flowLayoutPanelCombo);
            this.panelEx5.Controls.Add(this.addCombo);
            this.panelEx5.Controls.Add(this.radioBtnComboYes);
            this.panelEx5.Controls.Add(this.radioBtnComboNo);
            this.panelEx5.Controls.Add(this.label5);
            this.panelEx5.Dock = DockStyle.Top;
            this.panelEx5.Location = new Point(0, 0);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Padding = new Padding(1);
            this.panelEx5.Size = new Size(951, 45);
            this.panelEx5.TabIndex = 2;
            // 
            // flowLayoutPanelCombo
            // 
            this.flowLayoutPanelCombo.AutoScroll = true;
            this.flowLayoutPanelCombo.BackColor = Color.White;
            this.flowLayoutPanelCombo.Dock = DockStyle.Right;
            this.flowLayoutPanelCombo.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.flowLayoutPanelCombo.Location = new Point(346, 1);
            this.flowLayoutPanelCombo.Margin = new Padding(0);
            this.flowLayoutPanelCombo.Name = "flowLayoutPanelCombo";
            this.flowLayoutPanelCombo.Size = new Size(604, 43);
            this.flowLayoutPanelCombo.TabIndex = 60;
            // 
            // addCombo
            // 
            this.addCombo.BackColor = Color.FromArgb(14, 108, 201);
            this.addCombo.Cursor = Cursors.Hand;
            this.addCombo.FlatAppearance.BorderSize = 0;
            this.addCombo.FlatStyle = FlatStyle.Flat;
            this.addCombo.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.addCombo.ForeColor = Color.White;
            this.addCombo.Location = new Point(225, 11);
            this.addCombo.Name = "addCombo";
            this.addCombo.Size = new Size(107, 26);
            this.addCombo.TabIndex = 49;
            this.addCombo.Text = "新增联合体";
            this.addCombo.UseVisualStyleBackColor = false;
            this.addCombo.Click += new EventHandler(this.addCombo_Click);
            // 
            // radioBtnComboYes
            // 
            this.radioBtnComboYes.AutoSize = true;
            this.radioBtnComboYes.Checked = true;
            this.radioBtnComboYes.Location = new Point(130, 9);
            this.radioBtnComboYes.Name = "radioBtnComboYes";
            this.radioBtnComboYes.Size = new Size(41, 24);
            this.radioBtnComboYes.TabIndex = 48;
            this.radioBtnComboYes.TabStop = true;
            this.radioBtnComboYes.Text = "是";
            this.radioBtnComboYes.UseVisualStyleBackColor = true;
            this.radioBtnComboYes.CheckedChanged += new EventHandler(this.radioBtnComboYes_CheckedChanged);
            // 
            // radioBtnComboNo
            // 
            this.radioBtnComboNo.AutoSize = true;
            this.radioBtnComboNo.Location = new Point(177, 9);
            this.radioBtnComboNo.Name = "radioBtnComboNo";
            this.radioBtnComboNo.Size = new Size(41, 24);
            this.radioBtnComboNo.TabIndex = 48;
            this.radioBtnComboNo.Text = "否";
            this.radioBtnComboNo.UseVisualStyleBackColor = true;
            this.radioBtnComboNo.CheckedChanged += new EventHandler(this.radioBtnComboNo_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = Color.Transparent;
            this.label5.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.label5.ForeColor = Color.FromArgb(68, 68, 68);
            this.label5.Location = new Point(16, 12);
            this.label5.Name = "label5";
            this.label5.Size = new Size(107, 19);
            this.label5.TabIndex = 47;
            this.label5.Text = "是否联合体报名";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.pnlPackInfo);
            this.panel4.Dock = DockStyle.Top;
            this.panel4.Location = new Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(951, 144);
            this.panel4.TabIndex = 0;
            // 
            // pnlPackInfo
            // 
            this.pnlPackInfo.Controls.Add(this.pnlPackList);
            this.pnlPackInfo.Controls.Add(this.panel1);
            this.pnlPackInfo.Dock = DockStyle.Fill;
            this.pnlPackInfo.Font = new Font("微软雅黑", 10F);
            this.pnlPackInfo.Location = new Point(0, 0);
            this.pnlPackInfo.Name = "pnlPackInfo";
            this.pnlPackInfo.Size = new Size(951, 144);
            this.pnlPackInfo.TabIndex = 5;
            // 
            // pnlPackList
            // 
            this.pnlPackList.AutoScroll = true;
            this.pnlPackList.AutoSize = true;
            this.pnlPackList.BackColor = Color.White;
            this.pnlPackList.Dock = DockStyle.Fill;
            this.pnlPackList.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.pnlPackList.Location = new Point(0, 35);
            this.pnlPackList.Name = "pnlPackList";
            this.pnlPackList.Padding = new Padding(40, 0, 0, 0);
            this.pnlPackList.Size = new Size(951, 109);
            this.pnlPackList.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.White;
            borderRenderStyle11.LineColor = Color.LightGray;
            borderRenderStyle11.LineWidth = 1F;
            borderRenderStyle11.ShowLeftLine = false;
            borderRenderStyle11.ShowRightLine = false;
            borderRenderStyle11.ShowTopLine = false;
            this.panel1.BorderRenderStyle = borderRenderStyle11;
            this.panel1.Controls.Add(this.lblPackCount);
            this.panel1.Controls.Add(this.lblPackInfo);
            this.panel1.Controls.Add(this.cbSelectAll);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(951, 35);
            this.panel1.TabIndex = 1;
            // 
            // lblPackCount
            // 
            this.lblPackCount.AutoSize = true;
            this.lblPackCount.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblPackCount.Location = new Point(153, 7);
            this.lblPackCount.Name = "lblPackCount";
            this.lblPackCount.Size = new Size(79, 20);
            this.lblPackCount.TabIndex = 48;
            this.lblPackCount.Text = "( 共 10 包 )";
            this.lblPackCount.Visible = false;
            // 
            // lblPackInfo
            // 
            this.lblPackInfo.AutoSize = true;
            this.lblPackInfo.BackColor = Color.Transparent;
            this.lblPackInfo.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblPackInfo.ForeColor = Color.FromArgb(68, 68, 68);
            this.lblPackInfo.Location = new Point(15, 7);
            this.lblPackInfo.Name = "lblPackInfo";
            this.lblPackInfo.Size = new Size(65, 19);
            this.lblPackInfo.TabIndex = 47;
            this.lblPackInfo.Text = "分包信息";
            // 
            // cbSelectAll
            // 
            this.cbSelectAll.AutoSize = true;
            this.cbSelectAll.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.cbSelectAll.ForeColor = Color.FromArgb(0, 137, 229);
            this.cbSelectAll.Location = new Point(87, 6);
            this.cbSelectAll.Name = "cbSelectAll";
            this.cbSelectAll.Size = new Size(56, 23);
            this.cbSelectAll.TabIndex = 0;
            this.cbSelectAll.Text = "全选";
            this.cbSelectAll.UseVisualStyleBackColor = true;
            this.cbSelectAll.CheckedChanged += new EventHandler(this.cbSelectAll_CheckedChanged);
            // 
            // cmsAuditOption
            // 
            this.cmsAuditOption.Items.AddRange(new ToolStripItem[] {
            this.cmsAuditOptinItem});
            this.cmsAuditOption.Name = "cmsOfDateRange";
            this.cmsAuditOption.Size = new Size(437, 26);
            // 
            // cmsAuditOptinItem
            // 
            this.cmsAuditOptinItem.Name = "cmsAuditOptinItem";
            this.cmsAuditOptinItem.Size = new Size(436, 22);
            this.cmsAuditOptinItem.Text = "附件中上传的文件跟报名要求里的附件不一致，请重新上传报名附件";
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 10000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            // 
            // FrmMELREMEXApply
            // 
            this.AutoSize = true;
            this.ClientSize = new Size(953, 734);
            this.Controls.Add(this.panelApplyDetail);
            this.Controls.Add(this.pnlUpload);
            this.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmMELREMEXApply";
            this.ShowInTaskbar = false;
            this.Text = "报名";
            this.FormClosing += new FormClosingEventHandler(this.FrmComboApply_FormClosing);
            this.Load += new EventHandler(this.FrmApply_Load);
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
            ((ISupportInitialize)this.picAttachment).EndInit();
            this.panelApplyDetail.ResumeLayout(false);
            ((ISupportInitialize)this.olvApplyInfo).EndInit();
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
            ((ISupportInitialize)this.picComboAttachment).EndInit();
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
    }
}
