/*
 * Handles the consortium (joint) part of an application form: switching consortium mode off,
 * adding and removing partner organisations, and attaching agreement images. It also zips and
 * uploads those images, submits once the upload ends, reloads a stored application for editing,
 * toggles the input controls, shows a tooltip and guards closing. Partner controls stay in step
 * with _orgCodeList, and picked or stored files stay in step with _ComboattachementList and
 * _historyComboAttenchmentIdList. The upload method updates the UI only through Invoke, so it can
 * run off the UI thread. Its completion callback is what calls SubmitResult, so submission always
 * follows a finished transfer. While pnlUpload is visible, the form treats a submission as in
 * progress, and closing then asks for confirmation.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Comm.Controls.VCL;
using Comm.Library;
using Comm.Library.FileTransfer;
using Comm.Library.Zip;
using WELRITEC.ApplyService;
using WELRITEC.ApplyV2.Controls;
using WELRITEC.ApplyV2.Model;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.User;
using ObjectListViewEx;
using WELRITEC.BaseModel;
using WELRITEC.ApplyService.Model;
using WELRITEC.BiddingInfoService.Model;
using WELRITEC.ProjectService.Model;
using System.IO;
using System.Diagnostics;
using System.Linq;
using WELRITEC.FrmMessageBox;
namespace WELRITEC.ApplyV2
{
    public partial class FrmNMGComboApply : FrmTemplate
    {
        //新增加联合体参数
        private void radioBtnComboNo_CheckedChanged(object sender, EventArgs e)
        {
            // Switching consortium mode off only disables and hides the consortium panels; added
            // partner controls, _orgCodeList and _ComboattachementList keep their entries.
            isComboApply = false;
            addCombo.Enabled = false;
            this.panelEx7.Enabled = false;
            this.flowLayoutPanelCombo.Visible = false;
            this.flowLayoutPanelComboFile.Visible = false;
        }

        //添加联合体组织机构
        private void addCombo_Click(object sender, EventArgs e)
        {
            // The picker is shown modeless with this form as owner, and each organisation it
            // reports arrives through EventCombo, so frmaddcombo_EventCombo may run more than once
            // per dialog.
            FrmAddCombo frmaddcombo = new FrmAddCombo(_userInfo);
            frmaddcombo.EventCombo += frmaddcombo_EventCombo;
            frmaddcombo.Show(this);
        }

        /// <summary>
        /// Adds a partner control unless one with the same OrgCode is already shown. The check
        /// returns before both the panel add and the _orgCodeList add, keeping the two in step; for
        /// example, picking code A twice leaves one control and one list entry.
        /// </summary>
        void frmaddcombo_EventCombo(OrgBaseInfo orgbaseinfo)
        {
            CtrlAddCombo ctrladdcombo = new CtrlAddCombo(orgbaseinfo);
            ctrladdcombo.EventClose += CtrlAddCombo_EventClose;
            // The foreach casts every child to CtrlAddCombo, so this panel is expected to hold
            // only CtrlAddCombo controls.
            foreach (CtrlAddCombo ctrl in this.flowLayoutPanelCombo.Controls)
            {
                if (ctrl._orgbaseinfo.OrgCode == orgbaseinfo.OrgCode)
                {
                    return;
                }
            }
            this.flowLayoutPanelCombo.Controls.Add(ctrladdcombo);
            _orgCodeList.Add(orgbaseinfo.OrgCode);
        }

        /// <summary>
        /// Matches by OrgName rather than OrgCode and removes every matching control. It walks
        /// backwards so RemoveAt does not shift unvisited items; with three controls, removing
        /// index 2 leaves indices 0 and 1 where the loop expects them.
        /// </summary>
        void CtrlAddCombo_EventClose(OrgBaseInfo OrgBaseInfo)
        {
            if (this.flowLayoutPanelCombo.Controls.Count > 0)
            {
                for (int i = this.flowLayoutPanelCombo.Controls.Count - 1; i > -1; i--)
                {
                    CtrlAddCombo ctrl = this.flowLayoutPanelCombo.Controls[i] as CtrlAddCombo;
                    if (ctrl._orgbaseinfo.OrgName == OrgBaseInfo.OrgName)
                    {
                        flowLayoutPanelCombo.Controls.RemoveAt(i);
                        // List.Remove drops only the first occurrence of the code, which matches
                        // the one-entry-per-code rule kept when adding.
                        _orgCodeList.Remove(OrgBaseInfo.OrgCode);
                    }
                }
            }
        }
        //添加联合体附件

        private void picComboAttachment_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            // Only png and jpg files can be chosen here, and every path in _ComboattachementList
            // comes from this picker or is removed by the delete handler.
            openFileDialog.Filter = "图片格式|*.png;*.jpg";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = openFileDialog.FileName;
                var fileInfo = new System.IO.FileInfo(fileName);
                string fileExtension = fileInfo.Extension;
                if (string.IsNullOrEmpty(fileExtension))
                {
                    FrmMessage.ShowModal("不支持添加没有格式的文件！");
                    return;
                }
                var fullFileName = fileInfo.FullName;
                // Duplicates are detected by full path, so picking the same file twice shows a
                // message, while two copies at different paths are both added.
                if (!_ComboattachementList.Contains(fullFileName))
                {
                    var ctrl = new CtrlAttachmentUp(fullFileName);
                    ctrl.delAttachmentEvent += ctrl_delComboAttachmentEvent;
                    this.flowLayoutPanelComboFile.Controls.Add(ctrl);
                    _ComboattachementList.Add(fullFileName);
                }
                else
                {
                    FrmMessage.Show("该附件已添加！");
                }
            }
        }

        /// <summary>
        /// Shared delete handler for newly picked files (CtrlAttachmentUp) and stored files
        /// (CtrlAttachmentDown). A string Tag is treated as a local path; an AttachmentFile Tag
        /// also drops its FileId from _historyComboAttenchmentIdList. The control is removed from
        /// the panel in either case.
        /// </summary>
        void ctrl_delComboAttachmentEvent(object sender, EventArgs e)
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
                    if (_ComboattachementList.Contains(fullName))
                        _ComboattachementList.Remove(fullName);

                }
                if (ctrl.Tag is AttachmentFile)
                {
                    AttachmentFile attachmentFile = ctrl.Tag as AttachmentFile;
                    fullName = attachmentFile.FullFileName;
                    if (_ComboattachementList.Contains(fullName))
                        _ComboattachementList.Remove(fullName);
                    var fileId = attachmentFile.FileId;
                    if (_historyComboAttenchmentIdList.Contains(attachmentFile.FileId))
                    {
                        _historyComboAttenchmentIdList.Remove(attachmentFile.FileId);
                    }
                }
                flowLayoutPanelComboFile.Controls.Remove(ctrl);
            }
        }


        private void StartNewThreadUploadComboFileMethord()
        {
            // Zips every path in _ComboattachementList into a fixed file name in the temp folder,
            // deleting any earlier copy first so the archive holds only the current selection.
            string sourceDirectory = System.IO.Path.GetTempPath();
            string filepath = System.IO.Path.Combine(sourceDirectory, "ComboAttachmentFile.zip");
            // Invoke blocks until the UI thread has reset the bar and shown pnlUpload, so the
            // closing guard is active before the transfer starts.
            Invoke(new MethodInvoker(() =>
            {
                this.label4.Text = "正在上传联合体协议文件，提交报名信息....";
                this.label4.Refresh();
                progressBarDownLoad.Value = 0;
                pnlUpload.Visible = true;
            }));
            if (System.IO.Directory.Exists(sourceDirectory))
            {
                try
                {
                    if (System.IO.File.Exists(filepath))
                    {
                        System.IO.File.Delete(filepath);
                    }
                    ZipFile zipFileHleper = new ZipFile();
                    zipFileHleper.ZipFiles(_ComboattachementList, filepath);
                    // The transfer object is kept in the uploadFile field so FormClosing can call
                    // Stop on it.
                    uploadFile = null;

                    uploadFile = _frmMainControl.UploadcomboApplyAttachmentFile(filepath, _userInfo.LoginAccount, _userInfo.AccessToken, _userInfo.LoginAccountPassword, _signUpRelationId, _bulletinInfo.TenderNo, _bulletinInfo.TenderNoNumber);
                    // Handlers are attached before UploadFile is called, so progress, completion
                    // and error callbacks from this transfer reach this form.
                    uploadFile.FileTransferException += ComboFileUpload_FileTransferException;
                    uploadFile.FileTranOver += ComboFileUpload_FileTranOver;
                    uploadFile.ProgressChanged += CombouploadFile_ProgressChanged;
                    uploadFile.UploadFile();
                }
                catch (Exception ex)
                {
                    bool abort = false;
                    // Failures while zipping or creating the transfer go through the same handler
                    // as transfer errors, so the panel is hidden and the user sees one kind of
                    // message; the abort value is not read here.
                    ComboFileUpload_FileTransferException(this, ex, ref abort);
                }
            }
        }

            /// <summary>
            /// Hides the progress panel and reports the error on the UI thread, then sets the ref
            /// flag abort to true for the caller.
            /// </summary>
            void ComboFileUpload_FileTransferException(object sender, Exception exception, ref bool abort)
            {
                MethodInvoker mi=new MethodInvoker(()=> {
                    pnlUpload.Visible = false;
                    FrmMessage.Show("附件上传错误，请重新附件上传！" + exception.Message);
                } );
                Invoke(mi);
                abort = true;
            }

            /// <summary>
            /// Hides the panel before SubmitResult runs, so from this point FormClosing no longer
            /// asks for confirmation. Exceptions from SubmitResult are only logged and written to
            /// debug output, not shown to the user.
            /// </summary>
            void ComboFileUpload_FileTranOver(object sender, string fileName, string url, ref object responseData)
            {
                MethodInvoker mi = new MethodInvoker(()=> {
                    progressBarDownLoad.Value = 0;
                    pnlUpload.Visible = false;
                });
                Invoke(mi);
                try
                {
                    SubmitResult();
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message, ex);
                    System.Diagnostics.Debug.WriteLine(ex.Message);
                }
            }

            void CombouploadFile_ProgressChanged(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
            {
                MethodInvoker mi = new MethodInvoker(() =>
                {
                    // The percentage is truncated to an int, so 42.9 becomes 42, and the bar is
                    // assigned only when that whole number changes, which skips redundant
                    // repaints.
                    if ((int)progressPercentage != progressBarDownLoad.Value)
                    {
                        progressBarDownLoad.Value = (int)progressPercentage;
                    }
                });
                Invoke(mi);
            }

            //更新报名
            private void labUpdateApply_Click(object sender, EventArgs e)
            {
                // Inputs are re-enabled first using the current isComboApply value; in consortium
                // mode this also unchecks cbAcceptAgreement.
                InitiaNoPackbtn(true);
                ApplyDetailInfo applyDetailInfo;
                if (isComboApply)
                {
                    // Consortium edits rebuild everything from the first stored application,
                    // _applyInfoList[0]. All picked paths, history ids, partner codes and their
                    // controls are cleared first, so nothing from before remains.
                    _attachementList.Clear();
                    DisposeControls(flowAttachment);
                    _historyAttenchmentIdList.Clear();
                    _ComboattachementList.Clear();
                    _historyComboAttenchmentIdList.Clear();
                    _orgCodeList.Clear();
                    DisposeControls(flowLayoutPanelComboFile);
                    DisposeControls(flowLayoutPanelCombo);
                    applyDetailInfo = new ApplyDetailInfo();
                    applyDetailInfo.CopyValue(_applyInfoList[0], _bulletinInfo);
                    if (_applyInfoList [0].AttachmentFileList != null && _applyInfoList [0].AttachmentFileList .Count > 0)
                    {
                        foreach (AttachmentFile file in _applyInfoList [0].AttachmentFileList )
                        {
                            var attachmentFile = file;
                            // Stored files are shown as download controls, and their ids go into
                            // the history list, which the delete handlers shrink when the user
                            // removes one.
                            var downCtrl = new CtrlAttachmentDown(attachmentFile, applyDetailInfo, true);
                            downCtrl.delAttachmentEvent += ctrl_delAttachmentEvent;
                            flowAttachment.Controls.Add(downCtrl);
                            _historyAttenchmentIdList.Add(attachmentFile.FileId);
                        }
                    }
                    if (_applyInfoList[0].comboFileList != null && _applyInfoList[0].comboFileList.Count > 0)
                    {
                        foreach (AttachmentFile file in _applyInfoList[0].comboFileList)
                        {
                            var attachmentFile = file;
                            var downCtrl = new CtrlAttachmentDown(attachmentFile, applyDetailInfo, true);
                            downCtrl.delAttachmentEvent += ctrl_delComboAttachmentEvent;
                            flowLayoutPanelComboFile.Controls.Add(downCtrl);
                            _historyComboAttenchmentIdList.Add(attachmentFile.FileId);
                        }
                    }
                    if (_applyInfoList[0].OrgBaseInfoList != null && _applyInfoList[0].OrgBaseInfoList.Count > 0)
                    {
                        // The loop starts at 1, so OrgBaseInfoList[0] gets no removable partner
                        // control; with three organisations, controls are built for entries 1 and
                        // 2. It reads applyDetailInfo.OrgBaseInfoList, bounded by
                        // _applyInfoList[0]'s count, so the copied list must be at least that
                        // long.
                        for (int i = 1; i < _applyInfoList[0].OrgBaseInfoList.Count; i++)
                        {
                            CtrlAddCombo ctrl = new CtrlAddCombo(applyDetailInfo.OrgBaseInfoList[i]);
                            ctrl.EventClose += CtrlAddCombo_EventClose;
                            this.flowLayoutPanelCombo.Controls.Add(ctrl);
                            _orgCodeList.Add(_applyInfoList[0].OrgBaseInfoList[i].OrgCode);
                        }
                    }
                }
                else
                { 


                // Without consortium mode, only the general attachments are reloaded; the
                // consortium lists and panels are left as they are.
                _attachementList.Clear();
                DisposeControls(flowAttachment);
                _historyAttenchmentIdList.Clear();
                applyDetailInfo = new ApplyDetailInfo();
                applyDetailInfo.CopyValue(_applyInfoList[0], _bulletinInfo);

               
                if (_applyInfoList [0].AttachmentFileList != null && _applyInfoList [0].AttachmentFileList .Count > 0)
                {
                    foreach (AttachmentFile file in _applyInfoList [0].AttachmentFileList )
                    {
                        var attachmentFile = file;
                        var downCtrl = new CtrlAttachmentDown(attachmentFile, applyDetailInfo, true);
                        downCtrl.delAttachmentEvent += ctrl_delAttachmentEvent;
                        flowAttachment.Controls.Add(downCtrl);
                        _historyAttenchmentIdList.Add(attachmentFile.FileId);
                    }
                }
                }
                pnlProjectName.Focus();
            }

            //设置是否可用

            private void InitiaNoPackbtn(bool isEnable)
            {
                //设置表格是否为可用状态
                if (isComboApply)
                {
                    // In consortium mode, the required-field stars and partner controls follow
                    // isEnable, and the agreement box is always unchecked, so it must be ticked
                    // again after every toggle. The other branch leaves the stars and the
                    // agreement tick unchanged.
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
                    cbAcceptAgreement.Checked = false;
                    addCombo.Enabled = isEnable;
                    panelEx7.Enabled = isEnable;
                    //同步是否联合体状态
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
                    txtZipCode.Enabled = isEnable;
                    txtTel.Enabled = isEnable;
                    cbAcceptAgreement.Enabled = isEnable;
                    panelEx3.Enabled = isEnable;
                    radioBtnComboNo.Enabled = isEnable;
                    radioBtnComboYes.Enabled = isEnable;
                    txtCAApplyCode.Enabled = isEnable;
                }
            }

            //tool事件

            private void olvApplyInfo_CellToolTipShowing(object sender, ToolTipShowingEventArgs e)
            {
                // Only column 5 gets a tooltip, showing the row's AuditOpinion; the cast expects
                // every row object to be an ApplyDetailInfo.
                if (e.ColumnIndex == 5)
                {
                    ApplyDetailInfo applyDetailInfo = (ApplyDetailInfo)((OLVListItem)((ObjectListView)sender).Items[e.RowIndex]).RowObject;
                    e.Text = applyDetailInfo.AuditOpinion;
                }
            }

            private void FrmComboApply_FormClosing(object sender, FormClosingEventArgs e)
            {
                // A visible pnlUpload means a submission is under way; declining the prompt
                // cancels the close, and confirming it stops any running transfer before the form
                // closes.
                if (pnlUpload.Visible == true)
                {
                    if (FrmMessage.Show("正在提交报名数据？确认要继续关闭窗体，取消本次报名吗？", FrmMessageType.YesNo) != DialogResult.Yes)
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        if (uploadFile != null)
                        {
                            uploadFile.Stop();
                        }
                    }
                }

            }

            protected override void Dispose(bool disposing)
            {
                // Releases the designer-created components only when disposing from code, then
                // lets the base form release its own resources.
                if (disposing && components != null)
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
    }

}
