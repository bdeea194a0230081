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
                try
                {
                    if (System.IO.File.Exists(tempFileFullName))
                    {
                        System.IO.File.Delete(tempFileFullName);
                    }

                    ZipFile zipFile = new ZipFile();
                    zipFile.ZipFiles(_ComboattachementList, tempFileFullName);

                    uploadFile = null;
                    uploadFile = this._frmMainControl.UploadcomboApplyAttachmentFile(
                        tempFileFullName, this._userInfo.LoginAccount,
                            this._userInfo.AccessToken, this._userInfo.LoginAccountPassword,
                                this._signUpRelationId, this._bulletinInfo.TenderNo, this._bulletinInfo.TenderNoNumber);

                    uploadFile.FileTransferException += new FileTransferException(ComboFileUpload_FileTransferException);
                    uploadFile.FileTranOver += new FileTranOver(ComboFileUpload_FileTranOver);
                    uploadFile.ProgressChanged += new Comm.Library.FileTransfer.ProgressChangedEventHandler(CombouploadFile_ProgressChanged);
                    uploadFile.UploadFile();
                }
                catch (Exception ex)
                {
                    bool abort = false;
                    ComboFileUpload_FileTransferException(this, ex, ref abort);
                }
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
                this.Invoke(new MethodInvoker(delegate()
                {
                    FrmMessage.ShowModal("提交报名信息失败，请重试");
                }));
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
                DisposeControls(this.flowAttachment);
                this._historyAttenchmentIdList.Clear();

                _ComboattachementList.Clear();
                DisposeControls(this.flowLayoutPanelComboFile);
                this._historyComboAttenchmentIdList.Clear();

                _orgCodeList.Clear();
                DisposeControls(this.flowLayoutPanelCombo);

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
                DisposeControls(this.flowAttachment);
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
            FrmVirtualAccountPayInfo.Dispose();
        }


        private Button btCancelApply;
        private string _ApplyAttachmented = "";

        /// <summary>
        /// 窗体布局：项目信息、标段、联系人、附件、联合体、报名记录与底部的报名须知、CA 与按钮
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.panelApplyInfo = new Panel(); this.pnlBottom = new Panel(); this.pnlAttachment = new Panel();
            this.pnlMain = new Panel(); this.pnlPackInfo = new Panel(); this.pnlPrjApplyStutas = new Panel();
            this.pnlUpload = new Panel(); this.panel4 = new Panel(); this.panel2 = new Panel();
            this.panelEx2 = new PanelEx(); this.pnlApplyInfoTop = new PanelEx(); this.pnlProjectName = new PanelEx();
            this.panelEx3 = new PanelEx(); this.panel1 = new PanelEx(); this.panelEx4 = new PanelEx();
            this.panelApplyDetail = new PanelEx(); this.pnlAction = new PanelEx(); this.panelEx5 = new PanelEx();
            this.panelEx6 = new PanelEx(); this.panelEx7 = new PanelEx();
            this.pnlSignUpSummary = new PanelRound(); this.pnlCACheck = new PanelRound();
            this.pnlPackList = new FlowLayoutPanel(); this.flowAttachment = new FlowLayoutPanel();
            this.flowLayoutPanelCombo = new FlowLayoutPanel(); this.flowLayoutPanelComboFile = new FlowLayoutPanel();
            this.lblName = new Label(); this.label8 = new Label(); this.lblIDHint = new Label(); this.lblMailHint = new Label();
            this.lblIDCard = new Label(); this.lblMail = new Label(); this.lblIDStar = new Label(); this.lblLinkTelStar = new Label();
            this.lblLinkTelHint = new Label(); this.lblLinkHint = new Label(); this.lbltel = new Label(); this.lblLinkman = new Label();
            this.lblMailStar = new Label(); this.lblLinkStart = new Label(); this.lblApplyTime = new Label(); this.label14 = new Label();
            this.lblPrjcode = new Label(); this.label11 = new Label(); this.lblPackInfo = new Label(); this.label17 = new Label();
            this.label18 = new Label(); this.lblAttachment = new Label(); this.lblPackCount = new Label(); this.lblApplyStatus = new Label();
            this.label2 = new Label(); this.labAnnotation = new Label(); this.lblZipCode = new Label(); this.label4 = new Label();
            this.label15 = new Label(); this.label16 = new Label(); this.lblAuditOption = new Label(); this.lblAcceptAgreement = new Label();
            this.lblNeedCAHint = new Label(); this.lblNoCAHint = new Label(); this.lblApplyCA = new Label(); this.lblCAApplying = new Label();
            this.lblShowVirtualAccount = new Label(); this.lblPackCurrent = new Label(); this.label5 = new Label(); this.labComboFile = new Label();
            this.txtAddress = new TextBoxEx(); this.txtID = new TextBoxEx(); this.txtZipCode = new TextBoxEx(); this.txtMail = new TextBoxEx();
            this.txtTel = new TextBoxEx(); this.txtlink = new TextBoxEx(); this.txtCAApplyCode = new TextBoxEx();
            this.btnCancel = new Button(); this.btnApply = new Button(); this.btnClose = new Button(); this.addCombo = new Button();
            this.btCancelApply = new Button(); this.labUpdateApply = new Button(); this.lblShowApplyInfo = new Button();
            this.cbSelectAll = new CheckBox(); this.cbAcceptAgreement = new CheckBox();
            this.radioBtnComboYes = new RadioButton(); this.radioBtnComboNo = new RadioButton();
            this.picAttachment = new PictureBox(); this.picComboAttachment = new PictureBox(); this.pbLoading = new PictureBox();
            this.progressBarDownLoad = new ProgressBar();
            this.olvApplyInfo = new FastObjectListView();
            this.olvNumber = new OLVColumn(); this.olvLinker = new OLVColumn(); this.olvPackName = new OLVColumn();
            this.olvAuditOpinion = new OLVColumn(); this.olvOperate = new OLVColumn(); this.olvApplyStatus = new OLVColumn();
            this.olvApplyTime = new OLVColumn();
            this.cmsAuditOption = new ContextMenuStrip(this.components);
            this.cmsAuditOptinItem = new ToolStripMenuItem();
            this.toolTip1 = new ToolTip(this.components);
            this.SuspendLayout();

            // 项目名称、编号、报名截止时间；报名状态与操作在其右侧
            Place(this.pnlProjectName, 0, 0, 900, 70, null);
            this.pnlProjectName.Dock = DockStyle.Top;
            Place(this.lblName, 20, 8, 520, 24, "", this.pnlProjectName);
            Place(this.label11, 20, 40, 80, 20, "项目编号：", this.pnlProjectName);
            Place(this.lblPrjcode, 100, 40, 180, 20, "", this.pnlProjectName);
            Place(this.label14, 290, 40, 100, 20, "报名截止时间：", this.pnlProjectName);
            Place(this.lblApplyTime, 390, 40, 160, 20, "", this.pnlProjectName);
            Place(this.pnlPrjApplyStutas, 550, 4, 340, 28, null, this.pnlProjectName);
            this.pnlPrjApplyStutas.Visible = false;
            Place(this.label2, 0, 4, 80, 20, "报名状态：", this.pnlPrjApplyStutas);
            Place(this.lblApplyStatus, 80, 4, 90, 20, "", this.pnlPrjApplyStutas);
            Place(this.lblAuditOption, 170, 4, 170, 20, "", this.pnlPrjApplyStutas);
            this.lblAuditOption.Visible = false;
            Place(this.labUpdateApply, 560, 36, 90, 26, "修改报名", this.pnlProjectName);
            this.labUpdateApply.Visible = false;
            Place(this.lblShowApplyInfo, 660, 36, 110, 26, "查看报名情况", this.pnlProjectName);
            this.lblShowApplyInfo.Visible = false;
            Place(this.lblShowVirtualAccount, 780, 40, 100, 20, "查看虚拟账户", this.pnlProjectName);
            this.lblShowVirtualAccount.Visible = false;
            // 标段（包）
            Place(this.panel4, 0, 0, 900, 200, null);
            this.panel4.Dock = DockStyle.Top;
            Place(this.lblPackInfo, 20, 5, 120, 20, "标段信息", this.panel4);
            Place(this.cbSelectAll, 150, 3, 70, 22, "全选", this.panel4);
            Place(this.lblPackCount, 230, 5, 200, 20, "", this.panel4);
            Place(this.lblPackCurrent, 440, 5, 300, 20, "", this.panel4);
            this.lblPackCurrent.Visible = false;
            Place(this.pnlPackInfo, 0, 30, 900, 170, null, this.panel4);
            this.pnlPackInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            this.pnlPackList.Dock = DockStyle.Fill;
            this.pnlPackList.AutoScroll = true;
            this.pnlPackInfo.Controls.Add(this.pnlPackList);
            // 联系人信息
            Place(this.panelApplyInfo, 0, 0, 900, 130, null);
            this.panelApplyInfo.Dock = DockStyle.Top;
            Place(this.pnlApplyInfoTop, 0, 0, 900, 130, null, this.panelApplyInfo);
            Place(this.lblLinkStart, 10, 10, 10, 20, "*", this.pnlApplyInfoTop);
            Place(this.lblLinkman, 20, 10, 80, 20, "联系人：", this.pnlApplyInfoTop);
            Place(this.txtlink, 100, 8, 180, 24, "", this.pnlApplyInfoTop);
            Place(this.lblLinkHint, 100, 34, 180, 16, "", this.pnlApplyInfoTop);
            Place(this.lblLinkTelStar, 300, 10, 10, 20, "*", this.pnlApplyInfoTop);
            Place(this.lbltel, 310, 10, 80, 20, "手机号码：", this.pnlApplyInfoTop);
            Place(this.txtTel, 390, 8, 180, 24, "", this.pnlApplyInfoTop);
            Place(this.lblLinkTelHint, 390, 34, 180, 16, "", this.pnlApplyInfoTop);
            Place(this.lblMailStar, 590, 10, 10, 20, "*", this.pnlApplyInfoTop);
            Place(this.lblMail, 600, 10, 80, 20, "电子邮箱：", this.pnlApplyInfoTop);
            Place(this.txtMail, 680, 8, 190, 24, "", this.pnlApplyInfoTop);
            Place(this.lblMailHint, 680, 34, 190, 16, "", this.pnlApplyInfoTop);
            Place(this.lblIDStar, 10, 56, 10, 20, "*", this.pnlApplyInfoTop);
            Place(this.lblIDCard, 20, 56, 80, 20, "身份证号：", this.pnlApplyInfoTop);
            Place(this.txtID, 100, 54, 180, 24, "", this.pnlApplyInfoTop);
            Place(this.lblIDHint, 100, 80, 180, 16, "", this.pnlApplyInfoTop);
            Place(this.label8, 310, 56, 80, 20, "联系地址：", this.pnlApplyInfoTop);
            Place(this.txtAddress, 390, 54, 180, 24, "", this.pnlApplyInfoTop);
            Place(this.lblZipCode, 600, 56, 80, 20, "邮政编码：", this.pnlApplyInfoTop);
            Place(this.txtZipCode, 680, 54, 190, 24, "", this.pnlApplyInfoTop);
            // 报名附件
            Place(this.panelEx3, 0, 0, 900, 80, null);
            this.panelEx3.Dock = DockStyle.Top;
            Place(this.pnlAttachment, 0, 0, 900, 80, null, this.panelEx3);
            Place(this.lblAttachment, 20, 8, 80, 20, "报名附件：", this.pnlAttachment);
            Place(this.picAttachment, 100, 6, 24, 24, null, this.pnlAttachment);
            Place(this.label17, 130, 8, 300, 20, "", this.pnlAttachment);
            Place(this.label18, 440, 8, 300, 20, "", this.pnlAttachment);
            Place(this.flowAttachment, 20, 34, 860, 44, null, this.pnlAttachment);
            // 联合体
            Place(this.panel2, 0, 0, 900, 150, null);
            this.panel2.Dock = DockStyle.Top;
            Place(this.panelEx5, 0, 0, 900, 30, null, this.panel2);
            Place(this.label5, 20, 6, 120, 20, "是否联合体报名：", this.panelEx5);
            Place(this.radioBtnComboYes, 150, 4, 50, 22, "是", this.panelEx5);
            Place(this.radioBtnComboNo, 210, 4, 50, 22, "否", this.panelEx5);
            Place(this.panelEx6, 0, 30, 900, 60, null, this.panel2);
            Place(this.addCombo, 20, 4, 110, 26, "添加联合体成员", this.panelEx6);
            Place(this.flowLayoutPanelCombo, 140, 0, 740, 60, null, this.panelEx6);
            Place(this.panelEx7, 0, 90, 900, 60, null, this.panel2);
            Place(this.labComboFile, 20, 6, 90, 20, "联合体协议：", this.panelEx7);
            Place(this.picComboAttachment, 110, 4, 24, 24, null, this.panelEx7);
            Place(this.flowLayoutPanelComboFile, 140, 0, 740, 60, null, this.panelEx7);
            // 报名记录
            Place(this.panelApplyDetail, 0, 0, 900, 120, null);
            this.panelApplyDetail.Dock = DockStyle.Top;
            this.olvApplyInfo.Dock = DockStyle.Fill;
            this.olvApplyInfo.FullRowSelect = true;
            this.olvApplyInfo.View = View.Details;
            this.olvNumber.Text = "序号"; this.olvLinker.Text = "联系人"; this.olvAuditOpinion.Text = "审核意见";
            this.olvOperate.Text = "操作"; this.olvApplyStatus.Text = "报名状态"; this.olvApplyTime.Text = "报名时间";
            this.olvNumber.AspectName = "Xh"; this.olvLinker.AspectName = "Linker"; this.olvPackName.AspectName = "PackName";
            this.olvAuditOpinion.AspectName = "AuditOpinion"; this.olvApplyTime.AspectName = "ApplyTime";
            this.olvApplyInfo.AllColumns.AddRange(new OLVColumn[] { this.olvNumber, this.olvPackName, this.olvLinker, this.olvApplyTime, this.olvApplyStatus, this.olvAuditOpinion, this.olvOperate });
            this.olvApplyInfo.Columns.AddRange(new ColumnHeader[] { this.olvNumber, this.olvPackName, this.olvLinker, this.olvApplyTime, this.olvApplyStatus, this.olvAuditOpinion, this.olvOperate });
            this.panelApplyDetail.Controls.Add(this.olvApplyInfo);
            // 上传进度
            Place(this.pnlUpload, 179, 300, 500, 60, null);
            this.pnlUpload.Visible = false;
            Place(this.label4, 10, 6, 300, 20, "正在上传报名附件...", this.pnlUpload);
            Place(this.progressBarDownLoad, 10, 30, 380, 20, null, this.pnlUpload);
            Place(this.btCancelApply, 400, 26, 80, 26, "取消", this.pnlUpload);
            this.btCancelApply.Enabled = false;
            // 内容区：自上而下依次排列
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.AutoScroll = true;
            this.pnlMain.Controls.AddRange(new Control[] { this.panelApplyDetail, this.panel2, this.panelEx3, this.panelApplyInfo, this.panel4, this.pnlProjectName });
            // 底部：报名说明、CA、注释与按钮
            Place(this.pnlBottom, 0, 0, 900, 250, null);
            this.pnlBottom.Dock = DockStyle.Bottom;
            Place(this.pnlSignUpSummary, 0, 0, 900, 70, null, this.pnlBottom);
            this.pnlSignUpSummary.Dock = DockStyle.Top;
            Place(this.label15, 20, 6, 80, 20, "报名说明：", this.pnlSignUpSummary);
            Place(this.label16, 100, 6, 780, 60, "", this.pnlSignUpSummary);
            Place(this.pnlCACheck, 0, 0, 900, 60, null, this.pnlBottom);
            this.pnlCACheck.Dock = DockStyle.Top;
            this.pnlCACheck.BringToFront();
            Place(this.lblNeedCAHint, 20, 6, 400, 20, "本项目须使用 CA 报名", this.pnlCACheck);
            Place(this.lblNoCAHint, 20, 32, 120, 20, "没有 CA？", this.pnlCACheck);
            Place(this.lblApplyCA, 140, 32, 80, 20, "申请 CA", this.pnlCACheck);
            Place(this.lblCAApplying, 230, 32, 80, 20, "CA 申请中", this.pnlCACheck);
            this.lblCAApplying.Visible = false;
            Place(this.txtCAApplyCode, 420, 4, 200, 24, this.defaultWord, this.pnlCACheck);
            Place(this.panelEx4, 0, 0, 900, 30, null, this.pnlBottom);
            this.panelEx4.Dock = DockStyle.Top;
            this.panelEx4.BringToFront();
            Place(this.labAnnotation, 20, 6, 600, 20, "", this.panelEx4);
            this.labAnnotation.AutoSize = true;
            Place(this.pnlAction, 0, 0, 900, 90, null, this.pnlBottom);
            this.pnlAction.Dock = DockStyle.Fill;
            this.pnlAction.BringToFront();
            Place(this.cbAcceptAgreement, 300, 6, 20, 22, null, this.pnlAction);
            Place(this.lblAcceptAgreement, 320, 8, 200, 20, "我已阅读并同意报名须知", this.pnlAction);
            Place(this.btnApply, 300, 40, 110, 32, "提交报名", this.pnlAction);
            Place(this.btnCancel, 430, 40, 110, 32, "取消", this.pnlAction);
            Place(this.btnClose, 365, 40, 110, 32, "关闭", this.pnlAction);
            this.btnClose.Visible = false;
            Place(this.pbLoading, 560, 44, 24, 24, null, this.pnlAction);
            this.pbLoading.Visible = false;
            this.panelEx2.Dock = DockStyle.Fill;
            this.panelEx2.Controls.AddRange(new Control[] { this.pnlMain, this.pnlBottom });
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Controls.Add(this.panelEx2);
            this.panelEx1.Controls.Add(this.panel1);
            this.panelEx1.Size = new System.Drawing.Size(900, 828);
            this.panelEx1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.cmsAuditOptinItem.Text = "复制审核意见";
            this.cmsAuditOption.Items.Add(this.cmsAuditOptinItem);
            this.lblAuditOption.ContextMenuStrip = this.cmsAuditOption;

            this.radioBtnComboNo.CheckedChanged += new EventHandler(this.radioBtnComboNo_CheckedChanged);
            this.radioBtnComboYes.CheckedChanged += new EventHandler(this.radioBtnComboYes_CheckedChanged);
            this.addCombo.Click += new EventHandler(this.addCombo_Click);
            this.picComboAttachment.Click += new EventHandler(this.picComboAttachment_Click);
            this.labUpdateApply.Click += new EventHandler(this.labUpdateApply_Click);
            this.lblShowApplyInfo.Click += new EventHandler(this.lblShowApplyInfo_Click);
            this.lblShowVirtualAccount.Click += new EventHandler(this.lblShowVirtualAccount_Click);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnClose.Click += new EventHandler(this.btnCancel_Click);
            this.btnApply.Click += new EventHandler(this.btnApply_Click);
            this.txtlink.TextChanged += new EventHandler(this.txtlink_TextChanged);
            this.txtlink.Leave += new EventHandler(this.txtlink_Leave);
            this.txtTel.Leave += new EventHandler(this.txtTel_Leave);
            this.txtMail.Leave += new EventHandler(this.txtMail_Leave);
            this.txtID.Leave += new EventHandler(this.txtID_Leave);
            this.txtlink.KeyDown += new KeyEventHandler(this.txtlink_KeyDown);
            this.txtTel.KeyDown += new KeyEventHandler(this.txtTel_KeyDown);
            this.txtMail.KeyDown += new KeyEventHandler(this.txtMail_KeyDown);
            this.txtID.KeyDown += new KeyEventHandler(this.txtID_KeyDown);
            this.txtAddress.KeyDown += new KeyEventHandler(this.txtAddress_KeyDown);
            this.txtZipCode.KeyDown += new KeyEventHandler(this.txtZipCode_KeyDown);
            this.cbSelectAll.CheckedChanged += new EventHandler(this.cbSelectAll_CheckedChanged);
            this.lblApplyStatus.MouseEnter += new EventHandler(this.lblApplyStatus_MouseEnter);
            this.lblAttachment.Click += new EventHandler(this.lblAttachment_Click);
            this.picAttachment.Click += new EventHandler(this.lblAttachment_Click);
            this.olvApplyInfo.SelectedIndexChanged += new EventHandler(this.olvApplyInfo_SelectedIndexChanged);
            this.olvApplyInfo.CellOver += new EventHandler<CellOverEventArgs>(this.olvApplyInfo_CellOver);
            this.olvApplyInfo.CellClick += new EventHandler<CellClickEventArgs>(this.olvApplyInfo_CellClick);
            this.olvApplyInfo.CellToolTipShowing += new EventHandler<ToolTipShowingEventArgs>(this.olvApplyInfo_CellToolTipShowing);
            this.lblAcceptAgreement.Click += new EventHandler(this.lblAcceptAgreement_Click);
            this.cbAcceptAgreement.CheckedChanged += new EventHandler(this.cbAcceptAgreement_CheckedChanged);
            this.lblAuditOption.MouseEnter += new EventHandler(this.lblAuditOption_MouseEnter);
            this.lblAuditOption.MouseLeave += new EventHandler(this.lblAuditOption_MouseLeave);
            this.lblAuditOption.Click += new EventHandler(this.lblAuditOption_Click);
            this.txtCAApplyCode.Leave += new EventHandler(this.txtCAApplyCode_Leave);
            this.txtCAApplyCode.MouseDown += new MouseEventHandler(this.txtCAApplyCode_MouseDown);
            this.txtCAApplyCode.TextChanged += new EventHandler(this.txtCAApplyCode_TextChanged);
            this.lblApplyCA.Click += new EventHandler(this.lblApplyCA_Click);
            this.Load += new EventHandler(this.FrmApply_Load);
            this.FormClosing += new FormClosingEventHandler(this.FrmComboApply_FormClosing);

            this.ClientSize = new System.Drawing.Size(902, 860);
            this.Controls.Add(this.pnlUpload);
            this.pnlUpload.BringToFront();
            this.Name = "FrmVALDABEXApply";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "报名";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 设置控件位置、大小与文字，并放入父容器
        /// </summary>
        private static void Place(Control c, int x, int y, int w, int h, string text, Control parent = null)
        {
            c.Location = new System.Drawing.Point(x, y);
            c.Size = new System.Drawing.Size(w, h);
            if (text != null) c.Text = text;
            if (parent != null) parent.Controls.Add(c);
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
