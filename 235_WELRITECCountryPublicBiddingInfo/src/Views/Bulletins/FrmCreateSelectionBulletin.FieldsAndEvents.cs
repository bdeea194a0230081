using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Comm.Library;
using Comm.Library.Asynchronous;
using Comm.Library.XML;
using WELRITEC.CountryPublicBiddingInfo.Common.Enums;
using WELRITEC.CountryPublicBiddingInfo.Common.Functions;
using WELRITEC.CountryPublicBiddingInfo.Common.Global;
using WELRITEC.CountryPublicBiddingInfo.Views.Project;
using WELRITEC.FrmMessageBox;
using WELRITEC.PublicBiddingInfoService.Model;

namespace WELRITEC.CountryPublicBiddingInfo.Views.Bulletins
{
    /// <summary>
    /// 咨询服务遴选公告：招标公告的基本信息、查阅与递交信息，加上咨询服务（任务大纲、预算、聘请范围与主体、
    /// 服务期限、技术建议书类型、遴选方法）。布局见 InitializeComponent 及其第 2 至 5 部分。
    /// </summary>
    public partial class FrmCreateSelectionBulletin : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ImageList imageList1;
        private Comm.Controls.VCL.PanelEx panelPartFourBody;
        private Comm.Controls.VCL.PanelEx panelEx75;
        private Comm.Controls.VCL.PanelEx panelEx79;
        private Comm.Controls.VCL.PanelEx pnlBidCommitAddr2;
        private System.Windows.Forms.TextBox txtBidCommitAddr;
        private Comm.Controls.VCL.PanelEx pnlBidCommitAddr;
        private System.Windows.Forms.Label lblBidCommitAddr;
        private System.Windows.Forms.Label label42;
        private Comm.Controls.VCL.PanelEx panelEx67;
        private Comm.Controls.VCL.PanelEx panelEx69;
        private System.Windows.Forms.CheckBox cbxQT;
        private System.Windows.Forms.ComboBox cmbBidDocMethod;
        private System.Windows.Forms.CheckBox cbxCZ;
        private System.Windows.Forms.CheckBox cbxYJ;
        private System.Windows.Forms.CheckBox cbxZZ;
        private System.Windows.Forms.CheckBox cbxDZ;
        private System.Windows.Forms.CheckBox cbxDM;
        private Comm.Controls.VCL.PanelEx pnlTxtBidDocMethod;
        private System.Windows.Forms.TextBox txtBidDocMethod;
        private Comm.Controls.VCL.PanelEx pnlBidDocMethod;
        private System.Windows.Forms.Label lblBidDocMethod;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label58;
        private Comm.Controls.VCL.PanelEx panelEx61;
        private Comm.Controls.VCL.PanelEx panelEx62;
        private Comm.Controls.VCL.PanelEx panelEx63;
        private DevControl.DateEditEx deBidDocReferTime;
        private Comm.Controls.VCL.PanelEx pnlBidDocReferTime;
        private System.Windows.Forms.Label lblBidDocReferTime;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        private Comm.Controls.VCL.PanelEx panelPartFourHeader;
        private System.Windows.Forms.Button btnNav4;
        private Comm.Controls.VCL.PanelEx panelPartOneBody;
        private Comm.Controls.VCL.PanelEx panelEx42;
        private Comm.Controls.VCL.PanelEx panelEx48;
        private System.Windows.Forms.RadioButton rbtGrant;
        private System.Windows.Forms.RadioButton rbtLoan;
        private Comm.Controls.VCL.PanelEx panelEx56;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label59;
        private Comm.Controls.VCL.PanelEx panelEx32;
        private Comm.Controls.VCL.PanelEx panelEx33;
        private System.Windows.Forms.RadioButton rbtApply;
        private System.Windows.Forms.RadioButton rbtGet;
        private Comm.Controls.VCL.PanelEx panelEx36;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label50;
        private Comm.Controls.VCL.PanelEx panelEx122;
        private Comm.Controls.VCL.PanelEx panelEx19;
        private Comm.Controls.VCL.PanelEx panelEx27;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private Comm.Controls.VCL.PanelEx panelEx28;
        private Comm.Controls.VCL.PanelEx panelEx29;
        private System.Windows.Forms.TextBox textBox1;
        private Comm.Controls.VCL.PanelEx panelEx30;
        private DevControl.DateEditEx deReleaseDate;
        private Comm.Controls.VCL.PanelEx panelEx31;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label40;
        private Comm.Controls.VCL.PanelEx pnlLimitTime;
        private Comm.Controls.VCL.PanelEx panelEx80;
        private Comm.Controls.VCL.PanelEx panelEx91;
        private System.Windows.Forms.TextBox txtProcurementGuideVersion;
        private Comm.Controls.VCL.PanelEx panelEx49;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label48;
        private Comm.Controls.VCL.PanelEx panelEx50;
        private Comm.Controls.VCL.PanelEx panelEx51;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtTimeLimit;
        private Comm.Controls.VCL.PanelEx panelEx52;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private Comm.Controls.VCL.PanelEx panelEx15;
        private Comm.Controls.VCL.PanelEx panelEx17;
        private Comm.Controls.VCL.PanelEx panelEx20;
        private Comm.Controls.VCL.PanelEx panelEx22;
        private System.Windows.Forms.TextBox txtExaminerName;
        private Comm.Controls.VCL.PanelEx panelEx23;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label19;
        private Comm.Controls.VCL.PanelEx panelEx24;
        private Comm.Controls.VCL.PanelEx panelEx25;
        private System.Windows.Forms.TextBox txtNoticeDuty;
        private Comm.Controls.VCL.PanelEx panelEx26;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private Comm.Controls.VCL.PanelEx panelPartOneBody4;
        private Comm.Controls.VCL.PanelEx panelEx41;
        private Comm.Controls.VCL.PanelEx panelEx13;
        private Comm.Controls.VCL.PanelEx panelEx14;
        private System.Windows.Forms.TextBox txtNoticeMedia;
        private Comm.Controls.VCL.PanelEx panelEx9;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private Comm.Controls.VCL.PanelEx panelEx8;
        private System.Windows.Forms.TextBox txtNoticeSendTime;
        private Comm.Controls.VCL.PanelEx panelEx6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label35;
        private Comm.Controls.VCL.PanelEx panelPartOneBody3;
        private Comm.Controls.VCL.PanelEx panelEx11;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.TextBox txtProjectAreaName;
        private System.Windows.Forms.Button btnSelectArea;
        private Comm.Controls.VCL.PanelEx panelEx40;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label14;
        private Comm.Controls.VCL.PanelEx panelEx12;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private System.Windows.Forms.TextBox txtIndustryCategory;
        private System.Windows.Forms.Button btnIndustryCategory;
        private Comm.Controls.VCL.PanelEx panelEx39;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label13;
        private Comm.Controls.VCL.PanelEx panelPartOneBody2;
        private Comm.Controls.VCL.PanelEx panelEx10;
        private Comm.Controls.VCL.PanelEx panelEx104;
        private System.Windows.Forms.Label lblNoticeContentLength;
        private Comm.Controls.VCL.PanelEx panelEx7;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label12;
        private Comm.Controls.VCL.PanelEx panelEx113;
        private Comm.Controls.VCL.PanelEx panelEx114;
        private Comm.Controls.VCL.PanelEx panelEx115;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.TextBox txtContractName;
        private Comm.Controls.VCL.PanelEx panelEx116;
        private System.Windows.Forms.Label lblContractName;
        private System.Windows.Forms.Label label86;
        private Comm.Controls.VCL.PanelEx panelEx117;
        private Comm.Controls.VCL.PanelEx panelEx118;
        private Comm.Controls.VCL.PanelEx panelEx119;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.TextBox txtContractCode;
        private Comm.Controls.VCL.PanelEx panelEx120;
        private System.Windows.Forms.Label lblContractCode;
        private System.Windows.Forms.Label label89;
        private Comm.Controls.VCL.PanelEx panelPartOneBody1;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private Comm.Controls.VCL.PanelEx panelEx35;
        private System.Windows.Forms.Label lblTenderNameLength;
        private System.Windows.Forms.TextBox txtNoticeContent;
        private Comm.Controls.VCL.PanelEx panelEx5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label18;
        private Comm.Controls.VCL.PanelEx panelPartOneBody5;
        private Comm.Controls.VCL.PanelEx panelEx34;
        private System.Windows.Forms.Label label1;
        private Comm.Controls.VCL.PanelEx panelEx44;
        private System.Windows.Forms.TextBox txtTenderCode;
        private Comm.Controls.VCL.PanelEx panelEx21;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label24;
        private Comm.Controls.VCL.PanelEx panelEx101;
        private Comm.Controls.VCL.PanelEx panelEx102;
        private Comm.Controls.VCL.PanelEx panelEx105;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.TextBox txtYHLoanCode;
        private Comm.Controls.VCL.PanelEx panelEx108;
        private System.Windows.Forms.Label lblYHLoanCode;
        private System.Windows.Forms.Label label83;
        private Comm.Controls.VCL.PanelEx panelPartOneBody6;
        private Comm.Controls.VCL.PanelEx panelEx45;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelPack;
        private Comm.Controls.VCL.PanelEx panelEx47;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label51;
        private Comm.Controls.VCL.PanelEx panelPartTwoBody1;
        private Comm.Controls.VCL.PanelEx panelEx16;
        private System.Windows.Forms.Button btnCreateNewProject;
        private Comm.Controls.VCL.PanelEx panelEx18;
        private System.Windows.Forms.Button btnSelectProject;
        private System.Windows.Forms.TextBox txtTenderName;
        private Comm.Controls.VCL.PanelEx panelEx43;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label20;
        private Comm.Controls.VCL.PanelEx panelEx38;
        private Comm.Controls.VCL.PanelEx panelEx82;
        private Comm.Controls.VCL.PanelEx panelEx95;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox txtYHProjectName;
        private Comm.Controls.VCL.PanelEx panelEx99;
        private System.Windows.Forms.Label lblYHProjectName;
        private System.Windows.Forms.Label label60;
        private Comm.Controls.VCL.PanelEx panelPartOneHeader;
        private System.Windows.Forms.Button btnInformationTitle;
        private System.Windows.Forms.ToolTip toolTip1;
        private Comm.Controls.VCL.PanelEx panelCandidateInfoContent;
        private Comm.Controls.VCL.PanelEx panelEx37;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button button6;
        private Comm.Controls.VCL.PanelEx panelTenderInfoContent;
        private Comm.Controls.VCL.PanelEx panelEx46;
        private System.Windows.Forms.Button button2;
        private Comm.Controls.VCL.PanelEx panelEx53;
        private System.Windows.Forms.Button btnViewTitle;
        private Comm.Controls.VCL.PanelEx panelEx54;
        private Comm.Controls.VCL.PanelEx panelEx55;
        private Comm.Controls.VCL.PanelEx panelEx57;
        private Comm.Controls.VCL.PanelEx panelEx58;
        private System.Windows.Forms.Label lblDocViewAddrCount;
        private System.Windows.Forms.TextBox txtDocViewAddr;
        private Comm.Controls.VCL.PanelEx panelEx60;
        private System.Windows.Forms.Label lblBiddingFileViewAddr;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label44;
        private Comm.Controls.VCL.PanelEx panelEx64;
        private Comm.Controls.VCL.PanelEx panelEx65;
        private System.Windows.Forms.Label label47;
        private Comm.Controls.VCL.PanelEx panelEx66;
        private DevControl.DateEditEx deDocViewTime2;
        private Comm.Controls.VCL.PanelEx panelEx68;
        private DevControl.DateEditEx deDocViewTime1;
        private Comm.Controls.VCL.PanelEx panelEx70;
        private System.Windows.Forms.Label lblBiddingFileViewTime;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label53;
        private Comm.Controls.VCL.PanelEx pnlzxfu;
        private Comm.Controls.VCL.PanelEx panelEx148;
        private Comm.Controls.VCL.PanelEx panelEx149;
        private System.Windows.Forms.ComboBox cmbSelectionMethod;
        private Comm.Controls.VCL.PanelEx panelEx151;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.Label label107;
        private Comm.Controls.VCL.PanelEx panelEx144;
        private Comm.Controls.VCL.PanelEx panelEx145;
        private System.Windows.Forms.ComboBox cmbProposalType;
        private Comm.Controls.VCL.PanelEx panelEx147;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.Label label104;
        private Comm.Controls.VCL.PanelEx panelEx140;
        private Comm.Controls.VCL.PanelEx panelEx141;
        private Comm.Controls.VCL.PanelEx panelEx142;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.TextBox txtConsultDeadLine;
        private Comm.Controls.VCL.PanelEx panelEx143;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.Label label101;
        private Comm.Controls.VCL.PanelEx panelEx136;
        private Comm.Controls.VCL.PanelEx panelEx137;
        private System.Windows.Forms.RadioButton rbtZXZJ;
        private System.Windows.Forms.RadioButton rbtZXGS;
        private Comm.Controls.VCL.PanelEx panelEx139;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.Label label98;
        private Comm.Controls.VCL.PanelEx panelEx132;
        private Comm.Controls.VCL.PanelEx panelEx133;
        private System.Windows.Forms.RadioButton rbtInternational;
        private System.Windows.Forms.RadioButton rbtInternal;
        private Comm.Controls.VCL.PanelEx panelEx135;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.Label label95;
        private Comm.Controls.VCL.PanelEx panelEx128;
        private Comm.Controls.VCL.PanelEx panelEx129;
        private System.Windows.Forms.RadioButton rbtnZGXJ;
        private System.Windows.Forms.ComboBox cmbConsultAmountCurrency;
        private System.Windows.Forms.RadioButton rbtnYS;
        private Comm.Controls.VCL.PanelEx panelEx130;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.TextBox txtConsultAmount;
        private Comm.Controls.VCL.PanelEx panelEx131;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.Label label92;
        private Comm.Controls.VCL.PanelEx panelEx124;
        private Comm.Controls.VCL.PanelEx panelEx125;
        private Comm.Controls.VCL.PanelEx panelEx126;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.TextBox txtConsultTitle;
        private Comm.Controls.VCL.PanelEx panelEx127;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label label85;
        private Comm.Controls.VCL.PanelEx panelEx123;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.CheckBox cbxYJZZ;
        private System.Windows.Forms.CheckBox cbxDMZZ;
        private WELRITEC.CountryPublicBiddingInfo.Controls.WatermarkTextBox txtBulletinContent;
        private const string NoticeTypeStr = "7";
        private readonly Dictionary<string, Control> _fieldsNeedCheck = new Dictionary<string, Control>();
        private readonly bool _isNewBulletin = true;
        private readonly string _guid;
        private string _isPersonalBid = "";
        private string _currentTenderProjectCode;
        private AsynchLoader _asynchLoader;
        private List<CountryBidSectionInfo> _packBulletinList;
        private CtrlTenderer _ctrlTenderer;
        private CtrlAgency _ctrlAgency;
        private FrmProjectList _frmProjectList;
        private FrmCreateProjectProcess _frmCreateProjectProcess;

