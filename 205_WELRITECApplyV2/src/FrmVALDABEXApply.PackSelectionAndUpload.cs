/*
 * Handles the pack selection and submission half of the application form. InitiaPackInfoUI builds
 * one CtrlPackInfo per pack still open to the user. It leaves out packs listed in a status "01"
 * application and packs held by a status "00"/"02" one, and it refills contact fields and
 * attachment lists from earlier applications. The pack checkboxes keep _packCodeList and
 * _packStageIdList in step, and GetPackList resyncs them before btnApply_Click runs its validation
 * chain. Submission then moves off the UI thread: StartNewThreadUploadFileMethord checks the auth
 * code and zips and uploads attachments, and the upload callbacks use Invoke for UI changes before
 * handing on to the combo file thread or SubmitResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WELRITEC.BiddingInfoService.Model;
using WELRITEC.ApplyService.Model;
using System.Xml.Serialization;
using System.IO;
using System.Xml.Serialization;
using System.IO;
using WELRITEC.ApplyV2.Controls;
using WELRITEC.ApplyService;
using WELRITEC.BaseLibrary;
using System.Threading;
using Comm.Library;
using CA.Helper;
using WELRITEC.BaseModel.User;
using Comm.Library.Zip;
using Comm.Library.FileTransfer;
using WELRITEC.BaseModel;
using WELRITEC.Res;
using WELRITEC.BiddingInfoService;
using WELRITEC.ApplyV2.Model;
using WELRITEC.ProjectService.Model;
using System.Drawing;
using WELRITEC.FrmMessageBox;
namespace WELRITEC.ApplyV2
{
    public partial class FrmVALDABEXApply : FrmTemplate
    {
        #region 报名/响应赋值
        /// <summary>
        /// 报名包件UI赋值
        /// </summary>
        private void InitiaPackInfoUI()
        {
            // The select-all box is reset before any pack control exists; its real state is set
            // after the pack loop below.
            cbSelectAll.Checked = false;
            pnlPackList.Visible = true;
            // Without combo application the form shrinks by exactly panel2's height, e.g. a height
            // of 700 and a panel of 120 give 580.
            if (!isComboApply)
                this.Height = this.Height - this.panel2.Height;
            // Packs are copied into a new list so the removals below leave
            // _bulletinInfo.PackInfoList itself untouched.
            List<PackBaseInfo> packBaseList = new List<PackBaseInfo>();
            foreach (PackBaseInfo item in this._bulletinInfo.PackInfoList)
            {
                PackBaseInfo packInfo = item;
                packBaseList.Add(packInfo);
            }
            // Pack controls are rebuilt only when packs remain, and pnlPackList is cleared first
            // so repeated calls don't stack controls.
            if (_bulletinInfo != null && packBaseList.Count > 0)
            {
                pnlPackList.Controls.Clear();
                // Collects earlier applications with status "00" or "02"; their packs get no
                // checkbox below but stay in _packInfoList.
                List<ApplyInfo> noApplyInfoList = new List<ApplyInfo>();
                if (_applyInfoList != null)
                {

                    #region 过滤包件状态判断

                    foreach (var item in _applyInfoList)
                    {
                        var applyInfo = item;
                        // For a status "01" application, each of its packs is taken out of
                        // packBaseList by matching PackCode so it can't be chosen again.
                        if (applyInfo.AuditStatus == "01" && applyInfo.PackInfoList != null && applyInfo.PackInfoList.Count > 0)
                        {
                            foreach (PackBaseInfo pack in applyInfo.PackInfoList)
                            {
                                PackBaseInfo item1 = pack;
                                for (int i = 0; i < packBaseList.Count; i++)
                                {
                                    var packInfo = packBaseList[i];
                                    // 包件过滤
                                    if (packInfo.PackCode == item1.PackCode)
                                        packBaseList.Remove(packInfo);
                                }

                            }
                        }
                        else if (applyInfo.AuditStatus == "00" || applyInfo.AuditStatus == "02")
                        {
                            noApplyInfoList.Add(applyInfo);
                        }
                    }
                }

                // _packInfoList holds the packs left after the status "01" filter; packs held by
                // "00"/"02" applications are still in it, so its count can exceed the number of
                // controls built.
                _packInfoList = packBaseList;
                bool isCheckedAll = true;
                // Set when the current pack appears in a "00"/"02" application and reset before
                // each continue, so the next pack starts from false.
                bool isComboApplyByNotAudit = false;
                #endregion

                #region 循环控件包赋值
                // 循环控件包赋值
                foreach (PackBaseInfo item in packBaseList)
                {
                    PackBaseInfo packInfo = item;
                    // A pack found in any "00"/"02" application is skipped here, so no checkbox is
                    // made for it.
                    if (noApplyInfoList != null)
                    {
                        foreach (ApplyInfo applyInfo in noApplyInfoList)
                        {
                            foreach (PackBaseInfo pack in applyInfo.PackInfoList)
                            {
                                if (pack.PackCode == packInfo.PackCode)
                                {
                                    isComboApplyByNotAudit = true;
                                    break;
                                }
                            }
                            if (isComboApplyByNotAudit)
                            {
                                break;
                            }

                        }
                        if (isComboApplyByNotAudit)
                        {
                            isComboApplyByNotAudit = false;
                            continue;
                        }
                    }


                    ApplyInfo apply = new ApplyInfo();
                    // Each control gets a fresh, empty ApplyInfo; the checkbox's Tag is later read
                    // back as a PackBaseInfo by the handlers and GetPackList.
                    CtrlPackInfo cnl = new CtrlPackInfo(_bulletinInfo,packInfo,apply);
                    // The shared handler keeps the selected code and stage lists in step with user
                    // clicks.
                    cnl.cbPackInfo.CheckedChanged += new EventHandler(cbPackInfo_CheckedChanged);
                    // A single unchecked pack is enough to leave select-all unchecked; if no
                    // control is built at all, isCheckedAll stays true.
                    if (!cnl.cbPackInfo.Checked)
                    {
                        isCheckedAll = false;
                    }
                    pnlPackList.Controls.Add(cnl);
                    pnlPackList.Visible = true;
                    pnlPackInfo.Visible = true;

                }
                //当包前默认选中状态
                cbSelectAll.CheckedChanged -= new EventHandler(cbSelectAll_CheckedChanged);
                cbSelectAll.Checked = isCheckedAll;
                cbSelectAll.CheckedChanged += new EventHandler(cbSelectAll_CheckedChanged);
                #endregion

                //未报名包件数显示
                if (_packInfoList.Count > 3)
                {
                    this.lblPackCount.Visible = true;
                    this.lblPackCount.Text = "（未报名" + pnlPackList.Controls.Count + _packCallName + "）";
                }
                else
                {
                    this.lblPackCount.Visible = false;
                }
                #region 还在审核中时，赋值并变更按钮
                // Any earlier application, whatever its status, shows the link and fills the
                // application grid.
                if (_applyInfoList != null && _applyInfoList.Count > 0)
                {
                    lblShowApplyInfo.Visible = true;
                    InitionGridApplyInfo(_applyInfoList);
                }
                else
                {
                    lblShowApplyInfo.Visible = false;

                }
                #endregion

            }
            // Contact boxes are overwritten only by non-empty values, so text already in a box
            // survives a blank field.
            if (_applyInfoList != null && _applyInfoList.Count > 0)
            {
                foreach (ApplyInfo items in _applyInfoList)
                {
                    ApplyInfo applyInfo = items;
                    // The first "00"/"02" entry fills the fields, rebuilds the attachment panels
                    // from its files and ends the loop with break, so later entries are not read.
                    if (applyInfo.AuditStatus == "00" || applyInfo.AuditStatus == "02")
                    {
                        if (!string.IsNullOrEmpty(applyInfo.Address))
                            txtAddress.Text = applyInfo.Address;
                        if (!string.IsNullOrEmpty(applyInfo.ZipCode))
                            txtZipCode.Text = applyInfo.ZipCode;
                        if (!string.IsNullOrEmpty(applyInfo.Linker))
                            txtlink.Text = applyInfo.Linker;
                        if (!string.IsNullOrEmpty(applyInfo.Email))
                            txtMail.Text = applyInfo.Email;
                        if (!string.IsNullOrEmpty(applyInfo.LinkTel))
                            txtTel.Text = applyInfo.LinkTel;
                        if (!string.IsNullOrEmpty(applyInfo.IDcard))
                            txtID.Text = applyInfo.IDcard;

                        ApplyDetailInfo Applydetailinfo = new ApplyDetailInfo();
                        // Copies from the applyInfo matched above, so the details come from the
                        // same entry as the attachments.
                        Applydetailinfo.CopyValue(applyInfo, _bulletinInfo);
                        // Both history id lists are emptied together with the panel so they hold
                        // only ids from this entry's files.
                        flowAttachment.Controls.Clear();
                        _historyAttenchmentIdList.Clear();
                        _historyComboAttenchmentIdList.Clear();


                        if (applyInfo.AttachmentFileList != null && applyInfo.AttachmentFileList.Count > 0)
                        {
                            foreach (var item in applyInfo.AttachmentFileList)
                            {
                                AttachmentFile attenchItem = item;
                                // The created control is added to flowAttachment, its delete
                                // event hooked up and its FileId recorded.
                                CtrlAttachmentDown ctrl = new CtrlAttachmentDown(attenchItem, Applydetailinfo, true);
                                ctrl.delAttachmentEvent += new EventHandler(ctrl_delAttachmentEvent);
                                flowAttachment.Controls.Add(ctrl);
                                _historyAttenchmentIdList.Add(attenchItem.FileId);
                            }
                        }

                        // Combo files use their own delete handler and id list, so removing one
                        // doesn't touch the normal attachment list.
                        if (applyInfo.comboFileList != null && applyInfo.comboFileList.Count > 0)
                        {
                            foreach (var item in applyInfo.comboFileList)
                            {
                                AttachmentFile attenchItem = item;
                                CtrlAttachmentDown ctrl = new CtrlAttachmentDown(attenchItem, Applydetailinfo, true);
                                ctrl.delAttachmentEvent += new EventHandler(ctrl_delComboAttachmentEvent);
                                flowLayoutPanelComboFile.Controls.Add(ctrl);
                                _historyComboAttenchmentIdList.Add(attenchItem.FileId);
                            }
                        }


                        break;
                    }
                    else if (applyInfo.AuditStatus == "01")
                    {
                        if (!string.IsNullOrEmpty(applyInfo.Address))
                            txtAddress.Text = applyInfo.Address;
                        if (!string.IsNullOrEmpty(applyInfo.ZipCode))
                            txtZipCode.Text = applyInfo.ZipCode;
                        if (!string.IsNullOrEmpty(applyInfo.Linker))
                            txtlink.Text = applyInfo.Linker;
                        if (!string.IsNullOrEmpty(applyInfo.Email))
                            txtMail.Text = applyInfo.Email;
                        if (!string.IsNullOrEmpty(applyInfo.LinkTel))
                            txtTel.Text = applyInfo.LinkTel;
                        if (!string.IsNullOrEmpty(applyInfo.IDcard))
                            txtID.Text = applyInfo.IDcard;
                    }
                }
            }
            else
            {
                // With no earlier application, the contact fields come from LoadApplyUser instead.
                LoadApplyUser();//用户信息
            }

            // When CheckIsAllPacksApplyed reports true, the form goes to the status view:
            // ChangeApplyStatusForm toggles the view and the link that toggles back is hidden,
            // leaving Cancel in place of Close.
            if (CheckIsAllPacksApplyed())
            {
                SetCanApplyControlsStatus(false);
                this.cbSelectAll.Checked = true;
                this.btnCancel.Visible = true;
                this.btnClose.Visible = false;
                ChangeApplyStatusForm();
                this.lblShowApplyInfo.Visible = false;
            }
        }

        /// <summary>
        /// CheckBox单机事件 
        /// </summary> 
        /// <param name="sender">事件源</param> 
        /// <param name="e">事件参数</param> 
        void cbPackInfo_CheckedChanged(object sender, EventArgs e)
        {
            // Only CheckBox senders are handled; the box's Tag must be a PackBaseInfo for the list
            // updates below.
            if (sender is CheckBox)
            {
                CheckBox cb = sender as CheckBox;
                // Unchecking a pack clears select-all with its handler detached; the code and
                // stage lists are not touched on this path and are resynced by GetPackList before
                // submission.
                if (!cb.Checked)
                {
                    cbSelectAll.CheckedChanged -= new EventHandler(cbSelectAll_CheckedChanged);
                    cbSelectAll.Checked = false;
                    cbSelectAll.CheckedChanged += new EventHandler(cbSelectAll_CheckedChanged);
                }
                else
                {
                    // Checking a pack sets select-all only when every pack control is now checked.
                    var isComAll = true;
                    foreach (CtrlPackInfo item in pnlPackList.Controls)
                    {

                        if (!item.cbPackInfo.Checked)
                        {
                            isComAll = false;
                            break;
                        }
                    }
                    // Here the select-all handler stays attached, so it runs if this assignment
                    // changes the box's value.
                    cbSelectAll.Checked = isComAll;
                    PackBaseInfo packInfo = cb.Tag as PackBaseInfo;
                    string code = packInfo.PackCode;
                    string stageId = packInfo.StageId;
                    if (cb.Checked)
                    {
                        // Codes are added only once, so checking the same pack again doesn't
                        // duplicate it.
                        if (!_packCodeList.Contains(code))
                        {
                            _packCodeList.Add(code);
                        }
                        // Stage ids are kept unique; two packs sharing a stage add it once.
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
        /// 检查填写报名信息
        /// </summary>
        /// <returns></returns>
        private bool CheckApplyInfo()
        {
            //联系人
            if (txtlink.Text.Trim() == "")
            {
                // Fields are checked in a fixed order (contact, phone, mail, id number). The first
                // failure shows its star and hint, focuses the box and returns false; address and
                // zip code are not checked.
                lblLinkStart.Visible = true;
                lblLinkHint.Visible = true;
                lblLinkHint.Text = "联系人不能为空";
                txtlink.Focus();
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
            else if (!System.Text.RegularExpressions.Regex.IsMatch(txtTel.Text, tel))
            {
                // Emptiness is judged on the trimmed text, while the tel, mail and id patterns are
                // matched against the raw text.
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
            else if (!System.Text.RegularExpressions.Regex.IsMatch(txtMail.Text, mail))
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
            else if (!System.Text.RegularExpressions.Regex.IsMatch(txtID.Text, id))
            {
                lblIDStar.Visible = true;
                lblIDHint.Visible = true;
                lblIDHint.Text = "身份证格式不正确";
                txtID.Focus();
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// 检查是否选择了包
        /// </summary>
        /// <returns></returns>
        private bool CheckPackCheched()
        {
            //控件遍历 
            foreach (CtrlPackInfo x in this.pnlPackList.Controls)
            {
                // Only an enabled, checked box counts, so a checked but disabled pack doesn't
                // pass; the loop casts every child of pnlPackList to CtrlPackInfo, the only
                // control type InitiaPackInfoUI adds there.
                if (x.cbPackInfo.Enabled && x.cbPackInfo.Checked)
                {
                    return true;

                }
            }
            return false;//表示没有选中任何选择框 

        }
        #endregion

        #region 窗体方法及操作
        private void FrmApply_Load(object sender, EventArgs e)
        {


            // Nothing is done on load when there is no earlier application.
            if (_applyInfoList == null || _applyInfoList.Count == 0)
            {
            }
            else
            {
                List<ApplyInfo> comboInfo = null;
                if (isComboApply)
                {
                    bool isCombo = false;
                    List<ApplyInfo> ncomboInfo = new List<ApplyInfo>();
                    // Only entries with ComboApplyType "02" are gathered for the prompt.
                    foreach (ApplyInfo item in _applyInfoList)
                    {
                        if (item.ComboApplyType == "02")
                        {
                            ncomboInfo.Add(item);
                            isCombo = true;
                        }
                    }

                    if (isCombo)
                    {
                        // Without packs, any such entry closes the form after the prompt.
                        if (!_bulletinInfo.HasPack)
                        {
                            
                            FrmPrompt frmPrompt = new FrmPrompt(false, null);
                            frmPrompt.ShowDialog(this);
                            this.Close();
                        }
                        else if (ncomboInfo.Count == _bulletinInfo.PackInfoList.Count)
                        {
                            // Example: 3 packs and 3 "02" entries close the form after the prompt;
                            // with 2 entries the prompt gets the list and the form stays open.
                            FrmPrompt frmPrompt = new FrmPrompt(true, null);
                            frmPrompt.ShowDialog(this);
                            this.Close();
                        }
                        else
                        {
                            FrmPrompt frmPrompt = new FrmPrompt(true, ncomboInfo);
                            frmPrompt.ShowDialog(this);
                        }
                    }
                }
            }
        }
        private void lblShowApplyInfo_Click(object sender, EventArgs e)
        {
            ChangeApplyStatusForm();
            pnlProjectName.Focus();
        }
        private void ChangeApplyStatusForm()
        {
            // The label's own text decides the direction, so the text set in each branch is what
            // lets the next call flip back.
            if (lblShowApplyInfo.Text == "查看报名情况")
            {
                UpdateTxtBox(false);
                lblShowApplyInfo.Text = "返回报名";
                pnlPackInfo.Visible = false;
                panelApplyInfo.Visible = true;
                // The first grid row is selected and olvApplyInfo is moved into panel4 each time
                // this view opens.
                olvApplyInfo.SelectedIndex = 0;
                panel4.Controls.Add(olvApplyInfo);
                //初始化
                panelApplyDetail.Visible = false;
                pnlMain.Dock = DockStyle.Fill;
                // btnApply_Click reads Tag "Update" to skip the pack selection check; "Submit"
                // restores that check.
                btnApply.Tag = "Update";
            }
            else
            {
                UpdateTxtBox(true);
                lblShowApplyInfo.Text = "查看报名情况";
                pnlPackInfo.Visible = true;
                // Returning to the apply view drops the selected entry and clears the attachment
                // and combo panels together with their backing lists, so the viewed entry's files
                // don't stay in those lists.
                _currrentObj = null;
                olvApplyInfo.SelectedIndex = -1;
                flowAttachment.Controls.Clear();
                _attachementList.Clear();
                //联合体清空
                flowLayoutPanelCombo.Controls.Clear();
                flowLayoutPanelComboFile.Controls.Clear();
                _ComboattachementList.Clear();
                _orgCodeList.Clear();
                btnApply.Tag = "Submit";
            }
        }
        /// <summary>
        /// 查看报名情况变更锁定页面
        /// </summary>
        /// <param name="isEnable"></param>
        private void UpdateTxtBox(bool isEnable)
        {
            // lblPackCurrent shows only in the locked view, and the required-field stars only in
            // the editable one.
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
            // The agreement box is cleared on every switch, so it has to be ticked again.
            cbAcceptAgreement.Checked = false;
            //联合体
            panelEx5.Enabled = isEnable;
            // panelEx7 stays disabled whenever the No combo option is chosen, even when isEnable
            // is true.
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
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 报名提交
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnApply_Click(object sender, EventArgs e)
        {
            // GetPackList runs first so the code and stage lists match the checkboxes before any
            // check.
            GetPackList();
            if (_bulletinInfo.HasPack)
            {
                //判断选择项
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
            // An attachment is required only when the config says so.
            if (SettingConfig.SystemConfigManager().GetApplyFileIsMust() && flowAttachment.Controls.Count == 0)
            {
                FrmMessage.ShowModal("请添加报名附件后再提交报名信息！");
                return;
            }
            //联合体
            if (isComboApply)
            {
                // With combo apply and Yes chosen, at least one combo member and one combo
                // agreement file must be present.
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
            #region CA验证
            // CA checks run only when the bulletin requires CA and no auth code was typed; empty
            // text and the placeholder defaultWord both count as no code.
            if (_bulletinInfo.IsMustApplyByCA)
            {
                if (txtCAApplyCode.Text.Trim().Length == 0 || txtCAApplyCode.Text.Trim() == defaultWord)
                {
                    try
                    {
                        string CAString = SettingConfig.SystemConfigManager().GetAppSettingsIsBidValidateCA().ToLower();
                        // The setting is compared in lower case, so "True" and "TRUE" also turn
                        // the check on.
                        if (CAString == "true")
                        {
                            CAHelper caHelper = GetCAHelperInstance(true);
                            if (caHelper == null)
                            {
                                FrmMessage.ShowModal("初始化CA库失败，请安装CA或修复CA驱动！");
                                return;
                            }
                            // A missing cert id, an expiry result of -1 and an empty signature
                            // each end the submission without a message from this method.
                            if (string.IsNullOrEmpty(caHelper.GetCurrentCertID()))
                            {
                                return;
                            }

                            int expireNum = caHelper.CheckCertExpire();
                            if (expireNum == -1)
                            {
                                return;
                            }

                            var sign = caHelper.SignData("123");
                            if (string.IsNullOrEmpty(sign))
                            {
                                return;
                            }
                            string caOrgName = caHelper.GetOrgName();
                            string orgName = _userInfo.OrganizationName;
                            // The certificate's org name must contain the user's org name as a
                            // substring; e.g. "ABC Group Ltd" contains "ABC Group" and passes.
                            if (!caOrgName.Contains(orgName))
                            {
                                FrmMessage.ShowModal("CA证书机构名称与当前用户机构名称不一致，无法完成报名！");
                                return;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception in the CA steps is logged and shown, and submission stops.
                        LogHelper.WriteLog(ex.Message, ex);
                        FrmMessage.ShowModal("CA证书验证失败，无法完成报名！\r\n" + ex.Message);
                        return;
                    }
                }
            }
            #endregion

            // Without attachments the loading image is centred on the form, e.g. a width of 800
            // and an image width of 64 put it at x = 368; with attachments the worker thread shows
            // the upload panel instead.
            if (flowAttachment.Controls.Count == 0)
            {
                if (FrmMessage.Show("请您再次确认报名信息，提交后不允许修改。是否已确认？", FrmMessageType.Confirm) != DialogResult.Yes)
                {
                    return;
                }
                pbLoading.Visible = true;
                pbLoading.Location = new Point((Width - pbLoading.Width) / 2, (Height - pbLoading.Height) / 2);
                pbLoading.BringToFront();
            }
            else
            {
                if (FrmMessage.Show("请您再次确认报名信息及附件无误，提交后不允许修改。是否已确认？", FrmMessageType.Confirm) == DialogResult.Yes)
                {
                }
                else
                {
                    return;
                }
            }

            // Everything after the confirmation runs on a new thread, so the upload and submission
            // don't block the UI thread; that thread reaches controls only through Invoke.
            Thread tl = new Thread(StartNewThreadUploadFileMethord);
            tl.Start();
        }

        public CAHelper GetCAHelperInstance(bool isShowForm)
        {
            // A new CAHelper is built on each call from the selected CA id; null is returned when
            // its COM object fails to initialise, which btnApply_Click reports as a CA library
            // failure.
            CAHelper caHelper = null;
            if (caHelper == null)
            {
                caHelper = new CAHelper(ServicesConfig.ServicesConfigManager().GetSelectedCAId());
                if (!caHelper.CAComObjInitSuccess)
                {
                    return null;
                }
            }
            // A cert id is fetched only when the helper has none yet.
            if (!caHelper.HasCertId()) caHelper.GetCertID();
            return caHelper;

        }
        /// <summary>
        /// 获取包件
        /// </summary>
        private void GetPackList()
        {
            // Rebuilds both lists from the current checkbox states; disabled packs are skipped, so
            // their entries stay as they were.
            foreach (object item in this.pnlPackList.Controls)
            {
                if (item is CtrlPackInfo)
                {
                    CtrlPackInfo packInfo = item as CtrlPackInfo;
                    if (packInfo.cbPackInfo.Enabled)
                    {
                        var packBaseInfo = packInfo.cbPackInfo.Tag as PackBaseInfo;
                        string code = packBaseInfo.PackCode;
                        string stageId = packBaseInfo.StageId;
                        if (packInfo.cbPackInfo.Checked)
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
                            // A stage id is removed only when no other enabled, checked pack
                            // shares it. Example: packs A and B are both in stage S, A is checked
                            // and B is unchecked; visiting B removes B's code but keeps S.
                            if (_packStageIdList.Contains(stageId) && !pnlPackList.Controls.OfType<CtrlPackInfo>().Any(p => p.cbPackInfo.Enabled && p.cbPackInfo.Checked && (p.cbPackInfo.Tag as PackBaseInfo).StageId == stageId))
                            {
                                _packStageIdList.Remove(stageId);
                            }
                        }
                    }
                }
            }
        }

        private void GetUpDateinfo(out string PackCodestr, out string stageIdStr)
        {
            PackCodestr = "";
            stageIdStr = "";
            // Contact fields are copied trimmed into _ApplyDetailInfo, whose PackInfoList must
            // already be set for the loop below.
            _ApplyDetailInfo.Address = txtAddress.Text.Trim();
            _ApplyDetailInfo.Email = txtMail.Text.Trim();
            _ApplyDetailInfo.IDcard = txtID.Text.Trim();
            _ApplyDetailInfo.Linker = txtlink.Text.Trim();
            _ApplyDetailInfo.LinkTel = txtTel.Text.Trim();
            _ApplyDetailInfo.ZipCode = txtZipCode.Text.Trim();
            StringBuilder packcodestr = new StringBuilder();
            StringBuilder stagestr = new StringBuilder();
            // Codes and stage ids are joined with commas and the trailing comma is cut: packs
            // P1/S1 and P2/S2 give "P1,P2" and "S1,S2", and no packs give two empty strings. Stage
            // ids aren't deduplicated here, so two packs in S1 give "S1,S1".
            foreach (PackBaseInfo packinfo in _ApplyDetailInfo.PackInfoList)
            {
                packcodestr.Append(packinfo.PackCode);
                packcodestr.Append(",");
                stagestr.Append(packinfo.StageId);
                stagestr.Append(",");
            }
            PackCodestr = packcodestr.ToString();
            if (PackCodestr.Length > 0)
                PackCodestr = PackCodestr.Substring(0, PackCodestr.Length - 1);
            stageIdStr = stagestr.ToString();
            if (stageIdStr.Length > 0)
                stageIdStr = stageIdStr.Substring(0, stageIdStr.Length - 1);
        }

        private void StartNewThreadUploadFileMethord()
        {
            MethodInvoker checkMethod = null;
            MethodInvoker fileMethod = null;

            string authCode = "";
            // This method runs off the UI thread, so the auth code box is read through Invoke; the
            // placeholder text counts as no code.
            this.Invoke(new MethodInvoker(delegate
            {
                authCode = txtCAApplyCode.Text.Trim() == defaultWord ? "" : txtCAApplyCode.Text.Trim();
            }));
            if (!string.IsNullOrEmpty(authCode))
            {
                // Any result other than "01" is appended to the failure message, and the
                // submission stops.
                string result = _frmMainControl.CheckCAApplyAuthCodeValidity(_userInfo.LoginAccount, _userInfo.AccessToken, _userInfo.LoginAccountPassword, authCode);
                if (result != "01")
                {
                    if (checkMethod == null) checkMethod = delegate
                    {
                        FrmMessage.ShowModal("报名授权码验证失败：" + result);
                        pbLoading.Visible = false;
                    };
                    this.Invoke(checkMethod);
                    return;
                }
            }

            // With attachments, the files are zipped and uploaded first and submission continues
            // in FileUpload_FileTranOver; without them the flow goes straight to the combo file
            // thread or SubmitResult.
            if (_attachementList != null && _attachementList.Count > 0)
            {
                if (fileMethod == null) fileMethod = delegate
                {
                    label4.Text = "正在上传附件，提交报名信息....";
                    label4.Refresh();
                    progressBarDownLoad.Value = 0;
                    pnlUpload.Visible = true;
                    pnlUpload.BringToFront();
                };
                this.Invoke(fileMethod);
                string tmp = Path.GetTempPath();
                // The zip goes to a fixed name in the temp folder, and an old copy is deleted
                // first so ZipFiles writes a fresh archive.
                string tmpFile = Path.Combine(tmp, "applyAttachmentFile.zip");
                if (Directory.Exists(tmp))
                {
                    try
                    {
                        if (File.Exists(tmpFile))
                        {
                            File.Delete(tmpFile);
                        }
                        ZipFile zip = new ZipFile();
                        zip.ZipFiles(_attachementList, tmpFile);
                        // A new 32-digit hex id without hyphens (format "N") ties this upload's
                        // attachments to the application.
                        _signUpRelationId = Guid.NewGuid().ToString("N");//根据报名ID区分附件
                        uploadFile = _frmMainControl.UploadApplyAttachmentFile(tmpFile,_userInfo.LoginAccount, _userInfo.AccessToken, _userInfo.LoginAccountPassword, _signUpRelationId, ((WELRITEC.BiddingInfoService.Model.Bulletin)_bulletinInfo).TenderNo, _bulletinInfo.TenderNoNumber);
              
                        // The handlers are attached before UploadFile starts so its callbacks
                        // reach this form.
                        uploadFile.FileTransferException += FileUpload_FileTransferException;
                        uploadFile.FileTranOver += FileUpload_FileTranOver;
                        uploadFile.ProgressChanged += uploadFile_ProgressChanged;
                        uploadFile.UploadFile();
                    }
                    catch (Exception ex)
                    {
                        // Zip or upload setup failures go through the same handler as transfer
                        // errors, so the UI is restored the same way; the local abort flag is not
                        // read afterwards.
                        bool abort = false;
                        FileUpload_FileTransferException(this, ex, ref abort);
                    }
                }
            }
            else
            {
                if (isComboApply)
                {
                    // With no attachment upload, no relation id exists yet, so one is made here
                    // before the combo file thread starts.
                    _signUpRelationId = Guid.NewGuid().ToString("N");//根据报名ID区分附件
                    Thread threadTem = new Thread(StartNewThreadUploadComboFileMethord);
                    threadTem.Start();
                }
                else
                {
                    // In this case SubmitResult runs on this worker thread.
                    SubmitResult();
                }
            }
        }

        /// <summary>
        /// 附件上传,更改进度条进度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="totalBytes"></param>
        /// <param name="transBytes"></param>
        /// <param name="progressPercentage"></param>
        void uploadFile_ProgressChanged(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            MethodInvoker method;
            MethodInvoker updatePro = delegate
            {
                try
                {
                    // The percentage is truncated, e.g. 57.9 becomes 57; a value outside the bar's
                    // range throws and is only logged.
                    progressBarDownLoad.Value = (int)progressPercentage;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message);
                }
            };
            // A failure of Invoke itself is logged too, so progress errors don't propagate back to
            // the transfer code.
            try
            {
                method = updatePro;
                this.Invoke(method);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }
        private void SetDoingOrDidUI(bool isEnable)
        {
            panelEx3.Enabled = isEnable;
            btnApply.Enabled = isEnable;
            // When enabled, the button turns blue and the loading image is hidden; when disabled,
            // the button turns grey and the image is left as it is.
            if (isEnable)
            {
                btnApply.BackColor = Color.FromArgb(0, 137, 229);
                pbLoading.Visible = false;
            }
            else
            {
                btnApply.BackColor = Color.DarkGray;
            }
            btnCancel.Enabled = isEnable;
            panelEx3.Enabled = isEnable;
            cbSelectAll.Enabled = isEnable;
            pnlPackInfo.Enabled = isEnable;
            pnlProjectName.Enabled = isEnable;
            txtlink.Enabled = isEnable;
            txtID.Enabled = isEnable;
            txtAddress.Enabled = isEnable;
            txtMail.Enabled = isEnable;
            txtTel.Enabled = isEnable;
            txtZipCode.Enabled = isEnable;
            txtCAApplyCode.Enabled = isEnable;
            cbAcceptAgreement.Enabled = isEnable;
            flowAttachment.Enabled = isEnable;
            lblAcceptAgreement.Enabled = isEnable;
            panelEx5.Enabled = isEnable;
            // panelEx7 follows isEnable directly here, unlike UpdateTxtBox, which keeps it off
            // when No combo is chosen.
            panelEx7.Enabled = isEnable;
            flowLayoutPanelComboFile.Enabled = isEnable;

        }
        #endregion
        #region 报名上传操作

        void FileUpload_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            // This can run on the transfer thread or the worker thread, so the message and UI
            // reset go through Invoke; the form is re-enabled and the upload panel hidden so the
            // user can submit again.
            MethodInvoker updateMethod = delegate
            {
                FrmMessage.ShowModal("提交报名信息失败：" + exception.Message);
                btnApply.Visible = true;
                btnCancel.Visible = true;
                SetDoingOrDidUI(true);
                pnlUpload.Visible = false;
            };
            this.Invoke(updateMethod);
            // abort is set through the ref parameter for the calling transfer code to read.
            abort = true;
        }

        void FileUpload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            // Marks the attachment upload as done on the UI thread before the next step starts.
            MethodInvoker updateMethod = delegate
            {
                try
                {
                    progressBarDownLoad.Visible = true;
                    label4.Text = "报名附件提交成功";
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message);
                }
            };
            this.Invoke(updateMethod);
            // Combo applications continue on a new thread that handles the combo files; others
            // submit directly on the thread that raised this event.
            if (isComboApply)
            {
                Thread tl = new Thread(StartNewThreadUploadComboFileMethord);
                tl.Start();
            }
            else
            {
                SubmitResult();
            }

        }
        #endregion
    }
}
