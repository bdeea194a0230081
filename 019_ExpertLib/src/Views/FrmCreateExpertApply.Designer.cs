using System;
using System.Windows.Forms;
using Comm.Controls.VCL;

namespace ExpertLib.Views
{
    public partial class FrmCreateExpertApply
    {
        #region 其他

        /// <summary>  
        /// 设计器支持所需的方法 - 不要  
        /// 使用代码编辑器修改此方法的内容。  
        /// </summary>  
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle9 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle10 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle11 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle12 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle13 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle14 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle15 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle16 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle17 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle18 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle19 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle20 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle21 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.panelPartOneBody = new Comm.Controls.VCL.PanelEx();
            this.panelEx10 = new Comm.Controls.VCL.PanelEx();
            this.panelEx16 = new Comm.Controls.VCL.PanelEx();
            this.txtTenderAgencyContactsInformation = new System.Windows.Forms.TextBox();
            this.panelEx20 = new Comm.Controls.VCL.PanelEx();
            this.label43 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.panelEx22 = new Comm.Controls.VCL.PanelEx();
            this.txtTenderAgencyContacts = new System.Windows.Forms.TextBox();
            this.panelEx23 = new Comm.Controls.VCL.PanelEx();
            this.label42 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.txtTenderAgencyCreditCode = new System.Windows.Forms.TextBox();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.label61 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panelEx7 = new Comm.Controls.VCL.PanelEx();
            this.txtTenderAgencyName = new System.Windows.Forms.TextBox();
            this.panelEx8 = new Comm.Controls.VCL.PanelEx();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panelEx14 = new Comm.Controls.VCL.PanelEx();
            this.panelEx15 = new Comm.Controls.VCL.PanelEx();
            this.txtTendererContactsInformation = new System.Windows.Forms.TextBox();
            this.panelEx17 = new Comm.Controls.VCL.PanelEx();
            this.label45 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.panelEx18 = new Comm.Controls.VCL.PanelEx();
            this.txtTendererContacts = new System.Windows.Forms.TextBox();
            this.panelEx19 = new Comm.Controls.VCL.PanelEx();
            this.label41 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.panelPartOneBody8 = new Comm.Controls.VCL.PanelEx();
            this.panelEx11 = new Comm.Controls.VCL.PanelEx();
            this.txtTendererCreditCode = new System.Windows.Forms.TextBox();
            this.panelEx40 = new Comm.Controls.VCL.PanelEx();
            this.label44 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.panelEx12 = new Comm.Controls.VCL.PanelEx();
            this.txtTendererName = new System.Windows.Forms.TextBox();
            this.panelEx39 = new Comm.Controls.VCL.PanelEx();
            this.label40 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.panelEx34 = new Comm.Controls.VCL.PanelEx();
            this.panelEx36 = new Comm.Controls.VCL.PanelEx();
            this.panelEx35 = new Comm.Controls.VCL.PanelEx();
            this.txtTenderMode = new System.Windows.Forms.TextBox();
            this.comboBoxTenderMode = new System.Windows.Forms.ComboBox();
            this.panelEx28 = new Comm.Controls.VCL.PanelEx();
            this.label70 = new System.Windows.Forms.Label();
            this.panelEx27 = new Comm.Controls.VCL.PanelEx();
            this.combTenderOrganizeType = new System.Windows.Forms.ComboBox();
            this.txtTenderOrganizeType = new System.Windows.Forms.TextBox();
            this.panelEx21 = new Comm.Controls.VCL.PanelEx();
            this.label39 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.panelEx37 = new Comm.Controls.VCL.PanelEx();
            this.panelEx43 = new Comm.Controls.VCL.PanelEx();
            this.txtNoticeUrl = new System.Windows.Forms.TextBox();
            this.panelEx44 = new Comm.Controls.VCL.PanelEx();
            this.label36 = new System.Windows.Forms.Label();
            this.panelEx45 = new Comm.Controls.VCL.PanelEx();
            this.txtNoticeName = new System.Windows.Forms.TextBox();
            this.panelEx46 = new Comm.Controls.VCL.PanelEx();
            this.label35 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.panelPartOneBody3 = new Comm.Controls.VCL.PanelEx();
            this.panelEx41 = new Comm.Controls.VCL.PanelEx();
            this.panelEx42 = new Comm.Controls.VCL.PanelEx();
            this.txtProjectName = new System.Windows.Forms.TextBox();
            this.panelEx6 = new Comm.Controls.VCL.PanelEx();
            this.label34 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panelPartOneBody2 = new Comm.Controls.VCL.PanelEx();
            this.panelEx13 = new Comm.Controls.VCL.PanelEx();
            this.txtProjectComment = new System.Windows.Forms.TextBox();
            this.panelEx38 = new Comm.Controls.VCL.PanelEx();
            this.label37 = new System.Windows.Forms.Label();
            this.panelEx5 = new Comm.Controls.VCL.PanelEx();
            this.txtTenderProjectCode = new System.Windows.Forms.TextBox();
            this.panelEx9 = new Comm.Controls.VCL.PanelEx();
            this.label33 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panelPartOneHeader = new Comm.Controls.VCL.PanelEx();
            this.button29 = new System.Windows.Forms.Button();
            this.panelExAttachment = new Comm.Controls.VCL.PanelEx();
            this.panelEx24 = new Comm.Controls.VCL.PanelEx();
            this.panelEx61 = new Comm.Controls.VCL.PanelEx();
            this.labComboFile = new System.Windows.Forms.Label();
            this.picComboAttachment = new System.Windows.Forms.PictureBox();
            this.panelAddAttachment = new Comm.Controls.VCL.PanelEx();
            this.panelEx54 = new Comm.Controls.VCL.PanelEx();
            this.label28 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.panelPartTwoBody = new Comm.Controls.VCL.PanelEx();
            this.panelEx65 = new Comm.Controls.VCL.PanelEx();
            this.panelEx66 = new Comm.Controls.VCL.PanelEx();
            this.panelEx67 = new Comm.Controls.VCL.PanelEx();
            this.txtContactsInformation = new System.Windows.Forms.TextBox();
            this.panelEx69 = new Comm.Controls.VCL.PanelEx();
            this.label59 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.panelEx70 = new Comm.Controls.VCL.PanelEx();
            this.panelEx71 = new Comm.Controls.VCL.PanelEx();
            this.txtapplyName = new System.Windows.Forms.TextBox();
            this.panelEx72 = new Comm.Controls.VCL.PanelEx();
            this.label54 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.panelEx32 = new Comm.Controls.VCL.PanelEx();
            this.panelEx33 = new Comm.Controls.VCL.PanelEx();
            this.panelEx48 = new Comm.Controls.VCL.PanelEx();
            this.txtOwnerNum = new System.Windows.Forms.TextBox();
            this.panelEx49 = new Comm.Controls.VCL.PanelEx();
            this.label60 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panelEx50 = new Comm.Controls.VCL.PanelEx();
            this.panelEx63 = new Comm.Controls.VCL.PanelEx();
            this.txtEvaluationBidExpertNum = new System.Windows.Forms.TextBox();
            this.panelEx64 = new Comm.Controls.VCL.PanelEx();
            this.label56 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.panelEx25 = new Comm.Controls.VCL.PanelEx();
            this.panelEx29 = new Comm.Controls.VCL.PanelEx();
            this.label20 = new System.Windows.Forms.Label();
            this.txtSelectAreaDetails = new System.Windows.Forms.TextBox();
            this.labSelectArea = new Comm.Controls.VCL.LabelRound();
            this.txtSelectArea = new System.Windows.Forms.TextBox();
            this.panelEx47 = new Comm.Controls.VCL.PanelEx();
            this.label53 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.panelEx76 = new Comm.Controls.VCL.PanelEx();
            this.panelEx78 = new Comm.Controls.VCL.PanelEx();
            this.panelEx79 = new Comm.Controls.VCL.PanelEx();
            this.combExpertTerminal = new System.Windows.Forms.ComboBox();
            this.txtapplySource = new System.Windows.Forms.TextBox();
            this.panelEx82 = new Comm.Controls.VCL.PanelEx();
            this.label67 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.panelEx84 = new Comm.Controls.VCL.PanelEx();
            this.panelEx85 = new Comm.Controls.VCL.PanelEx();
            this.comBoxExpertResourceLibrary = new System.Windows.Forms.ComboBox();
            this.panelEx86 = new Comm.Controls.VCL.PanelEx();
            this.label65 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.panelEx56 = new Comm.Controls.VCL.PanelEx();
            this.panelEx57 = new Comm.Controls.VCL.PanelEx();
            this.panelEx88 = new Comm.Controls.VCL.PanelEx();
            this.txtEvaluationBidEndTime2 = new DevExpress.XtraEditors.DateEdit();
            this.panelEx59 = new Comm.Controls.VCL.PanelEx();
            this.label63 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.panelEx60 = new Comm.Controls.VCL.PanelEx();
            this.panelEx87 = new Comm.Controls.VCL.PanelEx();
            this.txtEvaluationBidStartTime2 = new DevExpress.XtraEditors.DateEdit();
            this.panelEx62 = new Comm.Controls.VCL.PanelEx();
            this.label52 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.panelEx26 = new Comm.Controls.VCL.PanelEx();
            this.panelEx52 = new Comm.Controls.VCL.PanelEx();
            this.label62 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.rbIsExpertBidding = new System.Windows.Forms.RadioButton();
            this.panelEx81 = new Comm.Controls.VCL.PanelEx();
            this.txtextractApplyCode = new System.Windows.Forms.TextBox();
            this.rbIsExpertPretrial = new System.Windows.Forms.RadioButton();
            this.panelEx83 = new Comm.Controls.VCL.PanelEx();
            this.label48 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.panelEx53 = new Comm.Controls.VCL.PanelEx();
            this.panelEx68 = new Comm.Controls.VCL.PanelEx();
            this.txtapplyTime2 = new DevExpress.XtraEditors.DateEdit();
            this.panelEx55 = new Comm.Controls.VCL.PanelEx();
            this.label51 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.txtEvaluationBidEndTime = new System.Windows.Forms.DateTimePicker();
            this.txtEvaluationBidStartTime = new System.Windows.Forms.DateTimePicker();
            this.txtapplyTime = new System.Windows.Forms.DateTimePicker();
            this.panelEx73 = new Comm.Controls.VCL.PanelEx();
            this.button2 = new System.Windows.Forms.Button();
            this.labAddExtractCondition = new System.Windows.Forms.Button();
            this.panelEx74 = new Comm.Controls.VCL.PanelEx();
            this.olvConditionSet = new ObjectListViewEx.ObjectListView();
            this.columnHeader1 = ((ObjectListViewEx.OLVColumn)(new ObjectListViewEx.OLVColumn()));
            this.clmExtractApplyCode = ((ObjectListViewEx.OLVColumn)(new ObjectListViewEx.OLVColumn()));
            this.clmExtractNum = ((ObjectListViewEx.OLVColumn)(new ObjectListViewEx.OLVColumn()));
            this.clmExtractMajor = ((ObjectListViewEx.OLVColumn)(new ObjectListViewEx.OLVColumn()));
            this.clmExtracExpertAddress = ((ObjectListViewEx.OLVColumn)(new ObjectListViewEx.OLVColumn()));
            this.clmPrecheckNum = ((ObjectListViewEx.OLVColumn)(new ObjectListViewEx.OLVColumn()));
            this.clmOperate = ((ObjectListViewEx.OLVColumn)(new ObjectListViewEx.OLVColumn()));
            this.panelEx75 = new Comm.Controls.VCL.PanelEx();
            this.labDownloadTemplate = new Comm.Controls.VCL.LabelRound();
            this.btnImport = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.btnAddAvoidCompany = new System.Windows.Forms.Button();
            this.panelEx77 = new Comm.Controls.VCL.PanelEx();
            this.objectListView = new ObjectListViewEx.ObjectListView();
            this.olvColumn1 = ((ObjectListViewEx.OLVColumn)(new ObjectListViewEx.OLVColumn()));
            this.olvagencyCode = ((ObjectListViewEx.OLVColumn)(new ObjectListViewEx.OLVColumn()));
            this.olvagencyName = ((ObjectListViewEx.OLVColumn)(new ObjectListViewEx.OLVColumn()));
            this.olvavoidReason = ((ObjectListViewEx.OLVColumn)(new ObjectListViewEx.OLVColumn()));
            this.olvOperate = ((ObjectListViewEx.OLVColumn)(new ObjectListViewEx.OLVColumn()));
            this.panelEx80 = new Comm.Controls.VCL.PanelEx();
            this.panelEx58 = new Comm.Controls.VCL.PanelEx();
            this.labTipsDays = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.pnlUpload = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.progressBarDownLoad = new System.Windows.Forms.ProgressBar();
            this.panelEx51 = new Comm.Controls.VCL.PanelEx();
            this.button4 = new System.Windows.Forms.Button();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.panelPartOneBody.SuspendLayout();
            this.panelEx10.SuspendLayout();
            this.panelEx16.SuspendLayout();
            this.panelEx20.SuspendLayout();
            this.panelEx22.SuspendLayout();
            this.panelEx23.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.panelEx7.SuspendLayout();
            this.panelEx8.SuspendLayout();
            this.panelEx14.SuspendLayout();
            this.panelEx15.SuspendLayout();
            this.panelEx17.SuspendLayout();
            this.panelEx18.SuspendLayout();
            this.panelEx19.SuspendLayout();
            this.panelPartOneBody8.SuspendLayout();
            this.panelEx11.SuspendLayout();
            this.panelEx40.SuspendLayout();
            this.panelEx12.SuspendLayout();
            this.panelEx39.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.panelEx34.SuspendLayout();
            this.panelEx36.SuspendLayout();
            this.panelEx35.SuspendLayout();
            this.panelEx28.SuspendLayout();
            this.panelEx27.SuspendLayout();
            this.panelEx21.SuspendLayout();
            this.panelEx37.SuspendLayout();
            this.panelEx43.SuspendLayout();
            this.panelEx44.SuspendLayout();
            this.panelEx45.SuspendLayout();
            this.panelEx46.SuspendLayout();
            this.panelPartOneBody3.SuspendLayout();
            this.panelEx41.SuspendLayout();
            this.panelEx42.SuspendLayout();
            this.panelEx6.SuspendLayout();
            this.panelPartOneBody2.SuspendLayout();
            this.panelEx13.SuspendLayout();
            this.panelEx38.SuspendLayout();
            this.panelEx5.SuspendLayout();
            this.panelEx9.SuspendLayout();
            this.panelPartOneHeader.SuspendLayout();
            this.panelExAttachment.SuspendLayout();
            this.panelEx24.SuspendLayout();
            this.panelEx61.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picComboAttachment)).BeginInit();
            this.panelEx54.SuspendLayout();
            this.panelPartTwoBody.SuspendLayout();
            this.panelEx65.SuspendLayout();
            this.panelEx66.SuspendLayout();
            this.panelEx67.SuspendLayout();
            this.panelEx69.SuspendLayout();
            this.panelEx70.SuspendLayout();
            this.panelEx71.SuspendLayout();
            this.panelEx72.SuspendLayout();
            this.panelEx32.SuspendLayout();
            this.panelEx33.SuspendLayout();
            this.panelEx48.SuspendLayout();
            this.panelEx49.SuspendLayout();
            this.panelEx50.SuspendLayout();
            this.panelEx63.SuspendLayout();
            this.panelEx64.SuspendLayout();
            this.panelEx25.SuspendLayout();
            this.panelEx29.SuspendLayout();
            this.panelEx47.SuspendLayout();
            this.panelEx76.SuspendLayout();
            this.panelEx78.SuspendLayout();
            this.panelEx79.SuspendLayout();
            this.panelEx82.SuspendLayout();
            this.panelEx84.SuspendLayout();
            this.panelEx85.SuspendLayout();
            this.panelEx86.SuspendLayout();
            this.panelEx56.SuspendLayout();
            this.panelEx57.SuspendLayout();
            this.panelEx88.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEvaluationBidEndTime2.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEvaluationBidEndTime2.Properties)).BeginInit();
            this.panelEx59.SuspendLayout();
            this.panelEx60.SuspendLayout();
            this.panelEx87.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEvaluationBidStartTime2.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEvaluationBidStartTime2.Properties)).BeginInit();
            this.panelEx62.SuspendLayout();
            this.panelEx26.SuspendLayout();
            this.panelEx52.SuspendLayout();
            this.panelEx81.SuspendLayout();
            this.panelEx83.SuspendLayout();
            this.panelEx53.SuspendLayout();
            this.panelEx68.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtapplyTime2.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtapplyTime2.Properties)).BeginInit();
            this.panelEx55.SuspendLayout();
            this.panelEx73.SuspendLayout();
            this.panelEx74.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvConditionSet)).BeginInit();
            this.panelEx75.SuspendLayout();
            this.panelEx77.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectListView)).BeginInit();
            this.panelEx80.SuspendLayout();
            this.panelEx58.SuspendLayout();
            this.pnlUpload.SuspendLayout();
            this.panelEx51.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPartOneBody
            // 
            this.panelPartOneBody.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 0.5F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelPartOneBody.BorderRenderStyle = tBorderRenderStyle1;
            this.panelPartOneBody.Controls.Add(this.panelEx10);
            this.panelPartOneBody.Controls.Add(this.panelEx1);
            this.panelPartOneBody.Controls.Add(this.panelEx14);
            this.panelPartOneBody.Controls.Add(this.panelPartOneBody8);
            this.panelPartOneBody.Controls.Add(this.panelEx3);
            this.panelPartOneBody.Controls.Add(this.panelEx37);
            this.panelPartOneBody.Controls.Add(this.panelPartOneBody3);
            this.panelPartOneBody.Controls.Add(this.panelPartOneBody2);
            this.panelPartOneBody.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPartOneBody.Location = new System.Drawing.Point(0, 42);
            this.panelPartOneBody.Margin = new System.Windows.Forms.Padding(4);
            this.panelPartOneBody.Name = "panelPartOneBody";
            this.panelPartOneBody.Size = new System.Drawing.Size(1339, 289);
            this.panelPartOneBody.TabIndex = 1;
            // 
            // panelEx10
            // 
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 0.5F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            this.panelEx10.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx10.Controls.Add(this.panelEx16);
            this.panelEx10.Controls.Add(this.panelEx20);
            this.panelEx10.Controls.Add(this.panelEx22);
            this.panelEx10.Controls.Add(this.panelEx23);
            this.panelEx10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx10.Location = new System.Drawing.Point(0, 252);
            this.panelEx10.Margin = new System.Windows.Forms.Padding(4);
            this.panelEx10.Name = "panelEx10";
            this.panelEx10.Size = new System.Drawing.Size(1339, 36);
            this.panelEx10.TabIndex = 7;
            this.panelEx10.TabStop = true;
            // 
            // panelEx16
            // 
            this.panelEx16.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 0.5F;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.panelEx16.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx16.Controls.Add(this.txtTenderAgencyContactsInformation);
            this.panelEx16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx16.Location = new System.Drawing.Point(693, 0);
            this.panelEx16.Name = "panelEx16";
            this.panelEx16.Size = new System.Drawing.Size(646, 36);
            this.panelEx16.TabIndex = 2;
            // 
            // txtTenderAgencyContactsInformation
            // 
            this.txtTenderAgencyContactsInformation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTenderAgencyContactsInformation.BackColor = System.Drawing.Color.White;
            this.txtTenderAgencyContactsInformation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTenderAgencyContactsInformation.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtTenderAgencyContactsInformation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.txtTenderAgencyContactsInformation.Location = new System.Drawing.Point(4, 7);
            this.txtTenderAgencyContactsInformation.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtTenderAgencyContactsInformation.MaxLength = 30;
            this.txtTenderAgencyContactsInformation.Multiline = true;
            this.txtTenderAgencyContactsInformation.Name = "txtTenderAgencyContactsInformation";
            this.txtTenderAgencyContactsInformation.Size = new System.Drawing.Size(641, 21);
            this.txtTenderAgencyContactsInformation.TabIndex = 0;
            // 
            // panelEx20
            // 
            this.panelEx20.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 0.5F;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.panelEx20.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx20.Controls.Add(this.label43);
            this.panelEx20.Controls.Add(this.label12);
            this.panelEx20.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx20.Location = new System.Drawing.Point(503, 0);
            this.panelEx20.Name = "panelEx20";
            this.panelEx20.Size = new System.Drawing.Size(190, 36);
            this.panelEx20.TabIndex = 1;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label43.ForeColor = System.Drawing.Color.Red;
            this.label43.Location = new System.Drawing.Point(174, 11);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(13, 17);
            this.label43.TabIndex = 122;
            this.label43.Text = "*";
            this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label43.Visible = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label12.Location = new System.Drawing.Point(20, 9);
            this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(128, 17);
            this.label12.TabIndex = 0;
            this.label12.Text = "招标代理机构联系方式";
            // 
            // panelEx22
            // 
            this.panelEx22.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle5.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle5.LineWidth = 0.5F;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.panelEx22.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx22.Controls.Add(this.txtTenderAgencyContacts);
            this.panelEx22.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx22.Location = new System.Drawing.Point(175, 0);
            this.panelEx22.Name = "panelEx22";
            this.panelEx22.Size = new System.Drawing.Size(328, 36);
            this.panelEx22.TabIndex = 0;
            // 
            // txtTenderAgencyContacts
            // 
            this.txtTenderAgencyContacts.BackColor = System.Drawing.Color.White;
            this.txtTenderAgencyContacts.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTenderAgencyContacts.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtTenderAgencyContacts.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.txtTenderAgencyContacts.Location = new System.Drawing.Point(3, 8);
            this.txtTenderAgencyContacts.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtTenderAgencyContacts.MaxLength = 50;
            this.txtTenderAgencyContacts.Multiline = true;
            this.txtTenderAgencyContacts.Name = "txtTenderAgencyContacts";
            this.txtTenderAgencyContacts.Size = new System.Drawing.Size(321, 21);
            this.txtTenderAgencyContacts.TabIndex = 0;
            // 
            // panelEx23
            // 
            this.panelEx23.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle6.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle6.LineWidth = 0.5F;
            tBorderRenderStyle6.ShowTopLine = false;
            this.panelEx23.BorderRenderStyle = tBorderRenderStyle6;
            this.panelEx23.Controls.Add(this.label42);
            this.panelEx23.Controls.Add(this.label15);
            this.panelEx23.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx23.Location = new System.Drawing.Point(0, 0);
            this.panelEx23.Name = "panelEx23";
            this.panelEx23.Size = new System.Drawing.Size(175, 36);
            this.panelEx23.TabIndex = 0;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label42.ForeColor = System.Drawing.Color.Red;
            this.label42.Location = new System.Drawing.Point(158, 9);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(13, 17);
            this.label42.TabIndex = 121;
            this.label42.Text = "*";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label42.Visible = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label15.Location = new System.Drawing.Point(26, 8);
            this.label15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(116, 17);
            this.label15.TabIndex = 0;
            this.label15.Text = "招标代理机构联系人";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelEx1
            // 
            tBorderRenderStyle7.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle7.LineWidth = 0.5F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle7;
            this.panelEx1.Controls.Add(this.panelEx2);
            this.panelEx1.Controls.Add(this.panelEx4);
            this.panelEx1.Controls.Add(this.panelEx7);
            this.panelEx1.Controls.Add(this.panelEx8);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 216);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(4);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(1339, 36);
            this.panelEx1.TabIndex = 6;
            this.panelEx1.TabStop = true;
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle8.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle8.LineWidth = 0.5F;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle8;
            this.panelEx2.Controls.Add(this.txtTenderAgencyCreditCode);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(693, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(646, 36);
            this.panelEx2.TabIndex = 1;
            // 
            // txtTenderAgencyCreditCode
            // 
            this.txtTenderAgencyCreditCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTenderAgencyCreditCode.BackColor = System.Drawing.Color.White;
            this.txtTenderAgencyCreditCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTenderAgencyCreditCode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtTenderAgencyCreditCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.txtTenderAgencyCreditCode.Location = new System.Drawing.Point(4, 7);
            this.txtTenderAgencyCreditCode.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtTenderAgencyCreditCode.MaxLength = 50;
            this.txtTenderAgencyCreditCode.Multiline = true;
            this.txtTenderAgencyCreditCode.Name = "txtTenderAgencyCreditCode";
            this.txtTenderAgencyCreditCode.Size = new System.Drawing.Size(641, 21);
            this.txtTenderAgencyCreditCode.TabIndex = 0;
            this.txtTenderAgencyCreditCode.TextChanged += new System.EventHandler(this.txtTenderAgencyCreditCode_TextChanged);
            // 
            // panelEx4
            // 
            this.panelEx4.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle9.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle9.LineWidth = 0.5F;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle9;
            this.panelEx4.Controls.Add(this.label61);
            this.panelEx4.Controls.Add(this.label3);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx4.Location = new System.Drawing.Point(503, 0);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(190, 36);
            this.panelEx4.TabIndex = 121;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label61.ForeColor = System.Drawing.Color.Red;
            this.label61.Location = new System.Drawing.Point(175, 12);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(13, 17);
            this.label61.TabIndex = 122;
            this.label61.Text = "*";
            this.label61.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label61.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label3.Location = new System.Drawing.Point(2, 10);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(176, 17);
            this.label3.TabIndex = 117;
            this.label3.Text = "招标代理机构统一社会信用代码";
            // 
            // panelEx7
            // 
            this.panelEx7.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle10.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle10.LineWidth = 0.5F;
            tBorderRenderStyle10.ShowLeftLine = false;
            tBorderRenderStyle10.ShowTopLine = false;
            this.panelEx7.BorderRenderStyle = tBorderRenderStyle10;
            this.panelEx7.Controls.Add(this.txtTenderAgencyName);
            this.panelEx7.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx7.Location = new System.Drawing.Point(175, 0);
            this.panelEx7.Name = "panelEx7";
            this.panelEx7.Size = new System.Drawing.Size(328, 36);
            this.panelEx7.TabIndex = 0;
            // 
            // txtTenderAgencyName
            // 
            this.txtTenderAgencyName.BackColor = System.Drawing.Color.White;
            this.txtTenderAgencyName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTenderAgencyName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtTenderAgencyName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.txtTenderAgencyName.Location = new System.Drawing.Point(3, 8);
            this.txtTenderAgencyName.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtTenderAgencyName.MaxLength = 50;
            this.txtTenderAgencyName.Multiline = true;
            this.txtTenderAgencyName.Name = "txtTenderAgencyName";
            this.txtTenderAgencyName.Size = new System.Drawing.Size(321, 21);
            this.txtTenderAgencyName.TabIndex = 0;
            this.txtTenderAgencyName.TextChanged += new System.EventHandler(this.txtTenderAgencyName_TextChanged);
            // 
            // panelEx8
            // 
            this.panelEx8.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle11.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle11.LineWidth = 0.5F;
            tBorderRenderStyle11.ShowTopLine = false;
            this.panelEx8.BorderRenderStyle = tBorderRenderStyle11;
            this.panelEx8.Controls.Add(this.label7);
            this.panelEx8.Controls.Add(this.label4);
            this.panelEx8.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx8.Location = new System.Drawing.Point(0, 0);
            this.panelEx8.Name = "panelEx8";
            this.panelEx8.Size = new System.Drawing.Size(175, 36);
            this.panelEx8.TabIndex = 119;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(158, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(13, 17);
            this.label7.TabIndex = 120;
            this.label7.Text = "*";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label7.Visible = false;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label4.Location = new System.Drawing.Point(35, 9);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(110, 18);
            this.label4.TabIndex = 0;
            this.label4.Text = "招标代理机构名称";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelEx14
            // 
            tBorderRenderStyle12.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle12.LineWidth = 0.5F;
            tBorderRenderStyle12.ShowBottomLine = false;
            tBorderRenderStyle12.ShowLeftLine = false;
            this.panelEx14.BorderRenderStyle = tBorderRenderStyle12;
            this.panelEx14.Controls.Add(this.panelEx15);
            this.panelEx14.Controls.Add(this.panelEx17);
            this.panelEx14.Controls.Add(this.panelEx18);
            this.panelEx14.Controls.Add(this.panelEx19);
            this.panelEx14.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx14.Location = new System.Drawing.Point(0, 180);
            this.panelEx14.Margin = new System.Windows.Forms.Padding(4);
            this.panelEx14.Name = "panelEx14";
            this.panelEx14.Size = new System.Drawing.Size(1339, 36);
            this.panelEx14.TabIndex = 5;
            this.panelEx14.TabStop = true;
            // 
            // panelEx15
            // 
            this.panelEx15.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle13.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle13.LineWidth = 0.5F;
            tBorderRenderStyle13.ShowLeftLine = false;
            tBorderRenderStyle13.ShowTopLine = false;
            this.panelEx15.BorderRenderStyle = tBorderRenderStyle13;
            this.panelEx15.Controls.Add(this.txtTendererContactsInformation);
            this.panelEx15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx15.Location = new System.Drawing.Point(693, 0);
            this.panelEx15.Name = "panelEx15";
            this.panelEx15.Size = new System.Drawing.Size(646, 36);
            this.panelEx15.TabIndex = 3;
            // 
            // txtTendererContactsInformation
            // 
            this.txtTendererContactsInformation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTendererContactsInformation.BackColor = System.Drawing.Color.White;
            this.txtTendererContactsInformation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTendererContactsInformation.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtTendererContactsInformation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.txtTendererContactsInformation.Location = new System.Drawing.Point(4, 7);
            this.txtTendererContactsInformation.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtTendererContactsInformation.MaxLength = 50;
            this.txtTendererContactsInformation.Multiline = true;
            this.txtTendererContactsInformation.Name = "txtTendererContactsInformation";
            this.txtTendererContactsInformation.Size = new System.Drawing.Size(641, 21);
            this.txtTendererContactsInformation.TabIndex = 0;
            // 
            // panelEx17
            // 
            this.panelEx17.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle14.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle14.LineWidth = 0.5F;
            tBorderRenderStyle14.ShowLeftLine = false;
            tBorderRenderStyle14.ShowTopLine = false;
            this.panelEx17.BorderRenderStyle = tBorderRenderStyle14;
            this.panelEx17.Controls.Add(this.label45);
            this.panelEx17.Controls.Add(this.label10);
            this.panelEx17.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx17.Location = new System.Drawing.Point(503, 0);
            this.panelEx17.Name = "panelEx17";
            this.panelEx17.Size = new System.Drawing.Size(190, 36);
            this.panelEx17.TabIndex = 1;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label45.ForeColor = System.Drawing.Color.Red;
            this.label45.Location = new System.Drawing.Point(173, 12);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(13, 17);
            this.label45.TabIndex = 121;
            this.label45.Text = "*";
            this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label10.Location = new System.Drawing.Point(45, 10);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(92, 17);
            this.label10.TabIndex = 117;
            this.label10.Text = "招标人联系方式";
            // 
            // panelEx18
            // 
            this.panelEx18.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle15.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle15.LineWidth = 0.5F;
            tBorderRenderStyle15.ShowLeftLine = false;
            tBorderRenderStyle15.ShowTopLine = false;
            this.panelEx18.BorderRenderStyle = tBorderRenderStyle15;
            this.panelEx18.Controls.Add(this.txtTendererContacts);
            this.panelEx18.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx18.Location = new System.Drawing.Point(175, 0);
            this.panelEx18.Name = "panelEx18";
            this.panelEx18.Size = new System.Drawing.Size(328, 36);
            this.panelEx18.TabIndex = 0;
            // 
            // txtTendererContacts
            // 
            this.txtTendererContacts.BackColor = System.Drawing.Color.White;
            this.txtTendererContacts.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTendererContacts.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtTendererContacts.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.txtTendererContacts.Location = new System.Drawing.Point(3, 8);
            this.txtTendererContacts.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtTendererContacts.MaxLength = 50;
            this.txtTendererContacts.Multiline = true;
            this.txtTendererContacts.Name = "txtTendererContacts";
            this.txtTendererContacts.Size = new System.Drawing.Size(321, 21);
            this.txtTendererContacts.TabIndex = 0;
            // 
            // panelEx19
            // 
            this.panelEx19.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle16.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle16.LineWidth = 0.5F;
            tBorderRenderStyle16.ShowTopLine = false;
            this.panelEx19.BorderRenderStyle = tBorderRenderStyle16;
            this.panelEx19.Controls.Add(this.label41);
            this.panelEx19.Controls.Add(this.label16);
            this.panelEx19.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx19.Location = new System.Drawing.Point(0, 0);
            this.panelEx19.Name = "panelEx19";
            this.panelEx19.Size = new System.Drawing.Size(175, 36);
            this.panelEx19.TabIndex = 0;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label41.ForeColor = System.Drawing.Color.Red;
            this.label41.Location = new System.Drawing.Point(158, 11);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(13, 17);
            this.label41.TabIndex = 1;
            this.label41.Text = "*";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label16.Location = new System.Drawing.Point(36, 8);
            this.label16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(88, 21);
            this.label16.TabIndex = 0;
            this.label16.Text = "招标人联系人";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelPartOneBody8
            // 
            tBorderRenderStyle17.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle17.LineWidth = 0.5F;
            tBorderRenderStyle17.ShowBottomLine = false;
            tBorderRenderStyle17.ShowLeftLine = false;
            this.panelPartOneBody8.BorderRenderStyle = tBorderRenderStyle17;
            this.panelPartOneBody8.Controls.Add(this.panelEx11);
            this.panelPartOneBody8.Controls.Add(this.panelEx40);
            this.panelPartOneBody8.Controls.Add(this.panelEx12);
            this.panelPartOneBody8.Controls.Add(this.panelEx39);
            this.panelPartOneBody8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPartOneBody8.Location = new System.Drawing.Point(0, 144);
            this.panelPartOneBody8.Margin = new System.Windows.Forms.Padding(4);
            this.panelPartOneBody8.Name = "panelPartOneBody8";
            this.panelPartOneBody8.Size = new System.Drawing.Size(1339, 36);
            this.panelPartOneBody8.TabIndex = 4;
            this.panelPartOneBody8.TabStop = true;
            // 
            // panelEx11
            // 
            this.panelEx11.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle18.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle18.LineWidth = 0.5F;
            tBorderRenderStyle18.ShowLeftLine = false;
            tBorderRenderStyle18.ShowTopLine = false;
            this.panelEx11.BorderRenderStyle = tBorderRenderStyle18;
            this.panelEx11.Controls.Add(this.txtTendererCreditCode);
            this.panelEx11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx11.Location = new System.Drawing.Point(693, 0);
            this.panelEx11.Name = "panelEx11";
            this.panelEx11.Size = new System.Drawing.Size(646, 36);
            this.panelEx11.TabIndex = 122;
            // 
            // txtTendererCreditCode
            // 
            this.txtTendererCreditCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTendererCreditCode.BackColor = System.Drawing.Color.White;
            this.txtTendererCreditCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTendererCreditCode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtTendererCreditCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.txtTendererCreditCode.Location = new System.Drawing.Point(4, 7);
            this.txtTendererCreditCode.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtTendererCreditCode.MaxLength = 18;
            this.txtTendererCreditCode.Multiline = true;
            this.txtTendererCreditCode.Name = "txtTendererCreditCode";
            this.txtTendererCreditCode.Size = new System.Drawing.Size(641, 21);
            this.txtTendererCreditCode.TabIndex = 0;
            this.txtTendererCreditCode.TextChanged += new System.EventHandler(this.txtTendererCreditCode_TextChanged);
            this.txtTendererCreditCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTendererCreditCode_KeyPress);
            // 
            // panelEx40
            // 
            this.panelEx40.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle19.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle19.LineWidth = 0.5F;
            tBorderRenderStyle19.ShowLeftLine = false;
            tBorderRenderStyle19.ShowTopLine = false;
            this.panelEx40.BorderRenderStyle = tBorderRenderStyle19;
            this.panelEx40.Controls.Add(this.label44);
            this.panelEx40.Controls.Add(this.label14);
            this.panelEx40.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx40.Location = new System.Drawing.Point(503, 0);
            this.panelEx40.Name = "panelEx40";
            this.panelEx40.Size = new System.Drawing.Size(190, 36);
            this.panelEx40.TabIndex = 0;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label44.ForeColor = System.Drawing.Color.Red;
            this.label44.Location = new System.Drawing.Point(173, 10);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(13, 17);
            this.label44.TabIndex = 120;
            this.label44.Text = "*";
            this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label14.Location = new System.Drawing.Point(19, 9);
            this.label14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(140, 17);
            this.label14.TabIndex = 1;
            this.label14.Text = "招标人统一社会信用代码";
            // 
            // panelEx12
            // 
            this.panelEx12.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle20.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle20.LineWidth = 0.5F;
            tBorderRenderStyle20.ShowLeftLine = false;
            tBorderRenderStyle20.ShowTopLine = false;
            this.panelEx12.BorderRenderStyle = tBorderRenderStyle20;
            this.panelEx12.Controls.Add(this.txtTendererName);
            this.panelEx12.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx12.Location = new System.Drawing.Point(175, 0);
            this.panelEx12.Name = "panelEx12";
            this.panelEx12.Size = new System.Drawing.Size(328, 36);
            this.panelEx12.TabIndex = 120;
            // 
            // txtTendererName
            // 
            this.txtTendererName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTendererName.BackColor = System.Drawing.Color.White;
            this.txtTendererName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTendererName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtTendererName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.txtTendererName.Location = new System.Drawing.Point(3, 8);
            this.txtTendererName.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtTendererName.MaxLength = 50;
            this.txtTendererName.Multiline = true;
            this.txtTendererName.Name = "txtTendererName";
            this.txtTendererName.Size = new System.Drawing.Size(321, 21);
            this.txtTendererName.TabIndex = 0;
            this.txtTendererName.TextChanged += new System.EventHandler(this.txtTendererName_TextChanged);
            // 
            // panelEx39
            // 
            this.panelEx39.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle21.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle21.LineWidth = 0.5F;
            tBorderRenderStyle21.ShowTopLine = false;
            this.panelEx39.BorderRenderStyle = tBorderRenderStyle21;
            this.panelEx39.Controls.Add(this.label40);
            this.panelEx39.Controls.Add(this.label21);
            this.panelEx39.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx39.Location = new System.Drawing.Point(0, 0);
            this.panelEx39.Name = "panelEx39";
            this.panelEx39.Size = new System.Drawing.Size(175, 36);
            this.panelEx39.TabIndex = 119;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label40.ForeColor = System.Drawing.Color.Red;
            this.label40.Location = new System.Drawing.Point(158, 14);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(13, 17);
            this.label40.TabIndex = 119;
            this.label40.Text = "*";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label21
            // 
            this.label21.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label21.Location = new System.Drawing.Point(36, 7);
            this.label21.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(68, 22);
            this.label21.TabIndex = 116;
            this.label21.Text = "招标人名称";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
        }
        #endregion
    }
}
