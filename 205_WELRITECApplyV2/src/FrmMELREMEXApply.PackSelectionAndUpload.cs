/*
 * Drives the pack-selection and submission half of the registration form. InitiaPackInfoUI builds
 * one CtrlPackInfo checkbox per pack that still needs registering, and fills the contact boxes and
 * history attachments from earlier registrations; FrmApply_Load may show FrmPrompt for combo
 * registrations. btnApply_Click runs GetPackList to sync _packCodeList and _packStageIdList with
 * the checkboxes, validates input, optionally checks a CA certificate, asks for confirmation and
 * then starts a worker thread. That thread checks any CA authorization code, zips and uploads
 * _attachementList with progress events, and then moves on to the combo-file thread or
 * SubmitResult. The worker reaches controls only through Invoke, and SetDoingOrDidUI(true)
 * re-enables the form on each failure path.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WELRITEC.ApplyV2.Controls;
using WELRITEC.ApplyV2.Model;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.User;
using WELRITEC.BiddingInfoService.Model;
using Comm.Library;
using System.IO;
using Comm.Library.Zip;
using System.Threading;
using Comm.Controls;
using System.Text.RegularExpressions;
using WELRITEC.ApplyService.Model;
using WELRITEC.ApplyService;
using CA.Helper;
using WELRITEC.ProjectService;
using WELRITEC.ProjectService.Model;
using WELRITEC.FrmMessageBox;


namespace WELRITEC.ApplyV2
{
    /// <summary>
    /// 报名窗体类
    /// </summary>
    public partial class FrmMELREMEXApply : FrmTemplate
    {
        #region 初始化UI

        /// <summary>
        /// Builds the pack list from _bulletinInfo.PackInfoList minus packs held by status "01"
        /// registrations, then skips any pack listed by a status "00" or "02" registration, so only
        /// the remaining packs get a checkbox. Contact boxes are then filled from earlier
        /// registrations, or from LoadApplyUser when there are none. Status "01" entries copy their
        /// non-empty values without stopping, so a later "00"/"02" entry overrides them, loads its
        /// attachments and ends the loop.
        /// </summary>
        private void InitiaPackInfoUI()
        {
            cbSelectAll.Checked = false;
            pnlPackList.Visible = true;
            if (!isComboApply)
            {
                // The form shrinks by panel2's height only when isComboApply is false.
                this.Height -= panel2.Height;
            }
            // A separate list is built so removals below leave _bulletinInfo.PackInfoList itself
            // unchanged; the PackBaseInfo objects in it are the same references.
            List<PackBaseInfo> packList = new List<PackBaseInfo>();
            foreach (PackBaseInfo item in _bulletinInfo.PackInfoList)
            {
                PackBaseInfo pp = item;
                packList.Add(pp);
            }

            if (_bulletinInfo != null && packList.Count > 0)
            {
                // Pack controls from any earlier build are removed before rebuilding.
                pnlPackList.Controls.Clear();
               
                // Collects status "00" and "02" registrations; their packs are hidden from the
                // checkbox list below but, unlike status "01" packs, stay in _packInfoList.
                List<ApplyInfo> listApplyInfoUpdate = new List<ApplyInfo>();

                if (_applyInfoList != null)
                {
                    foreach (var ai in _applyInfoList)
                    {
                        ApplyInfo applyInfo = ai;
                        if (applyInfo.AuditStatus == "01")
                        {
                            //如果是审核通过，标段种移除报名的标段
                            if (applyInfo.PackInfoList != null && applyInfo.PackInfoList.Count > 0)
                            {
                                foreach (var pb in applyInfo.PackInfoList)
                                {
                                    PackBaseInfo pbInfo = pb;
                                    // Packs are matched by PackCode only.
                                    for (int j = 0; j < packList.Count; j++)
                                    {
                                        PackBaseInfo p = packList[j];
                                        if (p.PackCode == pbInfo.PackCode)
                                            packList.Remove(p);
                                    }
                                }
                            }
                        }
                        else if (applyInfo.AuditStatus == "00" ||
                                  applyInfo.AuditStatus == "02")
                        {
                            listApplyInfoUpdate.Add(applyInfo);
                        }
                    }
                }
                // _packInfoList reflects only the "01" filtering, so its count can be larger than
                // the number of checkboxes created below.
                _packInfoList = packList;
                // isSelectAll stays true only if every created checkbox starts checked; when no
                // checkbox is created it also stays true.
                bool isSelectAll = true;
                // isbreak carries a match out of the nested loops to the pack loop and is reset
                // before continue, so the next pack starts clear.
                bool isbreak = false;
                foreach (var item in packList)
                {
                    PackBaseInfo tag = item;
                    #region 根据报名中的信息，移除已经报名的标段
                    //若是已经报名的标段，在标段信息中移除该标段
                    if (listApplyInfoUpdate != null)
                    {
                        // A pack is skipped when any "00"/"02" registration lists the same
                        // PackCode.
                        foreach (var ai in listApplyInfoUpdate)
                        {
                            foreach (var pp in ai.PackInfoList)
                            {
                                if (pp.PackCode == tag.PackCode)
                                {
                                    isbreak = true;
                                    break;
                                }
                            }
                            if (isbreak)
                            {
                                break;
                            }
                        }
                        if (isbreak)
                        {
                            isbreak = false;
                            continue;
                        }
                    }
                    #endregion

                   
                    // Each pack control gets a fresh, empty ApplyInfo because these packs have no
                    // registration yet.
                    var applyInfomodel = new ApplyInfo();
                    //标段信息
                    var ctrlPackInfo = new CtrlPackInfo(_bulletinInfo, tag, applyInfomodel);
                    //绑定标段信息的点击事件
                    ctrlPackInfo.cbPackInfo.CheckedChanged += cbPackInfo_CheckedChanged;
                    // CtrlPackInfo may build the checkbox already checked; a single unchecked one
                    // clears isSelectAll.
                    if (!ctrlPackInfo.cbPackInfo.Checked)
                    {
                        isSelectAll = false;
                    }
                    pnlPackList.Controls.Add(ctrlPackInfo);
                    pnlPackList.Visible = true;

                    
                    pnlPackInfo.Visible = true;

                }
                // The handler is detached while Checked is set, so cbSelectAll_CheckedChanged does
                // not run for this programmatic change.
                cbSelectAll.CheckedChanged -= cbSelectAll_CheckedChanged;
                cbSelectAll.Checked = isSelectAll;
                cbSelectAll.CheckedChanged += cbSelectAll_CheckedChanged;
                // The count label shows only when more than three packs remain in _packInfoList,
                // and it reports the controls actually added; e.g. 5 packs left after "01"
                // filtering, with 1 held by a "00" registration, shows 4.
                if (_packInfoList.Count > 3)
                {
                    lblPackCount.Visible = true;
                    lblPackCount.Text = "（未报名" + pnlPackList.Controls.Count + _packCallName + "）";
                }
                else
                {
                    lblPackCount.Visible = false;
                }

                // The link to view registrations and its grid are set up only when earlier
                // registrations exist.
                if (_applyInfoList != null && _applyInfoList.Count > 0){
                    lblShowApplyInfo.Visible = true;
                    InitionGridApplyInfo(_applyInfoList);

                }else{
                    lblShowApplyInfo.Visible = false;
                }
            }

            // Only non-empty values overwrite the text boxes, so a blank field in a registration
            // keeps whatever the box already holds.
            if (_applyInfoList != null && _applyInfoList.Count > 0)
            {
                foreach(var jj in _applyInfoList)
                {
                    ApplyInfo applyInfo = jj;
                    if (applyInfo.AuditStatus == "00" || applyInfo.AuditStatus == "02")
                    {
                        if (!String.IsNullOrEmpty(applyInfo.Address))
                        {
                            txtAddress.Text = applyInfo.Address;
                        }
                        if (!String.IsNullOrEmpty(applyInfo.Telephone)) {
                            txtTelephone.Text = applyInfo.Telephone;
                        }
                        if (!String.IsNullOrEmpty(applyInfo.Linker))
                        {
                            txtlink.Text = applyInfo.Linker;
                        }
                        if (!String.IsNullOrEmpty(applyInfo.Email))
                        {
                            txtMail.Text = applyInfo.Email;
                        }
                        if (!String.IsNullOrEmpty(applyInfo.LinkTel))
                        {
                            txtTel.Text = applyInfo.LinkTel;
                        }
                        if (!String.IsNullOrEmpty(applyInfo.IDcard))
                        {
                            txtID.Text = applyInfo.IDcard;
                        }
                        //报名附件 
                        ApplyDetailInfo applyInfoDetail = new ApplyDetailInfo();
                        // The detail is copied from the registration applyInfo whose attachments are
                        // shown below.
                        applyInfoDetail.CopyValue(applyInfo, _bulletinInfo);

                        // The attachment panel and both history id lists are cleared before
                        // refilling, so only this registration's files are listed.
                        flowAttachment.Controls.Clear();
                        _historyAttenchmentIdList.Clear();
                        _historyComboAttenchmentIdList.Clear();
                        //历史附件
                        if (applyInfo.AttachmentFileList != null && applyInfo.AttachmentFileList.Count > 0)
                        {
                            foreach (var file in applyInfo.AttachmentFileList)
                            {
                                AttachmentFile f = file;
                                var ctrl = new CtrlAttachmentDown(f, applyInfoDetail, true);
                                //绑定删除该附件事件
                                ctrl.delAttachmentEvent += ctrl_delAttachmentEvent;
                                flowAttachment.Controls.Add(ctrl);
                                // The FileId of each shown history attachment is recorded in
                                // _historyAttenchmentIdList.
                                _historyAttenchmentIdList.Add(f.FileId);
                            }
                        }

                        //联合体历史附件
                        if (applyInfo.comboFileList != null && applyInfo.comboFileList.Count > 0)
                        {
                            foreach (var file in applyInfo.comboFileList)
                            {
                                AttachmentFile f = file;
                                var ctrl = new CtrlAttachmentDown(f, applyInfoDetail, true);
                                //绑定删除该附件事件
                                ctrl.delAttachmentEvent += ctrl_delComboAttachmentEvent;
                                // Combo agreement files go to their own panel and id list, and are
                                // bound to a separate delete handler.
                                flowLayoutPanelComboFile.Controls.Add(ctrl);
                                _historyComboAttenchmentIdList.Add(f.FileId);
                            }
                        }
                        // Only the first "00" or "02" registration is loaded; the loop stops here.
                        break;
                    }
                    else if (applyInfo.AuditStatus == "01")
                    {
                        // A status "01" registration copies its non-empty contact values but loads
                        // no attachments and does not end the loop.
                        if (!String.IsNullOrEmpty(applyInfo.Address))
                        {
                            txtAddress.Text = applyInfo.Address;
                        }

                        if (!String.IsNullOrEmpty(applyInfo.Telephone))
                        {
                            txtTelephone.Text = applyInfo.Telephone;
                        }
                        if (!String.IsNullOrEmpty(applyInfo.Linker))
                        {
                            txtlink.Text = applyInfo.Linker;
                        }
                        if (!String.IsNullOrEmpty(applyInfo.Email))
                        {
                            txtMail.Text = applyInfo.Email;
                        }
                        if (!String.IsNullOrEmpty(applyInfo.LinkTel))
                        {
                            txtTel.Text = applyInfo.LinkTel;
                        }
                        if (!String.IsNullOrEmpty(applyInfo.IDcard))
                        {
                            txtID.Text = applyInfo.IDcard;
                        }
                    }

                }
            }
            else
            {
                // With no earlier registration, the contact fields come from LoadApplyUser
                // instead.
                LoadApplyUser();
            }

            // When CheckIsAllPacksApplyed reports every pack registered, the inputs are locked,
            // Cancel replaces Close and the form switches straight to the registration view; the
            // switch link is then hidden, so that view stays shown.
            if (CheckIsAllPacksApplyed())
            {
                SetCanApplyControlsStatus(false);
                this.cbSelectAll.Checked = true;
                btnCancel.Visible = true;
                btnClose.Visible = false;
                ChangeApplyStatusForm();
                lblShowApplyInfo.Visible = false; 
            }
        }
        #endregion

        /// <summary>
        /// Acts only for combo registration with earlier registrations. It collects those with
        /// ComboApplyType "02" and shows FrmPrompt. If the bulletin has no packs, or these
        /// registrations equal the bulletin's pack count, the prompt gets a null list and the form
        /// closes after it; e.g. 3 packs with 3 such registrations closes the form, 3 packs with 2
        /// keeps it open and passes the 2 to the prompt.
        /// </summary>
        private void FrmApply_Load(object sender, EventArgs e)
        {
            if (_applyInfoList == null || _applyInfoList.Count == 0) return;
            List<ApplyInfo> conApplyInfoList = null;
             
            if (isComboApply)
            {
                // isContain is true exactly when conApplyInfoList ends up non-empty.
                bool isContain = false;
                conApplyInfoList = new List<ApplyInfo>();
                foreach (ApplyInfo jj in _applyInfoList)
                {
                    if (jj.ComboApplyType == "02")
                    {
                        conApplyInfoList.Add(jj);
                        isContain = true;
                    }
                }
                if (isContain)
                {
                    if (!_bulletinInfo.HasPack) {
                        FrmPrompt frm = new FrmPrompt(false, null);
                        frm.ShowDialog(this);
                        this.Close();
                    }
                    else if (conApplyInfoList.Count == _bulletinInfo.PackInfoList.Count)
                    {
                        FrmPrompt frm = new FrmPrompt(true, null);
                        frm.ShowDialog(this);
                        this.Close();
                    }
                    else
                    {
                        FrmPrompt frm = new FrmPrompt(true,conApplyInfoList);
                        frm.ShowDialog(this);
                    }
                }
            }
        }


        #region 查看报名情况
        /// <summary>
        /// Toggles between the entry view and the registration view, then moves focus to
        /// pnlProjectName.
        /// </summary>
        private void lblShowApplyInfo_Click(object sender, EventArgs e)
        {
            ChangeApplyStatusForm();
            this.pnlProjectName.Focus();
        }

        /// <summary>
        /// The label text doubles as the mode flag: "查看报名情况" means the entry view is showing, and
        /// "返回报名" means the registration view is. Entering the registration view disables the
        /// inputs, selects the first grid row, moves olvApplyInfo into panel4 and tags btnApply
        /// "Update", which lets btnApply_Click skip the pack check. Returning tags it "Submit" and
        /// resets the current object, selection and attachment state.
        /// </summary>
        private void ChangeApplyStatusForm()
        {
            if (lblShowApplyInfo.Text == "查看报名情况")
            {
                UpdateTxtBox(false);
                lblShowApplyInfo.Text = "返回报名";
                pnlPackInfo.Visible = false;
                panelApplyInfo.Visible = true;
                olvApplyInfo.SelectedIndex = 0;
                panel4.Controls.Add(olvApplyInfo);
                panelApplyDetail.Visible = false;
                pnlMain.Dock = DockStyle.Fill;
                btnApply.Tag = "Update";
            }
            else
            {
                UpdateTxtBox(true);
                lblShowApplyInfo.Text = "查看报名情况";
                pnlPackInfo.Visible = true;
                // Returning clears every attachment list, including _attachementList of newly
                // added files, so files picked before switching views must be added again.
                _currrentObj = null;
                olvApplyInfo.SelectedIndex = -1;
                flowAttachment.Controls.Clear();
                _attachementList.Clear();
                _historyAttenchmentIdList.Clear();
                _historyComboAttenchmentIdList.Clear();
                flowLayoutPanelCombo.Controls.Clear();
                flowLayoutPanelComboFile.Controls.Clear();
                _ComboattachementList.Clear();
                _orgCodeList.Clear();
                btnApply.Tag = "Submit";
            }
        }

        //设置报名信息输入控件是否可编辑
        private void UpdateTxtBox(bool isEnable)
        {
            // lblPackCurrent shows only in read-only mode, while the required-field stars show
            // only when editing.
            lblPackCurrent.Visible = !isEnable;
            lblIDStar.Visible = isEnable;
            lblLinkStart.Visible = isEnable;
            lblLinkTelStar.Visible = isEnable;
            lblMailStar.Visible = isEnable;
            lblTelephoneStar.Visible = isEnable;
            txtlink.Enabled = isEnable;
            txtID.Enabled = isEnable;
            txtAddress.Enabled = isEnable;
            txtMail.Enabled = isEnable;
            txtTelephone.Enabled = isEnable;
            txtTel.Enabled = isEnable;
            cbAcceptAgreement.Enabled = isEnable;
            panelEx3.Enabled = isEnable;
            txtCAApplyCode.Enabled = isEnable;
            // The agreement box is unchecked on every call, so it must be ticked again after each
            // switch.
            cbAcceptAgreement.Checked = false;
            panelEx5.Enabled = isEnable;
            // panelEx7 stays disabled while radioBtnComboNo is checked, whatever isEnable is.
            if (radioBtnComboNo.Checked)
            {
                panelEx7.Enabled = false;
            }
            else
            {
                panelEx7.Enabled = isEnable;
            }
            txtCAApplyCode.Enabled = isEnable;
        }
        #endregion

        #region
        //判断是否选中任一标段的事件
        private bool CheckPackCheched()
        {
            // Returns true at the first checkbox that is both enabled and checked; disabled
            // checkboxes never count, and an empty panel gives false. The foreach casts each
            // control, so pnlPackList must hold only CtrlPackInfo controls or an
            // InvalidCastException is thrown.
            foreach (CtrlPackInfo ctrl in pnlPackList.Controls)
            {
                if (ctrl.cbPackInfo.Enabled && ctrl.cbPackInfo.Checked)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region 选择标段
        /// <summary>
        /// Keeps cbSelectAll in step with the pack checkboxes. Unchecking a pack clears select-all
        /// with its handler detached, so cbSelectAll_CheckedChanged does not run; checking one sets
        /// select-all to whether every pack is now checked, and here the handler is attached. The
        /// checked pack's PackCode and StageId are then added without duplicates.
        /// </summary>
        private void cbPackInfo_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is CheckBox)
            {
                var cb = sender as CheckBox;
                if (!cb.Checked)
                {
                    cbSelectAll.CheckedChanged -= cbSelectAll_CheckedChanged;
                    cbSelectAll.Checked = false;
                    cbSelectAll.CheckedChanged += cbSelectAll_CheckedChanged;
                }
                else
                {
                    bool cbAll = true;
                    foreach (CtrlPackInfo ctrl in pnlPackList.Controls)
                    {
                        if (!ctrl.cbPackInfo.Checked)
                        {
                            cbAll = false;
                            break;
                        }
                    }
                    cbSelectAll.Checked = cbAll;
                    // The pack model travels in the checkbox Tag.
                    PackBaseInfo model = cb.Tag as PackBaseInfo;
                    String packCode = model.PackCode;
                    String stageId = model.StageId;
                    if (cb.Checked)
                    {
                        if (!_packCodeList.Contains(packCode))
                        {
                            _packCodeList.Add(packCode);
                        }
                        if (!_packStageIdList.Contains(stageId))
                        {
                            _packStageIdList.Add(stageId);
                        }
                    }
                    else
                    {
                        if (_packCodeList.Contains(packCode))
                        {
                            _packCodeList.Remove(packCode);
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

        #region 提交

        /// <summary>
        /// Closes the form without submitting.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs its checks in order and stops at the first failure with a message: a pack must be
        /// chosen (only for bulletins with packs in Submit mode), contact fields must pass
        /// CheckApplyInfo, attachments must exist if the config requires them, combo members and
        /// agreement scans must exist when combo is chosen, and the CA certificate is checked when
        /// the bulletin requires CA and no authorization code was typed. After a Yes confirmation
        /// the rest runs on a new thread.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            // GetPackList runs first so the checks below and the later submission see the current
            // checkbox state.
            GetPackList();
            if (_bulletinInfo.HasPack)
            {
                // In Update mode the registration view is showing, so no pack selection is
                // required.
                if (btnApply.Tag.ToString() != "Update")
                {
                    if (!CheckPackCheched())
                    {
                        FrmMessage.ShowModal("请选择要报名的" + _packCallName);
                        return;
                    }
                }
            }
            if (!CheckApplyInfo())
            {
                FrmMessage.ShowModal("请完善报名信息");
                return;
            }
            // Counts the controls in flowAttachment, which holds both history and newly added
            // attachments.
            if (SettingConfig.SystemConfigManager().GetApplyFileIsMust() && flowAttachment.Controls.Count == 0)
            {
                FrmMessage.ShowModal("请添加报名附件后再提交报名信息！");
                return;
            }
            if (isComboApply)
            {
                if (radioBtnComboYes.Checked)
                {
                    if (flowLayoutPanelCombo.Controls.Count < 1)
                    {
                        FrmMessage.ShowModal("请添加联合体");
                        return;
                    }
                    if (flowLayoutPanelComboFile.Controls.Count < 1)
                    {
                        FrmMessage.ShowModal("请添加联合体协议扫描件");
                        return;
                    }
                }
            }
            if (_bulletinInfo.IsMustApplyByCA)
            {
                //未填写CA授权码时需要验证CA证书
                if (txtCAApplyCode.Text.Trim().Length == 0 || txtCAApplyCode.Text.Trim() == defaultWord)
                {
                    // CA checks run only when GetAppSettingsIsBidValidateCA returns "true" in any
                    // letter case. Missing certificate, expiry result -1 and an empty signature
                    // all return without a message here.
                    try
                    {
                        String isValidateCA = SettingConfig.SystemConfigManager().GetAppSettingsIsBidValidateCA().ToLower();
                        if (isValidateCA == "true")
                        {
                            CAHelper caHelper = GetCAHelperInstance(true);
                            if (caHelper == null)
                            {
                                FrmMessage.ShowModal("初始化CA库失败，请安装CA或修复CA驱动！");
                                return;
                            }
                            if (String.IsNullOrEmpty(caHelper.GetCurrentCertID()))
                            {
                                return;
                            }
                            if (caHelper.CheckCertExpire() == -1)
                            {
                                return;
                            }
                            // A test signature over a fixed string must come back non-empty.
                            if (String.IsNullOrEmpty(caHelper.SignData("123")))
                            {
                                return;
                            }
                            String caOrgName = caHelper.GetOrgName();
                            String userOrgName = _userInfo.OrganizationName;
                            // Contains means the certificate's organization name only has to
                            // include the user's organization name, so a longer certificate name
                            // containing the user's passes.
                            if (!caOrgName.Contains(userOrgName))
                            {
                                FrmMessage.ShowModal("CA证书机构名称与当前用户机构名称不一致，无法完成报名！");
                                return;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception during CA checking is logged and shown, and it blocks
                        // submission.
                        LogHelper.WriteLog(ex.Message, ex);
                        FrmMessage.ShowModal("CA证书验证失败，无法完成报名！\r\n" + ex.Message);
                        return;
                    }
                }
            }
            // Answering anything but Yes leaves the form as it was.
            if (FrmMessage.Show("请您再次确认报名信息及附件无误，提交后不允许修改。是否已确认？", FrmMessageType.YesNo) != DialogResult.Yes)
            {
                return;
            }
            // From here on, the work runs in StartNewThreadUploadFileMethord, which touches
            // controls only through Invoke.
            Thread applyThread = new Thread(new ThreadStart(StartNewThreadUploadFileMethord));
            applyThread.Start();
        }

        /// <summary>
        /// 根据报名详情追加对象属性字段的值
        /// </summary>
        private void GetUpDateinfo(out String PackCodestr, out String stageIdStr)
        {
            // Copies trimmed contact fields into _ApplyDetailInfo and joins its packs' codes and
            // stage ids into comma-separated strings; e.g. packs A and B in stage S1 give "A,B"
            // and "S1,S1", since stage ids are not deduplicated. The trailing comma is cut with
            // Substring.
            PackCodestr = "";
            stageIdStr = "";
            _ApplyDetailInfo.Address = txtAddress.Text.Trim();
            _ApplyDetailInfo.Email = txtMail.Text.Trim();
            _ApplyDetailInfo.IDcard = txtID.Text.Trim();
            _ApplyDetailInfo.Linker = txtlink.Text.Trim();
            _ApplyDetailInfo.LinkTel = txtTel.Text.Trim();
            _ApplyDetailInfo.Telephone = txtTelephone.Text.Trim();

            StringBuilder sb = new StringBuilder();
            StringBuilder SBstageId = new StringBuilder();
            foreach (PackBaseInfo packInfo in _ApplyDetailInfo.PackInfoList)
            {
                sb.Append(packInfo.PackCode);
                sb.Append(",");
                SBstageId.Append(packInfo.StageId);
                SBstageId.Append(",");
            }
            PackCodestr = sb.ToString();
            // With an empty PackInfoList the length is 0, so Substring(0, -1) throws
            // ArgumentOutOfRangeException.
            PackCodestr = PackCodestr.Substring(0, PackCodestr.Length - 1);
            stageIdStr = SBstageId.ToString();
            stageIdStr = stageIdStr.Substring(0, stageIdStr.Length - 1);

        }
 
        #endregion

        #region 提交报名关于Ca认证部分

        //获取Ca对象实例
        public CAHelper GetCAHelperInstance(bool isShowForm)
        {
            // Creates a CAHelper for the CA id selected in ServicesConfig and returns null if its
            // COM object fails to initialize, which btnApply_Click reports as a CA library
            // failure. Before returning, the certificate id is fetched if none is held yet.
            CAHelper caHelper = null;
            if (caHelper == null)
            {
                caHelper = new CAHelper(ServicesConfig.ServicesConfigManager().GetSelectedCAId());
                if (!caHelper.CAComObjInitSuccess)
                {
                    return null;
                }
            }
            else
            {
                if (isShowForm || !caHelper.HasSelectCA())
                {
                    caHelper.InitCaObject(ServicesConfig.ServicesConfigManager().GetSelectedCAId());
                }
            }
            if (!caHelper.HasCertId()) caHelper.GetCertID();
            return caHelper;
        }
        #endregion

        #region 检验报名信息
        /// <summary>
        /// 检验报名信息
        /// </summary>
        /// <returns></returns>
        private bool CheckApplyInfo()
        {
            // Checks fields in a fixed order (contact, landline, mobile, email, ID) and stops at
            // the first problem, showing its hint, focusing the box and returning false. Emptiness
            // is tested on trimmed text, but the telephone, tel, mail and id patterns are matched
            // against the untrimmed text. Address is not checked.
            if (txtlink.Text.Trim() == "")
            {
                lblLinkStart.Visible = true;

                lblLinkHint.Visible = true;
                lblLinkHint.Text = "联系人不能为空";
                txtlink.Focus();
                return false;
            }
            else if (txtTelephone.Text.Trim() == "")
            {
                lblTelephoneStar.Visible = true;
                lblTelephoneHint.Visible = true;
                lblTelephoneHint.Text = "固定电话不能为空";
                txtTelephone.Focus();
                return false;
            }
            else if (!Regex.IsMatch(txtTelephone.Text, telephone))
            {
                lblTelephoneStar.Visible = true;
                lblTelephoneHint.Visible = true;
                lblTelephoneHint.Text = "固定电话格式不正确";
                txtTelephone.Focus();
                return false;
            }
            else if (txtTel.Text.Trim() == "")
            {
                lblLinkTelStar.Visible = true;
                lblLinkTelHint.Visible = true;
                lblLinkTelHint.Text = "手机号码不能为空";
                txtTel.Focus();
                return false;
            }
            else if (!Regex.IsMatch(txtTel.Text, tel))
            {
                lblLinkTelStar.Visible = true;
                lblLinkTelHint.Visible = true;
                lblLinkTelHint.Text = "手机号码格式不正确";
                txtTel.Focus();
                return false;
            }
            else if (txtMail.Text.Trim() == "")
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
            else if (txtID.Text.Trim() == "")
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
        #endregion

        #region 获取标段信息
        //获取标段信息
        private void GetPackList()
        {
            //重置已选择标段集合
            foreach (CtrlPackInfo ctrl in pnlPackList.Controls)
            {
                // Only enabled checkboxes are synced; packs with a disabled checkbox keep whatever
                // entry the lists already have.
                if (ctrl.cbPackInfo.Enabled)
                {
                    PackBaseInfo model = ctrl.cbPackInfo.Tag as PackBaseInfo;
                    String packCode = model.PackCode;
                    String stageId = model.StageId;
                    // Checked packs are added without duplicates; unchecked ones are removed.
                    if (ctrl.cbPackInfo.Checked)
                    {
                        if (!_packCodeList.Contains(packCode))
                        {
                            _packCodeList.Add(packCode);
                        }
                        if (!_packStageIdList.Contains(stageId))
                        {
                            _packStageIdList.Add(stageId);
                        }
                    }
                    else
                    {
                        if (_packCodeList.Contains(packCode))
                        {
                            _packCodeList.Remove(packCode);
                        }
                        // A stage id is dropped only when no other enabled, checked pack shares
                        // it; e.g. with P1 and P2 both in stage S1, unchecking P1 while P2 stays
                        // checked keeps S1 in _packStageIdList.
                        if (_packStageIdList.Contains(stageId) && !pnlPackList.Controls.OfType<CtrlPackInfo>().Any(c => c.cbPackInfo.Enabled && c.cbPackInfo.Checked && (c.cbPackInfo.Tag as PackBaseInfo).StageId == stageId))
                        {
                            _packStageIdList.Remove(stageId);
                        }
                    }
                }
            }
        }

        #endregion

        #region 线程相关
        //开启线程压缩并上传附件
        private void StartNewThreadUploadFileMethord()
        {
            // Runs on the worker thread started by btnApply_Click; the placeholder defaultWord
            // counts as no authorization code.
            String authCode = "";
            // Invoke blocks until the UI thread has read the text, so authCode is set before the
            // check below.
            Invoke(new MethodInvoker(() =>
            {
                authCode = txtCAApplyCode.Text;
            }));
            if (authCode.Trim() == defaultWord)
            {
                authCode = "";
            }
            //判断CA认证码是否为空
            if (!String.IsNullOrEmpty(authCode))
            {
                //验证CA认证码
                MethodInvoker method;
                // The failure handler picks its message by the agreement box: unchecked shows the
                // agreement prompt, checked shows the invalid-code message. Either way it hides
                // the upload panel and re-enables the form.
                MethodInvoker methodWithParameter = new MethodInvoker(() =>
                {
                    if (cbAcceptAgreement.Checked)
                        FrmMessage.ShowModal("CA授权码无效，请重新填写！");
                    else
                        FrmMessage.ShowModal("请同意《数字证书使用协议》!");
                    label4.Visible = false;
                    pnlUpload.Visible = false;
                    SetDoingOrDidUI(true);
                });
                // The code is checked on the worker thread, and any result other than "01" takes
                // the failure path and ends the thread.
                string result = _frmMainControl.CheckCAApplyAuthCodeValidity(_userInfo.LoginAccount, _userInfo.AccessToken, _userInfo.LoginAccountPassword, authCode);
                if (result != "01")
                {
                    method = methodWithParameter;
                    Invoke(method);
                    return;
                }
            }
            //方法名压缩并上传附件
            if (_attachementList != null && _attachementList.Count != 0)
            {
                // With new attachments, the progress panel is shown with the bar reset to 0, all
                // of _attachementList is zipped into one file and that file is uploaded.
                MethodInvoker changeStatus = null;
                 changeStatus = new MethodInvoker(() =>
                {
                    label4.Text = "正在上传附件，提交报名信息....";
                    label4.Refresh();
                    progressBarDownLoad.Value = 0;
                    pnlUpload.Visible = true;
                    pnlUpload.BringToFront();
                });

                Invoke(changeStatus);
                //压缩附件
                string tempPath = Path.GetTempPath();
                string tempFile = Path.Combine(tempPath, "applyAttachmentFile.zip");
                if (Directory.Exists(tempPath))
                {
                    try
                    {
                        // The zip has a fixed name in the temp folder, so a file left by an
                        // earlier attempt is deleted before ZipFiles writes a new one.
                        if (File.Exists(tempFile))
                        {
                            File.Delete(tempFile);
                        }
                        ZipFile zip = new ZipFile();
                        zip.ZipFiles(_attachementList, tempFile);
                        // A new _signUpRelationId is made for each attempt and sent with the
                        // upload; the "N" format gives 32 hex digits without hyphens.
                        _signUpRelationId = Guid.NewGuid().ToString("N");
                        uploadFile = _frmMainControl.UploadApplyAttachmentFile(tempFile, _userInfo.LoginAccount, _userInfo.AccessToken, _userInfo.LoginAccountPassword, _signUpRelationId, _bulletinInfo.TenderNo, _bulletinInfo.TenderNoNumber);
                        // Handlers are attached after UploadApplyAttachmentFile returns and before
                        // UploadFile is called.
                        uploadFile.FileTransferException += FileUpload_FileTransferException;
                        uploadFile.FileTranOver += FileUpload_FileTranOver;
                        uploadFile.ProgressChanged += uploadFile_ProgressChanged;
                        uploadFile.UploadFile();
                    }
                    catch (Exception ex)
                    {
                        // Zip or upload exceptions go to the same handler as transfer errors,
                        // which logs, shows the message and re-enables the form.
                        bool abort = false;
                        FileUpload_FileTransferException(this, ex, ref abort);
                    }
                }

            }
            else
            {
                // Without new attachments, combo registration still gets a fresh _signUpRelationId
                // and moves to the combo-file thread; otherwise SubmitResult runs directly on this
                // worker thread.
                if (isComboApply)
                {
                    _signUpRelationId = Guid.NewGuid().ToString("N");
                    Thread comboFileThread = new Thread(new ThreadStart(StartNewThreadUploadComboFileMethord));
                    comboFileThread.Start();
                }
                else
                {
                    SubmitResult();
                }
            }
        }
        /// <summary>
        /// Raised by the uploader; the percentage is truncated to an int and set on the progress
        /// bar through Invoke, e.g. 42.7 becomes 42. Exceptions, whether from the bar's range or
        /// from Invoke itself, are only logged, so the upload is not interrupted.
        /// </summary>
        private void uploadFile_ProgressChanged(object sender, double totalBytes, double transBytes, double progressPercentage,
                     double speed)
        {
            try
            {
                MethodInvoker method;
                method = new MethodInvoker(() =>
                {
                    try
                    {
                        progressBarDownLoad.Value = (Int32)progressPercentage;
                    }
                    catch (Exception e)
                    {
                        LogHelper.WriteLog(e.Message);
                    }
                });
                Invoke((MethodInvoker)method);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
            
            
        }
        /// <summary>
        /// true enables the inputs and buttons and gives btnApply its enabled color; false disables
        /// them and greys btnApply. Each failure path calls it with true so the user can retry.
        /// </summary>
        private void SetDoingOrDidUI(Boolean b)
        {
            panelEx3.Enabled = b;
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
            txtTelephone.Enabled = b;
            txtCAApplyCode.Enabled = b;
            cbAcceptAgreement.Enabled = b;
            flowAttachment.Enabled = b;
            lblAcceptAgreement.Enabled = b;
            panelEx5.Enabled = b;
            panelEx7.Enabled = b;
            flowLayoutPanelComboFile.Enabled = b;
        }

        //上传附件异常
        private void FileUpload_FileTransferException(object sender, Exception exception, ref Boolean abort)
        {
            // Logs, then on the UI thread hides the upload panel, re-enables the form and shows
            // the error. Invoke blocks until the message box is closed, so abort is set to true
            // only after that.
            LogHelper.WriteLog(exception.Message, exception);
            MethodInvoker method = new MethodInvoker(() =>
            {
                label4.Visible = false;
                pnlUpload.Visible = false;
                SetDoingOrDidUI(true);
                FrmMessage.ShowModal("报名附件上传失败！\r\n" + exception.Message);
            });
            Invoke(method);
            abort = true;
        }

        //将附件上传至文件服务器返回值后调用，此处用来调用保存投标文件接口
        private void FileUpload_FileTranOver(object sender, string fileName, string url, ref Object responseData)
        {
            // Called when the zip upload finishes. The label is set to success on the UI thread;
            // then combo registration starts the combo-file thread, which reuses the
            // _signUpRelationId set before the upload, and otherwise SubmitResult runs on the
            // thread that raised this event.
            MethodInvoker method = new MethodInvoker(() =>
            {
                try
                {
                    progressBarDownLoad.Visible = true;
                    label4.Text = "报名附件提交成功";
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog(e.Message);
                }
            });
            Invoke(method);
            if (isComboApply)
            {
                Thread comboFileThread = new Thread(new ThreadStart(StartNewThreadUploadComboFileMethord));
                comboFileThread.Start();
            }
            else {
                SubmitResult();
            }
        }
        #endregion
    }
}
