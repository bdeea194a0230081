/*
 * Collects the apply form's inputs and submits a registration for a bulletin through
 * _frmMainControl. It also checks the contact fields as focus leaves them, manages the attachment
 * list and shows the earlier registration records for viewing or editing. The methods share
 * form-level state. _packCodeList and _packStageIdList are filled by the pack checkboxes, and
 * _orgCodeList by the combination controls. _attachementList holds the paths of added files.
 * _historyAttenchmentIdList and _historyComboAttenchmentIdList hold the ids of earlier files that
 * are kept. _ApplyDetailInfo holds the record chosen for editing. A click in the record grid loads
 * a record, fills these lists and turns on edit mode. Deleting an attachment takes its id back
 * out. SubmitResult then joins each list into a comma-separated string, calls the service,
 * refreshes the sign-up status on success and closes the form with OK.
 */
using WELRITEC.ApplyService.Model;
using WELRITEC.ApplyV2.Common;
using WELRITEC.ApplyV2.Controls;
using WELRITEC.ApplyV2.Model;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BiddingInfoService.Model;
using WELRITEC.HttpWebRequestUtils;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.ApplyV2
{
    public partial class FrmPRIRILORApply : FrmTemplate
    {
        #region 提交报名请求
        /// <summary>
        /// 提交
        /// </summary>
        private void SubmitResult()
        {
            // These three comma-joined strings go to the service. Each one stays empty when its
            // source list is null or empty, or when the branch that fills it is not taken.
            string orgCodes = "";
            string packCodes = "";
            string packStageIds = "";
            // Org codes are sent only in combination mode. For example, the list ["A","B"] is
            // built into "A,B," here.
            if (isComboApply)
            {
                //组合
                if (_orgCodeList != null && _orgCodeList.Count > 0)
                {
                    StringBuilder orgCodeStrBuilder = new StringBuilder();
                    foreach (string code in _orgCodeList)
                    {
                        orgCodeStrBuilder.Append(code);
                        orgCodeStrBuilder.Append(",");
                    }
                    orgCodes = orgCodeStrBuilder.ToString();
                    // Drops the trailing comma, so "A,B," becomes "A,B". A list with one code
                    // gives that code with no comma.
                    orgCodes = orgCodes.Substring(0, orgCodes.Length - 1);
                }
            }
            // A Tag of "Update" marks edit mode. In that mode GetUpDateinfo supplies the pack
            // codes and stage ids instead of the checkbox-driven lists.
            if (btnApply.Tag.ToString() == "Update")
            {
                //修改
                GetUpDateinfo(out packCodes, out packStageIds);
            }
            else
            {
                // With packs, the codes come from _packCodeList. cbSelectAll_CheckedChanged and
                // the per-pack checkbox handler keep that list up to date.
                if (_bulletinInfo.HasPack)
                {
                    StringBuilder packStringBuilder = new StringBuilder();
                    foreach (string code in _packCodeList)
                    {
                        packStringBuilder.Append(code);
                        packStringBuilder.Append(",");
                    }
                    packCodes = packStringBuilder.ToString();
                    packCodes = packCodes.Substring(0, packCodes.Length - 1);
                    // Stage ids are joined the same way, but only when the list has entries.
                    // Otherwise packStageIds stays "".
                    if (_packStageIdList != null && _packStageIdList.Count > 0)
                    {
                        StringBuilder packStageStrBuilder = new StringBuilder();
                        foreach (string id in _packStageIdList)
                        {
                            packStageStrBuilder.Append(id);
                            packStageStrBuilder.Append(",");
                        }
                        packStageIds = packStageStrBuilder.ToString();
                        packStageIds = packStageIds.Substring(0, packStageIds.Length - 1);
                    }
                }
                else
                {
                    //无包，默认也提交包,使第三方平台统一格式
                    if (_bulletinInfo.PackInfoList != null && _bulletinInfo.PackInfoList.Count > 0 && !string.IsNullOrEmpty(_bulletinInfo.PackInfoList[0].PackCode))
                    {
                        // Without packs, the first PackInfoList entry is still sent, as long as
                        // its code is not empty. If it is empty, or the list is null or empty,
                        // both strings stay "".
                        packStageIds = _bulletinInfo.PackInfoList[0].StageId; ;
                        packCodes = _bulletinInfo.PackInfoList[0].PackCode;
                    }
                }
            }

            // The trimmed contact fields are saved through ApplyUser.SaveApplyUser before the
            // call. These are the values a new registration sends, and txtlink_TextChanged later
            // matches names against saved users.
            ApplyUser user = new ApplyUser();
            user.Email = txtMail.Text.Trim();
            user.IDNumber = txtID.Text.Trim();
            user.UserName = txtlink.Text.Trim();
            user.UserPhoneNumber = txtTel.Text.Trim();
            ApplyUser.SaveApplyUser(user);
            string msg = "";
            bool success = false;
            // Joins the kept history attachment ids by hand. ["7","9"] gives "7,9", a single id
            // gives just that id, and an empty list gives "".
            string historyAttenmentIdStrs = "";
            if (_historyAttenchmentIdList != null && _historyAttenchmentIdList.Count > 0)
            {
                historyAttenmentIdStrs = _historyAttenchmentIdList[0];
                for (int i = 1; i < _historyAttenchmentIdList.Count; i++)
                {
                    historyAttenmentIdStrs += ",";
                    historyAttenmentIdStrs += _historyAttenchmentIdList[i];
                }
            }
            // Same joining for the combination attachment ids that the user kept while editing.
            string historyComboAttenmentIdStrs = "";
            if (_historyComboAttenchmentIdList != null && _historyComboAttenchmentIdList.Count > 0)
            {
                historyComboAttenmentIdStrs = _historyComboAttenchmentIdList[0];
                for (int i = 1; i < _historyComboAttenchmentIdList.Count; i++)
                {
                    historyComboAttenmentIdStrs += ",";
                    historyComboAttenmentIdStrs += _historyComboAttenchmentIdList[i];
                }
            }
            // There are four service calls: update or new, each in combination or single form. The
            // update calls take contact details from _ApplyDetailInfo, which
            // olvApplyInfo_CellClick set, not from the text boxes. Only the combination calls also
            // send the combo history ids and orgCodes.
            if (btnApply.Tag.ToString() == "Update")
            {
                //修改报名信息
                if (isComboApply)
                {
                    //组合
                    success = _frmMainControl.SubmitProjectComboApplyInfo(_userInfo.LoginAccount, _userInfo.AccessToken, _userInfo.LoginAccountPassword,
                        _bulletinInfo.BulletinId, _signUpRelationId, _bulletinInfo.StageType,
                        packCodes, packStageIds, _ApplyDetailInfo.Linker,
                        _ApplyDetailInfo.IDcard, _ApplyDetailInfo.Email, _ApplyDetailInfo.LinkTel,
                        _ApplyDetailInfo.ZipCode, _ApplyDetailInfo.Address, _bulletinInfo.BulletinType, historyAttenmentIdStrs,
                        historyComboAttenmentIdStrs, orgCodes, ref msg);

                }
                else
                {
                    success = _frmMainControl.SubmitProjectApplyInfo(_userInfo.LoginAccount, _userInfo.AccessToken, _userInfo.LoginAccountPassword,
                     _bulletinInfo.BulletinId, _signUpRelationId, _bulletinInfo.StageType,
                     packCodes, packStageIds, _ApplyDetailInfo.Linker,
                     _ApplyDetailInfo.IDcard, _ApplyDetailInfo.Email, _ApplyDetailInfo.LinkTel,
                     _ApplyDetailInfo.ZipCode, _ApplyDetailInfo.Address, _bulletinInfo.BulletinType, historyAttenmentIdStrs, ref msg);
                }
            }
            else
            {
                if (isComboApply)
                {
                    //组合
                    success = _frmMainControl.SubmitProjectComboApplyInfo(_userInfo.LoginAccount, _userInfo.AccessToken, _userInfo.LoginAccountPassword,
                     _bulletinInfo.BulletinId, _signUpRelationId, _bulletinInfo.StageType,
                     packCodes, packStageIds, user.UserName,
                     user.IDNumber, user.Email, user.UserPhoneNumber,
                     user.ZipCode, user.Address, _bulletinInfo.BulletinType, historyAttenmentIdStrs, historyComboAttenmentIdStrs, orgCodes, ref msg);
                }
                else
                {
                    success = _frmMainControl.SubmitProjectApplyInfo(_userInfo.LoginAccount, _userInfo.AccessToken, _userInfo.LoginAccountPassword,
                    _bulletinInfo.BulletinId, _signUpRelationId, _bulletinInfo.StageType,
                    packCodes, packStageIds, user.UserName,
                    user.IDNumber, user.Email, user.UserPhoneNumber,
                    user.ZipCode, user.Address, _bulletinInfo.BulletinType, historyAttenmentIdStrs, ref msg);
                }
            }
            // Runs through Invoke on the form's thread. It hides the upload panel and switches the
            // UI with SetDoingOrDidUI(true), whether or not the submit succeeded.
            Invoke(new MethodInvoker(delegate
            {
                pnlUpload.Visible = false;
                SetDoingOrDidUI(true);

            }));
            // On failure the service's message is shown if it gave one. Otherwise the localized
            // default under key FrmPRIRILORApply_msg12 is shown.
            if (!success)
            {
                if (string.IsNullOrEmpty(msg))
                {
                    string text1 = "报名信息提交失败！";
                    Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg12", ref text1);
                    FrmMessage.Show(text1);
                }
                else
                {
                    FrmMessage.Show(msg);
                }
            }
            else
            {
                // On success the registration list is fetched again, so the sign-up state kept in
                // _tenderProjectPacks matches the server. This is skipped when _tenderProjectPacks
                // is null.
                if (_tenderProjectPacks != null)
                {
                    string msgstr = "";
                    _applyInfoList = _frmMainControl.GetApplyInfoList(_userInfo.LoginAccount, _userInfo.AccessToken, _userInfo.LoginAccountPassword, _bulletinInfo.BulletinId, ref msgstr);
                    if (_applyInfoList != null && _applyInfoList.Count > 0)
                    {
                        // A bulletin without packs takes the AuditStatus of the first returned
                        // record as its single sign-up state.
                        if (!_bulletinInfo.HasPack)
                        {
                            _tenderProjectPacks.IsSignUp = _applyInfoList[0].AuditStatus;
                        }
                        else
                        {
                            // With packs, every pack whose code appears in any returned record
                            // gets that record's AuditStatus. When two records list the same code,
                            // the later record wins because it is written last.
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

                // The success message is shown first. Then DialogResult OK is set and the form
                // closes through Invoke.
                string text1 = "报名信息提交成功！";
                Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg13", ref text1);
                FrmMessage.Show(text1);

                MethodInvoker mi = () =>
                {
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    Close();
                };
                Invoke(mi);
            }
        }
        #endregion

        /// <summary>
        /// When the trimmed contact name exactly equals a saved user's name, that user's ID, mail
        /// and phone fill the other boxes and focus moves to the apply button. Only the first match
        /// is used, and the lookup is skipped when _userList is null or empty.
        /// </summary>
        private void txtlink_TextChanged(object sender, EventArgs e)
        {
            if (_userList != null && _userList.Count > 0)
            {
                string link = txtlink.Text.Trim();
                foreach (ApplyUser user in _userList)
                {
                    if (link == user.UserName)
                    {
                        txtID.Text = user.IDNumber;
                        txtMail.Text = user.Email;
                        txtTel.Text = user.UserPhoneNumber;
                        btnApply.Select();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Validates on leaving the field. A blank or whitespace-only name shows the star and the
        /// localized hint, and any other value hides both.
        /// </summary>
        private void txtlink_Leave(object sender, EventArgs e)
        {
            if (txtlink.Text.Trim() == "")
            {
                lblLinkStart.Visible = true;
                lblLinkHint.Visible = true;
                string text1 = "联系人不能为空";
                Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_lblLinkHint", ref text1);
                lblLinkHint.Text = text1;
            }
            else
            {
                lblLinkStart.Visible = false;
                lblLinkHint.Visible = false;
            }
        }

        /// <summary>
        /// An empty trimmed value shows the "not empty" hint. Otherwise the untrimmed text is
        /// matched against the tel pattern: a match hides the star and hint, and a mismatch shows
        /// the format hint under a different language key.
        /// </summary>
        private void txtTel_Leave(object sender, EventArgs e)
        {
            if (txtTel.Text.Trim() == "")
            {
                lblLinkTelStar.Visible = true;
                lblLinkTelHint.Visible = true;
                string text1 = "手机号码不能为空";
                Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_lblLinkTelHintNotNull", ref text1);
                lblLinkTelHint.Text = text1;
            }
            else
            {
                if (Regex.IsMatch(txtTel.Text, tel))
                {
                    lblLinkTelStar.Visible = false;
                    lblLinkTelHint.Visible = false;
                }
                else
                {
                    lblLinkTelStar.Visible = true;
                    lblLinkTelHint.Visible = true;
                    string text1 = "手机号码格式不正确";
                    Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_lblLinkTelHint", ref text1);
                    lblLinkTelHint.Text = text1;
                }
            }
        }

        /// <summary>
        /// Same two-step check for the mail box: emptiness first, then the mail pattern. Each
        /// failure uses its own localized hint key.
        /// </summary>
        private void txtMail_Leave(object sender, EventArgs e)
        {
            if (txtMail.Text.Trim() == "")
            {
                lblMailStar.Visible = true;
                lblMailHint.Visible = true;
                string text1 = "邮箱不能为空";
                Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_lblMailHintNotNull", ref text1);
                lblMailHint.Text = text1;
            }
            else
            {
                if (Regex.IsMatch(txtMail.Text, mail))
                {
                    lblMailStar.Visible = false;
                    lblMailHint.Visible = false;
                }
                else
                {
                    lblMailStar.Visible = true;
                    lblMailHint.Visible = true;
                    string text1 = "邮箱格式不正确";
                    Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_lblMailHint", ref text1);
                    lblMailHint.Text = text1;
                }
            }
        }

        /// <summary>
        /// Same two-step check for the ID box against the id pattern, with separate hints for empty
        /// and for badly formatted input.
        /// </summary>
        private void txtID_Leave(object sender, EventArgs e)
        {
            if (txtID.Text.Trim() == "")
            {
                lblIDStar.Visible = true;
                lblIDHint.Visible = true;
                string text1 = "身份证号不能为空";
                Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_lblIDHintNotNull", ref text1);
                lblIDHint.Text = text1;
            }
            else
            {
                if (Regex.IsMatch(txtID.Text, id))
                {
                    lblIDStar.Visible = false;
                    lblIDHint.Visible = false;
                }
                else
                {
                    lblIDStar.Visible = true;
                    lblIDHint.Visible = true;
                    string text1 = "身份证格式不正确";
                    Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_lblIDHint", ref text1);
                    lblIDHint.Text = text1;
                }
            }
        }

        /// <summary>
        /// Pressing Enter moves focus along contact, phone, mail, ID. Enter in the ID box leaves
        /// focus where it is.
        /// </summary>
        private void txtlink_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtTel.Focus();
            }
        }

        private void txtTel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtMail.Focus();
            }
        }

        private void txtMail_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtID.Focus();
            }
        }

        private void txtID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
            }
        }

        /// <summary>
        /// Enter in the address box moves focus to the apply button.
        /// </summary>
        private void txtAddress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnApply.Select();
            }
        }

        /// <summary>
        /// Applies the select-all state to every enabled pack checkbox and keeps the submit lists
        /// in step. Each checkbox Tag must be a PackBaseInfo, because its PackCode and StageId are
        /// read from it directly.
        /// </summary>
        private void cbSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            foreach (CtrlPackInfo item in pnlPackList.Controls)
            {
                if (item.cbPackInfo.Enabled)
                {
                    // The per-pack handler is detached while Checked is set, so it does not run
                    // once for each box. It is attached again straight after, and this loop
                    // updates the lists itself.
                    item.cbPackInfo.CheckedChanged -= cbPackInfo_CheckedChanged;
                    item.cbPackInfo.Checked = cbSelectAll.Checked;
                    item.cbPackInfo.CheckedChanged += cbPackInfo_CheckedChanged;
                    var tag = item.cbPackInfo.Tag as PackBaseInfo;
                    string packCode = tag.PackCode;
                    string packId = tag.StageId;
                    if (item.cbPackInfo.Checked)
                    {
                        // The Contains checks keep each code and stage id in the lists at most
                        // once. Removal likewise does nothing for entries that are not present.
                        if (!_packCodeList.Contains(packCode))
                        {
                            _packCodeList.Add(packCode);
                        }
                        if (!_packStageIdList.Contains(packId))
                        {
                            _packStageIdList.Add(packId);
                        }
                    }
                    else
                    {
                        if (_packCodeList.Contains(packCode))
                        {
                            _packCodeList.Remove(packCode);
                        }
                        if (_packStageIdList.Contains(packId))
                        {
                            _packStageIdList.Remove(packId);
                        }
                    }
                }
            }
        }

        private void lblApplyStatus_MouseEnter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Adds one file to the attachment panel after four checks: the count limit, the type
        /// filter, a non-empty extension and the total size limit. A path already in the list is
        /// refused with a message.
        /// </summary>
        private void lblAttachment_Click(object sender, EventArgs e)
        {
            int fileCountLimit = SettingConfig.SystemConfigManager().GetApplyFileCountLimit();
            int count = flowAttachment.Controls.Count;
            // A limit of 0 or less means no limit. With a limit of 5, the fifth control already in
            // flowAttachment blocks a new file. The count includes both the new upload controls
            // and the earlier downloaded ones.
            if (fileCountLimit > 0 && count >= fileCountLimit)
            {
                string text2 = "最多只可以上传";
                Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg14", ref text2);
                string text3 = "个附件！";
                Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg15", ref text3);
                FrmMessage.ShowModal(text2 + fileCountLimit.ToString() + text3);
                return;
            }
            OpenFileDialog openFileDialog = new OpenFileDialog();
            // The same configured string serves as the dialog filter and as the list of allowed
            // extensions checked below.
            string fileTypeLimit = SettingConfig.SystemConfigManager().GetApplyFileTypeLimit();
            openFileDialog.Filter = fileTypeLimit;
            DialogResult dr = openFileDialog.ShowDialog();

            if (dr == System.Windows.Forms.DialogResult.OK)
            {
                string fullName = openFileDialog.FileName;
                FileInfo fileInfo = new FileInfo(fullName);
                if (!string.IsNullOrEmpty(fileTypeLimit))
                {
                    // A filter containing "*.*" allows any type. Otherwise the extension must
                    // match one of the patterns listed in the filter, ignoring letter case.
                    if (!fileTypeLimit.Contains("*.*"))
                    {
                        // The filter is split on both '|' and ';', so description text is compared
                        // too, but only an entry equal to "*" plus the extension matches. For
                        // example, with "Word|*.doc;*.docx", a file ending ".DOCX" matches
                        // "*.docx".
                        if (!fileTypeLimit.Split('|', ';').Any(p => string.Equals(p.Trim(), "*" + fileInfo.Extension, StringComparison.OrdinalIgnoreCase)))
                        {
                            string text3 = "附件格式不正确！";
                            Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg16", ref text3);
                            FrmMessage.ShowModal(text3);
                            return;
                        }
                    }
                }
                // This check still runs when the filter is empty or contains "*.*", so a file with
                // no extension is never accepted.
                string fileExtension = fileInfo.Extension;
                if (string.IsNullOrEmpty(fileExtension))
                {
                    string text3 = "不支持添加没有格式的文件！";
                    Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg17", ref text3);
                    FrmMessage.ShowModal(text3);
                    return;
                }

                // The total size limit is in MB. A value of 0 or less turns the check off.
                int totalFileSize = SettingConfig.SystemConfigManager().GetApplyTotalFileSizeLimit();
                if (totalFileSize > 0)
                {
                    //总文件大小限制
                    long total = fileInfo.Length;
                    // Adds the sizes already shown in the panel, read from the FileSize strings. A
                    // size that cannot be parsed, or is zero or less, adds nothing.
                    foreach (Control item in flowAttachment.Controls)
                    {
                        if (item is CtrlAttachmentUp)
                        {
                            CtrlAttachmentUp item1 = item as CtrlAttachmentUp;
                            string size = item1.FileSize;
                            long size1;
                            long.TryParse(size, out size1);
                            if (size1 > 0)
                            {
                                total += size1;
                            }
                        }
                        else if (item is CtrlAttachmentDown)
                        {
                            CtrlAttachmentDown item1 = item as CtrlAttachmentDown;
                            string size = item1.FileSize;
                            long size1;
                            long.TryParse(size, out size1);
                            if (size1 > 0)
                            {
                                total += size1;
                            }
                        }
                    }
                    // Bytes are converted to MB rounded up, so any remainder counts as a whole
                    // MB. For example, 10,485,759 bytes gives 10, which exceeds a 9 MB limit.
                    total = (total + 1024 * 1024 - 1) / 1024 / 1024;
                    // The comparison is strict, so with a 10 MB limit a total that rounds up to
                    // exactly 10 is still accepted.
                    if (totalFileSize < total)
                    {
                        string text3 = "报名附件大小不能超过";
                        Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg18", ref text3);
                        FrmMessage.ShowModal(text3 + totalFileSize + "M");
                        return;
                    }
                }
                // Duplicates are found by full path. The new control gets the delete handler and
                // its byte size as a string, which later total-size checks read back.
                fullName = fileInfo.FullName;
                if (!_attachementList.Contains(fullName))
                {
                    CtrlAttachmentUp ctrl = new CtrlAttachmentUp(fullName);
                    ctrl.delAttachmentEvent += new EventHandler(ctrl_delAttachmentEvent);
                    ctrl.FileSize = fileInfo.Length.ToString();
                    flowAttachment.Controls.Add(ctrl);
                    _attachementList.Add(fullName);
                }
                else
                {
                    string text1 = "该附件已添加！";
                    Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg19", ref text1);
                    FrmMessage.Show(text1);
                }
            }
        }
        /// <summary>
        /// Removes a deleted attachment's control and its bookkeeping. A string Tag is treated as
        /// the file path. An AttachmentFile Tag also takes its FileId out of the history list, so
        /// the join in SubmitResult no longer sends that earlier file.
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
                string fullName;
                if (ctrl.Tag is string)
                {
                    fullName = ctrl.Tag as string;
                    if (_attachementList.Contains(fullName))
                        _attachementList.Remove(fullName);
                }
                if (ctrl.Tag is AttachmentFile)
                {
                    AttachmentFile af = ctrl.Tag as AttachmentFile;
                    fullName = af.FullFileName;
                    if (_attachementList.Contains(fullName))
                        _attachementList.Remove(fullName);
                    string fileId = af.FileId;
                    if (_historyAttenchmentIdList.Contains(af.FileId))
                    {
                        _historyAttenchmentIdList.Remove(af.FileId);
                    }
                }

                flowAttachment.Controls.Remove(ctrl);
            }
        }

        #region 报名记录
        /// <summary>
        /// Fills the registration grid in two passes. The first pass decides whether the
        /// audit-opinion column is needed. The second pass adds the rows with running numbers. Both
        /// passes skip records whose ComboApplyType is "02".
        /// </summary>
        private void InitionGridApplyInfo(List<ApplyInfo> applyList)
        {
            olvApplyInfo.ClearObjects();

            // Ends true as soon as any record that is not skipped has AuditStatus "02", because
            // the loop breaks there. Each record without a match before that resets it to false,
            // which changes nothing.
            bool auditStatus = false;
            foreach (ApplyInfo info in applyList)
            {
                ApplyInfo item = info;
                if (item.ComboApplyType == "02")
                {
                    //组合中的次条报名记录
                    continue;
                }
                ApplyDetailInfo model = new ApplyDetailInfo();
                model.CopyValue(item, _bulletinInfo);
                if (model.AuditStatus == "02")
                {
                    auditStatus = true;
                    break;
                }
                else
                {
                    auditStatus = false;
                }
            }
            int Xh = 0;
            foreach (ApplyInfo info in applyList)
            {
                ApplyInfo item = info;
                if (item.ComboApplyType == "02")
                {
                    //组合中的次条报名记录
                    continue;
                }
                // Xh counts only the rows added. Records typed ["01","02","01"] get numbers 1 and
                // 2.
                Xh++;
                ApplyDetailInfo model = new ApplyDetailInfo();
                model.CopyValue(item, _bulletinInfo);
                model.Xh = Xh.ToString();
                olvApplyInfo.AddObject(model);
            }

            // When no record needs the opinion column, its width is given to the pack-name column
            // and its width limits are set to 0.
            if (!auditStatus)
            {
                olvPackName.Width += olvAuditOpinion.Width;
                olvAuditOpinion.MaximumWidth = 0;
                olvAuditOpinion.MinimumWidth = 0;
            }
        }

        /// <summary>
        /// Shows the selected record read-only. Reselecting the record already in _currrentObj does
        /// nothing. The combination UI is on only when the record has org entries.
        /// </summary>
        private void olvApplyInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
            string index = olvApplyInfo.SelectedIndex.ToString();
            if (((ObjectListView)sender).SelectedItem == null)
                return;
            ApplyDetailInfo applyDetail = (ApplyDetailInfo)((ObjectListView)sender).SelectedItem.RowObject;
            if (_currrentObj == applyDetail)
                return;
            _currrentObj = applyDetail;
            if (applyDetail.OrgBaseInfoList != null && applyDetail.OrgBaseInfoList.Count > 0)
            {
                UpdateComboUI(true);
            }
            else
            {
                UpdateComboUI(false);
            }
            UpdateTxtBox(false);
            try
            {
                string text2 = "当前";
                Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_current", ref text2);
                lblPackCurrent.Text = text2 + _packCallName + "：" + applyDetail.PackName;
                txtlink.Text = applyDetail.Linker;
                txtTel.Text = applyDetail.LinkTel;
                txtMail.Text = applyDetail.Email;
                txtID.Text = applyDetail.IDcard;
                // The path lists and panels are cleared before the record's files are shown. These
                // download controls get no delete handler, and the history id lists are left
                // unchanged.
                _attachementList.Clear();
                _ComboattachementList.Clear();
                flowAttachment.Controls.Clear();
                if (applyDetail.AttachmentFileList != null && applyDetail.AttachmentFileList.Count > 0)
                {
                    foreach (AttachmentFile item in applyDetail.AttachmentFileList)
                    {
                        var file = item;
                        CtrlAttachmentDown ctrl = new CtrlAttachmentDown(file, applyDetail, false);
                        flowAttachment.Controls.Add(ctrl);
                    }
                }
                flowLayoutPanelComboFile.Controls.Clear();
                //组合附件
                if (applyDetail.ComboFileList != null && applyDetail.ComboFileList.Count > 0)
                {
                    foreach (AttachmentFile item in applyDetail.ComboFileList)
                    {
                        var file = item;
                        CtrlAttachmentDown ctrl = new CtrlAttachmentDown(file, applyDetail, false);
                        flowLayoutPanelComboFile.Controls.Add(ctrl);
                    }
                }
                flowLayoutPanelCombo.Controls.Clear();
                if (applyDetail.OrgBaseInfoList != null && applyDetail.OrgBaseInfoList.Count > 0)
                {
                    // Org entries from index 1 onward get a control. An entry at index 0 is not
                    // shown in the panel.
                    for (int i = 1; i < applyDetail.OrgBaseInfoList.Count; i++)
                    {
                        CtrlAddCombo ctrl = new CtrlAddCombo(applyDetail.OrgBaseInfoList[i]);
                        flowLayoutPanelCombo.Controls.Add(ctrl);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception while filling the fields is written to the log and not shown to
                // the user.
                Comm.Library.LogHelper.WriteLog("获取报名信息失败", ex);
            }
        }

        private void lblAcceptAgreement_Click(object sender, EventArgs e)
        {
            using (FrmNotice frm = new FrmNotice())
            {
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Ticking the box enables and colours the apply button, and opens the notice dialog
        /// modally every time. Unticking disables the button and greys it.
        /// </summary>
        private void cbAcceptAgreement_CheckedChanged(object sender, EventArgs e)
        {
            if (cbAcceptAgreement.Checked)
            {
                btnApply.BackColor = System.Drawing.Color.FromArgb(0, 137, 229);
                btnApply.Enabled = true;
                lblAcceptAgreement_Click(null, null);
            }
            else
            {
                btnApply.Enabled = false;
                btnApply.BackColor = System.Drawing.Color.DarkGray;
            }
        }

        private void lblAuditOption_MouseEnter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Hides the audit-opinion context menu when the pointer leaves the label.
        /// </summary>
        private void lblAuditOption_MouseLeave(object sender, EventArgs e)
        {
            cmsAuditOption.Visible = false;
        }

        private void lblAuditOption_Click(object sender, EventArgs e)
        {
            // The label shows only for a bulletin without packs, whose registration is the first
            // record in the list.
            string msg = _applyInfoList[0].AuditOpinion;
            if (!string.IsNullOrEmpty(msg))
            {
                toolTip1.SetToolTip(sender as Control, msg);
            }
        }

        /// <summary>
        /// Over column index 6, the cursor becomes a hand for rows whose AuditStatus is not "01".
        /// Everywhere else it is an arrow.
        /// </summary>
        private void olvApplyInfo_CellOver(object sender, CellOverEventArgs e)
        {
            if (e != null && e.Column != null)
            {
                if (e.Column.Index == 6)
                {
                    ApplyDetailInfo info = e.Item.RowObject as ApplyDetailInfo;
                    if (info.AuditStatus != "01")
                    {
                        ((ObjectListView)sender).Cursor = Cursors.Hand;
                    }
                    else
                    {
                        ((ObjectListView)sender).Cursor = Cursors.Arrow;
                    }
                }
                else
                {
                    ((ObjectListView)sender).Cursor = Cursors.Arrow;
                }
            }
        }
        /// <summary>
        /// A click in column 6 always updates the current-pack label and stores the row in
        /// _ApplyDetailInfo, which the update submission reads. Only rows whose status is not "01"
        /// go on to enter edit mode.
        /// </summary>
        private void olvApplyInfo_CellClick(object sender, CellClickEventArgs e)
        {
            if (e != null && e.Column != null)
            {

                if (e.Column.Index == 6)
                {
                    ApplyDetailInfo info = e.Item.RowObject as ApplyDetailInfo;
                    string text2 = "当前";
                    Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_current", ref text2);
                    lblPackCurrent.Text = text2 + _packCallName + "：" + info.PackName;
                    _ApplyDetailInfo = info;
                    if (info.AuditStatus != "01")
                    {
                        UpdateTxtBox(true);
                        lblPackCurrent.Visible = true;

                        // Clearing every list and panel first keeps a previous click's files and
                        // org codes from being added twice.
                        _attachementList.Clear();
                        flowAttachment.Controls.Clear();
                        //历史文件
                        _historyAttenchmentIdList.Clear();
                        //组合附件
                        _ComboattachementList.Clear();
                        _historyComboAttenchmentIdList.Clear();
                        _orgCodeList.Clear();
                        flowLayoutPanelComboFile.Controls.Clear();
                        flowLayoutPanelCombo.Controls.Clear();
                        if (_ApplyDetailInfo.AttachmentFileList != null && _ApplyDetailInfo.AttachmentFileList.Count > 0)
                        {
                            foreach (AttachmentFile item in _ApplyDetailInfo.AttachmentFileList)
                            {
                                var file = item;

                                // Editable controls carry the delete handler. Each earlier file's
                                // id goes into the history list, so an undeleted file is sent
                                // again on update.
                                CtrlAttachmentDown ctrl = new CtrlAttachmentDown(file, _ApplyDetailInfo, true);
                                ctrl.delAttachmentEvent += new EventHandler(ctrl_delAttachmentEvent);

                                flowAttachment.Controls.Add(ctrl);
                                _historyAttenchmentIdList.Add(file.FileId);

                            }
                        }
                        //组合附件
                        if (_ApplyDetailInfo.ComboFileList != null && _ApplyDetailInfo.ComboFileList.Count > 0)
                        {
                            foreach (AttachmentFile item in _ApplyDetailInfo.ComboFileList)
                            {
                                var file = item;
                                CtrlAttachmentDown ctrl = new CtrlAttachmentDown(file, _ApplyDetailInfo, true);
                                // Combination files use a separate delete handler and their own
                                // history id list.
                                ctrl.delAttachmentEvent += ctrl_delComboAttachmentEvent;
                                flowLayoutPanelComboFile.Controls.Add(ctrl);
                                _historyComboAttenchmentIdList.Add(file.FileId);
                            }
                        }
                        if (_ApplyDetailInfo.OrgBaseInfoList != null && _ApplyDetailInfo.OrgBaseInfoList.Count > 0)
                        {
                            // From index 1 on, each org entry gets a closable control and its
                            // OrgCode goes into _orgCodeList. The combination submit then sends
                            // exactly these codes.
                            for (int i = 1; i < _ApplyDetailInfo.OrgBaseInfoList.Count; i++)
                            {
                                CtrlAddCombo ctrl = new CtrlAddCombo(_ApplyDetailInfo.OrgBaseInfoList[i]);
                                ctrl.EventClose += CtrlAddCombo_EventClose;
                                flowLayoutPanelCombo.Controls.Add(ctrl);
                                _orgCodeList.Add(_ApplyDetailInfo.OrgBaseInfoList[i].OrgCode);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Enables or disables the combination panels and sets both radio buttons to match. Setting
        /// Checked raises CheckedChanged, so the radio handlers below, when attached to these
        /// buttons, also update isComboApply.
        /// </summary>
        private void UpdateComboUI(bool isCombo)
        {
            panelEx5.Enabled = isCombo;
            panelEx7.Enabled = isCombo;
            panelEx7.Enabled = isCombo;
            addCombo.Enabled = isCombo;
            radioBtnComboNo.Checked = !isCombo;
            panelEx7.Enabled = isCombo;
            radioBtnComboYes.Checked = isCombo;
        }

        /// <summary>
        /// Turns combination mode on for submission and shows the panels for combination partners
        /// and files.
        /// </summary>
        private void radioBtnComboYes_CheckedChanged(object sender, EventArgs e)
        {
            isComboApply = true;
            addCombo.Enabled = true;
            panelEx7.Enabled = true;
            flowLayoutPanelCombo.Visible = true;
            flowLayoutPanelComboFile.Visible = true;
        }

        /// <summary>
        /// Turns combination mode off, so SubmitResult sends no org codes and calls the
        /// single-registration service.
        /// </summary>
        private void radioBtnComboNo_CheckedChanged(object sender, EventArgs e)
        {
            isComboApply = false;
            addCombo.Enabled = false;
            panelEx7.Enabled = false;
            flowLayoutPanelCombo.Visible = false;
            flowLayoutPanelComboFile.Visible = false;
        }

        #endregion
    }
}
