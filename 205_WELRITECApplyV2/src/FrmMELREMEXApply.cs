/*
 * Runs the dialog where a supplier registers for a tender bulletin, shows the registration status,
 * and fills in earlier contact details. Each constructor first sets up joint ("combo")
 * registration from the bulletin and maps audit-status codes to list icons. It then stores the
 * user and bulletin, hides the CA panel when CA is not required, and calls GetInitializeUIData.
 * That method fetches the user's existing registrations through FrmMainControl, and InitializeUI
 * then branches on HasPack. In the no-pack branch the first existing record refills the contact
 * boxes, attachments, partner organisations and status controls; with no record, the last locally
 * saved applicant or the user-centre profile is loaded. Form height is reduced step by step each
 * time an optional panel is hidden.
 */
using WELRITEC.BaseLibrary;
using WELRITEC.BiddingInfoService.Model;
using WELRITEC.Res;
using WELRITEC.BaseModel.User;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FileTransfer = Comm.Library.FileTransfer;
using WELRITEC.ApplyV2.Model;
using ObjectListViewEx;
using WELRITEC.ProjectService.Model;
using WELRITEC.BaseModel;
using WELRITEC.BiddingInfoService;
using WELRITEC.ApplyService;
using WELRITEC.ApplyService.Model;
using Comm.Library;
using Panel = System.Windows.Forms.Panel;
using Color = System.Drawing.Color;
using WELRITEC.ApplyV2.Controls;
using WELRITEC.HttpWebRequestUtils;
using CA.Helper;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.ApplyV2
{
    public partial class FrmMELREMEXApply : FrmTemplate
    {
        #region Lambada
        /// <summary>
        /// Column aspect getters for pack name, linker and number. Each casts the row with as and
        /// reads one property, so they assume every row object is an ApplyDetailInfo.
        /// </summary>
        static readonly AspectGetterDelegate getPackName = obj =>
        {
            ApplyDetailInfo detailInfo = obj as ApplyDetailInfo;
            return detailInfo.PackName;
        };
        static readonly AspectGetterDelegate getLinker = obj =>
        {
            ApplyDetailInfo detailInfo = obj as ApplyDetailInfo;
            return detailInfo.Linker;
        };
        static readonly AspectGetterDelegate getNumber = obj =>
        {
            ApplyDetailInfo detailInfo = obj as ApplyDetailInfo;
            return detailInfo.ApplyNumber;
        };
        #endregion

        #region Const
        /// <summary>
        /// Mobile pattern: an 11-character string that starts with 1, then one character from the
        /// bracketed set, then nine digits.
        /// </summary>
        private const string tel = @"^[1][0,1,2,3,4,5,6,7,8,9][0-9]{9}$";
        /// <summary>
        /// Mail pattern: a local part of word characters, hyphens or dots, then either a bracketed
        /// dotted-number prefix or dot-separated labels. It ends in 2–4 letters or 1–3 digits, with
        /// an optional closing bracket.
        /// </summary>
        private const string mail = @"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$";
        /// <summary>
        /// ID pattern: 15 digits, 18 digits, or 17 digits followed by a digit or X/x; for example
        /// "11010119900101123X" matches the third alternative.
        /// </summary>
        private const string id = @"^(^\d{15}$|^\d{18}$|^\d{17}(\d|X|x))$";
        /// <summary>
        /// Landline pattern: an optional "+NN-" prefix, then 0 and a 2–3 digit area code, a hyphen
        /// and 7–8 digits; for example "010-12345678" matches.
        /// </summary>
        private const string telephone = @"^(\+\d{2}-)?0\d{2,3}-\d{7,8}$";
        #endregion

        #region Fileds, Properties
        private List<PackBaseInfo> _packInfoList = null;
        private BulletinInfo _bulletinInfo = null;
        /// <summary>
        /// Registration records returned by FrmMainControl for this bulletin; the no-pack view only
        /// reads entry 0.
        /// </summary>
        private ApplyDetailInfo _ApplyDetailInfo;

        private List<ApplyInfo> _applyInfoList = null;
        /// <summary>
        /// FileIds of attachments already stored for the earlier registration, filled while
        /// attachment controls are rebuilt. Combo-partner files go into the second list.
        /// </summary>
        private List<string> _historyAttenchmentIdList = new List<string>();
        private List<string> _historyComboAttenchmentIdList = new List<string>();

        private FrmMainControl _frmMainControl = null;
        private UserInfo _userInfo = null;
        private string _signUpRelationId = "";

        private int applyExplainRowNum = 1;
        private int packRowNum = 1;

        private FileTransfer.IUploadFile uploadFile = null;

        private string _canNotApplyDes = "";
        public bool IsShowFrm = true;

        private string _applyStatus = "";

        private List<ApplyUser> _userList = null;
        /// <summary>
        /// These three lists are created empty by both constructors, so they are non-null once the
        /// form is built.
        /// </summary>
        private List<string> _packCodeList = null;
        private List<string> _packStageIdList = null;
        private List<string> _attachementList = null;
        List<string> _ComboattachementList = new List<string>();
        /// <summary>
        /// Org codes of the partner units of an earlier joint registration, leaving out entry 0,
        /// the applicant.
        /// </summary>
        private List<string> _orgCodeList = new List<string>();

        private CtrlPackInfo _currentPackCtrl = null;
        private TenderProjectPacks _tenderProjectPacks = null;

        private string _packCallName = "";

        /// <summary>
        /// Starts true but each constructor overwrites it from the bulletin's IsCanComboApply flag.
        /// </summary>
        private bool isComboApply = true;

        private ApplyDetailInfo _currrentObj = null;

        private string defaultWord = "在此录入领取码";
        #endregion

        #region Controls
        /// <summary>
        /// Controls built by InitializeComponent; the code below refers to them by these names.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelApplyInfo;
        private System.Windows.Forms.Panel pnlBottom;
        public System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Panel pnlAttachment;
        private System.Windows.Forms.Label label8;
        private Comm.Controls.VCL.TextBoxEx txtAddress;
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
        private System.Windows.Forms.Label lblApplyTime;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblPrjcode;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label lblAttachment;
        private System.Windows.Forms.PictureBox picAttachment;
        private System.Windows.Forms.Panel pnlPrjApplyStutas;
        private System.Windows.Forms.Label lblApplyStatus;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labAnnotation;
        private System.Windows.Forms.FlowLayoutPanel flowAttachment;
        private Comm.Controls.VCL.PanelEx pnlApplyInfoTop;
        private Comm.Controls.VCL.PanelEx pnlProjectName;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private Comm.Controls.VCL.PanelEx panel1;
        private System.Windows.Forms.Panel pnlUpload;
        private System.Windows.Forms.Label label4;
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
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lblAuditOption;
        private System.Windows.Forms.ContextMenuStrip cmsAuditOption;
        private System.Windows.Forms.ToolStripMenuItem cmsAuditOptinItem;
        private System.Windows.Forms.CheckBox cbAcceptAgreement;
        private System.Windows.Forms.Label lblAcceptAgreement;
        private Comm.Controls.VCL.PanelRound pnlCACheck;
        private Comm.Controls.VCL.TextBoxEx txtMail;
        private Comm.Controls.VCL.TextBoxEx txtTel;
        private Comm.Controls.VCL.TextBoxEx txtlink;
        private System.Windows.Forms.Label lblNeedCAHint;
        private System.Windows.Forms.Label lblNoCAHint;
        private System.Windows.Forms.Label lblApplyCA;
        private System.Windows.Forms.Label lblCAApplying;
        private Comm.Controls.VCL.TextBoxEx txtCAApplyCode;
        private System.Windows.Forms.Label lblShowVirAccount;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lblPackCurrent;
        private System.Windows.Forms.Panel panel2;
        private Comm.Controls.VCL.PanelEx panelEx5;
        private System.Windows.Forms.RadioButton radioBtnComboYes;
        private System.Windows.Forms.RadioButton radioBtnComboNo;
        private System.Windows.Forms.Label label5;
        private Comm.Controls.VCL.PanelEx panelEx6;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelCombo;
        private System.Windows.Forms.Button addCombo;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelComboFile;
        private Comm.Controls.VCL.PanelEx panelEx7;
        private System.Windows.Forms.Label labComboFile;
        private System.Windows.Forms.PictureBox picComboAttachment;
        private System.Windows.Forms.Button labUpdateApply;
        private System.Windows.Forms.Button lblShowApplyInfo;
        private System.Windows.Forms.Label lblTelephoneHint;
        private System.Windows.Forms.Label lblTelephone;
        private Comm.Controls.VCL.TextBoxEx txtTelephone;
        private System.Windows.Forms.Label lblTelephoneStar;
        #endregion

        /// <summary>
        /// The steps run in a fixed order. InitUIText fills _packCallName, which
        /// GetInitializeUIData uses in its error text. GetInitializeUIData runs last because it
        /// reads _userInfo, _bulletinInfo and _frmMainControl.
        /// </summary>
        public FrmMELREMEXApply(UserInfo userInfo, BulletinInfo bulletinInfo)
            : base()
        {
            InitializeComponent();

            // Joint registration is allowed only when the flag equals "01". Otherwise the whole
            // combo panel is hidden and isComboApply is cleared.
            if (!string.IsNullOrEmpty(bulletinInfo.IsCanComboApply) && bulletinInfo.IsCanComboApply == "01")
            {
                panel2.Visible = true;
                isComboApply = true;
            }
            else
            {
                panel2.Visible = false;
                isComboApply = false;
            }
            btnApply.Tag = "Submit";
            // Operate column: status "02" shows the pen icon with a modify prompt (key 1), "00"
            // shows the under-review icon (key 4) and "01" shows the completed icon (key 2). Any
            // other code returns null, so no flag is drawn.
            FlagRendererEx buildStatusRender = new FlagRendererEx();
            buildStatusRender.Add(1, new Bitmap(Properties.Resources.pen), " 修改报名", Color.RoyalBlue);
            buildStatusRender.Add(2, new Bitmap(Properties.Resources.complete), " 报名完成", Color.Black);
            buildStatusRender.Add(4, new Bitmap(Properties.Resources.AuditStatus), " 审核中", Color.Gray);
            olvOperate.Renderer = buildStatusRender;
            olvOperate.AspectGetter = obj =>
            {
                ApplyDetailInfo detailInfo = obj as ApplyDetailInfo;
                if (detailInfo.AuditStatus == "02")
                {
                    return 1;
                }
                else if (detailInfo.AuditStatus == "00")
                {
                    return 4;
                }
                else if (detailInfo.AuditStatus == "01")
                {
                    return 2;
                }
                else
                {
                    return null;
                }

            };

            // Status column: "00" maps to under review, "01" to passed and "02" to not passed,
            // each with its own colour.
            FlagRendererEx statusRender = new FlagRendererEx();
            statusRender.Add(Status.uncom, new Bitmap(Properties.Resources.AuditStatus), "报名完成，审核中...", System.Drawing.Color.Orange);
            statusRender.Add(Status.pass, new Bitmap(Properties.Resources.AuditStatus), "报名完成，审核通过 ", System.Drawing.Color.Green);
            statusRender.Add(Status.over, new Bitmap(Properties.Resources.AuditStatus), "审核未通过         ", System.Drawing.Color.Red);
            olvApplyStatus.Renderer = statusRender;
            olvApplyStatus.AspectGetter = obj =>
                {
                    ApplyDetailInfo detailInfo = obj as ApplyDetailInfo;
                    if (detailInfo.AuditStatus == "00")
                    {
                        return Status.uncom;
                    }
                    else if (detailInfo.AuditStatus == "01")
                    {
                        return Status.pass;
                    }
                    else if (detailInfo.AuditStatus == "02")
                    {
                        return Status.over;
                    }
                    else
                    {
                        return null;
                    }
                };

            InitUIText();

            _frmMainControl = new FrmMainControl();
            _userInfo = userInfo;
            _bulletinInfo = bulletinInfo;
            _packInfoList = bulletinInfo.PackInfoList;

            // Without a CA requirement the CA panel is hidden, and both the bottom panel and the
            // form shrink by its height.
            pnlCACheck.Visible = _bulletinInfo.IsMustApplyByCA;
            if (!_bulletinInfo.IsMustApplyByCA)
            {
                this.pnlBottom.Height -= this.pnlCACheck.Height;
                this.Height -= this.pnlCACheck.Height;
            }

            _packCodeList = new List<string>();
            _packStageIdList = new List<string>();
            _attachementList = new List<string>();

            GetInitializeUIData();
        }

        /// <summary>
        /// Same setup as the other constructor, with these differences: it also keeps the project
        /// packs, combo controls are disabled rather than hidden, and the status column gets no
        /// renderer.
        /// </summary>
        public FrmMELREMEXApply(UserInfo userInfo, BulletinInfo bulletinInfo, TenderProjectPacks prjInfo)
            : base()
        {
            InitializeComponent();

            // Here the combo option panel and the combo attachment panel stay visible but are
            // enabled only when the flag is "01".
            if (!string.IsNullOrEmpty(bulletinInfo.IsCanComboApply) && bulletinInfo.IsCanComboApply == "01")
            {

                panelEx5.Enabled = true;
                panelEx7.Enabled = true;
                isComboApply = true;
            }
            else
            {
                panelEx5.Enabled = false;
                panelEx7.Enabled = false;
                isComboApply = false;
            }
            btnApply.Tag = "Submit";
            FlagRendererEx buildStatusRender = new FlagRendererEx();
            buildStatusRender.Add(1, new Bitmap(Properties.Resources.pen), "修改报名", Color.Black);
            buildStatusRender.Add(2, new Bitmap(Properties.Resources.complete), "报名完成", Color.Black);
            olvOperate.Renderer = buildStatusRender;
            // Only two operate states exist here: audited "01" shows completed (2), and every
            // other code, including "00", shows modify (1).
            olvOperate.AspectGetter = obj =>
            {
                ApplyDetailInfo detailInfo = obj as ApplyDetailInfo;
                if (detailInfo.AuditStatus != "01")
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
            _packInfoList = bulletinInfo.PackInfoList;
            _tenderProjectPacks = prjInfo;
            _packCodeList = new List<string>();
            _packStageIdList = new List<string>();
            _attachementList = new List<string>();

            pnlCACheck.Visible = _bulletinInfo.IsMustApplyByCA;
            if (!_bulletinInfo.IsMustApplyByCA)
            {
                this.pnlBottom.Height -= this.pnlCACheck.Height;
                this.Height -= this.pnlCACheck.Height;
            }
            // Runs after every field and list is set, because loading reads them.
            GetInitializeUIData();
        }

        /// <summary>
        /// 初始化界面文字
        /// </summary>
        private void InitUIText()
        {
            // Cleared first so the label texts still get a usable value if the resource lookup
            // leaves the out value empty. The result becomes the prefix of the pack-name column
            // and the pack-info label.
            _packCallName = "";
            LangRes.Instance().GetKeyRes("PackName", out _packCallName);
            olvPackName.Text = _packCallName + "名称";
            lblPackInfo.Text = _packCallName + "信息";
        }

        /// <summary>
        /// 获取界面初始化数据
        /// </summary>
        private void GetInitializeUIData()
        {
            // If no localised text exists for the annotation label, a fixed note is used; it says
            // to upload every document the bulletin's bidder qualification section asks for, or
            // the registration is invalid.
            if (!LangRes.Instance().GetKeyRes(labAnnotation))
            {
                labAnnotation.Text = "注：上传公告中“投标人资格要求”的所有资料，否则报名无效！";
            }

            string msg = "";
            // msg receives any error text by ref but is not read afterwards; a null or empty
            // result is treated below as "not registered yet".
            this._applyInfoList = _frmMainControl.GetApplyInfoList(_userInfo.LoginAccount, _userInfo.AccessToken, _userInfo.LoginAccountPassword,
               this._bulletinInfo.BulletinId, ref msg);   //查询报名信息
            _userList = ApplyUser.GetApplyUserList();
            // The virtual-account hint is hidden first and shown only if some record's first pack
            // has both a bond virtual account and a bond amount. The loop stops at the first such
            // record, and later packs of a record are not checked.
            lblShowVirAccount.Visible = false;

            if (this._applyInfoList != null && this._applyInfoList.Count > 0)
            {
                foreach (var item in this._applyInfoList)
                {
                    if (item.PackInfoList != null && item.PackInfoList.Count > 0)
                    {
                        if ((!string.IsNullOrEmpty(item.PackInfoList[0].BidBondVirtualAccount)) &&
                                (!string.IsNullOrEmpty(item.PackInfoList[0].BidBond)))
                        {
                            lblShowVirAccount.Visible = true;
                            break;
                        }
                    }
                }
            }

            // A packed bulletin with no pack list shows an error and returns early. In that case
            // InitializeUI and the focus move to the apply button are skipped.
            if (this._bulletinInfo.HasPack)
            {
                if (this._bulletinInfo.PackInfoList == null || this._bulletinInfo.PackInfoList.Count == 0)
                {
                    FrmMessage.Show("获取" + _packCallName + "信息失败！");
                    return;
                }
            }
            InitializeUI();
            btnApply.Select();
        }

        /// <summary>
        /// 设置是否能报名相关控件的状态
        /// </summary>
        /// <param name="b"></param>
        private void SetCanApplyControlsStatus(bool b)
        {
            // The foreach casts every child of pnlPackList to CtrlPackInfo, so that panel must
            // hold only pack controls.
            cbSelectAll.Enabled = b;
            foreach (CtrlPackInfo ctrlPackInfo in pnlPackList.Controls)
            {
                ctrlPackInfo.cbPackInfo.Enabled = b;
            }
            txtAddress.Enabled = b;
            txtTelephone.Enabled = b;
            txtID.Enabled = b;
            txtlink.Enabled = b;
            txtMail.Enabled = b;
            txtTel.Enabled = b;

            //CA报名的，还需控制是否能报名的CheckBox
            cbAcceptAgreement.Enabled = b;
            // Grey marks the apply button as unavailable and blue as available; only its colour is
            // changed here.
            if (!b)
            {
                btnApply.BackColor = Color.FromArgb(192, 192, 192);
            }
            else
            {
                btnApply.BackColor = Color.FromArgb(17, 108, 201);
            }

            // panelEx3 is switched together with the input boxes, so it is locked or unlocked
            // along with them.
            this.panelEx3.Enabled = b;
        }

        //检查是否所有包都已报名
        private bool CheckIsAllPacksApplyed()
        {
            bool isAllApplyed = true;
            foreach (CtrlPackInfo ctrlPackInfo in pnlPackList.Controls)
            {
                // A pack counts as applied only when its checkbox is both disabled and checked.
                // The first pack that fails either test returns false, and an empty pack list
                // returns true.
                if (ctrlPackInfo.cbPackInfo.Enabled || !ctrlPackInfo.cbPackInfo.Checked)
                {
                    return false;
                }
            }
            return isAllApplyed;
        }

        /// <summary>
        /// 初始化界面UI
        /// </summary>
        private void InitializeUI()
        {
            lblName.Text = this._bulletinInfo.TenderName;
            lblApplyTime.Text = this._bulletinInfo.SignUpEndTimeToMinutes;
            lblPrjcode.Text = this._bulletinInfo.TenderNo;

            // Without an apply explanation the summary panel is hidden, and the bottom panel and
            // the form shrink by its height. This comes on top of any earlier CA shrink.
            if (!string.IsNullOrEmpty(this._bulletinInfo.ApplyExplain))
            {
                string returnStr = _bulletinInfo.ApplyExplain;
                label16.Text = returnStr;
            }
            else
            {
                pnlSignUpSummary.Visible = false;
                pnlBottom.Height = pnlBottom.Height - pnlSignUpSummary.Height;
                Height = Height - pnlSignUpSummary.Height;
            }

            // Bulletins without packs use the single-record view below; packed bulletins build
            // per-pack controls through InitiaPackInfoUI.
            if (!this._bulletinInfo.HasPack)
            {
                InitiaNoPackUI();
            }
            else
            {
                InitiaPackInfoUI();
            }
        }

        /// <summary>
        /// 加载上一次报名人的信息
        /// </summary>
        private void LoadApplyUser()
        {
            // The locally saved last applicant comes first. The user-centre profile fills the same
            // six boxes only when nothing is saved, and the field pairs differ: txtTel takes
            // CompanyPhone there but UserPhoneNumber from the saved user.
            var user = ApplyUser.GetLastApplyUser();
            //如果没有程序保存的人再取到用户中心的人员信息
            if (user == null)
            {
                txtAddress.Text = _userInfo.CompanyAddress;
                txtTelephone.Text = _userInfo.Telphone;
                txtlink.Text = _userInfo.UserName;
                txtMail.Text = _userInfo.CompanyEmail;
                txtTel.Text = _userInfo.CompanyPhone;
                txtID.Text = _userInfo.SupplierId;
            }
            else
            {
                txtAddress.Text = user.Address;
                txtTelephone.Text = user.Telephone;
                txtlink.Text = user.UserName;
                txtMail.Text = user.Email;
                txtTel.Text = user.UserPhoneNumber;
                txtID.Text = user.IDNumber;
            }
        }

        /// <summary>
        /// 初始化无分包公告界面
        /// </summary>
        private void InitiaNoPackUI()
        {
            // The pack area is removed and the form shrinks by its height. When combo registration
            // is off it shrinks again by both combo panels.
            panel4.Visible = false;
            this.Height -= panel4.Height;
            if (!isComboApply) this.Height = this.Height - panelEx5.Height - this.panelEx6.Height;
            pnlPrjApplyStutas.Visible = true;
            lblShowApplyInfo.Visible = false;
            lblApplyStatus.Visible = true;
            // The upload panel is moved to a fixed spot so it takes the place of the hidden pack
            // area.
            this.pnlUpload.Location = new Point(179, 150);

            if (_applyInfoList != null && _applyInfoList.Count > 0) //已经报过名
            {
                // Only non-empty values from the first record replace the box contents; an empty
                // field leaves whatever text the box already had.
                if (!string.IsNullOrEmpty(_applyInfoList[0].Address)) this.txtAddress.Text = _applyInfoList[0].Address;
                if (!string.IsNullOrEmpty(_applyInfoList[0].Telephone)) this.txtTelephone.Text = _applyInfoList[0].Telephone;
                if (!string.IsNullOrEmpty(_applyInfoList[0].Linker)) this.txtlink.Text = _applyInfoList[0].Linker;
                if (!string.IsNullOrEmpty(_applyInfoList[0].Email)) this.txtMail.Text = _applyInfoList[0].Email;
                if (!string.IsNullOrEmpty(_applyInfoList[0].LinkTel)) this.txtTel.Text = _applyInfoList[0].LinkTel;
                if (!string.IsNullOrEmpty(_applyInfoList[0].IDcard)) this.txtID.Text = _applyInfoList[0].IDcard;
                this._applyStatus = _applyInfoList[0].AuditStatus;

                // Built from the record and the bulletin, then handed to every attachment control
                // created below.
                ApplyDetailInfo detailInfo = new ApplyDetailInfo();
                detailInfo.CopyValue(this._applyInfoList[0], this._bulletinInfo);

                // The main attachment panel and both history lists are cleared before rebuilding,
                // so the lists hold only the files of this record.
                flowAttachment.Controls.Clear();     //报名附件列表
                _historyAttenchmentIdList.Clear();
                _historyComboAttenchmentIdList.Clear();

                if (_applyInfoList[0].AttachmentFileList != null && _applyInfoList[0].AttachmentFileList.Count > 0)
                {
                    foreach (AttachmentFile cell in _applyInfoList[0].AttachmentFileList)
                    {
                        AttachmentFile attchmentCellChange = cell;
                        Controls.CtrlAttachmentDown ctrl = new Controls.CtrlAttachmentDown(attchmentCellChange, detailInfo, false);
                        // Main attachments and combo attachments use separate delete handlers,
                        // matching their separate panels and history lists.
                        ctrl.delAttachmentEvent += new EventHandler(ctrl_delAttachmentEvent);
                        flowAttachment.Controls.Add(ctrl);
                        _historyAttenchmentIdList.Add(attchmentCellChange.FileId);
                    }
                }

                if (_applyInfoList[0].comboFileList != null && _applyInfoList[0].comboFileList.Count > 0)
                {
                    foreach (AttachmentFile cell in _applyInfoList[0].comboFileList)
                    {
                        AttachmentFile attchmentCellChange = cell;
                        Controls.CtrlAttachmentDown ctrl = new Controls.CtrlAttachmentDown(attchmentCellChange, detailInfo, false);
                        ctrl.delAttachmentEvent += new EventHandler(ctrl_delComboAttachmentEvent);
                        flowLayoutPanelComboFile.Controls.Add(ctrl);
                        _historyComboAttenchmentIdList.Add(attchmentCellChange.FileId);
                    }
                }


                _orgCodeList.Clear();        //组成单位列表
                if (_applyInfoList[0].OrgBaseInfoList != null && _applyInfoList[0].OrgBaseInfoList.Count > 0)
                {

                    // The index starts at 1 to skip the applicant in entry 0. For example, three
                    // entries give two partner controls and two org codes.
                    for (int cell = 1; cell < _applyInfoList[0].OrgBaseInfoList.Count; cell++)
                    {
                        var ctl = new Controls.CtrlAddCombo(_applyInfoList[0].OrgBaseInfoList[cell]);
                        _orgCodeList.Add(_applyInfoList[0].OrgBaseInfoList[cell].OrgCode);
                        flowLayoutPanelCombo.Controls.Add(ctl);
                    }
                }

                // A partner listed after the applicant (entry 0) marks the earlier registration as
                // a combo one. Both radio buttons are then locked either way, so the combo choice
                // cannot be changed after a first registration.
                if (_applyInfoList[0].OrgBaseInfoList != null && _applyInfoList[0].OrgBaseInfoList.Count > 1)
                {
                    radioBtnComboNo.Enabled = false;
                    radioBtnComboYes.Enabled = false;
                    radioBtnComboNo.Checked = false;
                    radioBtnComboYes.Checked = true;
                }
                else
                {
                    radioBtnComboNo.Enabled = false;
                    radioBtnComboYes.Enabled = false;
                    radioBtnComboNo.Checked = true;
                    // In the non-combo case the combo attachment panel is also disabled, so no
                    // partner files can be added to the earlier registration.
                    panelEx7.Enabled = false;
                    radioBtnComboYes.Checked = false;
                }

                // Each status code sets its own controls; any code other than "00", "01" or "02"
                // leaves the status label and buttons unchanged.
                if (_applyInfoList[0].AuditStatus == "00")
                {
                    this.lblApplyStatus.Text = "审核中...";
                    InitiaNoPackbtn(false);
                }
                else if (_applyInfoList[0].AuditStatus == "01")
                {
                    this.lblApplyStatus.Text = "报名成功";
                    this.lblApplyStatus.ForeColor = System.Drawing.Color.OrangeRed;
                    // A passed registration locks every input, swaps apply and cancel for close,
                    // and hides the CA panel.
                    SetCanApplyControlsStatus(false);
                    this.btnApply.Visible = false;
                    this.btnCancel.Visible = false;
                    this.btnClose.Visible = true;
                    pnlCACheck.Visible = false;
                    // The handler is detached while the agreement box is ticked in code, so
                    // cbAcceptAgreement_CheckedChanged does not run for this change; it is then
                    // reattached.
                    cbAcceptAgreement.CheckedChanged -= cbAcceptAgreement_CheckedChanged;
                    cbAcceptAgreement.Checked = true;
                    cbAcceptAgreement.CheckedChanged += cbAcceptAgreement_CheckedChanged;
                }
                else if (_applyInfoList[0].AuditStatus == "02")
                {
                    this.lblApplyStatus.Text = "审核不通过";
                    // A rejected registration shows the modify button and the audit opinion.
                    labUpdateApply.Visible = true;
                    InitiaNoPackbtn(false);
                    //显示审核意见信息
                    lblAuditOption.Visible = true;
                    // The "审核意见：" prefix is added only if the opinion text does not already start
                    // with "审核意见", so it never appears twice.
                    if (!_applyInfoList[0].AuditOpinion.ToString().StartsWith("审核意见"))
                    {
                        lblAuditOption.Text = "审核意见：" + _applyInfoList[0].AuditOpinion.ToString();
                    }
                    else
                    {
                        lblAuditOption.Text = _applyInfoList[0].AuditOpinion.ToString();
                    }
                }
            }
            else    //首次报名
            {
                // With no earlier record the status reads "not registered" and the contact boxes
                // are filled from the saved or profile data.
                this.lblApplyStatus.Text = "未报名";
                LoadApplyUser();
            }
        }
    }
}
