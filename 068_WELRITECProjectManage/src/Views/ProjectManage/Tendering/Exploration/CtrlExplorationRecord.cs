/*
 * Shows one site-exploration notice loaded by its id, lets the user edit the exploration content
 * and start and end times, manage attachments, and submit. RefreshData fetches the notice on a
 * worker thread. It then moves to the UI thread to fill the fields, rebuild the package items
 * (which also collects stage ids), load the supplier list for those stage ids, and download
 * existing attachments into a local temp folder. Files added through the upload label are copied
 * into that folder; when a notice id exists they are also uploaded and tied to a server file id,
 * otherwise they stay on disk only. Saving checks the time range, builds a DTO from the editable
 * fields on the UI thread, and posts it from a worker thread while a loading image shows.
 */
using WELRITEC.ProjectManage.BusinessLogic.FileHelper;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManage.UserControls;
using WELRITEC.ProjectManageService.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Exploration
{
    /// <summary>
    /// 递交踏勘记录
    /// </summary>
    public class CtrlExplorationRecord : UserControl
    {
        public CtrlExplorationRecord(string noticeId)
        {
            // Must run first, because the list view, panels and pickers used below and in
            // RefreshData are created here.
            InitializeComponent();
            _noticeId = noticeId;
            // Columns are added once, here. RefreshData only calls SetObjects later, so refreshing
            // again does not duplicate columns.
            InitialiSupplierExplorationInfoContainer();
            btnSave.BackColor = Constants.Const_Color_Blue;
        }

        #region 私有属性
        /// <summary>
        /// A null or empty id puts the control in local-only mode: RefreshData loads nothing, and
        /// uploads are kept on disk instead of being sent.
        /// </summary>
        private string _noticeId;
        /// <summary>
        /// Replaced by the notice's package list when the notice loads; RefreshPackItems walks it
        /// to build the package display.
        /// </summary>
        private List<UnmarkedExplorationPackageListVo> makedPackageList = new List<UnmarkedExplorationPackageListVo>();
        /// <summary>
        /// Filled by RefreshPackItems with one stage id per package, in display order, and joined
        /// by GetSupplierExplorationInfo.
        /// </summary>
        private List<string> StageIdList = new List<string>();
        /// <summary>
        /// Both downloaded and uploaded files land in this folder, and IsInAttachmentFolder treats
        /// it as the allowed root.
        /// </summary>
        string _attachmentPath = Path.Combine(BaseLibrary.Application.GetApplicationResTempPath(), "Exploration\\Attachments");
        /// <summary>
        /// Holds only files added through lblUploadAttachment_Click on this instance. Attachments
        /// loaded from the server are not in it, so the duplicate-name check does not see them.
        /// </summary>
        List<Attachments> _attachmentList = new List<Attachments>();
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region 数据展示
        /// <summary>
        /// 初始化界面数据
        /// </summary>
        public void RefreshData()
        {
            if (!string.IsNullOrEmpty(_noticeId))
            {
                string lInfo = string.Empty;
                // The fetch runs off the UI thread. Every control update goes through Invoke
                // inside InitializeExplorationNoticeInfoDisplay.
                new Thread(() =>
                {
                    BidtExplorationTenderExplorationNoticeVo tenderExplorationNoticeInfo = FrmMainControl.Manager.GetTenderExplorationById(_noticeId, ref lInfo);
                    if (tenderExplorationNoticeInfo == null)
                    {
                        FrmMessage.Show("查询踏勘信息异常，" + lInfo);
                    }
                    else
                    {
                        InitializeExplorationNoticeInfoDisplay(tenderExplorationNoticeInfo);
                    }
                })
                { IsBackground = true }.Start();
            }
            // Runs at once rather than after the fetch, so the value panels are sized even when no
            // notice id is set.
            CtrlExplorationRule_SizeChanged(null, null);
        }
        /// <summary>
        /// 初始化踏勘单位信息界面
        /// </summary>
        private void InitialiSupplierExplorationInfoContainer()
        {
            olvSupplierList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("踏勘单位名称", "SupplierName", true, 100, HorizontalAlignment.Left, headerFormatStyle));
            olvSupplierList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("联系人", "Linker", false, 200, HorizontalAlignment.Center, headerFormatStyle));
            olvSupplierList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("联系电话", "LinkerTel", false, 150, HorizontalAlignment.Center, headerFormatStyle));
            olvSupplierList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("是否参加", "IsAttendDesc", false, 80, HorizontalAlignment.Center, headerFormatStyle));
            olvSupplierList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("是否签到", "IsSignDesc", false, 80, HorizontalAlignment.Center, headerFormatStyle));
            FrmMainControl.Manager.SetOlvStyle(olvSupplierList, 27, 27);
        }
        /// <summary>
        /// 初始化踏勘单位信息列表
        /// </summary>
        private void GetSupplierExplorationInfo()
        {
            string lInfo = string.Empty;
            // For example, stage ids "s1" and "s2" become "s1,s2"; with no packages the string is
            // empty.
            string stageIds = string.Join(",", StageIdList.ToArray());
            List<SupplierExplorationInfo> supplierExplorationInfoList = FrmMainControl.Manager.GetSupplierExplorationInfo(_noticeId, stageIds, ref lInfo);
            // This method is called from inside the Invoke block of
            // InitializeExplorationNoticeInfoDisplay, so it already runs on the UI thread and this
            // Invoke executes at once.
            this.Invoke(new MethodInvoker(() =>
            {
                if (supplierExplorationInfoList == null)
                {
                    FrmMessage.Show("查询投标人踏勘信息列表异常，" + lInfo);
                }
                else
                {
                    olvSupplierList.SetObjects(supplierExplorationInfoList);
                    // Leaves room for two extra rows beyond the data. With 3 suppliers, a row
                    // height of 27 and a header cap of 40, the height is (3 + 2) * 27 + 40 = 175.
                    pnlSupplierListContainer.Height = (supplierExplorationInfoList.Count + 2) * olvSupplierList.RowHeight + olvSupplierList.HeaderMaximumHeight;
                }
            }));
        }
        /// <summary>
        /// 展示踏勘通知信息
        /// </summary>
        /// <param name="tenderExplorationNoticeInfo"></param>
        private void InitializeExplorationNoticeInfoDisplay(BidtExplorationTenderExplorationNoticeVo tenderExplorationNoticeInfo)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                try
                {
                    txtNoticeName.Text = tenderExplorationNoticeInfo.NoticeName;
                    txtExplorationSceneEndTime.Text = tenderExplorationNoticeInfo.ExplorationSceneEndTime;
                    txtGatherTime.Text = tenderExplorationNoticeInfo.GatherTime;
                    txtGatherAddr.Text = tenderExplorationNoticeInfo.GatherAddr;
                    txtMeetTime.Text = tenderExplorationNoticeInfo.MeetTime;
                    txtMeetAddr.Text = tenderExplorationNoticeInfo.MeetAddr;
                    rtxNoticeContent.Text = tenderExplorationNoticeInfo.NoticeContent;
                    txtExplorationNum.Text = tenderExplorationNoticeInfo.ExplorationNum.ToString();
                    // An empty value leaves the picker unchanged. A non-empty value is parsed by
                    // Convert.ToDateTime using the current culture.
                    if (!string.IsNullOrEmpty(tenderExplorationNoticeInfo.ExplorationStartTime))
                        dtExplorationStartTime.Value = Convert.ToDateTime(tenderExplorationNoticeInfo.ExplorationStartTime);
                    if (!string.IsNullOrEmpty(tenderExplorationNoticeInfo.ExplorationEndTime))
                        dtExplorationEndTime.Value = Convert.ToDateTime(tenderExplorationNoticeInfo.ExplorationEndTime);
                    rtxExplorationContent.Text = tenderExplorationNoticeInfo.ExplorationContent;
                    makedPackageList = tenderExplorationNoticeInfo.TenderExplorationExpandList;
                    // Must come before GetSupplierExplorationInfo, because that call reads the
                    // StageIdList this one rebuilds.
                    RefreshPackItems();
                    GetSupplierExplorationInfo();
                    string lInfo = string.Empty;
                    // The same file-type key is passed to DownLoadFile, Upload and DelFile, so all
                    // four calls refer to one attachment category of this notice.
                    List<Attachments> attachmentList = FrmMainControl.Manager.GetFileDetail(tenderExplorationNoticeInfo.Id, "tender_exploration_notice_file_base", ref lInfo);
                    if (attachmentList != null && attachmentList.Count > 0)
                    {
                        foreach (Attachments attachment in attachmentList)
                        {
                            // Builds the local name from Title and Extend: Title "plan" with
                            // Extend "pdf" gives "plan.pdf".
                            string fileName = string.Format("{0}.{1}", attachment.Title, attachment.Extend);
                            string localFilePath = Path.Combine(_attachmentPath, fileName);
                            // An entry whose combined path resolves outside the attachment folder,
                            // for example a title containing "..\", is skipped without
                            // downloading.
                            if (!IsInAttachmentFolder(localFilePath))
                            {
                                continue;
                            }
                            WebHelper.DownLoadFile(attachment.FileId, "tender_exploration_notice_file_base", localFilePath);
                            CtrlAttachmentUp attachmentUp = new CtrlAttachmentUp(localFilePath);
                            attachmentUp.FileId = attachment.FileId;
                            // Server-backed entries are removed through DelFile using this FileId.
                            attachmentUp.delAttachmentEvent += RemoveAttachmentEvent;
                            pnlAttachmentsContainer.Controls.Add(attachmentUp);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }));
        }
        /// <summary>
        /// 判断文件路径是否位于附件目录内
        /// </summary>
        private bool IsInAttachmentFolder(string filePath)
        {
            // The trailing separator is added so that a sibling folder such as
            // "...\Attachments2\x" does not count as lying inside "...\Attachments". Case is
            // ignored, matching Windows paths.
            string baseFull = Path.GetFullPath(_attachmentPath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(filePath);
            return full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }
        /// <summary>
        /// 刷新标段（包）展示
        /// </summary>
        private void RefreshPackItems()
        {
            // Clearing both collections keeps the panel items and StageIdList in step when this
            // runs again.
            pnlPackContainer.Controls.Clear();
            StageIdList.Clear();
            foreach (UnmarkedExplorationPackageListVo package in makedPackageList)
            {
                // PackNo "01" with PackName "Road" is shown as "[01]Road".
                string text = "[" + package.PackNo + "]" + package.PackName;
                CtrlPackItem packageItem = new CtrlPackItem(text, 15);
                packageItem.IsShowDeleteButton = false;
                pnlPackContainer.Controls.Add(packageItem);
                StageIdList.Add(package.StageId);
            }
        }
        /// <summary>
        /// 界面控件
        /// </summary>
        /// <returns></returns>
        private IEnumerable<Control> GetControls()
        {
            // These are the eight value panels whose width follows the control; the 150-pixel
            // label panels keep a fixed width.
            yield return pnlExplorationNum;
            yield return pnlExplorationSceneEndTime;
            yield return pnlGatherTime;
            yield return pnlGatherAddress;
            yield return pnlMeetTime;
            yield return pnlMeetAddress;
            yield return pnlExplorationStartTime;
            yield return pnlExplorationEndTime;
        }
        #endregion

        #region 访问事件
        /// <summary>
        /// 上传附件事件
        /// </summary>
        private void lblUploadAttachment_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string localFilePath = openFileDialog.FileName;
                    FileInfo fileInfo = new FileInfo(localFilePath);
                    // Zero-byte files are rejected before anything is copied.
                    if (fileInfo.Length == 0)
                    {
                        FrmMessage.Show("该文件内容为空，请重新上传");
                        return;
                    }
                    if(!Directory.Exists(_attachmentPath))
                    {
                        Directory.CreateDirectory(_attachmentPath);
                    }
                    // Only the file name is kept. Picking a same-named file from another folder
                    // overwrites the earlier copy, because Copy is called with overwrite set to
                    // true.
                    string destFilePath = Path.Combine(_attachmentPath, Path.GetFileName(fileInfo.FullName));
                    File.Copy(fileInfo.FullName, destFilePath, true);
                    if (File.Exists(destFilePath))
                    {
                        // Compares the exact, case-sensitive "Title.Extend" of earlier uploads
                        // with the picked file's name. The copy has already been made by this
                        // point.
                        foreach (Attachments att in _attachmentList)
                        {
                            var attTitle = string.Format("{0}.{1}", att.Title, att.Extend);
                            if (attTitle == fileInfo.Name.ToString())
                            {
                                FrmMessage.Show("已存在相同名称的附件，取消上传");
                                return;
                            }
                        }
                        Attachments attachments = new Attachments();
                        attachments.Title = Path.GetFileNameWithoutExtension(fileInfo.FullName);
                        attachments.Extend = Path.GetExtension(fileInfo.FullName);
                        // Strips the leading dot, so ".docx" becomes "docx". A file with no
                        // extension gives an empty string, Substring(1, -1) throws, and the catch
                        // below reports it.
                        attachments.Extend = attachments.Extend.Substring(1, attachments.Extend.Length - 1);
                        attachments.Path = destFilePath;
                        _attachmentList.Add(attachments);
                        CtrlAttachmentUp attachmentUp = new CtrlAttachmentUp(destFilePath);
                        pnlAttachmentsContainer.Controls.Add(attachmentUp);
                        // With no notice id there is nothing to tie an upload to. The copied path
                        // is kept in Tag so that removing the entry deletes the local file.
                        if (string.IsNullOrEmpty(_noticeId))
                        {
                            attachmentUp.Tag = destFilePath;
                            attachmentUp.delAttachmentEvent += RemoveLocalAttachmentEvent;
                        }
                        else
                        {
                            // Upload runs synchronously on the UI thread; if it fails, FileId is
                            // an empty string.
                            attachmentUp.FileId = Upload(destFilePath);
                            attachmentUp.delAttachmentEvent += RemoveAttachmentEvent;
                        }
                    }
                    else
                    {
                        FrmMessage.Show("上传失败，请检查文件是否被占用中");
                    }
                }
            }
            catch (Exception ex)
            {
                FrmMessage.Show("上传附件异常，" + ex.Message);
                Comm.Library.LogHelper.WriteLog("上传附件异常，", ex);
            }
        }
        /// <summary>
        /// 通用上传文件
        /// </summary>
        /// <param name="fileName"></param>
        private string Upload(string fileName)
        {
            // The target is the configured attachment base URL plus "/upLoadFile". The form fields
            // fileType and bizId tie the file to this notice under the same key used for download
            // and delete.
            string targetUrl = BaseLibrary.SettingConfig.SystemConfigManager().GetAttachmentUrl() + "/upLoadFile";
            Dictionary<string, string> pairs = new Dictionary<string, string>();
            pairs.Add("fileType", "tender_exploration_notice_file_base");
            pairs.Add("bizId", _noticeId);
            string rtn = WebHelper.UploadFile(targetUrl, fileName, pairs, Constants.MembershipApp.LoginAccount.AccessToken);
            if (string.IsNullOrEmpty(rtn))
            {
                FrmMessage.Show("上传附件失败");
                return string.Empty;
            }
            // The reply's data.fileId is the id that removing the attachment deletes by.
            return WELRITEC.JsonHelper.JsonResultPack.GetInstance(rtn).GetDataKeyValue("fileId");
        }
        /// <summary>
        /// 提交按钮单击事件
        /// </summary>
        private void btnSave_Click_Event(object sender, MouseEventArgs e)
        {
            // Only the start and end times are validated before saving.
            if (IsValid())
            {
                Save();
            }
        }
        /// <summary>
        /// 返回按钮单击事件
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            // Disposing removes this control from its parent without saving anything.
            this.Dispose();
        }
        /// <summary>
        /// 界面大小变化事件
        /// </summary>
        private void CtrlExplorationRule_SizeChanged(object sender, EventArgs e)
        {
            // Splits the width left after the two 150-pixel label columns into two halves, using
            // integer division. With the designer sizes, (828 - 150 * 2) / 2 = 264.
            var colWidth = (pnlBody.Width - (pnlNoticeTitle.Width * 2)) / 2;
            foreach (var ctrl in GetControls())
            {
                ctrl.Width = colWidth;
            }
        }
        /// <summary>
        /// 删除附件
        /// </summary>
        private void RemoveAttachmentEvent(object sender, EventArgs e)
        {
            string lInfo = "";
            CtrlAttachmentUp attachmentsUp = sender as CtrlAttachmentUp;
            // Deletes the file by its server id under the same type key. The entry is then removed
            // from the panel whether or not DelFile succeeded.
            bool delFlag = FrmMainControl.Manager.DelFile(attachmentsUp.FileId, "tender_exploration_notice_file_base", ref lInfo);
            if (!delFlag)
            {
                FrmMessage.Show("删除附件失败");
            }
            pnlAttachmentsContainer.Controls.Remove(attachmentsUp);
        }

        /// <summary>
        /// The local-only counterpart: it removes the entry and deletes the copy whose path was
        /// stored in Tag during the upload.
        /// </summary>
        private void RemoveLocalAttachmentEvent(object sender, EventArgs e)
        {
            try
            {
                CtrlAttachmentUp attachmentsUp = sender as CtrlAttachmentUp;
                pnlAttachmentsContainer.Controls.Remove(attachmentsUp);
                string localFileName = attachmentsUp.Tag as string;
                File.Delete(localFileName);
            }
            catch (Exception ex)
            {
                FrmMessage.Show("附件删除异常，" + ex.Message);
            }
        }
        #endregion

        #region 保存
        /// <summary>
        /// 初始化保存数据
        /// </summary>
        /// <returns></returns>
        private SaveExplorationInfoDto InitializeSaveExplorationInfoDto()
        {
            SaveExplorationInfoDto saveExplorationDto = new SaveExplorationInfoDto();
            try
            {
                // The DTO carries only the id, the exploration content, the two times and an empty
                // signing list.
                saveExplorationDto.Id = _noticeId;
                saveExplorationDto.ExplorationContent = rtxExplorationContent.Text;
                // The full picker value, seconds included, is sent in "yyyy-MM-dd HH:mm:ss" form.
                saveExplorationDto.ExplorationStartTime = dtExplorationStartTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
                saveExplorationDto.ExplorationEndTime = dtExplorationEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
                saveExplorationDto.SignSupplierIdList = new List<string>();
                return saveExplorationDto;
            }
            catch (Exception)
            {
                return saveExplorationDto;
            }
        }
        /// <summary>
        /// 数据验证
        /// </summary>
        /// <returns></returns>
        private bool IsValid()
        {
            //---踏勘结束时间必须晚于开始时间
            if (!IsDateValid(dtExplorationStartTime.Value, dtExplorationEndTime.Value))
            {
                FrmMessage.Show("踏勘结束时间应晚于踏勘开始时间");
                dtExplorationEndTime.Focus();
                return false;
            }
            return true;
        }
        /// <summary>
        /// 保存
        /// </summary>
        private void Save()
        {
            try
            {
                // The DTO is built here, on the UI thread, before the worker starts, because
                // building it reads controls.
                SaveExplorationInfoDto saveExplorationDto = InitializeSaveExplorationInfoDto();
                string lInfo = string.Empty;
                // The loading image stays visible until the worker finishes. It is hidden through
                // Invoke because the worker thread cannot touch controls directly.
                picLoading.Visible = true;
                new Thread(() =>
                {
                    if (!FrmMainControl.Manager.SaveExplorationInfo(saveExplorationDto, ref lInfo))
                    {
                        FrmMessage.Show("保存失败，" + lInfo);
                    }
                    else
                    {
                        FrmMessage.Show("保存成功");
                    }
                    this.Invoke(new MethodInvoker(() =>
                    {
                        picLoading.Visible = false;
                    }));
                })
                { IsBackground = true }.Start();


            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// 验证日期是否有效
        /// </summary>
        /// <param name="dateFrm"></param>
        /// <param name="dateEnd"></param>
        /// <returns></returns>
        private bool IsDateValid(DateTime dateFrm, DateTime dateEnd)
        {
            try
            {
                DateTime dFrom = Convert.ToDateTime(dateFrm);
                DateTime dEnd = Convert.ToDateTime(dateEnd);
                // Equal times give 0 and fail; an end one minute later gives 1 and passes.
                // Fractions count, so an end 30 seconds later gives 0.5 and passes.
                double subM = dEnd.Subtract(dFrom).TotalMinutes;
                if (subM <= 0)
                {
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }

        }
        #endregion

        #region 组件设计器生成的代码
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components such as the container passed to
            // btnSave.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Top-docked rows in pnlBody stack in reverse of the order they are added. panelEx1, added
        /// last, therefore sits at the top, and pnlSupplierListContainer sits near the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlExplorationRecord));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle9 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle10 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle11 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle12 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle13 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle14 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle15 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle16 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle17 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle18 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle19 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle20 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle21 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle22 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle23 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle24 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle25 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle26 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle27 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle28 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle29 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle30 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle31 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle32 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle33 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle34 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle35 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle36 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle37 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle38 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle39 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlBody = new Comm.Controls.VCL.PanelEx();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.pnlSupplierListContainer = new Comm.Controls.VCL.PanelEx();
            this.olvSupplierList = new ObjectListViewEx.ObjectListView();
            this.headerFormatStyle = new ObjectListViewEx.HeaderFormatStyle();
            this.panelEx22 = new Comm.Controls.VCL.PanelEx();
            this.label12 = new System.Windows.Forms.Label();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.pnlAttachmentsContainer = new System.Windows.Forms.FlowLayoutPanel();
            this.lblUploadAttachment = new System.Windows.Forms.Label();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.label3 = new System.Windows.Forms.Label();
            this.panelEx26 = new Comm.Controls.VCL.PanelEx();
            this.panelEx28 = new Comm.Controls.VCL.PanelEx();
            this.rtxExplorationContent = new System.Windows.Forms.RichTextBox();
            this.panelEx29 = new Comm.Controls.VCL.PanelEx();
            this.label14 = new System.Windows.Forms.Label();
            this.panelEx5 = new Comm.Controls.VCL.PanelEx();
            this.pnlExplorationEndTime = new Comm.Controls.VCL.PanelEx();
            this.dtExplorationEndTime = new System.Windows.Forms.DateTimePicker();
            this.panelEx20 = new Comm.Controls.VCL.PanelEx();
            this.label7 = new System.Windows.Forms.Label();
            this.pnlExplorationStartTime = new Comm.Controls.VCL.PanelEx();
            this.dtExplorationStartTime = new System.Windows.Forms.DateTimePicker();
            this.panelEx25 = new Comm.Controls.VCL.PanelEx();
            this.label11 = new System.Windows.Forms.Label();
            this.panelEx17 = new Comm.Controls.VCL.PanelEx();
            this.panelEx18 = new Comm.Controls.VCL.PanelEx();
            this.rtxNoticeContent = new System.Windows.Forms.RichTextBox();
            this.panelEx19 = new Comm.Controls.VCL.PanelEx();
            this.label10 = new System.Windows.Forms.Label();
            this.pnlObtainTimeContainer = new Comm.Controls.VCL.PanelEx();
            this.pnlMeetAddress = new Comm.Controls.VCL.PanelEx();
            this.txtMeetAddr = new System.Windows.Forms.TextBox();
            this.panelEx27 = new Comm.Controls.VCL.PanelEx();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlMeetTime = new Comm.Controls.VCL.PanelEx();
            this.txtMeetTime = new System.Windows.Forms.TextBox();
            this.panelEx16 = new Comm.Controls.VCL.PanelEx();
            this.label8 = new System.Windows.Forms.Label();
            this.pnlEndTimeContainer = new Comm.Controls.VCL.PanelEx();
            this.pnlGatherAddress = new Comm.Controls.VCL.PanelEx();
            this.txtGatherAddr = new System.Windows.Forms.TextBox();
            this.panelEx21 = new Comm.Controls.VCL.PanelEx();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlGatherTime = new Comm.Controls.VCL.PanelEx();
            this.txtGatherTime = new System.Windows.Forms.TextBox();
            this.panelEx13 = new Comm.Controls.VCL.PanelEx();
            this.label6 = new System.Windows.Forms.Label();
            this.panelEx6 = new Comm.Controls.VCL.PanelEx();
            this.pnlExplorationSceneEndTime = new Comm.Controls.VCL.PanelEx();
            this.txtExplorationSceneEndTime = new System.Windows.Forms.TextBox();
            this.panelEx14 = new Comm.Controls.VCL.PanelEx();
            this.label13 = new System.Windows.Forms.Label();
            this.pnlExplorationNum = new Comm.Controls.VCL.PanelEx();
            this.txtExplorationNum = new System.Windows.Forms.TextBox();
            this.panelEx24 = new Comm.Controls.VCL.PanelEx();
            this.label15 = new System.Windows.Forms.Label();
            this.panelEx7 = new Comm.Controls.VCL.PanelEx();
            this.panelEx11 = new Comm.Controls.VCL.PanelEx();
            this.pnlPackContainer = new System.Windows.Forms.FlowLayoutPanel();
            this.panelEx8 = new Comm.Controls.VCL.PanelEx();
            this.label1 = new System.Windows.Forms.Label();
            this.panelEx10 = new Comm.Controls.VCL.PanelEx();
            this.txtNoticeName = new System.Windows.Forms.TextBox();
            this.pnlNoticeTitle = new Comm.Controls.VCL.PanelEx();
            this.label9 = new System.Windows.Forms.Label();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlTail = new Comm.Controls.VCL.PanelEx();
            this.btnBack = new WELRITEC.ProjectManage.UserControls.CtrlRoundLabel();
            this.btnSave = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.pnlBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.pnlSupplierListContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvSupplierList)).BeginInit();
            this.panelEx22.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.panelEx26.SuspendLayout();
            this.panelEx28.SuspendLayout();
            this.panelEx29.SuspendLayout();
            this.panelEx5.SuspendLayout();
            this.pnlExplorationEndTime.SuspendLayout();
            this.panelEx20.SuspendLayout();
            this.pnlExplorationStartTime.SuspendLayout();
            this.panelEx25.SuspendLayout();
            this.panelEx17.SuspendLayout();
            this.panelEx18.SuspendLayout();
            this.panelEx19.SuspendLayout();
            this.pnlObtainTimeContainer.SuspendLayout();
            this.pnlMeetAddress.SuspendLayout();
            this.panelEx27.SuspendLayout();
            this.pnlMeetTime.SuspendLayout();
            this.panelEx16.SuspendLayout();
            this.pnlEndTimeContainer.SuspendLayout();
            this.pnlGatherAddress.SuspendLayout();
            this.panelEx21.SuspendLayout();
            this.pnlGatherTime.SuspendLayout();
            this.panelEx13.SuspendLayout();
            this.panelEx6.SuspendLayout();
            this.pnlExplorationSceneEndTime.SuspendLayout();
            this.panelEx14.SuspendLayout();
            this.pnlExplorationNum.SuspendLayout();
            this.panelEx24.SuspendLayout();
            this.panelEx7.SuspendLayout();
            this.panelEx11.SuspendLayout();
            this.panelEx8.SuspendLayout();
            this.panelEx10.SuspendLayout();
            this.pnlNoticeTitle.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.pnlTail.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBody
            // 
            this.pnlBody.AllowDrop = true;
            this.pnlBody.AutoScroll = true;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            this.pnlBody.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlBody.Controls.Add(this.picLoading);
            this.pnlBody.Controls.Add(this.pnlSupplierListContainer);
            this.pnlBody.Controls.Add(this.panelEx22);
            this.pnlBody.Controls.Add(this.panelEx2);
            this.pnlBody.Controls.Add(this.panelEx26);
            this.pnlBody.Controls.Add(this.panelEx5);
            this.pnlBody.Controls.Add(this.panelEx17);
            this.pnlBody.Controls.Add(this.pnlObtainTimeContainer);
            this.pnlBody.Controls.Add(this.pnlEndTimeContainer);
            this.pnlBody.Controls.Add(this.panelEx6);
            this.pnlBody.Controls.Add(this.panelEx7);
            this.pnlBody.Controls.Add(this.panelEx10);
            this.pnlBody.Controls.Add(this.panelEx1);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 0);
            this.pnlBody.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Padding = new System.Windows.Forms.Padding(1);
            this.pnlBody.Size = new System.Drawing.Size(828, 467);
            this.pnlBody.TabIndex = 61;
            // 
            // picLoading
            // 
            this.picLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoading.BackColor = System.Drawing.Color.Transparent;
            this.picLoading.Image = ((System.Drawing.Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new System.Drawing.Point(380, 717);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(32, 32);
            this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picLoading.TabIndex = 146;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // pnlSupplierListContainer
            // 
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            this.pnlSupplierListContainer.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlSupplierListContainer.Controls.Add(this.olvSupplierList);
            this.pnlSupplierListContainer.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSupplierListContainer.Location = new System.Drawing.Point(1, 557);
            this.pnlSupplierListContainer.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSupplierListContainer.Name = "pnlSupplierListContainer";
            this.pnlSupplierListContainer.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.pnlSupplierListContainer.Size = new System.Drawing.Size(809, 109);
            this.pnlSupplierListContainer.TabIndex = 64;
            // 
            // olvSupplierList
            // 
            this.olvSupplierList.AllowSelectNullItem = false;
            this.olvSupplierList.AlternateRowBackColor = System.Drawing.Color.FromArgb(240, 243, 248);
            this.olvSupplierList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvSupplierList.CellEditUseWholeCell = false;
            this.olvSupplierList.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvSupplierList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvSupplierList.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvSupplierList.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.olvSupplierList.FullRowSelect = true;
            this.olvSupplierList.GridLineStyle.HasLeftLine = false;
            this.olvSupplierList.GridLineStyle.HasRightLine = false;
            this.olvSupplierList.GridLineStyle.HasTopLine = false;
            this.olvSupplierList.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.olvSupplierList.HeaderFormatStyle = this.headerFormatStyle;
            this.olvSupplierList.HeaderMaximumHeight = 40;
            this.olvSupplierList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvSupplierList.HeaderWordWrap = true;
            this.olvSupplierList.HideSelection = false;
            this.olvSupplierList.Location = new System.Drawing.Point(0, 1);
            this.olvSupplierList.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.olvSupplierList.MultiSelect = false;
            this.olvSupplierList.Name = "olvSupplierList";
            this.olvSupplierList.RowHeight = 27;
            this.olvSupplierList.Scrollable = false;
            this.olvSupplierList.SelectColumnsOnRightClick = false;
            this.olvSupplierList.SelectColumnsOnRightClickBehaviour = ObjectListViewEx.ObjectListView.ColumnSelectBehaviour.None;
            this.olvSupplierList.SelectedBackColor = System.Drawing.Color.PeachPuff;
            this.olvSupplierList.SelectedForeColor = System.Drawing.Color.FromArgb(93, 128, 201);
            this.olvSupplierList.ShowGroups = false;
            this.olvSupplierList.ShowSortIndicators = false;
            this.olvSupplierList.Size = new System.Drawing.Size(809, 107);
            this.olvSupplierList.TabIndex = 145;
            this.olvSupplierList.TabStop = false;
            this.olvSupplierList.UseAlternatingBackColors = true;
            this.olvSupplierList.UseCompatibleStateImageBehavior = false;
            this.olvSupplierList.UseHotItem = true;
            this.olvSupplierList.View = System.Windows.Forms.View.Details;
            // 
            // headerFormatStyle
            // 
            headerStateStyle1.BackColor = System.Drawing.Color.FromArgb(93, 128, 201);
            headerStateStyle1.ForeColor = System.Drawing.Color.White;
            this.headerFormatStyle.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = System.Drawing.Color.FromArgb(93, 128, 201);
            headerStateStyle2.ForeColor = System.Drawing.Color.White;
            headerStateStyle2.FrameColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.headerFormatStyle.Normal = headerStateStyle2;
            this.headerFormatStyle.Pressed = headerStateStyle3;
            // 
            // panelEx22
            // 
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.panelEx22.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx22.Controls.Add(this.label12);
            this.panelEx22.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx22.Location = new System.Drawing.Point(1, 519);
            this.panelEx22.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx22.Name = "panelEx22";
            this.panelEx22.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.panelEx22.Size = new System.Drawing.Size(809, 38);
            this.panelEx22.TabIndex = 65;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label12.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label12.Location = new System.Drawing.Point(21, 10);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(80, 17);
            this.label12.TabIndex = 63;
            this.label12.Text = "踏勘单位信息";
            // 
            // panelEx2
            // 
            tBorderRenderStyle4.LineColor = System.Drawing.Color.Gainsboro;
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx2.Controls.Add(this.panelEx3);
            this.panelEx2.Controls.Add(this.panelEx4);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(1, 459);
            this.panelEx2.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx2.Size = new System.Drawing.Size(809, 60);
            this.panelEx2.TabIndex = 61;
            // 
            // panelEx3
            // 
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx3.Controls.Add(this.pnlAttachmentsContainer);
            this.panelEx3.Controls.Add(this.lblUploadAttachment);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx3.Location = new System.Drawing.Point(150, 0);
            this.panelEx3.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx3.Size = new System.Drawing.Size(659, 59);
            this.panelEx3.TabIndex = 53;
            this.panelEx3.Tag = "col2";
            // 
            // pnlAttachmentsContainer
            // 
            this.pnlAttachmentsContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlAttachmentsContainer.Location = new System.Drawing.Point(45, 2);
            this.pnlAttachmentsContainer.Name = "pnlAttachmentsContainer";
            this.pnlAttachmentsContainer.Size = new System.Drawing.Size(603, 55);
            this.pnlAttachmentsContainer.TabIndex = 54;
            // 
            // lblUploadAttachment
            // 
            this.lblUploadAttachment.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblUploadAttachment.AutoSize = true;
            this.lblUploadAttachment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUploadAttachment.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblUploadAttachment.ForeColor = System.Drawing.Color.FromArgb(66, 117, 171);
            this.lblUploadAttachment.Location = new System.Drawing.Point(8, 20);
            this.lblUploadAttachment.Name = "lblUploadAttachment";
            this.lblUploadAttachment.Size = new System.Drawing.Size(32, 17);
            this.lblUploadAttachment.TabIndex = 9;
            this.lblUploadAttachment.Text = "上传";
            this.lblUploadAttachment.Click += new System.EventHandler(this.lblUploadAttachment_Click);
            // 
            // panelEx4
            // 
            this.panelEx4.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
            tBorderRenderStyle6.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle6;
            this.panelEx4.Controls.Add(this.label3);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx4.Location = new System.Drawing.Point(0, 0);
            this.panelEx4.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(150, 59);
            this.panelEx4.TabIndex = 45;
            this.panelEx4.Tag = "col1";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label3.Location = new System.Drawing.Point(101, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 17);
            this.label3.TabIndex = 0;
            this.label3.Text = "附件";
            // 
            // panelEx26
            // 
            tBorderRenderStyle7.LineColor = System.Drawing.Color.Gainsboro;
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.panelEx26.BorderRenderStyle = tBorderRenderStyle7;
            this.panelEx26.Controls.Add(this.panelEx28);
            this.panelEx26.Controls.Add(this.panelEx29);
            this.panelEx26.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx26.Location = new System.Drawing.Point(1, 359);
            this.panelEx26.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx26.Name = "panelEx26";
            this.panelEx26.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx26.Size = new System.Drawing.Size(809, 100);
            this.panelEx26.TabIndex = 149;
            // 
            // panelEx28
            // 
            tBorderRenderStyle8.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle8.LineWidth = 1F;
            tBorderRenderStyle8.ShowBottomLine = false;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowRightLine = false;
            tBorderRenderStyle8.ShowTopLine = false;
            this.panelEx28.BorderRenderStyle = tBorderRenderStyle8;
            this.panelEx28.Controls.Add(this.rtxExplorationContent);
            this.panelEx28.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx28.Location = new System.Drawing.Point(150, 0);
            this.panelEx28.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx28.Name = "panelEx28";
            this.panelEx28.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx28.Size = new System.Drawing.Size(659, 99);
            this.panelEx28.TabIndex = 53;
            this.panelEx28.Tag = "col2";
            // 
            // rtxExplorationContent
            // 
            this.rtxExplorationContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtxExplorationContent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtxExplorationContent.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.rtxExplorationContent.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.rtxExplorationContent.Location = new System.Drawing.Point(11, 0);
            this.rtxExplorationContent.Name = "rtxExplorationContent";
            this.rtxExplorationContent.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.rtxExplorationContent.Size = new System.Drawing.Size(648, 98);
            this.rtxExplorationContent.TabIndex = 8;
            this.rtxExplorationContent.Text = "";
            // 
            // panelEx29
            // 
            this.panelEx29.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
            tBorderRenderStyle9.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle9.LineWidth = 1F;
            tBorderRenderStyle9.ShowBottomLine = false;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.panelEx29.BorderRenderStyle = tBorderRenderStyle9;
            this.panelEx29.Controls.Add(this.label14);
            this.panelEx29.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx29.Location = new System.Drawing.Point(0, 0);
            this.panelEx29.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx29.Name = "panelEx29";
            this.panelEx29.Size = new System.Drawing.Size(150, 99);
            this.panelEx29.TabIndex = 45;
            this.panelEx29.Tag = "col1";
            // 
            // label14
            // 
            this.label14.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label14.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label14.Location = new System.Drawing.Point(77, 37);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(56, 17);
            this.label14.TabIndex = 0;
            this.label14.Text = "踏勘内容";
            // 
            // panelEx5
            // 
            tBorderRenderStyle10.LineColor = System.Drawing.Color.Gainsboro;
            tBorderRenderStyle10.LineWidth = 1F;
            tBorderRenderStyle10.ShowLeftLine = false;
            tBorderRenderStyle10.ShowRightLine = false;
            tBorderRenderStyle10.ShowTopLine = false;
            this.panelEx5.BorderRenderStyle = tBorderRenderStyle10;
            this.panelEx5.Controls.Add(this.pnlExplorationEndTime);
            this.panelEx5.Controls.Add(this.panelEx20);
            this.panelEx5.Controls.Add(this.pnlExplorationStartTime);
            this.panelEx5.Controls.Add(this.panelEx25);
            this.panelEx5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx5.Location = new System.Drawing.Point(1, 327);
            this.panelEx5.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx5.Size = new System.Drawing.Size(809, 32);
            this.panelEx5.TabIndex = 148;
            // 
            // pnlExplorationEndTime
            // 
            tBorderRenderStyle11.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle11.LineWidth = 1F;
            tBorderRenderStyle11.ShowBottomLine = false;
            tBorderRenderStyle11.ShowLeftLine = false;
            tBorderRenderStyle11.ShowRightLine = false;
            tBorderRenderStyle11.ShowTopLine = false;
            this.pnlExplorationEndTime.BorderRenderStyle = tBorderRenderStyle11;
            this.pnlExplorationEndTime.Controls.Add(this.dtExplorationEndTime);
            this.pnlExplorationEndTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExplorationEndTime.Location = new System.Drawing.Point(552, 0);
            this.pnlExplorationEndTime.Margin = new System.Windows.Forms.Padding(0);
            this.pnlExplorationEndTime.Name = "pnlExplorationEndTime";
            this.pnlExplorationEndTime.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlExplorationEndTime.Size = new System.Drawing.Size(257, 31);
            this.pnlExplorationEndTime.TabIndex = 57;
            this.pnlExplorationEndTime.Tag = "col2";
            // 
            // dtExplorationEndTime
            // 
            this.dtExplorationEndTime.CalendarForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dtExplorationEndTime.CalendarMonthBackground = System.Drawing.Color.White;
            this.dtExplorationEndTime.CalendarTitleBackColor = System.Drawing.Color.Transparent;
            this.dtExplorationEndTime.CalendarTitleForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dtExplorationEndTime.CalendarTrailingForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dtExplorationEndTime.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtExplorationEndTime.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.dtExplorationEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtExplorationEndTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtExplorationEndTime.Location = new System.Drawing.Point(11, 4);
            this.dtExplorationEndTime.MaxDate = new System.DateTime(2038, 12, 31, 0, 0, 0, 0);
            this.dtExplorationEndTime.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtExplorationEndTime.Name = "dtExplorationEndTime";
            this.dtExplorationEndTime.Size = new System.Drawing.Size(180, 23);
            this.dtExplorationEndTime.TabIndex = 5;
            // 
            // panelEx20
            // 
            this.panelEx20.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
            tBorderRenderStyle12.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle12.LineWidth = 1F;
            tBorderRenderStyle12.ShowBottomLine = false;
            tBorderRenderStyle12.ShowTopLine = false;
            this.panelEx20.BorderRenderStyle = tBorderRenderStyle12;
            this.panelEx20.Controls.Add(this.label7);
            this.panelEx20.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx20.Location = new System.Drawing.Point(402, 0);
            this.panelEx20.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx20.Name = "panelEx20";
            this.panelEx20.Size = new System.Drawing.Size(150, 31);
            this.panelEx20.TabIndex = 56;
            this.panelEx20.Tag = "col1";
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label7.Location = new System.Drawing.Point(34, 7);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 17);
            this.label7.TabIndex = 0;
            this.label7.Text = "踏勘结束时间";
            // 
            // pnlExplorationStartTime
            // 
            tBorderRenderStyle13.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle13.LineWidth = 1F;
            tBorderRenderStyle13.ShowBottomLine = false;
            tBorderRenderStyle13.ShowLeftLine = false;
            tBorderRenderStyle13.ShowRightLine = false;
            tBorderRenderStyle13.ShowTopLine = false;
            this.pnlExplorationStartTime.BorderRenderStyle = tBorderRenderStyle13;
            this.pnlExplorationStartTime.Controls.Add(this.dtExplorationStartTime);
            this.pnlExplorationStartTime.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlExplorationStartTime.Location = new System.Drawing.Point(150, 0);
            this.pnlExplorationStartTime.Margin = new System.Windows.Forms.Padding(0);
            this.pnlExplorationStartTime.Name = "pnlExplorationStartTime";
            this.pnlExplorationStartTime.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlExplorationStartTime.Size = new System.Drawing.Size(252, 31);
            this.pnlExplorationStartTime.TabIndex = 53;
            this.pnlExplorationStartTime.Tag = "col2";
            // 
            // dtExplorationStartTime
            // 
            this.dtExplorationStartTime.CalendarForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dtExplorationStartTime.CalendarMonthBackground = System.Drawing.Color.White;
            this.dtExplorationStartTime.CalendarTitleBackColor = System.Drawing.Color.Transparent;
            this.dtExplorationStartTime.CalendarTitleForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dtExplorationStartTime.CalendarTrailingForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dtExplorationStartTime.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtExplorationStartTime.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.dtExplorationStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtExplorationStartTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtExplorationStartTime.Location = new System.Drawing.Point(11, 4);
            this.dtExplorationStartTime.MaxDate = new System.DateTime(2038, 12, 31, 0, 0, 0, 0);
            this.dtExplorationStartTime.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtExplorationStartTime.Name = "dtExplorationStartTime";
            this.dtExplorationStartTime.Size = new System.Drawing.Size(180, 23);
            this.dtExplorationStartTime.TabIndex = 5;
            // 
            // panelEx25
            // 
            this.panelEx25.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
            tBorderRenderStyle14.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle14.LineWidth = 1F;
            tBorderRenderStyle14.ShowBottomLine = false;
            tBorderRenderStyle14.ShowLeftLine = false;
            tBorderRenderStyle14.ShowTopLine = false;
            this.panelEx25.BorderRenderStyle = tBorderRenderStyle14;
            this.panelEx25.Controls.Add(this.label11);
            this.panelEx25.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx25.Location = new System.Drawing.Point(0, 0);
            this.panelEx25.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx25.Name = "panelEx25";
            this.panelEx25.Size = new System.Drawing.Size(150, 31);
            this.panelEx25.TabIndex = 45;
            this.panelEx25.Tag = "col1";
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label11.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label11.Location = new System.Drawing.Point(53, 7);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(80, 17);
            this.label11.TabIndex = 0;
            this.label11.Text = "踏勘开始时间";
            // 
            // panelEx17
            // 
            tBorderRenderStyle15.LineColor = System.Drawing.Color.Gainsboro;
            tBorderRenderStyle15.LineWidth = 1F;
            tBorderRenderStyle15.ShowLeftLine = false;
            tBorderRenderStyle15.ShowRightLine = false;
            tBorderRenderStyle15.ShowTopLine = false;
            this.panelEx17.BorderRenderStyle = tBorderRenderStyle15;
            this.panelEx17.Controls.Add(this.panelEx18);
            this.panelEx17.Controls.Add(this.panelEx19);
            this.panelEx17.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx17.Location = new System.Drawing.Point(1, 227);
            this.panelEx17.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx17.Name = "panelEx17";
            this.panelEx17.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx17.Size = new System.Drawing.Size(809, 100);
            this.panelEx17.TabIndex = 58;
            // 
            // panelEx18
            // 
            tBorderRenderStyle16.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle16.LineWidth = 1F;
            tBorderRenderStyle16.ShowBottomLine = false;
            tBorderRenderStyle16.ShowLeftLine = false;
            tBorderRenderStyle16.ShowRightLine = false;
            tBorderRenderStyle16.ShowTopLine = false;
            this.panelEx18.BorderRenderStyle = tBorderRenderStyle16;
            this.panelEx18.Controls.Add(this.rtxNoticeContent);
            this.panelEx18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx18.Location = new System.Drawing.Point(150, 0);
            this.panelEx18.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx18.Name = "panelEx18";
            this.panelEx18.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx18.Size = new System.Drawing.Size(659, 99);
            this.panelEx18.TabIndex = 53;
            this.panelEx18.Tag = "col2";
            // 
            // rtxNoticeContent
            // 
            this.rtxNoticeContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtxNoticeContent.BackColor = System.Drawing.Color.White;
            this.rtxNoticeContent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtxNoticeContent.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.rtxNoticeContent.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.rtxNoticeContent.Location = new System.Drawing.Point(11, 0);
            this.rtxNoticeContent.Name = "rtxNoticeContent";
            this.rtxNoticeContent.ReadOnly = true;
            this.rtxNoticeContent.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.rtxNoticeContent.Size = new System.Drawing.Size(648, 128);
            this.rtxNoticeContent.TabIndex = 8;
            this.rtxNoticeContent.Text = "";
            // 
            // panelEx19
            // 
            this.panelEx19.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
            tBorderRenderStyle17.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle17.LineWidth = 1F;
            tBorderRenderStyle17.ShowBottomLine = false;
            tBorderRenderStyle17.ShowLeftLine = false;
            tBorderRenderStyle17.ShowTopLine = false;
            this.panelEx19.BorderRenderStyle = tBorderRenderStyle17;
            this.panelEx19.Controls.Add(this.label10);
            this.panelEx19.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx19.Location = new System.Drawing.Point(0, 0);
            this.panelEx19.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx19.Name = "panelEx19";
            this.panelEx19.Size = new System.Drawing.Size(150, 99);
            this.panelEx19.TabIndex = 45;
            this.panelEx19.Tag = "col1";
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label10.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label10.Location = new System.Drawing.Point(77, 37);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(56, 17);
            this.label10.TabIndex = 0;
            this.label10.Text = "通知内容";
            // 
            // pnlObtainTimeContainer
            // 
            tBorderRenderStyle18.LineColor = System.Drawing.Color.Gainsboro;
            tBorderRenderStyle18.LineWidth = 1F;
            tBorderRenderStyle18.ShowLeftLine = false;
            tBorderRenderStyle18.ShowRightLine = false;
            tBorderRenderStyle18.ShowTopLine = false;
            this.pnlObtainTimeContainer.BorderRenderStyle = tBorderRenderStyle18;
            this.pnlObtainTimeContainer.Controls.Add(this.pnlMeetAddress);
            this.pnlObtainTimeContainer.Controls.Add(this.panelEx27);
            this.pnlObtainTimeContainer.Controls.Add(this.pnlMeetTime);
            this.pnlObtainTimeContainer.Controls.Add(this.panelEx16);
            this.pnlObtainTimeContainer.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlObtainTimeContainer.Location = new System.Drawing.Point(1, 195);
            this.pnlObtainTimeContainer.Margin = new System.Windows.Forms.Padding(0);
            this.pnlObtainTimeContainer.Name = "pnlObtainTimeContainer";
            this.pnlObtainTimeContainer.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlObtainTimeContainer.Size = new System.Drawing.Size(809, 32);
            this.pnlObtainTimeContainer.TabIndex = 57;
            // 
            // pnlMeetAddress
            // 
            tBorderRenderStyle19.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle19.LineWidth = 1F;
            tBorderRenderStyle19.ShowBottomLine = false;
            tBorderRenderStyle19.ShowLeftLine = false;
            tBorderRenderStyle19.ShowRightLine = false;
            tBorderRenderStyle19.ShowTopLine = false;
            this.pnlMeetAddress.BorderRenderStyle = tBorderRenderStyle19;
            this.pnlMeetAddress.Controls.Add(this.txtMeetAddr);
            this.pnlMeetAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMeetAddress.Location = new System.Drawing.Point(552, 0);
            this.pnlMeetAddress.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMeetAddress.Name = "pnlMeetAddress";
            this.pnlMeetAddress.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlMeetAddress.Size = new System.Drawing.Size(257, 31);
            this.pnlMeetAddress.TabIndex = 57;
            this.pnlMeetAddress.Tag = "col2";
            // 
            // txtMeetAddr
            // 
            this.txtMeetAddr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMeetAddr.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMeetAddr.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtMeetAddr.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtMeetAddr.Location = new System.Drawing.Point(11, 8);
            this.txtMeetAddr.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtMeetAddr.MaxLength = 150;
            this.txtMeetAddr.Name = "txtMeetAddr";
            this.txtMeetAddr.Size = new System.Drawing.Size(235, 16);
            this.txtMeetAddr.TabIndex = 7;
            // 
            // panelEx27
            // 
            this.panelEx27.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
            tBorderRenderStyle20.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle20.LineWidth = 1F;
            tBorderRenderStyle20.ShowBottomLine = false;
            tBorderRenderStyle20.ShowTopLine = false;
            this.panelEx27.BorderRenderStyle = tBorderRenderStyle20;
            this.panelEx27.Controls.Add(this.label5);
            this.panelEx27.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx27.Location = new System.Drawing.Point(402, 0);
            this.panelEx27.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx27.Name = "panelEx27";
            this.panelEx27.Size = new System.Drawing.Size(150, 31);
            this.panelEx27.TabIndex = 56;
            this.panelEx27.Tag = "col1";
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label5.Location = new System.Drawing.Point(40, 7);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 17);
            this.label5.TabIndex = 0;
            this.label5.Text = "答疑会地点";
            // 
            // pnlMeetTime
            // 
            tBorderRenderStyle21.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle21.LineWidth = 1F;
            tBorderRenderStyle21.ShowBottomLine = false;
            tBorderRenderStyle21.ShowLeftLine = false;
            tBorderRenderStyle21.ShowRightLine = false;
            tBorderRenderStyle21.ShowTopLine = false;
            this.pnlMeetTime.BorderRenderStyle = tBorderRenderStyle21;
            this.pnlMeetTime.Controls.Add(this.txtMeetTime);
            this.pnlMeetTime.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlMeetTime.Location = new System.Drawing.Point(150, 0);
            this.pnlMeetTime.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMeetTime.Name = "pnlMeetTime";
            this.pnlMeetTime.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlMeetTime.Size = new System.Drawing.Size(252, 31);
            this.pnlMeetTime.TabIndex = 53;
            this.pnlMeetTime.Tag = "col2";
            // 
            // txtMeetTime
            // 
            this.txtMeetTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMeetTime.BackColor = System.Drawing.Color.White;
            this.txtMeetTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMeetTime.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtMeetTime.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtMeetTime.Location = new System.Drawing.Point(11, 7);
            this.txtMeetTime.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtMeetTime.MaxLength = 150;
            this.txtMeetTime.Name = "txtMeetTime";
            this.txtMeetTime.ReadOnly = true;
            this.txtMeetTime.Size = new System.Drawing.Size(230, 16);
            this.txtMeetTime.TabIndex = 8;
            // 
            // panelEx16
            // 
            this.panelEx16.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
            tBorderRenderStyle22.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle22.LineWidth = 1F;
            tBorderRenderStyle22.ShowBottomLine = false;
            tBorderRenderStyle22.ShowLeftLine = false;
            tBorderRenderStyle22.ShowTopLine = false;
            this.panelEx16.BorderRenderStyle = tBorderRenderStyle22;
            this.panelEx16.Controls.Add(this.label8);
            this.panelEx16.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx16.Location = new System.Drawing.Point(0, 0);
            this.panelEx16.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx16.Name = "panelEx16";
            this.panelEx16.Size = new System.Drawing.Size(150, 31);
            this.panelEx16.TabIndex = 45;
            this.panelEx16.Tag = "col1";
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label8.Location = new System.Drawing.Point(65, 7);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(68, 17);
            this.label8.TabIndex = 0;
            this.label8.Text = "答疑会时间";
            // 
            // pnlEndTimeContainer
            // 
            tBorderRenderStyle23.LineColor = System.Drawing.Color.Gainsboro;
            tBorderRenderStyle23.LineWidth = 1F;
            tBorderRenderStyle23.ShowLeftLine = false;
            tBorderRenderStyle23.ShowRightLine = false;
            tBorderRenderStyle23.ShowTopLine = false;
            this.pnlEndTimeContainer.BorderRenderStyle = tBorderRenderStyle23;
            this.pnlEndTimeContainer.Controls.Add(this.pnlGatherAddress);
            this.pnlEndTimeContainer.Controls.Add(this.panelEx21);
            this.pnlEndTimeContainer.Controls.Add(this.pnlGatherTime);
            this.pnlEndTimeContainer.Controls.Add(this.panelEx13);
            this.pnlEndTimeContainer.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlEndTimeContainer.Location = new System.Drawing.Point(1, 163);
            this.pnlEndTimeContainer.Margin = new System.Windows.Forms.Padding(0);
            this.pnlEndTimeContainer.Name = "pnlEndTimeContainer";
            this.pnlEndTimeContainer.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlEndTimeContainer.Size = new System.Drawing.Size(809, 32);
            this.pnlEndTimeContainer.TabIndex = 56;
            // 
            // pnlGatherAddress
            // 
            tBorderRenderStyle24.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle24.LineWidth = 1F;
            tBorderRenderStyle24.ShowBottomLine = false;
            tBorderRenderStyle24.ShowLeftLine = false;
            tBorderRenderStyle24.ShowRightLine = false;
            tBorderRenderStyle24.ShowTopLine = false;
            this.pnlGatherAddress.BorderRenderStyle = tBorderRenderStyle24;
            this.pnlGatherAddress.Controls.Add(this.txtGatherAddr);
            this.pnlGatherAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGatherAddress.Location = new System.Drawing.Point(552, 0);
            this.pnlGatherAddress.Margin = new System.Windows.Forms.Padding(0);
            this.pnlGatherAddress.Name = "pnlGatherAddress";
            this.pnlGatherAddress.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlGatherAddress.Size = new System.Drawing.Size(257, 31);
            this.pnlGatherAddress.TabIndex = 55;
            this.pnlGatherAddress.Tag = "col2";
            // 
            // txtGatherAddr
            // 
            this.txtGatherAddr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGatherAddr.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtGatherAddr.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtGatherAddr.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtGatherAddr.Location = new System.Drawing.Point(11, 7);
            this.txtGatherAddr.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtGatherAddr.MaxLength = 150;
            this.txtGatherAddr.Name = "txtGatherAddr";
            this.txtGatherAddr.Size = new System.Drawing.Size(235, 16);
            this.txtGatherAddr.TabIndex = 5;
            // 
            // panelEx21
            // 
            this.panelEx21.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
            tBorderRenderStyle25.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle25.LineWidth = 1F;
            tBorderRenderStyle25.ShowBottomLine = false;
            tBorderRenderStyle25.ShowTopLine = false;
            this.panelEx21.BorderRenderStyle = tBorderRenderStyle25;
            this.panelEx21.Controls.Add(this.label2);
            this.panelEx21.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx21.Location = new System.Drawing.Point(402, 0);
            this.panelEx21.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx21.Name = "panelEx21";
            this.panelEx21.Size = new System.Drawing.Size(150, 31);
            this.panelEx21.TabIndex = 54;
            this.panelEx21.Tag = "col1";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label2.Location = new System.Drawing.Point(46, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 17);
            this.label2.TabIndex = 0;
            this.label2.Text = "集合地点";
            // 
            // pnlGatherTime
            // 
            tBorderRenderStyle26.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle26.LineWidth = 1F;
            tBorderRenderStyle26.ShowBottomLine = false;
            tBorderRenderStyle26.ShowLeftLine = false;
            tBorderRenderStyle26.ShowRightLine = false;
            tBorderRenderStyle26.ShowTopLine = false;
            this.pnlGatherTime.BorderRenderStyle = tBorderRenderStyle26;
            this.pnlGatherTime.Controls.Add(this.txtGatherTime);
            this.pnlGatherTime.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlGatherTime.Location = new System.Drawing.Point(150, 0);
            this.pnlGatherTime.Margin = new System.Windows.Forms.Padding(0);
            this.pnlGatherTime.Name = "pnlGatherTime";
            this.pnlGatherTime.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlGatherTime.Size = new System.Drawing.Size(252, 31);
            this.pnlGatherTime.TabIndex = 53;
            this.pnlGatherTime.Tag = "col2";
            // 
            // txtGatherTime
            // 
            this.txtGatherTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGatherTime.BackColor = System.Drawing.Color.White;
            this.txtGatherTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtGatherTime.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtGatherTime.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtGatherTime.Location = new System.Drawing.Point(11, 7);
            this.txtGatherTime.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtGatherTime.MaxLength = 150;
            this.txtGatherTime.Name = "txtGatherTime";
            this.txtGatherTime.ReadOnly = true;
            this.txtGatherTime.Size = new System.Drawing.Size(230, 16);
            this.txtGatherTime.TabIndex = 7;
            // 
            // panelEx13
            // 
            this.panelEx13.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
            tBorderRenderStyle27.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle27.LineWidth = 1F;
            tBorderRenderStyle27.ShowBottomLine = false;
            tBorderRenderStyle27.ShowLeftLine = false;
            tBorderRenderStyle27.ShowTopLine = false;
            this.panelEx13.BorderRenderStyle = tBorderRenderStyle27;
            this.panelEx13.Controls.Add(this.label6);
            this.panelEx13.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx13.Location = new System.Drawing.Point(0, 0);
            this.panelEx13.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx13.Name = "panelEx13";
            this.panelEx13.Size = new System.Drawing.Size(150, 31);
            this.panelEx13.TabIndex = 45;
            this.panelEx13.Tag = "col1";
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label6.Location = new System.Drawing.Point(77, 7);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 17);
            this.label6.TabIndex = 0;
            this.label6.Text = "集合时间";
            // 
            // panelEx6
            // 
            tBorderRenderStyle28.LineColor = System.Drawing.Color.Gainsboro;
            tBorderRenderStyle28.LineWidth = 1F;
            tBorderRenderStyle28.ShowLeftLine = false;
            tBorderRenderStyle28.ShowRightLine = false;
            tBorderRenderStyle28.ShowTopLine = false;
            this.panelEx6.BorderRenderStyle = tBorderRenderStyle28;
            this.panelEx6.Controls.Add(this.pnlExplorationSceneEndTime);
            this.panelEx6.Controls.Add(this.panelEx14);
            this.panelEx6.Controls.Add(this.pnlExplorationNum);
            this.panelEx6.Controls.Add(this.panelEx24);
            this.panelEx6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx6.Location = new System.Drawing.Point(1, 131);
            this.panelEx6.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx6.Size = new System.Drawing.Size(809, 32);
            this.panelEx6.TabIndex = 147;
            // 
            // pnlExplorationSceneEndTime
            // 
            tBorderRenderStyle29.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle29.LineWidth = 1F;
            tBorderRenderStyle29.ShowBottomLine = false;
            tBorderRenderStyle29.ShowLeftLine = false;
            tBorderRenderStyle29.ShowRightLine = false;
            tBorderRenderStyle29.ShowTopLine = false;
            this.pnlExplorationSceneEndTime.BorderRenderStyle = tBorderRenderStyle29;
            this.pnlExplorationSceneEndTime.Controls.Add(this.txtExplorationSceneEndTime);
            this.pnlExplorationSceneEndTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExplorationSceneEndTime.Location = new System.Drawing.Point(552, 0);
            this.pnlExplorationSceneEndTime.Margin = new System.Windows.Forms.Padding(0);
            this.pnlExplorationSceneEndTime.Name = "pnlExplorationSceneEndTime";
            this.pnlExplorationSceneEndTime.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlExplorationSceneEndTime.Size = new System.Drawing.Size(257, 31);
            this.pnlExplorationSceneEndTime.TabIndex = 55;
            this.pnlExplorationSceneEndTime.Tag = "col2";
            // 
            // txtExplorationSceneEndTime
            // 
            this.txtExplorationSceneEndTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtExplorationSceneEndTime.BackColor = System.Drawing.Color.White;
            this.txtExplorationSceneEndTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtExplorationSceneEndTime.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtExplorationSceneEndTime.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtExplorationSceneEndTime.Location = new System.Drawing.Point(11, 7);
            this.txtExplorationSceneEndTime.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtExplorationSceneEndTime.MaxLength = 150;
            this.txtExplorationSceneEndTime.Name = "txtExplorationSceneEndTime";
            this.txtExplorationSceneEndTime.ReadOnly = true;
            this.txtExplorationSceneEndTime.Size = new System.Drawing.Size(235, 16);
            this.txtExplorationSceneEndTime.TabIndex = 3;
            // 
            // panelEx14
            // 
            this.panelEx14.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
            tBorderRenderStyle30.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle30.LineWidth = 1F;
            tBorderRenderStyle30.ShowBottomLine = false;
            tBorderRenderStyle30.ShowTopLine = false;
            this.panelEx14.BorderRenderStyle = tBorderRenderStyle30;
            this.panelEx14.Controls.Add(this.label13);
            this.panelEx14.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx14.Location = new System.Drawing.Point(402, 0);
            this.panelEx14.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx14.Name = "panelEx14";
            this.panelEx14.Size = new System.Drawing.Size(150, 31);
            this.panelEx14.TabIndex = 54;
            this.panelEx14.Tag = "col1";
            // 
            // label13
            // 
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label13.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label13.Location = new System.Drawing.Point(22, 7);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(104, 17);
            this.label13.TabIndex = 0;
            this.label13.Text = "踏勘现场截止时间\t";
            // 
            // pnlExplorationNum
            // 
            tBorderRenderStyle31.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle31.LineWidth = 1F;
            tBorderRenderStyle31.ShowBottomLine = false;
            tBorderRenderStyle31.ShowLeftLine = false;
            tBorderRenderStyle31.ShowRightLine = false;
            tBorderRenderStyle31.ShowTopLine = false;
            this.pnlExplorationNum.BorderRenderStyle = tBorderRenderStyle31;
            this.pnlExplorationNum.Controls.Add(this.txtExplorationNum);
            this.pnlExplorationNum.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlExplorationNum.Location = new System.Drawing.Point(150, 0);
            this.pnlExplorationNum.Margin = new System.Windows.Forms.Padding(0);
            this.pnlExplorationNum.Name = "pnlExplorationNum";
            this.pnlExplorationNum.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlExplorationNum.Size = new System.Drawing.Size(252, 31);
            this.pnlExplorationNum.TabIndex = 53;
            this.pnlExplorationNum.Tag = "col2";
            // 
            // txtExplorationNum
            // 
            this.txtExplorationNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtExplorationNum.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtExplorationNum.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtExplorationNum.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtExplorationNum.Location = new System.Drawing.Point(11, 7);
            this.txtExplorationNum.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtExplorationNum.MaxLength = 150;
            this.txtExplorationNum.Name = "txtExplorationNum";
            this.txtExplorationNum.Size = new System.Drawing.Size(231, 16);
            this.txtExplorationNum.TabIndex = 1;
            // 
            // panelEx24
            // 
            this.panelEx24.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
            tBorderRenderStyle32.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle32.LineWidth = 1F;
            tBorderRenderStyle32.ShowBottomLine = false;
            tBorderRenderStyle32.ShowLeftLine = false;
            tBorderRenderStyle32.ShowTopLine = false;
            this.panelEx24.BorderRenderStyle = tBorderRenderStyle32;
            this.panelEx24.Controls.Add(this.label15);
            this.panelEx24.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx24.Location = new System.Drawing.Point(0, 0);
            this.panelEx24.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx24.Name = "panelEx24";
            this.panelEx24.Size = new System.Drawing.Size(150, 31);
            this.panelEx24.TabIndex = 45;
            this.panelEx24.Tag = "col1";
            // 
            // label15
            // 
            this.label15.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label15.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label15.Location = new System.Drawing.Point(77, 7);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(56, 17);
            this.label15.TabIndex = 0;
            this.label15.Text = "踏勘场次";
            // 
            // panelEx7
            // 
            tBorderRenderStyle33.LineColor = System.Drawing.Color.Gainsboro;
            tBorderRenderStyle33.LineWidth = 1F;
            tBorderRenderStyle33.ShowLeftLine = false;
            tBorderRenderStyle33.ShowRightLine = false;
            tBorderRenderStyle33.ShowTopLine = false;
            this.panelEx7.BorderRenderStyle = tBorderRenderStyle33;
            this.panelEx7.Controls.Add(this.panelEx11);
            this.panelEx7.Controls.Add(this.panelEx8);
            this.panelEx7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx7.Location = new System.Drawing.Point(1, 71);
            this.panelEx7.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx7.Name = "panelEx7";
            this.panelEx7.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx7.Size = new System.Drawing.Size(809, 60);
            this.panelEx7.TabIndex = 53;
            // 
            // panelEx11
            // 
            tBorderRenderStyle34.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle34.LineWidth = 1F;
            tBorderRenderStyle34.ShowBottomLine = false;
            tBorderRenderStyle34.ShowLeftLine = false;
            tBorderRenderStyle34.ShowRightLine = false;
            tBorderRenderStyle34.ShowTopLine = false;
            this.panelEx11.BorderRenderStyle = tBorderRenderStyle34;
            this.panelEx11.Controls.Add(this.pnlPackContainer);
            this.panelEx11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx11.Location = new System.Drawing.Point(150, 0);
            this.panelEx11.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx11.Name = "panelEx11";
            this.panelEx11.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx11.Size = new System.Drawing.Size(659, 59);
            this.panelEx11.TabIndex = 53;
            this.panelEx11.Tag = "col2";
            // 
            // pnlPackContainer
            // 
            this.pnlPackContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlPackContainer.AutoScroll = true;
            this.pnlPackContainer.Location = new System.Drawing.Point(7, 0);
            this.pnlPackContainer.Name = "pnlPackContainer";
            this.pnlPackContainer.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.pnlPackContainer.Size = new System.Drawing.Size(652, 58);
            this.pnlPackContainer.TabIndex = 51;
            // 
            // panelEx8
            // 
            this.panelEx8.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
            tBorderRenderStyle35.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle35.LineWidth = 1F;
            tBorderRenderStyle35.ShowBottomLine = false;
            tBorderRenderStyle35.ShowLeftLine = false;
            tBorderRenderStyle35.ShowTopLine = false;
            this.panelEx8.BorderRenderStyle = tBorderRenderStyle35;
            this.panelEx8.Controls.Add(this.label1);
            this.panelEx8.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx8.Location = new System.Drawing.Point(0, 0);
            this.panelEx8.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx8.Name = "panelEx8";
            this.panelEx8.Size = new System.Drawing.Size(150, 59);
            this.panelEx8.TabIndex = 45;
            this.panelEx8.Tag = "col1";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label1.Location = new System.Drawing.Point(70, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "标段（包）";
            // 
            // panelEx10
            // 
            tBorderRenderStyle36.LineColor = System.Drawing.Color.Gainsboro;
            tBorderRenderStyle36.LineWidth = 1F;
            tBorderRenderStyle36.ShowLeftLine = false;
            tBorderRenderStyle36.ShowRightLine = false;
            tBorderRenderStyle36.ShowTopLine = false;
            this.panelEx10.BorderRenderStyle = tBorderRenderStyle36;
            this.panelEx10.Controls.Add(this.txtNoticeName);
            this.panelEx10.Controls.Add(this.pnlNoticeTitle);
            this.panelEx10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx10.Location = new System.Drawing.Point(1, 39);
            this.panelEx10.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx10.Name = "panelEx10";
            this.panelEx10.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx10.Size = new System.Drawing.Size(809, 32);
            this.panelEx10.TabIndex = 60;
            // 
            // txtNoticeName
            // 
            this.txtNoticeName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNoticeName.BackColor = System.Drawing.Color.White;
            this.txtNoticeName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNoticeName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtNoticeName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtNoticeName.Location = new System.Drawing.Point(158, 8);
            this.txtNoticeName.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtNoticeName.MaxLength = 150;
            this.txtNoticeName.Name = "txtNoticeName";
            this.txtNoticeName.ReadOnly = true;
            this.txtNoticeName.Size = new System.Drawing.Size(615, 16);
            this.txtNoticeName.TabIndex = 1;
            // 
            // pnlNoticeTitle
            // 
            this.pnlNoticeTitle.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
            tBorderRenderStyle37.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle37.LineWidth = 1F;
            tBorderRenderStyle37.ShowBottomLine = false;
            tBorderRenderStyle37.ShowLeftLine = false;
            tBorderRenderStyle37.ShowTopLine = false;
            this.pnlNoticeTitle.BorderRenderStyle = tBorderRenderStyle37;
            this.pnlNoticeTitle.Controls.Add(this.label9);
            this.pnlNoticeTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlNoticeTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlNoticeTitle.Margin = new System.Windows.Forms.Padding(0);
            this.pnlNoticeTitle.Name = "pnlNoticeTitle";
            this.pnlNoticeTitle.Size = new System.Drawing.Size(150, 31);
            this.pnlNoticeTitle.TabIndex = 45;
            this.pnlNoticeTitle.Tag = "col1";
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label9.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label9.Location = new System.Drawing.Point(77, 7);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(56, 17);
            this.label9.TabIndex = 0;
            this.label9.Text = "通知名称";
            // 
            // panelEx1
            // 
            tBorderRenderStyle38.LineColor = System.Drawing.Color.Gainsboro;
            tBorderRenderStyle38.LineWidth = 1F;
            tBorderRenderStyle38.ShowLeftLine = false;
            tBorderRenderStyle38.ShowRightLine = false;
            tBorderRenderStyle38.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle38;
            this.panelEx1.Controls.Add(this.label4);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(1, 1);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx1.Size = new System.Drawing.Size(809, 38);
            this.panelEx1.TabIndex = 59;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label4.Location = new System.Drawing.Point(21, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 17);
            this.label4.TabIndex = 1;
            this.label4.Text = "踏勘通知基本信息";
            // 
            // pnlTail
            // 
            tBorderRenderStyle39.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle39.LineWidth = 1F;
            this.pnlTail.BorderRenderStyle = tBorderRenderStyle39;
            this.pnlTail.Controls.Add(this.btnBack);
            this.pnlTail.Controls.Add(this.btnSave);
            this.pnlTail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTail.Location = new System.Drawing.Point(0, 467);
            this.pnlTail.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTail.Name = "pnlTail";
            this.pnlTail.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlTail.Size = new System.Drawing.Size(828, 52);
            this.pnlTail.TabIndex = 63;
            // 
            // btnBack
            // 
            this.btnBack.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnBack.BorderColor = System.Drawing.Color.FromArgb(2, 123, 208);
            this.btnBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBack.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(2, 123, 208);
            this.btnBack.Location = new System.Drawing.Point(302, 7);
            this.btnBack.Name = "btnBack";
            this.btnBack.Radius = 6;
            this.btnBack.RoundeStyle = WELRITEC.ProjectManage.UserControls.CtrlRoundLabel.RoundStyle.All;
            this.btnBack.Size = new System.Drawing.Size(108, 38);
            this.btnBack.TabIndex = 12;
            this.btnBack.Text = "返回";
            this.btnBack.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnSave
            // 
            this.btnSave._ForeColor = System.Drawing.Color.White;
            this.btnSave._Radius = 12;
            this.btnSave._Title = "保存";
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(66, 117, 171);
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnSave.Location = new System.Drawing.Point(419, 6);
            this.btnSave.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(108, 38);
            this.btnSave.TabIndex = 10;
            this.btnSave.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnSave_Click_Event);
            // 
            // CtrlExplorationRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.pnlTail);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "CtrlExplorationRecord";
            this.Size = new System.Drawing.Size(828, 519);
            this.SizeChanged += new System.EventHandler(this.CtrlExplorationRule_SizeChanged);
            this.pnlBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.pnlSupplierListContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvSupplierList)).EndInit();
            this.panelEx22.ResumeLayout(false);
            this.panelEx22.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            this.panelEx4.ResumeLayout(false);
            this.panelEx4.PerformLayout();
            this.panelEx26.ResumeLayout(false);
            this.panelEx28.ResumeLayout(false);
            this.panelEx29.ResumeLayout(false);
            this.panelEx29.PerformLayout();
            this.panelEx5.ResumeLayout(false);
            this.pnlExplorationEndTime.ResumeLayout(false);
            this.panelEx20.ResumeLayout(false);
            this.panelEx20.PerformLayout();
            this.pnlExplorationStartTime.ResumeLayout(false);
            this.panelEx25.ResumeLayout(false);
            this.panelEx25.PerformLayout();
            this.panelEx17.ResumeLayout(false);
            this.panelEx18.ResumeLayout(false);
            this.panelEx19.ResumeLayout(false);
            this.panelEx19.PerformLayout();
            this.pnlObtainTimeContainer.ResumeLayout(false);
            this.pnlMeetAddress.ResumeLayout(false);
            this.pnlMeetAddress.PerformLayout();
            this.panelEx27.ResumeLayout(false);
            this.panelEx27.PerformLayout();
            this.pnlMeetTime.ResumeLayout(false);
            this.pnlMeetTime.PerformLayout();
            this.panelEx16.ResumeLayout(false);
            this.panelEx16.PerformLayout();
            this.pnlEndTimeContainer.ResumeLayout(false);
            this.pnlGatherAddress.ResumeLayout(false);
            this.pnlGatherAddress.PerformLayout();
            this.panelEx21.ResumeLayout(false);
            this.panelEx21.PerformLayout();
            this.pnlGatherTime.ResumeLayout(false);
            this.pnlGatherTime.PerformLayout();
            this.panelEx13.ResumeLayout(false);
            this.panelEx13.PerformLayout();
            this.panelEx6.ResumeLayout(false);
            this.pnlExplorationSceneEndTime.ResumeLayout(false);
            this.pnlExplorationSceneEndTime.PerformLayout();
            this.panelEx14.ResumeLayout(false);
            this.panelEx14.PerformLayout();
            this.pnlExplorationNum.ResumeLayout(false);
            this.pnlExplorationNum.PerformLayout();
            this.panelEx24.ResumeLayout(false);
            this.panelEx24.PerformLayout();
            this.panelEx7.ResumeLayout(false);
            this.panelEx11.ResumeLayout(false);
            this.panelEx8.ResumeLayout(false);
            this.panelEx8.PerformLayout();
            this.panelEx10.ResumeLayout(false);
            this.panelEx10.PerformLayout();
            this.pnlNoticeTitle.ResumeLayout(false);
            this.pnlNoticeTitle.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.pnlTail.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The width of this panel is the input to the column-width calculation in
        /// CtrlExplorationRule_SizeChanged.
        /// </summary>
        public Comm.Controls.VCL.PanelEx pnlBody;
        public Comm.Controls.VCL.PanelEx panelEx17;
        public Comm.Controls.VCL.PanelEx panelEx18;
        private System.Windows.Forms.RichTextBox rtxNoticeContent;
        public Comm.Controls.VCL.PanelEx panelEx19;
        private System.Windows.Forms.Label label10;
        public Comm.Controls.VCL.PanelEx pnlObtainTimeContainer;
        public Comm.Controls.VCL.PanelEx pnlMeetTime;
        public Comm.Controls.VCL.PanelEx panelEx16;
        private System.Windows.Forms.Label label8;
        public Comm.Controls.VCL.PanelEx pnlEndTimeContainer;
        public Comm.Controls.VCL.PanelEx pnlGatherAddress;
        public Comm.Controls.VCL.PanelEx panelEx21;
        private System.Windows.Forms.Label label2;
        public Comm.Controls.VCL.PanelEx pnlGatherTime;
        public Comm.Controls.VCL.PanelEx panelEx13;
        private System.Windows.Forms.Label label6;
        public Comm.Controls.VCL.PanelEx panelEx7;
        public Comm.Controls.VCL.PanelEx panelEx11;
        public Comm.Controls.VCL.PanelEx panelEx8;
        private System.Windows.Forms.Label label1;
        public Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.FlowLayoutPanel pnlPackContainer;
        public Comm.Controls.VCL.PanelEx panelEx10;
        public Comm.Controls.VCL.PanelEx pnlNoticeTitle;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtNoticeName;
        private System.Windows.Forms.TextBox txtGatherAddr;
        public Comm.Controls.VCL.PanelEx pnlMeetAddress;
        private System.Windows.Forms.TextBox txtMeetAddr;
        public Comm.Controls.VCL.PanelEx panelEx27;
        private System.Windows.Forms.Label label5;
        public Comm.Controls.VCL.PanelEx panelEx2;
        public Comm.Controls.VCL.PanelEx panelEx3;
        public Comm.Controls.VCL.PanelEx panelEx4;
        private System.Windows.Forms.Label label3;
        public Comm.Controls.VCL.PanelEx pnlSupplierListContainer;
        public Comm.Controls.VCL.PanelEx pnlTail;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnSave;
        private System.Windows.Forms.Label lblUploadAttachment;
        private System.Windows.Forms.FlowLayoutPanel pnlAttachmentsContainer;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle;
        /// <summary>
        /// Gets its columns in InitialiSupplierExplorationInfoContainer and its rows from
        /// GetSupplierExplorationInfo.
        /// </summary>
        private ObjectListViewEx.ObjectListView olvSupplierList;
        public Comm.Controls.VCL.PanelEx panelEx22;
        private System.Windows.Forms.Label label12;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundLabel btnBack;
        private System.Windows.Forms.PictureBox picLoading;
        public Comm.Controls.VCL.PanelEx panelEx6;
        public Comm.Controls.VCL.PanelEx pnlExplorationSceneEndTime;
        public Comm.Controls.VCL.PanelEx panelEx14;
        private System.Windows.Forms.Label label13;
        public Comm.Controls.VCL.PanelEx pnlExplorationNum;
        private System.Windows.Forms.TextBox txtExplorationNum;
        public Comm.Controls.VCL.PanelEx panelEx24;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtExplorationSceneEndTime;
        private System.Windows.Forms.TextBox txtGatherTime;
        private System.Windows.Forms.TextBox txtMeetTime;
        public Comm.Controls.VCL.PanelEx panelEx5;
        public Comm.Controls.VCL.PanelEx pnlExplorationEndTime;
        public Comm.Controls.VCL.PanelEx panelEx20;
        private System.Windows.Forms.Label label7;
        public Comm.Controls.VCL.PanelEx pnlExplorationStartTime;
        public Comm.Controls.VCL.PanelEx panelEx25;
        private System.Windows.Forms.Label label11;
        /// <summary>
        /// The values of both pickers are read by IsValid and by InitializeSaveExplorationInfoDto,
        /// and set from the notice when it loads.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtExplorationEndTime;
        private System.Windows.Forms.DateTimePicker dtExplorationStartTime;
        public Comm.Controls.VCL.PanelEx panelEx26;
        public Comm.Controls.VCL.PanelEx panelEx28;
        private System.Windows.Forms.RichTextBox rtxExplorationContent;
        public Comm.Controls.VCL.PanelEx panelEx29;
        private System.Windows.Forms.Label label14;
        #endregion
    }
}
