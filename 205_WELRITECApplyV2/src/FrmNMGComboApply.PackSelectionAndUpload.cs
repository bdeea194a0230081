/*
 * Builds the pack-selection and contact part of the application form, checks it, and submits it in
 * the background. InitiaPackInfoUI starts from the bulletin's packs and drops the ones already
 * applied for. It then restores contact text and draft attachments from earlier records.
 * cbPackInfo_CheckedChanged and GetPackList keep _packCodeList and _packStageIdList matched to the
 * pack checkboxes. btnApply_Click runs the pack, contact, attachment, consortium and CA checks,
 * asks for confirmation, and then starts a worker thread. That thread checks any auth code, zips
 * and uploads the attachments, and on completion starts the consortium-file thread or calls
 * SubmitResult; the worker code and the upload callbacks reach controls through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.BiddingInfoService.Model;
using System.Threading;
using Comm.Library.Zip;
using Comm.Library;
using WELRITEC.ApplyService.Model;
using Comm.Library.FileTransfer;
using BrightIdeasSoftware;
using ObjectListViewEx;
using WELRITEC.ApplyV2.Model;
using WELRITEC.ApplyV2.Controls;
using System.Text.RegularExpressions;
using WELRITEC.ApplyService;
using System.IO;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.User;
using CA.Helper;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.ApplyV2
{
    public partial class FrmNMGComboApply : FrmTemplate
    {
        #region 报名服务
        /// <summary>
        /// Only packs with no existing record get a checkbox control. Packs in status "01" records
        /// leave the list entirely, while packs in "00"/"02" drafts stay in _packInfoList but get
        /// no control. Example: bulletin packs A, B, C, with an "01" record holding A and a draft
        /// holding B, gives _packInfoList {B, C} and a single control for C.
        /// </summary>
        private void InitiaPackInfoUI()
        {
            cbSelectAll.Checked = false;
            pnlPackList.Visible = true;
            // Outside consortium mode the form loses panel2's height on every call, so the shrink
            // is applied once per call, not once per form.
            if (!isComboApply) //联合体时不改变高度
                this.Height -= panel2.Height;
            // A working copy, so the removals below leave _bulletinInfo.PackInfoList unchanged.
            List<PackBaseInfo> canDisplayPackList = new List<PackBaseInfo>();
            foreach (PackBaseInfo info in _bulletinInfo.PackInfoList)
            {
                PackBaseInfo packInfo = info;
                canDisplayPackList.Add(packInfo);
            }
            if (_bulletinInfo != null && canDisplayPackList.Count > 0)
            {
                // Old pack controls are cleared so a rebuild does not stack duplicates.
                pnlPackList.Controls.Clear();
                //查询是否保存过或已提交报名包  
                List<ApplyInfo> applyListInfo = new List<ApplyInfo>();
                if (_applyInfoList != null)
                {
                    foreach (ApplyInfo item in _applyInfoList)
                    {
                        // Records with status "01" take their packs out of the displayable list,
                        // and "00"/"02" records are gathered as drafts. Records with any other
                        // status are ignored here.
                        ApplyInfo packInfo = item;
                        //已报名包 
                        if (packInfo.AuditStatus == "01" && packInfo.PackInfoList != null && packInfo.PackInfoList.Count > 0)
                        {
                            foreach (PackBaseInfo packBase in packInfo.PackInfoList)
                            {
                                PackBaseInfo pack = packBase;
                                //从可报名集合中去掉已报名包  
                                for (int i = 0; i < canDisplayPackList.Count; i++)
                                {
                                    PackBaseInfo p1 = canDisplayPackList[i];
                                    // Packs are matched by PackCode alone; StageId plays no part
                                    // in the match.
                                    if (p1.PackCode == pack.PackCode)
                                        canDisplayPackList.Remove(p1);
                                }
                            }
                        }
                        else if (packInfo.AuditStatus == "00" || packInfo.AuditStatus == "02") // 草稿
                        {
                            applyListInfo.Add(packInfo);
                        }
                    }
                }
                // This count still includes draft packs, so it can exceed the number of controls
                // created below.
                _packInfoList = canDisplayPackList;
                //循环显示未操作报名包 
                bool isAllSelect = true;
                // The flag carries a match out of both nested loops and is reset before continue,
                // so the next pack starts unmarked.
                bool isSkip = false;
                foreach (PackBaseInfo baseInfo in canDisplayPackList)
                {
                    PackBaseInfo packInfo = baseInfo;
                    if (applyListInfo != null)
                    {
                        foreach (ApplyInfo appInfo in applyListInfo)
                        {
                            foreach (PackBaseInfo p in appInfo.PackInfoList)
                            {
                                if (p.PackCode == packInfo.PackCode)
                                {
                                    isSkip = true;
                                    break;
                                }
                            }
                            if (isSkip)
                            {
                                break;
                            }
                        }
                        if (isSkip)
                        {
                            isSkip = false;
                            continue;
                        }
                    }

                    //保存报名信息  
                    ApplyInfo applyInfo = new ApplyInfo();
                    //创建包显示控件  
                    CtrlPackInfo x = new CtrlPackInfo(_bulletinInfo, packInfo, applyInfo);
                    // Every pack checkbox reports to cbPackInfo_CheckedChanged, which maintains
                    // the pack-code and stage-id lists.
                    x.cbPackInfo.CheckedChanged += new EventHandler(cbPackInfo_CheckedChanged);

                    // isAllSelect stays true only when every created control starts checked. With
                    // no controls at all it also stays true.
                    if (!x.cbPackInfo.Checked)
                    {
                        isAllSelect = false;
                    }
                    pnlPackList.Controls.Add(x);
                    pnlPackList.Visible = true;
                    pnlPackInfo.Visible = true;
                }

                // The handler is detached while Checked is set in code, so this sync does not run
                // cbSelectAll_CheckedChanged, then it is reattached.
                cbSelectAll.CheckedChanged -= new EventHandler(cbSelectAll_CheckedChanged);
                cbSelectAll.Checked = isAllSelect;
                cbSelectAll.CheckedChanged += new EventHandler(cbSelectAll_CheckedChanged);

                // The threshold uses _packInfoList but the text shows the control count. Example:
                // 5 unapplied packs, one of them in a draft, shows the label with 4.
                if (_packInfoList.Count > 3)
                {
                    lblPackCount.Visible = true;
                    lblPackCount.Text = "（未报名" + pnlPackList.Controls.Count + _packCallName + "）";
                }
                else
                {
                    lblPackCount.Visible = false;
                }

                //报名包查看 
                if (_applyInfoList != null && _applyInfoList.Count > 0)
                {
                    // The view link appears whenever any earlier record exists, and the grid is
                    // filled from all records whatever their status.
                    lblShowApplyInfo.Visible = true;
                    //报名情况控件  
                    InitionGridApplyInfo(_applyInfoList);
                }
                else
                {
                    lblShowApplyInfo.Visible = false;
                }
            }
            // 报名信息初始化  
            if (_applyInfoList != null && _applyInfoList.Count > 0)
            {

                // Fields are restored from the first draft ("00"/"02"), which also rebuilds the
                // attachments and ends the loop. "01" records met before it only copy contact
                // fields, each later one overwriting the earlier. Empty values never overwrite
                // text already in a box.
                foreach (ApplyInfo item in _applyInfoList)
                {
                    ApplyInfo info = item;
                    // 草稿情况  
                    if (info.AuditStatus == "00" || info.AuditStatus == "02")
                    {

                        //取最近报名包 
                        if (!string.IsNullOrEmpty(info.Address))
                            txtAddress.Text = info.Address;
                        if (!string.IsNullOrEmpty(info.ZipCode))
                            txtZipCode.Text = info.ZipCode;
                        if (!string.IsNullOrEmpty(info.Linker))
                            txtlink.Text = info.Linker;
                        if (!string.IsNullOrEmpty(info.Email))
                            txtMail.Text = info.Email;
                        if (!string.IsNullOrEmpty(info.LinkTel))
                            txtTel.Text = info.LinkTel;
                        if (!string.IsNullOrEmpty(info.IDcard))
                            txtID.Text = info.IDcard;

                        //显示报名包历史附件情况  
                        ApplyDetailInfo applyDetail = new ApplyDetailInfo();
                        // Copies from the matched draft `info`, so the attachment controls are
                        // built against that record.
                        applyDetail.CopyValue(info, _bulletinInfo);


                        // The main attachment panel and both history id lists are emptied before
                        // the draft's files are added, so a repeat call does not mix old ids in.
                        flowAttachment.Controls.Clear();
                        _historyAttenchmentIdList.Clear();
                        _historyComboAttenchmentIdList.Clear();
                        if (info.AttachmentFileList != null && info.AttachmentFileList.Count > 0)
                        {
                            foreach (AttachmentFile item1 in info.AttachmentFileList)
                            {
                                AttachmentFile attachmentFile = item1;
                                // The controls are created, hooked up and added to
                                // flowAttachment. Their FileIds are kept in the history
                                // lists.
                                CtrlAttachmentDown ctrl = new CtrlAttachmentDown(attachmentFile, applyDetail, true);
                                ctrl.delAttachmentEvent += new EventHandler(ctrl_delAttachmentEvent);
                                flowAttachment.Controls.Add(ctrl);
                                _historyAttenchmentIdList.Add(attachmentFile.FileId);

                            }
                        }
                        //显示联合体附件情况
                        if (info.comboFileList != null && info.comboFileList.Count > 0)
                        {
                            foreach (AttachmentFile item1 in info.comboFileList)
                            {
                                AttachmentFile attachmentFile = item1;
                                CtrlAttachmentDown ctrl = new CtrlAttachmentDown(attachmentFile, applyDetail, true);
                                // Consortium files are wired to a separate delete handler and
                                // panel, and their ids go to their own history list.
                                ctrl.delAttachmentEvent += new EventHandler(ctrl_delComboAttachmentEvent);
                                flowLayoutPanelComboFile.Controls.Add(ctrl);
                                _historyComboAttenchmentIdList.Add(attachmentFile.FileId);
                            }
                        }
                        // The break stops after the first draft, so later records cannot replace
                        // its fields or attachments.
                        break;
                    }
                    else if (info.AuditStatus == "01")
                    {
                        if (!string.IsNullOrEmpty(info.Address))
                            txtAddress.Text = info.Address;
                        if (!string.IsNullOrEmpty(info.ZipCode))
                            txtZipCode.Text = info.ZipCode;
                        if (!string.IsNullOrEmpty(info.Linker))
                            txtlink.Text = info.Linker;
                        if (!string.IsNullOrEmpty(info.Email))
                            txtMail.Text = info.Email;
                        if (!string.IsNullOrEmpty(info.LinkTel))
                            txtTel.Text = info.LinkTel;
                        if (!string.IsNullOrEmpty(info.IDcard))
                            txtID.Text = info.IDcard;
                    }
                }
            }
            else
            {
                // With no earlier records, the contact fields come from LoadApplyUser instead.
                LoadApplyUser();
            }  // end if applyInfo not null and > 0  
            //报名包为初始全部已报名时 
            if (CheckIsAllPacksApplyed())
            {
                // When every pack is already applied, the form becomes read-only.
                // ChangeApplyStatusForm flips the view by the link text, and the link is then
                // hidden so the user cannot flip back. The agreement box is ticked with its
                // handler detached.
                SetCanApplyControlsStatus(false);
                cbSelectAll.Checked = true;
                btnCancel.Visible = true;
                btnClose.Visible = false;

                ChangeApplyStatusForm();
                lblShowApplyInfo.Visible = false;

                cbAcceptAgreement.CheckedChanged -= new EventHandler(cbAcceptAgreement_CheckedChanged);
                cbAcceptAgreement.Checked = true;
                cbAcceptAgreement.CheckedChanged += new EventHandler(cbAcceptAgreement_CheckedChanged);
            }
        }


        /// <summary>
        /// Unchecking only clears select-all, with its handler detached, and leaves _packCodeList
        /// and _packStageIdList unchanged. GetPackList reconciles those lists from the checkboxes
        /// before submission.
        /// </summary>
        private void cbPackInfo_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is CheckBox)
            {
                CheckBox checkBoxPackInfo = sender as CheckBox;
                if (!checkBoxPackInfo.Checked)
                {
                    cbSelectAll.CheckedChanged -= new EventHandler(cbSelectAll_CheckedChanged);
                    cbSelectAll.Checked = false;
                    cbSelectAll.CheckedChanged += new EventHandler(cbSelectAll_CheckedChanged);
                }
                else
                {
                    //检查是否是全选状态
                    bool isAllSelect = true;
                    foreach (CtrlPackInfo ctrl in pnlPackList.Controls)
                    {
                        if (!ctrl.cbPackInfo.Checked)
                        {
                            isAllSelect = false;
                            break;
                        }
                    }
                    // Unlike the unchecked branch, this assignment keeps the handler attached, so
                    // cbSelectAll_CheckedChanged runs if the value changes.
                    cbSelectAll.Checked = isAllSelect;

                    // Relies on the checkbox Tag holding the pack's PackBaseInfo.
                    PackBaseInfo packBaseInfo = checkBoxPackInfo.Tag as PackBaseInfo;
                    string packCode = packBaseInfo.PackCode;
                    string stageId = packBaseInfo.StageId;
                    if (checkBoxPackInfo.Checked)
                    {
                        if (!_packCodeList.Contains(packCode))
                        {
                            _packCodeList.Add(packCode);
                        }

                        // Several packs can share one StageId, but it is stored only once.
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


        /// <summary>
        /// Fields are checked in a fixed order (contact, phone, mail, ID) and the method stops at
        /// the first failure. That box gets focus and its star and hint are shown. Address and zip
        /// code are not checked. Emptiness is tested on trimmed text, but the patterns in tel, mail
        /// and id are matched against the untrimmed text.
        /// </summary>
        private bool CheckApplyInfo()
        {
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
                lblLinkTelHint.Text = "手机号码不能为空";
                txtTel.Focus();
                return false;
            }
            else
            {
                if (!Regex.IsMatch(txtTel.Text, tel))
                {
                    lblLinkTelStar.Visible = true;
                    lblLinkTelHint.Visible = true;
                    lblLinkTelHint.Text = "手机号码格式不正确";
                    txtTel.Focus();
                    return false;
                }
            }

            if (txtMail.Text.Trim() == "")
            {
                lblMailStar.Visible = true;
                lblMailHint.Visible = true;
                lblMailHint.Text = "邮箱不能为空";
                txtMail.Focus();
                return false;
            }
            else
            {
                if (!Regex.IsMatch(txtMail.Text, mail))
                {
                    lblMailStar.Visible = true;
                    lblMailHint.Visible = true;
                    lblMailHint.Text = "邮箱格式不正确";
                    txtMail.Focus();
                    return false;
                }
            }

            if (txtID.Text.Trim() == "")
            {
                lblIDStar.Visible = true;
                lblIDHint.Visible = true;
                lblIDHint.Text = "身份证号不能为空";
                txtID.Focus();
                return false;
            }
            else
            {
                if (!Regex.IsMatch(txtID.Text, id))
                {
                    lblIDStar.Visible = true;
                    lblIDHint.Visible = true;
                    lblIDHint.Text = "身份证格式不正确";
                    txtID.Focus();
                    return false;
                }
            }

            return true;
        }


        /// <summary>
        /// Returns true as soon as one pack control is both enabled and checked. Disabled controls
        /// count as unselected even when checked.
        /// </summary>
        private bool CheckPackCheched()
        {
            foreach (CtrlPackInfo ctrl in pnlPackList.Controls)
            {
                if (ctrl.cbPackInfo.Enabled && ctrl.cbPackInfo.Checked)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 窗体载入时验证并报名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmApply_Load(object sender, EventArgs e)
        {
            //不存在报名信息不验证
            if (_applyInfoList == null || _applyInfoList.Count == 0)
            {
                // With no earlier records there is nothing to warn about, so loading continues
                // normally.
                return;
            }

            List<ApplyInfo> applyComboInfoList = null;
            //报名联合体信息,
            if (isComboApply)
            {
                // Only in consortium mode, records whose ComboApplyType is "02" are collected. If
                // the bulletin has no packs, or these records number as many as the bulletin's
                // packs, a prompt is shown and the form closes. Otherwise the prompt lists the
                // records and the form stays open. Example: 3 packs and 2 such records show the
                // list and keep the form.
                bool hasComboApply = false;
                applyComboInfoList = new List<ApplyInfo>();
                foreach (var info in _applyInfoList)
                {
                    //联合体报名
                    if (info.ComboApplyType == "02")
                    {
                        applyComboInfoList.Add(info);
                        hasComboApply = true;
                    }
                }
                if (hasComboApply)
                {
                    //公告里面无分包
                    if (!_bulletinInfo.HasPack)
                    {
                        FrmPrompt frmPrompt = new FrmPrompt(false, null);
                        frmPrompt.ShowDialog(this);
                        this.Close();
                        return;
                    }
                    //所有分包已报名,打开联合体表单提示已经报名
                    if (applyComboInfoList.Count == _bulletinInfo.PackInfoList.Count)
                    {
                        FrmPrompt frmPrompt2 = new FrmPrompt(true, null);
                        frmPrompt2.ShowDialog(this);
                        this.Close();
                        return;
                    }

                    FrmPrompt frmPrompt1 = new FrmPrompt(true, applyComboInfoList);
                    frmPrompt1.ShowDialog(this);

                }

            }

        }

        /// <summary>
        /// Toggles between the apply view and the record view, then moves focus off the link.
        /// </summary>
        private void lblShowApplyInfo_Click(object sender, EventArgs e)
        {
            ChangeApplyStatusForm();
            pnlProjectName.Focus();
        }
        /// <summary>
        /// 更新UI
        /// </summary>
        private void ChangeApplyStatusForm()
        {
            // The link text itself holds the view state, so any text other than this exact string
            // takes the return-to-apply branch.
            if (lblShowApplyInfo.Text == "查看报名情况")
            {
                //显示查看文本  
                lblShowApplyInfo.Text = "返回报名";
                //文本不可编辑  
                UpdateTxtBox(false);

                pnlPackInfo.Visible = false;
                panelApplyInfo.Visible = true;
                // The first record in the grid is selected when the record view opens.
                olvApplyInfo.SelectedIndex = 0;

                //切换报名包信息提示，和明细Ctrl  
                panel4.Controls.Add(this.olvApplyInfo);
                panelApplyDetail.Visible = false;
                // The main panel is docked to fill once the detail panel is hidden.
                pnlMain.Dock = DockStyle.Fill;

                // 隐藏报名&显示修改  
                btnApply.Tag = "Update";
            }
            else
            {
                //显示返回报名视图文本  
                UpdateTxtBox(true);
                lblShowApplyInfo.Text = "查看报名情况";
                pnlPackInfo.Visible = true;

                // Returning to the apply view drops the current record and clears all attachment,
                // consortium and org-code state, so editing starts empty. Tag "Submit" makes
                // btnApply_Click require a pack selection again.
                _currrentObj = null;
                olvApplyInfo.SelectedIndex = -1;
                flowAttachment.Controls.Clear();
                _attachementList.Clear();
                flowLayoutPanelCombo.Controls.Clear();
                flowLayoutPanelComboFile.Controls.Clear();
                _ComboattachementList.Clear();
                _orgCodeList.Clear();
                btnApply.Tag = "Submit";
            }

        }

        /// <summary>
        /// 查看报名情况时
        /// </summary>
        /// <param name="isEnable"></param>
        private void UpdateTxtBox(bool isEnable)
        {
            // isEnable true is the editing view, with stars shown, boxes enabled and the agreement
            // unticked. False is the viewing view, with boxes locked and the agreement shown
            // ticked. The agreement handler is detached around the change.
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
            panelEx3.Enabled = isEnable;
            txtCAApplyCode.Enabled = isEnable;
            cbAcceptAgreement.CheckedChanged -= new EventHandler(cbAcceptAgreement_CheckedChanged);
            cbAcceptAgreement.Checked = !isEnable;
            cbAcceptAgreement.CheckedChanged += new EventHandler(cbAcceptAgreement_CheckedChanged);
            panelEx5.Enabled = isEnable;
            // The consortium panel stays disabled whenever "No consortium" is chosen, even in the
            // editing view.
            if (radioBtnComboNo.Checked)
                panelEx7.Enabled = false;
            else
                panelEx7.Enabled = isEnable;
            txtCAApplyCode.Enabled = isEnable;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// GetPackList runs first so the pack lists match the checkboxes before validation. Each
        /// failed check shows a message and returns, except the CA checks that return silently.
        /// Passing every check and the confirmation starts the upload thread.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            GetPackList();
            if (_bulletinInfo.HasPack)  //有标段
            {
                // In update mode ("Update" tag) no new pack selection is required.
                if (btnApply.Tag.ToString() != "Update") // 非修改情况下 未选择报名包  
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

            // Whether an attachment is mandatory comes from the system configuration. The check
            // counts controls in the attachment panel.
            if (SettingConfig.SystemConfigManager().GetApplyFileIsMust())
            {
                if (flowAttachment.Controls.Count == 0)
                {
                    FrmMessage.ShowModal("请添加报名附件后再提交报名信息！");
                    return;
                }

            }
            if (isComboApply)
            {
                // With a consortium chosen, at least one member and one agreement scan must be
                // present.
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
                #region
                // When an auth code other than defaultWord is typed, the local certificate check
                // is skipped. The code is then checked on the server by the worker thread.
                if (txtCAApplyCode.Text.Trim().Length != 0 && txtCAApplyCode.Text.Trim() != defaultWord)
                {
                }
                else
                {
                    try
                    {
                        string isValidate =
                            SettingConfig.SystemConfigManager().GetAppSettingsIsBidValidateCA().ToLower();
                        // The certificate is checked only when the setting reads "true", compared
                        // without regard to case.
                        if (isValidate == "true") //配置了验证时才校验CA
                        {
                            CAHelper caObjCheck = GetCAHelperInstance(true);
                            if (caObjCheck == null)
                            {
                                FrmMessage.ShowModal("初始化CA库失败，请安装CA或修复CA驱动！");
                                return;
                            }
                            // An empty certificate id, an expiry result of -1 or an empty test
                            // signature each stop the submission without a message from this
                            // method.
                            if (string.IsNullOrEmpty(caObjCheck.GetCurrentCertID()))
                            {
                                return;
                            }
                            if (caObjCheck.CheckCertExpire() == -1)
                            {
                                return;
                            }
                            if (string.IsNullOrEmpty(caObjCheck.SignData("123")))
                            {
                                return;
                            }
                            string caOrgName = caObjCheck.GetOrgName();
                            string curOrgName = _userInfo.OrganizationName;
                            // A substring test: the certificate's org name must contain the user's
                            // org name, so a longer certificate name that includes it passes.
                            if (!caOrgName.Contains(curOrgName))
                            {
                                FrmMessage.ShowModal("CA证书机构名称与当前用户机构名称不一致，无法完成报名！");
                                return;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception from the CA calls is logged and shown, and the submission
                        // stops.
                        LogHelper.WriteLog(ex.Message, ex);
                        FrmMessage.ShowModal("CA证书验证失败，无法完成报名！\r\n" + ex.Message);
                        return;
                    }
                }
                #endregion
            }
            // Only an explicit Yes continues.
            if (FrmMessage.Show("请您再次确认报名信息及附件无误，提交后不允许修改。是否已确认？", FrmMessageType.YesNo) != DialogResult.Yes)
            {
                return;
            }

            //线程中进行文件上传 
            Thread th = new Thread(StartNewThreadUploadFileMethord);
            // The thread is started and not awaited, so this handler returns at once and later UI
            // work happens through Invoke.
            th.Start();
        }

        /// <summary>
        /// Each call builds a new CAHelper for the configured CA id. It returns null when its
        /// component fails to initialise, and asks for the certificate id when none is held yet.
        /// </summary>
        public CAHelper GetCAHelperInstance(bool isShowForm)
        {
            CAHelper m_objCAComponent = null;
            if (m_objCAComponent == null)
            {
                m_objCAComponent =
                    new CAHelper(ServicesConfig.ServicesConfigManager().GetSelectedCAId());
                if (!m_objCAComponent.CAComObjInitSuccess)
                {
                    return null;
                }
            }
            else
            {
                if (isShowForm || !m_objCAComponent.HasSelectCA())
                {
                    m_objCAComponent.InitCaObject(ServicesConfig.ServicesConfigManager().GetSelectedCAId());
                }
            }
            if (!m_objCAComponent.HasCertId())
                m_objCAComponent.GetCertID();
            return m_objCAComponent;
        }

        #region 线程操作

        /// <summary>
        /// 获取报名包信息
        /// </summary>
        private void GetPackList()
        {
            // 存储已报名的信息  

            foreach (CtrlPackInfo ctrl in pnlPackList.Controls)
            {
                // Only enabled pack controls are reconciled, so entries for disabled ones stay as
                // they are in both lists.
                if (ctrl.cbPackInfo.Enabled)
                {
                    PackBaseInfo packInfo = ctrl.cbPackInfo.Tag as PackBaseInfo;
                    string packCode = packInfo.PackCode;
                    string stageId = packInfo.StageId;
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

                        // A stage id is removed only when no other enabled, checked pack uses it.
                        // Example: P1 and P2 share stage S; unchecking P1 while P2 stays checked
                        // keeps S.
                        if (_packStageIdList.Contains(stageId) && !IsStageIdChecked(stageId))
                        {
                            _packStageIdList.Remove(stageId);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True when any enabled, checked pack control's PackBaseInfo has this StageId. Controls
        /// whose Tag is not a PackBaseInfo are skipped.
        /// </summary>
        private bool IsStageIdChecked(string stageId)
        {
            foreach (CtrlPackInfo c in pnlPackList.Controls)
            {
                PackBaseInfo p = c.cbPackInfo.Tag as PackBaseInfo;
                if (c.cbPackInfo.Enabled && c.cbPackInfo.Checked && p != null && p.StageId == stageId)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Copies the trimmed contact fields into _ApplyDetailInfo and joins its packs' codes and
        /// stage ids with commas. Stage ids are not de-duplicated here: packs (A, S1) and (B, S1)
        /// give "A,B" and "S1,S1". The trailing-comma trim needs at least one pack, since an empty
        /// list would call Substring with length -1.
        /// </summary>
        private void GetUpDateinfo(out string PackCodestr, out string stageIdStr)
        {
            PackCodestr = "";
            stageIdStr = "";
            _ApplyDetailInfo.Address = txtAddress.Text.Trim();
            _ApplyDetailInfo.Email = txtMail.Text.Trim();
            _ApplyDetailInfo.IDcard = txtID.Text.Trim();
            _ApplyDetailInfo.Linker = txtlink.Text.Trim();
            _ApplyDetailInfo.LinkTel = txtTel.Text.Trim();
            _ApplyDetailInfo.ZipCode = txtZipCode.Text.Trim();

            StringBuilder sbPackCode = new StringBuilder();
            StringBuilder sbStageId = new StringBuilder();
            foreach (PackBaseInfo p in _ApplyDetailInfo.PackInfoList)
            {
                sbPackCode.Append(p.PackCode);
                sbPackCode.Append(",");
                sbStageId.Append(p.StageId);
                sbStageId.Append(",");
            }

            PackCodestr = sbPackCode.ToString(); PackCodestr = PackCodestr.Substring(0, PackCodestr.Length - 1);
            stageIdStr = sbStageId.ToString(); stageIdStr = stageIdStr.Substring(0, stageIdStr.Length - 1);
        }

        /// <summary>
        /// 新起线程方法
        /// </summary>
        private void StartNewThreadUploadFileMethord()
        {
            // Runs on a worker thread, so every control access is marshalled with Invoke.
            MethodInvoker method = null;
            #region authcode验证

            string authCode = "";
            MethodInvoker invoker = () =>
            {
                authCode = txtCAApplyCode.GetTextLength() == 0 ? "" : txtCAApplyCode.Text.Trim();//CA
            };
            // Invoke blocks until the UI thread has read the box, so authCode is set before the
            // check below.
            this.Invoke(invoker);

            // An empty code skips the server check. A result of "01" lets the upload proceed; "02"
            // and any other value each show their own message and end the thread.
            if (!string.IsNullOrEmpty(authCode))
            {
                MethodInvoker mi = null;
                string result = _frmMainControl.CheckCAApplyAuthCodeValidity(_userInfo.LoginAccount,
                    _userInfo.AccessToken, _userInfo.LoginAccountPassword, authCode);
                if (result != "01")
                {
                    if (mi == null)
                        mi = () =>
                        {
                            FrmMessageType frmType = FrmMessageType.Ok;
                            string errMsg;
                            if (result == "02")
                            {
                                errMsg = "验证码不可用，请关闭此页面重新重新生成";

                            }
                            else
                            {
                                errMsg = "验证码不一致，不能报名！";
                            }
                            FrmMessage.ShowModal(errMsg, frmType);
                        };
                    this.Invoke(mi);
                    return;
                }

            }
            #endregion

            #region 如果有附件先上传附件压缩包
            // With attachments, they are zipped and uploaded, and the next step runs from the
            // completion callback. Without them, the consortium-file thread starts or the result
            // is submitted directly.
            if (_attachementList != null && _attachementList.Count != 0)
            {
                // 不存在则创建
                if (method == null)
                    method = () =>
                    {
                        label4.Text = "正在上传附件，提交报名信息....";
                        label4.Refresh();
                        progressBarDownLoad.Value = 0;
                        pnlUpload.Visible = true;
                        pnlUpload.BringToFront();
                    };
                this.Invoke(method);

                // A fixed file name in the temp folder is deleted first so the archive is built
                // fresh.
                string tempZipPath = System.IO.Path.GetTempPath();
                string filePath = System.IO.Path.Combine(tempZipPath, "applyAttachmentFile.zip");
                if (Directory.Exists(tempZipPath))
                {
                    try
                    {
                        // 先清空
                        if (File.Exists(filePath))
                        {
                            File.Delete(filePath);
                        }

                        // 压缩附件  
                        ZipFile zip = new ZipFile();
                        zip.ZipFiles(_attachementList, filePath);

                        // A new relation id is generated for each submission and sent with the
                        // upload. The no-attachment consortium path generates its own.
                        _signUpRelationId = System.Guid.NewGuid().ToString("N");
                        uploadFile = _frmMainControl.UploadApplyAttachmentFile(filePath, _userInfo.LoginAccount, _userInfo.AccessToken,
                            _userInfo.LoginAccountPassword, _signUpRelationId, _bulletinInfo.TenderNo, _bulletinInfo.TenderNoNumber);
                        // 注册文件上传出错事件  
                        uploadFile.FileTransferException += new FileTransferException(FileUpload_FileTransferException);
                        // 注册文件上传完成事件  
                        uploadFile.FileTranOver += new FileTranOver(FileUpload_FileTranOver);
                        // The error, completion and progress handlers are attached before
                        // UploadFile starts, so the callbacks are in place.
                        uploadFile.ProgressChanged += new ProgressChangedEventHandler(uploadFile_ProgressChanged);
                        uploadFile.UploadFile();
                    }
                    catch (Exception ex)
                    {
                        // A zip or upload-start failure is logged, reported, and the form is
                        // re-enabled through SetDoingOrDidUI(true).
                        LogHelper.WriteLog(ex.Message, ex);
                        MethodInvoker errInvoker = () =>
                        {
                            FrmMessage.ShowModal("提交报名失败！报名附件上传失败，报名失败！\n\r" + ex.Message, FrmMessageType.Ok);
                            SetDoingOrDidUI(true);
                        };
                        this.Invoke(errInvoker);
                    }
                }
            }
            else
            {
                //联合体报名
                if (isComboApply)
                {
                    _signUpRelationId = System.Guid.NewGuid().ToString("N");
                    Thread th = new Thread(StartNewThreadUploadComboFileMethord);
                    th.Start();
                }
                else
                {
                    SubmitResult();
                }
            }
            #endregion
        }

        // 进度处理  
        private void uploadFile_ProgressChanged(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {

            // Progress reaches the label through Invoke. Any exception, including one from Invoke,
            // is only logged so the transfer is not disturbed.
            MethodInvoker invoker;
            MethodInvoker invoker2 = null;
            try
            {
                if (invoker2 == null)
                    invoker2 = () =>
                    {
                        label4.Text = "报名附件上传中... " + progressPercentage + "%";
                    };
                invoker = invoker2;
                this.Invoke(invoker);
            }
            catch (Exception exception)
            {
                LogHelper.WriteLog(exception.Message);
            }
        }

        /// <summary>
        /// true restores editing and the blue button colour, and false locks the inputs and greys
        /// the button. Unlike UpdateTxtBox, this sets panelEx7 from b whatever consortium choice is
        /// selected.
        /// </summary>
        private void SetDoingOrDidUI(bool b)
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
            txtZipCode.Enabled = b;
            txtCAApplyCode.Enabled = b;
            cbAcceptAgreement.Enabled = b;
            flowAttachment.Enabled = b;
            lblAcceptAgreement.Enabled = b;
            panelEx5.Enabled = b;
            panelEx7.Enabled = b;
            flowLayoutPanelComboFile.Enabled = b;
        }

        /// <summary>
        /// Invoke waits for the modal message to be dismissed and the form re-enabled, and only
        /// then is abort set to end the transfer.
        /// </summary>
        private void FileUpload_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            MethodInvoker invoker;
            MethodInvoker invoker2 = () =>
            {
                FrmMessageType none = FrmMessageType.Ok;

                string errMsg = "提交报名失败！报名附件上传失败，报名失败！\n\r" + exception.Message;

                FrmMessage.ShowModal(errMsg, none);
                SetDoingOrDidUI(true);
            };

            invoker = invoker2;
            this.Invoke(invoker);
            abort = true;
        }

        /// <summary>
        /// After the success text is shown, the next step runs on this callback's thread. In
        /// consortium mode it is a new thread for the consortium files, and otherwise SubmitResult
        /// directly. responseData is not read.
        /// </summary>
        private void FileUpload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            MethodInvoker invoker2 = () =>
            {
                try
                {
                    progressBarDownLoad.Visible = true;
                    label4.Text = "报名附件提交成功";
                }
                catch (Exception exception)
                {
                    LogHelper.WriteLog(exception.Message);
                }
            };
            this.Invoke(invoker2);

            if (isComboApply)
            {
                Thread th = new Thread(StartNewThreadUploadComboFileMethord);
                th.Start();
            }
            else
            {
                SubmitResult();
            }
        }
        #endregion
    }
}
