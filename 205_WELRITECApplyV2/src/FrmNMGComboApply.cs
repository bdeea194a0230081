/*
 * A WinForms sign-up form for one bulletin that loads the user's earlier sign-up records, shows
 * their audit state, and pre-fills the contact, attachment and consortium fields. Each constructor
 * wires the list-view flag renderers, then sets up the consortium panels and resizes the form. It
 * stores the user and bulletin and calls GetInitializeUIData. That method fetches earlier records
 * through FrmMainControl, checks the pack data and hands off to InitializeUI, which fills the
 * header and branches into InitiaNoPackUI or InitiaPackInfoUI. The no-pack path reads only the
 * first record in _applyInfoList and fills the history id lists and _orgCodeList, which other
 * handlers of the form share.
 */
using WELRITEC.ApplyService.Model;
using WELRITEC.ApplyV2.Controls;
using WELRITEC.ApplyV2.Model;
using WELRITEC.BaseLibrary;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.Res;
using WELRITEC.BiddingInfoService.Model;
using WELRITEC.BaseModel.User;
using WELRITEC.BaseModel;
using Comm.Library.FileTransfer;
using WELRITEC.ApplyService;
using ObjectListViewEx;
using WELRITEC.ProjectService.Model;
using CA.Helper;
using WELRITEC.ProjectService;
using Comm.Controls.VCL;
using WELRITEC.UserService;
using static WELRITEC.ApplyV2.FrmNMGComboApply;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.ApplyV2
{
    /// <summary>
    /// 报名
    /// </summary>
    /// 
    public partial class FrmNMGComboApply : FrmTemplate
    {   //验证手机号
        /// <summary>
        /// Phone pattern: an 11-character number starting with 1, so a value such as 13812345678
        /// matches.
        /// </summary>
        private const string tel = @"^[1][0,1,2,3,4,5,6,7,8,9][0-9]{9}$";
        //验证邮箱
        private const string mail =@"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$";
        //验证身份证
        private const string id = @"^(^\d{15}$|^\d{18}$|^\d{17}(\d|X|x))$";
        /// <summary>
        /// Taken from the bulletin's pack list in both constructors.
        /// </summary>
        List<PackBaseInfo> _packInfoList = null;
        BulletinInfo _bulletinInfo = null;
        ApplyDetailInfo _ApplyDetailInfo; 
        List<ApplyInfo> _applyInfoList = null;
        /// <summary>
        /// File ids of attachments already on the server from the earlier sign-up record;
        /// InitiaNoPackUI clears it before refilling, so a reload does not duplicate ids.
        /// </summary>
        List<string> _historyAttenchmentIdList = new List<string>();
        /// <summary>
        /// Same as the list above, but for the consortium attachments shown in
        /// flowLayoutPanelComboFile.
        /// </summary>
        List<string> _historyComboAttenchmentIdList = new List<string>();
       

        /// <summary>
        /// Created in each constructor before GetInitializeUIData, which needs it to fetch the
        /// earlier records.
        /// </summary>
        FrmMainControl _frmMainControl = null;
        UserInfo _userInfo = null;

        string _signUpRelationId = "";

        private int applyExplainRowNum = 1;
        private int packRowNum = 1;
        //文件上传
        private IUploadFile uploadFile = null;

        string _canNotApplyDes = "";

        public bool IsShowFrm = true;
        /// <summary>
        /// Set from the first earlier record's AuditStatus in the no-pack path; stays empty when
        /// there is no record.
        /// </summary>
        string _applyStatus = "";//报名状态

        /// <summary>
        /// Filled in GetInitializeUIData from ApplyUser.GetApplyUserList.
        /// </summary>
        List<ApplyUser> _userList = null;
        /// <summary>
        /// This list and the two below start as null and are created empty in each constructor,
        /// before GetInitializeUIData runs.
        /// </summary>
        List<string> _packCodeList = null;
        List<string> _packStageIdList = null;
        List<string> _attachementList = null;
        List<string> _ComboattachementList = new List<string>();
        /// <summary>
        /// Cleared and refilled from OrgBaseInfoList in InitiaNoPackUI; index 0 of that list is
        /// never added.
        /// </summary>
        List<string> _orgCodeList = new List<string>();//选中的联合体单位标识列表


        CtrlPackInfo _currentPackCtrl = null;
        TenderProjectPacks _tenderProjectPacks = null;
        string _packCallName = "";

       
        /// <summary>
        /// True only when the bulletin's IsCanComboApply equals "01"; InitiaNoPackUI shrinks the
        /// form further when it is false.
        /// </summary>
        bool isComboApply = true;


        ApplyDetailInfo _currrentObj = null;

        private string defaultWord = "在此录入领取码";

        /// <summary>
        /// InitializeComponent must run first because every step after it touches designer
        /// controls. GetInitializeUIData must run last because it needs _userInfo, _bulletinInfo,
        /// _frmMainControl and the created lists.
        /// </summary>
        public FrmNMGComboApply(UserInfo userInfo, BulletinInfo bulletinInfo)
        {
            InitializeComponent();
            //是否允许提交联合体投标
            if (!string.IsNullOrEmpty(bulletinInfo.IsCanComboApply) && bulletinInfo.IsCanComboApply == "01")
            {
                // In this constructor the consortium section is hidden outright, while the
                // three-argument constructor only disables its panels.
                panel2.Visible = true;
                isComboApply = true;
            }
            else
            {
                panel2.Visible = false;
                isComboApply = false;
            } 
            this.btnApply.Tag = "Submit"; //提交
            // The operate column draws flag keys 1 (modify), 2 (complete) and 4 (reviewing).
            FlagRendererEx fe = new FlagRendererEx();
            fe.Add(1, new Bitmap(Properties.Resources.pen), " 修改报名", Color.RoyalBlue);
            fe.Add(2, new Bitmap(Properties.Resources.complete), " 报名完成", Color.Black);
            fe.Add(4, new Bitmap(Properties.Resources.AuditStatus), " 审核中", Color.Gray);
            this.olvOperate.Renderer = fe;
            // AspectGetter maps AuditStatus to a flag key: "02" gives 1, "00" gives 4, "01" gives
            // 2, and any other code returns null, which matches none of the added keys.
            this.olvOperate.AspectGetter = delegate(Object obj)
            {
                ApplyDetailInfo adi = obj as ApplyDetailInfo;
                if (adi.AuditStatus == "02")
                {
                    return 1;
                }
                else if (adi.AuditStatus == "00")
                {
                    return 4;
                }
                else if (adi.AuditStatus == "01")
                {
                    return 2;
                }
                return null;
            };

            FlagRendererEx fe1 = new FlagRendererEx();
            // Second renderer for the status column: "00" maps to Status.uncom, "01" to pass and
            // "02" to over, each with its own text colour.
            fe1.Add(Status.uncom, new Bitmap(Properties.Resources.AuditStatus), "报名完成，审核中...", Color.Orange);
            fe1.Add(Status.pass, new Bitmap(Properties.Resources.AuditStatus), "报名完成，审核通过 ", Color.Green);
            fe1.Add(Status.over, new Bitmap(Properties.Resources.AuditStatus), "审核未通过         ", Color.Red);
            this.olvApplyStatus.Renderer = fe1;
            this.olvApplyStatus.AspectGetter = delegate(Object obj)
            {
                ApplyDetailInfo adi = obj as ApplyDetailInfo;
                if (adi.AuditStatus == "00")
                {
                    return Status.uncom;
                }
                else if (adi.AuditStatus == "01")
                {
                    return Status.pass;
                }
                else if (adi.AuditStatus == "02")
                {
                    return Status.over;
                }
                return null;
            };
            // Must run before GetInitializeUIData, whose pack error message uses _packCallName.
            InitUIText();
            _frmMainControl = new FrmMainControl();
            _userInfo = userInfo;
            _bulletinInfo = bulletinInfo;
            _packInfoList = bulletinInfo.PackInfoList;

            pnlCACheck.Visible = _bulletinInfo.IsMustApplyByCA;

            // When CA sign-up is not required, the hidden CA panel's height is taken off both the
            // bottom panel and the form, so no blank gap is left.
            if (!_bulletinInfo.IsMustApplyByCA)
            {
                this.pnlBottom.Height = this.pnlBottom.Height - this.pnlCACheck.Height;
                this.Height -= this.pnlCACheck.Height;
            }

            _packCodeList = new List<string>();
            _packStageIdList = new List<string>();
            _attachementList = new List<string>();
            GetInitializeUIData();
        }

        /// <summary>
        /// Variant that also keeps the TenderProjectPacks. When consortium sign-up is not allowed
        /// it disables panelEx5 and panelEx7 instead of hiding panel2. It sets no status-column
        /// renderer.
        /// </summary>
        public FrmNMGComboApply(UserInfo userInfo, BulletinInfo bulletinInfo, TenderProjectPacks prjInfo)
        {

            InitializeComponent();
            //是否允许提交联合体投标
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
            this.btnApply.Tag = "Submit"; //提交
            FlagRendererEx fe = new FlagRendererEx();
            fe.Add(1, new Bitmap(Properties.Resources.pen), "修改报名", Color.Black);
            fe.Add(2, new Bitmap(Properties.Resources.complete), "报名完成", Color.Black);
            this.olvOperate.Renderer = fe;
            // Only two flags here: any AuditStatus other than "01" shows the modify flag, so an
            // unknown or empty code also counts as editable.
            this.olvOperate.AspectGetter = delegate(Object obj)
            {
                ApplyDetailInfo adi = obj as ApplyDetailInfo;
                if (adi.AuditStatus != "01")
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
            // Same CA-panel shrink as the first constructor, done after the lists are created and
            // before the data load.
            pnlCACheck.Visible = _bulletinInfo.IsMustApplyByCA;

            if (!_bulletinInfo.IsMustApplyByCA)
            {
                this.pnlBottom.Height = this.pnlBottom.Height - this.pnlCACheck.Height;
                this.Height -= this.pnlCACheck.Height;
            }
            GetInitializeUIData();
        }


        private void InitUIText()
        {
            // Reset first, then filled with the localized pack term under key "PackName". If that
            // term were "标段", the column header would read "标段名称".
            _packCallName = "";
            WELRITEC.Res.LangRes.Instance().GetKeyRes("PackName", out _packCallName);

            this.olvPackName.Text = _packCallName + "名称";
            this.lblPackInfo.Text = _packCallName + "信息";
        }
        /// <summary>
        /// 获取初始化数据
        /// </summary>
        private void GetInitializeUIData()
        {
            //报名须知
            if (!WELRITEC.Res.LangRes.Instance().GetKeyRes(this.labAnnotation))
                labAnnotation.Text = "注：上传公告中“投标人资格要求”的所有资料，否则报名无效！";
             

            string message = "";
            // Fetches earlier sign-up records for this bulletin with the user's credentials. Any
            // non-empty message counts as a failure: it is shown, and initialization stops before
            // InitializeUI, so the fields stay unfilled.
            _applyInfoList = _frmMainControl.GetApplyInfoList(_userInfo.LoginAccount, _userInfo.AccessToken, _userInfo.LoginAccountPassword, _bulletinInfo.BulletinId, ref message); 
            if (!string.IsNullOrEmpty(message))
            {
                FrmMessage.Show(message);
                return;
            }
 
            _userList = ApplyUser.GetApplyUserList();
            lblShowVirAccount.Visible = false;

            // Shows the virtual-account label if any record's first pack has both a bid-bond
            // virtual account and a bid bond. Only PackInfoList[0] of each record is checked, and
            // the loop stops at the first hit.
            if (this._applyInfoList != null && this._applyInfoList.Count > 0)
            {
                foreach (ApplyInfo packInfo in this._applyInfoList)
                {
                    if (packInfo.PackInfoList != null && packInfo.PackInfoList.Count > 0)
                    {
                        if (!string.IsNullOrEmpty(packInfo.PackInfoList[0].BidBondVirtualAccount) && !string.IsNullOrEmpty(packInfo.PackInfoList[0].BidBond))
                        {
                            this.lblShowVirAccount.Visible = true;
                            break;
                        }
                    }
                }
            }
           

            // A packed bulletin with a null or empty pack list stops here, so the pack UI is never
            // built from empty data.
            if (_bulletinInfo.HasPack)
            {
                if (_bulletinInfo.PackInfoList == null || _bulletinInfo.PackInfoList.Count == 0)
                {
                    FrmMessage.Show("获取" + _packCallName + "信息失败！");
                    return;
                }
            }
            InitializeUI();
            btnApply.Select();
        }
        //设置报名状态
        private void SetCanApplyControlsStatus(bool b)
        {
            // Enables or locks all editable inputs and every pack checkbox together. btnApply's
            // Enabled state is left as it is; only its colour switches, to grey (192,192,192) when
            // locked and blue (17,108,201) when open.
            cbSelectAll.Enabled = b;
            foreach (CtrlPackInfo c in pnlPackList.Controls)
            {
                c.cbPackInfo.Enabled = b;
            }
            this.txtAddress.Enabled = b;
            this.txtZipCode.Enabled = b;
            this.txtID.Enabled = b;
            this.txtlink.Enabled = b;
            this.txtMail.Enabled = b;
            this.txtTel.Enabled = b;
            this.cbAcceptAgreement.Enabled = b;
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

        //验证是否所有项目已报名
        private bool CheckIsAllPacksApplyed()
        {
            // Returns true only when every pack control's checkbox is both disabled and checked.
            // One enabled or unchecked box returns false at once. With no pack controls the loop
            // does not run and the result is true.
            bool b = true;
            foreach (CtrlPackInfo c in pnlPackList.Controls)
            {
                if (c.cbPackInfo.Enabled || !c.cbPackInfo.Checked)
                {
                    return false;
                }
            }
            return b;
        }


        private void InitializeUI()
        {
            // Fills the header labels with name, sign-up end time and tender number.
            lblName.Text = _bulletinInfo.TenderName;
            this.lblApplyTime.Text = _bulletinInfo.SignUpEndTimeToMinutes;
            this.lblPrjcode.Text = _bulletinInfo.TenderNo;

            var applyExplain = this._bulletinInfo.ApplyExplain;
            // Without a sign-up explanation the summary panel is hidden, and its height comes off
            // both the bottom panel and the form.
            if (!string.IsNullOrEmpty(this._bulletinInfo.ApplyExplain))
            {
                applyExplain = this._bulletinInfo.ApplyExplain;
                this.label16.Text = applyExplain;
            }
            else
            {
                this.pnlSignUpSummary.Visible = false;
                this.pnlBottom.Height = this.pnlBottom.Height - this.pnlSignUpSummary.Height;
                this.Height -= this.pnlSignUpSummary.Height;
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

        private void LoadApplyUser()
        {
            // Prefers the last locally saved ApplyUser. If there is none, it falls back to the
            // account's company profile, with SupplierId used for the ID box.
            ApplyUser au = ApplyUser.GetLastApplyUser();
            if (au == null)
            {
                this.txtAddress.Text = _userInfo.CompanyAddress;
                this.txtZipCode.Text = _userInfo.CompanyPostCode;
                this.txtlink.Text = _userInfo.UserName;
                this.txtMail.Text = _userInfo.CompanyEmail;
                this.txtTel.Text = _userInfo.CompanyPhone;
                this.txtID.Text = _userInfo.SupplierId;
            }
            else
            {
                this.txtAddress.Text = au.Address;
                this.txtZipCode.Text = au.ZipCode;
                this.txtlink.Text = au.UserName;
                this.txtMail.Text = au.Email;
                this.txtTel.Text = au.UserPhoneNumber;
                this.txtID.Text = au.IDNumber;
            }
        }

        /// <summary>
        /// 无包报名初始化UI
        /// </summary>
        private void InitiaNoPackUI()
        {
            // The pack panel is hidden and its height removed. When consortium sign-up is off, the
            // heights of panelEx5 and panelEx6 are also removed.
            this.panel4.Visible = false;
            this.Height -= this.panel4.Height;
            if (!isComboApply)
                this.Height = this.Height - this.panelEx5.Height - this.panelEx6.Height;
            this.pnlPrjApplyStutas.Visible = true;
            this.lblShowApplyInfo.Visible = false;
            this.lblApplyStatus.Visible = true;
            // Moves the upload panel to a fixed position in the space the pack panel left.
            this.pnlUpload.Location = new Point(179, 150);
            // Only the first earlier record is used. Each contact field is overwritten only when
            // the record's value is non-empty, so otherwise the current text stays.
            if (this._applyInfoList != null && this._applyInfoList.Count > 0)
            {
                if (!string.IsNullOrEmpty(this._applyInfoList[0].Address))
                    this.txtAddress.Text = this._applyInfoList[0].Address;
                if (!string.IsNullOrEmpty(this._applyInfoList[0].ZipCode))
                    this.txtZipCode.Text = this._applyInfoList[0].ZipCode;
                if (!string.IsNullOrEmpty(this._applyInfoList[0].Linker))
                    this.txtlink.Text = this._applyInfoList[0].Linker;
                if (!string.IsNullOrEmpty(this._applyInfoList[0].Email))
                    this.txtMail.Text = this._applyInfoList[0].Email;
                if (!string.IsNullOrEmpty(this._applyInfoList[0].LinkTel))
                    this.txtTel.Text = this._applyInfoList[0].LinkTel;
                if (!string.IsNullOrEmpty(this._applyInfoList[0].IDcard))
                    this.txtID.Text = this._applyInfoList[0].IDcard;
                this._applyStatus = this._applyInfoList[0].AuditStatus;

                // Built from the record and bulletin, then passed to every attachment control
                // below.
                ApplyDetailInfo adi = new ApplyDetailInfo();
                adi.CopyValue(this._applyInfoList[0], this._bulletinInfo);
                this.flowAttachment.Controls.Clear();
                this._historyAttenchmentIdList.Clear();
                this._historyComboAttenchmentIdList.Clear(); //上次

                AttachmentFile afile;
                CtrlAttachmentDown cad;
                // 显示报名基本附件文件
                if (this._applyInfoList[0].AttachmentFileList != null && this._applyInfoList[0].AttachmentFileList.Count > 0)
                {
                    // Each earlier attachment gets a download control wired to the delete handler,
                    // and its id is recorded so the form knows which files already exist.
                    foreach (AttachmentFile file in this._applyInfoList[0].AttachmentFileList)
                    {
                        afile = file;
                        cad = new CtrlAttachmentDown(afile, adi, false);
                        cad.delAttachmentEvent += new EventHandler(ctrl_delAttachmentEvent);
                        flowAttachment.Controls.Add(cad);
                        this._historyAttenchmentIdList.Add(afile.FileId);
                    }
                }
                //联合体投标报名文件
                if (this._applyInfoList[0].comboFileList != null && this._applyInfoList[0].comboFileList.Count > 0)
                {
                    // Consortium files go to their own panel and id list, with a separate delete
                    // handler.
                    foreach (AttachmentFile file in this._applyInfoList[0].comboFileList)
                    {
                        afile = file;
                        cad = new CtrlAttachmentDown(afile, adi, false);
                        cad.delAttachmentEvent += new EventHandler(ctrl_delComboAttachmentEvent);
                        flowLayoutPanelComboFile.Controls.Add(cad);
                        this._historyComboAttenchmentIdList.Add(afile.FileId);
                    }

                }
                //已选联合体单位控件显示
                _orgCodeList.Clear();
                if (this._applyInfoList[0].OrgBaseInfoList != null && this._applyInfoList[0].OrgBaseInfoList.Count > 0)
                {
                    // Starts at index 1, so the first OrgBaseInfoList entry is never shown or
                    // added to _orgCodeList. With 3 entries, two CtrlAddCombo controls are added.
                    for (int i = 1; i < _applyInfoList[0].OrgBaseInfoList.Count; i++)
                    {
                        var item = new CtrlAddCombo(_applyInfoList[0].OrgBaseInfoList[i]);
                        _orgCodeList.Add(_applyInfoList[0].OrgBaseInfoList[i].OrgCode);
                        flowLayoutPanelCombo.Controls.Add(item);
                    }
                }
                //报名信息是否为联合体投标
                if (this._applyInfoList[0].OrgBaseInfoList != null && this._applyInfoList[0].OrgBaseInfoList.Count > 1)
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
                    panelEx7.Enabled = false;
                    radioBtnComboYes.Checked = false;

                }

                //审核状态
                if (this._applyInfoList[0].AuditStatus == "00")
                {
                    this.lblApplyStatus.Text = "审核中...";

                    InitiaNoPackbtn(false);
                    this.cbAcceptAgreement.CheckedChanged -= cbAcceptAgreement_CheckedChanged;
                    this.cbAcceptAgreement.Checked = true;
                    this.cbAcceptAgreement.CheckedChanged += cbAcceptAgreement_CheckedChanged;
                }
                else if (this._applyInfoList[0].AuditStatus == "01")
                {
                    this.lblApplyStatus.Text = "报名成功";
                    this.lblApplyStatus.ForeColor = Color.OrangeRed;
                    this.SetCanApplyControlsStatus(false);
                    this.btnApply.Visible = false;
                    this.btnCancel.Visible = false;
                    this.btnClose.Visible = true;
                    this.pnlCACheck.Visible = false;
                    this.cbAcceptAgreement.CheckedChanged -= cbAcceptAgreement_CheckedChanged;
                    this.cbAcceptAgreement.Checked = true;
                    this.cbAcceptAgreement.CheckedChanged += cbAcceptAgreement_CheckedChanged;

                }
                else if (this._applyInfoList[0].AuditStatus == "02")
                {
                    // "02" means rejected. The edit link and the audit opinion are shown.
                    this.lblApplyStatus.Text = "审核不通过";
                    this.labUpdateApply.Visible = true;
                    InitiaNoPackbtn(false);
                    this.lblAuditOption.Visible = true;
                    // The "审核意见：" prefix is added only when the opinion does not already start
                    // with "审核意见", so "资料不全" becomes "审核意见：资料不全" and the prefix is never doubled.
                    if (!this._applyInfoList[0].AuditOpinion.ToString().StartsWith("审核意见"))
                    {
                        this.lblAuditOption.Text = "审核意见：" + this._applyInfoList[0].AuditOpinion.ToString();
                    }
                    else
                    {
                        this.lblAuditOption.Text = this._applyInfoList[0].AuditOpinion.ToString();
                    }
                }
               

            }
            else
            {
                // No earlier record: the status reads "未报名" and the contact fields come from
                // LoadApplyUser.
                this.lblApplyStatus.Text = "未报名";
                LoadApplyUser();
            }
        }
    }

}
