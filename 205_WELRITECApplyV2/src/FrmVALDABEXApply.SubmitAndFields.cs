/*
 * Collects an applicant's contact details, chosen packs, attachments and combo organization codes
 * on this form, checks each field as focus leaves it, and submits the result through
 * _frmMainControl. Selecting a row in olvApplyInfo loads that application into the boxes and
 * panels for viewing. Clicking column 6 of a row whose AuditStatus is "02" also stores the row in
 * _ApplyDetailInfo and rebuilds the attachment id, combo attachment id and org code lists, so
 * later deletions shrink those lists. SubmitResult joins these lists into comma-separated strings
 * and picks one of four service calls from btnApply.Tag and isComboApply. On success it refreshes
 * sign-up states and closes the form with DialogResult.OK.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ObjectListViewEx;
using WELRITEC.BaseModel;
using WELRITEC.ApplyService.Model;
using WELRITEC.ApplyV2.Model;
using WELRITEC.BiddingInfoService.Model;
using Comm.Library;
using System.Collections.Generic;
using WELRITEC.BaseLibrary;
using System.Linq;
using SkinForm;
using System.Text;
using System.Drawing;
using System.Data;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.ApplyV2 {
    /// <summary>
    /// 报名信息填写信息
    /// </summary>
    public partial class FrmVALDABEXApply : FrmTemplate {
        #region 私有方法
        /// <summary>
        /// 提交报名信息。
        /// </summary>
        private void SubmitResult() {

            // Each of the three values is a comma-joined list passed to the service. Each stays
            // empty when no branch below fills it.
            string packCodes = "", stageIds = "", orgCodes = "";

            // Org codes are sent only for a combo apply. For example, a list of "A" and "B"
            // becomes "A,B" once the trailing comma is cut off.
            if (isComboApply) {
                if (this._orgCodeList != null && this._orgCodeList.Count > 0) {
                    StringBuilder sb = new StringBuilder();
                    foreach (string code in this._orgCodeList) {
                        sb.Append(code);
                        sb.Append(",");
                    }
                    orgCodes = sb.ToString();
                    // Cuts the trailing comma the loop adds after every code. The count check
                    // above guarantees at least one code, so the length passed to Substring is
                    // never negative.
                    orgCodes = orgCodes.Substring(0, orgCodes.Length - 1);
                }
            }

            // Tag "Update" marks a correction of an existing application, and GetUpDateinfo
            // supplies the pack codes and stage ids through its out parameters. The Tag must be
            // non-null here, because ToString is called on it.
            if (btnApply.Tag.ToString() == "Update") {
                GetUpDateinfo(out packCodes, out stageIds);
            }
            else {
                // For a bulletin with packs, the codes come from _packCodeList, which the pack
                // checkboxes and cbSelectAll_CheckedChanged keep up to date.
                if (_bulletinInfo.HasPack) {
                    StringBuilder sb = new StringBuilder();
                    foreach (string packCode in _packCodeList) {
                        sb.Append(packCode);
                        sb.Append(",");
                    }
                    packCodes = sb.ToString();
                    // This assumes _packCodeList holds at least one code. Unlike the stage id list
                    // below, it is not checked for a count first.
                    packCodes = packCodes.Substring(0, packCodes.Length - 1);

                    // Stage ids are joined the same way and stay empty when none are recorded.
                    if (_packStageIdList != null && _packStageIdList.Count > 0) {
                        StringBuilder sbb = new StringBuilder();
                        foreach (string packId in _packStageIdList) {
                            sbb.Append(packId);
                            sbb.Append(",");
                        }
                        stageIds = sbb.ToString();
                        stageIds = stageIds.Substring(0, stageIds.Length - 1);
                    }
                }
                else {

                    // Without pack selection, the first pack entry of the bulletin supplies both
                    // the stage id and the code, but only if its code is non-empty. Otherwise both
                    // values stay empty.
                    if (_bulletinInfo.PackInfoList != null
                        && _bulletinInfo.PackInfoList.Count > 0
                        && !string.IsNullOrEmpty(_bulletinInfo.PackInfoList[0].PackCode)) {
                        stageIds = _bulletinInfo.PackInfoList[0].StageId;
                        packCodes = _bulletinInfo.PackInfoList[0].PackCode;
                    }
                }
            }


            /**保存报名用户信息**/
            ApplyUser applyUser = new ApplyUser();
            // Every field is trimmed. For a new application, these same values are what the
            // service receives.
            applyUser.Address = this.txtAddress.Text.Trim();
            applyUser.ZipCode = this.txtZipCode.Text.Trim();
            applyUser.Email = this.txtMail.Text.Trim();
            applyUser.IDNumber = this.txtID.Text.Trim();
            applyUser.UserName = this.txtlink.Text.Trim();
            applyUser.UserPhoneNumber = this.txtTel.Text.Trim();
            // The contact is saved before the submit call, so it is stored even when the
            // submission fails.
            ApplyUser.SaveApplyUser(applyUser);


            // msg is passed by ref to the service. On failure it is shown to the user in place of
            // the fixed text, unless it comes back empty.
            string msg = "";
            //报名提交成功标记
            bool isFormSuccess = false;

            // Joins the ids of previously uploaded attachments that are still kept.
            // ctrl_delAttachmentEvent removes the id of any deleted file, so only the remaining
            // ids are sent. For example, ids "7" and "9" become "7,9".
            string IDs = "";

            if (_historyAttenchmentIdList != null && _historyAttenchmentIdList.Count > 0) {
                IDs = _historyAttenchmentIdList[0];
                for (int i = 1; i < _historyAttenchmentIdList.Count; i++) {
                    IDs = IDs + ",";
                    IDs = IDs + _historyAttenchmentIdList[i];
                }
            }

            // Combo attachment ids are joined the same way, but only the combo submit call
            // receives them.
            String AttenchmentIDs = "";
            if (_historyComboAttenchmentIdList != null && _historyComboAttenchmentIdList.Count > 0) {
                AttenchmentIDs = _historyComboAttenchmentIdList[0];
                for (int i = 1; i < _historyComboAttenchmentIdList.Count; i++) {
                    AttenchmentIDs = AttenchmentIDs + ",";
                    AttenchmentIDs = AttenchmentIDs + _historyComboAttenchmentIdList[i];
                }
            }




            // A correction sends _ApplyDetailInfo, which GetUpDateinfo above filled with the
            // trimmed text of the boxes.
            if (btnApply.Tag.ToString() == "Update") {

                // The combo call takes the combo attachment ids and org codes in addition to the
                // arguments of the plain call.
                if (isComboApply)
                    isFormSuccess = this._frmMainControl.SubmitProjectComboApplyInfo(this._userInfo.LoginAccount,
                     this._userInfo.AccessToken, this._userInfo.LoginAccountPassword,
                    this._bulletinInfo.BulletinId, this._signUpRelationId,
                       this._bulletinInfo.StageType, packCodes, stageIds, _ApplyDetailInfo.Linker,
                    _ApplyDetailInfo.IDcard, _ApplyDetailInfo.Email, _ApplyDetailInfo.LinkTel, _ApplyDetailInfo.ZipCode,
                     _ApplyDetailInfo.Address, this._bulletinInfo.BulletinType, IDs,AttenchmentIDs,
                     orgCodes, ref msg,"");

                else
                    isFormSuccess = this._frmMainControl.SubmitProjectApplyInfo(this._userInfo.LoginAccount,
                        this._userInfo.AccessToken, this._userInfo.LoginAccountPassword,
                       this._bulletinInfo.BulletinId, this._signUpRelationId,
                          this._bulletinInfo.StageType, packCodes, stageIds, _ApplyDetailInfo.Linker,
                       _ApplyDetailInfo.IDcard, _ApplyDetailInfo.Email, _ApplyDetailInfo.LinkTel, _ApplyDetailInfo.ZipCode,
                        _ApplyDetailInfo.Address, this._bulletinInfo.BulletinType, IDs, ref msg
                        , "");
            }
            else {

                // A new application sends the contact details from applyUser, built from the boxes
                // above, and not from _ApplyDetailInfo.
                if (isComboApply)
                    isFormSuccess = this._frmMainControl.SubmitProjectComboApplyInfo(this._userInfo.LoginAccount,
               this._userInfo.AccessToken, this._userInfo.LoginAccountPassword,
              this._bulletinInfo.BulletinId, this._signUpRelationId,
                 this._bulletinInfo.StageType, packCodes, stageIds, applyUser.UserName,
              applyUser.IDNumber, applyUser.Email, applyUser.UserPhoneNumber, applyUser.ZipCode,
               applyUser.Address, this._bulletinInfo.BulletinType, IDs, AttenchmentIDs,
               orgCodes, ref msg, "");
                else
                    isFormSuccess = this._frmMainControl.SubmitProjectApplyInfo(this._userInfo.LoginAccount,
                         this._userInfo.AccessToken, this._userInfo.LoginAccountPassword,
                        this._bulletinInfo.BulletinId, this._signUpRelationId,
                           this._bulletinInfo.StageType, packCodes, stageIds, applyUser.UserName,
                        applyUser.IDNumber, applyUser.Email, applyUser.UserPhoneNumber, applyUser.ZipCode,
                         applyUser.Address, this._bulletinInfo.BulletinType, IDs, ref msg, "");
            }
            // The UI change goes through Invoke so it runs on the form's thread. It hides the
            // upload panel and calls SetDoingOrDidUI(true) for both outcomes, before any message
            // box is shown.
            this.Invoke(new MethodInvoker(() => {
                this.pnlUpload.Visible = false;
                SetDoingOrDidUI(true);
            }));

            if (!isFormSuccess) {

                // Falls back to a fixed failure text when the service returned no message.
                if (string.IsNullOrEmpty(msg)) {
                    FrmMessage.Show("报名信息提交失败！");
                }
                else {
                    FrmMessage.Show(msg);
                }

            }
            else {

                // After a successful submit, reloads the application list for the bulletin. It
                // then copies each AuditStatus onto _tenderProjectPacks, so that object reflects
                // the new state once the form closes.
                if (this._tenderProjectPacks != null) {
                    {
                        string busMessage = "";
                        this._applyInfoList = _frmMainControl.GetApplyInfoList(_userInfo.LoginAccount,
                            _userInfo.AccessToken, _userInfo.LoginAccountPassword,
                            this._bulletinInfo.BulletinId, ref busMessage);
                        if (_applyInfoList != null && _applyInfoList.Count > 0) {
                            // Without packs, the first application's status becomes the status of
                            // the whole project.
                            if (!_bulletinInfo.HasPack) {
                                _tenderProjectPacks.IsSignUp = _applyInfoList[0].AuditStatus;
                            }
                            else {
                                // With packs, every pack in _tenderProjectPacks whose code appears
                                // in an application receives that application's AuditStatus. If a
                                // code appears in several applications, the last match in list
                                // order wins. For example, a code found in entries 0 and 2 takes
                                // the status of entry 2.
                                for (int i = 0; i < _applyInfoList.Count; i++) {
                                    for (int j = 0; j < _applyInfoList[i].PackInfoList.Count; j++) {
                                        for (int k = 0; k < _tenderProjectPacks.PackInfoList.Count; k++) {
                                            if (_tenderProjectPacks.PackInfoList[k].PackCode ==
                                                _applyInfoList[i].PackInfoList[j].PackCode) {
                                                _tenderProjectPacks.PackInfoList[k].IsSignUp =
                                                    _applyInfoList[i].AuditStatus;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // The success message comes before the close, and the form then returns
                // DialogResult.OK to its caller.
                FrmMessage.Show("报名信息提交成功！");
                MethodInvoker mk = new MethodInvoker(() => {
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                });
                this.Invoke(mk);
            }
        }

        /// <summary>
        /// 根据联系人自动填充信息。
        /// </summary>
        private void txtlink_TextChanged(object sender, EventArgs e) {

            // Autofills the other boxes when the trimmed name equals a stored user's name exactly,
            // with case counting. The first match wins, and focus moves to the apply button. A
            // null or empty _userList leaves the boxes untouched.
            if (_userList != null && _userList.Count > 0) {
                string txt = txtlink.Text.Trim();
                foreach (ApplyUser s in _userList) {
                    if (txt == s.UserName) {
                        txtAddress.Text = s.Address;
                        txtZipCode.Text = s.ZipCode;
                        txtID.Text = s.IDNumber;
                        txtMail.Text = s.Email;
                        txtTel.Text = s.UserPhoneNumber;
                        btnApply.Select();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 联系人验证。
        /// </summary>
        private void txtlink_Leave(object sender, EventArgs e) {
            // These checks only show or hide the hint label and star. They do not stop focus from
            // leaving the box.
            if (this.txtlink.Text.Trim() == "") {
                this.lblLinkHint.Visible = true;
                this.lblLinkStart.Visible = true;
                lblLinkHint.Text = "联系人不能为空";
                return;
            }
            lblLinkStart.Visible = false;
            lblLinkHint.Visible = false;
        }

        /// <summary>
        /// 手机号码验证。
        /// </summary>
        private void txtTel_Leave(object sender, EventArgs e) {
            if (this.txtTel.Text.Trim() == "") {
                this.lblLinkTelHint.Visible = true;
                lblLinkTelHint.Text = "手机号码不能为空";
                this.lblLinkTelStar.Visible = true;
                return;
            }
            // Emptiness is tested on the trimmed text, but the pattern in the field tel is matched
            // against the untrimmed text.
            if (!System.Text.RegularExpressions.Regex.IsMatch(this.txtTel.Text, tel)) {
                this.lblLinkTelHint.Visible = true;
                lblLinkTelHint.Text = "手机号码格式不正确";
                this.lblLinkTelStar.Visible = true;
                return;
            }
            this.lblLinkTelHint.Visible = false;
            this.lblLinkTelStar.Visible = false;
        }

        /// <summary>
        /// 邮件验证。
        /// </summary>
        private void txtMail_Leave(object sender, EventArgs e) {

            // The same pattern of checks is used, with the mail pattern applied to the untrimmed
            // text.
            if (this.txtMail.Text.Trim() == "") {
                lblMailHint.Text = "邮箱不能为空";
                this.lblMailHint.Visible = true;
                this.lblMailStar.Visible = true;
                return;
            }
            if (!System.Text.RegularExpressions.Regex.IsMatch(this.txtMail.Text, mail)) {
                lblMailHint.Text = "邮箱格式不正确";
                this.lblMailHint.Visible = true;
                this.lblMailStar.Visible = true;
                return;
            }
            this.lblMailHint.Visible = false;
            lblMailStar.Visible = false;
        }

        /// <summary>
        /// 身份证验证。
        /// </summary>
        private void txtID_Leave(object sender, EventArgs e) {

            // The same pattern of checks is used, with the id pattern applied to the untrimmed
            // text.
            if (this.txtID.Text.Trim() == "") {
                lblIDHint.Text = "身份证号不能为空";
                this.lblIDHint.Visible = true;
                this.lblIDStar.Visible = true;
                return;
            }
            if (!System.Text.RegularExpressions.Regex.IsMatch(this.txtID.Text, id)) {
                lblIDHint.Text = "身份证格式不正确";
                this.lblIDHint.Visible = true;
                this.lblIDStar.Visible = true;
                return;
            }
            this.lblIDHint.Visible = false;
            this.lblIDStar.Visible = false;
        }

        /// <summary>
        /// 文本焦点跳转。
        /// </summary>
        private void txtlink_KeyDown(object sender, KeyEventArgs e) {
            // Enter moves focus along the chain: contact, phone, mail, ID number, zip code,
            // address, and finally the apply button.
            if (e.KeyCode == Keys.Enter) {
                this.txtTel.Focus();
            }
        }

        /// <summary>
        /// 文本焦点跳转。
        /// </summary>
        private void txtTel_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) {
                this.txtMail.Focus();
            }
        }

        /// <summary>
        /// 文本焦点跳转。
        /// </summary>
        private void txtMail_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) {
                txtID.Focus();
            }
        }

        /// <summary>
        /// 文本焦点跳转。
        /// </summary>
        private void txtID_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) {
                this.txtZipCode.Focus();
            }
        }

        /// <summary>
        /// 文本焦点跳转。
        /// </summary>
        private void txtAddress_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) {
                this.btnApply.Select();
            }
        }

        /// <summary>
        /// 是否全选
        /// </summary>
        private void cbSelectAll_CheckedChanged(object sender, EventArgs e) {
            // Every control in pnlPackList is cast to CtrlPackInfo by the foreach, so any other
            // control type there would throw. Disabled checkboxes are skipped, so they keep their
            // state and their list entries.
            foreach (CtrlPackInfo ctrlPack in this.pnlPackList.Controls) {
                if (!ctrlPack.cbPackInfo.Enabled) continue;
                // The handler is detached while Checked is set, so cbPackInfo_CheckedChanged does
                // not run once per pack. The lists are updated directly below instead.
                ctrlPack.cbPackInfo.CheckedChanged -= cbPackInfo_CheckedChanged;
                ctrlPack.cbPackInfo.Checked = cbSelectAll.Checked;
                ctrlPack.cbPackInfo.CheckedChanged += cbPackInfo_CheckedChanged;
                // The checkbox Tag must hold a PackBaseInfo, because its code and stage id are
                // read without a null check.
                var packInfo = ctrlPack.cbPackInfo.Tag as PackBaseInfo;
                string packCode = packInfo.PackCode;
                string packId = packInfo.StageId;
                if (ctrlPack.cbPackInfo.Checked) {
                    // The Contains checks keep both lists free of duplicates when a pack is
                    // selected twice.
                    if (!this._packCodeList.Contains(packCode)) {
                        this._packCodeList.Add(packCode);
                    }
                    if (!this._packStageIdList.Contains(packId)) {
                        this._packStageIdList.Add(packId);
                    }
                }
                else {
                    if (this._packCodeList.Contains(packCode)) {
                        this._packCodeList.Remove(packCode);
                    }
                    if (this._packStageIdList.Contains(packId)) {
                        this._packStageIdList.Remove(packId);
                    }
                }
            }
        }

        private void lblApplyStatus_MouseEnter(object sender, EventArgs e) {
        }

        /// <summary>
        /// 单击上传附件。
        /// </summary>
        private void lblAttachment_Click(object sender, EventArgs e) {
            //最大上传附件数量处理
            int fileCountMax = SettingConfig.SystemConfigManager().GetApplyFileCountLimit();
            // The count covers every control in flowAttachment, both newly added files and loaded
            // ones. A limit of zero or less turns the check off. For example, with a limit of 5
            // and 5 controls present, the sixth file is refused before the dialog opens.
            int fileCountCurrent = this.flowAttachment.Controls.Count;
            if (fileCountMax > 0 && fileCountCurrent >= fileCountMax) {
                FrmMessage.ShowModal("最多只可以上传" + fileCountMax + "个附件！");
                return;
            }
            OpenFileDialog fDialog = new OpenFileDialog();
            // The same filter string is used twice: as the dialog filter and for the extension
            // check below.
            var fileFilter = SettingConfig.SystemConfigManager().GetApplyFileTypeLimit();

            fDialog.Filter = fileFilter;
            if (fDialog.ShowDialog() == DialogResult.OK) {
                String fullFileName = fDialog.FileName;
                FileInfo fileInfo = new FileInfo(fullFileName);
                //附件格式控制
                if (!string.IsNullOrEmpty(fileFilter)) {
                    // The extension must match one pattern of the dialog filter exactly, ignoring
                    // letter case. A filter containing "*.*" accepts all files.
                    if (!fileFilter.Contains("*.*") && !fileFilter.Split('|', ';').Any(p => string.Equals(p.Trim(), "*" + fileInfo.Extension, StringComparison.OrdinalIgnoreCase))) {
                        FrmMessage.ShowModal("附件格式不正确！");
                        return;
                    }
                }
                // Files without an extension are refused, even when the filter contains "*.*".
                string fileExtension = fileInfo.Extension;
                if (string.IsNullOrEmpty(fileExtension)) {
                    FrmMessage.ShowModal("不支持添加没有格式的文件！");
                    return;
                }

                // A limit of zero or less turns off the size check. The total starts with the new
                // file's length in bytes and adds each attachment control's FileSize, parsed as a
                // number. Values that fail to parse, or that are zero or less, add nothing.
                int totalFileSizeMax = SettingConfig.SystemConfigManager().GetApplyTotalFileSizeLimit();
                if (totalFileSizeMax > 0) {
                    long totalFileSize = fileInfo.Length;
                    foreach (Control ctrl in this.flowAttachment.Controls) {
                        if (ctrl is Controls.CtrlAttachmentUp) {
                            Controls.CtrlAttachmentUp ctrlUp = ctrl as Controls.CtrlAttachmentUp;
                            string fileSizeStr = ctrlUp.FileSize;
                            long ctrlFileSize;
                            long.TryParse(fileSizeStr, out ctrlFileSize);
                            if (ctrlFileSize > 0) {
                                totalFileSize += ctrlFileSize;
                            }

                        }
                        else if (ctrl is Controls.CtrlAttachmentDown) {
                            Controls.CtrlAttachmentDown ctrlDown = ctrl as Controls.CtrlAttachmentDown;
                            string fileSizeStr = ctrlDown.FileSize;
                            long ctrlFileSize;
                            long.TryParse(fileSizeStr, out ctrlFileSize);
                            if (ctrlFileSize > 0) {
                                totalFileSize += ctrlFileSize;
                            }
                        }
                    }
                    // The total in bytes is rounded up to whole megabytes, so any part of a
                    // megabyte counts. For example, 10.1 MB becomes 11 and fails a limit of 10.
                    totalFileSize = (totalFileSize + 1024L * 1024 - 1) / 1024 / 1024;
                    if (totalFileSizeMax < totalFileSize) {
                        FrmMessage.ShowModal("报名附件大小不能超过" + totalFileSizeMax + "M");
                        return;
                    }
                }

                // _attachementList holds the full paths of new local files and stops the same path
                // from being added twice. FileSize is stored in bytes so that later size totals
                // can include this file.
                if (!_attachementList.Contains(fileInfo.FullName)) {
                    Controls.CtrlAttachmentUp attachment = new Controls.CtrlAttachmentUp(fileInfo.FullName);
                    attachment.delAttachmentEvent += ctrl_delAttachmentEvent;
                    attachment.FileSize = fileInfo.Length.ToString();
                    this.flowAttachment.Controls.Add(attachment);
                    _attachementList.Add(fileInfo.FullName);
                }
                else {
                    FrmMessage.Show("该附件已添加！");
                }

            }
        }

        /// <summary>
        /// 删除附件事件。
        /// </summary>
        private void ctrl_delAttachmentEvent(object sender, EventArgs e) {
            //删除本地附件
            Control ctrl = null;
            // Only the two attachment control types are handled; any other sender is ignored.
            if (sender is Controls.CtrlAttachmentUp) {
                ctrl = sender as Controls.CtrlAttachmentUp;

            }
            else if (sender is Controls.CtrlAttachmentDown) {
                ctrl = sender as Controls.CtrlAttachmentDown;
            }
            if (ctrl != null) {
                //上传到删除记录          
                if (ctrl.Tag is String) {
                    // For a newly added file, the Tag is its path string, which is removed from
                    // the local path list.
                    String fileName = ctrl.Tag as String;
                    if (this._attachementList.Contains(fileName))
                        this._attachementList.Remove(fileName);
                }
                //删除原有附件id记录
                if (ctrl.Tag is AttachmentFile) {
                    // For a loaded attachment, the Tag is an AttachmentFile. Removing its FileId
                    // from _historyAttenchmentIdList means SubmitResult no longer sends that id.
                    AttachmentFile aFile = ctrl.Tag as
                      AttachmentFile;
                    if (this._attachementList.Contains(aFile.FullFileName))
                        this._attachementList.Remove(aFile.FullFileName);
                    if (this._historyAttenchmentIdList.Contains(aFile.FileId)) {
                        this._historyAttenchmentIdList.Remove(aFile.FileId);
                    }
                }
                //删除附件控件
                this.flowAttachment.Controls.Remove(ctrl);
            }


        }

        /// <summary>
        /// 初始化报名信息列表
        /// </summary>
        private void InitionGridApplyInfo(List<ApplyInfo> applyList) {
            // Runs two passes over applyList. The first decides whether any shown row has
            // AuditStatus "02", which keeps the audit opinion column. The second adds the rows
            // numbered from 1.
            this.olvApplyInfo.ClearObjects();
            bool showAuditOption = false;
            //报名数量
            int applyCount = 0;
            foreach (var info in applyList) {
                ApplyInfo item = info;
                // Rows with ComboApplyType "02" are skipped in both passes, so the numbering in Xh
                // counts only the rows shown.
                if (item.ComboApplyType == "02")
                    continue;
                ApplyDetailInfo applyInfo = new ApplyDetailInfo();
                applyInfo.CopyValue(item, this._bulletinInfo);
                // The loop stops at the first row with status "02". The else branch only sets the
                // flag false again while no match has been found.
                if (applyInfo.AuditStatus == "02") {
                    showAuditOption = true;
                    break;
                }
                else
                    showAuditOption = false;
            }
            foreach (var info in applyList) {
                ApplyInfo item = info;
                if (item.ComboApplyType == "02")
                    continue;
                applyCount++;
                ApplyDetailInfo applyInfo = new ApplyDetailInfo();
                applyInfo.CopyValue(item, this._bulletinInfo);
                applyInfo.Xh = applyCount.ToString();
                this.olvApplyInfo.AddObject(applyInfo);
            }
            // When the opinion column is not needed, its width is added to the pack name column
            // and its minimum and maximum widths are set to 0.
            if (!showAuditOption) {
                this.olvPackName.Width = this.olvPackName.Width + this.olvAuditOpinion.Width;
                this.olvAuditOpinion.MaximumWidth = 0;
                this.olvAuditOpinion.MinimumWidth = 0;
            }
        }

        /// <summary>
        /// 文本焦点跳转。
        /// </summary>
        private void txtZipCode_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) {
                this.txtAddress.Focus();
            }
        }

        /// <summary>
        /// 报名详细Grid单击事件。
        /// </summary>
        private void olvApplyInfo_SelectedIndexChanged(object sender, EventArgs e) {
            // Returns early on an empty selection, and again when the same row is selected again,
            // so the boxes and panels are not rebuilt.
            if (((FastObjectListView)sender).SelectedItem == null)
                return;
            var detailInfo = (ApplyDetailInfo)(((ObjectListView)sender).SelectedItem.RowObject);
            if (_currrentObj == detailInfo)
                return;
            _currrentObj = detailInfo;
            #region 非联合状态无需更新
            // Combo controls are enabled only when the row has organization entries.
            if (detailInfo.OrgBaseInfoList != null && detailInfo.OrgBaseInfoList.Count > 0) {
                UpdateComboUI(true);
            }
            else {
                UpdateComboUI(false);
            }
            #endregion
            // Called with false here, while the column 6 click on a row with status "02" calls it
            // with true.
            UpdateTxtBox(false);
            try {
                this.lblPackCurrent.Text = "当前" + _packCallName + "：" + detailInfo.PackName;
                this.txtlink.Text = detailInfo.Linker;
                this.txtTel.Text = detailInfo.LinkTel;
                this.txtZipCode.Text = detailInfo.ZipCode;
                this.txtMail.Text = detailInfo.Email;
                this.txtID.Text = detailInfo.IDcard;
                this.txtAddress.Text = detailInfo.Address;

                // Clears the new-file lists and rebuilds both attachment panels from the row. The
                // CtrlAttachmentDown controls get false and no delete handler, unlike those built
                // by the cell click.
                _attachementList.Clear();
                _ComboattachementList.Clear();
                this.flowAttachment.Controls.Clear();
                if (detailInfo.AttachmentFileList != null && detailInfo.AttachmentFileList.Count > 0) {
                    foreach (var obj in detailInfo.AttachmentFileList) {
                        AttachmentFile file = obj;
                        Controls.CtrlAttachmentDown attachment = new Controls.CtrlAttachmentDown(file, detailInfo, false);
                        this.flowAttachment.Controls.Add(attachment);
                    }
                }

                this.flowLayoutPanelComboFile.Controls.Clear();
                if (detailInfo.ComboFileList != null && detailInfo.ComboFileList.Count > 0) {
                    foreach (var obj in detailInfo.ComboFileList) {
                        AttachmentFile file = obj;
                        Controls.CtrlAttachmentDown attachment = new Controls.CtrlAttachmentDown(file, detailInfo, false);
                        this.flowLayoutPanelComboFile.Controls.Add(attachment);
                    }
                }


                this.flowLayoutPanelCombo.Controls.Clear();
                if (detailInfo.OrgBaseInfoList != null && detailInfo.OrgBaseInfoList.Count > 0) {
                    // Starts at index 1, so the first organization entry gets no control. The cell
                    // click handler skips it the same way.
                    for (int i = 1; i < detailInfo.OrgBaseInfoList.Count; i++) {
                        Controls.CtrlAddCombo obj = new Controls.CtrlAddCombo(detailInfo.OrgBaseInfoList[i]);
                        this.flowLayoutPanelCombo.Controls.Add(obj);
                    }
                }
            }
            catch (Exception ex) {
                // Any exception is only logged, so the boxes and panels may stay partly filled.
                LogHelper.WriteLog("获取报名信息失败", ex);
            }
        }

        /// <summary>
        /// 协议跳转。
        /// </summary>
        private void lblAcceptAgreement_Click(object sender, EventArgs e) {
            // The using block disposes the agreement dialog once it closes.
            using (FrmNotice frm = new FrmNotice()) {
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// 协议Check。
        /// </summary>
        private void cbAcceptAgreement_CheckedChanged(object sender, EventArgs e) {

            // Checking the agreement enables the apply button and opens the agreement dialog.
            // Unchecking disables the button and greys it out.
            if (cbAcceptAgreement.Checked) {
                btnApply.BackColor = Color.FromArgb(0, 137, 229);
                btnApply.Enabled = true;
                lblAcceptAgreement_Click(null, null);
            }
            else {
                btnApply.Enabled = false;
                this.btnApply.BackColor = Color.DarkGray;
            }
        }

        private void lblAuditOption_MouseEnter(object sender, EventArgs e) {
        }

        /// <summary>
        /// 鼠标离开时隐藏详细信息。
        /// </summary>
        private void lblAuditOption_MouseLeave(object sender, EventArgs e) {
            // Hides the cmsAuditOption menu when the mouse leaves the label.
            cmsAuditOption.Visible = false;
        }

        /// <summary>
        /// 显示审核意见。
        /// </summary>
        private void lblAuditOption_Click(object sender, EventArgs e) {
            // The opinion always comes from the first entry of _applyInfoList, whichever row is
            // selected. Nothing is set when the opinion is empty.
            var opinioin = _applyInfoList[0].AuditOpinion;
            if (!string.IsNullOrEmpty(opinioin)) {
                toolTip1.SetToolTip(sender as Control, opinioin);
            }
        }

        /// <summary>
        /// CA申请码提示文字处理。
        /// </summary>
        private void txtCAApplyCode_Leave(object sender, EventArgs e) {
            // defaultWord acts as grey placeholder text. It is restored when the box is left empty
            // or still holds the placeholder.
            if (txtCAApplyCode.Text.Trim().Length == 0 || txtCAApplyCode.Text == defaultWord) {
                this.txtCAApplyCode.Text = defaultWord;
                this.txtCAApplyCode.ForeColor = Color.Silver;
                return;
            }
            txtCAApplyCode.ForeColor = Color.Black;
        }

        /// <summary>
        /// 当前鼠标按下事件。
        /// </summary>
        private void txtCAApplyCode_MouseDown(object sender, MouseEventArgs e) {
            // Clears the placeholder on the first press so the user types into an empty box. Any
            // other text is kept.
            if (txtCAApplyCode.Text == defaultWord)
                this.txtCAApplyCode.Text = "";
            txtCAApplyCode.ForeColor = Color.Black;
        }

        private void txtCAApplyCode_TextChanged(object sender, EventArgs e) {
        }

        /// <summary>
        /// 打开CA注册页面。
        /// </summary>
        private void lblApplyCA_Click(object sender, EventArgs e) {
            // The CA register URL from the settings is used when it is non-empty. Otherwise the
            // selected service URL is used. Process.Start then opens it with the system's default
            // handler.
            string url = "";
            var caUrl = SettingConfig.SystemConfigManager().GetCARegister();
            LogHelper.WriteLog("获取CA立即注册URL");
            if (!string.IsNullOrEmpty(caUrl)) {
                url = caUrl;
                LogHelper.WriteLog("CA立即注册URL:" + url);
            }
            else {
                url = ServicesConfig.ServicesConfigManager().GetSelectedServiceUrl();
            }

            System.Diagnostics.Process.Start(url);
        }

        /// <summary>
        /// 显示虚拟账号。
        /// </summary>
        private void lblShowVirAccount_Click(object sender, EventArgs e) {
            // Gathers the packs of every application, skipping null or empty pack lists, into a
            // single list for the dialog.
            List<PackBaseInfo> packInfoList = new List<PackBaseInfo>();
            foreach (ApplyInfo applyInfo in this._applyInfoList) {
                if (applyInfo.PackInfoList != null && applyInfo.PackInfoList.Count > 0) {
                    packInfoList.AddRange(applyInfo.PackInfoList);
                }
            }

            FrmShowVirAccountList frm = new FrmShowVirAccountList(packInfoList);
            frm.ShowDialog(this);
        }

        /// <summary>
        /// 悬浮事件。
        /// </summary>
        private void olvApplyInfo_CellOver(object sender, CellOverEventArgs e) {
            // Over column 6, the cursor becomes a hand unless the row's AuditStatus is "01". Every
            // other column shows an arrow.
            if (e != null && e.Column != null) {
                if (e.Column.Index == 6) {
                    ApplyDetailInfo applyInfo = e.Item.RowObject as ApplyDetailInfo;
                    if (applyInfo.AuditStatus != "01") {
                        ((ObjectListView)sender).Cursor = Cursors.Hand;
                    }
                    else {
                        ((ObjectListView)sender).Cursor = Cursors.Arrow;
                    }
                }
                else {
                    ((ObjectListView)sender).Cursor = Cursors.Arrow;
                }
            }
        }

        /// <summary>
        /// 单击后加载基本信息到下面列表上。
        /// </summary>
        private void olvApplyInfo_CellClick(object sender, CellClickEventArgs e) {
            // Only column 6 reacts to a click. For a row with status "02", the boxes become
            // editable and every list and panel is cleared, then rebuilt from the row. This way
            // SubmitResult sends exactly the files and org codes that remain after any deletions.
            if (e != null && e.Column != null) {
                if (e.Column.Index == 6) {
                    ApplyDetailInfo applyInfo = e.Item.RowObject as ApplyDetailInfo;
                    this.lblPackCurrent.Text =
                        "当前" + _packCallName + "：" + applyInfo.PackName;
                    // _ApplyDetailInfo is set for any row clicked in column 6, but the lists and
                    // panels are reloaded only for status "02".
                    this._ApplyDetailInfo = applyInfo;
                    if (applyInfo.AuditStatus == "02") {
                        this.UpdateTxtBox(true);
                        this.lblPackCurrent.Visible = true;
                        this._attachementList.Clear();
                        this.flowAttachment.Controls.Clear();
                        this._historyAttenchmentIdList.Clear();

                        this._ComboattachementList.Clear();
                        this._historyComboAttenchmentIdList.Clear();
                        this._orgCodeList.Clear();
                        this.flowLayoutPanelComboFile.Controls.Clear();
                        this.flowLayoutPanelCombo.Controls.Clear();
                        if (this._ApplyDetailInfo.AttachmentFileList != null
                            && this._ApplyDetailInfo.AttachmentFileList.Count > 0) {
                            foreach (var obj in this._ApplyDetailInfo.AttachmentFileList) {
                                AttachmentFile file = obj;
                                Controls.CtrlAttachmentDown attachment = 
                                    new Controls.CtrlAttachmentDown(file, this._ApplyDetailInfo, true);
                                attachment.delAttachmentEvent += ctrl_delAttachmentEvent;
                                this.flowAttachment.Controls.Add(attachment);
                                this._historyAttenchmentIdList.Add(file.FileId);
                            }
                        }


                        if (this._ApplyDetailInfo.ComboFileList != null && this._ApplyDetailInfo.ComboFileList.Count > 0) {
                            foreach (var obj in this._ApplyDetailInfo.ComboFileList) {
                                AttachmentFile file = obj;
                                Controls.CtrlAttachmentDown attachment
                                    = new Controls.CtrlAttachmentDown(file, this._ApplyDetailInfo, true);
                                // Combo files use ctrl_delComboAttachmentEvent, so deleting one
                                // changes the combo lists and not the ordinary ones.
                                attachment.delAttachmentEvent += ctrl_delComboAttachmentEvent;
                                this.flowLayoutPanelComboFile.Controls.Add(attachment);
                                this._historyComboAttenchmentIdList.Add(file.FileId);
                            }
                        }


                        if (this._ApplyDetailInfo.OrgBaseInfoList != null && this._ApplyDetailInfo.OrgBaseInfoList.Count > 0) {
                            // Index 0 is skipped again. Each remaining org code goes into
                            // _orgCodeList, and its close handler is wired up.
                            for (int i = 1; i < this._ApplyDetailInfo.OrgBaseInfoList.Count; i++) {
                                Controls.CtrlAddCombo obj = new Controls.CtrlAddCombo(this._ApplyDetailInfo.OrgBaseInfoList[i]);
                                obj.EventClose += new Controls.CtrlAddCombo.delClosecombo(CtrlAddCombo_EventClose);
                                this.flowLayoutPanelCombo.Controls.Add(obj);
                                this._orgCodeList.Add(this._ApplyDetailInfo.OrgBaseInfoList[i].OrgCode);
                            }
                        }
                    }
                }
            }
        }

        private void UpdateComboUI(bool isCombo) {
            // Enables the combo panels and the add button, and sets the two radio buttons to
            // match. Changing Checked raises the radio buttons' CheckedChanged events.
            this.panelEx5.Enabled = isCombo;
            this.panelEx7.Enabled = isCombo;
            addCombo.Enabled = isCombo;
            this.radioBtnComboNo.Checked = !isCombo;
            this.panelEx7.Enabled = isCombo;
            this.radioBtnComboYes.Checked = isCombo;
        }


        #endregion

        private void radioBtnComboYes_CheckedChanged(object sender, EventArgs e) {
            // Sets isComboApply, which SubmitResult reads to choose the combo call and send org
            // codes. It also enables adding organizations and shows both combo panels.
            this.isComboApply = true;
            this.addCombo.Enabled = true;
            this.panelEx7.Enabled = true;
            this.flowLayoutPanelCombo.Visible = true;
            this.flowLayoutPanelComboFile.Visible = true;
        }

    }
}
