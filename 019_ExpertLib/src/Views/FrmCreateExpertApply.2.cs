/*
 * Collects an expert-extraction application from the form, validates it and sends it. The save and
 * submit buttons total the condition counts, run Isnull, set submitType to "00" or "01" and call
 * submitData. submitData assembles the project, apply, avoid-company and condition data into
 * _expertApplyTotalInfo and hands off to worker threads; isNotice picks the upload method. In the
 * upload shown here, the data is written, zipped and uploaded, and the completion event calls
 * expertApply with the same _fileRelationId and submitType. UI changes from worker threads go
 * through Invoke.
 */
using WELRITEC.BaseLibrary;
using Comm.Library.FileTransfer;
using ExpertLib.Controls.devGridView;
using ExpertLib.Model;
using Newtonsoft.Json;
using ExpertLibrary = WELRITEC.ExpertLibraryService.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ExpertLib.Controls;


namespace ExpertLib.Views
{
    public partial class FrmCreateExpertApply : Form
    {

        #region 提交方法
        /// <summary>
        /// Rebuilds all three payload objects from the controls on every call, so nothing from an
        /// earlier attempt is reused. It runs only after Isnull passed, which is why it reads
        /// combExpertTerminal.SelectedValue without a null check. The writing and upload run on a
        /// separate thread, so this returns at once.
        /// </summary>
        private void submitData()
        {
            historyAttachmentFileIds = "";
            // Joins the kept history attachment ids with commas: ids a, b and c give "a,b,c", and
            // a null or empty list gives an empty string.
            if (_historyAttenchmentIdList != null && _historyAttenchmentIdList.Count > 0)
            {
                historyAttachmentFileIds = _historyAttenchmentIdList[0];
                for (int i = 1; i < _historyAttenchmentIdList.Count; i++)
                {
                    historyAttachmentFileIds += ",";
                    historyAttachmentFileIds += _historyAttenchmentIdList[i];
                }
            }
            _bidProjectInfo = new ExpertLibrary.BidProjectInfo();
            _bidProjectInfo.NoticeName = txtNoticeName.Text;
            _bidProjectInfo.NoticeUrl = txtNoticeUrl.Text;
            _bidProjectInfo.ProjectComment = txtProjectComment.Text;
            _bidProjectInfo.TenderAgencyContacts = txtTenderAgencyContacts.Text;
            _bidProjectInfo.TenderAgencyContactsInformation = txtTenderAgencyContactsInformation.Text;
            _bidProjectInfo.TenderAgencyCreditCode = txtTenderAgencyCreditCode.Text;
            _bidProjectInfo.TenderAgencyName = txtTenderAgencyName.Text;
            _bidProjectInfo.TendererContacts = txtTendererContacts.Text;
            _bidProjectInfo.TendererContactsInformation = txtTendererContactsInformation.Text;
            _bidProjectInfo.TendererCreditCode = txtTendererCreditCode.Text;
            _bidProjectInfo.TendererName = txtTendererName.Text;
            _bidProjectInfo.TenderModeName = comboBoxTenderMode.Text;

            // Notice-based applications take the organisation type and tender mode from text
            // fields and record the notice id; the others use the combo boxes. Both branches
            // overwrite the TenderModeName set just above.
            if (isNotice)
            {
                _bidProjectInfo.TenderOrganizeType = txtTenderOrganizeType.Text;
                _bidProjectInfo.TenderProjectNoticeId = _NoticeId;
                _bidProjectInfo.TenderModeName = txtTenderMode.Text;
            }
            else
            {
                _bidProjectInfo.TenderOrganizeType = combTenderOrganizeType.Text;
                _bidProjectInfo.TenderModeName = comboBoxTenderMode.Text;
            }


            _bidProjectInfo.TenderProjectCode = txtTenderProjectCode.Text;
            _bidProjectInfo.TenderProjectName = txtProjectName.Text;


            _extractApplyInfo = new ExpertLibrary.ExtractApplyInfo();
            _extractApplyInfo.ContactsInformation = txtContactsInformation.Text;
            _extractApplyInfo.ApplyName = txtapplyName.Text;



            _extractApplyInfo.HistoryAttachmentFileId = historyAttachmentFileIds;
            _extractApplyInfo.ExpertResourceLibrary = comBoxExpertResourceLibrary.Text;
            _extractApplyInfo.ExtractApplyCode = txtextractApplyCode.Text;
            if (rbIsExpertBidding.Checked)
            { _extractApplyInfo.ExpertType = "01"; }
            else { _extractApplyInfo.ExpertType = "00"; }

            _extractApplyInfo.EvaluationBidStartTime = txtEvaluationBidStartTime2.Text;

            _extractApplyInfo.EvaluationBidEndTime = txtEvaluationBidEndTime2.Text;
            _extractApplyInfo.EvaluationBidExpertNum = txtEvaluationBidExpertNum.Text;
            // The address is the area text and the detail text joined by &: area A with detail B
            // becomes "A&B", and an empty detail still leaves the trailing &.
            _extractApplyInfo.EvaluationBidAddress = txtSelectArea.Text + "&" + txtSelectAreaDetails.Text;
            _extractApplyInfo.ApplyName = txtapplyName.Text;
            _extractApplyInfo.ContactsInformation = txtContactsInformation.Text;
            _extractApplyInfo.OwnerNum = txtOwnerNum.Text;
            _extractApplyInfo.ApplyTime = txtapplyTime2.Text;
            _extractApplyInfo.ApplySource = txtapplySource.Text;
            // SelectedValue is the chosen terminal's TerminalId; the placeholder from
            // getExpertTerminalData has an empty id and is rejected by Isnull before this runs.
            _extractApplyInfo.ExtractSource = combExpertTerminal.SelectedValue.ToString();
            _extractApplyInfo.ExtractName = combExpertTerminal.Text;


            _expertApplyTotalInfo = new ExpertApplyTotalInfo();


            _expertApplyTotalInfo.BidProjectInfo = _bidProjectInfo;
            _expertApplyTotalInfo.ExtractApplyInfo = _extractApplyInfo;
            _expertApplyTotalInfo.AvoidCompanySettingList = _AvoidCompanySettingList;

            _expertApplyTotalInfo.EextractConditionSettingList = _extractConditionSettingList;
            // Starts writeDataToxml on a new thread so the form stays responsive while the data is
            // written and uploaded.
            Thread thread = new System.Threading.Thread(new ThreadStart(writeDataToxml));
            thread.Start();
        }

