/*
 * Builds the form used to create or edit a bidding bulletin of a given NoticeType, with its
 * controls declared as fields for the designer layout. The one-argument constructor prepares a
 * blank bulletin: it binds two combo boxes to fixed option lists, fills the examiner name from the
 * logged-in account, may move the earliest document-obtaining start date to the next day based on
 * server time, embeds a tenderer control and an agency control, and tags the instance with a fresh
 * GUID. The two-argument constructor prepares an existing CountryNoticeInfo for editing: it reads
 * the organize-form name of the global current project, shows the model's data when it has a
 * NoticeId, and locks the UI unless its audit status is one of two codes. In both constructors
 * InitializeComponent runs first, and InitUIControl runs after the notice type is stored. Hosts
 * exchange data with the form through its public properties and the RefreshFormInPanel event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Comm.Library;
using Comm.Library.Asynchronous;
using WELRITEC.CountryPublicBiddingInfo.Common;
using WELRITEC.CountryPublicBiddingInfo.Common.Enums;
using WELRITEC.CountryPublicBiddingInfo.Common.Global;
using WELRITEC.CountryPublicBiddingInfo.Controls;
using WELRITEC.CountryPublicBiddingInfo.Views.Project;
using WELRITEC.GlobalTimer;
using WELRITEC.PublicBiddingInfoService.Model;
using WELRITEC.Res;

namespace WELRITEC.CountryPublicBiddingInfo.Views.Bulletins
{
    public partial class FrmCreateBiddingBulletin : Form
    {
        /// <summary>
        /// Control fields are declared without initializers, so each one is null until it is
        /// assigned; both constructors call InitializeComponent before they touch any of them.
        /// </summary>
        private Comm.Controls.VCL.PanelEx panelPartThreeBody;
        private Comm.Controls.VCL.PanelEx panelPartThreeHeader;
        private Button btnBiddingFileTitle;
        private Comm.Controls.VCL.PanelEx panelPartOneBody;
        private Comm.Controls.VCL.PanelEx panelPartOneBody3;
        private Comm.Controls.VCL.PanelEx panelPartOneBody2;
        private Comm.Controls.VCL.PanelEx panelEx10;
        private Comm.Controls.VCL.PanelEx panelPartOneBody1;
        private Comm.Controls.VCL.PanelEx panelEx5;
        private Label label2;
        private Label label18;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private Comm.Controls.VCL.PanelEx panelEx35;
        private TextBox txtNoticeContent;
        private Comm.Controls.VCL.PanelEx panelPartOneBody4;
        private Comm.Controls.VCL.PanelEx panelEx6;
        private Label label5;
        private Label label35;
        private TextBox txtProjectAreaName;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private Button btnSelectArea;
        private Comm.Controls.VCL.PanelEx panelEx7;
        private Label label15;
        private Label label12;
        private Comm.Controls.VCL.PanelEx panelEx11;
        private Comm.Controls.VCL.PanelEx panelEx40;
        private Label label11;
        private Label label14;
        private Comm.Controls.VCL.PanelEx panelEx12;
        private Comm.Controls.VCL.PanelEx panelEx39;
        private Label label21;
        private Label label13;
        private Comm.Controls.VCL.PanelEx panelEx41;
        private Comm.Controls.VCL.PanelEx panelPartTwoBody1;
        private Comm.Controls.VCL.PanelEx panelEx16;
        private Button btnCreateNewProject;
        private Comm.Controls.VCL.PanelEx panelEx18;
        private Button btnSelectProject;
        private TextBox txtTenderName;
        private Comm.Controls.VCL.PanelEx panelEx43;
        private Label label17;
        private Label label20;
        private Comm.Controls.VCL.PanelEx panelPartOneBody5;
        private Comm.Controls.VCL.PanelEx panelEx21;
        private Label label9;
        private Label label24;
        private Comm.Controls.VCL.PanelEx panelEx34;
        private Comm.Controls.VCL.PanelEx panelEx44;
        private TextBox txtTenderCode;
        private Comm.Controls.VCL.PanelEx panelPartThreeBody1;
        private Comm.Controls.VCL.PanelEx panelEx19;
        private Comm.Controls.VCL.PanelEx panelEx56;
        private Comm.Controls.VCL.PanelEx pnlDocGetTime;
        private Label lblDocGetTime;
        private Label label31;
        private Label label33;
        private Comm.Controls.VCL.PanelEx panelPartFourBody;
        private Comm.Controls.VCL.PanelEx panelEx61;
        private Comm.Controls.VCL.PanelEx panelEx62;
        private Comm.Controls.VCL.PanelEx panelEx63;
        private Comm.Controls.VCL.PanelEx pnlBidDocReferTime;
        private Label lblBidDocReferTime;
        private Label label38;
        private Label label39;
        private Comm.Controls.VCL.PanelEx panelPartFourHeader;
        private Button btnNav4;
        private Label lblDocGetEndTimeSplit;
        private Comm.Controls.VCL.PanelEx panelEx75;
        private Comm.Controls.VCL.PanelEx panelEx79;
        private Comm.Controls.VCL.PanelEx pnlBidCommitAddr2;
        private TextBox txtBidCommitAddr;
        private Comm.Controls.VCL.PanelEx pnlBidCommitAddr;
        private Label lblBidCommitAddr;
        private Label label61;
        private Label label62;
        private Comm.Controls.VCL.PanelEx panelEx67;
        private Comm.Controls.VCL.PanelEx panelEx69;
        private Comm.Controls.VCL.PanelEx pnlBidDocMethod;
        private Label label57;
        private Label label58;
        private Comm.Controls.VCL.PanelEx panelPartFiveHeader;
        private Button btnKBXXTitle;
        private Comm.Controls.VCL.PanelEx panelPartFiveBody;
        private Comm.Controls.VCL.PanelEx panelPartFiveBody2;
        private Comm.Controls.VCL.PanelEx panelEx76;
        private Comm.Controls.VCL.PanelEx panelEx77;
        private Comm.Controls.VCL.PanelEx panelEx78;
        private Label lblOpenBiddingTime;
        private Label label63;
        private Label label64;
        private Comm.Controls.VCL.PanelEx panelEx83;
        private Comm.Controls.VCL.PanelEx panelEx84;
        private TextBox txtOpenBiddingAddr;
        private Comm.Controls.VCL.PanelEx panelEx59;
        private Label lblOpenBiddingAddr;
        private Comm.Controls.VCL.PanelEx panelEx104;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private TextBox txtIndustryCategory;
        private Button btnIndustryCategory;
        private Label label1;
        private Comm.Controls.VCL.PanelEx panelEx13;
        private Comm.Controls.VCL.PanelEx panelEx14;
        private TextBox txtNoticeMedia;
        private Comm.Controls.VCL.PanelEx panelEx9;
        private Label label4;
        private Label label3;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private Comm.Controls.VCL.PanelEx panelEx8;
        private TextBox txtNoticeSendTime;
        private Label lblOpenBiddingTimeStar;
        private ImageList imageList1;
        private Comm.Controls.VCL.PanelEx panelEx15;
        private Comm.Controls.VCL.PanelEx panelEx17;
        private Comm.Controls.VCL.PanelEx panelEx20;
        private Comm.Controls.VCL.PanelEx panelEx22;
        /// <summary>
        /// The create constructor fills this with the logged-in account's RealName; the edit
        /// constructor's body doesn't set it.
        /// </summary>
        private TextBox txtExaminerName;
        private Comm.Controls.VCL.PanelEx panelEx23;
        private Label label16;
        private Label label19;
        private Comm.Controls.VCL.PanelEx panelEx24;
        private Comm.Controls.VCL.PanelEx panelEx25;
        private TextBox txtNoticeDuty;
        private Comm.Controls.VCL.PanelEx panelEx26;
        private Label label22;
        private Label label23;
        private Comm.Controls.VCL.PanelEx panelEx29;
        private RadioButton rbNotAllowedUnionBid;
        private RadioButton rbAllowedUnionBid;
        private Comm.Controls.VCL.PanelEx panelEx27;
        private Label label45;
        private Label label43;
        private Label label42;
        private Label label37;
        private Label lblBidDocMethod;
        private Comm.Controls.VCL.PanelEx panelPartOneHeader;
        private Button btnInformationTitle;
        private Label lblTenderNameLength;
        private Comm.Controls.VCL.PanelEx panelEx31;
        private Comm.Controls.VCL.PanelEx panelEx32;
        private Comm.Controls.VCL.PanelEx panelEx33;
        private TextBox txtDocGetMethod;
        private Comm.Controls.VCL.PanelEx pnlDocGetMethod;
        private Label lblDocGetMethod;
        private Label label40;
        private Label label46;
        private Label label50;
        private Comm.Controls.VCL.PanelEx pnlDocGetEndTime;
        private Label lblOpenBiddingAddrStar;
        private Comm.Controls.VCL.PanelEx panelPartOneBody6;
        private Comm.Controls.VCL.PanelEx panelEx45;
        private Comm.Controls.VCL.PanelEx panelEx47;
        private Label label30;
        private Label label51;
        private FlowLayoutPanel flowLayoutPanelPack;
        private ToolTip toolTip1;
        private Label lblNoticeContentLength;
        private Label lblDocGetMethodLength;
        private Label label10;
        private Label label8;
        private LinkLabel linkLabel1;
        private Comm.Controls.VCL.PanelEx pnlAssessmentMethod;
        private Comm.Controls.VCL.PanelEx panelEx42;
        private Comm.Controls.VCL.PanelEx panelExAssessmentMethod;
        private TextBox txtAssessmentMethod;
        private Comm.Controls.VCL.PanelEx panelEx48;
        private Label lblAssessmentMethod;
        private Label label26;
        /// <summary>
        /// In the create path this holds the CtrlAgency instance, and its Height is set to that
        /// control's height so the panel fits it with no spare space.
        /// </summary>
        private Comm.Controls.VCL.PanelEx panelCandidateInfoContent;
        private Comm.Controls.VCL.PanelEx panelEx37;
        private Label label6;
        private Button button6;
        /// <summary>
        /// In the create path this holds the CtrlTenderer instance, and it is sized to that
        /// control's height in the same way.
        /// </summary>
        private Comm.Controls.VCL.PanelEx panelTenderInfoContent;
        private Comm.Controls.VCL.PanelEx panelEx46;
        private Button button2;
        private DevControl.DateEditEx deOpenBiddingTime;
        private DevControl.DateEditEx deBidDocReferTime;
        private DevControl.DateEditEx deDocGetEndTime;
        /// <summary>
        /// The create constructor may raise its MinValue to the next midnight when the server time
        /// falls in the evening window.
        /// </summary>
        private DevControl.DateEditEx deDocGetStartTime;
        private Comm.Controls.VCL.PanelEx pnlTxtBidDocMethod;
        private TextBox txtBidDocMethod;
        /// <summary>
        /// Both constructors bind this to _cmbBidDocMethodList as its DataSource, so its items come
        /// from that list.
        /// </summary>
        private ComboBox cmbBidDocMethod;
        private WatermarkTextBox txtBulletinContent;
        private Comm.Controls.VCL.PanelEx pnlLimitTime;
        private Comm.Controls.VCL.PanelEx panelEx50;
        private Comm.Controls.VCL.PanelEx panelEx51;
        private Label label25;
        private TextBox txtTimeLimit;
        private Comm.Controls.VCL.PanelEx panelEx52;
        private Label label27;
        private Label label28;
        private Label label29;
        private Comm.Controls.VCL.PanelEx panelEx53;
        private Button btnViewTitle;
        private Comm.Controls.VCL.PanelEx panelEx54;
        private Comm.Controls.VCL.PanelEx panelEx55;
        private Comm.Controls.VCL.PanelEx panelEx57;
        private Comm.Controls.VCL.PanelEx panelEx58;
        private Label lblDocViewAddrCount;
        private TextBox txtDocViewAddr;
        private Comm.Controls.VCL.PanelEx panelEx60;
        private Label lblBiddingFileViewAddr;
        private Label label36;
        private Label label41;
        private Label label44;
        private Comm.Controls.VCL.PanelEx panelEx64;
        private Comm.Controls.VCL.PanelEx panelEx65;
        private Label label47;
        private Comm.Controls.VCL.PanelEx panelEx66;
        private DevControl.DateEditEx deDocViewTime2;
        private Comm.Controls.VCL.PanelEx panelEx68;
        private DevControl.DateEditEx deDocViewTime1;
        private Comm.Controls.VCL.PanelEx panelEx70;
        private Label lblBiddingFileViewTime;
        private Label label49;
        private Label label52;
        private Label label53;
        private Comm.Controls.VCL.PanelEx panelEx71;
        private Comm.Controls.VCL.PanelEx panelEx72;
        private Comm.Controls.VCL.PanelEx panelEx73;
        private TextBox txtBiddingFilePrice;
        private Comm.Controls.VCL.PanelEx panelEx74;
        private Label lblBiddingFilePrice;
        private Label label56;
        private Comm.Controls.VCL.PanelEx panelEx81;
        private Comm.Controls.VCL.PanelEx panelEx85;
        private Label lblPayMethod;
        private Label label59;
        private Comm.Controls.VCL.PanelEx panelEx90;
        private Comm.Controls.VCL.PanelEx pnlBidInvitationDate2;
        private Comm.Controls.VCL.PanelEx pnlBidInvitationDate3;
        private Comm.Controls.VCL.PanelEx pnlBidInvitationDate1;
        private Label label69;
        private Label label70;
        private Comm.Controls.VCL.PanelEx pnlBidDeposit2;
        private Comm.Controls.VCL.PanelEx pnlBidDeposit3;
        private TextBox txtBidDeposit;
        private Comm.Controls.VCL.PanelEx pnlBidDeposit1;
        private Label lblBidDeposit;
        private Label lblBidDepositWarning;
        private Comm.Controls.VCL.PanelEx pnlBiddingFileSendMethod1;
        private Comm.Controls.VCL.PanelEx panelEx87;
        private Comm.Controls.VCL.PanelEx panelEx88;
        private Label lblBiddingFileSendMethodCount;
        private TextBox txtBiddingFileSendMethod;
        private Comm.Controls.VCL.PanelEx panelEx89;
        private Label lblBiddingFileSendMethod;
        private Label label66;
        private Label label67;
        private Label label68;
        private Comm.Controls.VCL.PanelEx panelEx80;
        private Comm.Controls.VCL.PanelEx panelEx91;
        private TextBox txtProcurementGuideVersion;
        private Comm.Controls.VCL.PanelEx panelEx49;
        private Label label34;
        private Label label48;
        private Label label55;
        private Label label65;
        /// <summary>
        /// Both constructors bind this to _cmbPayMethodList as its DataSource, in the same way as
        /// cmbBidDocMethod.
        /// </summary>
        private ComboBox cmbPayMethod;
        private Comm.Controls.VCL.PanelEx pnlBankCountInfo;
        private Comm.Controls.VCL.PanelEx panelEx96;
        private Comm.Controls.VCL.PanelEx panelEx98;
        private Label label76;
        private Label label77;
        private Label label78;
        private Label label79;
        private Comm.Controls.VCL.PanelEx pnlOrgName;
        private Comm.Controls.VCL.PanelEx panelEx92;
        private Comm.Controls.VCL.PanelEx panelEx93;
        private TextBox txtOrgName;
        private Comm.Controls.VCL.PanelEx panelEx94;
        private Label label71;
        private Label label72;
        private Label label73;
        private Label label74;
        private Comm.Controls.VCL.PanelEx panelEx100;
        private Comm.Controls.VCL.PanelEx panelEx97;
        private Comm.Controls.VCL.PanelEx panelEx103;
        private TextBox txtBankAccountInfo;
        private Comm.Controls.VCL.PanelEx panelEx106;
        private Comm.Controls.VCL.PanelEx panelEx107;
        private Comm.Controls.VCL.PanelEx pnlBankName;
        private Comm.Controls.VCL.PanelEx panelEx109;
        private Comm.Controls.VCL.PanelEx panelEx110;
        private Comm.Controls.VCL.PanelEx panelEx111;
        private TextBox txtBankName;
        private Comm.Controls.VCL.PanelEx panelEx112;
        private Label label75;
        private Label label81;
        private Comm.Controls.VCL.PanelEx panelEx38;
        private Comm.Controls.VCL.PanelEx panelEx82;
        private Comm.Controls.VCL.PanelEx panelEx95;
        private Label label32;
        private TextBox txtYHProjectName;
        private Comm.Controls.VCL.PanelEx panelEx99;
        private Label lblYHProjectName;
        private Label label60;
        private Comm.Controls.VCL.PanelEx panelEx117;
        private Comm.Controls.VCL.PanelEx panelEx118;
        private Comm.Controls.VCL.PanelEx panelEx119;
        private Label label87;
        private TextBox txtContractCode;
        private Comm.Controls.VCL.PanelEx panelEx120;
        private Label lblContractCode;
        private Label label89;
        private Comm.Controls.VCL.PanelEx panelEx113;
        private Comm.Controls.VCL.PanelEx panelEx114;
        private Comm.Controls.VCL.PanelEx panelEx115;
        private Label label84;
        private TextBox txtContractName;
        private Comm.Controls.VCL.PanelEx panelEx116;
        private Label lblContractName;
        private Label label86;
        private Comm.Controls.VCL.PanelEx panelEx101;
        private Comm.Controls.VCL.PanelEx panelEx102;
        private Comm.Controls.VCL.PanelEx panelEx105;
        private Label label80;
        private TextBox txtYHLoanCode;
        private Comm.Controls.VCL.PanelEx panelEx108;
        private Label lblYHLoanCode;
        private Label label83;
        private Comm.Controls.VCL.PanelEx panelEx121;
        private Button btnQTGGTitle;
        private Comm.Controls.VCL.PanelEx panelPartOneBody10;
        private Comm.Controls.VCL.PanelEx panelEx28;
        private Comm.Controls.VCL.PanelEx panelEx30;
        private TextBox txtOtherContent;
        private Comm.Controls.VCL.PanelEx panelEx36;
        private Label label7;
        private Label label90;
        private Comm.Controls.VCL.PanelEx panelEx122;
        private Comm.Controls.VCL.PanelEx panelEx123;
        private Comm.Controls.VCL.PanelEx panelEx126;
        private Label label82;
        private Label label85;
        private Label label88;
        private Label label91;
        private Comm.Controls.VCL.PanelEx panelEx134;
        private Comm.Controls.VCL.PanelEx panelEx135;
        private Comm.Controls.VCL.PanelEx panelEx137;
        private Label label99;
        private Label label100;
        private Label label101;
        private Label label102;
        private Comm.Controls.VCL.PanelEx panelEx130;
        private Comm.Controls.VCL.PanelEx panelEx131;
        private Comm.Controls.VCL.PanelEx panelEx133;
        private Label label95;
        private Label label96;
        private Label label97;
        private Label label98;
        private Comm.Controls.VCL.PanelEx panelEx124;
        private Comm.Controls.VCL.PanelEx panelEx127;
        private Comm.Controls.VCL.PanelEx panelEx129;
        private Label label54;
        private Label label92;
        private Label label93;
        private Label label94;
        private RadioButton rbtApply;
        private RadioButton rbtGet;
        private Comm.Controls.VCL.PanelEx panelEx125;
        private DevControl.DateEditEx deReleaseDate;
        private RadioButton rbtGrant;
        private RadioButton rbtLoan;
        private RadioButton rbt2017;
        private RadioButton rbt2015;
        private Comm.Controls.VCL.PanelEx pnlBiddingFileSendMethod2;
        private Comm.Controls.VCL.PanelEx panelEx132;
        private Comm.Controls.VCL.PanelEx panelEx138;
        private Label label104;
        private Label label105;
        private Label label106;
        private Label label107;
        private Label label103;
        private Label label108;
        private Comm.Controls.VCL.PanelEx panelEx86;
        private TextBox txtBiddingFilePostage;
        private Comm.Controls.VCL.PanelEx panelEx145;
        private Comm.Controls.VCL.PanelEx panelEx146;
        private Comm.Controls.VCL.PanelEx panelEx147;
        private Comm.Controls.VCL.PanelEx panelEx151;
        private Label label111;
        private Label label115;
        private WatermarkTextBox txtPayInfo;
        private Comm.Controls.VCL.PanelEx panelEx128;
        private Comm.Controls.VCL.PanelEx panelEx136;
        private Comm.Controls.VCL.PanelEx panelEx139;
        private Comm.Controls.VCL.PanelEx panelEx140;
        private DevControl.DateEditEx dateEdit1;
        private Comm.Controls.VCL.PanelEx panelEx141;
        private Label label109;
        private Label label110;
        private Label label112;
        private Label label113;
        private DevControl.DateEditEx deBidInvitationDate;
        private RadioButton rbtnJHQ;
        private RadioButton rbtnGQ;
        private Comm.Controls.VCL.PanelEx panelEx142;
        private WatermarkTextBox txtGQMul;
        private CheckBox cbxCZ;
        private CheckBox cbxYJ;
        private CheckBox cbxZZ;
        private CheckBox cbxDZ;
        private CheckBox cbxDM;
        private CheckBox cbxQT;
        private CheckBox cbxYJZZ;
        private CheckBox cbxDMZZ;

        private IContainer components = null;

        private string NoticeTypeStr = "1";
        /// <summary>
        /// This is set from the constructor argument before InitUIControl runs, so the notice type
        /// is already available during that call and in all later code on this instance.
        /// </summary>
        private NoticeType _currentNoticeType;

        /// <summary>
        /// Maps string keys to controls. Because it is a Dictionary, calling Add twice with the
        /// same key throws ArgumentException, so each key can name only one control.
        /// </summary>
        private Dictionary<string, Control> _fieldsNeedCheck = new Dictionary<string, Control>();
        /// <summary>
        /// Starts as an empty list rather than null, so code can add to it or iterate over it
        /// without a null check.
        /// </summary>
        private List<CountryTenderInfo> _countryTenderInfos = new List<CountryTenderInfo>();

        /// <summary>
        /// The first entry is a placeholder prompt and the other four are the selectable submission
        /// methods. The list is bound as a DataSource, and a plain List&lt;string&gt; raises no
        /// change notifications, so editing it after binding doesn't refresh the combo box.
        /// </summary>
        private List<string> _cmbBidDocMethodList = new List<string>() { "--请选择--", "电子上传文件递交", "纸质文件递交", "邮寄方式递交", "其他方式递交" };

        /// <summary>
        /// Same layout as the previous list: a placeholder prompt followed by three payment
        /// choices. It is bound to cmbPayMethod under the same no-notification rule.
        /// </summary>
        private List<string> _cmbPayMethodList = new List<string>() { "--请选择--", "现金", "支票", "汇款"};

        private string _isSyndicatedFlag;

        /// <summary>
        /// Neither constructor assigns these host references, so they stay null unless the opener
        /// sets them after construction.
        /// </summary>
        public FrmCreateProjectProcess _frmCreateProjectProcess { get; set; }
        public FrmProjectList _frmProjectList { get; set; }

        /// <summary>
        /// Has no initializer and neither constructor assigns it, so it is null until a caller sets
        /// it.
        /// </summary>
        public List<CountryBidSectionInfo> _packBulletinList { get; set; }

        /// <summary>
        /// Separates the create path from the edit path. The initializer already makes it true, the
        /// create constructor sets true again, and only the edit constructor sets it to false.
        /// </summary>
        private bool _isNewBulletin = true;

        /// <summary>
        /// Stays an empty string in the create path. The edit constructor overwrites it with the
        /// current project's TenderOrganizeFormName.
        /// </summary>
        private string _isPersonalBid = "";

        private AsynchLoader _asynchLoader;

        /// <summary>
        /// Neither constructor sets it, so it is null until a caller assigns it.
        /// </summary>
        public string _currentTenderProjectCode { get; set; }

        /// <summary>
        /// Only the edit constructor sets this, to the model it was given; in the create path it
        /// stays null unless a caller assigns it.
        /// </summary>
        public CountryNoticeInfo _countryNoticeInfo { get; set; }

        /// <summary>
        /// The size is 12 in GraphicsUnit.Pixel rather than points, so its rendered height doesn't
        /// go through the point-to-pixel DPI conversion.
        /// </summary>
        Font _packFont = new Font("微软雅黑", 12, FontStyle.Regular, GraphicsUnit.Pixel);
        /// <summary>
        /// The create constructor sets this to a new GUID string, so each form built that way has
        /// its own value. The edit constructor's body leaves it null.
        /// </summary>
        private string _guid;

        #region 参数对象

        /// <summary>
        /// Only the create constructor creates and embeds these two controls; the edit
        /// constructor's body assigns neither of them.
        /// </summary>
        public CtrlTenderer _ctrlTenderer { get; set; }
        public CtrlAgency _ctrlAgency { get; set; }

        #endregion

        /// <summary>
        /// Raised so the hosting list or panel can refresh after an operation. Subscribers receive
        /// the form to embed, the panel to embed it in and the navigation nodes.
        /// </summary>
        public delegate void RefreshForm(object sender, string type, List<string> updateNodes);
        /// <summary>
        /// A C# event with no subscribers is null, so any code that raises it has to check for null
        /// first.
        /// </summary>
        public event RefreshForm RefreshFormInPanel;

        /// <summary>
        /// Sets up a blank bulletin of the given notice type. The order matters: controls are
        /// created, the combo boxes are bound, the notice type is stored before InitUIControl, and
        /// then the defaults, date floor, embedded controls and GUID are applied.
        /// </summary>
        public FrmCreateBiddingBulletin(NoticeType noticeType)
        {
            // Must come first, because the combo boxes, text boxes, date editors and panels used
            // below are null until it assigns them.
            InitializeComponent();

            // Binding a DataSource fills the items from the list, and by WinForms default the
            // first entry, the placeholder, becomes the current item.
            this.cmbBidDocMethod.DataSource = _cmbBidDocMethodList;
            this.cmbPayMethod.DataSource = _cmbPayMethodList;

            this._currentNoticeType = noticeType;

            InitUIControl();

            // This repeats the field's initializer value so that the create path's state is stated
            // here.
            this._isNewBulletin = true;

            this.txtExaminerName.Text = Consts.MembershipApp.LoginAccount.RealName;

            // The cut-off is worked out from the value held in GlobalTimer._ServerTime, not from
            // the local clock. Both bounds are built on that value's calendar day.
            var time = WELRITEC.GlobalTimer.GlobalTimer._ServerTime;
            var dayfst30 = new DateTime(time.Year, time.Month, time.Day, 17, 30, 0);
            var dayslt12 = new DateTime(time.Year, time.Month, time.Day, 23, 59, 59);
            // The window is strictly after 17:30:00 and up to 23:59:59. For example, 18:00
            // qualifies, 17:30:00 exactly does not, and 23:59:59.5 also falls outside because it
            // is later than dayslt12.
            if (time > dayfst30&& time <= dayslt12)
            {
                // The value is midnight of the server date plus one day. For example, a server
                // time of 20:15 on day D gives a MinValue of D+1 at 00:00:00, so a start date on
                // the same evening can't be chosen.
                this.deDocGetStartTime.MinValue = new DateTime(time.Year, time.Month, time.Day, 0, 0, 0).AddDays(1);
            }

            // ChangeName and ChangeBlocksWidthBidding run before the control is added and docked,
            // so the Height copied to the panel afterwards is whatever those calls left.
            _ctrlTenderer = new CtrlTenderer(true,null);
            _ctrlTenderer.ChangeName();
            _ctrlTenderer.ChangeBlocksWidthBidding();
            panelTenderInfoContent.Controls.Add(_ctrlTenderer);
            _ctrlTenderer.Dock = DockStyle.Top;
            // Dock.Top stretches the control to the panel's width but keeps its height. Copying
            // that height onto the panel makes the panel fit the control exactly.
            panelTenderInfoContent.Height = _ctrlTenderer.Height;

            // The agency control goes through the same sequence of adjust, add, dock and resize,
            // but without the ChangeName call.
            _ctrlAgency = new CtrlAgency(true,null);
            _ctrlAgency.ChangeBlocksWidthBidding();
            panelCandidateInfoContent.Controls.Add(_ctrlAgency);
            _ctrlAgency.Dock = DockStyle.Top;
            panelCandidateInfoContent.Height = _ctrlAgency.Height;

            // Assigned last, after all UI setup, so every form built by this constructor carries
            // its own identifier.
            this._guid = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Sets up an existing notice for editing. It repeats the same control creation, binding
        /// and InitUIControl sequence, then stores the model, marks the form as not new, and fills
        /// and possibly locks the UI from the model.
        /// </summary>
        public FrmCreateBiddingBulletin(NoticeType noticeType, CountryNoticeInfo model)
        {
            InitializeComponent();
            
            this.cmbBidDocMethod.DataSource = _cmbBidDocMethodList;
            this.cmbPayMethod.DataSource = _cmbPayMethodList;

            this._currentNoticeType = noticeType;

            InitUIControl();

            // Stored before ShowData and SetReadOnlyUI run, so the property already holds the
            // model while they execute. If model is null, the NoticeId check a few lines below
            // throws NullReferenceException.
            this._countryNoticeInfo = model;
            this._isNewBulletin = false;

            // This read runs before the NoticeId check, so it happens for every model, including
            // one whose NoticeId is null. It depends on the global manager's current project being
            // set when the form is built.
            this._isPersonalBid = ((CountryTenderProject)WELRITEC.CountryPublicBiddingInfo.Common.Global.GlobalVariable.Manager.CurrentCountryTenderProject).TenderOrganizeFormName;

            // When NoticeId is null, nothing is shown and the form stays editable, leaving only
            // the blank controls that InitUIControl set up.
            if (model.NoticeId != null)
            {
                this.ShowData(noticeType, model);

                // Only the audit status codes "02" and "03" keep the form editable. Any other
                // code, as well as a null or empty status, makes the != comparisons true and locks
                // the UI.
                if (model.auditStatus != "02" && model.auditStatus != "03")
                {
                    // This runs after ShowData, so the controls are locked only once they already
                    // hold the model's values.
                    SetReadOnlyUI();
                }
            }
        }
    }
}
