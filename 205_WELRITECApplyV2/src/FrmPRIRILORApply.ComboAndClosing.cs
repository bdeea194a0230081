/*
 * Manages the consortium part of the sign-up form: members, agreement attachments, the upload of
 * those attachments, and reloading a saved application for editing. Each member control in
 * flowLayoutPanelCombo has its org code in _orgCodeList. Each new agreement attachment's full path
 * is kept in _ComboattachementList, and each reloaded one's id in _historyComboAttenchmentIdList;
 * adds and removals change the panel and its list together. StartNewThreadUploadComboFileMethord
 * zips the listed attachments and starts an upload whose exception, completion and progress
 * handlers switch to the UI thread with Invoke; on completion SubmitResult runs. The upload client
 * is kept in uploadFile so FormClosing can stop a submission that is still running.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.BiddingInfoService;
using Comm.Controls;
using System.IO;
using Comm.Library.Zip;
using WELRITEC.ApplyService.Model;
using Comm.Library.FileTransfer;
using Comm.Library;
using WELRITEC.ApplyV2.Common;
using WELRITEC.FrmMessageBox;
namespace WELRITEC.ApplyV2
{
    /// <summary>
    /// 报名接口
    /// </summary>
    public partial class FrmPRIRILORApply : FrmTemplate
    {
        /// <summary>
        /// 联合体模式添加联合体成员
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void addCombo_Click(object sender, EventArgs e)
        {
            // The dialog is owned by this form and is not modal, so several members can be added
            // in turn; each choice comes back through EventCombo.
            FrmAddCombo frm = new FrmAddCombo(this._userInfo);
            frm.EventCombo +=new FrmAddCombo.delcombo(frmaddcombo_EventCombo);
            frm.Show(this);
        }

        /// <summary>
        /// Receives one organisation chosen in FrmAddCombo and adds a member control for it, unless
        /// a control with the same OrgCode is already in the panel.
        /// </summary>
        private void frmaddcombo_EventCombo(OrgBaseInfo orgbaseinfo)
        {
            Controls.CtrlAddCombo ctrlAddCombo = new Controls.CtrlAddCombo(orgbaseinfo);
            ctrlAddCombo.EventClose += new Controls.CtrlAddCombo.delClosecombo(CtrlAddCombo_EventClose);
            // The control is created and its close handler attached before this check; when the
            // code is a duplicate the method returns and the new control is never added.
            foreach (Controls.CtrlAddCombo ctrl in this.flowLayoutPanelCombo.Controls)
            {
                if (ctrl._orgbaseinfo.OrgCode == orgbaseinfo.OrgCode)
                {
                    return;
                }
            }
            // The control is added to the panel and the code to _orgCodeList in the same step, so
            // both hold the same members.
            this.flowLayoutPanelCombo.Controls.Add(ctrlAddCombo);
            //将机构代码添加到集合中
            _orgCodeList.Add(orgbaseinfo.OrgCode);
        }

        /// <summary>
        /// 移除联合体成员触发事件
        /// </summary>
        /// <param name="OrgBaseInfo"></param>
        private void CtrlAddCombo_EventClose(OrgBaseInfo OrgBaseInfo)
        {
            // Removes every member control whose OrgName matches the closed one, and drops its
            // OrgCode from _orgCodeList.
            if (this.flowLayoutPanelCombo.Controls.Count > 0)
            {
                // Runs from the last index down so that RemoveAt(i) only shifts controls that have
                // already been checked; with 3 controls and a match at index 1, index 0 is still
                // visited next.
                for (int i = this.flowLayoutPanelCombo.Controls.Count - 1; i > -1; i--)
                {
                    Controls.CtrlAddCombo ctrlCombo = flowLayoutPanelCombo.Controls[i] as Controls.CtrlAddCombo;
                    if (ctrlCombo._orgbaseinfo.OrgName == OrgBaseInfo.OrgName)
                    {
                        this.flowLayoutPanelCombo.Controls.RemoveAt(i);
                        //移除机构代码
                        _orgCodeList.Remove(OrgBaseInfo.OrgCode);
                    }
                }
            }
        }

        /// <summary>
        /// 联合体附件上传
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picComboAttachment_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            string picFilter = "图片格式|*.png;*.jpg";
            // GetValueByKey takes the default filter by ref and may replace it with the text for
            // the current language; the messages below are loaded the same way.
            WELRITEC.ApplyV2.Common.Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg20", ref picFilter);
            openFileDialog.Filter = picFilter;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = openFileDialog.FileName;
                FileInfo fileInfo = new FileInfo(fileName);
                string extension = fileInfo.Extension;//获取附件扩展名
                //判断附件是否有扩展名
                if (string.IsNullOrEmpty(extension))
                {
                    // Files without an extension are refused before anything is added to the list
                    // or the panel.
                    string noExtension = "不支持添加没有格式的文件！";
                    WELRITEC.ApplyV2.Common.Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg21", ref noExtension);
                    FrmMessage.ShowModal(noExtension);
                    return;
                }
                else
                {
                    // The full path is the key, so the same file picked twice is caught, while two
                    // different files that share a name are both accepted.
                    string key = fileInfo.FullName;
                    if (!_ComboattachementList.Contains(key))
                    {
                        Controls.CtrlAttachmentUp ctrl = new Controls.CtrlAttachmentUp(key);
                        // New attachments get the combo delete handler, which removes the path
                        // from _ComboattachementList when the control is deleted.
                        ctrl.delAttachmentEvent += new EventHandler(ctrl_delComboAttachmentEvent);
                        flowLayoutPanelComboFile.Controls.Add(ctrl);
                        this._ComboattachementList.Add(key);
                    }
                    else
                    {
                        string exist = "该附件已添加！";
                        WELRITEC.ApplyV2.Common.Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg19", ref exist);
                        FrmMessage.Show(exist);
                    }
                }
            }
        }

        /// <summary>
        /// 删除联合体附件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctrl_delComboAttachmentEvent(object sender, EventArgs e)
        {
            // Handles deletion from both kinds of attachment control: CtrlAttachmentUp for files
            // picked here and CtrlAttachmentDown for files reloaded from a saved application.
            Control ctrl = null;
            if (sender is Controls.CtrlAttachmentUp)
            {
                ctrl = sender as Controls.CtrlAttachmentUp;
            }
            else if (sender is WELRITEC.ApplyV2.Controls.CtrlAttachmentDown)
            {
                ctrl = sender as Controls.CtrlAttachmentDown;
            }
            if (ctrl != null)
            {
                string key;
                // A string Tag is read as the local path of a newly added file.
                if (ctrl.Tag is string)
                {
                    key = ctrl.Tag as string;
                    if (this._ComboattachementList.Contains(key))
                        this._ComboattachementList.Remove(key);
                }
                // An AttachmentFile Tag is a reloaded file: its FullFileName is taken out of the
                // upload list and its FileId out of the history id list.
                if (ctrl.Tag is WELRITEC.BaseModel.AttachmentFile)
                {
                    WELRITEC.BaseModel.AttachmentFile att = ctrl.Tag as WELRITEC.BaseModel.AttachmentFile;
                    key = att.FullFileName;
                    if (this._ComboattachementList.Contains(key))
                        this._ComboattachementList.Remove(key);
                    string fileId = att.FileId;
                    if (this._historyComboAttenchmentIdList.Contains(att.FileId))
                    {
                        this._historyComboAttenchmentIdList.Remove(att.FileId);
                    }
                }
                // The control is removed from the panel only after both lists have been updated; a
                // sender of any other type changes nothing.
                this.flowLayoutPanelComboFile.Controls.Remove(ctrl);
            }
        }

        /// <summary>
        /// 开启线程上传联合体协议文件
        /// </summary>
        private void StartNewThreadUploadComboFileMethord()
        {
            // The zip always has the same name in the temp folder, so an older copy is deleted
            // first and ZipFiles starts from an empty archive.
            string tempPath = System.IO.Path.GetTempPath();
            string zipPath = System.IO.Path.Combine(tempPath, "ComboAttachmentFile.zip");
            string lblUploading = "正在上传联合体协议文件，提交报名信息....";
            WELRITEC.ApplyV2.Common.Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_lblUploading", ref lblUploading);
            // Invoke is used because this method can run off the UI thread; the label is set
            // before zipping starts.
            this.Invoke(new MethodInvoker(() =>
            {
                this.lblUploading.Text = lblUploading;
            }));
            // If the temp folder does not exist, no zip is made and no upload starts.
            if (System.IO.Directory.Exists(tempPath))
            {
                try
                {
                    if (System.IO.File.Exists(zipPath))
                    {
                        System.IO.File.Delete(zipPath);
                    }
                    ZipFile zip = new ZipFile();//压缩附件
                    zip.ZipFiles(this._ComboattachementList, zipPath);
                    IUploadFile fileClient = null;//启动线程上传报名附件文件
                    fileClient = this._frmMainControl.UploadcomboApplyAttachmentFile(zipPath, _userInfo.LoginAccount, _userInfo.AccessToken, _userInfo.LoginAccountPassword, _signUpRelationId
                        , ((WELRITEC.BiddingInfoService.Model.Bulletin)_bulletinInfo).TenderNo, _bulletinInfo.TenderNoNumber);
                    // Keeping the client in uploadFile lets FrmPRIRILORApply_FormClosing stop the
                    // transfer.
                    uploadFile = fileClient;
                    // All three handlers are attached before UploadFile is called, so no event
                    // from the transfer is missed.
                    fileClient.FileTransferException += new FileTransferException(ComboFileUpload_FileTransferException);
                    fileClient.FileTranOver += new FileTranOver(ComboFileUpload_FileTranOver);
                    fileClient.ProgressChanged += new ProgressChangedEventHandler(CombouploadFile_ProgressChanged);
                    fileClient.UploadFile();
                }
                catch (Exception ex)
                {
                    // A failure while zipping or starting the upload goes to the same handler as a
                    // transfer error, so the user sees the same message and the form is reset;
                    // this local abort flag is not read afterwards.
                    bool abort = false;
                    ComboFileUpload_FileTransferException(this, ex, ref abort);
                }
            }
        }

        /// <summary>
        /// 联合体文件传输异常父
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="exception"></param>
        /// <param name="abort"></param>
        private void ComboFileUpload_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            // Shows the error, logs it, hides the upload panel, resets progress to 0 and turns the
            // inputs back on through InitiaNoPackbtn(true), so the user can submit again.
            MethodInvoker method = new MethodInvoker(() =>
                {
                    if (exception is RequestUrlException)
                    {
                        // ResultCode 5 shows the server's own message; any other
                        // RequestUrlException shows the generic message that verification of the
                        // submitted application failed.
                        if (((RequestUrlException)exception).ResultCode == 5)
                        {
                            FrmMessage.ShowModal(exception.Message);
                        }
                        else
                        {
                            string volOffAuthentcationFalse = "已提交的报名信息验证失败，请稍后再次进行报名！";
                            WELRITEC.ApplyV2.Common.Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg8", ref volOffAuthentcationFalse);
                            FrmMessage.ShowModal(volOffAuthentcationFalse);
                        }
                    }
                    else
                    {
                        FrmMessage.ShowModal(exception.Message);
                    }
                    Comm.Library.LogHelper.WriteLog(exception.Message, exception);
                    this.pnlUpload.Visible = false;
                    this.progressBarDownLoad.Value = 0;
                    InitiaNoPackbtn(true);
                });
            // Invoke waits until the UI work is done, so abort is set to true only after the form
            // has been reset.
            this.Invoke(method);
            abort = true;
        }

        /// <summary>
        /// 联合体文件上传完成父
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="fileName"></param>
        /// <param name="url"></param>
        /// <param name="responseData"></param>
        private void ComboFileUpload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            // Hides the progress panel on the UI thread, then calls SubmitResult on the thread
            // that raised the event.
            MethodInvoker method = new MethodInvoker(() =>
            {
                this.progressBarDownLoad.Value = 0;
                pnlUpload.Visible = false;
            });
            this.Invoke(method);
            try
            {
                SubmitResult();
            }
            catch (Exception exp)
            {
                // An exception from SubmitResult is only logged; the user gets no message here.
                LogHelper.WriteLog(exp.Message, exp);
            }

        }

        /// <summary>
        /// 联合体文件上传进度父
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="totalBytes"></param>
        /// <param name="transBytes"></param>
        /// <param name="progressPercentage"></param>
        /// <param name="speed"></param>
        private void CombouploadFile_ProgressChanged(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            MethodInvoker invoker = new MethodInvoker(() =>
            {
                // The percentage is cut to an int, so 57.9 shows as 57; the progress bar's Value
                // must stay inside its Minimum and Maximum.
                this.progressBarDownLoad.Value = (int)progressPercentage;
            });
            this.Invoke(invoker);
        }

        /// <summary>
        /// 查看报名信息附件相关链接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labUpdateApply_Click(object sender, EventArgs e)
        {
            // Turns the inputs back on, then rebuilds the attachment and member panels from the
            // first saved application so it can be edited.
            InitiaNoPackbtn(true);
            if (isComboApply)
            {
                // All lists and panels are cleared before refilling, so opening this more than
                // once does not duplicate controls or ids.
                this._attachementList.Clear();
                DisposeControls(this.flowAttachment);
                this._historyAttenchmentIdList.Clear();
                this._ComboattachementList.Clear();
                this._historyComboAttenchmentIdList.Clear();
                this._orgCodeList.Clear();
                DisposeControls(this.flowLayoutPanelComboFile);
                DisposeControls(this.flowLayoutPanelCombo);
                WELRITEC.ApplyV2.Model.ApplyDetailInfo model = new WELRITEC.ApplyV2.Model.ApplyDetailInfo();
                // The model copies the saved application and bulletin values; each
                // CtrlAttachmentDown gets it along with its file.
                model.CopyValue(_applyInfoList[0], _bulletinInfo);
                if (_applyInfoList[0].AttachmentFileList != null && _applyInfoList[0].AttachmentFileList.Count > 0)
                {//添加已有附件
                    foreach (WELRITEC.BaseModel.AttachmentFile attchActualBidDoc in _applyInfoList[0].AttachmentFileList)
                    {
                        WELRITEC.BaseModel.AttachmentFile attchment = attchActualBidDoc;

                        WELRITEC.ApplyV2.Controls.CtrlAttachmentDown ctrl = new WELRITEC.ApplyV2.Controls.CtrlAttachmentDown(attchment, model, isShowDedButton: true);
                        ctrl.delAttachmentEvent += new EventHandler(ctrl_delAttachmentEvent);
                        this.flowAttachment.Controls.Add(ctrl);
                        // Saved file ids go into the history lists, and deleting a control takes
                        // its id out again through the delete handlers.
                        this._historyAttenchmentIdList.Add(attchment.FileId);
                    }
                }

                if (_applyInfoList[0].comboFileList != null && _applyInfoList[0].comboFileList.Count > 0)
                {//添加已有联合体附件
                    foreach (WELRITEC.BaseModel.AttachmentFile attchActualBidDoc in _applyInfoList[0].comboFileList)
                    {
                        WELRITEC.BaseModel.AttachmentFile attchment = attchActualBidDoc;

                        WELRITEC.ApplyV2.Controls.CtrlAttachmentDown ctrl = new WELRITEC.ApplyV2.Controls.CtrlAttachmentDown(attchment, model, isShowDedButton: true);
                        ctrl.delAttachmentEvent += new EventHandler(ctrl_delComboAttachmentEvent);
                        this.flowLayoutPanelComboFile.Controls.Add(ctrl);
                        this._historyComboAttenchmentIdList.Add(attchment.FileId);
                    }
                }

                if (_applyInfoList[0].OrgBaseInfoList != null && _applyInfoList[0].OrgBaseInfoList.Count > 0)
                {//添加已有联合体成员
                    // Starts at index 1, so the first entry in OrgBaseInfoList gets no control and
                    // no code in _orgCodeList; the rest get one control each.
                    for (int i = 1; i < _applyInfoList[0].OrgBaseInfoList.Count; i++)
                    {
                        // The control is built from model.OrgBaseInfoList and the code read from
                        // _applyInfoList[0].OrgBaseInfoList at the same index i.
                        WELRITEC.ApplyV2.Controls.CtrlAddCombo ctrlAddCombo = new WELRITEC.ApplyV2.Controls.CtrlAddCombo(model.OrgBaseInfoList[i]);
                        ctrlAddCombo.EventClose += new WELRITEC.ApplyV2.Controls.CtrlAddCombo.delClosecombo(CtrlAddCombo_EventClose);
                        this.flowLayoutPanelCombo.Controls.Add(ctrlAddCombo);
                        //将机构代码添加到集合中
                        _orgCodeList.Add(_applyInfoList[0].OrgBaseInfoList[i].OrgCode);
                    }
                }
            }
            else
            {
                // Outside consortium mode only the normal attachments are reloaded; the consortium
                // lists and panels are left as they are.
                this._attachementList.Clear();
                DisposeControls(this.flowAttachment);
                this._historyAttenchmentIdList.Clear();
                WELRITEC.ApplyV2.Model.ApplyDetailInfo model = new WELRITEC.ApplyV2.Model.ApplyDetailInfo();
                model.CopyValue(_applyInfoList[0], _bulletinInfo);
                if (_applyInfoList[0].AttachmentFileList != null && _applyInfoList[0].AttachmentFileList.Count > 0)
                {//添加已有附件
                    foreach (WELRITEC.BaseModel.AttachmentFile attchActualBidDoc in _applyInfoList[0].AttachmentFileList)
                    {
                        WELRITEC.BaseModel.AttachmentFile attchment = attchActualBidDoc;

                        WELRITEC.ApplyV2.Controls.CtrlAttachmentDown ctrl = new WELRITEC.ApplyV2.Controls.CtrlAttachmentDown(attchment, model, isShowDedButton: true);
                        ctrl.delAttachmentEvent += new EventHandler(ctrl_delAttachmentEvent);
                        this.flowAttachment.Controls.Add(ctrl);
                        this._historyAttenchmentIdList.Add(attchment.FileId);
                    }
                }
            }
            //获取焦点
            pnlProjectName.Focus();
        }

        /// <summary>
        /// 提交中初始默认不能更新
        /// </summary>
        /// <param name="isEnable"></param>
        private void InitiaNoPackbtn(bool isEnable)
        {
            // false locks the contact fields, agreement box and consortium choice while a
            // submission runs; true unlocks them.
            if (isComboApply)
            {
                lblIDStar.Visible = isEnable;
                lblLinkStart.Visible = isEnable;
                lblLinkTelStar.Visible = isEnable;
                lblMailStar.Visible = isEnable;
                this.txtlink.Enabled = isEnable;
                this.txtID.Enabled = isEnable;
                this.txtMail.Enabled = isEnable;
                this.txtTel.Enabled = isEnable;
                this.cbAcceptAgreement.Enabled = isEnable;
                this.panelEx3.Enabled = isEnable;
                // In consortium mode every call clears the agreement checkbox, even when enabling,
                // so it must be ticked again before each submission.
                this.cbAcceptAgreement.Checked = false;
                addCombo.Enabled = isEnable;
                this.panelEx7.Enabled = isEnable;
                this.radioBtnComboNo.Enabled = isEnable;
                this.radioBtnComboYes.Enabled = isEnable;
            }
            else
            {
                this.txtlink.Enabled = isEnable;
                this.txtID.Enabled = isEnable;
                this.txtMail.Enabled = isEnable;
                this.txtTel.Enabled = isEnable;
                this.cbAcceptAgreement.Enabled = isEnable;
                this.panelEx3.Enabled = isEnable;
                this.radioBtnComboNo.Enabled = isEnable;
                this.radioBtnComboYes.Enabled = isEnable;
            }
        }

        private void olvApplyInfo_CellToolTipShowing(object sender, ObjectListViewEx.ToolTipShowingEventArgs e)
        {
            // Only column 5 gets a custom tooltip: the AuditOpinion of the row's ApplyDetailInfo.
            if (e.ColumnIndex == 5)
            {
                ObjectListViewEx.ObjectListView listView = (ObjectListViewEx.ObjectListView)sender;
                ObjectListViewEx.OLVListItem item = (ObjectListViewEx.OLVListItem)listView.Items[e.RowIndex];
                WELRITEC.ApplyV2.Model.ApplyDetailInfo icmInfo = (WELRITEC.ApplyV2.Model.ApplyDetailInfo)item.RowObject;
                e.Text = icmInfo.AuditOpinion;
            }
        }

        private void lblApplyPowerOfAttorney_Click(object sender, EventArgs e)
        {
            // Copies the bundled template into a temp subfolder under the start-up path and opens
            // the copy, so the template file itself is not opened.
            string templatepath = System.Windows.Forms.Application.StartupPath + "\\Template\\Apply\\ApplyPowerOfAttorney.doc";
            if (File.Exists(templatepath))
            {
                string temppath = System.Windows.Forms.Application.StartupPath + "\\Template\\Apply\\temp\\";
                if (!Directory.Exists(temppath))
                {
                    Directory.CreateDirectory(temppath);
                }
                temppath = temppath + "法定代表人授权委托书.doc";
                try
                {
                    // The copy overwrites any earlier one; if that file is still open in another
                    // program the copy or open fails and the catch shows a message.
                    File.Copy(templatepath, temppath, true);
                    // Process.Start opens the .doc with the program the system links to that
                    // extension.
                    System.Diagnostics.Process.Start(temppath);
                }
                catch
                {
                    string power = "请确认授权委托书模板文件是否已打开！";
                    WELRITEC.ApplyV2.Common.Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg23", ref power);
                    FrmMessage.ShowModal(power);
                }
            }
            else
            {
                // Reached when the template file is missing; the text comes from a different key
                // (msg24) than the catch branch.
                string power = "请确认授权委托书模板文件是否已打开！";
                WELRITEC.ApplyV2.Common.Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg24", ref power);
                FrmMessage.ShowModal(power);
            }
        }

        private void FrmPRIRILORApply_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A visible upload panel means a submission is running; only then is the user asked to
            // confirm closing.
            if (pnlUpload.Visible)//提交数据时点击了关闭按钮
            {
                string meg = "正在提交报名数据,确认要继续关闭窗体，取消本次报名吗？";
                WELRITEC.ApplyV2.Common.Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg25", ref meg);
                if (FrmMessage.Show(meg, FrmMessageType.Confirm) != DialogResult.Yes)
                {
                    // Any answer other than Yes cancels the close and the upload goes on.
                    e.Cancel = true;
                    return;
                }
                else
                {
                    if (uploadFile != null)
                    {
                        // On Yes the running transfer is stopped and the form closes.
                        uploadFile.Stop();
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit Dispose call (disposing is true), and
            // the base form then releases its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