        #endregion
        #region 保存
        /// <summary>
        /// The total of all condition counts is recomputed before validation, because Isnull
        /// compares it with the expert total minus the owner count. Example: conditions of 3 and 2
        /// give _TalNum 5. Save sends submitType "00", which FileUpload_FileTranOver later passes
        /// to expertApply.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            int TalNum = 0;
            foreach (ExpertLibrary.ExtractConditionSetting exc in _extractConditionSettingList)
            {
                // Convert.ToInt32 counts a null ExtractNum as 0; any other value must parse as an
                // integer or the call throws.
                TalNum += Convert.ToInt32(exc.ExtractNum);
            }
            _TalNum = TalNum;
            if (Isnull()) { return; }
            submitType = "00";
            submitData();
        }
        #region 提交
        /// <summary>
        /// Same steps as btnSave_Click, except that submitType is "01".
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            int TalNum = 0;
            foreach (ExpertLibrary.ExtractConditionSetting exc in _extractConditionSettingList)
            {
                TalNum += Convert.ToInt32(exc.ExtractNum);
            }
            _TalNum = TalNum;
            if (Isnull()) { return; }
            submitType = "01";
            submitData();
        }
        #endregion
        #endregion
        #region 开辟一个线程用来上传文件并保存数据
        /// <summary>
        /// Runs on a worker thread: writes the data file, zips the first file found in the temp
        /// folder, and uploads the zip. Nothing is uploaded if the temp folder does not exist.
        /// Exceptions are logged and shown, and the panel is hidden again.
        /// </summary>
        void StartNewThreadUploadFileMethord()
        {
            try
            {
                // The proof relation id is copied into the apply info before writing, so the
                // written data carries it.
                _expertApplyTotalInfo.ExtractApplyInfo.AttachmentFieldId = _ProveRelationId;
                XmlOperation.writeDataToxmlFile(_expertApplyTotalInfo, Xmlfilepath);
                string zipPath = AppDomain.CurrentDomain.BaseDirectory + @"temp\ExpertApplyTotalInfo\";
                string zipFileName = Path.Combine(zipPath, "ExpertApplyTotalInfo.zip");
                if (Directory.Exists(zipPath))
                {
                    if (File.Exists(zipFileName))
                    {
                        // A zip left from an earlier attempt is deleted first, so it cannot be
                        // picked up as the file to zip.
                        File.Delete(zipFileName);
                    }
                    List<string> filenames = new List<string>();
                    string[] files = Directory.GetFiles(zipPath);
                    // Only the first path from Directory.GetFiles is zipped; an empty folder makes
                    // files[0] throw, which lands in the catch below.
                    filenames.Add(files[0]);
                    Comm.Library.Zip.ZipFile zp = new Comm.Library.Zip.ZipFile();
                    zp.ZipFiles(filenames, zipFileName);
                    IUploadFile FileUpload = null;
                    _fileRelationId = "";

                    // A new relation id is made for each upload and kept in the field, because
                    // FileUpload_FileTranOver sends the same id to expertApply once the transfer
                    // ends.
                    _fileRelationId = Guid.NewGuid().ToString("N");
                    // The panel and bar are shown through Invoke because this method runs on a
                    // worker thread.
                    this.Invoke(new MethodInvoker(() =>
                    {
                        pnlUpload.Visible = true;
                        progressBarDownLoad.Visible = true;
                        progressBarDownLoad.Value = 0;
                    }));
                    FileUpload = FrmMainControl.FrmMainControlManager().UploadExpertLibraryFile(zipFileName, FrmMain._userInfo.LoginAccount,
                                                                            FrmMain._userInfo.AccessToken,
                                                                            FrmMain._userInfo.LoginAccountPassword,
                                                                            _fileRelationId);

                    // The handlers are attached before UploadFile starts the transfer, so no
                    // exception, completion or progress event is missed.
                    FileUpload.FileTransferException += FileUpload_FileTransferException;
                    FileUpload.FileTranOver += FileUpload_FileTranOver;
                    FileUpload.ProgressChanged += uploadFile_ProgressChanged;
                    FileUpload.UploadFile();
                }
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
                // Invoke throws on a disposed form or one without a handle, so the UI reset is
                // skipped once the form is gone.
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        FrmMessage.ShowModal(ex.Message);
                        this.Enabled = true;
                        labCancelUploadFile.Enabled = true;
                        progressBarDownLoad.Visible = false;
                        pnlUpload.Visible = false;
                    }));
                }
            }
        }





        /// <summary>
        /// Runs when the transfer fails. The message and UI reset go through Invoke, which waits
        /// for the delegate to finish; only then does abort, set through the ref parameter, tell
        /// the uploader to stop.
        /// </summary>
        void FileUpload_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                FrmMessage.ShowModal(exception.Message);
                this.Enabled = true;
                labCancelUploadFile.Enabled = true;
                progressBarDownLoad.Visible = false;
                pnlUpload.Visible = false;

            }));
            abort = true;
        }

        /// <summary>
        /// Runs after the zip has been transferred. expertApply registers the application with the
        /// same _fileRelationId and the submitType chosen by the button, and runs on the thread
        /// raising the event; only the UI work is marshalled. On success the form confirms, closes
        /// this form type and two related ones from the MDI menu list, and calls FrmMain.UdpNetMsg.
        /// On failure it shows an error and re-enables the form.
        /// </summary>
        void FileUpload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            try
            {
                string lInfoSubmit = "";
                if (FrmMainControl.FrmMainControlManager().expertApply(FrmMain._userInfo.LoginAccount, FrmMain._userInfo.AccessToken, FrmMain._userInfo.LoginAccountPassword, FrmMain._userInfo.OrgCode, _fileRelationId, submitType, applyType, ref lInfoSubmit))
                {
                    this.Invoke(new MethodInvoker(() =>
                    {

                        pnlUpload.Visible = false;
                        progressBarDownLoad.Visible = false;
                        this.Enabled = true;
                        labCancelUploadFile.Enabled = true;


                        FrmMessage.ShowModal("申请专家成功", 1000);





                        FormViewManager.CloseFormViewType(FrmMain._mdiMenus, typeof(FrmCreateExpertApply).Name);

                        FormViewManager.CloseFormViewType(FrmMain._mdiMenus, typeof(FrmFastApplyExpert).Name);


                        FormViewManager.CloseFormViewType(FrmMain._mdiMenus, typeof(FrmApplyQuickProccess).Name);
                        FrmMain.UdpNetMsg();
                    }));
                }
                else
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        FrmMessage.ShowModal("申请专家异常");
                        this.Enabled = true;
                        labCancelUploadFile.Enabled = true;
                        progressBarDownLoad.Visible = false;
                        pnlUpload.Visible = false;



                    }));
                }
            }
            catch (Exception ex)
            {
                // Errors from the submit call or the form closing are logged and shown, and the
                // form is enabled again while it is still open.
                Comm.Library.LogHelper.WriteLog(ex.Message, ex);
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        FrmMessage.ShowModal(ex.Message);
                        this.Enabled = true;
                        labCancelUploadFile.Enabled = true;
                        progressBarDownLoad.Visible = false;
                        pnlUpload.Visible = false;
                    }));
                }
            }

        }


        /// <summary>
        /// Sets the bar to progressPercentage rounded by Convert.ToInt32, which rounds to the
        /// nearest integer with halves going to even: 62.7 gives 63 and 50.5 gives 50.
        /// </summary>
        void uploadFile_ProgressChanged(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                progressBarDownLoad.Visible = true;
                progressBarDownLoad.Value = Convert.ToInt32(progressPercentage);
            }));
        }
        #endregion




        /// <summary>
        /// Writes nothing itself. It picks the upload method by isNotice and starts it on another
        /// thread, so the thread started by submitData ends right away.
        /// </summary>
        private void writeDataToxml()
        {
            if (isNotice)
            {
                Thread thread = new System.Threading.Thread(new ThreadStart(StartNewThreadUploadFileMethord));
                thread.Start();
            }
            else
            {
                Thread thread = new System.Threading.Thread(new ThreadStart(StartNewThreadUploadProveFileMethord));
                thread.Start();
            }
        }
        #region 加载评标设置抽取条件
        /// <summary>
        /// Opens the condition dialog for a new condition, passing the apply code and the current
        /// row count. Each condition the dialog raises through delExtractCEvent is appended to both
        /// the list view and _extractConditionSettingList. The dialog is disposed explicitly
        /// because a form shown with ShowDialog is not disposed when it closes.
        /// </summary>
        private void labAddExtractCondition_Click(object sender, EventArgs e)
        {
            FrmAddExtractCondition frmAddExtractCondition = new FrmAddExtractCondition(null, txtextractApplyCode.Text.Trim(),this.olvConditionSet.Items .Count );
            frmAddExtractCondition.delExtractCEvent += frmAddExtractCondition_delExtractCEvent;
            frmAddExtractCondition.ShowDialog();
            frmAddExtractCondition.Dispose();
        }

        /// <summary>
        /// The view and the list are changed together, because submitData sends the list while the
        /// view only displays it.
        /// </summary>
        private void frmAddExtractCondition_delExtractCEvent(ExpertLibrary.ExtractConditionSetting extractConditionSetting)
        {
            this.olvConditionSet.AddObject(extractConditionSetting);
            _extractConditionSettingList.Add(extractConditionSetting);
        }
        #endregion
        #region 抽取条件设置中选择删除修改
        /// <summary>
        /// UserData 1 on the clicked cell edits the selected condition and 2 deletes it; a null or
        /// any other value does nothing.
        /// </summary>
        private void olvConditionSet_CellClick(object sender, ObjectListViewEx.CellClickEventArgs e)
        {
            if (e.HitTest.UserData != null)
            {

                if (Convert.ToInt32(e.HitTest.UserData) == 1)
                {
                    ExpertLibrary.ExtractConditionSetting extractConditionSetting = this.olvConditionSet.SelectedItem.RowObject as ExpertLibrary.ExtractConditionSetting;
                    // Editing works by adding and removing. The dialog raises delExtractCEvent
                    // with the edited setting, which is appended at the end, and on OK the
                    // original row is removed. So an edited condition moves to the bottom of the
                    // list.
                    FrmAddExtractCondition frmAddExtractCondition = new FrmAddExtractCondition(extractConditionSetting, txtextractApplyCode.Text.Trim(),this.olvConditionSet.Items.Count);
                    frmAddExtractCondition.delExtractCEvent += frmAddExtractCondition_delExtractCEvent;
                    frmAddExtractCondition.ShowDialog();
                    if (frmAddExtractCondition.DialogResult == DialogResult.OK)
                    {
                        // The row still selected after the dialog closes is the one removed.
                        ExpertLibrary.ExtractConditionSetting extractConditionSetting2 = this.olvConditionSet.SelectedItem.RowObject as ExpertLibrary.ExtractConditionSetting;
                        _extractConditionSettingList.Remove(extractConditionSetting2);
                        this.olvConditionSet.Items.Remove(this.olvConditionSet.SelectedItem);
                    }
                    frmAddExtractCondition.Dispose();
                }
                else if (Convert.ToInt32(e.HitTest.UserData) == 2)
                {
                    if (MessageBox.Show("确认删除？", "此删除不可恢复", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        ExpertLibrary.ExtractConditionSetting extractConditionSetting = this.olvConditionSet.SelectedItem.RowObject as ExpertLibrary.ExtractConditionSetting;

                        this.olvConditionSet.Items.Remove(this.olvConditionSet.SelectedItem);
                        _extractConditionSettingList.Remove(extractConditionSetting);
                        // The total is recomputed after a delete; save and submit recompute it
                        // again before validating.
                        int TalNum = 0;
                        foreach (ExpertLibrary.ExtractConditionSetting exc in _extractConditionSettingList)
                        {
                            TalNum += Convert.ToInt32(exc.ExtractNum);
                        }
                        _TalNum = TalNum;
                    }
                }




            }
        }
        #endregion
        #region 加载回避单位
        /// <summary>
        /// Opens the avoid-company dialog; each setting it raises through delAvoidCEvent is added
        /// to the view and to _AvoidCompanySettingList, which submitData sends.
        /// </summary>
        private void btnAddAvoidCompany_Click(object sender, EventArgs e)
        {
            FrmAvoidCompany frmAvoidCompany = new FrmAvoidCompany();
            frmAvoidCompany.delAvoidCEvent += frmAvoidCompany_delAvoidCEvent;
            frmAvoidCompany.ShowDialog();
        }

        private void frmAvoidCompany_delAvoidCEvent(ExpertLibrary.AvoidCompanySetting avoidCompanySetting)
        {
            this.objectListView.AddObject(avoidCompanySetting);
            _AvoidCompanySettingList.Add(avoidCompanySetting);
        }
        #endregion
        #region 回避单位选择删除修改
        /// <summary>
        /// Only the delete action, UserData 2, is handled. Rows whose AvoidReason is one of the two
        /// fixed reasons checked below cannot be removed. Any other row is removed from both the
        /// view and the list after confirmation.
        /// </summary>
        private void objectListView_CellClick(object sender, ObjectListViewEx.CellClickEventArgs e)
        {
            if (e.HitTest.UserData != null)
            {

                if (Convert.ToInt32(e.HitTest.UserData) == 2)
                {

                    ExpertLibrary.AvoidCompanySetting avoidCompanySetting = this.objectListView.SelectedItem.RowObject as ExpertLibrary.AvoidCompanySetting;

                    if (avoidCompanySetting.AvoidReason == "招标人" || avoidCompanySetting.AvoidReason == "代理机构")
                    {
                        MessageBox.Show("此项不支持删除", "提示"); return;
                    }


                    if (MessageBox.Show("确认删除？", "此删除不可恢复", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        this.objectListView.Items.Remove(this.objectListView.SelectedItem);
                        _AvoidCompanySettingList.Remove(avoidCompanySetting);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Sets the editor localizer and the apply time, then starts separate threads for the
        /// terminal list, the apply code and the tips days. When _applyid is set, another thread
        /// loads the existing application. Each thread marshals its UI updates back with Invoke.
        /// The resource library combo is bound to the shared open list only when that list has
        /// items, and then its first entry is selected.
        /// </summary>
        private void FrmCreateExpertApply_Load(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.Controls.Localizer.Active = new ChEditLocalizer();
            txtapplyTime2.DateTime = DateTime.Now;

            if (!string.IsNullOrEmpty(_applyid))
            {
                Thread t = new Thread(getDataByApplyid);
                t.Start();
            }

            Thread thread = new Thread(getExpertTerminalData);
            thread.Start();

            if (FrmMain._ExpertLibLoctionOpenList != null && FrmMain._ExpertLibLoctionOpenList.Count > 0)
            {
                comBoxExpertResourceLibrary.DisplayMember = "Name";
                comBoxExpertResourceLibrary.ValueMember = "Id";
                comBoxExpertResourceLibrary.DataSource = FrmMain._ExpertLibLoctionOpenList;
            }
            comBoxExpertResourceLibrary.SelectedIndex = 0;

            Thread thread2 = new Thread(projectnNum);
            thread2.Start();

            Thread thread3 = new Thread(getExpertTipsDays);
            thread3.Start();
        }


        /// <summary>
        /// Asks the service for the organisation's terminals. On success it puts a placeholder with
        /// an empty TerminalId at the top and selects it, so the user must pick a real terminal for
        /// Isnull to pass. On failure the combo is left unbound.
        /// </summary>
        void getExpertTerminalData()
        {
            List<WELRITEC.ExpertLibrary.Model.ExpertTerminal> expertTerminalList = new List<WELRITEC.ExpertLibrary.Model.ExpertTerminal>();
            string errMsg = "";
            if (FrmMainControl.FrmMainControlManager().getExpertTerminalData(FrmMain._userInfo.LoginAccount, FrmMain._userInfo.AccessToken, FrmMain._userInfo.LoginAccountPassword, FrmMain._userInfo.OrgCode, ref expertTerminalList, ref  errMsg))
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    WELRITEC.ExpertLibrary.Model.ExpertTerminal expertTerminal = new WELRITEC.ExpertLibrary.Model.ExpertTerminal();
                    expertTerminal.TerminalName = "抽取终端";
                    expertTerminal.TerminalId = "";
                    expertTerminalList.Insert(0, expertTerminal);
                    combExpertTerminal.DataSource = expertTerminalList;
                    combExpertTerminal.DisplayMember = "TerminalName";
                    combExpertTerminal.ValueMember = "TerminalId";
                    combExpertTerminal.SelectedIndex = 0;
                }));


            }
        }
        /// <summary>
        /// Counts today's projects of type "03", from midnight to 23:59:59 (the next midnight minus
        /// one second), and uses pageTotal plus one as the sequence for a new apply code. Example:
        /// pageTotal "7" gives 8, so the code is ClientCode, today as yyyyMMdd, then "008". A
        /// non-numeric total gives "001". PadLeft only pads, so 1000 stays four digits. An
        /// application with _applyid set keeps its code.
        /// </summary>
        void projectnNum()
        {
            string errmsg = "";
            WELRITEC.ExpertLibrary.Model.ApplySituationProjectView applySituationProjectView = FrmMainControl.FrmMainControlManager().getProjectInfoListByType(FrmMain._userInfo.LoginAccount, FrmMain._userInfo.AccessToken, FrmMain._userInfo.LoginAccountPassword, FrmMain._userInfo.OrgCode, "03", "", DateTime.Now.Date.ToString("yyyy-MM-dd HH:mm:ss"), DateTime.Now.Date.AddDays(1).AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss"), "1", "10", ref errmsg);

            _projectNum = applySituationProjectView.pageTotal;

            this.Invoke(new MethodInvoker(() =>
            {
                if (_applyid == null || _applyid == "")
                {
                    int id = 0;
                    if (int.TryParse(_projectNum, out id))
                    {
                        id++;
                    }
                    else
                    {
                        id = 1;
                    }

                    _ExtractApplyCode = FrmMain._userInfo.ClientCode + System.DateTime.Now.ToString("yyyyMMdd") + id.ToString().PadLeft(3, '0');
                    txtextractApplyCode.Text = _ExtractApplyCode;
                }
            }));
        }

        #region 选择评标地点
        /// <summary>
        /// Shows the chosen area text and keeps its area code in Tag; a cancelled dialog leaves
        /// both unchanged. submitData sends only the text.
        /// </summary>
        private void labSelectArea_Click(object sender, EventArgs e)
        {
            ExpertLib.Views.controls.FrmSelectProjectArea frmSelectProjectArea = new controls.FrmSelectProjectArea("请选择评标地点");
            DialogResult result = frmSelectProjectArea.ShowDialog();
            if (result == DialogResult.OK)
            {
                txtSelectArea.Text = frmSelectProjectArea.ConfirmString;
                txtSelectArea.Tag = frmSelectProjectArea.ConfirmAreaCode;
            }
        }

        private void txtSelectArea_TextChanged(object sender, EventArgs e)
        {

        }
        #endregion
        #region Isnull
        /// <summary>
        /// Returns true to stop a save or submit, after showing a message and focusing the failing
        /// field; false means every check passed. Checks run in order and stop at the first
        /// failure. Project and tenderer fields are required only for non-notice applications.
        /// Last, the summed condition counts must not exceed total experts minus owners: with 7
        /// experts and 2 owners, 6 is rejected, 4 asks for confirmation and 5 passes.
        /// </summary>
        private bool Isnull()
        {
            if (!isNotice)
            {
                if (string.IsNullOrEmpty(txtTenderProjectCode.Text.Trim()))
                {
                    FrmMessage.ShowModal("提示\r\n招标项目编号不能为空");
                    ActiveControl = txtTenderProjectCode;
                    return true;
                }
                if (string.IsNullOrEmpty(txtProjectName.Text.Trim()))
                {
                    FrmMessage.ShowModal("提示\r\n招标项目名称不能为空");
                    ActiveControl = txtProjectName;
                    return true;
                }
                if (string.IsNullOrEmpty(txtNoticeName.Text.Trim()))
                {
                    FrmMessage.ShowModal("提示\r\n公告名称不能为空");
                    ActiveControl = txtNoticeName;
                    return true;
                }
                if (string.IsNullOrEmpty(txtTendererName.Text.Trim()))
                {
                    FrmMessage.ShowModal("提示\r\n招标人名称不能为空");
                    ActiveControl = txtTendererName;
                    return true;
                }
                if (string.IsNullOrEmpty(txtTendererCreditCode.Text.Trim()))
                {
                    FrmMessage.ShowModal("提示\r\n招标人统一社会信用代码不能为空");
                    ActiveControl = txtTendererCreditCode;
                    return true;
                }
                if (string.IsNullOrEmpty(txtTendererContacts.Text.Trim()))
                {
                    FrmMessage.ShowModal("提示\r\n招标人联系人不能为空");
                    ActiveControl = txtTendererContacts;
                    return true;
                }
                if (string.IsNullOrEmpty(txtTendererContactsInformation.Text.Trim()))
                {
                    FrmMessage.ShowModal("提示\r\n招标人联系方式不能为空");
                    ActiveControl = txtTendererContactsInformation;
                    return true;
                }
            }
            // Agency fields are required only for non-notice applications whose organisation type
            // is the entrusted form named here.
            if (combTenderOrganizeType.Text == "委托招标")
            {
                if (!isNotice)
                {
                    if (string.IsNullOrEmpty(txtTenderAgencyCreditCode.Text.Trim()))
                    {
                        FrmMessage.ShowModal("提示\r\n招标代理机构统一社会信用代码不能为空");
                        ActiveControl = txtTenderAgencyCreditCode;
                        return true;
                    }
                    if (string.IsNullOrEmpty(txtTenderAgencyName.Text.Trim()))
                    {
                        FrmMessage.ShowModal("提示\r\n招标代理机构名称不能为空");
                        ActiveControl = txtTenderAgencyName;
                        return true;
                    }
                    if (string.IsNullOrEmpty(txtTenderAgencyContacts.Text.Trim()))
                    {
                        FrmMessage.ShowModal("提示\r\n招标代理机构联系人不能为空");
                        ActiveControl = txtTenderAgencyContacts;
                        return true;
                    }
                    if (string.IsNullOrEmpty(txtTenderAgencyContactsInformation.Text.Trim()))
                    {
                        FrmMessage.ShowModal("提示\r\n招标代理机构联系方式不能为空");
                        ActiveControl = txtTenderAgencyContactsInformation;
                        return true;
                    }
                }
            }

            if (string.IsNullOrEmpty(txtOwnerNum.Text.Trim()))
            {
                FrmMessage.ShowModal("提示\r\n业主总人数不能为空");
                ActiveControl = txtOwnerNum;
                return true;
            }
            // The terminal needs both text and a value; the placeholder at the top has text but an
            // empty id, so leaving it selected fails here.
            if (string.IsNullOrEmpty(combExpertTerminal.Text.Trim()) || string.IsNullOrEmpty(Convert.ToString(combExpertTerminal.SelectedValue)))
            {
                FrmMessage.ShowModal("提示\r\n抽取终端不能为空");
                ActiveControl = combExpertTerminal;

                return true;
            }

            if (string.IsNullOrEmpty(txtEvaluationBidExpertNum.Text.Trim()))
            {
                FrmMessage.ShowModal("提示\r\n评标专家总人数不能为空");
                ActiveControl = txtEvaluationBidExpertNum;
                return true;
            }
            if (!isNotice)
            {
                // The proof requirement is counted through the controls in panelAddAttachment, so
                // removing an attachment's control makes this check fail again.
                if (panelAddAttachment.Controls.Count < 1)
                {
                    FrmMessage.ShowModal("提示\r\n请添加项目证明材料");
                    ActiveControl = panelAddAttachment;
                    return true;
                }
            }

            if (!isNotice)
            {

                if (string.IsNullOrEmpty(combTenderOrganizeType.Text.Trim()))
                {
                    FrmMessage.ShowModal("提示\r\n请选择招标组织形式");
                    ActiveControl = combTenderOrganizeType;
                    return true;
                }
            }

            if (string.IsNullOrEmpty(txtextractApplyCode.Text.Trim()))
            {
                FrmMessage.ShowModal("提示\r\n抽取申请编号不能为空");
                ActiveControl = txtextractApplyCode;
                return true;
            }
            if (string.IsNullOrEmpty(txtEvaluationBidStartTime2.Text))
            {
                FrmMessage.ShowModal("提示\r\n评标开始时间不能为空");
                ActiveControl = txtEvaluationBidStartTime2;
                return true;
            }
            if (string.IsNullOrEmpty(txtEvaluationBidEndTime2.Text))
            {
                FrmMessage.ShowModal("提示\r\n评标结束时间不能为空");
                ActiveControl = txtEvaluationBidEndTime2;
                return true;
            }
            // The end time must be strictly later than the start; equal times are rejected.
            if (txtEvaluationBidEndTime2.DateTime <= txtEvaluationBidStartTime2.DateTime)
            {
                FrmMessage.ShowModal("提示\r\n预计评标结束时间不能早于评标开始时间");
                ActiveControl = txtEvaluationBidEndTime2;
                return true;
            }


            if (string.IsNullOrEmpty(txtSelectArea.Text.Trim()))
            {
                FrmMessage.ShowModal("提示\r\n评标地点不能为空");
                ActiveControl = txtSelectArea;
                return true;
            }


            if (string.IsNullOrEmpty(comBoxExpertResourceLibrary.Text.Trim()))
            {
                FrmMessage.ShowModal("提示\r\n专家资源库不能为空");
                ActiveControl = comBoxExpertResourceLibrary;
                return true;
            }


            if (string.IsNullOrEmpty(txtEvaluationBidExpertNum.Text.Trim()))
            {
                FrmMessage.ShowModal("提示\r\n评标（评审）专家总人数不能为空");
                ActiveControl = txtEvaluationBidExpertNum;
                return true;
            }

            if (string.IsNullOrEmpty(txtapplyName.Text.Trim()))
            {

                FrmMessage.ShowModal("提示\r\n申请人不能为空");
                ActiveControl = txtapplyName;
                return true;
            }

            if (string.IsNullOrEmpty(txtContactsInformation.Text.Trim()))
            {

                FrmMessage.ShowModal("提示\r\n申请人联系方式不能为空");
                ActiveControl = txtContactsInformation;
                return true;
            }







            // Both counts are parsed as integers here; earlier checks ensure neither field is
            // empty, and the key filters below allow only digits and backspace when typing.
            if (_TalNum > (Convert.ToInt32(txtEvaluationBidExpertNum.Text) - Convert.ToInt32(txtOwnerNum.Text)))
            {
                FrmMessage.ShowModal("提示\r\n抽取条件各抽取人数之和，应不大于评标专家总人数减去业主人数。");
                ActiveControl = combExpertTerminal;
                return true;
            }
            if (_TalNum < (Convert.ToInt32(txtEvaluationBidExpertNum.Text) - Convert.ToInt32(txtOwnerNum.Text)))
            {
                if (FrmMessage.Show("提示\r\n各抽取条件申请抽取人数之和小于评标（评审）专家总人数-业主人数，是否继续提交，点击确定后继续提交",
                    FrmMessageType.ConfirmOkCancel) != DialogResult.OK)
                {
                    return true;
                }
            }

            return false;
        }
        #endregion

        /// <summary>
        /// Blocks every typed character except digits and backspace (character code 8), so the
        /// expert total stays numeric for Isnull's arithmetic.
        /// </summary>
        private void txtEvaluationBidExpertNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar))
            {
                int keyChar = Convert.ToInt32(e.KeyChar);
                if (keyChar != 8)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same digit-and-backspace filter, applied to the owner count.
        /// </summary>
        private void txtOwnerNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar))
            {
                int keyChar = Convert.ToInt32(e.KeyChar);
                if (keyChar != 8)
                {
                    e.Handled = true;
                }
            }
        }


        /// <summary>
        /// Lets the user pick one PDF as proof. The file must pass checkFileSize and have an
        /// extension. If a proof is already listed, the new one is refused rather than replacing
        /// it. The control's Tag holds the full path, so ctrl_delProveAttachmentEvent can remove
        /// the matching list entry.
        /// </summary>
        private void picProveAttachment_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog
            {
                Filter = "pdf文档|*.pdf*"
            };

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string fullName = openFileDialog.FileName;
                var fileInfo = new FileInfo(fullName);

                string strMessage;
                if (!checkFileSize(fileInfo, out strMessage))
                {
                    FrmMessage.ShowModal("提示\r\n" + strMessage);
                    return;
                }

                string exitenstion = fileInfo.Extension;
                if (string.IsNullOrEmpty(exitenstion))
                {
                    FrmMessage.ShowModal("提示\r\n不支持添加没有格式的文件！");
                    return;
                }

                string fileName = fileInfo.Name;




                if (_ProveAttachementList.Count < 1)
                {
                    var ctrl2 = new CtrlAttachmentUp(fileName);
                    ctrl2.Tag = fileInfo.FullName;
                    ctrl2.delAttachmentEvent += ctrl_delProveAttachmentEvent;

                    // This runs only when the list is empty, and it clears every control in the
                    // panel. That includes any history attachment shown there, whose id stays in
                    // _historyAttenchmentIdList.
                    panelAddAttachment.Controls.Clear();
                    _ProveAttachementList.Clear();
                    panelAddAttachment.Controls.Add(ctrl2);
                    _ProveAttachementList.Add(fileInfo.FullName);
                }
                else
                {
                    FrmMessage.Show("提示\r\n添加文件个数已达上限！");
                    return;
                }
            }
        }

        /// <summary>
        /// Allows files up to 10240 KB, comparing whole kilobytes from integer division. 10,485,760
        /// bytes is exactly 10240 KB and passes, as does anything below 10,486,784 bytes, the first
        /// size that reaches 10241. The message shows the limit as MaxSize / 1024, which is 10.
        /// </summary>
        public bool checkFileSize(FileInfo fileInfo, out string errmsg)
        {
            errmsg = "";
            int MaxSize = 1024 * 10;
            if (fileInfo.Length / 1024 > MaxSize)
            {
                errmsg = string.Format("证明文件大小不能超过{0}M", MaxSize / 1024);
                return false;
            }
            return true;
        }


        /// <summary>
        /// Removes a newly added proof: its path, taken from Tag, leaves _ProveAttachementList, and
        /// its control leaves the panel. This lets another file be added and makes Isnull ask for a
        /// proof again. Senders that are not CtrlAttachmentUp are ignored.
        /// </summary>
        void ctrl_delProveAttachmentEvent(object sender, EventArgs e)
        {
            Control ctrl = null;
            if (sender is CtrlAttachmentUp) { ctrl = sender as CtrlAttachmentUp; }
            if (ctrl != null)
            {
                if (ctrl.Tag is string)
                {
                    string delFilePath = ctrl.Tag as string;
                    if (_ProveAttachementList.Contains(delFilePath)) _ProveAttachementList.Remove(delFilePath);

                }
                panelAddAttachment.Controls.Remove(ctrl);
            }
        }


        /// <summary>
        /// Removes an attachment loaded with an existing application: its local path leaves
        /// _ProveAttachementList and its FileId leaves _historyAttenchmentIdList, so submitData no
        /// longer sends that id. Only CtrlAttachmentDown senders are handled, and the control is
        /// removed even when its Tag is not an AttachmentFile.
        /// </summary>
        void ctrl_delAttachmentEvent(object sender, EventArgs e)
        {
            Control ctrl = null;
            if (sender is CtrlAttachmentDown) { ctrl = sender as CtrlAttachmentDown; }
            if (ctrl != null)
            {
                if (ctrl.Tag is WELRITEC.ExpertLibrary.Model.AttachmentFile)
                {
                    WELRITEC.ExpertLibrary.Model.AttachmentFile ReplyFile = ctrl.Tag as WELRITEC.ExpertLibrary.Model.AttachmentFile;
                    string delFilePath = ReplyFile.FullFileName;
                    if (_ProveAttachementList.Contains(delFilePath)) _ProveAttachementList.Remove(delFilePath);
                    if (_historyAttenchmentIdList.Contains(ReplyFile.FileId))
                    {
                        _historyAttenchmentIdList.Remove(ReplyFile.FileId);
                    }
                }
                panelAddAttachment.Controls.Remove(ctrl);
            }
        }


    }
}
