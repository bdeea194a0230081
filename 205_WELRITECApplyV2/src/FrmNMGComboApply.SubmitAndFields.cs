/*
 * Drives the contact-and-attachment half of an application form: it validates contact fields as
 * they lose focus, manages local and already-uploaded attachments within configured count, type
 * and size limits, and fills the fields from a grid of earlier applications. Clicking a row's
 * column at index 6 sets _ApplyDetailInfo and, for status "02", rebuilds the editable attachment,
 * history-id and organization-code lists. SubmitResult later joins those shared lists into
 * comma-separated strings and sends them through _frmMainControl. In update mode the contact data
 * sent comes from _ApplyDetailInfo, so a row must have been clicked first. Submit UI changes go
 * through Invoke, and success closes the form with DialogResult.OK.
 */
namespace WELRITEC.ApplyV2
{
    using WELRITEC.ApplyService.Model;
    using WELRITEC.ApplyV2.Controls;
    using WELRITEC.ApplyV2.Model;
    using WELRITEC.BaseLibrary;
    using WELRITEC.BaseModel;
    using WELRITEC.BiddingInfoService.Model;
    using Comm.Controls;
    using Comm.Library;
    using ObjectListViewEx;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using WELRITEC.FrmMessageBox;

    public partial class FrmNMGComboApply : FrmTemplate
    {
        /// <summary>
        /// Builds every comma-joined list, saves the typed contact as an ApplyUser, then calls one
        /// of four submit overloads depending on update mode and isComboApply. The result and the
        /// ref message_Error decide the outcome. After a success, the sign-up status is copied back
        /// onto _tenderProjectPacks and the form closes.
        /// </summary>
        private void SubmitResult()
        {
            string strHistoryAttenchmentIdList;
            string strUserList;
            string strPackCodeList = "";
            string strPackStageIdList = "";
            string strComboCodeList = "";
            // Organization codes are joined only for a combo application with at least one code.
            // For example, {"A","B"} becomes "A,B" once the trailing comma is cut off; otherwise
            // strComboCodeList stays empty.
            if (this.isComboApply && ((this._orgCodeList != null) && (this._orgCodeList.Count > 0)))
            {
                StringBuilder sbOrgCode = new StringBuilder();
                foreach (string code in this._orgCodeList)
                {
                    sbOrgCode.Append(code);
                    sbOrgCode.Append(",");
                }
                strComboCodeList = sbOrgCode.ToString();
                strComboCodeList = strComboCodeList.Substring(0, strComboCodeList.Length - 1);
            }
            // In update mode the pack codes and stage ids come from GetUpDateinfo instead of the
            // pack checkboxes tracked in _packCodeList and _packStageIdList.
            if (this.btnApply.Tag.ToString() == "Update")
            {
                this.GetUpDateinfo(out strPackCodeList, out strPackStageIdList);
            }
            else
            {
                // For a bulletin with packs, the codes collected by the pack checkboxes and
                // cbSelectAll_CheckedChanged are joined with commas in the order they were added.
                if (this._bulletinInfo.HasPack)
                {
                    StringBuilder sbPackCode = new StringBuilder();
                    foreach (string code in this._packCodeList)
                    {
                        sbPackCode.Append(code);
                        sbPackCode.Append(",");
                    }
                    strPackCodeList = sbPackCode.ToString();
                    strPackCodeList = strPackCodeList.Substring(0, strPackCodeList.Length - 1);
                    // Stage ids are joined only when the list holds at least one entry; otherwise
                    // strPackStageIdList stays empty.
                    if ((this._packStageIdList != null) && (this._packStageIdList.Count > 0))
                    {
                        StringBuilder sbStageIds = new StringBuilder();
                        foreach (string stageId in this._packStageIdList)
                        {
                            sbStageIds.Append(stageId);
                            sbStageIds.Append(",");
                        }
                        strPackStageIdList = sbStageIds.ToString();
                        strPackStageIdList = strPackStageIdList.Substring(0, strPackStageIdList.Length - 1);
                    }
                }
                else if (((this._bulletinInfo.PackInfoList != null) && (this._bulletinInfo.PackInfoList.Count > 0)) && !string.IsNullOrEmpty(this._bulletinInfo.PackInfoList[0].PackCode))
                {
                    // Without packs, the first PackInfoList entry supplies both values, but only
                    // when its PackCode is non-empty; otherwise both strings stay empty.
                    strPackStageIdList = this._bulletinInfo.PackInfoList[0].StageId;
                    strPackCodeList = this._bulletinInfo.PackInfoList[0].PackCode;
                }
            }
            // The trimmed text-box values are saved as an ApplyUser before submitting, even in
            // update mode, where the values actually sent are taken from _ApplyDetailInfo.
            ApplyUser currentUser = new ApplyUser();
            currentUser.Address = this.txtAddress.Text.Trim();
            currentUser.ZipCode = this.txtZipCode.Text.Trim();
            currentUser.Email = this.txtMail.Text.Trim();
            currentUser.IDNumber = this.txtID.Text.Trim();
            currentUser.UserName = this.txtlink.Text.Trim();
            currentUser.UserPhoneNumber = this.txtTel.Text.Trim();
            ApplyUser.SaveApplyUser(currentUser);
            string message_Error = "";
            bool isSubmitSuccess = false;
            // Ids of kept history attachments are joined with commas; the first id is taken as is
            // and each later one is prefixed by a comma, so {"7","9"} gives "7,9" and an empty or
            // null list gives "".
            if ((this._historyAttenchmentIdList != null) && (this._historyAttenchmentIdList.Count > 0))
            {
                strHistoryAttenchmentIdList = this._historyAttenchmentIdList[0];
                for (int i = 1; i < this._historyAttenchmentIdList.Count; i++)
                {
                    strHistoryAttenchmentIdList = strHistoryAttenchmentIdList + ",";
                    strHistoryAttenchmentIdList = strHistoryAttenchmentIdList + this._historyAttenchmentIdList[i];
                }
            }
            else
            {
                strHistoryAttenchmentIdList = "";
            }
            string strNewUploadFileIdComboList = "";
            // Kept combo-file ids are joined the same way, but only the two combo submit calls
            // send this string.
            if ((this._historyComboAttenchmentIdList != null) && (this._historyComboAttenchmentIdList.Count > 0))
            {
                strNewUploadFileIdComboList = this._historyComboAttenchmentIdList[0];
                for (int i = 1; i < this._historyComboAttenchmentIdList.Count; i++)
                {
                    strNewUploadFileIdComboList = strNewUploadFileIdComboList + ",";
                    strNewUploadFileIdComboList = strNewUploadFileIdComboList + this._historyComboAttenchmentIdList[i];
                }
            }
            else
            {
                strNewUploadFileIdComboList = "";
            }
            // The update calls send the contact fields of the row stored in _ApplyDetailInfo by
            // olvApplyInfo_CellClick; the new-application calls send the ApplyUser built from the
            // text boxes. Combo calls also pass the combo file ids and organization codes.
            if (this.btnApply.Tag.ToString() == "Update")
            {
                if (this.isComboApply)
                {
                    isSubmitSuccess = this._frmMainControl.SubmitProjectComboApplyInfo(this._userInfo.LoginAccount, this._userInfo.AccessToken, this._userInfo.LoginAccountPassword, ((Bulletin)this._bulletinInfo).BulletinId, this._signUpRelationId, this._bulletinInfo.StageType, strPackCodeList, strPackStageIdList, this._ApplyDetailInfo.Linker, this._ApplyDetailInfo.IDcard, this._ApplyDetailInfo.Email, this._ApplyDetailInfo.LinkTel, this._ApplyDetailInfo.ZipCode, this._ApplyDetailInfo.Address, ((Bulletin)this._bulletinInfo).BulletinType, strHistoryAttenchmentIdList, strNewUploadFileIdComboList, strComboCodeList, ref message_Error, "");
                }
                else
                {
                    isSubmitSuccess = this._frmMainControl.SubmitProjectApplyInfo(this._userInfo.LoginAccount, this._userInfo.AccessToken, this._userInfo.LoginAccountPassword, ((Bulletin)this._bulletinInfo).BulletinId, this._signUpRelationId, this._bulletinInfo.StageType, strPackCodeList, strPackStageIdList, this._ApplyDetailInfo.Linker, this._ApplyDetailInfo.IDcard, this._ApplyDetailInfo.Email, this._ApplyDetailInfo.LinkTel, this._ApplyDetailInfo.ZipCode, this._ApplyDetailInfo.Address, ((Bulletin)this._bulletinInfo).BulletinType, strHistoryAttenchmentIdList, ref message_Error, "");
                }
            }
            else if (this.isComboApply)
            {
                isSubmitSuccess = this._frmMainControl.SubmitProjectComboApplyInfo(this._userInfo.LoginAccount, this._userInfo.AccessToken, this._userInfo.LoginAccountPassword, ((Bulletin)this._bulletinInfo).BulletinId, this._signUpRelationId, this._bulletinInfo.StageType, strPackCodeList, strPackStageIdList, currentUser.UserName, currentUser.IDNumber, currentUser.Email, currentUser.UserPhoneNumber, currentUser.ZipCode, currentUser.Address, ((Bulletin)this._bulletinInfo).BulletinType, strHistoryAttenchmentIdList, strNewUploadFileIdComboList, strComboCodeList, ref message_Error, "");
            }
            else
            {
                isSubmitSuccess = this._frmMainControl.SubmitProjectApplyInfo(this._userInfo.LoginAccount, this._userInfo.AccessToken,
                    this._userInfo.LoginAccountPassword, ((Bulletin)this._bulletinInfo).BulletinId, this._signUpRelationId,
                    this._bulletinInfo.StageType, strPackCodeList,
                    strPackStageIdList, currentUser.UserName, currentUser.IDNumber,
                    currentUser.Email, currentUser.UserPhoneNumber,
                    currentUser.ZipCode, currentUser.Address,
                    ((Bulletin)this._bulletinInfo).BulletinType, strHistoryAttenchmentIdList,
                    ref message_Error, "");
            }
            // The upload panel is hidden and SetDoingOrDidUI(true) runs on the form's thread
            // whether the submit succeeded or not.
            base.Invoke(new MethodInvoker(delegate {
                this.pnlUpload.Visible = false;
                this.SetDoingOrDidUI(true);
            }));
            // A successful submit first refreshes sign-up status from a fresh GetApplyInfoList
            // call, then shows a message and closes the form.
            if (isSubmitSuccess)
            {
                // The refresh runs only when _tenderProjectPacks is set; strUserList is filled by
                // reference and not read afterwards.
                if (this._tenderProjectPacks != null)
                {
                    strUserList = "";
                    this._applyInfoList = this._frmMainControl.GetApplyInfoList(this._userInfo.LoginAccount, this._userInfo.AccessToken,
                        this._userInfo.LoginAccountPassword, ((Bulletin)this._bulletinInfo).BulletinId, ref strUserList);
                    if ((this._applyInfoList != null) && (this._applyInfoList.Count > 0))
                    {
                        // Without packs, the first returned application's AuditStatus becomes the
                        // sign-up status of the whole tender.
                        if (!this._bulletinInfo.HasPack)
                        {
                            this._tenderProjectPacks.IsSignUp = this._applyInfoList[0].AuditStatus;
                        }
                        else
                        {
                            // With packs, each returned application's AuditStatus is copied to
                            // every tender pack whose PackCode matches one of that application's
                            // packs; if several applications list the same pack, the later one
                            // wins.
                            for (int j = 0; j < this._applyInfoList.Count; j++)
                            {
                                for (int k = 0; k < this._applyInfoList[j].PackInfoList.Count; k++)
                                {
                                    for (int a = 0; a < this._tenderProjectPacks.PackInfoList.Count; a++)
                                    {
                                        if (this._tenderProjectPacks.PackInfoList[a].PackCode == this._applyInfoList[j].PackInfoList[k].PackCode)
                                        {
                                            this._tenderProjectPacks.PackInfoList[a].IsSignUp = this._applyInfoList[j].AuditStatus;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                FrmMessage.Show("报名信息提交成功！");
                // Setting DialogResult before Close lets the caller of ShowDialog see OK; both run
                // on the form's thread through Invoke.
                MethodInvoker method = new MethodInvoker(delegate {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                });
                base.Invoke(method);
            }
            else
            {
                // On failure, the message returned by the service is shown when there is one;
                // otherwise a generic failure message appears and the form stays open.
                if (string.IsNullOrEmpty(message_Error))
                {
                    FrmMessage.Show("报名信息提交失败！");
                }
                else
                {
                    FrmMessage.Show(message_Error);
                }
            }
        }

        /// <summary>
        /// When the trimmed contact name exactly matches the UserName of a saved user in _userList,
        /// the other contact fields are filled from the first match and focus moves to the Apply
        /// button. Names that do not match leave the fields unchanged.
        /// </summary>
        private void txtlink_TextChanged(object sender, EventArgs e)
        {
            if ((this._userList != null) && (this._userList.Count > 0))
            {
                string strUserName = this.txtlink.Text.Trim();
                foreach (ApplyUser user in this._userList)
                {
                    if (strUserName == user.UserName)
                    {
                        this.txtAddress.Text = user.Address;
                        this.txtZipCode.Text = user.ZipCode;
                        this.txtID.Text = user.IDNumber;
                        this.txtMail.Text = user.Email;
                        this.txtTel.Text = user.UserPhoneNumber;
                        this.btnApply.Select();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// An empty or whitespace-only name shows the required star and an empty-name hint; any
        /// other text hides both.
        /// </summary>
        private void txtlink_Leave(object sender, EventArgs e)
        {
            if (this.txtlink.Text.Trim() == "")
            {
                this.lblLinkStart.Visible = true;
                this.lblLinkHint.Visible = true;
                this.lblLinkHint.Text = "联系人不能为空";
            }
            else
            {
                this.lblLinkStart.Visible = false;
                this.lblLinkHint.Visible = false;
            }
        }

        /// <summary>
        /// Empty input shows the empty hint; otherwise the text must match the tel pattern. The
        /// emptiness test uses the trimmed text, but the pattern is tested against the text as
        /// typed.
        /// </summary>
        private void txtTel_Leave(object sender, EventArgs e)
        {
            if (this.txtTel.Text.Trim() == "")
            {
                this.lblLinkTelStar.Visible = true;
                this.lblLinkTelHint.Visible = true;
                this.lblLinkTelHint.Text = "手机号码不能为空";
            }
            else if (Regex.IsMatch(this.txtTel.Text, tel))
            {
                this.lblLinkTelStar.Visible = false;
                this.lblLinkTelHint.Visible = false;
            }
            else
            {
                this.lblLinkTelStar.Visible = true;
                this.lblLinkTelHint.Visible = true;
                this.lblLinkTelHint.Text = "手机号码格式不正确";
            }
        }

        /// <summary>
        /// Same three-way check as the phone field, using the mail pattern and the mail labels.
        /// </summary>
        private void txtMail_Leave(object sender, EventArgs e)
        {
            if (this.txtMail.Text.Trim() == "")
            {
                this.lblMailStar.Visible = true;
                this.lblMailHint.Visible = true;
                this.lblMailHint.Text = "邮箱不能为空";
            }
            else if (Regex.IsMatch(this.txtMail.Text, mail))
            {
                this.lblMailStar.Visible = false;
                this.lblMailHint.Visible = false;
            }
            else
            {
                this.lblMailStar.Visible = true;
                this.lblMailHint.Visible = true;
                this.lblMailHint.Text = "邮箱格式不正确";
            }
        }

        /// <summary>
        /// Same three-way check as the phone field, using the id pattern and the ID labels.
        /// </summary>
        private void txtID_Leave(object sender, EventArgs e)
        {
            if (this.txtID.Text.Trim() == "")
            {
                this.lblIDStar.Visible = true;
                this.lblIDHint.Visible = true;
                this.lblIDHint.Text = "身份证号不能为空";
            }
            else if (Regex.IsMatch(this.txtID.Text, id))
            {
                this.lblIDStar.Visible = false;
                this.lblIDHint.Visible = false;
            }
            else
            {
                this.lblIDStar.Visible = true;
                this.lblIDHint.Visible = true;
                this.lblIDHint.Text = "身份证格式不正确";
            }
        }

        /// <summary>
        /// Enter moves focus through the form in the order name, phone, mail, ID, zip code,
        /// address, and then the Apply button.
        /// </summary>
        private void txtlink_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.txtTel.Focus();
            }
        }

        private void txtTel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.txtMail.Focus();
            }
        }

        private void txtMail_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.txtID.Focus();
            }
        }

        private void txtID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.txtZipCode.Focus();
            }
        }

        private void txtAddress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.btnApply.Select();
            }
        }

        /// <summary>
        /// Every control in pnlPackList is treated as a CtrlPackInfo. Only enabled checkboxes
        /// follow the select-all state, and the pack code and stage id lists are updated directly
        /// for each one.
        /// </summary>
        private void cbSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            foreach (CtrlPackInfo CtrlPackInfoItem in this.pnlPackList.Controls)
            {
                if (CtrlPackInfoItem.cbPackInfo.Enabled)
                {
                    // The per-pack handler is detached while Checked is set, so it does not also
                    // react to this change, and is attached again afterwards.
                    CtrlPackInfoItem.cbPackInfo.CheckedChanged -= new EventHandler(this.cbPackInfo_CheckedChanged);
                    CtrlPackInfoItem.cbPackInfo.Checked = this.cbSelectAll.Checked;
                    CtrlPackInfoItem.cbPackInfo.CheckedChanged += new EventHandler(this.cbPackInfo_CheckedChanged);
                    // The checkbox Tag must hold the PackBaseInfo of its pack; its code and stage
                    // id are what SubmitResult later joins.
                    PackBaseInfo pack = CtrlPackInfoItem.cbPackInfo.Tag as PackBaseInfo;
                    string strPackCode = pack.PackCode;
                    string strStageId = pack.StageId;
                    // Checking adds the values only if absent, so the lists hold no duplicates;
                    // unchecking removes one occurrence of each if present.
                    if (CtrlPackInfoItem.cbPackInfo.Checked)
                    {
                        if (!this._packCodeList.Contains(strPackCode))
                        {
                            this._packCodeList.Add(strPackCode);
                        }
                        if (!this._packStageIdList.Contains(strStageId))
                        {
                            this._packStageIdList.Add(strStageId);
                        }
                    }
                    else
                    {
                        if (this._packCodeList.Contains(strPackCode))
                        {
                            this._packCodeList.Remove(strPackCode);
                        }
                        if (this._packStageIdList.Contains(strStageId))
                        {
                            this._packStageIdList.Remove(strStageId);
                        }
                    }
                }
            }
        }

