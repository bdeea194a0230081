/*
 * Builds the form's docked panels (pack list, consortium choice, contact fields, attachment
 * upload, action buttons) and wires control events to handlers elsewhere in the class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Comm.Controls.VCL;
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using ObjectListViewEx;
using WELRITEC.HttpWebRequestUtils;
using System.Drawing.Imaging;

namespace WELRITEC.ApplyV2
{
    public partial class FrmPRIRILORApply : FrmTemplate
    {
        /// <summary>
        /// Containers suspend layout before children are added and resume at the end, so docking is
        /// computed once.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle1 = new Comm.Controls.VCL.TTextBoxBorderRenderStyle();
            Comm.Controls.VCL.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle2 = new Comm.Controls.VCL.TTextBoxBorderRenderStyle();
            Comm.Controls.VCL.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle3 = new Comm.Controls.VCL.TTextBoxBorderRenderStyle();
            Comm.Controls.VCL.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle4 = new Comm.Controls.VCL.TTextBoxBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle9 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle13 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPRIRILORApply));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle18 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle19 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle20 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle25 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle26 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle27 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlProjectName = new Comm.Controls.VCL.PanelEx();
            lblShowApplyInfo = new System.Windows.Forms.Button();
            labUpdateApply = new System.Windows.Forms.Button();
            this.pnlPrjApplyStutas = new System.Windows.Forms.Panel();
            lblAuditOption = new System.Windows.Forms.Label();
            this.lblApplyStatus = new System.Windows.Forms.Label();
            this.lblApplyState = new System.Windows.Forms.Label();
            this.lblApplyTime = new System.Windows.Forms.Label();
            this.lblApplyEndTime = new System.Windows.Forms.Label();
            this.lblPrjcode = new System.Windows.Forms.Label();
            this.lblProjectId = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.panelApplyInfo = new System.Windows.Forms.Panel();
            this.pnlApplyInfoTop = new Comm.Controls.VCL.PanelEx();
            this.lblPackCurrent = new System.Windows.Forms.Label();
            this.lblApplyInfo = new System.Windows.Forms.Label();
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
            this.label1 = new System.Windows.Forms.Label();
            this.lblMsg = new System.Windows.Forms.Label();
            this.lblApplyPowerOfAttorney = new System.Windows.Forms.Label();
            this.lblPowerOfAttorney = new System.Windows.Forms.Label();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.lblAttachment = new System.Windows.Forms.Label();
            this.picAttachment = new System.Windows.Forms.PictureBox();
            this.panelApplyDetail = new Comm.Controls.VCL.PanelEx();
            olvApplyInfo = new ObjectListViewEx.FastObjectListView();
            olvNumber = new ObjectListViewEx.OLVColumn();
            olvLinker = new ObjectListViewEx.OLVColumn();
            olvPackName = new ObjectListViewEx.OLVColumn();
            olvAuditOpinion = new ObjectListViewEx.OLVColumn();
            olvApplyTime = new ObjectListViewEx.OLVColumn();
            olvApplyStatus = new ObjectListViewEx.OLVColumn();
            olvOperate = new ObjectListViewEx.OLVColumn();
            this.pnlUpload = new System.Windows.Forms.Panel();
            this.lblUploading = new System.Windows.Forms.Label();
            this.progressBarDownLoad = new System.Windows.Forms.ProgressBar();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.pnlAction = new Comm.Controls.VCL.PanelEx();
            this.cbAcceptAgreement = new System.Windows.Forms.CheckBox();
            this.lblAcceptAgreement = new System.Windows.Forms.Label();
            btnClose = new System.Windows.Forms.Button();
            btnApply = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            this.pnlSignUpSummary = new Comm.Controls.VCL.PanelRound();
            this.label16 = new System.Windows.Forms.Label();
            this.lblApplyExplain = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelEx6 = new Comm.Controls.VCL.PanelEx();
            this.panelEx7 = new Comm.Controls.VCL.PanelEx();
            this.lblComboFile = new System.Windows.Forms.Label();
            this.picComboAttachment = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanelComboFile = new System.Windows.Forms.FlowLayoutPanel();
            this.panelEx5 = new Comm.Controls.VCL.PanelEx();
            this.flowLayoutPanelCombo = new System.Windows.Forms.FlowLayoutPanel();
            this.addCombo = new System.Windows.Forms.Button();
            this.radioBtnComboYes = new System.Windows.Forms.RadioButton();
            this.radioBtnComboNo = new System.Windows.Forms.RadioButton();
            this.lblIsComboApply = new System.Windows.Forms.Label();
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
            ((System.ComponentModel.ISupportInitialize)(olvApplyInfo)).BeginInit();
            this.pnlUpload.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlAction.SuspendLayout();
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
            this.panelEx1.Size = new System.Drawing.Size(951, 671);
            // 
            // pnlProjectName
            // 
            this.pnlProjectName.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlProjectName.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlProjectName.Controls.Add(lblShowApplyInfo);
            this.pnlProjectName.Controls.Add(labUpdateApply);
            this.pnlProjectName.Controls.Add(this.pnlPrjApplyStutas);
            this.pnlProjectName.Controls.Add(this.lblApplyTime);
            this.pnlProjectName.Controls.Add(this.lblApplyEndTime);
            this.pnlProjectName.Controls.Add(this.lblPrjcode);
            this.pnlProjectName.Controls.Add(this.lblProjectId);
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
            lblShowApplyInfo.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            lblShowApplyInfo.BackgroundImage = WELRITEC.ApplyV2.Properties.Resources.rBtnPic;
            lblShowApplyInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            lblShowApplyInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            lblShowApplyInfo.FlatAppearance.BorderSize = 0;
            lblShowApplyInfo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            lblShowApplyInfo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            lblShowApplyInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            lblShowApplyInfo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            lblShowApplyInfo.ForeColor = System.Drawing.Color.White;
            lblShowApplyInfo.Location = new System.Drawing.Point(845, 38);
            lblShowApplyInfo.Name = "lblShowApplyInfo";
            lblShowApplyInfo.Size = new System.Drawing.Size(100, 27);
            lblShowApplyInfo.TabIndex = 61;
            lblShowApplyInfo.Text = "查看报名情况";
            lblShowApplyInfo.UseVisualStyleBackColor = false;
            lblShowApplyInfo.Visible = false;
            lblShowApplyInfo.Click += new System.EventHandler(this.lblShowApplyInfo_Click);
            // 
            // labUpdateApply
            // 
            labUpdateApply.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            labUpdateApply.BackgroundImage = WELRITEC.ApplyV2.Properties.Resources.rBtnPic;
            labUpdateApply.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            labUpdateApply.Cursor = System.Windows.Forms.Cursors.Hand;
            labUpdateApply.FlatAppearance.BorderSize = 0;
            labUpdateApply.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            labUpdateApply.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            labUpdateApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            labUpdateApply.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            labUpdateApply.ForeColor = System.Drawing.Color.White;
            labUpdateApply.Location = new System.Drawing.Point(845, 38);
            labUpdateApply.Name = "labUpdateApply";
            labUpdateApply.Size = new System.Drawing.Size(100, 27);
            labUpdateApply.TabIndex = 60;
            labUpdateApply.Text = "修改报名";
            labUpdateApply.UseVisualStyleBackColor = false;
            labUpdateApply.Visible = false;
            labUpdateApply.Click += new System.EventHandler(this.labUpdateApply_Click);
            // 
            // pnlPrjApplyStutas
            // 
            this.pnlPrjApplyStutas.Controls.Add(lblAuditOption);
            this.pnlPrjApplyStutas.Controls.Add(this.lblApplyStatus);
            this.pnlPrjApplyStutas.Controls.Add(this.lblApplyState);
            this.pnlPrjApplyStutas.Location = new System.Drawing.Point(474, 37);
            this.pnlPrjApplyStutas.Name = "pnlPrjApplyStutas";
            this.pnlPrjApplyStutas.Size = new System.Drawing.Size(263, 28);
            this.pnlPrjApplyStutas.TabIndex = 56;
            this.pnlPrjApplyStutas.Visible = false;
            // 
            // lblAuditOption
            // 
            lblAuditOption.AutoEllipsis = true;
            lblAuditOption.Cursor = System.Windows.Forms.Cursors.Hand;
            lblAuditOption.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblAuditOption.ForeColor = System.Drawing.Color.White;
            lblAuditOption.Location = new System.Drawing.Point(185, 5);
            lblAuditOption.Margin = new System.Windows.Forms.Padding(0);
            lblAuditOption.Name = "lblAuditOption";
            lblAuditOption.Size = new System.Drawing.Size(77, 19);
            lblAuditOption.TabIndex = 59;
            lblAuditOption.Text = "审核意见：";
            lblAuditOption.Visible = false;
            lblAuditOption.Click += new System.EventHandler(this.lblAuditOption_Click);
            lblAuditOption.MouseEnter += new System.EventHandler(this.lblAuditOption_MouseEnter);
            lblAuditOption.MouseLeave += new System.EventHandler(this.lblAuditOption_MouseLeave);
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
            // lblApplyState
            // 
            this.lblApplyState.AutoSize = true;
            this.lblApplyState.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblApplyState.ForeColor = System.Drawing.Color.White;
            this.lblApplyState.Location = new System.Drawing.Point(9, 4);
            this.lblApplyState.Name = "lblApplyState";
            this.lblApplyState.Size = new System.Drawing.Size(79, 20);
            this.lblApplyState.TabIndex = 56;
            this.lblApplyState.Text = "报名状态：";
            this.lblApplyState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            // lblApplyEndTime
            // 
            this.lblApplyEndTime.AutoSize = true;
            this.lblApplyEndTime.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblApplyEndTime.ForeColor = System.Drawing.Color.White;
            this.lblApplyEndTime.Location = new System.Drawing.Point(252, 42);
            this.lblApplyEndTime.Name = "lblApplyEndTime";
            this.lblApplyEndTime.Size = new System.Drawing.Size(107, 20);
            this.lblApplyEndTime.TabIndex = 52;
            this.lblApplyEndTime.Text = "报名截止时间：";
            this.lblApplyEndTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            // lblProjectId
            // 
            this.lblProjectId.AutoSize = true;
            this.lblProjectId.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblProjectId.ForeColor = System.Drawing.Color.White;
            this.lblProjectId.Location = new System.Drawing.Point(15, 42);
            this.lblProjectId.Name = "lblProjectId";
            this.lblProjectId.Size = new System.Drawing.Size(79, 20);
            this.lblProjectId.TabIndex = 50;
            this.lblProjectId.Text = "项目编号：";
            this.lblProjectId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.lblName.Text = "示例采购项目名称";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelApplyInfo
            // 
            this.panelApplyInfo.BackColor = System.Drawing.Color.White;
            this.panelApplyInfo.Controls.Add(this.pnlApplyInfoTop);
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
            this.panelApplyInfo.Size = new System.Drawing.Size(951, 249);
            this.panelApplyInfo.TabIndex = 2;
            // 
            // pnlApplyInfoTop
            // 
            this.pnlApplyInfoTop.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlApplyInfoTop.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlApplyInfoTop.Controls.Add(this.lblPackCurrent);
            this.pnlApplyInfoTop.Controls.Add(this.lblApplyInfo);
            this.pnlApplyInfoTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlApplyInfoTop.Location = new System.Drawing.Point(0, 0);
            this.pnlApplyInfoTop.Name = "pnlApplyInfoTop";
            this.pnlApplyInfoTop.Size = new System.Drawing.Size(951, 35);
            this.pnlApplyInfoTop.TabIndex = 53;
            // 
            // lblPackCurrent
            // 
            this.lblPackCurrent.AutoEllipsis = true;
            this.lblPackCurrent.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPackCurrent.ForeColor = System.Drawing.Color.Red;
            this.lblPackCurrent.Location = new System.Drawing.Point(86, 8);
            this.lblPackCurrent.Name = "lblPackCurrent";
            this.lblPackCurrent.Size = new System.Drawing.Size(856, 20);
            this.lblPackCurrent.TabIndex = 51;
            this.lblPackCurrent.Text = "当前标段（）";
            this.lblPackCurrent.Visible = false;
            // 
            // lblApplyInfo
            // 
            this.lblApplyInfo.AutoSize = true;
            this.lblApplyInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblApplyInfo.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblApplyInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.lblApplyInfo.Location = new System.Drawing.Point(15, 8);
            this.lblApplyInfo.Name = "lblApplyInfo";
            this.lblApplyInfo.Size = new System.Drawing.Size(65, 19);
            this.lblApplyInfo.TabIndex = 50;
            this.lblApplyInfo.Text = "报名信息";
            // 
            // lblIDHint
            // 
            this.lblIDHint.AutoSize = true;
            this.lblIDHint.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblIDHint.ForeColor = System.Drawing.Color.Red;
            this.lblIDHint.Location = new System.Drawing.Point(800, 61);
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
            this.lblMailHint.Location = new System.Drawing.Point(801, 105);
            this.lblMailHint.Name = "lblMailHint";
            this.lblMailHint.Size = new System.Drawing.Size(32, 17);
            this.lblMailHint.TabIndex = 41;
            this.lblMailHint.Text = "提示";
            this.lblMailHint.Visible = false;
            // 
            // txtID
            // 
            this.txtID.AllowReturn = false;
            tTextBoxBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tTextBoxBorderRenderStyle1.LineWidth = 1F;
            this.txtID.BorderRenderStyle = tTextBoxBorderRenderStyle1;
            this.txtID.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtID.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtID.Location = new System.Drawing.Point(549, 55);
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
            this.lblIDCard.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblIDCard.Location = new System.Drawing.Point(481, 58);
            this.lblIDCard.Name = "lblIDCard";
            this.lblIDCard.Size = new System.Drawing.Size(65, 20);
            this.lblIDCard.TabIndex = 39;
            this.lblIDCard.Text = "身份证号";
            this.lblIDCard.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMail
            // 
            this.lblMail.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMail.Location = new System.Drawing.Point(487, 104);
            this.lblMail.Name = "lblMail";
            this.lblMail.Size = new System.Drawing.Size(59, 20);
            this.lblMail.TabIndex = 38;
            this.lblMail.Text = "邮箱";
            this.lblMail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMail
            // 
            this.txtMail.AllowReturn = false;
            tTextBoxBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tTextBoxBorderRenderStyle2.LineWidth = 1F;
            this.txtMail.BorderRenderStyle = tTextBoxBorderRenderStyle2;
            this.txtMail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMail.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtMail.Location = new System.Drawing.Point(550, 101);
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
            this.lblIDStar.Location = new System.Drawing.Point(782, 61);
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
            this.lblLinkTelStar.Location = new System.Drawing.Point(336, 106);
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
            this.lblLinkTelHint.Location = new System.Drawing.Point(355, 106);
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
            this.lblLinkHint.Location = new System.Drawing.Point(355, 60);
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
            this.txtTel.Location = new System.Drawing.Point(103, 101);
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
            this.lbltel.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbltel.Location = new System.Drawing.Point(14, 104);
            this.lbltel.Name = "lbltel";
            this.lbltel.Size = new System.Drawing.Size(86, 20);
            this.lbltel.TabIndex = 31;
            this.lbltel.Text = "手机号码";
            this.lbltel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLinkman
            // 
            this.lblLinkman.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLinkman.Location = new System.Drawing.Point(14, 58);
            this.lblLinkman.Name = "lblLinkman";
            this.lblLinkman.Size = new System.Drawing.Size(86, 20);
            this.lblLinkman.TabIndex = 30;
            this.lblLinkman.Text = "联系人";
            this.lblLinkman.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtlink
            // 
            this.txtlink.AllowReturn = false;
            tTextBoxBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tTextBoxBorderRenderStyle4.LineWidth = 1F;
            this.txtlink.BorderRenderStyle = tTextBoxBorderRenderStyle4;
            this.txtlink.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtlink.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtlink.Location = new System.Drawing.Point(104, 55);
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
            this.lblMailStar.Location = new System.Drawing.Point(783, 106);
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
            this.lblLinkStart.Location = new System.Drawing.Point(337, 61);
            this.lblLinkStart.Name = "lblLinkStart";
            this.lblLinkStart.Size = new System.Drawing.Size(13, 16);
            this.lblLinkStart.TabIndex = 27;
            this.lblLinkStart.Text = "*";
            // 
            // pnlAttachment
            // 
            this.pnlAttachment.Controls.Add(this.panelEx2);
            this.pnlAttachment.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAttachment.Location = new System.Drawing.Point(0, 168);
            this.pnlAttachment.Name = "pnlAttachment";
            this.pnlAttachment.Size = new System.Drawing.Size(951, 81);
            this.pnlAttachment.TabIndex = 47;
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            tBorderRenderStyle7.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle7;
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
            tBorderRenderStyle9.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle9.LineWidth = 1F;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowRightLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle9;
            this.panelEx4.Controls.Add(this.label1);
            this.panelEx4.Controls.Add(this.lblMsg);
            this.panelEx4.Controls.Add(this.lblApplyPowerOfAttorney);
            this.panelEx4.Controls.Add(this.lblPowerOfAttorney);
            this.panelEx4.Controls.Add(this.panelEx3);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx4.Location = new System.Drawing.Point(0, 0);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(951, 35);
            this.panelEx4.TabIndex = 61;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(5, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(13, 16);
            this.label1.TabIndex = 119;
            this.label1.Text = "*";
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMsg.ForeColor = System.Drawing.Color.Red;
            this.lblMsg.Location = new System.Drawing.Point(187, 10);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(119, 17);
            this.lblMsg.TabIndex = 118;
            this.lblMsg.Text = "请上传docx,pdf格式";
            // 
            // lblApplyPowerOfAttorney
            // 
            this.lblApplyPowerOfAttorney.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblApplyPowerOfAttorney.AutoSize = true;
            this.lblApplyPowerOfAttorney.BackColor = System.Drawing.Color.Transparent;
            this.lblApplyPowerOfAttorney.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblApplyPowerOfAttorney.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblApplyPowerOfAttorney.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblApplyPowerOfAttorney.Location = new System.Drawing.Point(397, 9);
            this.lblApplyPowerOfAttorney.Name = "lblApplyPowerOfAttorney";
            this.lblApplyPowerOfAttorney.Size = new System.Drawing.Size(177, 20);
            this.lblApplyPowerOfAttorney.TabIndex = 117;
            this.lblApplyPowerOfAttorney.Text = "法定代表人授权委托书模板";
            this.lblApplyPowerOfAttorney.Click += new System.EventHandler(this.lblApplyPowerOfAttorney_Click);
            // 
            // lblPowerOfAttorney
            // 
            this.lblPowerOfAttorney.AutoSize = true;
            this.lblPowerOfAttorney.BackColor = System.Drawing.Color.Transparent;
            this.lblPowerOfAttorney.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblPowerOfAttorney.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.lblPowerOfAttorney.Location = new System.Drawing.Point(15, 8);
            this.lblPowerOfAttorney.Name = "lblPowerOfAttorney";
            this.lblPowerOfAttorney.Size = new System.Drawing.Size(79, 19);
            this.lblPowerOfAttorney.TabIndex = 52;
            this.lblPowerOfAttorney.Text = "授权委托书";
            // 
            // panelEx3
            // 
            tBorderRenderStyle13.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(137)))), ((int)(((byte)(229)))));
            tBorderRenderStyle13.LineWidth = 1F;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle13;
            this.panelEx3.Controls.Add(this.lblAttachment);
            this.panelEx3.Controls.Add(this.picAttachment);
            this.panelEx3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelEx3.Location = new System.Drawing.Point(106, 5);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(81, 25);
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
            this.lblAttachment.Size = new System.Drawing.Size(37, 20);
            this.lblAttachment.TabIndex = 7;
            this.lblAttachment.Text = "浏览";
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
            tBorderRenderStyle18.LineWidth = 1F;
            tBorderRenderStyle18.ShowBottomLine = false;
            tBorderRenderStyle18.ShowLeftLine = false;
            tBorderRenderStyle18.ShowRightLine = false;
            tBorderRenderStyle18.ShowTopLine = false;
            this.panelApplyDetail.BorderRenderStyle = tBorderRenderStyle18;
            this.panelApplyDetail.Controls.Add(olvApplyInfo);
            this.panelApplyDetail.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelApplyDetail.Location = new System.Drawing.Point(805, 185);
            this.panelApplyDetail.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.panelApplyDetail.Name = "panelApplyDetail";
            this.panelApplyDetail.Size = new System.Drawing.Size(127, 94);
            this.panelApplyDetail.TabIndex = 59;
            this.panelApplyDetail.Visible = false;
            // 
            // olvApplyInfo
            // 
            this.olvApplyInfo.AllColumns.Add(olvNumber);
            this.olvApplyInfo.AllColumns.Add(olvLinker);
            this.olvApplyInfo.AllColumns.Add(olvPackName);
            this.olvApplyInfo.AllColumns.Add(olvAuditOpinion);
            this.olvApplyInfo.AllColumns.Add(olvApplyTime);
            this.olvApplyInfo.AllColumns.Add(olvApplyStatus);
            this.olvApplyInfo.AllColumns.Add(olvOperate);
            this.olvApplyInfo.AllowSelectNullItem = false;
            this.olvApplyInfo.BackColor = System.Drawing.Color.White;
            this.olvApplyInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvApplyInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            olvNumber,
            olvPackName,
            olvLinker,
            olvApplyTime,
            olvApplyStatus,
            olvAuditOpinion,
            olvOperate});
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
            this.olvApplyInfo.Size = new System.Drawing.Size(127, 94);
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
            olvNumber.AspectName = "Xh";
            olvNumber.CellPadding = null;
            olvNumber.Text = "";
            olvNumber.Width = 30;
            // 
            // olvLinker
            // 
            olvLinker.AspectName = "Linker";
            olvLinker.CellPadding = null;
            olvLinker.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            olvLinker.IsTileViewColumn = true;
            olvLinker.Text = "联系人";
            olvLinker.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            olvLinker.Width = 100;
            // 
            // olvPackName
            // 
            olvPackName.AspectName = "PackName";
            olvPackName.CellPadding = null;
            olvPackName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            olvPackName.Text = "标段名称";
            olvPackName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            olvPackName.Width = 170;
            // 
            // olvAuditOpinion
            // 
            olvAuditOpinion.AspectName = "AuditOpinion";
            olvAuditOpinion.CellPadding = null;
            olvAuditOpinion.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            olvAuditOpinion.Text = "审核意见";
            olvAuditOpinion.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            olvAuditOpinion.Width = 190;
            // 
            // olvApplyTime
            // 
            olvApplyTime.AspectName = "ApplyTime";
            olvApplyTime.CellPadding = null;
            olvApplyTime.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            olvApplyTime.Text = "报名时间";
            olvApplyTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            olvApplyTime.Width = 140;
            // 
            // olvApplyStatus
            // 
            olvApplyStatus.AspectName = "AuditStutasStr";
            olvApplyStatus.CellPadding = null;
            olvApplyStatus.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            olvApplyStatus.Text = "报名审核状态";
            olvApplyStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            olvApplyStatus.Width = 190;
            // 
            // olvOperate
            // 
            olvOperate.AspectName = "olvOperate";
            olvOperate.CellPadding = null;
            olvOperate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            olvOperate.Text = "操作";
            olvOperate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            olvOperate.Width = 100;
            // 
            // pnlUpload
            // 
            this.pnlUpload.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.pnlUpload.Controls.Add(this.lblUploading);
            this.pnlUpload.Controls.Add(this.progressBarDownLoad);
            this.pnlUpload.Location = new System.Drawing.Point(287, 350);
            this.pnlUpload.Name = "pnlUpload";
            this.pnlUpload.Size = new System.Drawing.Size(460, 137);
            this.pnlUpload.TabIndex = 11;
            this.pnlUpload.Visible = false;
            // 
            // lblUploading
            // 
            this.lblUploading.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUploading.AutoEllipsis = true;
            this.lblUploading.BackColor = System.Drawing.Color.Transparent;
            this.lblUploading.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUploading.ForeColor = System.Drawing.Color.White;
            this.lblUploading.Location = new System.Drawing.Point(21, 37);
            this.lblUploading.Name = "lblUploading";
            this.lblUploading.Size = new System.Drawing.Size(412, 24);
            this.lblUploading.TabIndex = 23;
            this.lblUploading.Text = "正在上传附件，提交报名信息....";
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
            this.pnlBottom.Controls.Add(this.pnlSignUpSummary);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 479);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.pnlBottom.Size = new System.Drawing.Size(951, 122);
            this.pnlBottom.TabIndex = 3;
            // 
            // pnlAction
            // 
            tBorderRenderStyle19.LineWidth = 1F;
            tBorderRenderStyle19.ShowBottomLine = false;
            tBorderRenderStyle19.ShowLeftLine = false;
            tBorderRenderStyle19.ShowRightLine = false;
            tBorderRenderStyle19.ShowTopLine = false;
            this.pnlAction.BorderRenderStyle = tBorderRenderStyle19;
            this.pnlAction.Controls.Add(this.cbAcceptAgreement);
            this.pnlAction.Controls.Add(this.lblAcceptAgreement);
            this.pnlAction.Controls.Add(btnClose);
            this.pnlAction.Controls.Add(btnApply);
            this.pnlAction.Controls.Add(btnCancel);
            this.pnlAction.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAction.Location = new System.Drawing.Point(5, 50);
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
            this.cbAcceptAgreement.ForeColor = System.Drawing.Color.RoyalBlue;
            this.cbAcceptAgreement.Location = new System.Drawing.Point(361, 3);
            this.cbAcceptAgreement.Name = "cbAcceptAgreement";
            this.cbAcceptAgreement.Size = new System.Drawing.Size(126, 24);
            this.cbAcceptAgreement.TabIndex = 9;
            this.cbAcceptAgreement.Text = "我已阅读并接受";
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
            this.lblAcceptAgreement.Location = new System.Drawing.Point(477, 4);
            this.lblAcceptAgreement.Name = "lblAcceptAgreement";
            this.lblAcceptAgreement.Size = new System.Drawing.Size(93, 20);
            this.lblAcceptAgreement.TabIndex = 116;
            this.lblAcceptAgreement.Text = "《报名须知》";
            this.lblAcceptAgreement.Click += new System.EventHandler(this.lblAcceptAgreement_Click);
            // 
            // btnClose
            // 
            btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            btnClose.BackColor = System.Drawing.Color.DarkGray;
            btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            btnClose.FlatAppearance.BorderSize = 0;
            btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnClose.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            btnClose.ForeColor = System.Drawing.Color.White;
            btnClose.Location = new System.Drawing.Point(397, 31);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(112, 30);
            btnClose.TabIndex = 12;
            btnClose.Text = "关闭";
            btnClose.UseVisualStyleBackColor = false;
            btnClose.Visible = false;
            btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            btnApply.BackColor = System.Drawing.Color.DarkGray;
            btnApply.Cursor = System.Windows.Forms.Cursors.Hand;
            btnApply.Enabled = false;
            btnApply.FlatAppearance.BorderSize = 0;
            btnApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnApply.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            btnApply.ForeColor = System.Drawing.Color.White;
            btnApply.Location = new System.Drawing.Point(357, 31);
            btnApply.Name = "btnApply";
            btnApply.Size = new System.Drawing.Size(100, 30);
            btnApply.TabIndex = 10;
            btnApply.Text = "提交";
            btnApply.UseVisualStyleBackColor = false;
            btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            btnCancel.BackColor = System.Drawing.Color.DarkGray;
            btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            btnCancel.FlatAppearance.BorderSize = 0;
            btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnCancel.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            btnCancel.ForeColor = System.Drawing.Color.White;
            btnCancel.Location = new System.Drawing.Point(463, 31);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(100, 30);
            btnCancel.TabIndex = 11;
            btnCancel.Text = "取消";
            btnCancel.UseVisualStyleBackColor = false;
            btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlSignUpSummary
            // 
            this.pnlSignUpSummary.BackColor = System.Drawing.Color.White;
            this.pnlSignUpSummary.BorderColor = System.Drawing.Color.Gold;
            this.pnlSignUpSummary.BorderLineWidth = 1;
            this.pnlSignUpSummary.Controls.Add(this.label16);
            this.pnlSignUpSummary.Controls.Add(this.lblApplyExplain);
            this.pnlSignUpSummary.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSignUpSummary.Location = new System.Drawing.Point(5, 0);
            this.pnlSignUpSummary.Name = "pnlSignUpSummary";
            this.pnlSignUpSummary.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.pnlSignUpSummary.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(225)))));
            this.pnlSignUpSummary.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.Left;
            this.pnlSignUpSummary.RoundPadding = new System.Windows.Forms.Padding(0);
            this.pnlSignUpSummary.Size = new System.Drawing.Size(941, 44);
            this.pnlSignUpSummary.TabIndex = 120;
            // 
            // label16
            // 
            this.label16.AutoEllipsis = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label16.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(152)))), ((int)(((byte)(83)))));
            this.label16.Location = new System.Drawing.Point(85, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(856, 44);
            this.label16.TabIndex = 120;
            // 
            // lblApplyExplain
            // 
            this.lblApplyExplain.AutoSize = true;
            this.lblApplyExplain.BackColor = System.Drawing.Color.Transparent;
            this.lblApplyExplain.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblApplyExplain.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblApplyExplain.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(152)))), ((int)(((byte)(83)))));
            this.lblApplyExplain.Location = new System.Drawing.Point(6, 0);
            this.lblApplyExplain.Name = "lblApplyExplain";
            this.lblApplyExplain.Size = new System.Drawing.Size(79, 20);
            this.lblApplyExplain.TabIndex = 118;
            this.lblApplyExplain.Text = "报名说明：";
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
            this.pnlMain.Size = new System.Drawing.Size(951, 601);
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
            // 
            // panelEx6
            // 
            tBorderRenderStyle20.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle20.LineWidth = 0F;
            tBorderRenderStyle20.ShowTopLine = false;
            this.panelEx6.BorderRenderStyle = tBorderRenderStyle20;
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
            tBorderRenderStyle25.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(137)))), ((int)(((byte)(229)))));
            tBorderRenderStyle25.LineWidth = 1F;
            this.panelEx7.BorderRenderStyle = tBorderRenderStyle25;
            this.panelEx7.Controls.Add(this.lblComboFile);
            this.panelEx7.Controls.Add(this.picComboAttachment);
            this.panelEx7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelEx7.Location = new System.Drawing.Point(30, 10);
            this.panelEx7.Name = "panelEx7";
            this.panelEx7.Size = new System.Drawing.Size(178, 25);
            this.panelEx7.TabIndex = 62;
            // 
            // lblComboFile
            // 
            this.lblComboFile.AutoSize = true;
            this.lblComboFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblComboFile.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblComboFile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(119)))), ((int)(((byte)(232)))));
            this.lblComboFile.Location = new System.Drawing.Point(24, 2);
            this.lblComboFile.Margin = new System.Windows.Forms.Padding(0);
            this.lblComboFile.Name = "lblComboFile";
            this.lblComboFile.Size = new System.Drawing.Size(149, 20);
            this.lblComboFile.TabIndex = 56;
            this.lblComboFile.Text = "联合体报名协议扫描件";
            this.lblComboFile.Click += new System.EventHandler(this.picComboAttachment_Click);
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
            tBorderRenderStyle26.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle26.LineWidth = 1F;
            tBorderRenderStyle26.ShowLeftLine = false;
            tBorderRenderStyle26.ShowRightLine = false;
            this.panelEx5.BorderRenderStyle = tBorderRenderStyle26;
            this.panelEx5.Controls.Add(this.flowLayoutPanelCombo);
            this.panelEx5.Controls.Add(this.addCombo);
            this.panelEx5.Controls.Add(this.radioBtnComboYes);
            this.panelEx5.Controls.Add(this.radioBtnComboNo);
            this.panelEx5.Controls.Add(this.lblIsComboApply);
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
            // lblIsComboApply
            // 
            this.lblIsComboApply.AutoSize = true;
            this.lblIsComboApply.BackColor = System.Drawing.Color.Transparent;
            this.lblIsComboApply.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblIsComboApply.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.lblIsComboApply.Location = new System.Drawing.Point(16, 12);
            this.lblIsComboApply.Name = "lblIsComboApply";
            this.lblIsComboApply.Size = new System.Drawing.Size(107, 19);
            this.lblIsComboApply.TabIndex = 47;
            this.lblIsComboApply.Text = "是否联合体报名";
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
            tBorderRenderStyle27.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle27.LineWidth = 1F;
            tBorderRenderStyle27.ShowLeftLine = false;
            tBorderRenderStyle27.ShowRightLine = false;
            tBorderRenderStyle27.ShowTopLine = false;
            this.panel1.BorderRenderStyle = tBorderRenderStyle27;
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
            this.cmsAuditOption.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmsAuditOption.ImageScalingSize = new System.Drawing.Size(24, 24);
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
            // FrmPRIRILORApply
            // 
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(953, 703);
            this.Controls.Add(this.panelApplyDetail);
            this.Controls.Add(this.pnlUpload);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmPRIRILORApply";
            this.ShowInTaskbar = false;
            this.Text = "报名";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPRIRILORApply_FormClosing);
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
            ((System.ComponentModel.ISupportInitialize)(olvApplyInfo)).EndInit();
            this.pnlUpload.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlAction.ResumeLayout(false);
            this.pnlAction.PerformLayout();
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
    }
}
