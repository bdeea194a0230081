using Comm.Controls.VCL;
using Comm.Library.FileTransferV3;
using Comm.Library.Log;
using Comm.Library.SystemUtils;
using Comm.Library.XML;
using Comm.Library.Zip;
using WELRITEC.AppFrame;
using WELRITEC.AttachmentModels;
using WELRITEC.BaseLibrary;
using WELRITEC.BidBond.Common;
using WELRITEC.BidBond.Controller;
using WELRITEC.BidBond.interfaces;
using WELRITEC.BidBond.Properties;
using WELRITEC.BidBondPayService;
using WELRITEC.BidBondPayService.Model;
using WELRITEC.FormBase;
using WELRITEC.FormBase.Controls;
using WELRITEC.FormBase.Controller;
using WELRITEC.ProjectManagerCommonInfo;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using FileUtil = Comm.Library.SystemUtils.FileUtil;

namespace WELRITEC.BidBond.View.Controls
{
    public partial class CtrlBidBondCertItem : UserControl, IBidBondType
    {
        // <summary>
        /// 保证金的相关信息
        /// </summary>
        public string BondInfos { get; set; }
        // <summary>
        /// 附件文件对像
        /// </summary>
        private AttachmentFile attachmentFile = null;
        // <summary>
        /// 保证金模型
        /// </summary>
        public BidCashDepositInfo _bidCashDepositInfo = null;
        // <summary>
        /// 凭证列表
        /// </summary>
        private List<CtrlCertItem> ctrlCertItems = null;
        // <summary>
        /// 上传文件
        /// </summary>
        private IUploadFile uploadFile = null;
        // <summary>
        /// 保证金文件ID
        /// </summary>
        private string fileId = "";
        // <summary>
        /// 是否显示详情
        /// </summary>
        private bool AppSettingsShowBondInfos = false;
        public CtrlBidBondCertItem()
        {
            InitializeComponent();
            // Read once per control instance. A changed setting applies only to controls created
            // afterwards.
            AppSettingsShowBondInfos = Consts.Instance.GetAppSettingsShowBondInfos();
        }

        // <summary>
        /// 初始化
        /// </summary>
        /// <param name="bidCashDepositInfo"></param>
        /// <returns></returns>
        public bool Init(BidCashDepositInfo bidCashDepositInfo)
        {
            try
            {
                if (bidCashDepositInfo == null)
                {
                    // A null model leaves the control uninitialized. Submit and adding files use
                    // _bidCashDepositInfo.
                    return false;
                }
                // Each Init starts a fresh list, dropping any items gathered before.
                ctrlCertItems = new List<CtrlCertItem>();
                _bidCashDepositInfo = bidCashDepositInfo;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保证金-凭证初始化失败", ex);
            }
            // Returns true even when an exception was logged above.
            return true;
        }
        // <summary>
        /// 提交
        /// </summary>
        /// <returns></returns>
        public bool Submit()
        {
            try
            {
                List<string> paths = new List<string>();
                // Submitting requires at least one imported certificate file.
                if (!SubmitCertController.Instance.HasImportCertFiles(ctrlCertItems))
                {
                    CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("qingdaorupingzhengwenjian", "请导入凭证文件！"), MessageBoxButtons.OK);
                    LogHelper.WriteLog("保证金-提交前验证导入文件是否存在失败");
                    return false;
                }
                // fileId is cleared and then filled by the apply call. The upload and the final
                // confirmation both depend on it.
                string errMsg = "";
                fileId = "";
                if (!SubmitCertController.Instance.ApplySubmitSupplierBidBondCertInfo(_bidCashDepositInfo.StageId, _bidCashDepositInfo.Id, ref errMsg, ref fileId, _bidCashDepositInfo.SupplierName,
                     _bidCashDepositInfo.InDate, _bidCashDepositInfo.PayerNo, _bidCashDepositInfo.PayerBankName, _bidCashDepositInfo.Amount))
                {
                    CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("shenqingtijiaoshibai", "申请提交失败！") + System.Environment.NewLine + "（" + errMsg + ")", MessageBoxButtons.OK);
                    // Sends "uploadOver" with "00" so the parent learns the submission has ended
                    // without success.
                    BroadcastMsg s1 = new BroadcastMsg();
                    s1.Action = "uploadOver";
                    s1.Data = "00";
                    ReceviceMessage(s1);
                    return false;
                }
                // A successful apply that returns no fileId is treated as a failure, since there
                // is nothing to upload against.
                if (string.IsNullOrEmpty(fileId))
                {
                    CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("shenqingtijiaoshibai", "申请提交失败！") + System.Environment.NewLine + "（" + errMsg + ")", MessageBoxButtons.OK);
                    BroadcastMsg s1 = new BroadcastMsg();
                    s1.Action = "uploadOver";
                    s1.Data = "00";
                    ReceviceMessage(s1);
                    return false;
                }
                errMsg = "";
                //打包上传 
                ZipFile zipFile = new ZipFile();
                // The archive is built in a folder per StageId and named after the deposit Id.
                string directoryPath = Path.Combine(Consts.CertFilePath, _bidCashDepositInfo.StageId);
                if (!Directory.Exists(directoryPath))
                {
                    Directory.CreateDirectory(directoryPath);
                }
                //文件压缩
                string zipfileFullPath = Path.Combine(directoryPath, "BidBondCerts" + _bidCashDepositInfo.Id + ".zip");