        public delegate void RefreshForm(object sender, string type, List<string> updateNodes);
        public event RefreshForm RefreshFormInPanel;

        /// <summary>
        /// 新建遴选公告
        /// </summary>
        public FrmCreateSelectionBulletin()
        {
            InitializeComponent();
            InitUIControl();
            txtExaminerName.Text = Consts.MembershipApp.LoginAccount.RealName;
            _ctrlTenderer = new CtrlTenderer(true, null);
            _ctrlAgency = new CtrlAgency(true, null);
            AddPartyControls();
            _guid = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// 查看或修改已有的遴选公告
        /// </summary>
        public FrmCreateSelectionBulletin(CountryNoticeInfo model)
        {
            InitializeComponent();
            InitUIControl();
            _isNewBulletin = false;
            _isPersonalBid = ((CountryTenderProject)GlobalVariable.Manager.CurrentCountryTenderProject).TenderOrganizeFormName;
            if (model.TenderInfoList == null || model.TenderInfoList.Count == 0)
                model.TenderInfoList = new List<CountryTenderInfo>() { new CountryTenderInfo() };
            _ctrlTenderer = new CtrlTenderer(false, model.TenderInfoList[0]);
            _ctrlAgency = new CtrlAgency(false, _isPersonalBid == "自行招标" ? null : model.TenderAgencyInfo);
            AddPartyControls();
            if (_isPersonalBid == "自行招标") _ctrlAgency.SetIsEnabled(false);
            if (model.NoticeId != null)
            {
                ShowData(model);
                if (Consts.ClientIsRead || (model.auditStatus != "02" && model.auditStatus != "03"))
                    SetReadOnlyUI(this);
            }
        }

        /// <summary>
        /// 只读：文本框只读，按钮、下拉框、单选与复选框不可用
        /// </summary>
        private static void SetReadOnlyUI(Control parent)
        {
            foreach (Control ctrl in parent.Controls)
            {
                if (ctrl is TextBox) ((TextBox)ctrl).ReadOnly = true;
                else if (ctrl is ButtonBase || ctrl is ComboBox) ctrl.Enabled = false;
                else SetReadOnlyUI(ctrl);
            }
        }

        private void InitUIControl()
        {
            panelPartOneBody.AutoSize = true;
            panelPartFourBody.AutoSize = true;
            if (!Consts.ClientIsRead)
            {
                txtNoticeSendTime.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
            txtNoticeMedia.Text = Consts.PlatfromName;
            cmbSelectionMethod.SelectedIndex = 0;
            cmbProposalType.SelectedIndex = 0;
            cmbConsultAmountCurrency.SelectedIndex = 0;
        }

        private void AddPartyControls()
        {
            _ctrlTenderer.ChangeName();
            _ctrlTenderer.ChangeBlocksWidthBidding();
            panelTenderInfoContent.Controls.Add(_ctrlTenderer);
            _ctrlTenderer.Dock = DockStyle.Top;
            panelTenderInfoContent.Height = _ctrlTenderer.Height;
            _ctrlAgency.ChangeBlocksWidthBidding();
            panelCandidateInfoContent.Controls.Add(_ctrlAgency);
            _ctrlAgency.Dock = DockStyle.Top;
            panelCandidateInfoContent.Height = _ctrlAgency.Height;
        }

        private void ShowData(CountryNoticeInfo model)
        {
            txtTenderName.Text = model.TenderName;
            txtTenderCode.Text = model.TenderCode;
            txtNoticeContent.Text = model.NoticeName;
            txtBulletinContent.Text = model.NoticeContent == null ? "" : model.NoticeContent.ToString();
            txtIndustryCategory.Text = model.ProjectAreaName;
            txtIndustryCategory.Tag = model.NoticeIndustriesType;
            txtProjectAreaName.Text = model.RegionName;
            txtProjectAreaName.Tag = model.RegionCode;
            txtNoticeSendTime.Text = model.NoticeSendTime;
            txtNoticeMedia.Text = model.NoticeMedia;
            txtNoticeDuty.Text = model.NoticeDuty;
            txtExaminerName.Text = model.ExaminerName;
            txtYHProjectName.Text = model.ABankProjectName;
            txtYHLoanCode.Text = model.ABankLoanCode;
            txtContractName.Text = model.ABankContractName;
            txtContractCode.Text = model.ABankContractCode;
            txtProcurementGuideVersion.Text = model.ProcurementGuideVersion;
            deReleaseDate.Text = model.ReleaseDate;
            deDocViewTime1.Text = model.DocViewTime;
            deDocViewTime2.Text = model.DocViewTimeEnd;
            txtDocViewAddr.Text = model.DocViewAddr;
            deBidDocReferTime.Text = model.BidDocReferEndTime;
            txtBidCommitAddr.Text = model.BidUrl;
            string methods = model.BidDocReferMethod ?? "";
            int split = methods.IndexOf(Consts.BidMethodSplit, StringComparison.Ordinal);
            string ticked = split < 0 ? methods : methods.Substring(0, split);
            foreach (CheckBox cbx in new[] { cbxDM, cbxDZ, cbxZZ, cbxYJ, cbxCZ, cbxQT, cbxDMZZ, cbxYJZZ })
                cbx.Checked = Array.IndexOf(ticked.Split(','), cbx.Text) >= 0;
            txtBidDocMethod.Text = split < 0 ? "" : methods.Substring(split + Consts.BidMethodSplit.Length);
            rbtGet.Checked = model.FundsObtainType == rbtGet.Text;
            rbtApply.Checked = model.FundsObtainType == rbtApply.Text;
            rbtLoan.Checked = model.FundsAttribute == rbtLoan.Text;
            rbtGrant.Checked = model.FundsAttribute == rbtGrant.Text;
            txtConsultTitle.Text = model.ConsultTitle;
            txtConsultAmount.Text = model.ConsultAmount;
            rbtnZGXJ.Checked = model.BudgetType == rbtnZGXJ.Text;
            int currency;
            if (int.TryParse(model.ConsultAmountCurrency, out currency) && currency >= 1 && currency <= cmbConsultAmountCurrency.Items.Count)
                cmbConsultAmountCurrency.SelectedIndex = currency - 1;
            rbtInternational.Checked = model.ConsultEngageRange == rbtInternational.Text;
            rbtZXZJ.Checked = model.ConsultEngageSubject == rbtZXZJ.Text;
            txtConsultDeadLine.Text = model.ConsultDeadLine;
            if (cmbProposalType.Items.Contains(model.ProposalType ?? "")) cmbProposalType.Text = model.ProposalType;
            if (cmbSelectionMethod.Items.Contains(model.SelectionMethod ?? "")) cmbSelectionMethod.Text = model.SelectionMethod;
            flowLayoutPanelPack.Controls.Clear();
            if (model.BidSectionInfoList != null)
            {
                foreach (CountryBidSectionInfo pack in model.BidSectionInfoList)
                    flowLayoutPanelPack.Controls.Add(CreatePackControl(pack.BidSectionName, pack));
            }
        }

        private void FrmCreateBiddingBulletin_Load(object sender, EventArgs e)
        {
            _fieldsNeedCheck.Add(lblYHLoanCode.Text, txtYHLoanCode);
            _fieldsNeedCheck.Add(lblContractName.Text, txtContractName);
            _fieldsNeedCheck.Add(lblContractCode.Text, txtContractCode);
            _fieldsNeedCheck.Add("招标项目名称", txtTenderName);
            _fieldsNeedCheck.Add("招标编号", txtTenderCode);
            _fieldsNeedCheck.Add("公告名称", txtNoticeContent);
            _fieldsNeedCheck.Add("公告内容", txtBulletinContent);
            _fieldsNeedCheck.Add("所属行业分类", txtIndustryCategory);
            _fieldsNeedCheck.Add("所在行政区域", txtProjectAreaName);
            _fieldsNeedCheck.Add("公告建立时间", txtNoticeSendTime);
            _fieldsNeedCheck.Add("公告发布媒体", txtNoticeMedia);
            _fieldsNeedCheck.Add("公告发布责任人", txtNoticeDuty);
            _fieldsNeedCheck.Add("数据提交人", txtExaminerName);
            _fieldsNeedCheck.Add("任务大纲名称", txtConsultTitle);
            _fieldsNeedCheck.Add("预算金额", txtConsultAmount);
            _fieldsNeedCheck.Add("服务期限", txtConsultDeadLine);
            _fieldsNeedCheck.Add(lblBiddingFileViewTime.Text + "开始时间", deDocViewTime1);
            _fieldsNeedCheck.Add(lblBiddingFileViewTime.Text + "结束时间", deDocViewTime2);
            _fieldsNeedCheck.Add(lblBiddingFileViewAddr.Text, txtDocViewAddr);
            _fieldsNeedCheck.Add(lblBidDocReferTime.Text, deBidDocReferTime);
            _fieldsNeedCheck.Add(lblBidCommitAddr.Text, txtBidCommitAddr);
            _fieldsNeedCheck.Add("发布日期", deReleaseDate);

            _asynchLoader = new AsynchLoader();
            _asynchLoader.InvokeParameterizedMethod += AsyncLoadData;
            _asynchLoader.InvokeParameterizedMethodCompleted += AsynchLoadDataComplete;
            _asynchLoader.ParentControl = this;
        }

        private void FrmCreateBiddingBulletin_Shown(object sender, EventArgs e)
        {
            if (_isNewBulletin) txtTenderCode.Focus();
            else panelPartOneHeader.Focus();
        }

        /// <summary>
        /// 离开第一步前校验并写入当前公告；校验不过返回 false，公告不变。
        /// </summary>
        public bool LoadingModelDataBeforeLeave(object sender, EventArgs e)
        {
            if (Consts.ClientIsRead) return true;

            IllegalCharacter.DeleteTextBoxIllegalCharacter(this);
            var now = DateTime.Now;
            foreach (var fieldCheck in _fieldsNeedCheck)
            {
                if (string.IsNullOrEmpty(fieldCheck.Value.Text.Trim()))
                {
                    FrmMessage.ShowModal(string.Format("{0}内容不能为空，请填写。", fieldCheck.Key));
                    fieldCheck.Value.Focus();
                    return false;
                }
            }
            if (cmbProposalType.SelectedIndex <= 0)
            {
                FrmMessage.ShowModal("请选择技术建议书类型");
                cmbProposalType.Focus();
                return false;
            }
            if (cmbSelectionMethod.SelectedIndex <= 0)
            {
                FrmMessage.ShowModal("请选择遴选方法");
                cmbSelectionMethod.Focus();
                return false;
            }
            if (Convert.ToDateTime(deDocViewTime2.Text) <= Convert.ToDateTime(deDocViewTime1.Text))
            {
                FrmMessage.ShowModal(lblBiddingFileViewTime.Text + "的结束时间应大于开始时间！");
                deDocViewTime2.Focus();
                return false;
            }
            if (Convert.ToDateTime(deBidDocReferTime.Text) < now)
            {
                FrmMessage.ShowModal(lblBidDocReferTime.Text + "不能早于当前时间！");
                deBidDocReferTime.Focus();
                return false;
            }
            if (deReleaseDate.DateTime.Date < now.Date)
            {
                FrmMessage.ShowModal("发布日期不能早于当前日期");
                deReleaseDate.Focus();
                return false;
            }
            if (!(cbxDM.Checked || cbxDZ.Checked || cbxZZ.Checked || cbxYJ.Checked || cbxCZ.Checked || cbxQT.Checked || cbxDMZZ.Checked || cbxYJZZ.Checked))
            {
                FrmMessage.ShowModal("请选择" + lblBidDocMethod.Text + "！");
                cbxDM.Focus();
                return false;
            }
            if (cbxQT.Checked && txtBidDocMethod.Text.Trim() == "")
            {
                FrmMessage.ShowModal("投标文件递交方法内容不能为空，请填写！");
                txtBidDocMethod.Focus();
                return false;
            }
            if (!rbtGet.Checked && !rbtApply.Checked)
            {
                FrmMessage.ShowModal("请选择资金获取方式");
                rbtGet.Focus();
                return false;
            }
            if (!rbtLoan.Checked && !rbtGrant.Checked)
            {
                FrmMessage.ShowModal("请选择资金性质");
                rbtLoan.Focus();
                return false;
            }
            if (_ctrlTenderer.CheckData() == false) return false;
            if (_isPersonalBid != "自行招标" && _ctrlAgency.CheckData() == false) return false;

            var packs = new List<CountryBidSectionInfo>();
            string packCodes = "";
            foreach (CheckBox packCheckBox in flowLayoutPanelPack.Controls)
            {
                if (packCheckBox.Checked)
                {
                    var pack = (CountryBidSectionInfo)packCheckBox.Tag;
                    packs.Add(pack);
                    packCodes += pack.BidSectionCode + ",";
                }
            }
            if (flowLayoutPanelPack.Controls.Count > 0 && packs.Count == 0)
            {
                FrmMessage.ShowModal("请选择可以发布公告的标段");
                btnSelectProject.Focus();
                return false;
            }

            var wordAttachmentName = GlobalVariable.Manager.CurrentCountryNoticeInfo.WordAttachmentName;
            if (_isNewBulletin)
            {
                GlobalVariable.Manager.CurrentCountryNoticeInfo = new CountryNoticeInfo();
                GlobalVariable.Manager.CurrentCountryNoticeInfo.RelationId = _guid;
                GlobalVariable.Manager.CurrentCountryNoticeInfo.WordAttachmentName = wordAttachmentName;
            }
            CountryNoticeInfo notice = GlobalVariable.Manager.CurrentCountryNoticeInfo;
            notice.NoticeType = NoticeTypeStr;
            notice.TenderName = txtTenderName.Text;
            notice.TenderCode = txtTenderCode.Text;
            notice.TenderProjectCode = ((CountryTenderProject)GlobalVariable.Manager.CurrentCountryTenderProject).TenderProjectCode;
            notice.NoticeName = txtNoticeContent.Text;
            notice.NoticeContent = (CData)txtBulletinContent.Text;
            notice.NoticeIndustriesType = (string)txtIndustryCategory.Tag;
            notice.ProjectAreaName = txtIndustryCategory.Text;
            notice.RegionCode = (string)txtProjectAreaName.Tag;
            notice.RegionName = txtProjectAreaName.Text;
            notice.NoticeSendTime = txtNoticeSendTime.Text;
            notice.NoticeMedia = txtNoticeMedia.Text;
            notice.NoticeDuty = txtNoticeDuty.Text;
            notice.ExaminerName = txtExaminerName.Text;
            notice.DocViewTime = deDocViewTime1.Text;
            notice.DocViewTimeEnd = deDocViewTime2.Text;
            notice.DocViewAddr = txtDocViewAddr.Text;
            notice.BidDocReferEndTime = deBidDocReferTime.Text;
            var bidDocMethods = "";
            foreach (CheckBox cbx in new[] { cbxDM, cbxDZ, cbxZZ, cbxYJ, cbxCZ, cbxQT, cbxDMZZ, cbxYJZZ })
                if (cbx.Checked) bidDocMethods += cbx.Text + ",";
            notice.BidDocReferMethod = bidDocMethods + Consts.BidMethodSplit + txtBidDocMethod.Text;
            notice.BidUrl = txtBidCommitAddr.Text;
            notice.TenderInfoList = new List<CountryTenderInfo> { _ctrlTenderer.GetCountryTenderInfo() };
            if (_isPersonalBid != "自行招标")
            {
                notice.TenderAgencyInfo = _ctrlAgency.GetCountryTenderAgencyInfo();
            }
            notice.BidSectionInfoList = packs;
            notice.BidSectionCodes = packCodes;
            notice.ProcurementGuideVersion = txtProcurementGuideVersion.Text;
            notice.ABankProjectName = txtYHProjectName.Text;
            notice.ABankLoanCode = txtYHLoanCode.Text;
            notice.ABankContractName = txtContractName.Text;
            notice.ABankContractCode = txtContractCode.Text;
            notice.ReleaseDate = deReleaseDate.Text;
            notice.FundsObtainType = rbtGet.Checked ? rbtGet.Text : rbtApply.Text;
            notice.FundsAttribute = rbtLoan.Checked ? rbtLoan.Text : rbtGrant.Text;
            notice.ConsultTitle = txtConsultTitle.Text;
            notice.ConsultAmount = txtConsultAmount.Text;
            notice.BudgetType = rbtnYS.Checked ? rbtnYS.Text : rbtnZGXJ.Text;
            notice.ConsultAmountCurrency = (cmbConsultAmountCurrency.SelectedIndex + 1).ToString();
            notice.ConsultEngageRange = rbtInternal.Checked ? rbtInternal.Text : rbtInternational.Text;
            notice.ConsultEngageSubject = rbtZXGS.Checked ? rbtZXGS.Text : rbtZXZJ.Text;
            notice.ConsultDeadLine = txtConsultDeadLine.Text;
            notice.ProposalType = cmbProposalType.Text;
            notice.SelectionMethod = cmbSelectionMethod.Text;
            return true;
        }

        private void RefreshEmbedSubForm(object sender, string formType, List<string> updateNodes)
        {
            if (RefreshFormInPanel != null)
            {
                RefreshFormInPanel(sender, formType, updateNodes);
            }
        }

        private void btnCreateNewProject_Click(object sender, EventArgs e)
        {
            try
            {
                FileHelper.InitCurrentEditPath(EditType.Project);
                _frmCreateProjectProcess = new FrmCreateProjectProcess(true, false, "新建招标项目");
                _frmCreateProjectProcess.CreateSuccess += CreateProjectSuccessHandle;
                RefreshEmbedSubForm(_frmCreateProjectProcess, "panelExMainDeep3", new List<string> { "新建招标项目" });
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 新建的项目成为公告的项目：项目信息、招标人与代理机构，标段由平台取回。
        /// </summary>
        private void CreateProjectSuccessHandle(object sender, EventArgs e)
        {
            RefreshEmbedSubForm(null, "FrmCreateNewProject", new List<string> { "发布咨询服务遴选公告" });
            var project = (CountryTenderProject)GlobalVariable.Manager.CurrentCountryTenderProject;
            ShowProject(project);
            _currentTenderProjectCode = project.TenderProjectCode;
            _asynchLoader.Start(new LoaderObject { Pool = LoaderPool.AsyncLoadData });
        }

        private void ShowProject(CountryTenderProject project)
        {
            _isPersonalBid = project.TenderOrganizeFormName;
            txtTenderName.Text = project.TenderProjectName;
            txtIndustryCategory.Text = project.TenderProjectIndustriesName;
            txtIndustryCategory.Tag = project.TenderProjectIndustriesType;
            txtProjectAreaName.Text = project.RegionName;
            txtProjectAreaName.Tag = project.RegionCode;
            if (project.TenderInfoList != null && project.TenderInfoList.Count > 0)
                _ctrlTenderer.ShowViewData(project.TenderInfoList[0]);
            if (project.TenderOrganizeFormName == "自行招标")
            {
                _ctrlAgency.ShowViewData(new CountryTenderAgencyInfo());
                _ctrlAgency.SetIsEnabled(false);
            }
            else
            {
                _ctrlAgency.ShowViewData(project.TenderAgencyInfo);
                _ctrlAgency.SetIsEnabled(true);
            }
        }

        private void AsyncLoadData(ref LoaderObject loaderObject)
        {
            try
            {
                if (loaderObject.Pool == LoaderPool.AsyncLoadData)
                {
                    string isArchivByProj;
                    string canCreateNoticeByProj = string.Empty;
                    loaderObject.Data = FrmMainControl.Manager.GetTenderBidSectionList(_currentTenderProjectCode, NoticeTypeStr, out isArchivByProj, ref canCreateNoticeByProj);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        private void AsynchLoadDataComplete(ref LoaderObject loaderObject)
        {
            if (loaderObject.Pool != LoaderPool.AsyncLoadData) return;
            _packBulletinList = (List<CountryBidSectionInfo>)loaderObject.Data;
            GlobalVariable.Manager.CurrentCountryTenderProject.BidSectionInfoList = new List<CountryBidSectionInfo>();
            flowLayoutPanelPack.Controls.Clear();
            if (_packBulletinList != null)
            {
                foreach (CountryBidSectionInfo pack in _packBulletinList)
                {
                    GlobalVariable.Manager.CurrentCountryTenderProject.BidSectionInfoList.Add(pack);
                    flowLayoutPanelPack.Controls.Add(CreatePackControl(pack.BidSectionName, pack));
                }
            }
        }

        /// <summary>
        /// 选择招标项目及其标段（项目列表按遴选公告类型列出）
        /// </summary>
        private void btnSelectProject_Click(object sender, EventArgs e)
        {
            _frmProjectList = new FrmProjectList(NoticeTypeStr);
            if (_frmProjectList.ShowDialog(this) != DialogResult.OK) return;
            try
            {
                foreach (PropertyInfo prop in typeof(CountryTenderProject).GetProperties())
                {
                    if (prop.CanRead && prop.CanWrite)
                    {
                        prop.SetValue(GlobalVariable.Manager.CurrentCountryTenderProject, prop.GetValue(_frmProjectList.SelectedPrjSections, null), null);
                    }
                }
                ShowProject(_frmProjectList.SelectedPrjSections);
                GlobalVariable.Manager.CurrentCountryTenderProject.BidSectionInfoList = new List<CountryBidSectionInfo>();
                flowLayoutPanelPack.Controls.Clear();
                foreach (CountryBidSectionInfo pack in _frmProjectList.SelectedPacks)
                {
                    if (!pack.IsSelected) continue;
                    GlobalVariable.Manager.CurrentCountryTenderProject.BidSectionInfoList.Add(pack);
                    flowLayoutPanelPack.Controls.Add(CreatePackControl(pack.BidSectionName, pack));
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("公告的项目信息赋值出错......", ex);
            }
        }

        private Control CreatePackControl(string text, object objTag)
        {
            CheckBox ckb = new CheckBox();
            ckb.Text = text;
            ckb.AutoSize = true;
            ckb.AutoEllipsis = true;
            ckb.Checked = true;
            ckb.AutoCheck = false;
            ckb.Tag = objTag;
            ckb.BackColor = System.Drawing.Color.White;
            ckb.ForeColor = System.Drawing.Color.Gray;
            return ckb;
        }

        private void txtBulletinName_TextChanged(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            if (textBox.Text.Trim().Length > 300)
            {
                FrmMessage.ShowModal("公告名称长度不能超过300个字符");
                textBox.Text = textBox.Text.Substring(0, 300);
            }
            else
            {
                lblTenderNameLength.Text = string.Format("{0}/300", textBox.Text.Length);
            }
        }

        private void txtBulletinContent_TextChanged(object sender, EventArgs e)
        {
            var txt = (TextBox)sender;
            if (txt.Text.Trim().Length > 10000)
            {
                FrmMessage.ShowModal("公告名称长度不能超过10000个字符");
                txt.Text = txt.Text.Substring(0, 10000);
            }
            else
                lblNoticeContentLength.Text = string.Format("{0}/10000", txt.Text.Length);
        }

        private void txtDocViewAddr_TextChanged(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            if (textBox.Text.Trim().Length > 1000)
            {
                FrmMessage.ShowModal("招标文件查阅地址长度不能超过1000个字符");
                textBox.Text = textBox.Text.Substring(0, 1000);
            }
            else
            {
                lblDocViewAddrCount.Text = string.Format("{0}/1000", textBox.Text.Length);
            }
        }

        private void txtBidDocMethod_TextChanged(object sender, EventArgs e)
        {
            var txt = (TextBox)sender;
            if (txt.Text.Trim().Length > 1000)
            {
                FrmMessage.ShowModal("公告名称长度不能超过1000个字符");
                txt.Text = txt.Text.Substring(0, 1000);
            }
        }

        private void cmbBidDocMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void CbxQT_CheckedChanged(object sender, EventArgs e)
        {
            txtBidDocMethod.ReadOnly = !cbxQT.Checked;
            if (!cbxQT.Checked) txtBidDocMethod.Text = "";
            txtBidDocMethod.Parent.BackColor = cbxQT.Checked ? System.Drawing.Color.Transparent : System.Drawing.SystemColors.Control;
        }

        private void btnIndustryCategory_Click(object sender, EventArgs e)
        {
            FrmSelectProjectIndustryCategory frm = new FrmSelectProjectIndustryCategory("01");
            if (frm.ShowDialog() == DialogResult.OK)
            {
                txtIndustryCategory.Text = frm.confirmString;
                txtIndustryCategory.Tag = frm.confirmCodeString;
            }
        }

        private void btnSelectArea_Click(object sender, EventArgs e)
        {
            FrmSelectProjectArea frm = new FrmSelectProjectArea();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                txtProjectAreaName.Text = frm.ConfirmString;
                txtProjectAreaName.Tag = frm.ConfirmAreaCode;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
