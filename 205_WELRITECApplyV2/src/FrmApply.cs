/*
 * Drives the tender sign-up dialog. On construction it fetches the user's existing applications
 * for the bulletin. It then builds either a single-application view or a per-pack checklist, and
 * prefills the contact fields from the server, the last saved applicant or the account. Pack
 * checkboxes, the select-all box and GetPackList keep the pack-code and stage-ID lists that a
 * submission is built from, while attachment controls keep local file paths and server attachment
 * IDs. Submitting validates the fields and, where required, a CA certificate or pickup code on the
 * UI thread; a worker thread then zips and uploads any new attachments and calls SubmitResult,
 * which posts the application and closes the form with DialogResult.OK on success. The btnApply
 * Tag switches between "Submit" for new packs and "Update" for editing a row picked in the status
 * list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WELRITEC.ApplyService.Model;
using WELRITEC.BaseLibrary;
using WELRITEC.BiddingInfoService.Model;
using WELRITEC.ApplyV2.Model;
using WELRITEC.BaseModel;
using System.Threading;
using WELRITEC.BaseModel.User;
using System.Text.RegularExpressions;
using WELRITEC.Res;
using Comm.Library.Zip;
using Comm.Library.FileTransfer;
using WELRITEC.ApplyV2.Controls;
using System.IO;
using Comm.Library;
using System.Diagnostics;
using WELRITEC.ProjectService.Model;
using ObjectListViewEx;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.ApplyV2
{
    /// <summary>
    /// 报名界面
    /// </summary>
    public partial class FrmApply : FrmTemplate
    {

        /// <summary>
        /// Keys for the FlagRendererEx in the audit-status column. The column's aspect getter maps
        /// "00" to uncom, "01" to pass and any other code to over, and each key picks an icon,
        /// caption and colour.
        /// </summary>
        enum Status { uncom = 8, pass = 4, over = 16 }; // uncom 审核中, pass 审核通过, over 审核未通过

        /// <summary>
        /// Packs offered for sign-up. It starts as the bulletin's full list, and InitiaPackInfoUI
        /// replaces it with the packs left after removing those already approved.
        /// </summary>
        List<PackBaseInfo> _packInfoList = null;
        /// <summary>
        /// 报名公告信息
        /// </summary>
        BulletinInfo _bulletinInfo = null;
        /// <summary>
        /// 集合
        /// </summary>
        List<ApplyInfo> _applyInfoList = null;
        /// <summary>
        /// Server-side IDs of attachments from an earlier application that are still kept.
        /// SubmitResult joins them with commas and sends them with the application, and deleting a
        /// downloaded attachment control removes its ID here.
        /// </summary>
        List<string> _historyAttenchmentIdList = new List<string>();
        /// <summary>
        /// 公告过来的帮助类对象
        /// </summary>
        FrmMainControl _frmMainControl = null;
        /// <summary>
        /// 用户信息
        /// </summary>
        UserInfo _userInfo = null;
        /// <summary>
        /// 报名报名同一ID
        /// </summary>
        string _signUpRelationId = "";
        //报名说明数
        int applyExplainRowNum = 1;
        //标段数
        int packRowNum = 1;
        /// <summary>
        /// Accepts an 11-digit run, or a 7–8 digit number that may be preceded by a 3–4 digit area
        /// code and a hyphen and followed by a hyphen and a 1–4 digit extension. For example
        /// "0571-1234567-12" matches and "12345" does not. CheckApplyInfo and txtTel_Leave test it
        /// against the untrimmed text.
        /// </summary>
        private const string tel = @"((\d{11})|^((\d{7,8})|(\d{4}|\d{3})-(\d{7,8})|(\d{4}|\d{3})-(\d{7,8})-(\d{4}|\d{3}|\d{2}|\d{1})|(\d{7,8})-(\d{4}|\d{3}|\d{2}|\d{1}))$)"; //联系电话
        private const string mail = @"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$"; //邮箱
        /// <summary>
        /// Accepts exactly 15 digits, exactly 18 digits, or 17 digits followed by a digit or an
        /// upper- or lower-case X.
        /// </summary>
        private const string id = @"^(^\d{15}$|^\d{18}$|^\d{17}(\d|X|x))$"; //身份证
        private string _canNotApplyDes = "";
        /// <summary>
        /// Application row picked for editing through the operate column. olvApplyInfo_CellClick
        /// sets it, and GetUpDateinfo writes the edited fields into it before an "Update"
        /// submission.
        /// </summary>
        ApplyDetailInfo _ApplyDetailInfo;
        public bool IsShowFrm = true;
        /// <summary>
        /// Audit status of the first application in no-pack mode, taken from the server list.
        /// </summary>
        private string _applyStatus = "";
        /// <summary>
        /// Applicant records saved by earlier submissions. txtlink_TextChanged looks up a typed
        /// contact name here to prefill the other fields.
        /// </summary>
        List<ApplyUser> _userList = null;//历史报名信息用户集合

        /// <summary>
        /// 报名时 标段编号集合
        /// </summary>
        List<string> _packCodeList = null;
        /// <summary>
        /// 报名时 分标报名时 标段阶段Id集合
        /// </summary>
        List<string> _packStageIdList = null;
        /// <summary>
        /// 用户选择报名附件集合
        /// </summary>
        List<string> _attachementList = null;
        /// <summary>
        /// 当前报名标段列表中的Ctrl
        /// </summary>
        CtrlPackInfo _currentPackCtrl = null;
        /// <summary>
        /// 报名所属系统的报名情况
        /// </summary>
        TenderProjectPacks _tenderProjectPacks = null;
        /// <summary>
        /// 全局控制文件中包的名称
        /// </summary>
        string _packCallName = "";

        string _GlobalControl = "";

        /// <summary>
        /// 报名情况列表中当前选中的报名详情
        /// </summary>
        ApplyDetailInfo _currrentObj = null;

        /// <summary>
        /// Builds the form for one bulletin. It installs renderers that turn each status row into
        /// an icon and caption, reads the pack naming, keeps the user and bulletin, shows the CA
        /// panel when the bulletin requires CA sign-up, and then loads server data and builds the
        /// UI. The selection lists are created before GetInitializeUIData runs, because the UI it
        /// builds and the handlers it wires read and write them.
        /// </summary>
        public FrmApply(UserInfo userInfo, BulletinInfo bulletinInfo)
        {
            InitializeComponent();
            // The Tag is the mode flag read by btnApply_Click and SubmitResult. "Submit" posts the
            // checked packs, and ChangeApplyStatusForm swaps it to "Update" for editing an
            // existing row.
            btnApply.Tag = "Submit";
            FlagRendererEx flagRendererEx = new FlagRendererEx();
            flagRendererEx.Add(1, new Bitmap(Properties.Resources.pen), " 修改报名", Color.RoyalBlue);
            flagRendererEx.Add(2, new Bitmap(Properties.Resources.complete), " 报名完成", Color.Black);
            this.olvOperate.Renderer = flagRendererEx;
            // Rows whose AuditStatus is not "01" get flag 1 (modify, clickable in the operate
            // column), and approved rows get flag 2. olvApplyInfo_CellOver and
            // olvApplyInfo_CellClick apply the same "01" test.
            this.olvOperate.AspectGetter = delegate(object obj)
            {
                ApplyDetailInfo applyDetailInfo = obj as ApplyDetailInfo;
                if (applyDetailInfo.AuditStatus != "01")
                {
                    return 1;
                }
                else
                    return 2;
            };

            FlagRendererEx applyStatusRender = new FlagRendererEx();
            applyStatusRender.Add(Status.uncom, new Bitmap(Properties.Resources.pen), "报名完成，审核中...", Color.Black);
            applyStatusRender.Add(Status.pass, new Bitmap(Properties.Resources.complete), "报名完成，审核通过", Color.Black);
            applyStatusRender.Add(Status.over, new Bitmap(Properties.Resources.pen), "审核未通过", Color.Red);

            this.olvApplyStatus.Renderer = applyStatusRender;
            // For example, an application with AuditStatus "00" renders as Status.uncom and "01"
            // as Status.pass. "02", or any other code, falls to Status.over in red.
            this.olvApplyStatus.AspectGetter = delegate(object obj)
            {
                ApplyDetailInfo applyDetailInfo = obj as ApplyDetailInfo;
                if (applyDetailInfo.AuditStatus == "00")
                {
                    return Status.uncom;
                }
                else if (applyDetailInfo.AuditStatus == "01")
                {
                    return Status.pass;
                }
                else
                {
                    return Status.over;
                }
            };

            _GlobalControl = Model.GlobalControl.SignSituation;
            InitUIText();
            _frmMainControl = new FrmMainControl();
            _userInfo = userInfo;
            _bulletinInfo = bulletinInfo;
            _packInfoList = bulletinInfo.PackInfoList;

            // This visibility can be overridden later: an approved no-pack application hides the
            // panel, and a fully applied pack list shows it.
            pnlCACheck.Visible = _bulletinInfo.IsMustApplyByCA;

            _packCodeList = new List<string>();
            _packStageIdList = new List<string>();
            _attachementList = new List<string>();
            GetInitializeUIData();
        }
        /// <summary>
        /// Same setup as the first constructor, but it also keeps the project-pack summary in
        /// _tenderProjectPacks. After a successful submission, SubmitResult refreshes the IsSignUp
        /// values in that summary. This overload installs only the operate-column renderer.
        /// </summary>
        public FrmApply(UserInfo userInfo, BulletinInfo bulletinInfo, TenderProjectPacks prjInfo)
        {
            InitializeComponent();
            btnApply.Tag = "Submit";
            FlagRendererEx flagRendererEx = new FlagRendererEx();
            flagRendererEx.Add(1, new Bitmap(Properties.Resources.pen), "修改报名", Color.Black);
            flagRendererEx.Add(2, new Bitmap(Properties.Resources.complete), "报名完成", Color.Black);
            this.olvOperate.Renderer = flagRendererEx;
            this.olvOperate.AspectGetter = delegate(object obj)
            {
                ApplyDetailInfo applyDetailInfo = obj as ApplyDetailInfo;
                if (applyDetailInfo.AuditStatus != "01")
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

            GetInitializeUIData();
        }

        /// <summary>
        /// 根据全局控制文件获取当前包的名称
        /// </summary>
        private void InitUIText()
        {
            // Reads the word used for a pack from the language resources. The pack-name column
            // header and the pack section title are built from it, and the same word is reused in
            // messages and labels elsewhere in the form.
            _packCallName = "";
            LangRes.Instance().GetKeyRes("PackName", out _packCallName);
            olvPackName.Text = _packCallName + "名称";
            lblPackInfo.Text = _packCallName + "信息";
        }
        /// <summary>
        /// 获取界面初始化时需要的数据
        /// </summary>
        private void GetInitializeUIData()
        {
            string msg = "";
            // Fetches every application this account has filed for the bulletin. Any server
            // message lands in msg but is not shown here, and a null list is treated like having
            // no applications.
            _applyInfoList = _frmMainControl.GetApplyInfoList(
                _userInfo.LoginAccount,
                _userInfo.AccessToken,
                _userInfo.LoginAccountPassword,
                _bulletinInfo.BulletinId,
                ref msg);
            _userList = ApplyUser.GetApplyUserList();

            lblShowVirAccount.Visible = false;
            // The bid-bond virtual account link appears only when some application's first pack
            // carries both a virtual account and a bond value. The loop stops at the first such
            // application.
            if (_applyInfoList != null)
            {
                foreach (var item in _applyInfoList)
                {
                    if (item.PackInfoList != null && item.PackInfoList.Count > 0)
                    {
                        if (!string.IsNullOrEmpty(item.PackInfoList[0].BidBondVirtualAccount)
                            && !string.IsNullOrEmpty(item.PackInfoList[0].BidBond))
                        {
                            lblShowVirAccount.Visible = true;
                            break;
                        }
                    }
                }
            }

            // A bulletin flagged as having packs but returning none stops here with a message.
            // InitializeUI then never runs, and the header and fields keep the text set in
            // InitializeComponent.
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
        /// <summary>
        /// 取消报名之后刷新信息
        /// </summary>
        private void CancelApplyRefreshData()
        {
            // Resets the view after an application is withdrawn. In pack mode, _currentPackCtrl
            // must already point to the withdrawn pack's control. Its checkbox is re-enabled and
            // cleared, and every input plus the apply button is enabled again, because at least
            // one pack can now be applied for.
            if (!_bulletinInfo.HasPack)
            {
                lblApplyStatus.Text = "未报名";
                SetCanApplyControlsStatus(true);
            }
            else
            {
                //所取消报名标段
                _currentPackCtrl.cbPackInfo.Enabled = true;
                _currentPackCtrl.lblApplyStatus.Text = "未报名";
                _currentPackCtrl.cbPackInfo.Checked = false;

                bool b = true; //有取消报名可对全部包进行报名操作
                cbSelectAll.Enabled = b;
                txtAddress.Enabled = b;
                txtZipCode.Enabled = b;
                txtID.Enabled = b;
                txtlink.Enabled = b;
                txtMail.Enabled = b;
                txtTel.Enabled = b;
                btnApply.Enabled = b;
                btnApply.BackColor = Color.FromArgb(17, 108, 201);
                picAttachment.Enabled = b;
                lblAttachment.Enabled = b;
            }
            btnApply.Select();
        }
        /// <summary>
        /// 设置用户信息可操作
        /// </summary>
        /// <param name="b"></param>
        private void SetCanApplyControlsStatus(bool b)
        {
            // Enables or disables every sign-up input together, including each pack checkbox.
            // Every child of pnlPackList is cast to CtrlPackInfo, so the panel must hold only such
            // controls. The apply button's colour follows b, but its Enabled state is left to the
            // agreement checkbox handler and SetDoingOrDidUI.
            cbSelectAll.Enabled = b;
            foreach (CtrlPackInfo item in this.pnlPackList.Controls)
            {
                item.cbPackInfo.Enabled = b;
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
                this.btnApply.BackColor = Color.FromArgb(17, 108, 201);
            }
            picAttachment.Enabled = b;
            lblAttachment.Enabled = b;

            panelEx3.Enabled = b;
        }
        /// <summary>
        /// 验证当前公告是否已报全部标段(当有标段时)
        /// </summary>
        /// <returns></returns>
        private bool CheckIsAllPacksApplyed()
        {
            // Returns true only when every pack control has a checkbox that is both disabled and
            // checked; the first enabled or unchecked box returns false at once. An empty pack
            // panel also returns true.
            bool b = true;
            foreach (CtrlPackInfo item in this.pnlPackList.Controls)
            {
                //没有checked,要么不能报名，一定还有包没有报名
                if (item.cbPackInfo.Enabled || !item.cbPackInfo.Checked)
                {
                    return false;
                }
            }

            return b;
        }
        /// <summary>
        /// 界面初始化
        /// </summary>
        private void InitializeUI()
        {
            //------------------报名说明始化------------------------
            if (!LangRes.Instance().GetKeyRes(labAnnotation)) labAnnotation.Text = "注：上传公告中“投标人资格要求”的所有资料，否则报名无效！";
            //------------------报名项目信息始化------------------------
            lblName.Text = _bulletinInfo.TenderName;
            // Header labels are copied straight from the bulletin, and label16 receives the
            // sign-up explanation text.
            lblApplyTime.Text = _bulletinInfo.SignUpEndTimeToMinutes;
            lblPrjcode.Text = _bulletinInfo.TenderNo;
            string applyExplain = _bulletinInfo.ApplyExplain;
            label16.Text = applyExplain;
            //判断是否选择标段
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
        /// 加载最近一次报名者信息
        /// </summary>
        private void LoadApplyUser()
        {
            // Prefill source used when the server has no application. The last applicant saved by
            // SubmitResult wins; without one, the account's company address, post code, email,
            // phone, user name and supplier ID are used.
            ApplyUser applyUser = ApplyUser.GetLastApplyUser();
            if (applyUser == null)
            {
                txtAddress.Text = this._userInfo.CompanyAddress;
                txtZipCode.Text = this._userInfo.CompanyPostCode;
                txtlink.Text = this._userInfo.UserName;
                txtMail.Text = this._userInfo.CompanyEmail;
                txtTel.Text = this._userInfo.CompanyPhone;
                txtID.Text = this._userInfo.SupplierId;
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
        /// <summary>
        /// 不存在标段时的界面初始化
        /// </summary>
        private void InitiaNoPackUI()
        {
            //------------------初始化标段之外的组件元素------------------------
            panel4.Visible = false;
            // The form shrinks by the hidden pack panel's height so the remaining sections close
            // up without a gap. The upload overlay is moved to fit the shorter form.
            this.Height -= this.panel4.Height;
            pnlPrjApplyStutas.Visible = true;
            lblShowApplyInfo.Visible = false;
            lblApplyStatus.Visible = true;
            pnlUpload.Location = new System.Drawing.Point(179, 150);


            #region 获取报名情况

            // Only the first application is used in no-pack mode. Each field is overwritten only
            // when the server value is non-empty; otherwise the box keeps whatever it already
            // holds.
            if (_applyInfoList != null && _applyInfoList.Count > 0)
            {
                if (!string.IsNullOrEmpty(_applyInfoList[0].Address)) txtAddress.Text = _applyInfoList[0].Address;
                if (!string.IsNullOrEmpty(_applyInfoList[0].ZipCode)) txtZipCode.Text = _applyInfoList[0].ZipCode;
                if (!string.IsNullOrEmpty(_applyInfoList[0].Linker)) txtlink.Text = _applyInfoList[0].Linker;
                if (!string.IsNullOrEmpty(_applyInfoList[0].Email)) txtMail.Text = _applyInfoList[0].Email;
                if (!string.IsNullOrEmpty(_applyInfoList[0].LinkTel)) txtTel.Text = _applyInfoList[0].LinkTel;
                if (!string.IsNullOrEmpty(_applyInfoList[0].IDcard)) txtID.Text = _applyInfoList[0].IDcard;
                _applyStatus = _applyInfoList[0].AuditStatus;

                // The detail copy carries the bulletin context that each attachment control needs.
                // Earlier attachments are shown as deletable controls, and their IDs are kept so
                // that an unchanged resubmission still references them.
                ApplyDetailInfo applyDetailInfo = new ApplyDetailInfo();
                applyDetailInfo.CopyValue(_applyInfoList[0], _bulletinInfo);
                #region 附件
                flowAttachment.Controls.Clear();
                _historyAttenchmentIdList.Clear();
                if (_applyInfoList[0].AttachmentFileList != null && _applyInfoList[0].AttachmentFileList.Count > 0)
                {
                    CtrlAttachmentDown ctrl;
                    foreach (AttachmentFile item in _applyInfoList[0].AttachmentFileList)
                    {

                        ctrl = new CtrlAttachmentDown(item, applyDetailInfo, true);
                        flowAttachment.Controls.Add(ctrl);
                        ctrl.delAttachmentEvent += ctrl_delAttachmentEvent;

                        _historyAttenchmentIdList.Add(item.FileId);
                    }
                }
                #endregion

                //审核中
                if (_applyInfoList[0].AuditStatus == "00")
                {
                    // Under review ("00"): only the status text changes, and the inputs stay
                    // editable.
                    lblApplyStatus.Text = "审核中...";
                }
                //审核通过
                else if (_applyInfoList[0].AuditStatus == "01")
                {
                    // Approved ("01"): the form becomes read-only, the submit and cancel buttons
                    // give way to a close button, and the CA panel is hidden.
                    lblApplyStatus.Text = "报名成功";
                    lblApplyStatus.ForeColor = Color.OrangeRed;
                    SetCanApplyControlsStatus(false);
                    btnApply.Visible = false;
                    btnCancel.Visible = false;
                    btnClose.Visible = true;

                    pnlCACheck.Visible = false;
                    // The handler is detached while the box is ticked. Otherwise
                    // cbAcceptAgreement_CheckedChanged would open the notice dialog and re-enable
                    // the apply button on a read-only form.
                    this.cbAcceptAgreement.CheckedChanged -= cbAcceptAgreement_CheckedChanged;
                    this.cbAcceptAgreement.Checked = true;
                    this.cbAcceptAgreement.CheckedChanged += cbAcceptAgreement_CheckedChanged;
                }
                //审核未通过
                else if (_applyInfoList[0].AuditStatus == "02")
                {
                    // Rejected ("02"): the status label changes and the audit-opinion link
                    // appears. Hovering over or clicking that link shows the first application's
                    // AuditOpinion as a tooltip.
                    lblApplyStatus.Text = "审核不通过";
                    lblAuditOption.Visible = true;
                }
            }
            else
            {
                // No application yet: the status reads as not applied, and LoadApplyUser prefills
                // the fields.
                lblApplyStatus.Text = "未报名";
                LoadApplyUser();
            }
            #endregion
        }
        /// <summary>
        /// 报名状态点击事件
        /// </summary>
        private void lblApplyStatus_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 标段是否选择（分组合包Ctrl）
        /// </summary>
        private void InitiaPackInfoUI()
        {
            // Builds one CtrlPackInfo for each pack the user can still apply for. Working on a new
            // list of the bulletin's packs lets approved packs be removed without changing the
            // bulletin's own list.
            cbSelectAll.Checked = false;
            pnlPackList.Visible = true;
            List<PackBaseInfo> newPackInfo = new List<PackBaseInfo>();
            foreach (var item in _bulletinInfo.PackInfoList)
            {
                PackBaseInfo pack = item;
                newPackInfo.Add(pack);
            }
            if (_bulletinInfo != null && newPackInfo.Count > 0)
            {
                pnlPackList.Controls.Clear();

                // Collects applications still under review ("00") or rejected ("02"). Their packs
                // are skipped below, so they appear only in the status list.
                List<ApplyInfo> applyinfosNotsucess = new List<ApplyInfo>();
                #region 移除通过的标段
                if (_applyInfoList != null)
                {
                    foreach (var item in _applyInfoList)
                    {
                        ApplyInfo applyInfo = item;
                        // Approved packs are dropped from the selectable list by PackCode match.
                        // For example, bulletin packs P1, P2 and P3 with an approved application
                        // covering P2 leave P1 and P3.
                        if (applyInfo.AuditStatus == "01")
                        {
                            if (applyInfo.PackInfoList != null && applyInfo.PackInfoList.Count > 0)
                            {
                                foreach (var item1 in applyInfo.PackInfoList)
                                {
                                    PackBaseInfo pack = item1;
                                    for (int i = 0; i < newPackInfo.Count; i++)
                                    {
                                        PackBaseInfo pack1 = newPackInfo[i];
                                        if (pack1.PackCode == pack.PackCode)
                                            newPackInfo.Remove(pack1);
                                    }
                                }
                            }
                        }
                        else if (applyInfo.AuditStatus == "00" || applyInfo.AuditStatus == "02")
                        {
                            applyinfosNotsucess.Add(applyInfo);
                        }
                    }
                }
                #endregion
                _packInfoList = newPackInfo;
                bool tempIsChecked = true;
                bool isHaveItem = false;
                // For each remaining pack, isHaveItem flags whether any pending or rejected
                // application already covers it. The flag is reset before continue so the next
                // pack starts clean. Packs that survive get a control built with an empty
                // ApplyInfo and the shared checkbox handler.
                foreach (var item in newPackInfo)
                {
                    PackBaseInfo pack = item;

                    if (applyinfosNotsucess != null)
                    {
                        foreach (var item2 in applyinfosNotsucess)
                        {
                            foreach (var item1 in item2.PackInfoList)
                            {
                                if (item1.PackCode == pack.PackCode)
                                {
                                    isHaveItem = true;
                                    break;
                                }
                            }
                            if (isHaveItem)
                            {
                                break;
                            }
                        }
                        if (isHaveItem)
                        {
                            isHaveItem = false;
                            continue;//如果报名审核状态为审核中或者不通过时不在‘报名状态’界面显示
                        }
                    }

                    ApplyInfo info = new ApplyInfo();//报名详情
                    CtrlPackInfo ctrl = new CtrlPackInfo(_bulletinInfo, pack, info);
                    ctrl.cbPackInfo.CheckedChanged += cbPackInfo_CheckedChanged;
                    //判断本次阶段是否报名过
                    if (!ctrl.cbPackInfo.Checked)
                    {
                        // tempIsChecked ends true only if every created control's checkbox starts
                        // out checked. With no controls it stays true.
                        tempIsChecked = false;
                    }
                    pnlPackList.Controls.Add(ctrl);
                    pnlPackList.Visible = true;
                    pnlPackInfo.Visible = true;
                }

                // Select-all is set with its handler detached, so the initial value does not push
                // checked states back into the pack controls or the code lists.
                this.cbSelectAll.CheckedChanged -= cbSelectAll_CheckedChanged;

                this.cbSelectAll.Checked = tempIsChecked;

                this.cbSelectAll.CheckedChanged += cbSelectAll_CheckedChanged;

                // The count label appears only when more than three packs remain after removing
                // approved ones, and it shows the number of controls actually created. For
                // example, five packs with one approved and one pending give a list of four, so
                // the label appears and reads three.
                if (_packInfoList.Count > 3)
                {
                    lblPackCount.Visible = true;
                    lblPackCount.Text = "（未报名" + pnlPackList.Controls.Count + _packCallName + "）";
                }
                else
                {
                    lblPackCount.Visible = false;
                }
                // Whenever any application exists, the status list is filled and the link that
                // opens it is shown.
                if (_applyInfoList != null && _applyInfoList.Count > 0)
                {
                    lblShowApplyInfo.Visible = true;
                    InitionGridApplyInfo(_applyInfoList);
                }
                else
                {
                    lblShowApplyInfo.Visible = false;
                }

            }
            #region 获取报名情况
            // Fields and attachments are prefilled from the first pending or rejected application,
            // which ends the loop. Approved applications met before it fill only the text fields,
            // and the loop goes on. Other statuses are ignored.
            if (_applyInfoList != null && _applyInfoList.Count > 0)
            {
                foreach (var item in _applyInfoList)
                {
                    ApplyInfo applyInfo = item;
                    if (applyInfo.AuditStatus == "00" || applyInfo.AuditStatus == "02")
                    {
                        if (!string.IsNullOrEmpty(applyInfo.Address)) txtAddress.Text = applyInfo.Address;
                        if (!string.IsNullOrEmpty(applyInfo.ZipCode)) txtZipCode.Text = applyInfo.ZipCode;
                        if (!string.IsNullOrEmpty(applyInfo.Linker)) txtlink.Text = applyInfo.Linker;
                        if (!string.IsNullOrEmpty(applyInfo.Email)) txtMail.Text = applyInfo.Email;
                        if (!string.IsNullOrEmpty(applyInfo.LinkTel)) txtTel.Text = applyInfo.LinkTel;
                        if (!string.IsNullOrEmpty(applyInfo.IDcard)) txtID.Text = applyInfo.IDcard;
                        ApplyDetailInfo applyDetailInfo = new ApplyDetailInfo();
                        applyDetailInfo.CopyValue(applyInfo, _bulletinInfo);
                        #region 附件
                        flowAttachment.Controls.Clear();
                        _historyAttenchmentIdList.Clear();
                        if (applyInfo.AttachmentFileList != null && applyInfo.AttachmentFileList.Count > 0)
                        {
                            CtrlAttachmentDown ctrl;
                            foreach (AttachmentFile item1 in applyInfo.AttachmentFileList)
                            {

                                ctrl = new CtrlAttachmentDown(item1, applyDetailInfo, true);
                                flowAttachment.Controls.Add(ctrl);
                                ctrl.delAttachmentEvent += ctrl_delAttachmentEvent;

                                _historyAttenchmentIdList.Add(item1.FileId);
                            }
                        }
                        #endregion
                        break;
                    }
                    else if (applyInfo.AuditStatus == "01")
                    {

                        if (!string.IsNullOrEmpty(applyInfo.Address)) txtAddress.Text = applyInfo.Address;
                        if (!string.IsNullOrEmpty(applyInfo.ZipCode)) txtZipCode.Text = applyInfo.ZipCode;
                        if (!string.IsNullOrEmpty(applyInfo.Linker)) txtlink.Text = applyInfo.Linker;
                        if (!string.IsNullOrEmpty(applyInfo.Email)) txtMail.Text = applyInfo.Email;
                        if (!string.IsNullOrEmpty(applyInfo.LinkTel)) txtTel.Text = applyInfo.LinkTel;
                        if (!string.IsNullOrEmpty(applyInfo.IDcard)) txtID.Text = applyInfo.IDcard;
                    }
                    else
                    {
                        continue;
                    }
                }
            }
            else
            {
                //加载最后一次报名人
                LoadApplyUser();
            }
            #endregion
            // When no pack is left to choose, the inputs are locked and the view switches straight
            // to the status list, with the link that toggles back hidden.
            bool bResult = CheckIsAllPacksApplyed();

            if (bResult)
            {
                SetCanApplyControlsStatus(false);
                cbSelectAll.Checked = true;

                btnCancel.Visible = true;
                btnClose.Visible = false;
                pnlCACheck.Visible = true;
                ChangeApplyStatusForm();
                lblShowApplyInfo.Visible = false;
            }
        }
        /// <summary>
        /// 标段Ctrl中的checkbox状态发生变化时触发,分包报名下使用该方法
        /// </summary>
        private void cbPackInfo_CheckedChanged(object sender, EventArgs e)
        {
            // Runs when a single pack box changes. Unchecking only clears select-all, with its
            // handler detached so the other packs stay checked. The code and stage lists are
            // brought back in line by GetPackList before submission.
            if (sender is CheckBox)
            {
                CheckBox cb = sender as CheckBox;
                if (!cb.Checked)
                {
                    this.cbSelectAll.CheckedChanged -= cbSelectAll_CheckedChanged;

                    this.cbSelectAll.Checked = false;

                    this.cbSelectAll.CheckedChanged += cbSelectAll_CheckedChanged;
                }
                else
                {
                    // When every pack box is now checked, select-all is set with its handler
                    // attached; if the value changes, that handler reapplies the checked state to
                    // each enabled pack. The checkbox Tag must be the pack's PackBaseInfo, whose
                    // code and stage ID are then added without duplicates.
                    bool bResult = true;

                    foreach (CtrlPackInfo item in this.pnlPackList.Controls)
                    {
                        if (!item.cbPackInfo.Checked)
                        {
                            bResult = false;
                            break;
                        }
                    }

                    this.cbSelectAll.Checked = bResult;
                    PackBaseInfo p = cb.Tag as PackBaseInfo;
                    string code = p.PackCode;
                    string stageId = p.StageId;
                    if (cb.Checked)
                    {
                        if (!_packCodeList.Contains(code))
                        {
                            _packCodeList.Add(code);
                        }
                        if (!_packStageIdList.Contains(stageId))
                        {
                            _packStageIdList.Add(stageId);
                        }
                    }
                    else
                    {
                        if (_packCodeList.Contains(code))
                        {
                            _packCodeList.Remove(code);
                        }
                        if (_packStageIdList.Contains(stageId))
                        {
                            _packStageIdList.Remove(stageId);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 验证报名信息
        /// </summary>
        private bool CheckApplyInfo()
        {


            // Fields are checked in form order: contact, phone, email, then ID. The first failure
            // shows its hint, focuses that box and returns false. Address and post code are not
            // checked. Emptiness is tested on trimmed text and the patterns on raw text.
            if (txtlink.Text.Trim() == "")
            {
                lblLinkStart.Visible = true;
                lblLinkHint.Visible = true;
                lblLinkHint.Text = "联系人不能为空";
                txtlink.Focus();
                return false;
            }
            if (txtTel.Text.Trim() == "")
            {
                lblLinkTelStar.Visible = true;
                lblLinkTelHint.Visible = true;
                lblLinkTelHint.Text = "联系电话不能为空";
                txtTel.Focus();
                return false;
            }
            else if (!Regex.IsMatch(txtTel.Text, tel))
            {
                lblLinkTelStar.Visible = true;
                lblLinkTelHint.Visible = true;
                lblLinkTelHint.Text = "联系电话格式不正确";
                txtTel.Focus();
                return false;
            }
            if (txtMail.Text.Trim() == "")
            {
                lblMailStar.Visible = true;
                lblMailHint.Visible = true;
                lblMailHint.Text = "邮箱不能为空";
                txtMail.Focus();
                return false;
            }
            else if (!Regex.IsMatch(txtMail.Text, mail))
            {
                lblMailStar.Visible = true;
                lblMailHint.Visible = true;
                lblMailHint.Text = "邮箱格式不正确";
                txtMail.Focus();
                return false;
            }
            if (txtID.Text.Trim() == "")
            {
                lblIDStar.Visible = true;
                lblIDHint.Visible = true;
                lblIDHint.Text = "身份证号不能为空";
                txtID.Focus();
                return false;
            }
            else if (!Regex.IsMatch(txtID.Text, id))
            {
                lblIDStar.Visible = true;
                lblIDHint.Visible = true;
                lblIDHint.Text = "身份证格式不正确";
                txtID.Focus();
                return false;
            }

            return true;

        }

        #region "标段报名选择个数"
        /// <summary>
        /// Returns true as soon as one enabled pack box is checked. Disabled boxes belong to packs
        /// that cannot be applied for and are ignored.
        /// </summary>
        private bool CheckPackCheched()
        {
            bool b = false;
            foreach (CtrlPackInfo item in this.pnlPackList.Controls)
            {
                if (item.cbPackInfo.Enabled && item.cbPackInfo.Checked)
                {
                    b = true;
                    return b;
                }
            }

            return b;
        }
        #endregion
        #region "界面基本信息的操作"

        private void FrmApply_Load(object sender, EventArgs e)
        {

        }
        #endregion

        #region "进度条的相关操作"

        private void lblShowApplyInfo_Click(object sender, EventArgs e)
        {
            ChangeApplyStatusForm();
        }
        /// <summary>
        /// 切换报名状态面板
        /// </summary>
        private void ChangeApplyStatusForm()
        {
            // Toggles on the link's current caption. Into the status view: the inputs are locked,
            // the first row is selected so its details fill the form, the list is moved into
            // panel4 beside the hidden pack list, and the mode becomes "Update". Back: the inputs
            // are unlocked, the selection and attachment state are cleared, and the mode returns
            // to "Submit".
            if (lblShowApplyInfo.Text == "报名情况")
            {
                UpdateTxtBox(false);
                lblShowApplyInfo.Text = "返回报名";
                pnlPackInfo.Visible = false;
                panelApplyInfo.Visible = true;
                this.olvApplyInfo.SelectedIndex = 0;
                this.panel4.Controls.Add(this.olvApplyInfo);
                panelApplyDetail.Visible = false;
                pnlMain.Dock = DockStyle.Fill;
                btnApply.Tag = "Update";
            }
            else
            {
                UpdateTxtBox(true);
                lblShowApplyInfo.Text = "报名情况";
                pnlPackInfo.Visible = true;
                // Clearing _currrentObj lets the same row load again the next time the status view
                // opens.
                _currrentObj = null;
                this.olvApplyInfo.SelectedIndex = -1;
                flowAttachment.Controls.Clear();
                _attachementList.Clear();
                _historyAttenchmentIdList.Clear();
                btnApply.Tag = "Submit";
            }
        }
        /// <summary>
        /// 文本框的样式通过修改文本框的读写状态以及背景色
        /// </summary>
        private void UpdateTxtBox(bool isEnable)
        {
            // The current-pack caption shows when editing is off, and the required-field stars
            // follow isEnable. The agreement box is always unticked; if it was ticked, its handler
            // disables the apply button until the user ticks it again.
            lblPackCurrent.Visible = !isEnable;
            lblIDStar.Visible = isEnable;
            lblLinkStart.Visible = isEnable;
            lblLinkTelStar.Visible = isEnable;
            lblMailStar.Visible = isEnable;
            txtlink.Enabled = isEnable;

            txtID.Enabled = isEnable;

            txtAddress.Enabled = isEnable;

            txtMail.Enabled = isEnable;

            txtZipCode.Enabled = isEnable;

            txtTel.Enabled = isEnable;

            cbAcceptAgreement.Enabled = isEnable;
            cbAcceptAgreement.Checked = false;

            panelEx3.Enabled = isEnable;

            txtCAApplyCode.Enabled = isEnable;
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 报名
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            // GetPackList runs first so the code and stage lists match the boxes that are enabled
            // and checked at this moment, whatever earlier events did to them.
            GetPackList();

            #region "选择标段验证"

            if (_bulletinInfo.HasPack)
            {
                // In "Update" mode the packs come from the chosen application, so no pack box
                // needs to be checked.
                if (this.btnApply.Tag.ToString() != "Update")
                {
                    if (!this.CheckPackCheched())
                    {
                        FrmMessage.Show("请选择要报名的" + _packCallName);
                        return;
                    }
                }
            }

            #endregion
            if (!CheckApplyInfo())
            {
                FrmMessage.Show("请完善报名信息");
                return;
            }

            #region CA验证

            if (_bulletinInfo.IsMustApplyByCA)
            {
                // An entered pickup code skips the certificate check here. The worker thread
                // verifies the code with the server before anything is uploaded.
                if (txtCAApplyCode.Text.Trim().Length != 0 && txtCAApplyCode.Text.Trim() != defaultWord)
                {
         
                }
                else
                {
                    try
                    {
                        #region CA验证

                        // The certificate is checked only when the configuration value reads
                        // "true", compared without regard to case. Any other value lets sign-up
                        // continue without a certificate.
                        string isCa = SettingConfig.SystemConfigManager().GetAppSettingsIsBidValidateCA().ToLower();
                        //判断配置项是否验证CA
                        if (isCa == "true")
                        {
                            CA.Helper.CAHelper ca = GetCAHelperInstance(true);
                            if (ca == null)
                            {
                                FrmMessage.ShowModal("初始化CA库失败，请安装CA或修复CA驱动！");
                                return;
                            }
                            //插入CA获得当前证书ID
                            string curID = ca.GetCurrentCertID();
                            // A missing certificate ID, a result of -1 from CheckCertExpire, or an
                            // empty signature each end the click without a message from this
                            // method.
                            if (string.IsNullOrEmpty(curID))
                            {
                                return;
                            }

                            //判断证书是否过期 
                            int caResult = ca.CheckCertExpire();//0:证书正常;-1:证书过期;-2:证书被吊销；
                            if (caResult == -1)
                            {
                                return;
                            }
                            //验证方法
                            string signdata = ca.SignData("123");
                            if (string.IsNullOrEmpty(signdata))
                            {
                                return;
                            }

                            //调用CA取机构名称
                            string orgname = ca.GetOrgName();
                            // The certificate's organisation name must contain the account's
                            // organisation name as a substring. For example, a certificate name
                            // that extends the account's name with a branch suffix still passes.
                            string userOrgName = _userInfo.OrganizationName;
                            if (!orgname.Contains(userOrgName))
                            {
                                FrmMessage.ShowModal("CA证书机构名称与当前用户机构名称不一致，无法完成报名！");
                                return;
                            }


                        }
                        #endregion

                    }
                    catch (System.Exception ex)
                    {
                        // Any exception from the CA library is logged and shown, and sign-up
                        // stops.
                        LogHelper.WriteLog(ex.Message, ex);
                        FrmMessage.ShowModal("CA证书验证失败，无法完成报名！\r\n" + ex.Message);
                        return;
                    }
                }
            }

            #endregion

            // Network work runs on a new thread so the dialog keeps painting. That thread reaches
            // the controls only through Invoke.
            Thread thUploadUploadFile = new Thread(new ThreadStart(StartNewThreadUploadFileMethord));
            thUploadUploadFile.Start();
        }

        /// <summary>
        /// Creates a CA helper for the CA ID selected in the services configuration and returns
        /// null when its COM object fails to initialise. Otherwise it makes sure a certificate ID
        /// is loaded before returning the helper.
        /// </summary>
        public CA.Helper.CAHelper GetCAHelperInstance(bool isShowForm)
        {
            CA.Helper.CAHelper ca = null;

            if (ca == null)
            {
                ca = new CA.Helper.CAHelper(ServicesConfig.ServicesConfigManager().GetSelectedCAId());
                if (!ca.CAComObjInitSuccess)
                {
                    return null;
                }
            }
            else
            {
                if (isShowForm || !ca.HasSelectCA())
                {
                    ca.InitCaObject(ServicesConfig.ServicesConfigManager().GetSelectedCAId());
                }
            }
            if (!ca.HasCertId())
                ca.GetCertID();

            return ca;
        }


        /// <summary>
        /// Brings the pack-code and stage-ID lists in line with the enabled pack boxes. A code is
        /// removed when its box is unchecked, but a stage ID stays while another enabled, checked
        /// pack shares it. For example, packs A and B on stage S with only B checked leave codes
        /// [B] and stages [S]. Disabled boxes are skipped.
        /// </summary>
        private void GetPackList()
        {
            foreach (CtrlPackInfo item in this.pnlPackList.Controls)
            {
                if (item.cbPackInfo.Enabled)
                {
                    PackBaseInfo p = item.cbPackInfo.Tag as PackBaseInfo;
                    string code = p.PackCode;
                    string stageId = p.StageId;
                    if (item.cbPackInfo.Checked)
                    {
                        if (!_packCodeList.Contains(code))
                        {
                            _packCodeList.Add(code);
                        }
                        if (!_packStageIdList.Contains(stageId))
                        {
                            _packStageIdList.Add(stageId);
                        }
                    }
                    else
                    {
                        if (_packCodeList.Contains(code))
                        {
                            _packCodeList.Remove(code);
                        }
                        if (_packStageIdList.Contains(stageId) && !pnlPackList.Controls.OfType<CtrlPackInfo>().Any(c => c.cbPackInfo.Enabled && c.cbPackInfo.Checked && (c.cbPackInfo.Tag as PackBaseInfo).StageId == stageId))
                        {
                            _packStageIdList.Remove(stageId);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 取修改报名详情
        /// </summary>
        /// <param name="PackCodestr"></param>
        /// <param name="stageIdStr"></param>
        private void GetUpDateinfo(out string PackCodestr, out string stageIdStr)
        {
            // Used in "Update" mode. It copies trimmed field values into the application picked in
            // the status list and joins that application's pack codes and stage IDs with commas,
            // dropping the trailing comma. For example, packs P1/S1 and P2/S2 give "P1,P2" and
            // "S1,S2". The pack list needs at least one entry, since the trim removes the last
            // character.
            PackCodestr = "";
            stageIdStr = "";
            _ApplyDetailInfo.Address = txtAddress.Text.Trim();
            _ApplyDetailInfo.Email = txtMail.Text.Trim();
            _ApplyDetailInfo.IDcard = txtID.Text.Trim();
            _ApplyDetailInfo.Linker = txtlink.Text.Trim();
            _ApplyDetailInfo.LinkTel = txtTel.Text.Trim();
            _ApplyDetailInfo.ZipCode = txtZipCode.Text.Trim();

            #region "标段选择"
            StringBuilder builder = new StringBuilder();
            StringBuilder builder2 = new StringBuilder();
            foreach (PackBaseInfo item in _ApplyDetailInfo.PackInfoList)
            {
                //报名编号不为空时,就是重新报名
                builder.Append(item.PackCode);
                builder.Append(",");
                builder2.Append(item.StageId);
                builder2.Append(",");
            }
            PackCodestr = builder.ToString();
            PackCodestr = PackCodestr.Substring(0, PackCodestr.Length - 1);
            stageIdStr = builder2.ToString();
            stageIdStr = stageIdStr.Substring(0, stageIdStr.Length - 1);
            #endregion
        }
        /// <summary>
        /// Body of the worker thread. Each step that touches controls is marshalled with Invoke,
        /// which blocks until the UI delegate finishes, so authCode set inside the first delegate
        /// can be read afterwards on this thread.
        /// </summary>
        private void StartNewThreadUploadFileMethord()
        {
            #region "验证CA验证码"
            string result = "";
            string authCode = "";
            // Locks the UI first. The code is taken only when CA is required and the box holds
            // something other than the placeholder.
            if (InvokeRequired)
            {
                MethodInvoker methodInvoker = new MethodInvoker(delegate()
                {
                    SetDoingOrDidUI(false);
                    if (_bulletinInfo.IsMustApplyByCA
                        && txtCAApplyCode.Text.Trim().Length != 0 && txtCAApplyCode.Text.Trim() != defaultWord)
                    {
                        authCode = txtCAApplyCode.Text.Trim();
                        label4.Text = "正在验证CA领取码....";
                        label4.Refresh();
                        progressBarDownLoad.Value = 0;
                        pnlUpload.Visible = true;
                        pnlUpload.BringToFront();
                    }

                });
                Invoke(methodInvoker);
            }
            //如果输入了验证码就去验
            if (!string.IsNullOrEmpty(authCode))
            {
                // The server answers "01" for a usable code. "02" and "00" each get their own
                // message and focus the code box, and any other answer gets a generic failure
                // message. The UI is unlocked before the thread ends.
                result = _frmMainControl.CheckCAApplyAuthCodeValidity(_userInfo.LoginAccount,
                    _userInfo.AccessToken, _userInfo.LoginAccountPassword, authCode);
                if (result != "01")
                {
                    if (InvokeRequired)
                    {
                        MethodInvoker methodInvoker = new MethodInvoker(delegate()
                        {
                            this.pnlUpload.Visible = false;
                            string msgCheckCA;
                            if (result == "02")
                            {
                                msgCheckCA = "此领取码已过期,请插入CA报名或输入新的领取码！";
                                txtCAApplyCode.Focus();
                            }
                            else if (result == "00")
                            {
                                msgCheckCA = "无此领取码！";
                                txtCAApplyCode.Focus();
                            }
                            else
                            {
                                msgCheckCA = "领取码校验失败！";
                            }

                            FrmMessage.ShowModal(msgCheckCA);
                            SetDoingOrDidUI(true);
                        });
                        Invoke(methodInvoker);
                    }
                    return;
                }
            }

            #endregion

            #region "附件上传准备"
            // With new local attachments, all of them are zipped into one file in the temp folder
            // and uploaded. Completion continues in FileUpload_FileTranOver, which submits the
            // application.
            if (_attachementList != null && _attachementList.Count > 0)
            {
                if (InvokeRequired)
                {
                    MethodInvoker methodInvoker = new MethodInvoker(delegate()
                    {
                        label4.Text = "正在上传附件，提交报名信息....";
                        label4.Refresh();
                        progressBarDownLoad.Value = 0;
                        pnlUpload.Visible = true;
                        pnlUpload.BringToFront();
                    });
                    Invoke(methodInvoker);
                }

                //将选定的附件压缩到一个zip文件中
                var tempPath = System.IO.Path.GetTempPath();
                var tempZipFilePath = System.IO.Path.Combine(tempPath, @"applyAttachmentFile.zip");
                if (System.IO.Directory.Exists(tempPath))
                {
                    try
                    {
                        // A leftover archive from an earlier attempt is deleted so the zip is
                        // built from the current list only.
                        if (System.IO.File.Exists(tempZipFilePath))
                        {
                            System.IO.File.Delete(tempZipFilePath);
                        }
                        ZipFile zipFile = new ZipFile();
                        zipFile.ZipFiles(_attachementList, tempZipFilePath);
                        //上传压缩后的附件
                        IUploadFile uploadFile = null;
                        // A fresh GUID in 32-hex-digit form ties the uploaded archive to the
                        // application, and SubmitResult sends the same value as the relation ID.
                        _signUpRelationId = Guid.NewGuid().ToString("N");
                        uploadFile = _frmMainControl.UploadApplyAttachmentFile(tempZipFilePath, _userInfo.LoginAccount,
                                _userInfo.AccessToken, _userInfo.LoginAccountPassword, _signUpRelationId,
                                _bulletinInfo.TenderNo, _bulletinInfo.TenderNoNumber);
                        uploadFile.FileTransferException += new Comm.Library.FileTransfer.FileTransferException(FileUpload_FileTransferException);
                        uploadFile.FileTranOver += new Comm.Library.FileTransfer.FileTranOver(FileUpload_FileTranOver);
                        uploadFile.ProgressChanged += new Comm.Library.FileTransfer.ProgressChangedEventHandler(uploadFile_ProgressChanged);
                        uploadFile.UploadFile();
                    }
                    catch (Exception ex)
                    {
                        bool abort = false;
                        // A failure while zipping or starting the upload goes through the same
                        // handler as a transfer error, using a local abort flag, so the UI is
                        // restored and the error is shown.
                        FileUpload_FileTransferException(this, ex, ref abort);
                    }
                }
            }
            #endregion
            else
            {
                #region "不上传附件时直接提交报名信息"
                if (this.InvokeRequired)
                {
                    MethodInvoker methodInvoker = new MethodInvoker(delegate()
                    {
                        label4.Text = "正在提交报名信息....";
                        label4.Refresh();
                        progressBarDownLoad.Value = 0;
                        progressBarDownLoad.Visible = false;
                        pnlUpload.Visible = true;
                        pnlUpload.BringToFront();
                    });
                    this.Invoke(methodInvoker);
                }
                // With no new files, the relation ID is empty and the application is posted at
                // once on this thread.
                _signUpRelationId = "";
                SubmitResult();
                #endregion
            }
        }
        /// <summary>
        /// Moves the upload percentage to the progress bar on the UI thread. Convert.ToInt32
        /// rounds, so 42.7 becomes 43. Errors from setting the value are logged and do not stop the
        /// upload.
        /// </summary>
        void uploadFile_ProgressChanged(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            MethodInvoker methodInvoker = new MethodInvoker(delegate()
            {
                try
                {
                    progressBarDownLoad.Visible = true;
                    progressBarDownLoad.Value = Convert.ToInt32(progressPercentage);
                }
                catch (Exception ex)
                {
                    Comm.Library.LogHelper.WriteLog(ex.Message);
                }
            });
            Invoke(methodInvoker);
        }
        /// <summary>
        /// 设置处于上传状态时得界面状态（可操作或不可操作）
        /// </summary>
        /// <param name="b"></param>
        private void SetDoingOrDidUI(bool b)
        {
            // Locks (false) or unlocks (true) everything the user could change while upload and
            // submission run, including the project header panel and the pack panel. The apply
            // button turns grey when locked and blue when unlocked.
            lblAttachment.Enabled = b;
            picAttachment.Enabled = b;
            btnApply.Enabled = b;
            if (b)
            {
                btnApply.BackColor = Color.FromArgb(0, 137, 229);
            }
            else
            {
                btnApply.BackColor = Color.DarkGray;
            }
            btnCancel.Enabled = b;
            panelEx3.Enabled = b;
            cbSelectAll.Enabled = b;
            pnlPackInfo.Enabled = b;

            pnlProjectName.Enabled = b;
            txtlink.Enabled = b;
            txtID.Enabled = b;
            txtAddress.Enabled = b;
            txtMail.Enabled = b;
            txtTel.Enabled = b;
            txtZipCode.Enabled = b;

        }
        /// <summary>
        /// Called by the uploader on a transfer error, and directly when zipping or starting fails.
        /// On the UI thread it hides the overlay, unlocks the form, and shows and logs the message;
        /// it then sets abort so the uploader stops.
        /// </summary>
        private void FileUpload_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            MethodInvoker methodInvoker = new MethodInvoker(delegate()
            {
                progressBarDownLoad.Value = 0;
                pnlUpload.Visible = false;
                SetDoingOrDidUI(true);
                MessageBox.Show("上传报名附件失败：" + exception.Message);
                Comm.Library.LogHelper.WriteLog("上传报名附件失败：" + exception.Message);
            });
            Invoke(methodInvoker);
            abort = true;
        }
        /// <summary>
        /// Runs when the uploader reports the archive stored. The application is posted only after
        /// this, so the server already holds the files under _signUpRelationId.
        /// </summary>
        private void FileUpload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            //附件上传完成之后提交报名信息
            SubmitResult();
        }
        /// <summary>
        /// Builds and posts the application, then reports back. In "Update" mode the codes come
        /// from GetUpDateinfo. Otherwise, pack mode joins _packCodeList and _packStageIdList, and
        /// no-pack mode uses the first bulletin pack's stage ID when it has one. For example, codes
        /// [P1, P3] give "P1,P3". Pack mode needs at least one code, since the trailing comma is
        /// cut with Length - 1.
        /// </summary>
        private void SubmitResult()
        {
            string PackCodestr = "";
            string stageIdStr = "";
            if (this.btnApply.Tag.ToString() == "Update")
            {
                GetUpDateinfo(out PackCodestr, out stageIdStr);
            }
            else
            {
                if (_bulletinInfo.HasPack)
                {
                    #region "分标段，阶段Id集合"
                    StringBuilder builder = new StringBuilder();
                    foreach (string item in _packCodeList)
                    {
                        //报名编号不为空时,就是重新报名
                        builder.Append(item);
                        builder.Append(",");
                    }
                    PackCodestr = builder.ToString();
                    PackCodestr = PackCodestr.Substring(0, PackCodestr.Length - 1);
                    //分标报名时阶段ID不为空
                    if (_packStageIdList != null && _packStageIdList.Count > 0)
                    {
                        StringBuilder builder1 = new StringBuilder();
                        foreach (string item in _packStageIdList)
                        {
                            //报名编号不为空时,就是重新报名
                            builder1.Append(item);
                            builder1.Append(",");
                        }
                        stageIdStr = builder1.ToString();
                        stageIdStr = stageIdStr.Substring(0, stageIdStr.Length - 1);
                    }
                    #endregion
                }
                else
                {
                    if (_bulletinInfo.PackInfoList != null && _bulletinInfo.PackInfoList.Count > 0)
                        if (!string.IsNullOrEmpty(_bulletinInfo.PackInfoList[0].StageId))
                        {
                            stageIdStr = _bulletinInfo.PackInfoList[0].StageId;
                        }
                }
            }

            //根据界面维护的报保存历史纪录（用户录入的信息），下次用户进行报名时进行自动填充
            ApplyUser applyUser = new ApplyUser();
            // The typed values are saved as the latest applicant before the call. LoadApplyUser
            // and the name lookup will offer them next time even if the submission fails.
            applyUser.Address = txtAddress.Text.Trim();
            applyUser.ZipCode = txtZipCode.Text.Trim();
            applyUser.Email = txtMail.Text.Trim();
            applyUser.IDNumber = txtID.Text.Trim();
            applyUser.UserName = txtlink.Text.Trim();
            applyUser.UserPhoneNumber = txtTel.Text.Trim();
            ApplyUser.SaveApplyUser(applyUser);
            string msg = "";
            bool b = true;
            //报名附件 id
            string attenchmentId = "";
            // The remaining server attachment IDs are joined with commas. For example, IDs f1 and
            // f2 give "f1,f2", and an empty list sends an empty string.
            if (_historyAttenchmentIdList != null && _historyAttenchmentIdList.Count > 0)
            {
                attenchmentId = _historyAttenchmentIdList[0];
                for (int i = 1; i < _historyAttenchmentIdList.Count; i++)
                {
                    attenchmentId += ",";
                    attenchmentId += _historyAttenchmentIdList[i];
                }
            }

            // "Update" sends the values copied into _ApplyDetailInfo, and a new application sends
            // the saved applicant values. Both carry the same relation ID, bulletin, stage type
            // and attachment IDs.
            if (this.btnApply.Tag.ToString() == "Update")
            {
                b = _frmMainControl.SubmitProjectApplyInfo(_userInfo.LoginAccount, _userInfo.AccessToken, _userInfo.LoginAccountPassword,
                    _bulletinInfo.BulletinId, _signUpRelationId, _bulletinInfo.StageType, PackCodestr, stageIdStr,
                    _ApplyDetailInfo.Linker, _ApplyDetailInfo.IDcard, _ApplyDetailInfo.Email, _ApplyDetailInfo.LinkTel,
                    _ApplyDetailInfo.ZipCode, _ApplyDetailInfo.Address,
                    _bulletinInfo.BulletinType, attenchmentId,
                    ref msg, "");
            }
            else
            {
                b = _frmMainControl.SubmitProjectApplyInfo(_userInfo.LoginAccount, _userInfo.AccessToken, _userInfo.LoginAccountPassword,
                    _bulletinInfo.BulletinId, _signUpRelationId, _bulletinInfo.StageType, PackCodestr, stageIdStr,
                    applyUser.UserName, applyUser.IDNumber, applyUser.Email, applyUser.UserPhoneNumber,
                    applyUser.ZipCode, applyUser.Address,
                    _bulletinInfo.BulletinType, attenchmentId,
                    ref msg, "");
            }


            // When running off the UI thread, the overlay is hidden and the form unlocked before
            // the result is reported, whether or not the submission succeeded.
            if (this.InvokeRequired)
            {
                MethodInvoker methodInvoker = new MethodInvoker(delegate()
                {
                    this.pnlUpload.Visible = false;
                    SetDoingOrDidUI(true);
                });
                Invoke(methodInvoker);
            }
            if (!b)
            {

                // A failed call shows the server's message when there is one, and a generic
                // failure text otherwise.
                if (string.IsNullOrEmpty(msg))
                {
                    FrmMessage.Show("报名信息提交失败！");
                }
                else
                {
                    FrmMessage.Show(msg);
                }
            }
            else
            {
                //跟新首页报名状态
                if (_tenderProjectPacks != null)
                {
                    //业务系统是否报名
                    string msgs = "";
                    // With a project summary supplied, the applications are fetched again and
                    // their audit statuses are copied into it. For no-pack bulletins, the first
                    // application's status becomes the project's IsSignUp. Otherwise, every pack
                    // whose PackCode appears in an application takes that application's status.
                    _applyInfoList = _frmMainControl.GetApplyInfoList(
                _userInfo.LoginAccount,
                _userInfo.AccessToken,
                _userInfo.LoginAccountPassword,
                _bulletinInfo.BulletinId,
                ref msgs);
                    if (_applyInfoList != null && _applyInfoList.Count > 0)
                    {
                        if (!_bulletinInfo.HasPack)
                        {
                            _tenderProjectPacks.IsSignUp = _applyInfoList[0].AuditStatus;
                        }
                        else
                        {
                            for (int i = 0; i < _applyInfoList.Count; i++)
                            {
                                for (int j = 0; j < _applyInfoList[i].PackInfoList.Count; j++)
                                {
                                    for (int k = 0; k < _tenderProjectPacks.PackInfoList.Count; k++)
                                    {
                                        if (_tenderProjectPacks.PackInfoList[k].PackCode == _applyInfoList[i].PackInfoList[j].PackCode)
                                        {
                                            _tenderProjectPacks.PackInfoList[k].IsSignUp = _applyInfoList[i].AuditStatus;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // After the success message, the dialog closes with DialogResult.OK, and the close
                // is marshalled to the UI thread.
                FrmMessage.Show("报名信息提交成功！");
                if (this.InvokeRequired)
                {
                    MethodInvoker methodInvoker = new MethodInvoker(delegate()
                    {
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    });
                    Invoke(methodInvoker);
                }
            }
        }

        /// <summary>
        /// When the trimmed contact name exactly equals a saved applicant's name, the other fields
        /// are replaced with that applicant's values and focus moves to the apply button. The first
        /// match wins.
        /// </summary>
        private void txtlink_TextChanged(object sender, EventArgs e)
        {
            if (!(_userList == null || _userList.Count == 0))
            {
                string linkName = txtlink.Text.Trim();
                foreach (var item in _userList)
                {
                    if (linkName == item.UserName)
                    {
                        this.txtAddress.Text = item.Address;
                        this.txtZipCode.Text = item.ZipCode;
                        this.txtID.Text = item.IDNumber;
                        this.txtMail.Text = item.Email;
                        this.txtTel.Text = item.UserPhoneNumber;
                        this.btnApply.Select();
                        break;
                    }
                }

            }
        }
        /// <summary>
        /// 验证联系人输入的合法性
        /// </summary>
        private void txtlink_Leave(object sender, EventArgs e)
        {
            // Leaving the box only checks for an empty name, and the hint hides as soon as
            // anything is entered.
            if (txtlink.Text.Trim() == "")
            {
                lblLinkStart.Visible = true;
                lblLinkHint.Visible = true;
                lblLinkHint.Text = "联系人不能为空";
            }
            else
            {
                lblLinkStart.Visible = false;
                lblLinkHint.Visible = false;
            }
        }

        /// <summary>
        /// 验证联系电话输入的合法性
        /// </summary>
        private void txtTel_Leave(object sender, EventArgs e)
        {
            // Same rules as the phone check in CheckApplyInfo, except that a valid value also
            // hides the star and hint. An empty value returns before the pattern test.
            if (txtTel.Text.Trim() == "")
            {
                lblLinkTelStar.Visible = true;
                lblLinkTelHint.Visible = true;
                lblLinkTelHint.Text = "联系电话不能为空";
                return;
            }

            if (!Regex.IsMatch(txtTel.Text, tel))
            {
                lblLinkTelStar.Visible = true;
                lblLinkTelHint.Visible = true;
                lblLinkTelHint.Text = "联系电话格式不正确";
            }
            else
            {
                lblLinkTelStar.Visible = false;
                lblLinkTelHint.Visible = false;


            }
        }
        /// <summary>
        /// 验证邮箱输入的合法性
        /// </summary>
        private void txtMail_Leave(object sender, EventArgs e)
        {
            // Mirrors the email rules of CheckApplyInfo, and hides the star and hint when the
            // address matches.
            if (txtMail.Text.Trim() == "")
            {
                lblMailStar.Visible = true;
                lblMailHint.Visible = true;
                lblMailHint.Text = "邮箱不能为空";
                return;
            }

            if (!Regex.IsMatch(txtMail.Text, mail))
            {
                lblMailStar.Visible = true;
                lblMailHint.Visible = true;
                lblMailHint.Text = "邮箱格式不正确";
            }
            else
            {
                lblMailStar.Visible = false;
                lblMailHint.Visible = false;


            }
        }
        /// <summary>
        /// 验证身份证输入的合法性
        /// </summary>
        private void txtID_Leave(object sender, EventArgs e)
        {
            // Mirrors the ID rules of CheckApplyInfo: 15 digits, 18 digits, or 17 digits plus X
            // pass and hide the hint.
            if (txtID.Text.Trim() == "")
            {
                lblIDStar.Visible = true;
                lblIDHint.Visible = true;
                lblIDHint.Text = "身份证号不能为空";
                return;
            }
            if (!Regex.IsMatch(txtID.Text, id))
            {
                lblIDStar.Visible = true;
                lblIDHint.Visible = true;
                lblIDHint.Text = "身份证格式不正确";
            }
            else
            {
                lblIDStar.Visible = false;
                lblIDHint.Visible = false;


            }

        }
        #endregion
        #region 操作键盘切换输入框

        /// <summary>
        /// Enter moves focus along the chain contact, phone, email, ID, post code, address, and
        /// finally the apply button.
        /// </summary>
        private void txtlink_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtTel.Focus();
            }
        }

        private void txtTel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtMail.Focus();

            }
        }

        private void txtMail_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtID.Focus();

            }
        }

        private void txtID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtZipCode.Focus();

            }
        }

        private void txtAddress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnApply.Select();

            }
        }
        #endregion


        #region 选择全部包并修改UI状态
        /// <summary>
        /// 选择全部标段
        /// </summary>
        private void cbSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            // Copies the select-all state to each enabled pack box, then adds or removes that
            // pack's code and stage ID. Each box's handler is detached while it is set, so
            // cbPackInfo_CheckedChanged does not write back into select-all. Here a stage ID is
            // removed even if another pack shares it; GetPackList restores it before submission.
            foreach (CtrlPackInfo item in this.pnlPackList.Controls)
            {
                if (item.cbPackInfo.Enabled)
                {
                    item.cbPackInfo.CheckedChanged -= cbPackInfo_CheckedChanged;

                    item.cbPackInfo.Checked = this.cbSelectAll.Checked;

                    item.cbPackInfo.CheckedChanged += cbPackInfo_CheckedChanged;

                    PackBaseInfo p = item.cbPackInfo.Tag as PackBaseInfo;
                    string code = p.PackCode;
                    string stageId = p.StageId;
                    if (item.cbPackInfo.Checked)
                    {
                        if (!_packCodeList.Contains(code))
                        {
                            _packCodeList.Add(code);
                        }
                        if (!_packStageIdList.Contains(stageId))
                        {
                            _packStageIdList.Add(stageId);
                        }
                    }
                    else
                    {
                        if (_packCodeList.Contains(code))
                        {
                            _packCodeList.Remove(code);
                        }
                        if (_packStageIdList.Contains(stageId))
                        {
                            _packStageIdList.Remove(stageId);
                        }
                    }

                }
            }
        }
        #endregion





        private void lblApplyStatus_MouseEnter(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 选择附件
        /// </summary>
        private void lblAttachment_Click(object sender, EventArgs e)
        {
            // Adds one picked file as a pending upload. Files without an extension are refused,
            // and a path already in _attachementList is reported rather than added twice. The
            // control's delete event is wired so that removing it updates the list.
            OpenFileDialog ofd = new OpenFileDialog();
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                string path = ofd.FileName;
                FileInfo f = new FileInfo(path);
                string extension = f.Extension;
                if (string.IsNullOrEmpty(extension))
                {
                    FrmMessage.ShowModal("不支持添加没有格式的文件！");
                    return;
                }
                string fileName = f.FullName;
                //重复文件上传验证   
                if (!_attachementList.Contains(fileName))
                {
                    CtrlAttachmentUp ctrl = new CtrlAttachmentUp(fileName);
                    ctrl.delAttachmentEvent += ctrl_delAttachmentEvent;
                    flowAttachment.Controls.Add(ctrl);
                    _attachementList.Add(fileName);
                }
                else
                {
                    FrmMessage.Show("该附件已添加！");
                }
            }
        }
        /// <summary>
        /// 附件控件点击“删除”按钮时触发的事件
        /// ctrlAttachmentDown/ctrlAttachmentUp
        /// </summary>
        void ctrl_delAttachmentEvent(object sender, EventArgs e)
        {
            // Handles delete from both kinds of attachment control. A string Tag is a local path
            // and is dropped from the upload list. An AttachmentFile Tag is a server file, and its
            // ID is also dropped from _historyAttenchmentIdList so it is no longer sent with the
            // application. In both cases the control is removed from the panel.
            Control ctrl = null;
            if (sender is CtrlAttachmentUp)
            {
                ctrl = sender as CtrlAttachmentUp;
            }
            else if (sender is CtrlAttachmentDown)
            {
                ctrl = sender as CtrlAttachmentDown;
            }

            if (ctrl != null)
            {
                if (ctrl.Tag is string)
                {
                    var filePath = ctrl.Tag as string;
                    if (_attachementList.Contains(filePath)) _attachementList.Remove(filePath);
                }
                if (ctrl.Tag is AttachmentFile)
                {
                    var attachmentFile = ctrl.Tag as AttachmentFile;
                    var filePath = attachmentFile.FullFileName;
                    if (_attachementList.Contains(filePath)) _attachementList.Remove(filePath);

                    var attachmentId = attachmentFile.FileId;
                    if (_historyAttenchmentIdList.Contains(attachmentFile.FileId))
                    {
                        _historyAttenchmentIdList.Remove(attachmentFile.FileId);
                    }
                }

                flowAttachment.Controls.Remove(ctrl);
            }
        }

        /// <summary>
        /// 初始化报名列表
        /// </summary>
        private void InitionGridApplyInfo(List<ApplyInfo> applyList)
        {
            // Fills the status list in two passes. The first decides whether any application is
            // rejected ("02"), stopping at the first one. The second adds each application with a
            // 1-based sequence number and, when none is rejected, collapses the audit-opinion
            // column to zero width. For example, three approved or pending applications appear as
            // rows 1, 2 and 3 with no opinion column.
            olvApplyInfo.ClearObjects();
            bool iDisPlayAuditOpinionColumn = false;
            foreach (var item in applyList)
            {
                ApplyInfo applyInfo = item;
                ApplyDetailInfo applyDetailInfo = new ApplyDetailInfo();
                applyDetailInfo.CopyValue(applyInfo, _bulletinInfo);
                if (applyDetailInfo.AuditStatus == "02")
                {
                    iDisPlayAuditOpinionColumn = true;
                    break;
                }
                else
                    iDisPlayAuditOpinionColumn = false;
            }
            int idx = 0;
            foreach (var item in applyList)
            {
                ApplyInfo applyInfo = item;
                idx++;
                ApplyDetailInfo applyDetailInfo = new ApplyDetailInfo();

                applyDetailInfo.CopyValue(applyInfo, _bulletinInfo);
                applyDetailInfo.Xh = idx.ToString();
                if (!iDisPlayAuditOpinionColumn)
                {
                    olvAuditOpinion.MaximumWidth = 0;
                    olvAuditOpinion.MinimumWidth = 0;
                    olvApplyTime.FillsFreeSpace = true;
                }

                this.olvApplyInfo.AddObject(applyDetailInfo);
            }
        }

        /// <summary>
        /// 组织机构邮编输入框事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtZipCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the post code box moves focus to the address box.
            if (e.KeyCode == Keys.Return)
            {
                txtAddress.Focus();

            }
        }

        /// <summary>
        /// 控制报名情况显现/隐藏
        /// </summary>
        private void olvApplyInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shows the selected application read-only. Reselecting the row already shown returns
            // early. Otherwise the fields and attachment controls are rebuilt from the row, and
            // the attachments are created without a delete handler. Errors are logged, leaving the
            // view as far as it got.
            string d = this.olvApplyInfo.SelectedIndex.ToString();
            if ((sender as FastObjectListView).SelectedItem == null)
                return;
            ApplyDetailInfo obj = (ApplyDetailInfo)(sender as FastObjectListView).SelectedItem.RowObject;
            if (_currrentObj == obj) return;
            _currrentObj = obj;
            UpdateTxtBox(false);
            try
            {
                lblPackCurrent.Text = "当前" + _packCallName + "：" + obj.PackName;
                this.txtlink.Text = obj.Linker;
                this.txtTel.Text = obj.LinkTel;
                this.txtZipCode.Text = obj.ZipCode;
                this.txtMail.Text = obj.Email;
                this.txtID.Text = obj.IDcard;
                this.txtAddress.Text = obj.Address;
                _attachementList.Clear();
                flowAttachment.Controls.Clear();
                //附件内容显现
                if (obj.AttachmentFileList != null && obj.AttachmentFileList.Count > 0)
                {
                    foreach (AttachmentFile item in obj.AttachmentFileList)
                    {
                        CtrlAttachmentDown ctrl = new CtrlAttachmentDown(item, obj, false);
                        flowAttachment.Controls.Add(ctrl);
                    }
                }

            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog("获取报名信息失败", ex);
                return;
            }

        }
        #region "接受协议"

        /// <summary>
        /// Opens the sign-up notice as a modal dialog and disposes of it afterwards.
        /// </summary>
        private void lblAcceptAgreement_Click(object sender, EventArgs e)
        {
            using (FrmNotice frm = new FrmNotice())
            {
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Ticking the box enables the apply button and also opens the notice dialog; unticking
        /// disables the button and greys it.
        /// </summary>
        private void cbAcceptAgreement_CheckedChanged(object sender, EventArgs e)
        {
            if (cbAcceptAgreement.Checked)
            {
                btnApply.BackColor = Color.FromArgb(0, 137, 229);
                btnApply.Enabled = true;
                lblAcceptAgreement_Click(null, null);
            }
            else
            {
                btnApply.Enabled = false;
                btnApply.BackColor = Color.DarkGray;
            }
        }
        #endregion
        /// <summary>
        /// Shows the first application's audit opinion as a tooltip; an empty opinion sets no
        /// tooltip. The label is made visible only in no-pack mode after a rejection, when that
        /// list has an entry.
        /// </summary>
        private void lblAuditOption_MouseEnter(object sender, EventArgs e)
        {
            string auditOpinion = _applyInfoList[0].AuditOpinion;
            if (!string.IsNullOrEmpty(auditOpinion))
            {
                toolTip1.SetToolTip(sender as Control, auditOpinion);
            }
        }

        /// <summary>
        /// Hides the audit-opinion context menu when the pointer leaves the label.
        /// </summary>
        private void lblAuditOption_MouseLeave(object sender, EventArgs e)
        {
            cmsAuditOption.Visible = false;
        }

        /// <summary>
        /// Clicking does the same as hovering: it sets the first application's opinion as the
        /// tooltip.
        /// </summary>
        private void lblAuditOption_Click(object sender, EventArgs e)
        {
            string auditOpinion = _applyInfoList[0].AuditOpinion;
            if (!string.IsNullOrEmpty(auditOpinion))
            {
                toolTip1.SetToolTip(sender as Control, auditOpinion);
            }
        }

        /// <summary>
        /// Placeholder shown in the pickup-code box, matching the initial text set in
        /// InitializeComponent. btnApply_Click and the worker thread both treat a box holding
        /// exactly this text as having no code.
        /// </summary>
        string defaultWord = "在此录入领取码";



        //输入框离开
        private void txtCAApplyCode_Leave(object sender, EventArgs e)
        {
            // Leaving the box empty restores the grey placeholder, and any other text turns black.
            if (txtCAApplyCode.Text.Trim().Length == 0 || txtCAApplyCode.Text == defaultWord)
            {
                txtCAApplyCode.Text = defaultWord;
                txtCAApplyCode.ForeColor = Color.Silver;
            }
            else
            {
                txtCAApplyCode.ForeColor = Color.Black;
            }
        }
        //输入框鼠标按下
        private void txtCAApplyCode_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicking clears the placeholder so the user types into an empty box.
            if (txtCAApplyCode.Text == defaultWord)
            {
                txtCAApplyCode.Text = "";
            }
            txtCAApplyCode.ForeColor = Color.Black;
        }

        private void txtCAApplyCode_TextChanged(object sender, EventArgs e)
        {

        }


        //立即办理
        private void lblApplyCA_Click(object sender, EventArgs e)
        {
            // Opens the CA registration URL with the system's default handler. It uses the
            // configured CA register URL when set, and the selected service URL otherwise.
            string url = "";
            string urlComm = SettingConfig.SystemConfigManager().GetCARegister();
            LogHelper.WriteLog("获取CA立即注册URL");
            if (!string.IsNullOrEmpty(urlComm))
            {
                url = urlComm;
                LogHelper.WriteLog("CA立即注册URL:" + url);
            }
            else//没有配置文件，为了原有逻辑不变
            {
                url = ServicesConfig.ServicesConfigManager().GetSelectedServiceUrl();
            }
            System.Diagnostics.Process.Start(url);
        }

        private void lblShowVirAccount_Click(object sender, EventArgs e)
        {
            // Gathers the packs of every application into one list for the virtual-account dialog,
            // which is shown modally over this form.
            List<PackBaseInfo> lstPackInfo = new List<PackBaseInfo>();
            foreach (var item in _applyInfoList)
            {
                if (item.PackInfoList != null && item.PackInfoList.Count > 0)
                {
                    lstPackInfo.AddRange(item.PackInfoList);
                }
            }
            using (FrmShowVirAccountList frm = new FrmShowVirAccountList(lstPackInfo))
            {
                frm.ShowDialog(this);
            }
        }

        private void olvApplyInfo_CellOver(object sender, ObjectListViewEx.CellOverEventArgs e)
        {
            // Column index 6 is the operate column, the seventh display column. The hand cursor
            // marks rows that can still be edited, meaning rows that are not approved.
            if (e != null && e.Column != null)
            {
                if (e.Column.Index == 6)
                {
                    ApplyDetailInfo obj = e.Item.RowObject as ApplyDetailInfo;
                    if (obj.AuditStatus != "01")
                    {
                        (sender as ObjectListView).Cursor = Cursors.Hand;
                    }
                    else
                    {
                        (sender as ObjectListView).Cursor = Cursors.Arrow;
                    }
                }
                else
                {
                    (sender as ObjectListView).Cursor = Cursors.Arrow;
                }
            }
        }
        private void olvApplyInfo_CellClick(object sender, ObjectListViewEx.CellClickEventArgs e)
        {
            // Clicking the operate cell picks the row for "Update": it becomes _ApplyDetailInfo,
            // and the current-pack caption is set. Unless the row is approved, the inputs are
            // enabled and its attachments are loaded as deletable, with their IDs kept for
            // resubmission. Approved rows only update the caption.
            if (e != null && e.Column != null)
            {
                if (e.Column.Index == 6)
                {
                    ApplyDetailInfo obj = e.Item.RowObject as ApplyDetailInfo;
                    lblPackCurrent.Text = "当前" + _packCallName + "：" + obj.PackName;
                    this._ApplyDetailInfo = obj;
                    if (obj.AuditStatus != "01")
                    {
                        UpdateTxtBox(true);
                        lblPackCurrent.Visible = true;
                        _attachementList.Clear();
                        flowAttachment.Controls.Clear();
                        _historyAttenchmentIdList.Clear();

                        #region 修改附件
                        if (_ApplyDetailInfo.AttachmentFileList != null && _ApplyDetailInfo.AttachmentFileList.Count > 0)
                        {
                            CtrlAttachmentDown ctrl;
                            foreach (AttachmentFile item in _ApplyDetailInfo.AttachmentFileList)
                            {

                                ctrl = new CtrlAttachmentDown(item, _ApplyDetailInfo, true);
                                ctrl.delAttachmentEvent += ctrl_delAttachmentEvent;
                                flowAttachment.Controls.Add(ctrl);
                                _historyAttenchmentIdList.Add(item.FileId);
                            }
                        }
                        #endregion
                    }
                }
            }
        }
    }
}