                List<AttachmentFile> attachmentFileList = new List<AttachmentFile>();
                //生成清单
                string xmlFullName = Path.Combine(directoryPath, "AttachmentFileIndex.xml");
                AttachmentFile attachmentFileXml = new AttachmentFile();
                attachmentFileXml.FullFileName = xmlFullName;

                // The index file is listed first in the archive paths.
                if (!paths.Contains(xmlFullName))
                {
                    paths.Add(xmlFullName);
                }

                // The index follows the order of ctrlCertItems, which is the order in which files
                // were added.
                foreach (CtrlCertItem item in ctrlCertItems)
                {
                    attachmentFileList.Add(item._attachmentFile);
                    paths.Add(item._attachmentFile.FullFileName);
                }

                //序列化
                XmlSerializerHelper.SerializerToFile<List<AttachmentFile>>(attachmentFileList, "attachmentFileList", xmlFullName);
                LogHelper.WriteLog("上传文件XML路径：" + xmlFullName);

                // Zipping must come after the index has been serialized, because the index file is
                // one of the paths being packed. The index name is fixed, so each submit for the
                // same stage overwrites it.
                if (!zipFile.ZipFiles(paths, zipfileFullPath))
                {
                    CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("yasuowenjianshibai", "压缩文件失败！"), MessageBoxButtons.OK);
                    return false;
                }
                uploadFile = UploadFileController.Instance.UploadFiles(Consts.MemberShip.LoginAccount.AccessToken,
               Consts.MemberShip.LoginAccount.LoginAccount,
               Consts.TenderProjectPacks.TenderNoNumber,
               _bidCashDepositInfo.StageId,
               ProjectContext.StageType, fileId, "bailPayFile", "zip", zipfileFullPath);

                // Handlers are attached before UploadFile() starts, so no early progress or
                // completion event is missed.
                uploadFile.ProgressChanged += UploadFile_ProgressChanged;
                uploadFile.OnTimeChanged += UploadFile_OnTimeChanged;
                uploadFile.FileTransferException += UploadFile_FileTransferException;
                uploadFile.FileTranOver += UploadFile_FileTranOver;
                uploadFile.UploadFile();
                // True only means the upload has started. The outcome reaches the parent later as
                // an "uploadOver" message.
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保证金-凭证初始化失败", ex);
                BroadcastMsg s1 = new BroadcastMsg();
                s1.Action = "uploadOver";
                s1.Data = "00";
                ReceviceMessage(s1);
            }
            return false;
        }
        // <summary>
        /// 取消提交
        /// </summary>
        /// <returns></returns>
        public bool Cancel()
        {
            // Before Submit has started an upload there is nothing to stop, and this still returns
            // true.
            if (uploadFile != null)
            {
                uploadFile.Stop();
            }
            return true;
        }

        private void UploadFile_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            // Confirmation and the parent notification are run through ControlInvoke on the
            // control's thread.
            FormController.Instance.ControlInvoke(this, new MethodInvoker(delegate
            {
                string errMsg = "";
                // The result defaults to "00" and becomes "01" only when the confirmation call
                // succeeds. An exception keeps "00".
                BroadcastMsg s1 = new BroadcastMsg();
                s1.Action = "uploadOver";
                s1.Data = "00";
                try
                {
                    bool bl = false;
                    // When the setting is on, the overload that also sends BondInfos is used.
                    if (AppSettingsShowBondInfos)
                    {
                        bl= SubmitCertController.Instance.SubmitSupplierBidBondCertInfo(_bidCashDepositInfo.StageId, _bidCashDepositInfo.Id,
                            fileId, "02", BondInfos, ref errMsg);
                    }
                    else
                    {
                        bl= SubmitCertController.Instance.SubmitSupplierBidBondCertInfo(_bidCashDepositInfo.StageId, _bidCashDepositInfo.Id,
                          fileId, "02", ref errMsg);
                    }
                    if (!bl)
                    {
                        CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("tijiaoshibai", "提交失败！") + "（" + errMsg + ")", MessageBoxButtons.OK);
                    }
                    else {
                        s1.Data = "01";
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("保证金-上传凭证后确认结果失败", ex);
                }
                if (ReceviceMessage != null)
                {
                    ReceviceMessage(s1);
                }
            }));
        }

        private void UploadFile_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            if (uploadFile != null)
            {
                uploadFile.Stop();
            }
            // Setting abort and stopping the transfer ends the upload on the first transfer error.
            // The parent then gets "00".
            abort = true;
            if (ReceviceMessage != null)
            {
                BroadcastMsg s1 = new BroadcastMsg();
                s1.Action = "uploadOver";
                s1.Data = "00";
                ReceviceMessage(s1);
            }
        }

        private void UploadFile_OnTimeChanged(object sender, double totalBytes, double transBytes, double speed)
        {
            FormController.Instance.ControlInvoke(this, new MethodInvoker(delegate
            {
                try
                {
                    #region 计算上传文件大小

                    // Casting to long drops the fractional byte count before formatting.
                    string fileSize = FileUtil.GetFileSizeString((long)totalBytes);
                    string fileSizeString = FileUtil.GetFileSizeString((long)speed);

                    string langWigetFilVessValue = Consts.GetLangHelperInstance().GetValueByKey("wenjiandaxiao", "文件大小：");

                    BroadcastMsg s1 = new BroadcastMsg();
                    s1.Action = "fileSize";
                    s1.Data = langWigetFilVessValue + fileSize;
                    if (ReceviceMessage != null)
                    {
                        ReceviceMessage(s1);
                    }
                    #endregion

                    #region 计算上传速度

                    langWigetFilVessValue = Consts.GetLangHelperInstance().GetValueByKey("shangchuansudu", "上传速度：{0}/S");
                    BroadcastMsg s2 = new BroadcastMsg();
                    s2.Action = "speed";
                    s2.Data = string.Format(langWigetFilVessValue, fileSizeString);
                    if (ReceviceMessage != null)
                    {
                        ReceviceMessage(s2);
                    }

                    #endregion

                    #region 计算剩余时间
                    // Without this guard a zero speed would divide by zero. For a total of
                    // 10,000,000 bytes, 4,000,000 sent and a speed of 500,000 bytes/s, 12 seconds
                    // remain. A negative result is shown as 0.
                    if (speed > 0)
                    {
                        double remainTimeSeconds = (totalBytes - transBytes) / speed;
                        if (remainTimeSeconds < 0)
                            remainTimeSeconds = 0;
                        langWigetFilVessValue = Consts.GetLangHelperInstance().GetValueByKey("shengyushijian", "剩余时间：");
                        BroadcastMsg s3 = new BroadcastMsg();
                        s3.Action = "remainTime";
                        s3.Data = langWigetFilVessValue + TimeConvertController.Instance.ParseTimeSeconds(remainTimeSeconds);
                        if (ReceviceMessage != null)
                        {
                            ReceviceMessage(s3);
                        }

                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("保证金-上传文件ontime失败", ex);
                }

            }));
        }

        private void UploadFile_ProgressChanged(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            FormController.Instance.ControlInvoke(this, new MethodInvoker(delegate
            {
                try
                {
                    //设置进度条信息
                    BroadcastMsg s1 = new BroadcastMsg();
                    s1.Action = "progress";
                    // The percentage is sent as text formatted with the current culture.
                    s1.Data = progressPercentage.ToString();
                    if (ReceviceMessage != null)
                    {
                        ReceviceMessage(s1);
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message);
                }
            }));
        }

        // <summary>
        /// 添加附件按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddFile_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog opendFileDialog = new OpenFileDialog();
                opendFileDialog.Filter = System.Configuration.ConfigurationManager.AppSettings.Get("certFileType");
                DialogResult dialogResult = opendFileDialog.ShowDialog(this);
                if (dialogResult == DialogResult.OK)
                {
                    string errMsg = "";
                    if (!CertFileController.Instance.ValidCert(opendFileDialog.FileName, ref errMsg))
                    {
                        CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("daorufujianshibai", "导入附件失败！") + Environment.NewLine + "(" + errMsg + ")", MessageBoxButtons.OK);
                        return;
                    }
                    // Files are copied into a folder per StageId and Id, under a GUID name, so
                    // picks with the same name do not collide.
                    string filePath = Path.Combine(Consts.CertFilePath, _bidCashDepositInfo.StageId + "\\" + _bidCashDepositInfo.Id);
                    if (!Directory.Exists(filePath))
                    {
                        Directory.CreateDirectory(filePath);
                    }
                    string newFileFullName = Path.Combine(filePath, "BidBondCertificate-" + Guid.NewGuid().ToString("N") + Path.GetExtension(opendFileDialog.FileName));
                    // File.Copy without overwrite throws if the target exists. The exception is
                    // logged below.
                    File.Copy(opendFileDialog.FileName, newFileFullName);
                    attachmentFile = new AttachmentFile();
                    attachmentFile.Id = Guid.NewGuid().ToString("N");
                    attachmentFile.Name = Path.GetFileName(opendFileDialog.FileName);
                    attachmentFile.FullFileName = newFileFullName;
                    attachmentFile.Status = "00";
                    attachmentFile.FileType = "01";
                    attachmentFile.Ext = Path.GetExtension(opendFileDialog.FileName);
                    CtrlCertItem ctrlCertItem = new CtrlCertItem();
                    ctrlCertItem.Init(attachmentFile);
                    ctrlCertItem.Name = attachmentFile.Id;
                    ctrlCertItem.DelCert += DelCert;
                    FormController.Instance.ControlInvoke(this, new MethodInvoker(delegate
                    {
                        // The item is added only to ctrlCertItems. The panel is left unchanged
                        // here.
                        ctrlCertItems.Add(ctrlCertItem);
                    }));
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保证金-添加附件失败", ex);
            }
        }

        /// <summary>
        /// 删除凭证
        /// </summary>
        /// <param name="ctrlCertItem"></param>
        private void DelCert(CtrlCertItem ctrlCertItem)
        {
            try
            {
                FormController.Instance.ControlInvoke(this, new MethodInvoker(delegate
                {
                    // The item is removed from both the panel and the list. This keeps the count
                    // limit, the size total and the files packed by Submit in agreement.
                    flplAttachmentList.Controls.Remove(ctrlCertItem);
                    ctrlCertItems.Remove(ctrlCertItem);
                }));
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }

        }
        // <summary>
        /// 大小改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlFileList_SizeChanged(object sender, EventArgs e)
        {
        }
        // <summary>
        /// 添加附件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblAddAttachment_Click(object sender, EventArgs e)
        {
            FormController.Instance.ControlInvoke(this, new MethodInvoker(delegate
            {
                int biddingDocumentFileCount = SettingConfig.SystemConfigManager().GetBondFileCount();
                // The flow panel always holds pnlAddAttachment as well as the certificate items,
                // so one is subtracted to count only the items. With a limit of 3 and 4 controls
                // (3 items plus the add panel), 3 is not below 3 and the new file is refused. A
                // limit of zero or less means no limit.
                int alreadyhaveFieldCount = flplAttachmentList.Controls.Count - 1;
                if (biddingDocumentFileCount > 0 && !(alreadyhaveFieldCount < biddingDocumentFileCount))
                {
                    string langTipLbl = Consts.GetLangHelperInstance().GetValueByKey("zuiduozhikeyishangchuan", "最多只可以上传");
                    string langTipMsg = Consts.GetLangHelperInstance().GetValueByKey("gefujian", "个附件！");
                    CtrlNetWarn.MessageShow(this, langTipLbl + biddingDocumentFileCount.ToString() + langTipMsg, MessageBoxButtons.OK);
                    return;
                }
                OpenFileDialog dlg = new OpenFileDialog();
                string fileTypeList = SettingConfig.SystemConfigManager().GetBondFileType();
                dlg.Filter = fileTypeList;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    string filePath = dlg.FileName;
                    FileInfo fi = new FileInfo(filePath);
                    #region 校验格式是否正确
                    if (!string.IsNullOrEmpty(fileTypeList))
                    {
                        if (!fileTypeList.Contains("*.*"))
                        {
                            // This is a plain substring test of the lower-cased extension against
                            // the whole filter text. An empty filter or one containing "*.*" skips
                            // the test.
                            if (!fileTypeList.Contains(fi.Extension.ToLower()))
                            {
                                string langFileFomatError = Consts.GetLangHelperInstance().GetValueByKey("fujiangeshibuzhengque", "附件格式不正确！");
                                CtrlNetWarn.MessageShow(this, langFileFomatError, MessageBoxButtons.OK);
                                return;
                            }
                        }
                    }

                    #endregion

                    string fileSuffix = fi.Extension.ToLower();
                    // A file without an extension gets past the format test, because every string
                    // contains the empty string. This check is what stops it.
                    if (string.IsNullOrEmpty(fileSuffix))
                    {
                        string langFile = Consts.GetLangHelperInstance().GetValueByKey("buzhichitianjiameiyougeshidewenjian", "不支持添加没有格式的文件！");
                        CtrlNetWarn.MessageShow(this, langFile, MessageBoxButtons.OK);
                        return;
                    }
                    #region  校验附件的大小是否超过限制
                    // The limit is in megabytes and covers the new file plus every file already
                    // listed. With a limit of 10, existing files of 6 MB and a new 5 MB file give
                    // 11, which is refused. A total exactly equal to the limit is accepted. A
                    // limit of zero or less turns the check off.
                    decimal fileSize = decimal.Parse(SettingConfig.SystemConfigManager().GetBondFileSize().ToString());
                    if (fileSize > decimal.Zero)
                    {
                        decimal addFileSizeLength = fi.Length;

                        foreach (Control ctrl in flplAttachmentList.Controls)
                        {
                            if (ctrl is CtrlCertItem)
                            {
                                CtrlCertItem ctrlAddAttachment = ctrl as CtrlCertItem;
                                // Sizes are read from the copied files on disk, not from the
                                // originals the user picked.
                                FileInfo fiTemp = new FileInfo(ctrlAddAttachment._attachmentFile.FullFileName);
                                string size = fiTemp.Length.ToString();
                                decimal fileSizeTemp;
                                decimal.TryParse(size, out fileSizeTemp);
                                if (fileSizeTemp > decimal.Zero)
                                {
                                    addFileSizeLength += fileSizeTemp;
                                }

                            }
                        }
                        addFileSizeLength = addFileSizeLength / 1024 / 1024;
                        if (fileSize < addFileSizeLength)
                        {
                            string langFile = Consts.GetLangHelperInstance().GetValueByKey("fujiandaxiaobunengchaoguo", "附件大小不能超过");
                            CtrlNetWarn.MessageShow(this, langFile + fileSize.ToString() + "M", MessageBoxButtons.OK);
                            return;
                        }
                    }


                    #endregion


                    string fileName = fi.Name;
                    List<string> files = new List<string>();
                    foreach (Control ctrl in flplAttachmentList.Controls)
                    {
                        if (ctrl is CtrlCertItem)
                        {
                            CtrlCertItem CtrlCertItem = ctrl as CtrlCertItem;
                            files.Add(CtrlCertItem._attachmentFile.Name);
                        }
                    }
                    //文件移动
                    if (!files.Contains(fileName))
                    {
                        // The file is copied to the temp folder under a new GUID name, so the item
                        // works on its own copy. Its Id is that GUID, the temp file name without
                        // the extension.
                        string path = System.IO.Path.GetTempPath();
                        string id = Guid.NewGuid().ToString("N");
                        string fp = path + id + System.IO.Path.GetExtension(filePath);
                        System.IO.File.Copy(filePath, fp, true);
                        CtrlCertItem ctrlAddAttachment = new CtrlCertItem();
                        AttachmentFile attachmentFile = new AttachmentFile();
                        attachmentFile.FullFileName = fp;
                        attachmentFile.Name = Path.GetFileName(filePath);
                        attachmentFile.Ext = Path.GetExtension(filePath);
                        attachmentFile.Id = Path.GetFileNameWithoutExtension(fp);
                        attachmentFile.FileType = "01";
                        attachmentFile.Status = "01";
                        ctrlAddAttachment.Init(attachmentFile);
                        ctrlAddAttachment.DelCert += DelCert;
                        FormController.Instance.ControlInvoke(this, new MethodInvoker(delegate
                        {
                            ctrlCertItems.Add(ctrlAddAttachment);
                            // The add panel is taken out and put back after the new item so that
                            // it stays the last control in the flow. The count at the top of this
                            // handler relies on it being there.
                            flplAttachmentList.Controls.Remove(pnlAddAttachment);
                            flplAttachmentList.Controls.Add(ctrlAddAttachment);
                            flplAttachmentList.Controls.Add(pnlAddAttachment);
                            // Scrolls the list toward its end so the item just added is in view.
                            flplAttachmentList.VerticalScroll.Maximum = 0;
                            flplAttachmentList.AutoScrollPosition = new Point(flplAttachmentList.HorizontalScroll.Maximum, flplAttachmentList.VerticalScroll.Maximum);
                        }));

                    }
                    else
                    {
                        string langAdded = Consts.GetLangHelperInstance().GetValueByKey("gaifujianyitianjia", "该附件已添加！");
                        CtrlNetWarn.MessageShow(this, langAdded, MessageBoxButtons.OK);
                    }

                }
            }));
        }

        /// <summary>
        /// 添加附件成功以后，会向父控件发送消息
        /// </summary>
        public event ReceviceMessageHandle ReceviceMessage;




        public bool GetAttachmentFileCount()
        {
            foreach (Control ctrl in flplAttachmentList.Controls)
            {
                // An exact type match is used, so only CtrlCertItem itself counts. The result
                // tells whether at least one item exists, not how many.
                if (ctrl.GetType().Equals(typeof(CtrlCertItem)))
                {
                    return true;
                }
            }
            return false;
        }

    }
}
