namespace WELRITEC.CountryPublicBiddingInfo.Views.Bulletins {
    public partial class FrmCreateSelectionBulletin : System.Windows.Forms.Form {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCreateSelectionBulletin));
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

            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panelPartFourBody = new Comm.Controls.VCL.PanelEx();
            this.panelEx75 = new Comm.Controls.VCL.PanelEx();
            this.panelEx79 = new Comm.Controls.VCL.PanelEx();
            this.pnlBidCommitAddr2 = new Comm.Controls.VCL.PanelEx();
            this.txtBidCommitAddr = new System.Windows.Forms.TextBox();
            this.pnlBidCommitAddr = new Comm.Controls.VCL.PanelEx();
            this.lblBidCommitAddr = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.panelEx67 = new Comm.Controls.VCL.PanelEx();
            this.panelEx69 = new Comm.Controls.VCL.PanelEx();
            this.cbxQT = new System.Windows.Forms.CheckBox();
            this.cmbBidDocMethod = new System.Windows.Forms.ComboBox();
            this.cbxCZ = new System.Windows.Forms.CheckBox();
            this.cbxYJ = new System.Windows.Forms.CheckBox();
            this.cbxZZ = new System.Windows.Forms.CheckBox();
            this.cbxDZ = new System.Windows.Forms.CheckBox();
            this.cbxDM = new System.Windows.Forms.CheckBox();
            this.pnlTxtBidDocMethod = new Comm.Controls.VCL.PanelEx();
            this.txtBidDocMethod = new System.Windows.Forms.TextBox();
            this.pnlBidDocMethod = new Comm.Controls.VCL.PanelEx();
            this.lblBidDocMethod = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.panelEx61 = new Comm.Controls.VCL.PanelEx();
            this.panelEx62 = new Comm.Controls.VCL.PanelEx();
            this.panelEx63 = new Comm.Controls.VCL.PanelEx();
            this.deBidDocReferTime = new DevControl.DateEditEx();
            this.pnlBidDocReferTime = new Comm.Controls.VCL.PanelEx();
            this.lblBidDocReferTime = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.panelPartFourHeader = new Comm.Controls.VCL.PanelEx();
            this.btnNav4 = new System.Windows.Forms.Button();
            this.panelPartOneBody = new Comm.Controls.VCL.PanelEx();
            this.panelEx42 = new Comm.Controls.VCL.PanelEx();
            this.panelEx48 = new Comm.Controls.VCL.PanelEx();
            this.rbtGrant = new System.Windows.Forms.RadioButton();
            this.rbtLoan = new System.Windows.Forms.RadioButton();
            this.panelEx56 = new Comm.Controls.VCL.PanelEx();
            this.label55 = new System.Windows.Forms.Label();
            this.label96 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.panelEx32 = new Comm.Controls.VCL.PanelEx();
            this.panelEx33 = new Comm.Controls.VCL.PanelEx();
            this.rbtApply = new System.Windows.Forms.RadioButton();
            this.rbtGet = new System.Windows.Forms.RadioButton();
            this.panelEx36 = new Comm.Controls.VCL.PanelEx();
            this.label43 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.panelEx122 = new Comm.Controls.VCL.PanelEx();
            this.panelEx19 = new Comm.Controls.VCL.PanelEx();
            this.panelEx27 = new Comm.Controls.VCL.PanelEx();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.panelEx28 = new Comm.Controls.VCL.PanelEx();
            this.panelEx29 = new Comm.Controls.VCL.PanelEx();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.panelEx30 = new Comm.Controls.VCL.PanelEx();
            this.deReleaseDate = new DevControl.DateEditEx();
            this.panelEx31 = new Comm.Controls.VCL.PanelEx();
            this.label26 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.pnlLimitTime = new Comm.Controls.VCL.PanelEx();
            this.panelEx80 = new Comm.Controls.VCL.PanelEx();
            this.panelEx91 = new Comm.Controls.VCL.PanelEx();
            this.txtProcurementGuideVersion = new System.Windows.Forms.TextBox();
            this.panelEx49 = new Comm.Controls.VCL.PanelEx();
            this.label34 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.panelEx50 = new Comm.Controls.VCL.PanelEx();
            this.panelEx51 = new Comm.Controls.VCL.PanelEx();
            this.label29 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.txtTimeLimit = new System.Windows.Forms.TextBox();
            this.panelEx52 = new Comm.Controls.VCL.PanelEx();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.panelEx15 = new Comm.Controls.VCL.PanelEx();
            this.panelEx17 = new Comm.Controls.VCL.PanelEx();
            this.panelEx20 = new Comm.Controls.VCL.PanelEx();
            this.panelEx22 = new Comm.Controls.VCL.PanelEx();
            this.txtExaminerName = new System.Windows.Forms.TextBox();
            this.panelEx23 = new Comm.Controls.VCL.PanelEx();
            this.label16 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.panelEx24 = new Comm.Controls.VCL.PanelEx();
            this.panelEx25 = new Comm.Controls.VCL.PanelEx();
            this.txtNoticeDuty = new System.Windows.Forms.TextBox();
            this.panelEx26 = new Comm.Controls.VCL.PanelEx();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.panelPartOneBody4 = new Comm.Controls.VCL.PanelEx();
            this.panelEx41 = new Comm.Controls.VCL.PanelEx();
            this.panelEx13 = new Comm.Controls.VCL.PanelEx();
            this.panelEx14 = new Comm.Controls.VCL.PanelEx();
            this.txtNoticeMedia = new System.Windows.Forms.TextBox();
            this.panelEx9 = new Comm.Controls.VCL.PanelEx();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.panelEx8 = new Comm.Controls.VCL.PanelEx();
            this.txtNoticeSendTime = new System.Windows.Forms.TextBox();
            this.panelEx6 = new Comm.Controls.VCL.PanelEx();
            this.label5 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.panelPartOneBody3 = new Comm.Controls.VCL.PanelEx();
            this.panelEx11 = new Comm.Controls.VCL.PanelEx();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.txtProjectAreaName = new System.Windows.Forms.TextBox();
            this.btnSelectArea = new System.Windows.Forms.Button();
            this.panelEx40 = new Comm.Controls.VCL.PanelEx();
            this.label11 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.panelEx12 = new Comm.Controls.VCL.PanelEx();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.txtIndustryCategory = new System.Windows.Forms.TextBox();
            this.btnIndustryCategory = new System.Windows.Forms.Button();
            this.panelEx39 = new Comm.Controls.VCL.PanelEx();
            this.label21 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.panelPartOneBody2 = new Comm.Controls.VCL.PanelEx();
            this.panelEx10 = new Comm.Controls.VCL.PanelEx();
            this.panelEx104 = new Comm.Controls.VCL.PanelEx();
            this.lblNoticeContentLength = new System.Windows.Forms.Label();
            this.panelEx7 = new Comm.Controls.VCL.PanelEx();
            this.label15 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.panelEx113 = new Comm.Controls.VCL.PanelEx();
            this.panelEx114 = new Comm.Controls.VCL.PanelEx();
            this.panelEx115 = new Comm.Controls.VCL.PanelEx();
            this.label84 = new System.Windows.Forms.Label();
            this.txtContractName = new System.Windows.Forms.TextBox();
            this.panelEx116 = new Comm.Controls.VCL.PanelEx();
            this.lblContractName = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.panelEx117 = new Comm.Controls.VCL.PanelEx();
            this.panelEx118 = new Comm.Controls.VCL.PanelEx();
            this.panelEx119 = new Comm.Controls.VCL.PanelEx();
            this.label87 = new System.Windows.Forms.Label();
            this.txtContractCode = new System.Windows.Forms.TextBox();
            this.panelEx120 = new Comm.Controls.VCL.PanelEx();
            this.lblContractCode = new System.Windows.Forms.Label();
            this.label89 = new System.Windows.Forms.Label();
            this.panelPartOneBody1 = new Comm.Controls.VCL.PanelEx();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.panelEx35 = new Comm.Controls.VCL.PanelEx();
            this.lblTenderNameLength = new System.Windows.Forms.Label();
            this.txtNoticeContent = new System.Windows.Forms.TextBox();
            this.panelEx5 = new Comm.Controls.VCL.PanelEx();
            this.label2 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.panelPartOneBody5 = new Comm.Controls.VCL.PanelEx();
            this.panelEx34 = new Comm.Controls.VCL.PanelEx();
            this.label1 = new System.Windows.Forms.Label();
            this.panelEx44 = new Comm.Controls.VCL.PanelEx();
            this.txtTenderCode = new System.Windows.Forms.TextBox();
            this.panelEx21 = new Comm.Controls.VCL.PanelEx();
            this.label9 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.panelEx101 = new Comm.Controls.VCL.PanelEx();
            this.panelEx102 = new Comm.Controls.VCL.PanelEx();
            this.panelEx105 = new Comm.Controls.VCL.PanelEx();
            this.label80 = new System.Windows.Forms.Label();
            this.txtYHLoanCode = new System.Windows.Forms.TextBox();
            this.panelEx108 = new Comm.Controls.VCL.PanelEx();
            this.lblYHLoanCode = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.panelPartOneBody6 = new Comm.Controls.VCL.PanelEx();
            this.panelEx45 = new Comm.Controls.VCL.PanelEx();
            this.flowLayoutPanelPack = new System.Windows.Forms.FlowLayoutPanel();
            this.panelEx47 = new Comm.Controls.VCL.PanelEx();
            this.label30 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.panelPartTwoBody1 = new Comm.Controls.VCL.PanelEx();
            this.panelEx16 = new Comm.Controls.VCL.PanelEx();
            this.btnCreateNewProject = new System.Windows.Forms.Button();
            this.panelEx18 = new Comm.Controls.VCL.PanelEx();
            this.btnSelectProject = new System.Windows.Forms.Button();
            this.txtTenderName = new System.Windows.Forms.TextBox();
            this.panelEx43 = new Comm.Controls.VCL.PanelEx();
            this.label17 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.panelEx38 = new Comm.Controls.VCL.PanelEx();
            this.panelEx82 = new Comm.Controls.VCL.PanelEx();
            this.panelEx95 = new Comm.Controls.VCL.PanelEx();
            this.label32 = new System.Windows.Forms.Label();
            this.txtYHProjectName = new System.Windows.Forms.TextBox();
            this.panelEx99 = new Comm.Controls.VCL.PanelEx();
            this.lblYHProjectName = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.panelPartOneHeader = new Comm.Controls.VCL.PanelEx();
            this.btnInformationTitle = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelCandidateInfoContent = new Comm.Controls.VCL.PanelEx();
            this.panelEx37 = new Comm.Controls.VCL.PanelEx();
            this.label6 = new System.Windows.Forms.Label();
            this.button6 = new System.Windows.Forms.Button();
            this.panelTenderInfoContent = new Comm.Controls.VCL.PanelEx();
            this.panelEx46 = new Comm.Controls.VCL.PanelEx();
            this.button2 = new System.Windows.Forms.Button();
            this.panelEx53 = new Comm.Controls.VCL.PanelEx();
            this.btnViewTitle = new System.Windows.Forms.Button();
            this.panelEx54 = new Comm.Controls.VCL.PanelEx();
            this.panelEx55 = new Comm.Controls.VCL.PanelEx();
            this.panelEx57 = new Comm.Controls.VCL.PanelEx();
            this.panelEx58 = new Comm.Controls.VCL.PanelEx();
            this.lblDocViewAddrCount = new System.Windows.Forms.Label();
            this.txtDocViewAddr = new System.Windows.Forms.TextBox();
            this.panelEx60 = new Comm.Controls.VCL.PanelEx();
            this.lblBiddingFileViewAddr = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.panelEx64 = new Comm.Controls.VCL.PanelEx();
            this.panelEx65 = new Comm.Controls.VCL.PanelEx();
            this.label47 = new System.Windows.Forms.Label();
            this.panelEx66 = new Comm.Controls.VCL.PanelEx();
            this.deDocViewTime2 = new DevControl.DateEditEx();
            this.panelEx68 = new Comm.Controls.VCL.PanelEx();
            this.deDocViewTime1 = new DevControl.DateEditEx();
            this.panelEx70 = new Comm.Controls.VCL.PanelEx();
            this.lblBiddingFileViewTime = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.pnlzxfu = new Comm.Controls.VCL.PanelEx();
            this.panelEx148 = new Comm.Controls.VCL.PanelEx();
            this.panelEx149 = new Comm.Controls.VCL.PanelEx();
            this.cmbSelectionMethod = new System.Windows.Forms.ComboBox();
            this.panelEx151 = new Comm.Controls.VCL.PanelEx();
            this.label106 = new System.Windows.Forms.Label();
            this.label107 = new System.Windows.Forms.Label();
            this.panelEx144 = new Comm.Controls.VCL.PanelEx();
            this.panelEx145 = new Comm.Controls.VCL.PanelEx();
            this.cmbProposalType = new System.Windows.Forms.ComboBox();
            this.panelEx147 = new Comm.Controls.VCL.PanelEx();
            this.label103 = new System.Windows.Forms.Label();
            this.label104 = new System.Windows.Forms.Label();
            this.panelEx140 = new Comm.Controls.VCL.PanelEx();
            this.panelEx141 = new Comm.Controls.VCL.PanelEx();
            this.panelEx142 = new Comm.Controls.VCL.PanelEx();
            this.label93 = new System.Windows.Forms.Label();
            this.label99 = new System.Windows.Forms.Label();
            this.txtConsultDeadLine = new System.Windows.Forms.TextBox();
            this.panelEx143 = new Comm.Controls.VCL.PanelEx();
            this.label100 = new System.Windows.Forms.Label();
            this.label101 = new System.Windows.Forms.Label();
            this.panelEx136 = new Comm.Controls.VCL.PanelEx();
            this.panelEx137 = new Comm.Controls.VCL.PanelEx();
            this.rbtZXZJ = new System.Windows.Forms.RadioButton();
            this.rbtZXGS = new System.Windows.Forms.RadioButton();
            this.panelEx139 = new Comm.Controls.VCL.PanelEx();
            this.label97 = new System.Windows.Forms.Label();
            this.label98 = new System.Windows.Forms.Label();
            this.panelEx132 = new Comm.Controls.VCL.PanelEx();
            this.panelEx133 = new Comm.Controls.VCL.PanelEx();
            this.rbtInternational = new System.Windows.Forms.RadioButton();
            this.rbtInternal = new System.Windows.Forms.RadioButton();
            this.panelEx135 = new Comm.Controls.VCL.PanelEx();
            this.label94 = new System.Windows.Forms.Label();
            this.label95 = new System.Windows.Forms.Label();
            this.panelEx128 = new Comm.Controls.VCL.PanelEx();
            this.panelEx129 = new Comm.Controls.VCL.PanelEx();
            this.rbtnZGXJ = new System.Windows.Forms.RadioButton();
            this.cmbConsultAmountCurrency = new System.Windows.Forms.ComboBox();
            this.rbtnYS = new System.Windows.Forms.RadioButton();
            this.panelEx130 = new Comm.Controls.VCL.PanelEx();
            this.label88 = new System.Windows.Forms.Label();
            this.txtConsultAmount = new System.Windows.Forms.TextBox();
            this.panelEx131 = new Comm.Controls.VCL.PanelEx();
            this.label91 = new System.Windows.Forms.Label();
            this.label92 = new System.Windows.Forms.Label();
            this.panelEx124 = new Comm.Controls.VCL.PanelEx();
            this.panelEx125 = new Comm.Controls.VCL.PanelEx();
            this.panelEx126 = new Comm.Controls.VCL.PanelEx();
            this.label54 = new System.Windows.Forms.Label();
            this.txtConsultTitle = new System.Windows.Forms.TextBox();
            this.panelEx127 = new Comm.Controls.VCL.PanelEx();
            this.label82 = new System.Windows.Forms.Label();
            this.label85 = new System.Windows.Forms.Label();
            this.panelEx123 = new Comm.Controls.VCL.PanelEx();
            this.button1 = new System.Windows.Forms.Button();
            this.cbxYJZZ = new System.Windows.Forms.CheckBox();
            this.cbxDMZZ = new System.Windows.Forms.CheckBox();
            this.txtBulletinContent = new WELRITEC.CountryPublicBiddingInfo.Controls.WatermarkTextBox();
            this.panelPartFourBody.SuspendLayout();
            this.panelEx75.SuspendLayout();
            this.panelEx79.SuspendLayout();
            this.pnlBidCommitAddr2.SuspendLayout();
            this.pnlBidCommitAddr.SuspendLayout();
            this.panelEx67.SuspendLayout();
            this.panelEx69.SuspendLayout();
            this.pnlTxtBidDocMethod.SuspendLayout();
            this.pnlBidDocMethod.SuspendLayout();
            this.panelEx61.SuspendLayout();
            this.panelEx62.SuspendLayout();
            this.panelEx63.SuspendLayout();
            this.pnlBidDocReferTime.SuspendLayout();
            this.panelPartFourHeader.SuspendLayout();
            this.panelPartOneBody.SuspendLayout();
            this.panelEx42.SuspendLayout();
            this.panelEx48.SuspendLayout();
            this.panelEx56.SuspendLayout();
            this.panelEx32.SuspendLayout();
            this.panelEx33.SuspendLayout();
            this.panelEx36.SuspendLayout();
            this.panelEx122.SuspendLayout();
            this.panelEx19.SuspendLayout();
            this.panelEx27.SuspendLayout();
            this.panelEx28.SuspendLayout();
            this.panelEx29.SuspendLayout();
            this.panelEx30.SuspendLayout();
            this.panelEx31.SuspendLayout();
            this.pnlLimitTime.SuspendLayout();
            this.panelEx80.SuspendLayout();
            this.panelEx91.SuspendLayout();
            this.panelEx49.SuspendLayout();
            this.panelEx50.SuspendLayout();
            this.panelEx51.SuspendLayout();
            this.panelEx52.SuspendLayout();
            this.panelEx15.SuspendLayout();
            this.panelEx17.SuspendLayout();
            this.panelEx20.SuspendLayout();
            this.panelEx22.SuspendLayout();
            this.panelEx23.SuspendLayout();
            this.panelEx24.SuspendLayout();
            this.panelEx25.SuspendLayout();
            this.panelEx26.SuspendLayout();
            this.panelPartOneBody4.SuspendLayout();
            this.panelEx41.SuspendLayout();
            this.panelEx13.SuspendLayout();
            this.panelEx14.SuspendLayout();
            this.panelEx9.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.panelEx8.SuspendLayout();
            this.panelEx6.SuspendLayout();
            this.panelPartOneBody3.SuspendLayout();
            this.panelEx11.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panelEx40.SuspendLayout();
            this.panelEx12.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.panelEx39.SuspendLayout();
            this.panelPartOneBody2.SuspendLayout();
            this.panelEx10.SuspendLayout();
            this.panelEx104.SuspendLayout();
            this.panelEx7.SuspendLayout();
            this.panelEx113.SuspendLayout();
            this.panelEx114.SuspendLayout();
            this.panelEx115.SuspendLayout();
            this.panelEx116.SuspendLayout();
            this.panelEx117.SuspendLayout();
            this.panelEx118.SuspendLayout();
            this.panelEx119.SuspendLayout();
            this.panelEx120.SuspendLayout();
            this.panelPartOneBody1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelEx35.SuspendLayout();
            this.panelEx5.SuspendLayout();
            this.panelPartOneBody5.SuspendLayout();
            this.panelEx34.SuspendLayout();
            this.panelEx44.SuspendLayout();
            this.panelEx21.SuspendLayout();
            this.panelEx101.SuspendLayout();
            this.panelEx102.SuspendLayout();
            this.panelEx105.SuspendLayout();
            this.panelEx108.SuspendLayout();
            this.panelPartOneBody6.SuspendLayout();
            this.panelEx45.SuspendLayout();
            this.panelEx47.SuspendLayout();
            this.panelPartTwoBody1.SuspendLayout();
            this.panelEx16.SuspendLayout();
            this.panelEx18.SuspendLayout();
            this.panelEx43.SuspendLayout();
            this.panelEx38.SuspendLayout();
            this.panelEx82.SuspendLayout();
            this.panelEx95.SuspendLayout();
            this.panelEx99.SuspendLayout();
            this.panelPartOneHeader.SuspendLayout();
            this.panelEx37.SuspendLayout();
            this.panelEx46.SuspendLayout();
            this.panelEx53.SuspendLayout();
            this.panelEx54.SuspendLayout();
            this.panelEx55.SuspendLayout();
            this.panelEx57.SuspendLayout();
            this.panelEx58.SuspendLayout();
            this.panelEx60.SuspendLayout();
            this.panelEx64.SuspendLayout();
            this.panelEx65.SuspendLayout();
            this.panelEx66.SuspendLayout();
            this.panelEx68.SuspendLayout();
            this.panelEx70.SuspendLayout();
            this.pnlzxfu.SuspendLayout();
            this.panelEx148.SuspendLayout();
            this.panelEx149.SuspendLayout();
            this.panelEx151.SuspendLayout();
            this.panelEx144.SuspendLayout();
            this.panelEx145.SuspendLayout();
            this.panelEx147.SuspendLayout();
            this.panelEx140.SuspendLayout();
            this.panelEx141.SuspendLayout();
            this.panelEx142.SuspendLayout();
            this.panelEx143.SuspendLayout();
            this.panelEx136.SuspendLayout();
            this.panelEx137.SuspendLayout();
            this.panelEx139.SuspendLayout();
            this.panelEx132.SuspendLayout();
            this.panelEx133.SuspendLayout();
            this.panelEx135.SuspendLayout();
            this.panelEx128.SuspendLayout();
            this.panelEx129.SuspendLayout();
            this.panelEx130.SuspendLayout();
            this.panelEx131.SuspendLayout();
            this.panelEx124.SuspendLayout();
            this.panelEx125.SuspendLayout();
            this.panelEx126.SuspendLayout();
            this.panelEx127.SuspendLayout();
            this.panelEx123.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "remove");
            // 
            // panelPartFourBody
            // 
            this.panelPartFourBody.BackColor = System.Drawing.Color.WhiteSmoke;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 0.5F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelPartFourBody.BorderRenderStyle = tBorderRenderStyle1;
            this.panelPartFourBody.Controls.Add(this.panelEx75);
            this.panelPartFourBody.Controls.Add(this.panelEx67);
            this.panelPartFourBody.Controls.Add(this.panelEx61);
            this.panelPartFourBody.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPartFourBody.Location = new System.Drawing.Point(0, 1213);
            this.panelPartFourBody.Margin = new System.Windows.Forms.Padding(4);
            this.panelPartFourBody.Name = "panelPartFourBody";
            this.panelPartFourBody.Size = new System.Drawing.Size(1345, 180);
            this.panelPartFourBody.TabIndex = 3;
            this.panelPartFourBody.TabStop = true;
            // 
            // panelEx75
            // 
            this.panelEx75.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 0.5F;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelEx75.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx75.Controls.Add(this.panelEx79);
            this.panelEx75.Controls.Add(this.pnlBidCommitAddr);
            this.panelEx75.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx75.Location = new System.Drawing.Point(0, 126);
            this.panelEx75.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx75.Name = "panelEx75";
            this.panelEx75.Size = new System.Drawing.Size(1345, 36);
            this.panelEx75.TabIndex = 12;
            this.panelEx75.TabStop = true;
            // 
            // panelEx79
            // 
            this.panelEx79.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 0F;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.panelEx79.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx79.Controls.Add(this.pnlBidCommitAddr2);
            this.panelEx79.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx79.Location = new System.Drawing.Point(202, 0);
            this.panelEx79.Name = "panelEx79";
            this.panelEx79.Size = new System.Drawing.Size(1143, 36);
            this.panelEx79.TabIndex = 119;
            // 
            // pnlBidCommitAddr2
            // 
            this.pnlBidCommitAddr2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBidCommitAddr2.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 0.5F;
            this.pnlBidCommitAddr2.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlBidCommitAddr2.Controls.Add(this.txtBidCommitAddr);
            this.pnlBidCommitAddr2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlBidCommitAddr2.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.pnlBidCommitAddr2.Location = new System.Drawing.Point(3, 3);
            this.pnlBidCommitAddr2.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBidCommitAddr2.Name = "pnlBidCommitAddr2";
            this.pnlBidCommitAddr2.Size = new System.Drawing.Size(1085, 30);
            this.pnlBidCommitAddr2.TabIndex = 119;
            // 
            // txtBidCommitAddr
            // 
            this.txtBidCommitAddr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBidCommitAddr.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBidCommitAddr.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtBidCommitAddr.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.txtBidCommitAddr.Location = new System.Drawing.Point(5, 7);
            this.txtBidCommitAddr.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtBidCommitAddr.MaxLength = 120;
            this.txtBidCommitAddr.Name = "txtBidCommitAddr";
            this.txtBidCommitAddr.Size = new System.Drawing.Size(1076, 16);
            this.txtBidCommitAddr.TabIndex = 18;
            // 
            // pnlBidCommitAddr
            // 
            this.pnlBidCommitAddr.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle5.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle5.LineWidth = 0.5F;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlBidCommitAddr.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlBidCommitAddr.Controls.Add(this.lblBidCommitAddr);
            this.pnlBidCommitAddr.Controls.Add(this.label42);
            this.pnlBidCommitAddr.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlBidCommitAddr.Location = new System.Drawing.Point(0, 0);
            this.pnlBidCommitAddr.Name = "pnlBidCommitAddr";
            this.pnlBidCommitAddr.Size = new System.Drawing.Size(202, 36);
            this.pnlBidCommitAddr.TabIndex = 118;
            // 
            // lblBidCommitAddr
            // 
            this.lblBidCommitAddr.AutoSize = true;
            this.lblBidCommitAddr.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBidCommitAddr.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.lblBidCommitAddr.Location = new System.Drawing.Point(73, 10);
            this.lblBidCommitAddr.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBidCommitAddr.Name = "lblBidCommitAddr";
            this.lblBidCommitAddr.Size = new System.Drawing.Size(56, 17);
            this.lblBidCommitAddr.TabIndex = 116;
            this.lblBidCommitAddr.Text = "递交地址";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label42.ForeColor = System.Drawing.Color.Red;
            this.label42.Location = new System.Drawing.Point(185, 10);
            this.label42.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(13, 17);
            this.label42.TabIndex = 115;
            this.label42.Text = "*";
            // 
            // panelEx67
            // 
            tBorderRenderStyle6.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle6.LineWidth = 0.5F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            this.panelEx67.BorderRenderStyle = tBorderRenderStyle6;
            this.panelEx67.Controls.Add(this.panelEx69);
            this.panelEx67.Controls.Add(this.pnlBidDocMethod);
            this.panelEx67.Controls.Add(this.label57);
            this.panelEx67.Controls.Add(this.label58);
            this.panelEx67.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx67.Location = new System.Drawing.Point(0, 36);
            this.panelEx67.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx67.Name = "panelEx67";
            this.panelEx67.Size = new System.Drawing.Size(1345, 90);
            this.panelEx67.TabIndex = 11;
            this.panelEx67.TabStop = true;
            // 
            // panelEx69
            // 
            this.panelEx69.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle7.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle7.LineWidth = 0.5F;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.panelEx69.BorderRenderStyle = tBorderRenderStyle7;
            this.panelEx69.Controls.Add(this.cbxYJZZ);
            this.panelEx69.Controls.Add(this.cbxDMZZ);
            this.panelEx69.Controls.Add(this.cbxQT);
            this.panelEx69.Controls.Add(this.cmbBidDocMethod);
            this.panelEx69.Controls.Add(this.cbxCZ);
            this.panelEx69.Controls.Add(this.cbxYJ);
            this.panelEx69.Controls.Add(this.cbxZZ);
            this.panelEx69.Controls.Add(this.cbxDZ);
            this.panelEx69.Controls.Add(this.cbxDM);
            this.panelEx69.Controls.Add(this.pnlTxtBidDocMethod);
            this.panelEx69.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx69.Location = new System.Drawing.Point(202, 0);
            this.panelEx69.Name = "panelEx69";
            this.panelEx69.Size = new System.Drawing.Size(1143, 90);
            this.panelEx69.TabIndex = 121;
            // 
            // cbxQT
            // 
            this.cbxQT.AutoSize = true;
            this.cbxQT.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbxQT.Location = new System.Drawing.Point(24, 61);
            this.cbxQT.Name = "cbxQT";
            this.cbxQT.Size = new System.Drawing.Size(99, 21);
            this.cbxQT.TabIndex = 120;
            this.cbxQT.Text = "其他方式递交";
            this.cbxQT.UseVisualStyleBackColor = true;
            this.cbxQT.CheckedChanged += new System.EventHandler(this.CbxQT_CheckedChanged);
            // 
            // cmbBidDocMethod
            // 
            this.cmbBidDocMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBidDocMethod.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbBidDocMethod.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.cmbBidDocMethod.FormattingEnabled = true;
            this.cmbBidDocMethod.Location = new System.Drawing.Point(667, 10);
            this.cmbBidDocMethod.Name = "cmbBidDocMethod";
            this.cmbBidDocMethod.Size = new System.Drawing.Size(257, 25);
            this.cmbBidDocMethod.TabIndex = 118;
            this.cmbBidDocMethod.Visible = false;
            this.cmbBidDocMethod.SelectedIndexChanged += new System.EventHandler(this.cmbBidDocMethod_SelectedIndexChanged);
            // 
            // cbxCZ
            // 
            this.cbxCZ.AutoSize = true;
            this.cbxCZ.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbxCZ.Location = new System.Drawing.Point(468, 7);
            this.cbxCZ.Name = "cbxCZ";
            this.cbxCZ.Size = new System.Drawing.Size(99, 21);
            this.cbxCZ.TabIndex = 120;
            this.cbxCZ.Text = "传真方式递交";
            this.cbxCZ.UseVisualStyleBackColor = true;
            // 
            // cbxYJ
            // 
            this.cbxYJ.AutoSize = true;
            this.cbxYJ.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbxYJ.Location = new System.Drawing.Point(357, 7);
            this.cbxYJ.Name = "cbxYJ";
            this.cbxYJ.Size = new System.Drawing.Size(99, 21);
            this.cbxYJ.TabIndex = 120;
            this.cbxYJ.Text = "邮寄方式递交";
            this.cbxYJ.UseVisualStyleBackColor = true;
            // 
            // cbxZZ
            // 
            this.cbxZZ.AutoSize = true;
            this.cbxZZ.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbxZZ.Location = new System.Drawing.Point(246, 7);
            this.cbxZZ.Name = "cbxZZ";
            this.cbxZZ.Size = new System.Drawing.Size(99, 21);
            this.cbxZZ.TabIndex = 120;
            this.cbxZZ.Text = "纸质文件递交";
            this.cbxZZ.UseVisualStyleBackColor = true;
            // 
            // cbxDZ
            // 
            this.cbxDZ.AutoSize = true;
            this.cbxDZ.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbxDZ.Location = new System.Drawing.Point(111, 7);
            this.cbxDZ.Name = "cbxDZ";
            this.cbxDZ.Size = new System.Drawing.Size(123, 21);
            this.cbxDZ.TabIndex = 120;
            this.cbxDZ.Text = "电子上传文件递交";
            this.cbxDZ.UseVisualStyleBackColor = true;
            // 
            // cbxDM
            // 
            this.cbxDM.AutoSize = true;
            this.cbxDM.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbxDM.Location = new System.Drawing.Point(24, 7);
            this.cbxDM.Name = "cbxDM";
            this.cbxDM.Size = new System.Drawing.Size(75, 21);
            this.cbxDM.TabIndex = 120;
            this.cbxDM.Text = "当面递交";
            this.cbxDM.UseVisualStyleBackColor = true;
            // 
            // pnlTxtBidDocMethod
            // 
            this.pnlTxtBidDocMethod.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle8.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle8.LineWidth = 0.5F;
            this.pnlTxtBidDocMethod.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlTxtBidDocMethod.Controls.Add(this.txtBidDocMethod);
            this.pnlTxtBidDocMethod.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlTxtBidDocMethod.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.pnlTxtBidDocMethod.Location = new System.Drawing.Point(124, 56);
            this.pnlTxtBidDocMethod.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTxtBidDocMethod.Name = "pnlTxtBidDocMethod";
            this.pnlTxtBidDocMethod.Size = new System.Drawing.Size(435, 30);
            this.pnlTxtBidDocMethod.TabIndex = 119;
            // 
            // txtBidDocMethod
            // 
            this.txtBidDocMethod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBidDocMethod.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBidDocMethod.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtBidDocMethod.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.txtBidDocMethod.Location = new System.Drawing.Point(5, 7);
            this.txtBidDocMethod.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtBidDocMethod.MaxLength = 1000;
            this.txtBidDocMethod.Name = "txtBidDocMethod";
            this.txtBidDocMethod.ReadOnly = true;
            this.txtBidDocMethod.Size = new System.Drawing.Size(426, 16);
            this.txtBidDocMethod.TabIndex = 17;
            this.txtBidDocMethod.TextChanged += new System.EventHandler(this.txtBidDocMethod_TextChanged);
            // 
            // pnlBidDocMethod
            // 
            this.pnlBidDocMethod.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle9.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle9.LineWidth = 0.5F;
            tBorderRenderStyle9.ShowTopLine = false;
            this.pnlBidDocMethod.BorderRenderStyle = tBorderRenderStyle9;
            this.pnlBidDocMethod.Controls.Add(this.lblBidDocMethod);
            this.pnlBidDocMethod.Controls.Add(this.label37);
            this.pnlBidDocMethod.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlBidDocMethod.Location = new System.Drawing.Point(0, 0);
            this.pnlBidDocMethod.Name = "pnlBidDocMethod";
            this.pnlBidDocMethod.Size = new System.Drawing.Size(202, 90);
            this.pnlBidDocMethod.TabIndex = 118;
            // 
            // lblBidDocMethod
            // 
            this.lblBidDocMethod.AutoSize = true;
            this.lblBidDocMethod.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBidDocMethod.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.lblBidDocMethod.Location = new System.Drawing.Point(73, 37);
            this.lblBidDocMethod.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBidDocMethod.Name = "lblBidDocMethod";
            this.lblBidDocMethod.Size = new System.Drawing.Size(56, 17);
            this.lblBidDocMethod.TabIndex = 118;
            this.lblBidDocMethod.Text = "递交方法";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label37.ForeColor = System.Drawing.Color.Red;
            this.label37.Location = new System.Drawing.Point(185, 37);
            this.label37.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(13, 17);
            this.label37.TabIndex = 115;
            this.label37.Text = "*";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label57.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label57.ForeColor = System.Drawing.Color.Black;
            this.label57.Location = new System.Drawing.Point(1036, 10);
            this.label57.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(41, 17);
            this.label57.TabIndex = 117;
            this.label57.Text = "0/100";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label58.ForeColor = System.Drawing.Color.Red;
            this.label58.Location = new System.Drawing.Point(1012, 10);
            this.label58.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(13, 17);
            this.label58.TabIndex = 116;
            this.label58.Text = "*";
            // 
            // panelEx61
            // 
            tBorderRenderStyle10.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle10.LineWidth = 0.5F;
            tBorderRenderStyle10.ShowBottomLine = false;
            tBorderRenderStyle10.ShowLeftLine = false;
            this.panelEx61.BorderRenderStyle = tBorderRenderStyle10;
            this.panelEx61.Controls.Add(this.panelEx62);
            this.panelEx61.Controls.Add(this.pnlBidDocReferTime);
            this.panelEx61.Controls.Add(this.label38);
            this.panelEx61.Controls.Add(this.label39);
            this.panelEx61.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx61.Location = new System.Drawing.Point(0, 0);
            this.panelEx61.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx61.Name = "panelEx61";
            this.panelEx61.Size = new System.Drawing.Size(1345, 36);
            this.panelEx61.TabIndex = 10;
            this.panelEx61.TabStop = true;
            // 
            // panelEx62
            // 
            this.panelEx62.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle11.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle11.LineWidth = 0.5F;
            tBorderRenderStyle11.ShowLeftLine = false;
            tBorderRenderStyle11.ShowTopLine = false;
            this.panelEx62.BorderRenderStyle = tBorderRenderStyle11;
            this.panelEx62.Controls.Add(this.panelEx63);
            this.panelEx62.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx62.Location = new System.Drawing.Point(202, 0);
            this.panelEx62.Name = "panelEx62";
            this.panelEx62.Size = new System.Drawing.Size(1143, 36);
            this.panelEx62.TabIndex = 121;
            // 
            // panelEx63
            // 
            this.panelEx63.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle12.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle12.LineWidth = 0.5F;
            this.panelEx63.BorderRenderStyle = tBorderRenderStyle12;
            this.panelEx63.Controls.Add(this.deBidDocReferTime);
            this.panelEx63.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx63.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.panelEx63.Location = new System.Drawing.Point(3, 3);
            this.panelEx63.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx63.Name = "panelEx63";
            this.panelEx63.Size = new System.Drawing.Size(257, 30);
            this.panelEx63.TabIndex = 117;
            // 
            // deBidDocReferTime
            // 
            this.deBidDocReferTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.deBidDocReferTime.Location = new System.Drawing.Point(5, 5);
            this.deBidDocReferTime.Name = "deBidDocReferTime";
            this.deBidDocReferTime.DisplayFormat = "yyyy-MM-dd HH:mm:ss";
            this.deBidDocReferTime.VistaEditTime = true;
            this.deBidDocReferTime.Size = new System.Drawing.Size(246, 22);
            this.deBidDocReferTime.TabIndex = 4;
            // 
            // pnlBidDocReferTime
            // 
            this.pnlBidDocReferTime.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle13.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle13.LineWidth = 0.5F;
            tBorderRenderStyle13.ShowTopLine = false;
            this.pnlBidDocReferTime.BorderRenderStyle = tBorderRenderStyle13;
            this.pnlBidDocReferTime.Controls.Add(this.lblBidDocReferTime);
            this.pnlBidDocReferTime.Controls.Add(this.label10);
            this.pnlBidDocReferTime.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlBidDocReferTime.Location = new System.Drawing.Point(0, 0);
            this.pnlBidDocReferTime.Name = "pnlBidDocReferTime";
            this.pnlBidDocReferTime.Size = new System.Drawing.Size(202, 36);
            this.pnlBidDocReferTime.TabIndex = 118;
            // 
            // lblBidDocReferTime
            // 
            this.lblBidDocReferTime.AutoSize = true;
            this.lblBidDocReferTime.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBidDocReferTime.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.lblBidDocReferTime.Location = new System.Drawing.Point(61, 10);
            this.lblBidDocReferTime.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBidDocReferTime.Name = "lblBidDocReferTime";
            this.lblBidDocReferTime.Size = new System.Drawing.Size(80, 17);
            this.lblBidDocReferTime.TabIndex = 116;
            this.lblBidDocReferTime.Text = "递交截止时间";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label10.ForeColor = System.Drawing.Color.Red;
            this.label10.Location = new System.Drawing.Point(185, 10);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(13, 17);
            this.label10.TabIndex = 115;
            this.label10.Text = "*";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label38.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label38.ForeColor = System.Drawing.Color.Black;
            this.label38.Location = new System.Drawing.Point(1036, 10);
            this.label38.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(41, 17);
            this.label38.TabIndex = 117;
            this.label38.Text = "0/100";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label39.ForeColor = System.Drawing.Color.Red;
            this.label39.Location = new System.Drawing.Point(1012, 10);
            this.label39.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(13, 17);
            this.label39.TabIndex = 116;
            this.label39.Text = "*";
            // 
            // panelPartFourHeader
            // 
            this.panelPartFourHeader.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            tBorderRenderStyle14.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle14.LineWidth = 0.5F;
            tBorderRenderStyle14.ShowTopLine = false;
            this.panelPartFourHeader.BorderRenderStyle = tBorderRenderStyle14;
            this.panelPartFourHeader.Controls.Add(this.btnNav4);
            this.panelPartFourHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPartFourHeader.Location = new System.Drawing.Point(0, 1171);
            this.panelPartFourHeader.Margin = new System.Windows.Forms.Padding(4);
            this.panelPartFourHeader.Name = "panelPartFourHeader";
            this.panelPartFourHeader.Size = new System.Drawing.Size(1345, 42);
            this.panelPartFourHeader.TabIndex = 120;
            this.panelPartFourHeader.TabStop = true;
            // 
            // btnNav4
            // 
            this.btnNav4.FlatAppearance.BorderSize = 0;
            this.btnNav4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNav4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnNav4.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnNav4.Location = new System.Drawing.Point(10, 7);
            this.btnNav4.Margin = new System.Windows.Forms.Padding(4);
            this.btnNav4.Name = "btnNav4";
            this.btnNav4.Size = new System.Drawing.Size(203, 27);
            this.btnNav4.TabIndex = 0;
            this.btnNav4.TabStop = false;
            this.btnNav4.Text = "4、递交咨询服务遴选信息";
            this.btnNav4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNav4.UseVisualStyleBackColor = true;
            // 
            // panelPartOneBody
            // 
            this.panelPartOneBody.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle15.LineColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle15.LineWidth = 0.5F;
            tBorderRenderStyle15.ShowBottomLine = false;
            tBorderRenderStyle15.ShowLeftLine = false;
            tBorderRenderStyle15.ShowRightLine = false;
            tBorderRenderStyle15.ShowTopLine = false;
            this.panelPartOneBody.BorderRenderStyle = tBorderRenderStyle15;
            this.panelPartOneBody.Controls.Add(this.panelEx42);
            this.panelPartOneBody.Controls.Add(this.panelEx32);
            this.panelPartOneBody.Controls.Add(this.panelEx122);
            this.panelPartOneBody.Controls.Add(this.pnlLimitTime);
            this.panelPartOneBody.Controls.Add(this.panelEx15);
            this.panelPartOneBody.Controls.Add(this.panelPartOneBody4);
            this.panelPartOneBody.Controls.Add(this.panelPartOneBody3);
            this.panelPartOneBody.Controls.Add(this.panelPartOneBody2);
            this.panelPartOneBody.Controls.Add(this.panelEx113);
            this.panelPartOneBody.Controls.Add(this.panelEx117);
            this.panelPartOneBody.Controls.Add(this.panelPartOneBody1);
            this.panelPartOneBody.Controls.Add(this.panelPartOneBody5);
            this.panelPartOneBody.Controls.Add(this.panelEx101);
            this.panelPartOneBody.Controls.Add(this.panelPartOneBody6);
            this.panelPartOneBody.Controls.Add(this.panelPartTwoBody1);
            this.panelPartOneBody.Controls.Add(this.panelEx38);
            this.panelPartOneBody.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPartOneBody.Location = new System.Drawing.Point(0, 42);
            this.panelPartOneBody.Margin = new System.Windows.Forms.Padding(4);
            this.panelPartOneBody.Name = "panelPartOneBody";
            this.panelPartOneBody.Size = new System.Drawing.Size(1345, 689);
            this.panelPartOneBody.TabIndex = 0;
            this.panelPartOneBody.TabStop = true;
            // 
            // panelEx42
            // 
            tBorderRenderStyle16.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle16.LineWidth = 0.5F;
            tBorderRenderStyle16.ShowBottomLine = false;
            tBorderRenderStyle16.ShowLeftLine = false;
            this.panelEx42.BorderRenderStyle = tBorderRenderStyle16;
            this.panelEx42.Controls.Add(this.panelEx48);
            this.panelEx42.Controls.Add(this.panelEx56);
            this.panelEx42.Controls.Add(this.label56);
            this.panelEx42.Controls.Add(this.label59);
            this.panelEx42.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx42.Location = new System.Drawing.Point(0, 628);
            this.panelEx42.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx42.Name = "panelEx42";
            this.panelEx42.Size = new System.Drawing.Size(1345, 36);
            this.panelEx42.TabIndex = 17;
            this.panelEx42.TabStop = true;
            // 
            // panelEx48
            // 
            this.panelEx48.BackColor = System.Drawing.Color.White;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}
