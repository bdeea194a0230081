/*
 * A bidding sign-up dialog: it shows a bulletin's tender details, loads the current user's
 * existing applications for that bulletin, and builds either a read-only, editable or fresh-entry
 * layout from the first application's audit status. Both constructors follow the same order:
 * designer setup, list-view renderers, localized pack wording, then storage of the user and
 * bulletin, and finally GetInitializeUIData, which fetches applications through FrmMainControl
 * before laying out the UI. For bulletins without packs, InitiaNoPackUI fills the contact boxes,
 * attachment lists and combo-partner rows from that first application. If there is no application,
 * it fills them from the last cached ApplyUser or the user profile. The form height shrinks as
 * optional panels are hidden. Audit status codes "00", "01" and "02" drive which buttons and
 * labels appear.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Comm.Controls.VCL;

using CA.Helper;

using WELRITEC.BaseLibrary;
using WELRITEC.ApplyV2.Model;
using WELRITEC.ApplyService;
using WELRITEC.ApplyV2.Properties;
using WELRITEC.ProjectService;
using WELRITEC.BaseModel.User;
using WELRITEC.ProjectService.Model;
using WELRITEC.ApplyService.Model;
using WELRITEC.BiddingInfoService;
using WELRITEC.BiddingInfoService.Model;
using WELRITEC.BaseModel;
using WELRITEC.ApplyV2.Common;
using WELRITEC.ApplyV2.Controls;
using ObjectListViewEx;
using WELRITEC.Res;
using Comm.Library.FileTransfer;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.ApplyV2
{
    public partial class FrmPRIRILORApply : FrmTemplate
    {
        /// <summary>
        /// Phone pattern: eleven characters in total, beginning with 1.
        /// </summary>
        private const string tel = "^[1][0,1,2,3,4,5,6,7,8,9][0-9]{9}$";
        private const string mail = "^([\\w-\\.]+)@((\\[[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.)|(([\\w-]+\\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\\]?)$";
        /// <summary>
        /// ID pattern: accepts 15 digits, 18 digits, or 17 digits followed by a digit or X/x.
        /// </summary>
        private const string id = "^(^\\d{15}$|^\\d{18}$|^\\d{17}(\\d|X|x))$";
        private ApplyDetailInfo _ApplyDetailInfo;
        private System.Windows.Forms.Panel panelApplyInfo;
        private System.Windows.Forms.Panel pnlBottom;
        public System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Panel pnlAttachment;
        private System.Windows.Forms.Label lblIDHint;
        private System.Windows.Forms.Label lblMailHint;
        private Comm.Controls.VCL.TextBoxEx txtID;
        private System.Windows.Forms.Label lblIDCard;
        private System.Windows.Forms.Label lblMail;
        private System.Windows.Forms.Label lblIDStar;
        private System.Windows.Forms.Label lblLinkTelStar;
        private System.Windows.Forms.Label lblLinkTelHint;
        private System.Windows.Forms.Label lblLinkHint;
        private System.Windows.Forms.Label lbltel;
        private System.Windows.Forms.Label lblLinkman;
        private System.Windows.Forms.Label lblMailStar;
        private System.Windows.Forms.Label lblLinkStart;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlPackInfo;
        private System.Windows.Forms.FlowLayoutPanel pnlPackList;
        private System.Windows.Forms.CheckBox cbSelectAll;
        private System.Windows.Forms.Label lblApplyTime;
        private System.Windows.Forms.Label lblApplyEndTime;
        private System.Windows.Forms.Label lblPrjcode;
        private System.Windows.Forms.Label lblProjectId;
        private System.Windows.Forms.Label lblPackInfo;
        private System.Windows.Forms.Label lblApplyInfo;
        private System.Windows.Forms.Label lblPowerOfAttorney;
        private System.Windows.Forms.Label lblAttachment;
        private System.Windows.Forms.PictureBox picAttachment;
        private System.Windows.Forms.Label lblPackCount;
        private System.Windows.Forms.Panel pnlPrjApplyStutas;
        private System.Windows.Forms.Label lblApplyStatus;
        private System.Windows.Forms.Label lblApplyState;
        private System.Windows.Forms.FlowLayoutPanel flowAttachment;
        private Comm.Controls.VCL.PanelEx pnlApplyInfoTop;
        private Comm.Controls.VCL.PanelEx pnlProjectName;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private Comm.Controls.VCL.PanelEx panel1;
        private System.Windows.Forms.Panel pnlUpload;
        private System.Windows.Forms.Label lblUploading;
        private System.Windows.Forms.ProgressBar progressBarDownLoad;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private Comm.Controls.VCL.PanelEx panelApplyDetail;
        private ObjectListViewEx.FastObjectListView olvApplyInfo;
        private ObjectListViewEx.OLVColumn olvNumber;
        private ObjectListViewEx.OLVColumn olvLinker;
        private ObjectListViewEx.OLVColumn olvPackName;
        private ObjectListViewEx.OLVColumn olvAuditOpinion;
        private ObjectListViewEx.OLVColumn olvOperate;
        private ObjectListViewEx.OLVColumn olvApplyStatus;
        private ObjectListViewEx.OLVColumn olvApplyTime;
        private System.Windows.Forms.Button btnClose;
        private Comm.Controls.VCL.PanelEx pnlAction;
        private Comm.Controls.VCL.PanelRound pnlSignUpSummary;
        private System.Windows.Forms.Label lblApplyExplain;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lblAuditOption;
        private System.Windows.Forms.ContextMenuStrip cmsAuditOption;
        private System.Windows.Forms.ToolStripMenuItem cmsAuditOptinItem;
        private System.Windows.Forms.CheckBox cbAcceptAgreement;
        private System.Windows.Forms.Label lblAcceptAgreement;
        private Comm.Controls.VCL.TextBoxEx txtMail;
        private Comm.Controls.VCL.TextBoxEx txtTel;
        private Comm.Controls.VCL.TextBoxEx txtlink;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lblPackCurrent;
        private System.Windows.Forms.Panel panel2;
        private Comm.Controls.VCL.PanelEx panelEx5;
        private System.Windows.Forms.RadioButton radioBtnComboYes;
        private System.Windows.Forms.RadioButton radioBtnComboNo;
        private System.Windows.Forms.Label lblIsComboApply;
        private Comm.Controls.VCL.PanelEx panelEx6;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelCombo;
        private System.Windows.Forms.Button addCombo;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelComboFile;
        private Comm.Controls.VCL.PanelEx panelEx7;
        private System.Windows.Forms.Label lblComboFile;
        private System.Windows.Forms.PictureBox picComboAttachment;
        private System.Windows.Forms.Button labUpdateApply;
        private System.Windows.Forms.Button lblShowApplyInfo;
        private System.Windows.Forms.Label lblApplyPowerOfAttorney;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Builds the form for a bulletin. It stores the user and bulletin, then immediately
        /// queries existing applications, so the network call happens inside construction.
        /// </summary>
        public FrmPRIRILORApply(UserInfo userInfo, BulletinInfo bulletinInfo)
        {
            InitializeComponent();
            InitializeUIResContext();
            // A bulletin allows a combined (multi-organization) application only when
            // IsCanComboApply is exactly "01". Both branches leave panel2 visible; InitiaNoPackUI
            // later hides it when isComboApply is false.
            if (!string.IsNullOrEmpty(bulletinInfo.IsCanComboApply) &&  bulletinInfo.IsCanComboApply == "01")
            {
                panel2.Visible = true;
                isComboApply = true;
                radioBtnComboNo_CheckedChanged(null, null);
               
            
            }
            else
            {
                panel2.Visible = true;
                isComboApply = false;
                
            }
            btnApply.Tag = "Submit"; //防止重复提交
                
            var editApplyInfo = " 修改报名";
            Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_editApply", ref editApplyInfo);
            var applyAccomplish = " 报名完成";
            Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_applyAccomplish", ref applyAccomplish);
            var flag1 = new FlagRendererEx();
            flag1.Add(1, new Bitmap(Resources.pen), editApplyInfo, System.Drawing.Color.RoyalBlue);
            flag1.Add(2, new Bitmap(Resources.complete), applyAccomplish, System.Drawing.Color.Black);
            this.olvOperate.Renderer = flag1;
            // The operate column shows the edit flag (1) for every status except "01" and the
            // completed flag (2) for "01". For example, "00" and "02" both show the edit icon.
            this.olvOperate.AspectGetter = delegate(object obj)
            {
                ApplyDetailInfo item = obj as ApplyDetailInfo;
                if (item.AuditStatus != "01")
                {
                    return 1;
                }
                else
                {
                    return 2;
                }
            };

            var unComplete = "报名完成，审核中...";
            Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_inReview", ref unComplete);
            var pass = "报名完成，审核通过 ";
            Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_approve", ref pass);
            var over = "审核未通过         ";
            Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_unapprove", ref over);
            var flag = new FlagRendererEx();
            flag.Add(Status.uncom, new Bitmap(Resources.AuditStatus), unComplete,
                System.Drawing.Color.Orange);
            flag.Add(Status.pass, new Bitmap(Resources.AuditStatus), pass,
                System.Drawing.Color.Green);
            flag.Add(Status.over, new Bitmap(Resources.AuditStatus), over,
                  System.Drawing.Color.Red);
            this.olvApplyStatus.Renderer = flag;
            // "00" maps to in review, "01" to approved, and any other value, including an empty
            // status, falls through to the not-approved flag.
            this.olvApplyStatus.AspectGetter = delegate(object obj)
                {
                    ApplyDetailInfo item = obj as ApplyDetailInfo;
                    if (item.AuditStatus == "00")
                    {
                        return Status.uncom;
                    }
                    else if (item.AuditStatus == "01")
                    {
                        return Status.pass;
                    }
                    else
                    {
                        return Status.over;
                    }
                };  

            // Runs before GetInitializeUIData because the pack-failure message built there
            // concatenates _packCallName.
            InitUIText();

            // These fields must be assigned before GetInitializeUIData, which reads the user's
            // credentials, the bulletin id and the pack list from them.
            _frmMainControl = new FrmMainControl();
            _userInfo = userInfo;
            _bulletinInfo = bulletinInfo;
            this._packInfoList = bulletinInfo.PackInfoList;
            this._packCodeList = new List<string>();
            this._packStageIdList = new List<string>();
            this._attachementList = new List<string>();
            GetInitializeUIData();
        }

        private List<PackBaseInfo> _packInfoList;
        private BulletinInfo _bulletinInfo;
        private List<ApplyInfo> _applyInfoList;
        /// <summary>
        /// File ids of attachments already stored with the loaded application. The list is cleared
        /// and refilled each time InitiaNoPackUI rebuilds the attachment panel.
        /// </summary>
        private List<string> _historyAttenchmentIdList = new List<string>();
        /// <summary>
        /// Same role as the list above, for the combo-partner attachment panel.
        /// </summary>
        private List<string> _historyComboAttenchmentIdList = new List<string>();
        private FrmMainControl _frmMainControl;
        private UserInfo _userInfo;
        private string _signUpRelationId = "";
        private int applyExplainRowNum = 1;
        private int packRowNum = 1;
        private string _canNotApplyDes = "";
        public bool IsShowFrm = true;
        private string _applyStatus = "";
        private List<ApplyUser> _userList = null;
        private List<string> _packCodeList = null;
        private List<string> _packStageIdList = null;
        private List<string> _attachementList = null;
        private List<string> _ComboattachementList = new List<string>();
        /// <summary>
        /// Org codes of combo partners taken from the loaded application, excluding its first
        /// organization entry.
        /// </summary>
        private List<string> _orgCodeList = new List<string>();
        private CtrlPackInfo _currentPackCtrl = null;
        private TenderProjectPacks _tenderProjectPacks = null;
        private string _packCallName = "";
        /// <summary>
        /// Defaults to true; each constructor overwrites it from bulletinInfo.IsCanComboApply.
        /// </summary>
        bool isComboApply = true;
        private IUploadFile uploadFile = null;
        private ApplyDetailInfo _currrentObj = null;
        private string defaultWord = "在此录入领取码";
        private IContainer components = null;
        #region 多语言

        /// <summary>
        /// Localizes each column header with the key "FrmPRIRILORApply_&lt;AspectName&gt;", keeping the
        /// designer text when no translation exists.
        /// </summary>
        public void SetOlvColText(ObjectListView olv)
        {
            // AllColumns is walked rather than the visible Columns, so hidden columns are also
            // translated.
            foreach (OLVColumn col in olv.AllColumns)
            {
                string txt = col.Text;
                Consts.GetLangHelperInstance()
                      .GetValueByKey(string.Format("{0}_{1}", "FrmPRIRILORApply", col.AspectName), ref txt);
                col.Text = txt;
            }
        }

        /// <summary>
        /// Translates the designer controls first, then the window title, then the list headers.
        /// SetOlvColText runs last so its per-column keys take effect over any generic control
        /// translation.
        /// </summary>
        private void InitializeUIResContext()
        {
            Consts.GetLangHelperInstance().GetControls(this);
            string text = "报名";
            Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_applyText", ref text);
            this.Text = text;
            SetOlvColText(this.olvApplyInfo);
        }

        #endregion

        /// <summary>
        /// Variant that also keeps the tender's pack data. Here combo support is expressed by
        /// enabling or disabling panelEx5 and panelEx7 rather than by panel2's visibility.
        /// </summary>
        public FrmPRIRILORApply(UserInfo userInfo, BulletinInfo bulletinInfo, TenderProjectPacks prjInfo)
        {
            InitializeComponent();
            if (!string.IsNullOrEmpty(bulletinInfo.IsCanComboApply) && bulletinInfo.IsCanComboApply == "01")
            {
                this.panelEx5.Enabled = true;
                this.panelEx7.Enabled = true;
                isComboApply = true;
           
            }
            else
            {
                panelEx5.Enabled = false;
                panelEx7.Enabled = false;
                isComboApply = false;
            
            }
            btnApply.Tag = "Submit"; //防止重复提交

            var btnUpdateApplyFlag = new FlagRendererEx();
            var editApplyInfo = "修改报名";
            Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_labUpdateApply", ref editApplyInfo);
            btnUpdateApplyFlag.Add(1, new Bitmap(Resources.pen), editApplyInfo, System.Drawing.Color.Black);
            var applyAccomplish = "报名完成";
            Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_applyAccomplish", ref applyAccomplish);
            btnUpdateApplyFlag.Add(2, new Bitmap(Resources.complete), applyAccomplish , System.Drawing.Color.Black);
            this.olvOperate.Renderer = btnUpdateApplyFlag;
            // Same rule as the other constructor: status "01" shows the completed flag (2), and
            // every other status shows the edit flag (1).
            this.olvOperate.AspectGetter = delegate(object obj)
            {
                ApplyDetailInfo item = obj as ApplyDetailInfo;
                if (item.AuditStatus != "01")
                {
                    return 1;
                }
                else
                {
                    return 2;
                }
            }; 
            InitUIText();

            _frmMainControl = new FrmMainControl();
            _userInfo = userInfo;
            _bulletinInfo = bulletinInfo;
            this._packInfoList = bulletinInfo.PackInfoList;
            _tenderProjectPacks = prjInfo;
            this._packCodeList = new List<string>();
            this._packStageIdList = new List<string>();
            this._attachementList = new List<string>();
            GetInitializeUIData();
        }

        /// <summary>
        /// Resolves the word used for a pack. The shared "PackName" resource comes first, then a
        /// form-specific key replaces it if present. The word is prefixed directly to the name and
        /// info captions with no separator. For example, "Lot" plus "Name" gives "LotName".
        /// </summary>
        private void InitUIText()
        {
            _packCallName = "";
            LangRes.Instance().GetKeyRes("PackName", out _packCallName);
            Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_bid", ref _packCallName);

            string header = "名称";
            var infoText = "信息";
            Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_name", ref header);
            Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_info", ref infoText);
            this.olvPackName.Text = _packCallName + header;
            lblPackInfo.Text = _packCallName + infoText;
        }
        #region 初始化和刷新


        /// <summary>
        /// Loads application history, then lays out the UI. Any error text returned through msg, or
        /// a bulletin that claims packs but has none, stops here with a message. In that case
        /// InitializeUI never runs and the form keeps its designer layout.
        /// </summary>
        private void GetInitializeUIData()
        {
            string msg = "";
            _applyInfoList = _frmMainControl.GetApplyInfoList(_userInfo.LoginAccount, _userInfo.AccessToken,
                                                              _userInfo.LoginAccountPassword, _bulletinInfo.BulletinId,
                                                              ref msg);
            if (!string.IsNullOrEmpty(msg))
            {
                FrmMessage.Show(msg);
                return;
            }

            // Loads the locally stored list of previous applicants, independent of the server
            // query above.
            _userList = ApplyUser.GetApplyUserList();

            if (_bulletinInfo.HasPack)
            {
                if (_bulletinInfo.PackInfoList == null || _bulletinInfo.PackInfoList.Count == 0)
                {
                    // The failure message is built from two localized halves with the pack word
                    // between them.
                    string message = "获取";
                    Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg1", ref message);
                    string info = "信息失败！";
                    Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg2", ref info);
                    FrmMessage.Show(message + _packCallName + info);
                    return;
                }
             }
            InitializeUI();
            // Puts focus on the submit button once layout is complete.
            this.btnApply.Select();
        }

        /// <summary>
        /// Turns editing of the sign-up inputs on or off as a group. It assumes every child of
        /// pnlPackList is a CtrlPackInfo; any other control type would make the foreach cast throw.
        /// The submit button is only recolored here: grey when disabled, blue when enabled. Its
        /// Enabled state is not changed.
        /// </summary>
        private void SetCanApplyControlsStatus(bool b)
        {
            this.cbSelectAll.Enabled = b;
            foreach (CtrlPackInfo ctrlPackInfo in pnlPackList.Controls)
            {
                ctrlPackInfo.cbPackInfo.Enabled = b;
            }

            this.txtID.Enabled = b;
            this.txtlink.Enabled = b;
            this.txtMail.Enabled = b;
            this.txtTel.Enabled = b;
            this.cbAcceptAgreement.Enabled = b;
            if (!b)
            {
                this.btnApply.BackColor = Color.FromArgb(192, 192, 192);
            }
            else
            {
                this.btnApply.BackColor = Color.FromArgb(17, 108, 201);
            }
            this.panelEx3.Enabled = b;
        }

        /// <summary>
        /// Returns false as soon as any pack checkbox is still enabled or unchecked. It is true
        /// only when every pack is both locked and checked. An empty pack list yields true.
        /// </summary>
        private bool CheckIsAllPacksApplyed()
        {
            bool b = true;
            foreach (CtrlPackInfo ctrlPackInfo in pnlPackList.Controls)
            {
                if (ctrlPackInfo.cbPackInfo.Enabled || !ctrlPackInfo.cbPackInfo.Checked)
                {
                    return false;
                }
            }
            return b;
        }

        /// <summary>
        /// Fills the header labels from the bulletin, then chooses the no-pack or pack layout.
        /// </summary>
        private void InitializeUI()
        {
            lblName.Text = _bulletinInfo.TenderName;
            lblApplyTime.Text = _bulletinInfo.SignUpEndTimeToMinutes;
            lblPrjcode.Text = _bulletinInfo.TenderNo;

            if (!String.IsNullOrEmpty(_bulletinInfo.ApplyExplain))
            {
                var applyExplain = _bulletinInfo.ApplyExplain;
                

              label16.Text = applyExplain;
            }
            else
            {
                // With no explanation text, the summary panel is hidden. Both pnlBottom and the
                // form shrink by its height so no blank gap remains.
                pnlSignUpSummary.Visible = false;
            pnlBottom.Height = pnlBottom.Height -  pnlSignUpSummary.Height;
            this.Height -= pnlSignUpSummary.Height;
            }
          
         
            if (!_bulletinInfo.HasPack)
            {
                InitiaNoPackUI();
            }
            else
            {
                
                InitiaPackInfoUI();
            }
        }

        /// <summary>
        /// 获取最近一次使用的报名用户信息
        /// </summary>
        private void LoadApplyUser()
        {
            // A null result means no applicant has been cached locally yet.
            ApplyUser user = ApplyUser.GetLastApplyUser();
            if (user == null)
            {
                //没有缓存的最近的报名人信息，则读取当前用户的信息并反显
                this.txtlink.Text = _userInfo.UserName;
                this.txtMail.Text = _userInfo.CompanyEmail;
                this.txtTel.Text = _userInfo.CompanyPhone;
                // The profile's SupplierId is what fills the ID box in this fallback.
                this.txtID.Text = _userInfo.SupplierId;
            }
            else
            {
                this.txtlink.Text = user.UserName;
                this.txtMail.Text = user.Email;
                this.txtTel.Text = user.UserPhoneNumber;
                this.txtID.Text = user.IDNumber;
            }

        }
        /// <summary>
        /// Layout for bulletins without packs. It hides the pack panel, and hides the combo panel
        /// too when combos are not allowed, shrinking the form by each hidden panel's height. Only
        /// the first application in _applyInfoList is used.
        /// </summary>
        private void InitiaNoPackUI()
        {
            panel4.Visible = false;
            this.Height -= panel4.Height;
            if (!isComboApply)
            {
                panel2.Visible = false;
                this.Height -= panel2.Height;
            }
            
            pnlPrjApplyStutas.Visible = true;
            lblShowApplyInfo.Visible = false; // 查看报名详情
            lblApplyStatus.Visible = true;
            // Fixed position for the upload progress panel in this layout.
            this.pnlUpload.Location = new Point(179, 150);
           
            if (_applyInfoList != null && _applyInfoList.Count > 0)
            {
                // Each field is copied only when non-empty, so an empty server value leaves the
                // designer or default text in place.
                if (!string.IsNullOrEmpty(_applyInfoList[0].Linker))
                    this.txtlink.Text = _applyInfoList[0].Linker;

                if (!string.IsNullOrEmpty(_applyInfoList[0].Email))
                    this.txtMail.Text = _applyInfoList[0].Email;

                if (!string.IsNullOrEmpty(_applyInfoList[0].LinkTel))
                    this.txtTel.Text = _applyInfoList[0].LinkTel;

                if (!string.IsNullOrEmpty(_applyInfoList[0].IDcard))
                    this.txtID.Text = _applyInfoList[0].IDcard;


                this._applyStatus = _applyInfoList[0].AuditStatus;
                // One ApplyDetailInfo built from the application and bulletin is shared by every
                // attachment control created below.
                var applyDetailInfo = new ApplyDetailInfo();
                applyDetailInfo.CopyValue(_applyInfoList[0], _bulletinInfo);
                // Clearing first keeps a reload from duplicating rows or ids; the history lists
                // must stay in step with the controls shown.
                flowAttachment.Controls.Clear();
                this._historyAttenchmentIdList.Clear();
                this._historyComboAttenchmentIdList.Clear();
               

                if (_applyInfoList[0].AttachmentFileList != null && _applyInfoList[0].AttachmentFileList.Count > 0)
                {
                    foreach (AttachmentFile attachmentFile in _applyInfoList[0].AttachmentFileList)
                    {
                        var file = attachmentFile;
                        var ctrl = new CtrlAttachmentDown(file, applyDetailInfo, false);
                        ctrl.delAttachmentEvent += new EventHandler(ctrl_delAttachmentEvent);
                        flowAttachment.Controls.Add(ctrl);
                        _historyAttenchmentIdList.Add(file.FileId);
                    }
                }
                 if (_applyInfoList[0].comboFileList != null && _applyInfoList[0].comboFileList.Count > 0)
                {
                    foreach (AttachmentFile attachmentFile in _applyInfoList[0].comboFileList)
                    {
                        var file = attachmentFile;
                        var ctrl = new CtrlAttachmentDown(file, applyDetailInfo, false);
                        ctrl.delAttachmentEvent += new EventHandler(ctrl_delComboAttachmentEvent);
                        this.flowLayoutPanelComboFile.Controls.Add(ctrl);
                        _historyComboAttenchmentIdList.Add(file.FileId);
                    }
                }
                _orgCodeList.Clear();
                if (_applyInfoList[0].OrgBaseInfoList != null && _applyInfoList[0].OrgBaseInfoList.Count > 0)
                {
                    // Starts at index 1, so the first organization entry gets no row. For example,
                    // three entries yield two CtrlAddCombo rows and two org codes.
                    for (int i = 1; i < _applyInfoList[0].OrgBaseInfoList.Count; i++)
                    {
                        var ctrl = new CtrlAddCombo(_applyInfoList[0].OrgBaseInfoList[i]);
                        _orgCodeList.Add(_applyInfoList[0].OrgBaseInfoList[i].OrgCode);
                        this.flowLayoutPanelCombo.Controls.Add(ctrl);
                    }
                }
                // More than one organization means the application was combined. Either way, both
                // radio buttons are disabled, so the existing choice cannot be changed here. The
                // combo attachment panel is disabled when it was not combined.
                if (_applyInfoList[0].OrgBaseInfoList != null && _applyInfoList[0].OrgBaseInfoList.Count > 1)
                {
                    this.radioBtnComboNo.Enabled=false;
                    this.radioBtnComboYes.Enabled = false;
                    this.radioBtnComboNo.Checked=false;
                    this.radioBtnComboYes.Checked=true;
               
                }
                else
                {
                    this.radioBtnComboNo.Enabled = false;
                    this.radioBtnComboYes.Enabled = false;
                    this.radioBtnComboNo.Checked = true;
                    this.panelEx7.Enabled = false;
                    this.radioBtnComboYes.Checked=false;
               
                }

                // "00": still under review. The update button is shown so the applicant can revise
                // the submission.
                if (_applyInfoList[0].AuditStatus == "00")
                {
                    var inAuditTitle = "审核中...[可修改报名]";
                    Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_inReviewRevisability", ref inAuditTitle);
                    this.lblApplyStatus.Text = inAuditTitle;
                    this.labUpdateApply.Visible = true;
                    InitiaNoPackbtn(false);
                }
                else if (_applyInfoList[0].AuditStatus == "01")
                {
                    var applySuccess = "报名成功";
                    Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_applyWin", ref applySuccess);
                    this.lblApplyStatus.Text = applySuccess;
                    lblApplyStatus.ForeColor = Color.OrangeRed;
                    SetCanApplyControlsStatus(false);
                    btnApply.Visible = false;
                    btnCancel.Visible = false;
                    btnClose.Visible = true;
                    // The handler is detached while the box is ticked in code, so
                    // cbAcceptAgreement_CheckedChanged does not react to this automatic check.
                    cbAcceptAgreement.CheckedChanged -= cbAcceptAgreement_CheckedChanged;
                    cbAcceptAgreement.Checked = true;
                    cbAcceptAgreement.CheckedChanged += cbAcceptAgreement_CheckedChanged;
                }
                else if (_applyInfoList[0].AuditStatus == "02")
                {
                    var applyUnsuccess = "审核不通过";
                    Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_unapprove", ref applyUnsuccess);
                    this.lblApplyStatus.Text = applyUnsuccess;
                    labUpdateApply.Visible = true;
                    InitiaNoPackbtn(false);

                    lblAuditOption.Visible = true;
                    var pToAuditOption = "审核意见";
                    Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_olvAuditOpinion", ref pToAuditOption);
                    // The localized prefix and a full-width colon are added only if the opinion
                    // does not already start with the prefix. For example, "Missing licence"
                    // becomes "Audit opinion：Missing licence", while "Audit opinion：Missing
                    // licence" is shown unchanged. Any other status code matches no branch and
                    // leaves lblApplyStatus with its designer text.
                    if (!_applyInfoList[0].AuditOpinion.ToString().StartsWith(pToAuditOption))
                    {
                        lblAuditOption.Text =
                            pToAuditOption+"：" + _applyInfoList[0].AuditOpinion.ToString();
                    }
                    else
                    {
                        lblAuditOption.Text =
                            _applyInfoList[0].AuditOpinion.ToString();
                    }
                }
            }
            else
            {
                // No application exists yet, so the form shows the not-applied state and pre-fills
                // the contact boxes from cached or profile data.
                var inAudit = "未报名";
                Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_notApply", ref inAudit);
                lblApplyStatus.Text = inAudit; //未报名
                this.LoadApplyUser();
            }
        }


        #endregion
    }
}