        private void lblApplyStatus_MouseEnter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Adds one local file as a CtrlAttachmentUp after passing, in order, the count limit, the
        /// type filter, the no-extension rule, the total size limit and the duplicate-path check.
        /// Each failure shows a modal message and adds nothing.
        /// </summary>
        private void lblAttachment_Click(object sender, EventArgs e)
        {
            int iAttachmentCount = SettingConfig.SystemConfigManager().GetApplyFileCountLimit();
            int currentAttachmentCount = this.flowAttachment.Controls.Count;
            // A limit of zero or less means unlimited. With a limit of 5 and 5 attachment controls
            // already shown, the dialog never opens.
            if ((iAttachmentCount > 0) && (currentAttachmentCount >= iAttachmentCount))
            {
                FrmMessage.ShowModal("最多只可以上传" + iAttachmentCount + "个附件！");
            }
            else
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                // The configured type limit serves both as the dialog filter and as the list of
                // allowed patterns below; for example, "*.pdf;*.doc" accepts "a.PDF".
                string fileTypeLimit = SettingConfig.SystemConfigManager().GetApplyFileTypeLimit();
                openFileDialog.Filter = fileTypeLimit;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string filename = openFileDialog.FileName;
                    FileInfo fileInfo = new FileInfo(filename);
                    // The extension must match one pattern of the dialog filter, ignoring letter
                    // case. "*.*" in the filter allows any type.
                    if (!string.IsNullOrEmpty(fileTypeLimit) &&
                        !(fileTypeLimit.Contains("*.*") || Array.Exists(fileTypeLimit.Split('|', ';'), p => string.Equals(p.Trim(), "*" + fileInfo.Extension, StringComparison.OrdinalIgnoreCase))))
                    {
                        FrmMessage.ShowModal("附件格式不正确！");
                    }
                    else
                    {
                        string strExtension = fileInfo.Extension;
                        // A file with no extension is refused even when the filter allows "*.*".
                        if (string.IsNullOrEmpty(strExtension))
                        {
                            FrmMessage.ShowModal("不支持添加没有格式的文件！");
                        }
                        else
                        {
                            // The size check runs only for a positive limit. It starts from the
                            // new file's size and adds each listed attachment's FileSize.
                            int iFileSizeLimit = SettingConfig.SystemConfigManager().GetApplyTotalFileSizeLimit();
                            if (iFileSizeLimit > 0)
                            {
                                long currentLen = fileInfo.Length;
                                foreach (Control cl in this.flowAttachment.Controls)
                                {
                                    if (cl is CtrlAttachmentUp)
                                    {
                                        CtrlAttachmentUp ctrl = cl as CtrlAttachmentUp;
                                        string strFileSize = ctrl.FileSize;
                                        long iFileSize = 0L;
                                        // A FileSize that does not parse, or is zero or less, adds
                                        // nothing to the total.
                                        long.TryParse(strFileSize, out iFileSize);
                                        if (iFileSize > 0L)
                                        {
                                            currentLen += iFileSize;
                                        }
                                    }
                                    else if (cl is CtrlAttachmentDown)
                                    {
                                        CtrlAttachmentDown ctrl = cl as CtrlAttachmentDown;
                                        string strFileSize = ctrl.FileSize;
                                        long iFileSize = 0L;
                                        long.TryParse(strFileSize, out iFileSize);
                                        if (iFileSize > 0L)
                                        {
                                            currentLen += iFileSize;
                                        }
                                    }
                                }
                                // This converts bytes to whole MB, rounding up. For example,
                                // 5,767,168 bytes gives 6, so any total above the limit fails.
                                currentLen = ((currentLen + 0xFFFFFL) / 0x400L) / 0x400L;
                                if (iFileSizeLimit < currentLen)
                                {
                                    FrmMessage.ShowModal("报名附件大小不能超过" + iFileSizeLimit + "M");
                                    return;
                                }
                            }
                            // Files are tracked by full path in _attachementList, so selecting the
                            // same path twice is refused.
                            string fullPath = fileInfo.FullName;
                            if (!this._attachementList.Contains(fullPath))
                            {
                                // FileSize is stored on the new control so later size checks
                                // include this file; the delete handler keeps _attachementList in
                                // step when it is removed.
                                CtrlAttachmentUp ctrl = new CtrlAttachmentUp(fullPath);
                                ctrl.delAttachmentEvent += new EventHandler(this.ctrl_delAttachmentEvent);
                                ctrl.FileSize = fileInfo.Length.ToString();
                                this.flowAttachment.Controls.Add(ctrl);
                                this._attachementList.Add(fullPath);
                            }
                            else
                            {
                                FrmMessage.Show("该附件已添加！");
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes an attachment control raised by either CtrlAttachmentUp or CtrlAttachmentDown,
        /// together with its entries in the tracking lists. Senders of any other type are ignored.
        /// </summary>
        private void ctrl_delAttachmentEvent(object sender, EventArgs e)
        {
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
                // A string Tag is treated as the full local path that lblAttachment_Click added to
                // _attachementList.
                if (ctrl.Tag is string)
                {
                    string fullpath = ctrl.Tag as string;
                    if (this._attachementList.Contains(fullpath))
                    {
                        this._attachementList.Remove(fullpath);
                    }
                }
                // An AttachmentFile Tag marks an uploaded file. Removing its FileId from
                // _historyAttenchmentIdList keeps SubmitResult from sending it again.
                if (ctrl.Tag is AttachmentFile)
                {
                    AttachmentFile af = ctrl.Tag as AttachmentFile;
                    string fullpath = af.FullFileName;
                    if (this._attachementList.Contains(fullpath))
                    {
                        this._attachementList.Remove(fullpath);
                    }
                    if (this._historyAttenchmentIdList.Contains(af.FileId))
                    {
                        this._historyAttenchmentIdList.Remove(af.FileId);
                    }
                }
                // Removing the control also lowers the count and size totals that
                // lblAttachment_Click checks.
                this.flowAttachment.Controls.Remove(ctrl);
            }
        }

        /// <summary>
        /// Fills olvApplyInfo with every application whose ComboApplyType is not "02", numbered
        /// from 1, and hides the audit-opinion column unless one of those rows has AuditStatus
        /// "02".
        /// </summary>
        private void InitionGridApplyInfo(List<ApplyInfo> applyList)
        {
            this.olvApplyInfo.ClearObjects();
            bool isExistSignUp = false;
            // The first pass stops at the first shown row with AuditStatus "02"; rows with
            // ComboApplyType "02" are ignored in both passes.
            foreach (ApplyInfo info in applyList)
            {
                ApplyInfo item = info;
                if (item.ComboApplyType == "02")
                {
                    continue;
                }
                else
                {
                    ApplyDetailInfo applyInfo = new ApplyDetailInfo();
                    applyInfo.CopyValue(item, this._bulletinInfo);
                    if (applyInfo.AuditStatus == "02")
                    {
                        isExistSignUp = true;
                        break;
                    }
                    isExistSignUp = false;
                }
            }
            int index = 0;
            // Xh counts only the rows shown; for types "01","02","01" the rows get "1" and "2".
            foreach (ApplyInfo info in applyList)
            {
                ApplyInfo item = info;
                if (item.ComboApplyType == "02")
                {
                    continue;
                }
                else
                {
                    index++;
                    ApplyDetailInfo applyInfo = new ApplyDetailInfo();
                    applyInfo.CopyValue(item, this._bulletinInfo);
                    applyInfo.Xh = index.ToString();
                    this.olvApplyInfo.AddObject(applyInfo);
                }
            }
            // With no such row, the audit-opinion column's width goes to the pack-name column, and
            // its width bounds are set to zero.
            if (!isExistSignUp)
            {
                this.olvPackName.Width += this.olvAuditOpinion.Width;
                this.olvAuditOpinion.MaximumWidth = 0;
                this.olvAuditOpinion.MinimumWidth = 0;
            }
        }

        private void txtZipCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.txtAddress.Focus();
            }
        }

        /// <summary>
        /// Shows the selected application in the form: combo UI state, contact fields, and
        /// view-only attachment, combo-file and organization controls. Repeated events for the same
        /// row object are ignored through _currrentObj.
        /// </summary>
        private void olvApplyInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((sender as FastObjectListView).SelectedItem == null)) return;
            ApplyDetailInfo packDetailInfo = (ApplyDetailInfo)(sender as FastObjectListView).SelectedItem.RowObject;
            if (_currrentObj == packDetailInfo) return;
            _currrentObj = packDetailInfo;
            // The combo controls are enabled only when the row lists at least one organization.
            if ((packDetailInfo.OrgBaseInfoList != null) &&
                (packDetailInfo.OrgBaseInfoList.Count > 0))
            {
                this.UpdateComboUI(true);
            }
            else
            {
                this.UpdateComboUI(false);
            }
            // Both attachment lists and all three panels are rebuilt from the row, so nothing from
            // an earlier selection remains.
            this.UpdateTxtBox(false);
            try
            {
                this.lblPackCurrent.Text = "当前" + _packCallName + "：" + packDetailInfo.PackName;
                this.txtlink.Text = packDetailInfo.Linker;
                this.txtTel.Text = packDetailInfo.LinkTel;
                this.txtZipCode.Text = packDetailInfo.ZipCode;
                this.txtMail.Text = packDetailInfo.Email;
                this.txtID.Text = packDetailInfo.IDcard;
                this.txtAddress.Text = packDetailInfo.Address;

                this._attachementList.Clear();
                this._ComboattachementList.Clear();
                this.flowAttachment.Controls.Clear();
                if ((packDetailInfo.AttachmentFileList != null) && (packDetailInfo.AttachmentFileList.Count > 0))
                {
                    foreach (AttachmentFile af in packDetailInfo.AttachmentFileList)
                    {
                        AttachmentFile temAf = af;
                        // These controls get false as the third argument and no delete handler,
                        // unlike the ones built in olvApplyInfo_CellClick, and the history id
                        // lists are not touched here.
                        CtrlAttachmentDown ctrl = new CtrlAttachmentDown(temAf, packDetailInfo, false);
                        this.flowAttachment.Controls.Add(ctrl);
                    }
                }
                this.flowLayoutPanelComboFile.Controls.Clear();
                if ((packDetailInfo.ComboFileList != null) && (packDetailInfo.ComboFileList.Count > 0))
                {
                    foreach (AttachmentFile af in packDetailInfo.ComboFileList)
                    {
                        AttachmentFile temAf = af;
                        CtrlAttachmentDown ctrl = new CtrlAttachmentDown(temAf, packDetailInfo, false);
                        this.flowLayoutPanelComboFile.Controls.Add(ctrl);
                    }
                }
                this.flowLayoutPanelCombo.Controls.Clear();
                if ((packDetailInfo.OrgBaseInfoList != null) &&
                    (packDetailInfo.OrgBaseInfoList.Count > 0))
                {
                    // The organization list is read from index 1, so entry 0 never gets a
                    // CtrlAddCombo.
                    for (int i = 1; i < packDetailInfo.OrgBaseInfoList.Count; i++)
                    {
                        CtrlAddCombo ctrl = new CtrlAddCombo(packDetailInfo.OrgBaseInfoList[i]);
                        this.flowLayoutPanelCombo.Controls.Add(ctrl);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception while filling the form is logged and swallowed, so the form can
                // stay partly filled.
                LogHelper.WriteLog("获取报名信息失败", ex);
            }
        }

        /// <summary>
        /// Shows FrmNotice modally; the using block disposes it once it closes.
        /// </summary>
        private void lblAcceptAgreement_Click(object sender, EventArgs e)
        {
            using (FrmNotice frm = new FrmNotice())
            {
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Ticking the agreement enables the Apply button, colors it blue (0, 0x89, 0xE5) and opens
        /// the notice; unticking disables it and turns it gray.
        /// </summary>
        private void cbAcceptAgreement_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbAcceptAgreement.Checked)
            {
                this.btnApply.BackColor = Color.FromArgb(0, 0x89, 0xE5);
                this.btnApply.Enabled = true;
                this.lblAcceptAgreement_Click(null, null);
            }
            else
            {
                this.btnApply.Enabled = false;
                this.btnApply.BackColor = Color.DarkGray;
            }
        }
        private void lblAuditOption_MouseEnter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Leaving the label hides the cmsAuditOption menu strip.
        /// </summary>
        private void lblAuditOption_MouseLeave(object sender, EventArgs e)
        {
            this.cmsAuditOption.Visible = false;
        }

        /// <summary>
        /// Shows the audit opinion of the first entry in _applyInfoList as the label's tooltip, and
        /// only when that opinion is non-empty.
        /// </summary>
        private void lblAuditOption_Click(object sender, EventArgs e)
        {
           string strAudit = this._applyInfoList[0].AuditOpinion;
            if (!string.IsNullOrEmpty(strAudit))
            {
                toolTip1.SetToolTip(sender as Control, strAudit);
            }
        }

        /// <summary>
        /// defaultWord acts as a placeholder: empty input, or input equal to it, puts the
        /// placeholder back in silver, and anything else is shown in black.
        /// </summary>
        private void txtCAApplyCode_Leave(object sender, EventArgs e)
        {
            if ((this.txtCAApplyCode.Text.Trim().Length == 0) || (this.txtCAApplyCode.Text == this.defaultWord))
            {
                this.txtCAApplyCode.Text = this.defaultWord;
                this.txtCAApplyCode.ForeColor = Color.Silver;
            }
            else
            {
                this.txtCAApplyCode.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Pressing the mouse clears the placeholder so typing starts from empty text; text the
        /// user typed is kept.
        /// </summary>
        private void txtCAApplyCode_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.txtCAApplyCode.Text == this.defaultWord)
            {
                this.txtCAApplyCode.Text = "";
            }
            this.txtCAApplyCode.ForeColor = Color.Black;
        }

        private void txtCAApplyCode_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the configured CA registration URL, logging the value found, and falls back to the
        /// selected service URL when that setting is empty.
        /// </summary>
        private void lblApplyCA_Click(object sender, EventArgs e)
        {
            string strCA = "";
            string strCARegister = SettingConfig.SystemConfigManager().GetCARegister();
            LogHelper.WriteLog("获取CA立即注册URL");
            if (!string.IsNullOrEmpty(strCARegister))
            {
                strCA = strCARegister;
                LogHelper.WriteLog("CA立即注册URL:" + strCA);
            }
            else
            {
                strCA = ServicesConfig.ServicesConfigManager().GetSelectedServiceUrl();
            }
            // The chosen URL is passed straight to Process.Start.
            Process.Start(strCA);
        }

        /// <summary>
        /// Gathers the packs of every entry in _applyInfoList into one list, skipping null or empty
        /// pack lists, and shows them in FrmShowVirAccountList owned by this form.
        /// </summary>
        private void lblShowVirAccount_Click(object sender, EventArgs e)
        {
            List<PackBaseInfo> _lstPackInfoList = new List<PackBaseInfo>();
            foreach (var item in _applyInfoList)
            {
                if (item.PackInfoList != null && item.PackInfoList.Count > 0)
                {
                    _lstPackInfoList.AddRange(item.PackInfoList);
                }
            }
            using (FrmShowVirAccountList frm = new FrmShowVirAccountList(_lstPackInfoList))
            {
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Over the column at index 6 the cursor becomes a hand unless the row's AuditStatus is
        /// "01"; every other column gets the arrow.
        /// </summary>
        private void olvApplyInfo_CellOver(object sender, CellOverEventArgs e)
        {
            if ((e != null) && (e.Column != null))
            {
                if (e.Column.Index == 6)
                {
                    ApplyDetailInfo packDetailInfo = e.Item.RowObject as ApplyDetailInfo;
                    if (packDetailInfo.AuditStatus != "01")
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

        /// <summary>
        /// A click on the column at index 6 always stores the row in _ApplyDetailInfo, which the
        /// update branch of SubmitResult reads. Only rows with AuditStatus "02" are reloaded for
        /// editing.
        /// </summary>
        private void olvApplyInfo_CellClick(object sender, CellClickEventArgs e)
        {
            if ((e != null) && (e.Column != null))
            {
                if (e.Column.Index == 6)
                {
                    ApplyDetailInfo packDetailInfo = e.Item.RowObject as ApplyDetailInfo;
                    this.lblPackCurrent.Text = "当前" + _packCallName + "：" + packDetailInfo.PackName;
                    this._ApplyDetailInfo = packDetailInfo;
                    //报名状态为审核不通过状态
                    if (packDetailInfo.AuditStatus == "02")
                    {
                        this.UpdateTxtBox(true);
                        this.lblPackCurrent.Visible = true;
                        this._attachementList.Clear();
                        this.flowAttachment.Controls.Clear();
                        // Every attachment list, history id list, organization code list and panel
                        // is cleared before being rebuilt from this row, so nothing from an
                        // earlier row is submitted.
                        this._historyAttenchmentIdList.Clear();
                        //联合体附件
                        this._ComboattachementList.Clear();
                        this._historyComboAttenchmentIdList.Clear();
                        this._orgCodeList.Clear();
                        this.flowLayoutPanelComboFile.Controls.Clear();
                        this.flowLayoutPanelCombo.Controls.Clear();
                        if ((this._ApplyDetailInfo.AttachmentFileList != null) &&
                            (this._ApplyDetailInfo.AttachmentFileList.Count > 0))
                        {
                            foreach (AttachmentFile af in _ApplyDetailInfo.AttachmentFileList)
                            {
                                AttachmentFile temAf = af;
                                CtrlAttachmentDown ctrl = new CtrlAttachmentDown(temAf, _ApplyDetailInfo, true);
                                ctrl.delAttachmentEvent += new EventHandler(this.ctrl_delAttachmentEvent);
                                this.flowAttachment.Controls.Add(ctrl);
                                // Each existing attachment is deletable (true argument plus delete
                                // handler), and its FileId is recorded so SubmitResult sends it
                                // again unless the user deletes it.
                                _historyAttenchmentIdList.Add(temAf.FileId);
                            }
                        }
                        if ((this._ApplyDetailInfo.ComboFileList != null) &&
                            (this._ApplyDetailInfo.ComboFileList.Count > 0))
                        {
                            foreach (AttachmentFile af in _ApplyDetailInfo.ComboFileList)
                            {
                                AttachmentFile temAf = af;
                                CtrlAttachmentDown ctrl = new CtrlAttachmentDown(temAf, _ApplyDetailInfo, true);
                                // Combo files use ctrl_delComboAttachmentEvent and feed
                                // _historyComboAttenchmentIdList, which SubmitResult sends only on
                                // the combo path.
                                ctrl.delAttachmentEvent += new EventHandler(this.ctrl_delComboAttachmentEvent);
                                this.flowLayoutPanelComboFile.Controls.Add(ctrl);
                                _historyComboAttenchmentIdList.Add(temAf.FileId);
                            }
                        }
                        if ((this._ApplyDetailInfo.OrgBaseInfoList != null) &&
                            (this._ApplyDetailInfo.OrgBaseInfoList.Count > 0))
                        {
                            // Organizations from index 1 onward get closable CtrlAddCombo
                            // controls; their OrgCodes fill _orgCodeList, which becomes
                            // strComboCodeList on submit.
                            for (int i = 1; i < this._ApplyDetailInfo.OrgBaseInfoList.Count; i++)
                            {
                                CtrlAddCombo ctrl = new CtrlAddCombo(this._ApplyDetailInfo.OrgBaseInfoList[i]);
                                ctrl.EventClose += new CtrlAddCombo.delClosecombo(this.CtrlAddCombo_EventClose);
                                this.flowLayoutPanelCombo.Controls.Add(ctrl);
                                _orgCodeList.Add(this._ApplyDetailInfo.OrgBaseInfoList[i].OrgCode);
                            }
                        }
                    }
                }

            }
        }
        /// <summary>
        /// Enables or disables the combo panels and the add button, and sets the yes and no radio
        /// buttons to match isCombo.
        /// </summary>
        private void UpdateComboUI(bool isCombo)
        {
            this.panelEx5.Enabled = isCombo;
            this.panelEx7.Enabled = isCombo;
            this.addCombo.Enabled = isCombo;
            this.radioBtnComboNo.Checked = !isCombo;
            this.panelEx7.Enabled = isCombo;
            this.radioBtnComboYes.Checked = isCombo;
        }
        /// <summary>
        /// The handler does not read the button's Checked value, so every change sets isComboApply
        /// to true, enables adding organizations and shows both combo panels.
        /// </summary>
        private void radioBtnComboYes_CheckedChanged(object sender, EventArgs e)
        {
            this.isComboApply = true;
            this.addCombo.Enabled = true;
            this.panelEx7.Enabled = true;
            flowLayoutPanelCombo.Visible = true;
            flowLayoutPanelComboFile.Visible = true;
        }


    }
}
