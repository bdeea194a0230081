/*
 * Drives the joint-bid ("Combo") part of the registration form: toggling it, adding or removing
 * member organisations, and picking agreement images. The picked images are zipped and uploaded,
 * and the registration is submitted only once that upload ends. The Yes/No radio handlers set
 * isComboApply. The member panel and _orgCodeList are kept in step by frmaddcombo_EventCombo and
 * CtrlAddCombo_EventClose. The file panel, _ComboattachementList and
 * _historyComboAttenchmentIdList are filled by the picker and by labUpdateApply_Click, and trimmed
 * by the delete handler. The upload stores its transfer in uploadFile so that
 * FrmComboApply_FormClosing can stop it while pnlUpload is showing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.BiddingInfoService.Model;
using Comm.Controls.VCL;
using System.IO;
using ObjectListViewEx;
using WELRITEC.ApplyService.Model;
using Comm.Library;
using WELRITEC.BaseModel;
using WELRITEC.ApplyV2.Controls;
using WELRITEC.ProjectService.Model;
using Comm.Library.FileTransfer;
using Comm.Library.Zip;
using WELRITEC.BaseModel.User;
using CA.Helper;
using WELRITEC.ApplyV2.Model;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.ApplyV2
{
    public partial class FrmMELREMEXApply : FrmTemplate
    {
        #region 加载接口
        /// <summary>
        /// Assigning Checked raises CheckedChanged when the value actually changes, so the radio
        /// handlers below can also run from here and set isComboApply and the panel visibility.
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
        /// 联合体投标选择是点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioBtnComboYes_CheckedChanged(object sender, EventArgs e)
        {
            // Marks the application as a joint bid and shows both the member panel and the
            // agreement-file panel, so members and agreement images can be added.
            isComboApply = true;
            this.addCombo.Enabled = true;
            this.panelEx7.Enabled = true;
            this.flowLayoutPanelCombo.Visible = true;
            this.flowLayoutPanelComboFile.Visible = true;
        }
        /// <summary>
        /// 联合体投标选择否点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioBtnComboNo_CheckedChanged(object sender, EventArgs e)
        {
            // Hides the member and agreement panels but does not clear _orgCodeList or
            // _ComboattachementList, so entries added earlier stay in those lists.
            isComboApply = false;
            this.addCombo.Enabled = false;
            this.panelEx7.Enabled = false;
            this.flowLayoutPanelCombo.Visible = false;
            this.flowLayoutPanelComboFile.Visible = false;
        }
        /// <summary>
        /// 选择并添加联合体成员
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void addCombo_Click(object sender, EventArgs e)
        {
            // The picker is shown modeless with this form as owner, and each organisation it
            // reports arrives through EventCombo.
            FrmAddCombo frmcombo = new FrmAddCombo(_userInfo);
            frmcombo.EventCombo += new FrmAddCombo.delcombo(frmaddcombo_EventCombo);
            frmcombo.Show(this);
        }
        /// <summary>
        /// 添加组合体代理操作
        /// </summary>
        /// <param name="orgbaseinfo"></param>
        private void frmaddcombo_EventCombo(OrgBaseInfo orgbaseinfo)
        {
            // The new control and its close handler are created before the duplicate check, but
            // the control is added to the panel only if no existing member has the same OrgCode.
            CtrlAddCombo ctrlcombo = new CtrlAddCombo(orgbaseinfo);
            ctrlcombo.EventClose += new CtrlAddCombo.delClosecombo(CtrlAddCombo_EventClose);
            // The cast assumes every child of flowLayoutPanelCombo is a CtrlAddCombo; that holds
            // for the code shown, since only CtrlAddCombo controls are added here and in
            // labUpdateApply_Click.
            foreach (var item in flowLayoutPanelCombo.Controls)
            {
                // Example: if member "A01" is already listed and "A01" is picked again, the method
                // returns and neither the panel nor _orgCodeList changes.
                if ((item as CtrlAddCombo)._orgbaseinfo.OrgCode == orgbaseinfo.OrgCode) return;
            }
            flowLayoutPanelCombo.Controls.Add(ctrlcombo);
            // _orgCodeList mirrors the codes shown in flowLayoutPanelCombo, one entry per member
            // control.
            _orgCodeList.Add(orgbaseinfo.OrgCode);
        }

        /// <summary>
        /// 取消组合体
        /// </summary>
        /// <param name="OrgBaseInfo"></param>
        private void CtrlAddCombo_EventClose(OrgBaseInfo OrgBaseInfo)
        {
            if (flowLayoutPanelCombo.Controls.Count > 0)
            {
                // Walks backwards so RemoveAt(i) does not shift controls not yet visited. Every
                // control whose OrgCode matches is removed, not just the first.
                for (int i = flowLayoutPanelCombo.Controls.Count - 1; i > -1; i--)
                {
                    CtrlAddCombo temp = flowLayoutPanelCombo.Controls[i] as CtrlAddCombo;
                    if (temp._orgbaseinfo.OrgCode == OrgBaseInfo.OrgCode)
                    {
                        flowLayoutPanelCombo.Controls.RemoveAt(i);
                        // One OrgCode entry is removed from _orgCodeList for each matching control
                        // removed, which keeps the list in step with the panel.
                        _orgCodeList.Remove(OrgBaseInfo.OrgCode);
                    }
                }
            }
        }
        /// <summary>
        /// 选择联合体协议附件文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picComboAttachment_Click(object sender, EventArgs e)
        {
            OpenFileDialog open = new OpenFileDialog();
            // Only .png and .jpg files can be picked in the dialog.
            open.Filter = "图片格式|*.png;*.jpg";
            if (open.ShowDialog() == DialogResult.OK)
            {
                string fileName = open.FileName;
                FileInfo fileInfo = new FileInfo(fileName);
                string extension = fileInfo.Extension;
                // Rejects a file name with no extension. The dialog filter makes this rare, but
                // FileInfo.Extension returns an empty string when the name has no dot.
                if (string.IsNullOrEmpty(extension))
                {
                    FrmMessage.ShowModal("不支持添加没有格式的文件！");
                    return;
                }
                string fileFullName = fileInfo.FullName;
                // Duplicates are detected by full path, so the same image picked twice is refused,
                // but identical copies at different paths are both added.
                if (!_ComboattachementList.Contains(fileFullName))
                {
                    CtrlAttachmentUp ctrl = new CtrlAttachmentUp(fileFullName);
                    ctrl.delAttachmentEvent += new EventHandler(ctrl_delComboAttachmentEvent);
                    flowLayoutPanelComboFile.Controls.Add(ctrl);
                    //添加完成后把附件信息保存在标识里面
                    _ComboattachementList.Add(fileFullName);
                }
                else
                {
                    FrmMessage.Show("该附件已添加！");
                    return;
                }
            }
        }
        /// <summary>
        /// 删除联合体协议附件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctrl_delComboAttachmentEvent(object sender, EventArgs e)
        {
            Control c = null;
            // Both kinds of control reach this handler: CtrlAttachmentUp from the local file
            // picker, and CtrlAttachmentDown from labUpdateApply_Click for files already on the
            // server.
            if (sender is CtrlAttachmentUp)
            {
                c = sender as CtrlAttachmentUp;
            }
            else if (sender is CtrlAttachmentDown)
            {
                c = sender as CtrlAttachmentDown;
            }
            if (c != null)
            {
                //1. 删除当前附件本地地址
                if (c.Tag is String)
                {
                    string fileFullName = c.Tag as string;
                    if (_ComboattachementList.Contains(fileFullName)) _ComboattachementList.Remove(fileFullName);
                }
                //2. 删除服务器地址
                if (c.Tag is AttachmentFile)
                {
                    AttachmentFile attachment = c.Tag as AttachmentFile;
                    string fileFullName = attachment.FullFileName;
                    if (_ComboattachementList.Contains(fileFullName)) _ComboattachementList.Remove(fileFullName);
                    string fileId = attachment.FileId;
                    if (_historyComboAttenchmentIdList.Contains(attachment.FileId))
                    {
                        _historyComboAttenchmentIdList.Remove(attachment.FileId);
                    }
                }
                //3. 删除附件Control
                flowLayoutPanelComboFile.Controls.Remove(c);
            }
        }
        /// <summary>
        /// 上传联合体协议文件
        /// </summary>
        private void StartNewThreadUploadComboFileMethord()
        {
            // 1. 压缩文件
            //
            String tempPath = System.IO.Path.GetTempPath();
            // The archive always has the same name in the user's temp folder, so each submission
            // reuses and overwrites one file.
            String zipFilePath = System.IO.Path.Combine(tempPath, "ComboAttachmentFile.zip");
            // All UI access goes through Invoke, so this method can run on a worker thread while
            // the progress panel is shown.
            this.Invoke(new MethodInvoker(delegate
            {
                label4.Text = "正在上传联合体协议文件，提交报名信息....";
                label4.Refresh();
                this.progressBarDownLoad.Value = 0;
                pnlUpload.Visible = true;
            }));
            // If the temp directory does not exist, nothing is zipped or uploaded, and the
            // progress panel stays visible.
            if (Directory.Exists(tempPath))
            {
                try
                {
                    // 存在压缩包删除
                    if (File.Exists(zipFilePath))
                    {
                        File.Delete(zipFilePath);
                    }
                    ZipFile zipFile = new ZipFile();
                    // Only paths in _ComboattachementList are packed. Server files reloaded for
                    // editing are not in that list, so they are not re-uploaded.
                    zipFile.ZipFiles(_ComboattachementList, zipFilePath);

                    //2. 通过文件传输相关的组件，上传压缩包文件。
                    //
                    IUploadFile fileUpload = null;
                    // The upload is tagged with the login credentials, _signUpRelationId and the
                    // tender's numbers. _bulletinInfo must be a Bulletin at run time, or the cast
                    // throws and the catch below handles it.
                    fileUpload = _frmMainControl.UploadcomboApplyAttachmentFile(
                        zipFilePath,
                        this._userInfo.LoginAccount,
                        this._userInfo.AccessToken,
                        this._userInfo.LoginAccountPassword,
                        _signUpRelationId, ((Bulletin)_bulletinInfo).TenderNo, _bulletinInfo.TenderNoNumber);
                    // Keeping the transfer in uploadFile lets FrmComboApply_FormClosing stop it if
                    // the user closes the form mid-upload.
                    this.uploadFile = fileUpload;
                    // All three handlers are attached before UploadFile starts, so no progress,
                    // completion or error event is missed.
                    fileUpload.FileTransferException += new FileTransferException(ComboFileUpload_FileTransferException);
                    fileUpload.FileTranOver += new FileTranOver(ComboFileUpload_FileTranOver);
                    fileUpload.ProgressChanged += new ProgressChangedEventHandler(CombouploadFile_ProgressChanged);
                    fileUpload.UploadFile();
                }
                catch (Exception ex)
                {
                    // Local failures (zipping, deleting, casting, starting the transfer) are
                    // passed to the same handler as transfer errors, with a throwaway abort flag.
                    // The user sees one error path, and the progress panel is hidden.
                    bool abort = false;
                    ComboFileUpload_FileTransferException(this, ex, ref abort);
                }
            }
        }

        /// <summary>
        /// 联合体协议文件上传事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="exception"></param>
        /// <param name="abort"></param>
        private void ComboFileUpload_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            this.Invoke(new MethodInvoker(delegate
            {
                // The format string has no placeholders, so String.Format only concatenates: a
                // fixed hint, two blank lines, and then the exception message.
                string errorMessage = String.Format("文件上传失败，请确认是否有权限操作或者是服务器错误"
                   + Environment.NewLine + Environment.NewLine + "错误信息：\r\n" + exception.Message);
                FrmMessage.Show(errorMessage);
                label4.Text = "";
                pnlUpload.Visible = false;
            }));
            // abort is set after the message has been shown; its value is returned to whoever
            // raised the event through the ref parameter.
            abort = true;
        }
        /// <summary>
        /// 联合体协议文件传输结束
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="fileName"></param>
        /// <param name="url"></param>
        /// <param name="responseData"></param>
        private void ComboFileUpload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            // The progress panel is hidden first; once pnlUpload is not visible, closing the form
            // no longer asks for confirmation.
            MethodInvoker mi = new MethodInvoker(() =>
            {
                this.progressBarDownLoad.Value = 0;
                this.pnlUpload.Visible = false;
            });
            this.Invoke(mi);
            // The registration is submitted only after the zipped package has finished uploading.
            // A failure here is logged and shown to the user.
            try
            {
                // SubmitResult runs on the thread that raised FileTranOver, not inside Invoke.
                SubmitResult();
            }
            catch (Exception ex)
            {
                // The full exception is logged, and the user sees only its message.
                LogHelper.WriteLog(ex.Message, ex);
                this.Invoke(new MethodInvoker(delegate
                {
                    FrmMessage.Show("提交报名信息失败：" + Environment.NewLine + ex.Message);
                }));
            }
        }
        /// <summary>
        /// 联合体协议文件上传进度事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="totalBytes"></param>
        /// <param name="transBytes"></param>
        /// <param name="progressPercentage"></param>
        /// <param name="speed"></param>
        private void CombouploadFile_ProgressChanged(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            this.Invoke(new MethodInvoker(delegate
            {
                // The percentage is truncated, not rounded: 57.8 sets the bar to 57.
                this.progressBarDownLoad.Value = (int)progressPercentage;
            }));
        }
        #endregion

        #region 函数

        #region 修改报名信息操作
        /// <summary>
        /// Switches an existing registration into edit mode. It rebuilds the attachment and member
        /// panels from _applyInfoList[0], so that list must not be empty when this runs.
        /// </summary>
        private void labUpdateApply_Click(object sender, EventArgs e)
        {
            // Re-enables the input fields first. In the joint-bid case this also unchecks
            // cbAcceptAgreement, so the agreement must be accepted again before resubmitting.
            InitiaNoPackbtn(true);
            ApplyDetailInfo applyDetailInfo;
            AttachmentFile attachmentFile;
            CtrlAttachmentDown ctrl;
            #region 附件信息试图
            if (isComboApply)
            {
                _attachementList.Clear();
                // Controls.Clear does not dispose removed controls, so DisposeControls runs on
                // each panel before it is cleared.
                DisposeControls(flowAttachment);
                flowAttachment.Controls.Clear();
                _historyAttenchmentIdList.Clear();
                // Both joint-bid lists and _orgCodeList are emptied together with their panels, so
                // the lists and panels start again in step.
                _ComboattachementList.Clear();
                _historyComboAttenchmentIdList.Clear();
                _orgCodeList.Clear();
                DisposeControls(flowLayoutPanelComboFile);
                flowLayoutPanelComboFile.Controls.Clear();
                DisposeControls(flowLayoutPanelCombo);
                flowLayoutPanelCombo.Controls.Clear();
                applyDetailInfo = new ApplyDetailInfo();
                // applyDetailInfo is a copy built from the saved application and the bulletin;
                // each CtrlAttachmentDown below receives it along with its file.
                applyDetailInfo.CopyValue(_applyInfoList[0], _bulletinInfo);
                if (_applyInfoList[0].AttachmentFileList != null && _applyInfoList[0].AttachmentFileList.Count > 0)
                {
                    foreach (AttachmentFile item in _applyInfoList[0].AttachmentFileList)
                    {
                        attachmentFile = item;
                        ctrl = new CtrlAttachmentDown(attachmentFile, applyDetailInfo, true);
                        ctrl.delAttachmentEvent += new EventHandler(ctrl_delAttachmentEvent);
                        flowAttachment.Controls.Add(ctrl);
                        //添加完成后把附件信息保存在标识里面
                        _historyAttenchmentIdList.Add(attachmentFile.FileId);
                    }
                }
                if (_applyInfoList[0].comboFileList != null && _applyInfoList[0].comboFileList.Count > 0)
                {
                    foreach (AttachmentFile item in _applyInfoList[0].comboFileList)
                    {
                        attachmentFile = item;
                        ctrl = new CtrlAttachmentDown(attachmentFile, applyDetailInfo, true);
                        // Reloaded agreement files use the same delete handler as newly picked
                        // ones; their AttachmentFile Tag puts them in the server branch of that
                        // handler.
                        ctrl.delAttachmentEvent += new EventHandler(ctrl_delComboAttachmentEvent);
                        flowLayoutPanelComboFile.Controls.Add(ctrl);
                        //添加完成后把附件信息保存在标识里面
                        _historyComboAttenchmentIdList.Add(attachmentFile.FileId);
                    }
                }
                if (_applyInfoList[0].OrgBaseInfoList != null && _applyInfoList[0].OrgBaseInfoList.Count > 0)
                {
                    // The loop starts at index 1, so the first organisation in OrgBaseInfoList
                    // gets no member control. Example: a list of three organisations yields
                    // controls for entries 1 and 2 only.
                    for (int i = 1; i < _applyInfoList[0].OrgBaseInfoList.Count; i++)
                    {
                        // The control is built from the copied list, but the code comes from
                        // _applyInfoList[0]; both lists must therefore have the same order and
                        // count.
                        CtrlAddCombo ctrlcombo = new CtrlAddCombo(applyDetailInfo.OrgBaseInfoList[i]);
                        ctrlcombo.EventClose += new CtrlAddCombo.delClosecombo(CtrlAddCombo_EventClose);
                        flowLayoutPanelCombo.Controls.Add(ctrlcombo);
                        _orgCodeList.Add(_applyInfoList[0].OrgBaseInfoList[i].OrgCode);
                    }
                }
            }
            else
            {
                // The non-joint branch resets only the ordinary attachments. The joint-bid lists
                // and panels keep whatever they held before.
                _attachementList.Clear();
                DisposeControls(flowAttachment);
                flowAttachment.Controls.Clear();
                _historyAttenchmentIdList.Clear();
                applyDetailInfo = new ApplyDetailInfo();
                applyDetailInfo.CopyValue(_applyInfoList[0], _bulletinInfo);
                if (_applyInfoList[0].AttachmentFileList != null && _applyInfoList[0].AttachmentFileList.Count > 0)
                {
                    foreach (AttachmentFile item in _applyInfoList[0].AttachmentFileList)
                    {
                        attachmentFile = item;
                        ctrl = new CtrlAttachmentDown(attachmentFile, applyDetailInfo, true);
                        ctrl.delAttachmentEvent += new EventHandler(ctrl_delAttachmentEvent);
                        flowAttachment.Controls.Add(ctrl);
                        //添加完成后把附件信息保存在标识里面
                        _historyAttenchmentIdList.Add(attachmentFile.FileId);
                    }
                }
            }

            #endregion
            pnlProjectName.Focus();
        }
        #endregion

        #region 报名未开始，初始化按钮
        /// <summary>
        /// 没有分包没有附件按钮不可以编辑
        /// </summary>
        /// <param name="isEnable"></param>
        private void InitiaNoPackbtn(bool isEnable)
        {
            // The joint-bid branch also toggles the required-field star labels, the add-member
            // button and panelEx7, and clears the agreement checkbox. The other branch leaves
            // those unchanged.
            if (isComboApply == true)
            {
                lblIDStar.Visible = isEnable;
                lblLinkStart.Visible = isEnable;
                lblLinkTelStar.Visible = isEnable;
                lblMailStar.Visible = isEnable;
                txtlink.Enabled = isEnable;
                txtID.Enabled = isEnable;
                txtAddress.Enabled = isEnable;
                txtMail.Enabled = isEnable;
                txtTelephone.Enabled = isEnable;
                txtTel.Enabled = isEnable;
                cbAcceptAgreement.Enabled = isEnable;
                panelEx3.Enabled = isEnable;
                txtCAApplyCode.Enabled = isEnable;
                cbAcceptAgreement.Checked = false;
                addCombo.Enabled = isEnable;
                panelEx7.Enabled = isEnable;
                radioBtnComboNo.Enabled = isEnable;
                radioBtnComboYes.Enabled = isEnable;
                txtCAApplyCode.Enabled = isEnable;
            }
            else
            {
                txtlink.Enabled = isEnable;
                txtID.Enabled = isEnable;
                txtAddress.Enabled = isEnable;
                txtMail.Enabled = isEnable;
                txtTelephone.Enabled = isEnable;
                txtTel.Enabled = isEnable;
                cbAcceptAgreement.Enabled = isEnable;
                panelEx3.Enabled = isEnable;
                radioBtnComboNo.Enabled = isEnable;
                radioBtnComboYes.Enabled = isEnable;
                txtCAApplyCode.Enabled = isEnable;
            }
        }
        #endregion

        #region 关闭窗体清理资源
        /// <summary>
        /// 关闭窗体清理资源
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmComboApply_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A confirmation is asked for only while pnlUpload is visible, which covers the time
            // from the upload start until completion or failure hides it.
            if (this.pnlUpload.Visible)
            {
                if (FrmMessage.Show("正在提交报名数据？确认要继续关闭窗体，取消本次报名吗？", FrmMessageType.YesNo) == DialogResult.Yes)
                {
                    // uploadFile may be null if the panel was shown but the transfer was never
                    // created, as when zipping failed before the upload call.
                    if (this.uploadFile != null)
                    {
                        uploadFile.Stop();
                    }
                }
                else
                {
                    // Cancelling the event keeps the form open and lets the upload continue.
                    e.Cancel = true;
                    return;
                }
            }
        }
        #endregion

        #region 审核意见显示
        private void olvApplyInfo_CellToolTipShowing(object sender, ToolTipShowingEventArgs e)
        {
            // Only column 5 gets a custom tooltip. Other columns keep the list's default tooltip
            // text.
            if (e.ColumnIndex == 5)
            {
                // Every row object in olvApplyInfo must be an ApplyDetailInfo, or this cast
                // throws.
                ApplyDetailInfo applyDetailInfo = (ApplyDetailInfo)((OLVListItem)((ObjectListView)sender).Items[e.RowIndex]).RowObject;
                e.Text = applyDetailInfo.AuditOpinion;
            }
        }
        #endregion
        #endregion

        /// <summary>
        ///     清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Standard form disposal: the designer components container is disposed only when
            // managed resources are being released and the container exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
