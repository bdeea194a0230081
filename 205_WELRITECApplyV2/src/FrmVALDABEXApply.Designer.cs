namespace WELRITEC.ApplyV2
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    using ObjectListViewEx;
    using Comm.Controls.VCL;
    using Comm.Library;
    using Comm.Library.FileTransfer;
    using Comm.Library.Zip;

    using WELRITEC.BaseLibrary;

    using WELRITEC.BiddingInfoService.Model;

    using WELRITEC.BaseModel;
    using WELRITEC.BaseModel.User;

    using WELRITEC.ApplyV2.Model;
    using System.Collections.Generic;
    using WELRITEC.ApplyV2.Controls;

    using WELRITEC.ApplyService.Model;
    using WELRITEC.FrmMessageBox;

    public partial class FrmVALDABEXApply : FrmTemplate
    {
        private void radioBtnComboNo_CheckedChanged(object sender, EventArgs e)
        {
            this.isComboApply = false;
            this.addCombo.Enabled = false;
            this.panelEx7.Enabled = false;
            this.flowLayoutPanelCombo.Visible = false;
            this.flowLayoutPanelComboFile.Visible = false;
        }

        private void addCombo_Click(object sender, EventArgs e)
        {
            FrmAddCombo frmaddcombo = new FrmAddCombo(this._userInfo);
            frmaddcombo.EventCombo += new FrmAddCombo.delcombo(frmaddcombo_EventCombo);
            frmaddcombo.Show(this);
        }

        private void frmaddcombo_EventCombo(OrgBaseInfo orgbaseinfo)
        {
            CtrlAddCombo ctrladdcombo = new CtrlAddCombo(orgbaseinfo);
            ctrladdcombo.EventClose += new CtrlAddCombo.delClosecombo(CtrlAddCombo_EventClose);

            foreach (CtrlAddCombo tem in this.flowLayoutPanelCombo.Controls)
            {
                if (tem._orgbaseinfo.OrgCode == orgbaseinfo.OrgCode)
                {
                    return;
                }
            }
            this.flowLayoutPanelCombo.Controls.Add(ctrladdcombo);
            this._orgCodeList.Add(orgbaseinfo.OrgCode);
        }

        private void CtrlAddCombo_EventClose(OrgBaseInfo OrgBaseInfo)
        {
            if (this.flowLayoutPanelCombo.Controls.Count > 0)
            {
                for (int i = this.flowLayoutPanelCombo.Controls.Count - 1; i > -1; i--)
                {
                    CtrlAddCombo items = this.flowLayoutPanelCombo.Controls[i] as CtrlAddCombo;
                    if (items._orgbaseinfo.OrgName == OrgBaseInfo.OrgName)
                    {
                        this.flowLayoutPanelCombo.Controls.RemoveAt(i);
                        this._orgCodeList.Remove(OrgBaseInfo.OrgCode);
                    }
                }
            }
        }

        private void picComboAttachment_Click(object sender, EventArgs e)
        {
            OpenFileDialog of = new OpenFileDialog();
            of.Filter = "图片格式|*.png;*.jpg";
            if (of.ShowDialog() == DialogResult.OK)
            {
                string filePath = of.FileName;
                System.IO.FileInfo fileInfo = new System.IO.FileInfo(filePath);
                string fileExtension = fileInfo.Extension;
                if (String.IsNullOrEmpty(fileExtension))
                {
                    FrmMessage.ShowModal("不支持添加没有格式的文件！");
                    return;
                }
                else
                {
                    string fileFullName = fileInfo.FullName;
                    if (!this._ComboattachementList.Contains(fileFullName))
                    {
                        CtrlAttachmentUp ctrl = new CtrlAttachmentUp(fileFullName);
                        ctrl.delAttachmentEvent += new EventHandler(ctrl_delComboAttachmentEvent);
                        this.flowLayoutPanelComboFile.Controls.Add(ctrl);
                        this._ComboattachementList.Add(fileFullName);
                    }
                    else
                    {
                        FrmMessage.Show("该附件已添加！");
                    }

                }
            }
        }

        void ctrl_delComboAttachmentEvent(object sender, EventArgs e)
        {
            Control ctrl = null;
            if (sender is CtrlAttachmentUp)
            {
                ctrl = sender as CtrlAttachmentUp;
            }
            if (sender is CtrlAttachmentDown)
            {
                ctrl = sender as CtrlAttachmentDown;
            }

            if (ctrl != null)
            {
                string FullFileName = null;
                if (ctrl.Tag is string)
                {
                    FullFileName = ctrl.Tag as string;
                    if (this._ComboattachementList.Contains(FullFileName))
                        this._ComboattachementList.Remove(FullFileName);
                }
                if (ctrl.Tag is AttachmentFile)
                {
                    AttachmentFile attachmentInfo = ctrl.Tag as AttachmentFile;
                    FullFileName = attachmentInfo.FullFileName;
                    if (this._ComboattachementList.Contains(FullFileName))
                        this._ComboattachementList.Remove(FullFileName);

                    string FileId = attachmentInfo.FileId;
                    if (_historyComboAttenchmentIdList.Contains(attachmentInfo.FileId))
                    {
                        _historyComboAttenchmentIdList.Remove(attachmentInfo.FileId);
                    }
                }

                this.flowLayoutPanelComboFile.Controls.Remove(ctrl);
            }
        }

        private void StartNewThreadUploadComboFileMethord()
        {
            // 上传报名附加信息文件（如果有）并提交报名信息
            string path = System.IO.Path.GetTempPath();
            string tempFileFullName = System.IO.Path.Combine(path, "ComboAttachmentFile.zip");

            this.Invoke(new MethodInvoker(delegate()
            {
                label4.Text = "正在上传联合体协议文件，提交报名信息....";
                label4.Refresh();

                progressBarDownLoad.Value = 0;
                pnlUpload.Visible = true;
            }));

            if (System.IO.Directory.Exists(path))
            {
                if (System.IO.File.Exists(tempFileFullName))
                {
                    System.IO.File.Delete(tempFileFullName);
                }

                ZipFile zipFile = new ZipFile();
                zipFile.ZipFiles(_ComboattachementList, tempFileFullName);

                IUploadFile uploadFile = null;
                uploadFile = this._frmMainControl.UploadcomboApplyAttachmentFile(
                    tempFileFullName, this._userInfo.LoginAccount,
                        this._userInfo.AccessToken, this._userInfo.LoginAccountPassword,
                            this._signUpRelationId, this._bulletinInfo.TenderNo, this._bulletinInfo.TenderNoNumber);

                uploadFile.FileTransferException += new FileTransferException(ComboFileUpload_FileTransferException);
                uploadFile.FileTranOver += new FileTranOver(ComboFileUpload_FileTranOver);
                uploadFile.ProgressChanged += new Comm.Library.FileTransfer.ProgressChangedEventHandler(CombouploadFile_ProgressChanged);
                uploadFile.UploadFile();
            }
        }

        void ComboFileUpload_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            MethodInvoker method = new MethodInvoker(delegate()
            {
                object result = this.btCancelApply.Tag;
                if (result != null)
                {
                    List<string> tablist = result as List<string>;
                    if (tablist[0] == "报名终止")
                    {
                        this.btCancelApply.Enabled = false;
                        this.btCancelApply.Tag = null;
                        this.progressBarDownLoad.Value = 0;
                        this.pnlUpload.Visible = false;

                        FrmMessage.ShowModal(tablist[0]);
                        return;
                    }
                }

                this._ApplyAttachmented = "";
                this.btCancelApply.Enabled = false;
                progressBarDownLoad.Value = 0;
                pnlUpload.Visible = false;

                if (exception.Message == "文件传输失败：服务异常导致报名失败，请重试或联系服务人员")
                {
                    FrmMessage.ShowModal(exception.Message);
                }
                else
                {
                    FrmMessage.ShowModal("文件传输失败：上传联合体文件失败，报名失败，请重试");
                }
                
            });
            this.Invoke(method);
            abort = true;
        }

        void ComboFileUpload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            MethodInvoker method = new MethodInvoker(delegate()
            {
                progressBarDownLoad.Value = 0;
                pnlUpload.Visible = false;
            });
            this.Invoke(method);

            try
            {
                SubmitResult();
            }
            catch(Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        void CombouploadFile_ProgressChanged(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            MethodInvoker method = new MethodInvoker(delegate()
            {
                if (progressPercentage > 0 && progressPercentage <= 100)
                    this.progressBarDownLoad.Value = (int)progressPercentage;
            });

            this.Invoke(method);
        }

        private void labUpdateApply_Click(object sender, EventArgs e)
        {
            InitiaNoPackbtn(true);

            if (isComboApply)
            {
                _attachementList.Clear();
                this.flowAttachment.Controls.Clear();
                this._historyAttenchmentIdList.Clear();

                _ComboattachementList.Clear();
                this.flowLayoutPanelComboFile.Controls.Clear();
                this._historyComboAttenchmentIdList.Clear();

                _orgCodeList.Clear();
                this.flowLayoutPanelCombo.Controls.Clear();

                ApplyDetailInfo record = new ApplyDetailInfo();
                record.CopyValue(this._applyInfoList[0], this._bulletinInfo);
                AttachmentFile attachmentInfoTemp;
                CtrlAttachmentDown ctrl;
                int i;
                CtrlAddCombo ctrladdcombo;


                if (this._applyInfoList[0].AttachmentFileList != null && this._applyInfoList[0].AttachmentFileList.Count > 0)
                {
                    foreach (AttachmentFile item in this._applyInfoList[0].AttachmentFileList)
                    {
                        attachmentInfoTemp = item;
                        ctrl = new CtrlAttachmentDown(attachmentInfoTemp, record, true);
                        ctrl.delAttachmentEvent += new EventHandler(ctrl_delAttachmentEvent);
                        this.flowAttachment.Controls.Add(ctrl);
                        this._historyAttenchmentIdList.Add(attachmentInfoTemp.FileId);
                    }
                }

                if (this._applyInfoList[0].comboFileList != null && this._applyInfoList[0].comboFileList.Count > 0)
                {
                    foreach (AttachmentFile item in this._applyInfoList[0].comboFileList)
                    {
                        attachmentInfoTemp = item;
                        ctrl = new CtrlAttachmentDown(attachmentInfoTemp, record, true);
                        ctrl.delAttachmentEvent += new EventHandler(ctrl_delComboAttachmentEvent);
                        this.flowLayoutPanelComboFile.Controls.Add(ctrl);
                        this._historyComboAttenchmentIdList.Add(attachmentInfoTemp.FileId);
                    }
                }

                if (this._applyInfoList[0].OrgBaseInfoList != null && this._applyInfoList[0].OrgBaseInfoList.Count > 0)
                {
                    for (i = 1; i < this._applyInfoList[0].OrgBaseInfoList.Count; i++)
                    {
                        ctrladdcombo = new CtrlAddCombo(record.OrgBaseInfoList[i]);
                        ctrladdcombo.EventClose += new CtrlAddCombo.delClosecombo(CtrlAddCombo_EventClose);
                        this.flowLayoutPanelCombo.Controls.Add(ctrladdcombo);
                        this._orgCodeList.Add(this._applyInfoList[0].OrgBaseInfoList[i].OrgCode);

                    }
                }
            }
            else
            {
                _attachementList.Clear();
                this.flowAttachment.Controls.Clear();
                this._historyAttenchmentIdList.Clear();

                ApplyDetailInfo record = new ApplyDetailInfo();
                record.CopyValue(this._applyInfoList[0], this._bulletinInfo);
                AttachmentFile attachmentInfoTemp;
                CtrlAttachmentDown ctrl;

                if (this._applyInfoList[0].AttachmentFileList != null && this._applyInfoList[0].AttachmentFileList.Count > 0)
                {
                    foreach (AttachmentFile item in this._applyInfoList[0].AttachmentFileList)
                    {
                        attachmentInfoTemp = item;
                        ctrl = new CtrlAttachmentDown(attachmentInfoTemp, record, true);
                        ctrl.delAttachmentEvent += new EventHandler(ctrl_delAttachmentEvent);
                        this.flowAttachment.Controls.Add(ctrl);
                        this._historyAttenchmentIdList.Add(attachmentInfoTemp.FileId);
                    }
                }
               
            }
            this.pnlProjectName.Focus();
        }

        private void InitiaNoPackbtn(bool isEnable)
        {
            if (isComboApply)
            {
                this.lblIDStar.Visible = isEnable;
                this.lblLinkStart.Visible = isEnable;
                this.lblLinkTelStar.Visible = isEnable;
                this.lblMailStar.Visible = isEnable;

                this.txtlink.Enabled = isEnable;
                this.txtID.Enabled = isEnable;
                this.txtAddress.Enabled = isEnable;
                this.txtMail.Enabled = isEnable;
                this.txtZipCode.Enabled = isEnable;
                this.txtTel.Enabled = isEnable;
                this.cbAcceptAgreement.Enabled = isEnable;
                this.panelEx3.Enabled = isEnable;
                this.txtCAApplyCode.Enabled = isEnable;
                this.cbAcceptAgreement.Checked = false;

                this.addCombo.Enabled = isEnable;
                this.panelEx7.Enabled = isEnable;
                this.radioBtnComboNo.Enabled = isEnable;
                this.radioBtnComboYes.Enabled = isEnable;

                this.txtCAApplyCode.Enabled = isEnable;
            }
            else
            {
                this.txtlink.Enabled = isEnable;
                this.txtID.Enabled = isEnable;
                this.txtAddress.Enabled = isEnable;
                this.txtMail.Enabled = isEnable;
                this.txtZipCode.Enabled = isEnable;
                this.txtTel.Enabled = isEnable;
                this.cbAcceptAgreement.Enabled = isEnable;
                this.panelEx3.Enabled = isEnable;

                this.radioBtnComboNo.Enabled = isEnable;
                this.radioBtnComboYes.Enabled = isEnable;

                this.txtCAApplyCode.Enabled = isEnable;
            }
        }

        private void olvApplyInfo_CellToolTipShowing(object sender, ObjectListViewEx.ToolTipShowingEventArgs e)
        {
            if (e.ColumnIndex == 5)
            {
                ApplyDetailInfo record = (ApplyDetailInfo)((OLVListItem)((ObjectListView)sender).Items[e.RowIndex]).RowObject;
                e.Text = record.AuditOpinion;
            }
        }

        private void FrmComboApply_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.pnlUpload.Visible)
            {
                if (FrmMessage.Show("正在提交报名数据？确认要继续关闭窗体，取消本次报名吗？", FrmMessageType.Warning) != DialogResult.Yes)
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

        //打开虚拟账户信息窗体
        private void lblShowVirtualAccount_Click(object sender, EventArgs e)
        {
            VirtualAccount.FrmVirtualAccountPayInfo FrmVirtualAccountPayInfo = new VirtualAccount.FrmVirtualAccountPayInfo();
            FrmVirtualAccountPayInfo.bulletinInfo = _bulletinInfo as Bulletin;
            FrmVirtualAccountPayInfo.userInfo = _userInfo;
            FrmVirtualAccountPayInfo.InitVirtualAccountPayInfo("Apply");
            FrmVirtualAccountPayInfo.ShowDialog();
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
