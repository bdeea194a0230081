/*
 * Builds and fills a Windows Forms dialog where a logged-in user signs up for a bulletin,
 * optionally as a combined application with other organizations. Each constructor first sets up
 * the combo-apply panels and the list renderers from the bulletin, and stores the user and
 * bulletin. It then calls GetInitializeUIData, which fetches existing applications and stops early
 * on a service error or a missing pack list. Otherwise it calls InitializeUI, which fills the
 * header and branches into the no-pack or pack layout. In the no-pack layout, the first existing
 * application's contact data, attachments, partner organizations and audit status decide what is
 * shown and what stays editable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Comm.Controls.VCL;
using Comm.Library.FileTransfer;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.User;
using WELRITEC.Res;
using WELRITEC.BiddingInfoService.Model;
using WELRITEC.ApplyService.Model;
using WELRITEC.ApplyV2.Controls;
using WELRITEC.ApplyV2.Model;
using WELRITEC.ProjectService.Model;
using ObjectListViewEx;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.ApplyV2
{
    public partial class FrmVALDABEXApply : FrmTemplate
    {
        /// <summary>
        /// Pattern for a phone number: a leading 1 followed by ten more characters.
        /// </summary>
        private const string tel = "^[1][0,1,2,3,4,5,6,7,8,9][0-9]{9}$";
        /// <summary>
        /// Pattern for an e-mail address: a local part, then either a bracketed dotted IPv4 prefix
        /// or dotted host labels, then a 2–4 letter or 1–3 digit ending with an optional closing
        /// bracket.
        /// </summary>
        private const string mail = "^([\\w-\\.]+)@((\\[[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.)|(([\\w-]+\\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\\]?)$";
        /// <summary>
        /// Pattern for an ID number: 15 digits, 18 digits, or 17 digits followed by a digit or X/x.
        /// </summary>
        private const string id = "^(^\\d{15}$|^\\d{18}$|^\\d{17}(\\d|X|x))$";

        private ApplyDetailInfo _ApplyDetailInfo;

        private Panel panelApplyInfo;
        private Panel pnlBottom;
        public Label lblName;
        private Button btnCancel;
        private Button btnApply;
        private Panel pnlAttachment;
        private Label label8;
        private TextBoxEx txtAddress;
        private Label lblIDHint;
        private Label lblMailHint;
        private TextBoxEx txtID;
        private Label lblIDCard;
        private Label lblMail;
        private Label lblIDStar;
        private Label lblLinkTelStar;
        private Label lblLinkTelHint;
        private Label lblLinkHint;
        private Label lbltel;
        private Label lblLinkman;
        private Label lblMailStar;
        private Label lblLinkStart;
        private PanelEx panelEx2;
        private Panel pnlMain;
        private Panel pnlPackInfo;
        private FlowLayoutPanel pnlPackList;
        private CheckBox cbSelectAll;
        private Label lblApplyTime;
        private Label label14;
        private Label lblPrjcode;
        private Label label11;
        private Label lblPackInfo;
        private Label label17;
        private Label label18;
        private Label lblAttachment;
        private PictureBox picAttachment;
        private Label lblPackCount;
        private Panel pnlPrjApplyStutas;
        private Label lblApplyStatus;
        private Label label2;
        private Label labAnnotation;
        private FlowLayoutPanel flowAttachment;
        private Label lblZipCode;
        private TextBoxEx txtZipCode;
        private PanelEx pnlApplyInfoTop;
        private PanelEx pnlProjectName;
        private PanelEx panelEx3;
        private PanelEx panel1;
        private Panel pnlUpload;
        private Label label4;
        private ProgressBar progressBarDownLoad;
        private PanelEx panelEx4;
        private PanelEx panelApplyDetail;
        private FastObjectListView olvApplyInfo;
        private OLVColumn olvNumber;
        private OLVColumn olvLinker;
        private OLVColumn olvPackName;
        private OLVColumn olvAuditOpinion;
        private OLVColumn olvOperate;
        private OLVColumn olvApplyStatus;
        private OLVColumn olvApplyTime;
        private Button btnClose;
        private PanelEx pnlAction;
        private PanelRound pnlSignUpSummary;
        private Label label15;
        private Label label16;
        private Label lblAuditOption;
        private ContextMenuStrip cmsAuditOption;
        private ToolStripMenuItem cmsAuditOptinItem;
        private CheckBox cbAcceptAgreement;
        private Label lblAcceptAgreement;
        private PanelRound pnlCACheck;
        private TextBoxEx txtMail;
        private TextBoxEx txtTel;
        private TextBoxEx txtlink;
        private Label lblNeedCAHint;
        private Label lblNoCAHint;
        private Label lblApplyCA;
        private Label lblCAApplying;
        private TextBoxEx txtCAApplyCode;
        private Label lblShowVirtualAccount;
        private Panel panel4;
        private ToolTip toolTip1;
        private Label lblPackCurrent;
        private Panel panel2;
        private PanelEx panelEx5;
        private RadioButton radioBtnComboYes;
        private RadioButton radioBtnComboNo;
        private Label label5;
        private PanelEx panelEx6;
        private FlowLayoutPanel flowLayoutPanelCombo;
        private Button addCombo;
        private FlowLayoutPanel flowLayoutPanelComboFile;
        private PanelEx panelEx7;
        private Label labComboFile;
        private PictureBox picComboAttachment;

        #region 变量定义
        private List<PackBaseInfo> _packInfoList = null;   //标段信息列表
        private BulletinInfo _bulletinInfo = null;                  //公告信息
        private List<ApplyInfo> _applyInfoList = null;            //报名信息
        /// <summary>
        /// File ids of attachments already stored with the existing application; InitiaNoPackUI
        /// clears and refills this list on each load.
        /// </summary>
        private List<string> _historyAttenchmentIdList = new List<string>();
        /// <summary>
        /// Same as the list above, but for files in the combined-application attachment area.
        /// </summary>
        private List<string> _historyComboAttenchmentIdList = new List<string>();
        private FrmMainControl _frmMainControl = null;
        private UserInfo _userInfo = null;      //登陆用户信息
        private string _signUpRelationId = "";   //报名后返回的关联Id ，查询报名详情时需要用到
        private int applyExplainRowNum = 1;
        private int packRowNum = 1;
        private IUploadFile uploadFile = null;
        private string _canNotApplyDes = "";  //报名失败时的失败原因
        public bool IsShowFrm = true;   //报名成功后是否需要关闭报名页面
        private string _applyStatus = "";
        private List<ApplyUser> _userList = null;
        private List<string> _packCodeList = null;
        private List<string> _packStageIdList = null;
        private List<string> _attachementList = null;
        private List<string> _ComboattachementList = new List<string>();
        /// <summary>
        /// Organization codes of the combined-application partners. Only OrgBaseInfoList entries
        /// after the first are added here.
        /// </summary>
        private List<string> _orgCodeList = new List<string>();
        private CtrlPackInfo _currentPackCtrl = null;
        private TenderProjectPacks _tenderProjectPacks=null;
        private string _packCallName = "";
        /// <summary>
        /// Set by the constructors: true only when the bulletin's IsCanComboApply is exactly "01".
        /// InitiaNoPackUI reads it to shrink the form.
        /// </summary>
        private bool isComboApply = true;
        private ApplyDetailInfo _currrentObj = null;
        private string defaultWord = "在此录入领取码";

        private Button labUpdateApply;
        private Button lblShowApplyInfo;
        private PictureBox pbLoading;
        private IContainer components = null;
        #endregion


        /// <summary>
        /// Control panel2 is shown or hidden by combo mode here. The second constructor keeps the
        /// panels visible and only enables or disables them instead.
        /// </summary>
        public FrmVALDABEXApply(UserInfo userInfo, BulletinInfo bulletinInfo)
        {
           
            // Must run first, because every later line touches designer-created controls.
            InitializeComponent();

            // A null, empty or any value other than "01" turns combined application off.
            if (!string.IsNullOrEmpty(bulletinInfo.IsCanComboApply) && bulletinInfo.IsCanComboApply == "01")
            {
                this.panel2.Visible = true;
                isComboApply = true;
            }
            else
            {
                this.panel2.Visible = false;
                isComboApply = false;
            }

            btnApply.Tag = "Submit";
            FlagRendererEx flagRendererEx = new FlagRendererEx();
            flagRendererEx.Add(1, new Bitmap(Properties.Resources.pen), " 修改报名", Color.RoyalBlue);
            flagRendererEx.Add(2, new Bitmap(Properties.Resources.complete), " 报名完成", Color.Black);
            this.olvOperate.Renderer = flagRendererEx;
            // Rows must be ApplyDetailInfo; any other row type makes t null, and reading
            // AuditStatus then throws. "02" gives flag 1 (pen, edit sign-up), "01" gives flag 2
            // (complete), and any other status returns null, so no flag key is supplied.
            this.olvOperate.AspectGetter = (obj) =>
            {
                var t = obj as ApplyDetailInfo;
                if (t.AuditStatus == "02")
                {
                    return 1;
                }
                else if(t.AuditStatus == "01")
                {
                    return 2;
                }
                return null;
            };
            FlagRendererEx f = new FlagRendererEx();
            f.Add(Status.uncom, new Bitmap(Properties.Resources.AuditStatus), "报名完成", Color.Orange);
            f.Add(Status.pass, new Bitmap(Properties.Resources.AuditStatus), "报名完成", Color.Green);
            olvApplyStatus.Renderer = f;
            // Maps "00" to the orange status flag and "01" to the green one. Any other status
            // returns null.
            olvApplyStatus.AspectGetter = (obj) =>
            {
                var t = obj as ApplyDetailInfo;
                if (t.AuditStatus == "00")
                {
                    return Status.uncom;
                }
                else if (t.AuditStatus == "01")
                {
                    return Status.pass;
                }
                return null;
            };
            // Runs before GetInitializeUIData so that _packCallName is already set when the
            // pack-failure message is built.
            InitUIText();
            _frmMainControl = new FrmMainControl();
            _userInfo = userInfo;
            _bulletinInfo = bulletinInfo;
            _packInfoList = bulletinInfo.PackInfoList;
            // When CA sign-up is not required, the CA panel is hidden and its height is removed
            // from both the bottom panel and the form, so no blank gap is left. For example, a 600
            // px form with a 40 px CA panel becomes 560 px.
            pnlCACheck.Visible = _bulletinInfo.IsMustApplyByCA;
            if (!_bulletinInfo.IsMustApplyByCA)
            {
                pnlBottom.Height -= pnlCACheck.Height;
                this.Height -= pnlCACheck.Height;
            }
            _packCodeList = new List<string>();
            _packStageIdList = new List<string>();
            _attachementList = new List<string>();
            // Needs _userInfo, _bulletinInfo and the three lists above already assigned, so it
            // stays last.
            GetInitializeUIData();
        }

        /// <summary>
        /// Differs from the other constructor in three ways: it enables or disables panelEx5 and
        /// panelEx7 instead of hiding panel2, it keeps the project packs, and it sets no renderer
        /// on the status column.
        /// </summary>
        public FrmVALDABEXApply(UserInfo userInfo, BulletinInfo bulletinInfo, TenderProjectPacks prjInfo)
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
                this.panelEx5.Enabled = false;
                this.panelEx7.Enabled = false;
                isComboApply = false;
            }

            btnApply.Tag = "Submit";
            FlagRendererEx flagRendererEx = new FlagRendererEx();
            flagRendererEx.Add(1, new Bitmap(Properties.Resources.pen), "修改报名", Color.Black);
            flagRendererEx.Add(2, new Bitmap(Properties.Resources.complete), "报名完成", Color.Black);
            this.olvOperate.Renderer = flagRendererEx;
            this.olvOperate.AspectGetter = (obj) =>
            {
                var t = obj as ApplyDetailInfo;
                // Any status other than "01" shows the edit flag, including "00" and unknown
                // values. Only "01" shows the complete flag.
                if (t.AuditStatus != "01")
                {
                    return 1;
                }
                else
                    return 2;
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
                pnlBottom.Height -= pnlCACheck.Height;
                this.Height -= pnlCACheck.Height;
            }
            GetInitializeUIData();
        }

        private void InitUIText()
        {
            _packCallName = "";
            // If the resource key is missing, the name stays empty, so the labels read only the
            // suffix text.
            LangRes.Instance().GetKeyRes("PackName", out _packCallName);
            this.olvPackName.Text = _packCallName + "名称";
            lblPackInfo.Text = _packCallName + "信息";
        }

        private void GetInitializeUIData()
        {
            // A custom annotation text from the language resources takes precedence. Only when no
            // resource is set does the default text apply, centred in panelEx4: a 500 px panel and
            // a 300 px label give x = 100.
            if (SettingConfig.SystemConfigManager().GetApplyIsShowAnnotation())
            {
                //如果没有设置资源,则显示默认的提示:
                if (!LangRes.Instance().GetKeyRes(labAnnotation))
                {
                    labAnnotation.Text = "注:报名成功后在我的项目中查看虚拟账号进行线下汇款";
                    labAnnotation.Location = new Point((panelEx4.Width - labAnnotation.Width) / 2, labAnnotation.Location.Y);
                }
            }
            string msg = "";
            //获取报名信息
            _applyInfoList = _frmMainControl.GetApplyInfoList(_userInfo.LoginAccount, _userInfo.AccessToken, _userInfo.LoginAccountPassword, _bulletinInfo.BulletinId, ref msg);
            if (!string.IsNullOrEmpty(msg))
            {
                FrmMessage.Show(msg);
                return;
            }
            _userList = ApplyUser.GetApplyUserList(); 
         
            // Right-aligns the virtual-account label 20 px from the form edge when either action
            // label is hidden. An 800 px form and a 120 px label give x = 660. When both action
            // labels are visible, the designer position is kept.
            if (_applyInfoList != null && _applyInfoList.Count > 0)
            {
                if (!lblShowApplyInfo.Visible)
                {
                    lblShowVirtualAccount.Location = new Point(this.Width - this.lblShowVirtualAccount.Width -20, lblShowVirtualAccount.Location.Y);
                }
                else if (!labUpdateApply.Visible)
                {
                    lblShowVirtualAccount.Location = new Point(this.Width - this.lblShowVirtualAccount.Width -20, lblShowVirtualAccount.Location.Y);
                }
                lblShowVirtualAccount.Visible = true;
            }
            // A bulletin marked as having packs but with a null or empty pack list aborts here, so
            // InitializeUI never runs.
            if (_bulletinInfo.HasPack)
            {
                //加载标段信息
                if (_bulletinInfo.PackInfoList == null || _bulletinInfo.PackInfoList.Count == 0)
                {
                    FrmMessage.Show("获取" + _packCallName + "信息失败！");
                    return;
                }
            }
            InitializeUI();
            btnApply.Select();
        }
        /// <summary>
        /// Toggles every editable input, including each pack checkbox and the partner panel. The
        /// apply button is only recoloured, grey when off and blue when on; its Enabled state is
        /// not changed.
        /// </summary>
        private void SetCanApplyControlsStatus(bool b)
        {
            cbSelectAll.Enabled = b;
            // Every child of pnlPackList must be a CtrlPackInfo, or the foreach cast throws
            // InvalidCastException.
            foreach (CtrlPackInfo pack in pnlPackList.Controls)
            {
                pack.cbPackInfo.Enabled = b;
            }
            txtAddress.Enabled = b;
            txtZipCode.Enabled = b;
            txtID.Enabled = b;
            txtlink.Enabled = b;
            txtMail.Enabled = b;
            txtTel.Enabled = b;
            cbAcceptAgreement.Enabled = b;
            if (!b)
            {
                btnApply.BackColor = Color.FromArgb(192, 192, 192);
            }
            else
            {
                btnApply.BackColor = Color.FromArgb(17, 108, 201);
            }
            panelEx3.Enabled = b;
        }
        /// <summary>
        /// 检查是否全部标段已报名
        /// </summary>
        /// <returns></returns>
        private bool CheckIsAllPacksApplyed()
        {
            bool bResult = true;
            // Returns false as soon as any pack checkbox is still enabled or unchecked, so true
            // means every pack is both ticked and locked. An empty pack panel also returns true,
            // because bResult never changes.
            foreach (CtrlPackInfo pack in pnlPackList.Controls)
            {
                if (pack.cbPackInfo.Enabled || pack.cbPackInfo.Checked == false)
                {
                    return false;
                }
            }
            return bResult;
        }

        private void InitializeUI()
        {
            // Centres the annotation again because its text may have changed in
            // GetInitializeUIData.
            labAnnotation.Location = new Point((panelEx4.Width - labAnnotation.Width) / 2, labAnnotation.Location.Y);
            this.lblName.Text = _bulletinInfo.TenderName;
            this.lblApplyTime.Text = _bulletinInfo.SignUpEndTimeToMinutes;
            this.lblPrjcode.Text = _bulletinInfo.TenderNo;

            //报名说明
            string applyExplain;
            if (!string.IsNullOrEmpty(_bulletinInfo.ApplyExplain))
            {
                applyExplain = _bulletinInfo.ApplyExplain;
                label16.Text = applyExplain;
            }
            else
            {
                // Without a sign-up explanation, the summary panel is hidden and the form shrinks
                // by its height, in the same way as for the CA panel.
                this.pnlSignUpSummary.Visible = false;
                pnlBottom.Height -= pnlSignUpSummary.Height;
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
        /// Pre-fills the contact fields from the last locally saved applicant when one exists, and
        /// falls back to the logged-in user's company profile otherwise. It is only called when no
        /// application exists yet.
        /// </summary>
        private void LoadApplyUser()
        {
            ApplyUser applyUser = ApplyUser.GetLastApplyUser();
            if(applyUser == null)
            {
                txtAddress.Text = _userInfo.CompanyAddress;
                txtZipCode.Text = _userInfo.CompanyPostCode;
                txtlink.Text = _userInfo.UserName;
                txtMail.Text = _userInfo.CompanyEmail;
                txtTel.Text = _userInfo.CompanyPhone;
                txtID.Text = _userInfo.SupplierId;
            }
            else
            {
                txtAddress.Text = applyUser.Address;
                txtZipCode.Text = applyUser.ZipCode;
                txtlink.Text = applyUser.UserName;
                txtMail.Text = applyUser.Email;
                txtTel.Text = applyUser.UserPhoneNumber;
                txtID.Text = applyUser.IDNumber;
            }
        }


        private void InitiaNoPackUI()
        {
            panel4.Visible = false;
            // The pack area is removed for bulletins without packs. When combo mode is off, the
            // two combo panels' heights are also subtracted, so the form closes up around the
            // remaining fields.
            this.Height -= panel4.Height;
            if (!isComboApply) this.Height = this.Height - panelEx5.Height - panelEx6.Height;

            pnlPrjApplyStutas.Visible = true;
            lblShowApplyInfo.Visible = false;
            lblApplyStatus.Visible = true;
            pnlUpload.Location = new Point(179, 150);
            // Only the first returned application is used. Each field is overwritten only when the
            // server value is non-empty, so blanks keep the text already in the box.
            if (_applyInfoList != null && _applyInfoList.Count > 0)
            {
                if (!string.IsNullOrEmpty(_applyInfoList[0].Address)) this.txtAddress.Text = _applyInfoList[0].Address;
                if (!string.IsNullOrEmpty(_applyInfoList[0].ZipCode)) this.txtZipCode.Text = _applyInfoList[0].ZipCode;
                if (!string.IsNullOrEmpty(_applyInfoList[0].Linker)) this.txtlink.Text = _applyInfoList[0].Linker;
                if (!string.IsNullOrEmpty(_applyInfoList[0].Email)) this.txtMail.Text = _applyInfoList[0].Email;
                if (!string.IsNullOrEmpty(_applyInfoList[0].LinkTel)) this.txtTel.Text = _applyInfoList[0].LinkTel;
                if (!string.IsNullOrEmpty(_applyInfoList[0].IDcard)) this.txtID.Text = _applyInfoList[0].IDcard;
                _applyStatus = _applyInfoList[0].AuditStatus;

                // Converts the application into the detail object that the attachment controls
                // need for their download and delete actions.
                ApplyDetailInfo apply = new ApplyDetailInfo();
                apply.CopyValue(_applyInfoList[0], _bulletinInfo);
                //加载附件文件
                this.flowAttachment.Controls.Clear();
                _historyAttenchmentIdList.Clear();
                _historyComboAttenchmentIdList.Clear();
                if (_applyInfoList[0].AttachmentFileList != null && _applyInfoList[0].AttachmentFileList.Count > 0)
                {
                    foreach (AttachmentFile file in _applyInfoList[0].AttachmentFileList)
                    {
                        CtrlAttachmentDown ctrl = new CtrlAttachmentDown(file, apply, false);
                        ctrl.delAttachmentEvent += new EventHandler(ctrl_delAttachmentEvent);
                        flowAttachment.Controls.Add(ctrl);
                        _historyAttenchmentIdList.Add(file.FileId);
                    }
                }
                if (_applyInfoList[0].comboFileList != null && _applyInfoList[0].comboFileList.Count > 0)
                {
                    foreach (AttachmentFile file in _applyInfoList[0].comboFileList)
                    {
                        CtrlAttachmentDown ctrl = new CtrlAttachmentDown(file, apply, false);
                        ctrl.delAttachmentEvent += new EventHandler(ctrl_delComboAttachmentEvent);
                        flowLayoutPanelComboFile.Controls.Add(ctrl);
                        _historyComboAttenchmentIdList.Add(file.FileId);
                    }
                }
                //加载报名申请代理机构
                _orgCodeList.Clear();
                if (_applyInfoList[0].OrgBaseInfoList != null && _applyInfoList[0].OrgBaseInfoList.Count > 0)
                {
                    // Starts at index 1, so the first organization gets no row and no code entry.
                    // With three organizations, two CtrlAddCombo rows and two codes are added.
                    for (int i = 1; i < _applyInfoList[0].OrgBaseInfoList.Count; i++)
                    {
                        CtrlAddCombo ctrlAdd = new CtrlAddCombo(_applyInfoList[0].OrgBaseInfoList[i]);
                        _orgCodeList.Add(_applyInfoList[0].OrgBaseInfoList[i].OrgCode);
                        flowLayoutPanelCombo.Controls.Add(ctrlAdd);
                    }
                }

                //如果组合报名,则禁用radiobutton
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
                    this.panelEx7.Enabled = false;
                    radioBtnComboYes.Checked = false;
                }

                // "00" shows the under-review text and passes false to InitiaNoPackbtn.
                if (_applyInfoList[0].AuditStatus == "00")
                {
                    lblApplyStatus.Text = "审核中...";
                    InitiaNoPackbtn(false);
                }
                else if (_applyInfoList[0].AuditStatus == "01")
                {
                    lblApplyStatus.Text = "报名成功";
                    lblApplyStatus.ForeColor = Color.OrangeRed;
                    // An "01" (successful) application locks every input and swaps Apply/Cancel
                    // for Close. The CA panel is hidden.
                    this.SetCanApplyControlsStatus(false);
                    btnApply.Visible = false;
                    btnCancel.Visible = false;
                    btnClose.Visible = true;
                    pnlCACheck.Visible = false;
                    // The handler is detached while the box is ticked in code, so
                    // cbAcceptAgreement_CheckedChanged does not run for this programmatic change.
                    // It is then reattached.
                    this.cbAcceptAgreement.CheckedChanged -= cbAcceptAgreement_CheckedChanged;
                    cbAcceptAgreement.Checked = true;
                    this.cbAcceptAgreement.CheckedChanged += cbAcceptAgreement_CheckedChanged;
                }
                else if (_applyInfoList[0].AuditStatus == "02")
                {
                    lblApplyStatus.Text = "审核不通过";
                    // "02" (rejected) shows the update button and the audit opinion. AuditOpinion
                    // must be non-null here, because ToString is called on it directly.
                    labUpdateApply.Visible = true;
                    InitiaNoPackbtn(false);
                    lblAuditOption.Visible = true;
                    // The opinion prefix is added only when the text does not already start with
                    // it, so the prefix never appears twice.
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
            else
            {
                // With no existing application, the status reads as not signed up and the contact
                // fields come from LoadApplyUser.
                lblApplyStatus.Text = "未报名";
                LoadApplyUser();
            }
        }
    }
}
