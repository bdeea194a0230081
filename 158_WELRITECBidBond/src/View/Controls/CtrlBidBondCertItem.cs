/*
 * Implements the bid-bond voucher step as a user control: the user adds voucher files into a flow
 * panel, can generate and sign an invoice-application PDF that joins the list, and then submits.
 * Submit first asks the server for a file id, zips every listed item's file together with an XML
 * index, and uploads the zip. The upload handlers turn transfer events into BroadcastMsg messages
 * on ReceviceMessage, and once the transfer ends they make the final server submit with the same
 * file id. Init must run first, because it stores _bidCashDepositInfo and creates ctrlCertItems,
 * which every other path reads. The add and delete paths keep ctrlCertItems in step with the
 * CtrlCertItem children of flplAttachmentList.
 */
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
using WELRITEC.BidBond.Model;
using WELRITEC.BidBondPayService.Model;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Controls;
using WELRITEC.FrmMessageBox;
using WELRITEC.PDFAndSign;
using WELRITEC.ProjectManagerCommonInfo;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using FileUtil = Comm.Library.SystemUtils.FileUtil;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Management;
using System.Windows.Forms;
using Aspose.Words;
using Aspose.Words.Tables;
using Comm.Library.AsposeHelper;

namespace WELRITEC.BidBond.View.Controls
{
    public partial class CtrlBidBondCertItem : UserControl, IBidBondType
    {
        /// <summary>
        /// Carries every status message out of the control. Action is "uploadOver" (Data "00" for
        /// failure, "01" for success), "progress", "fileSize", "speed" or "remainTime". Submit's
        /// failure paths raise it directly, so a handler must be attached before Submit runs.
        /// </summary>
        public event ReceviceMessageHandle ReceviceMessage;
        /// <summary>
        /// Set only by btnAddFile_Click, to the last file it imported.
        /// </summary>
        private AttachmentFile attachmentFile = null;
        /// <summary>
        /// Sent with the final submit only when AppSettingsShowBondInfos is true; otherwise this
        /// control does not read it.
        /// </summary>
        public String BondInfos { get; set; }
        /// <summary>
        /// Deposit record handed to Init. Its StageId and Id name the local folders and the server
        /// records used by Submit, by the upload handlers and by the invoice document.
        /// </summary>
        public BidCashDepositInfo _bidCashDepositInfo = null;
        /// <summary>
        /// Attachments that Submit packs and that ProcessInvoiceApplyFile scans for images. It is
        /// null until Init creates it, and the add paths and DelCert keep it alongside the panel's
        /// children.
        /// </summary>
        private List<CtrlCertItem> ctrlCertItems = null;
        /// <summary>
        /// Kept after Submit starts the transfer, so that Cancel and the transfer-exception handler
        /// can stop it.
        /// </summary>
        private IUploadFile uploadFile = null;
        /// <summary>
        /// Cleared and then filled by ApplySubmitSupplierBidBondCertInfo in Submit. The same value
        /// names the upload and is passed to the final submit in UploadFile_FileTranOver.
        /// </summary>
        private string fileId = "";
        /// <summary>
        /// Decides which SubmitSupplierBidBondCertInfo overload UploadFile_FileTranOver calls.
        /// </summary>
        private bool AppSettingsShowBondInfos = false;
        /// <summary>
        /// Set from outside the control. Every bookmark filled from it uses ?., so when it is null
        /// those bookmarks are assigned null.
        /// </summary>
        public BidCashDepositInfo hasInputDatabidCashDepositInfo = null;    //已经填写的发票信息
        /// <summary>
        /// Set by ProcessInvoiceApplyFile before the signing dialog opens, and read afterwards by
        /// AddApplyInvoiceFileInfoAttachmentsList.
        /// </summary>
        private string applyInvoicePdf = "";    //待签区申请函文件
        /// <summary>
        /// Reset to false at the start of each ProcessInvoiceApplyFile call, and set to true only
        /// by AddApplyInvoiceFileInfoAttachmentsList for the "01" outcome.
        /// </summary>
        private bool hasSignedPdf = false;  //是否有签区pdf文件

        public CtrlBidBondCertItem()
        {
            InitializeComponent();
            // Read once, after InitializeComponent. Nothing else assigns the field, so the submit
            // overload stays fixed for the control's lifetime.
            AppSettingsShowBondInfos = Consts.Instance.GetAppSettingsShowBondInfos();
        }

        /// <summary>
        /// Returns false only for a null record. Otherwise it replaces ctrlCertItems with an empty
        /// list, stores the record and returns true, even when the catch path has logged an error.
        /// A second call drops the list but leaves any CtrlCertItem children already in
        /// flplAttachmentList.
        /// </summary>
        public bool Init(BidCashDepositInfo bidCashDepositInfo)
        {
            try
            {
                if (bidCashDepositInfo == null)
                {
                    return false;
                }
                else
                {
                    ctrlCertItems = new List<CtrlCertItem>();
                    _bidCashDepositInfo = bidCashDepositInfo;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保证金-凭证初始化失败", ex);
            }
            return true;
        }

        /// <summary>
        /// 提交
        /// </summary>
        /// <returns></returns>
        public bool Submit()
        {
            // Runs three phases in a fixed order: reject an empty voucher list, get a fileId from
            // the server, then zip and upload. The upload handlers depend on the fileId and
            // _bidCashDepositInfo set by the earlier phases. A true result only means UploadFile
            // was called; the final outcome reaches listeners later as an "uploadOver" message.
            try
            {
                List<string> fileNames = new List<string>();
                // HasImportCertFiles is given ctrlCertItems rather than the flow panel, so only
                // items recorded in that list count.
                if (!SubmitCertController.Instance.HasImportCertFiles(ctrlCertItems))
                {
                    CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("qingdaorupingzhengwenjian", "请导入凭证文件！"), MessageBoxButtons.OK);
                    LogHelper.WriteLog("保证金-提交前验证导入文件是否存在失败");
                    return false;
                }

                string message = "";
                // Cleared so that a fileId left from an earlier attempt cannot be taken for this
                // one; the server call fills it through ref.
                fileId = "";

                // The applicant's payment details from the deposit record go to the server first.
                // A false result and an empty fileId both stop here, broadcast "uploadOver"/"00"
                // and show the server message in brackets.
                if (!SubmitCertController.Instance.ApplySubmitSupplierBidBondCertInfo(_bidCashDepositInfo.StageId,
                    _bidCashDepositInfo.Id, ref message,
                    ref fileId,
                    _bidCashDepositInfo.SupplierName, _bidCashDepositInfo.InDate, _bidCashDepositInfo.PayerNo, _bidCashDepositInfo.PayerBankName,
                    _bidCashDepositInfo.Amount, _bidCashDepositInfo.FlowNo, _bidCashDepositInfo.SupplierPayBankAcctName, _bidCashDepositInfo.SupplierPayBankAcct))
                {
                    // No local file has been built at this point, so a rejection leaves nothing on
                    // disk from this attempt.
                    BroadcastMsg msg = new BroadcastMsg();
                    msg.Action = "uploadOver";
                    msg.Data = "00";
                    ReceviceMessage(msg);
                    CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("shenqingtijiaoshibai", "申请提交失败！") + Environment.NewLine + "（" + message + ")", MessageBoxButtons.OK);
                    return false;
                }
                else
                {
                    if (string.IsNullOrEmpty(fileId))
                    {
                        BroadcastMsg msg = new BroadcastMsg();
                        msg.Action = "uploadOver";
                        msg.Data = "00";
                        ReceviceMessage(msg);
                        CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("shenqingtijiaoshibai", "申请提交失败！") + Environment.NewLine + "（" + message + ")", MessageBoxButtons.OK);
                        return false;
                    }
                }

                message = "";
                ZipFile zf = new ZipFile();

                // Packages are built in one folder per StageId under CertFilePath, created on
                // first use.
                string stageBondFilePath = Path.Combine(Consts.CertFilePath, _bidCashDepositInfo.StageId);
                if (!Directory.Exists(stageBondFilePath))
                {
                    Directory.CreateDirectory(stageBondFilePath);
                }

                #region 压缩文件包

                // The deposit Id in the name keeps the zips of different deposits in one stage
                // apart. For an Id of "123" the result is
                // <CertFilePath>\<StageId>\BidBondCerts123.zip.
                string newZipFileName = Path.Combine(stageBondFilePath,"BidBondCerts" + _bidCashDepositInfo.Id + ".zip");

                List<AttachmentFile> supplementAttachments = new List<AttachmentFile>();

                // The index XML has one fixed name per stage folder, so all deposits in a stage
                // write to the same index path.
                string attachmentFileIndexFileName = Path.Combine(stageBondFilePath, "AttachmentFileIndex.xml");
                AttachmentFile attachmentFileTotal = new AttachmentFile();
                attachmentFileTotal.FullFileName = attachmentFileIndexFileName;
                if (!fileNames.Contains(attachmentFileIndexFileName))
                {
                    fileNames.Add(attachmentFileIndexFileName);
                }

                // Each item adds its AttachmentFile to the index and its FullFileName to the zip
                // list. The zip therefore holds the index file first, then the listed files in
                // list order.
                foreach (var ctrlAttachmentItem in ctrlCertItems)
                {
                    supplementAttachments.Add(ctrlAttachmentItem._attachmentFile);
                    fileNames.Add(ctrlAttachmentItem._attachmentFile.FullFileName);
                }

                //生成附件包的XML文件
                XmlSerializerHelper.SerializerToFile(supplementAttachments, "attachmentFileList",
                    attachmentFileIndexFileName);
                LogHelper.WriteLog("上传文件XML路径：" + attachmentFileIndexFileName);
                // The index is written before zipping because its path is already in fileNames. A
                // false from ZipFiles shows a message and stops before any upload.
                if (!zf.ZipFiles(fileNames, newZipFileName))
                {
                    CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("yasuowenjianshibai", "压缩文件失败！"), MessageBoxButtons.OK);
                    return false;
                }
                #endregion


                #region 上传文件
                // The zip is uploaded under the login token and account, the project's tender
                // number, the stage and fileId, with the literal kind "bailPayFile" and the type
                // "zip".
                uploadFile = UploadFileController.Instance.UploadFiles(Consts.MemberShip.LoginAccount.AccessToken,
    Consts.MemberShip.LoginAccount.LoginAccount,
                Consts.TenderProjectPacks.TenderNoNumber,
    _bidCashDepositInfo.StageId, ProjectContext.StageType,
    fileId, "bailPayFile", "zip", newZipFileName);
                // All four handlers are attached before UploadFile() is called, so events raised
                // during the transfer reach them.
                uploadFile.ProgressChanged +=
                    new Comm.Library.FileTransferV3.ProgressChangedEventHandler(UploadFile_ProgressChanged);
                uploadFile.OnTimeChanged +=
                    new Comm.Library.FileTransferV3.OnTimeChangedEventHandler(UploadFile_OnTimeChanged);
                uploadFile.FileTransferException +=
                    new Comm.Library.FileTransferV3.FileTransferException(UploadFile_FileTransferException);
                uploadFile.FileTranOver +=
                    new Comm.Library.FileTransferV3.FileTranOver(UploadFile_FileTranOver);

                uploadFile.UploadFile();
                #endregion
                return true;
            }
            catch (Exception ex)
            {
                // Any exception in the steps above ends here. The user sees an upload-failure
                // message, listeners get "uploadOver"/"00", and the method returns false.
                CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("qingxuanzeyaoshangchuandepingzheng3", "上传凭证失败！"), MessageBoxButtons.OK);
                BroadcastMsg msg = new BroadcastMsg();
                msg.Action = "uploadOver";
                msg.Data = "00";
                ReceviceMessage(msg);
                LogHelper.WriteLog("保证金-凭证初始化失败", ex);

            }

            return false;
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <returns></returns>
        public bool Cancel()
        {
            // Stops the current transfer if Submit created one. It returns true whether or not
            // anything was running.
            if (uploadFile != null)
            {
                uploadFile.Stop();
            }

            return true;
        }

        #region
        /// <summary>
        /// Runs after the zip has reached the server and makes the final submit on the UI thread,
        /// with Submit's fileId and status "02". The message starts as "00" and becomes "01" only
        /// when the server accepts. A rejection shows the server message and an exception is only
        /// logged, but listeners receive the message in every case.
        /// </summary>
        private void UploadFile_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            FormController.Instance.ControlInvoke(this, delegate
            {
                string message = "";
                BroadcastMsg msg = new BroadcastMsg();
                msg.Action = "uploadOver";
                msg.Data = "00";
                try
                {
                    bool result = false;
                    //保证金账户提交
                    if (AppSettingsShowBondInfos)
                    {
                        // With the setting on, BondInfos is sent too; apart from that the two
                        // calls take the same arguments.
                        result = SubmitCertController.Instance.SubmitSupplierBidBondCertInfo(_bidCashDepositInfo.StageId,
                            _bidCashDepositInfo.Id, fileId, "02", BondInfos, ref message);
                    }
                    else
                    {
                        result = SubmitCertController.Instance.SubmitSupplierBidBondCertInfo(_bidCashDepositInfo.StageId,
                            _bidCashDepositInfo.Id, fileId, "02", ref message);
                    }

                    if (!result)
                    {
                        CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("tijiaoshibai", "提交失败！") + "（" + message + ")", MessageBoxButtons.OK);
                    }
                    else
                    {
                        msg.Data = "01";
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("保证金-上传凭证后确认结果失败", ex);
                }
                if (ReceviceMessage != null)
                {
                    ReceviceMessage(msg);
                }
            });

        }

        /// <summary>
        /// Stops the transfer, sets abort to true and reports "uploadOver"/"00". Unlike the other
        /// handlers it raises the event without ControlInvoke, so listeners run on whatever thread
        /// raised the exception event.
        /// </summary>
        private void UploadFile_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            if (uploadFile != null)
            {
                uploadFile.Stop();
            }
            abort = true;
            if (ReceviceMessage != null)
            {
                BroadcastMsg msg = new BroadcastMsg();
                msg.Action = "uploadOver";
                msg.Data = "00";
                ReceviceMessage(msg);
            }
        }

        /// <summary>
        /// 文件传输速度
        /// </summary>
        /// <param name="totalBytes"></param>
        /// <param name="transBytes"></param>
        /// <param name="speed"></param>
        private void UploadFile_OnTimeChanged(object sender, double totalBytes, double transBytes, double speed)
        {
            // Turns each timing report into up to three messages on the UI thread. Total size and
            // speed are always sent. Remaining time is sent only while speed is positive, which
            // also rules out dividing by zero.
            FormController.Instance.ControlInvoke(this, delegate
            {
                try
                {
                    // The byte counts are cast to long before GetFileSizeString formats them,
                    // which drops any fractional bytes.
                    string sizeString = FileUtil.GetFileSizeString((long)totalBytes);
                    string speedString = FileUtil.GetFileSizeString((long)speed);
                    string message = Consts.GetLangHelperInstance().GetValueByKey("wenjiandaxiao", "文件大小：");
                    BroadcastMsg msg = new BroadcastMsg();
                    msg.Action = "fileSize";
                    msg.Data = message + sizeString;
                    if (ReceviceMessage != null)
                    {
                        ReceviceMessage(msg);
                    }

                    // The localized text is a format string whose {0} receives speedString.
                    message = Consts.GetLangHelperInstance().GetValueByKey("shangchuansudu", "上传速度：{0}/S");
                    BroadcastMsg msg1 = new BroadcastMsg();
                    msg1.Action = "speed";
                    msg1.Data = string.Format(message, speedString);
                    if (ReceviceMessage != null)
                    {
                        ReceviceMessage(msg1);
                    }

                    if (speed > 0.0)
                    {
                        // Remaining seconds are the bytes not yet sent divided by bytes per
                        // second. With 10485760 in total, 5242880 sent and 1048576 per second:
                        // (10485760 - 5242880) / 1048576 = 5. The clamp below keeps a sent count
                        // above the total from giving a negative time.
                        double remainTime = (totalBytes - transBytes) / speed;
                        if (remainTime < 0)
                        {
                            remainTime = 0;
                        }

                        message = Consts.GetLangHelperInstance().GetValueByKey("shengyushijian", "剩余时间：");
                        BroadcastMsg msg2 = new BroadcastMsg();
                        msg2.Action = "remainTime";
                        msg2.Data = message + TimeConvertController.Instance.ParseTimeSeconds(remainTime);
                        if (ReceviceMessage != null)
                        {
                            ReceviceMessage(msg2);
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("保证金-上传文件ontime失败", ex);
                }
            });
        }

        /// <summary>
        /// 文件传输进度
        /// </summary>
        /// <param name="totalBytes"></param>
        /// <param name="transBytes"></param>
        /// <param name="progressPercentage"></param>
        /// <param name="speed"></param>
        private void UploadFile_ProgressChanged(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            // Forwards the percentage as text on the UI thread using double.ToString, so 42.5
            // arrives as "42.5" in the current culture's number format.
            FormController.Instance.ControlInvoke(this, delegate
            {
                try
                {
                    BroadcastMsg msg = new BroadcastMsg();
                    msg.Action = "progress";
                    msg.Data = progressPercentage.ToString();
                    if (ReceviceMessage != null)
                    {
                        ReceviceMessage(msg);
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message);
                }
            });
        }

        #endregion

        #region 增加附件
        /// <summary>
        /// Imports one voucher. The file must pass CertFileController.ValidCert. It is then copied
        /// into &lt;CertFilePath&gt;\&lt;StageId&gt;\&lt;Id&gt; under a "BidBondCertificate-" name
        /// with a fresh GUID, so repeated imports of the same file get distinct copies. The
        /// wrapping CtrlCertItem goes into ctrlCertItems only. Submit therefore packs it, but the
        /// checks that walk flplAttachmentList do not see it.
        /// </summary>
        private void btnAddFile_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog ofd = new OpenFileDialog();
                // The dialog filter comes from the certFileType app setting.
                ofd.Filter = ConfigurationManager.AppSettings.Get("certFileType");

                DialogResult result = ofd.ShowDialog(this);
                //遍历选中的文件
                if (result == DialogResult.OK)
                {
                    string message = "";
                    if (!CertFileController.Instance.ValidCert(ofd.FileName, ref message))
                    {
                        CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("daorufujianshibai", "导入附件失败！") + Environment.NewLine + "(" + message + ")", MessageBoxButtons.OK);
                        return;
                    }

                    string newBidCertPath = Path.Combine(Consts.CertFilePath, 
                        _bidCashDepositInfo.StageId + "\\" + _bidCashDepositInfo.Id);
                    if (!Directory.Exists(newBidCertPath))
                    {
                        Directory.CreateDirectory(newBidCertPath);
                    }
                    // For a chosen file "a.pdf" this yields
                    // <CertFilePath>\<StageId>\<Id>\BidBondCertificate-<32 hex digits>.pdf.
                    string newFileName = Path.Combine(newBidCertPath, "BidBondCertificate-" + Guid.NewGuid().ToString("N") +
                                                                      Path.GetExtension(ofd.FileName));
                    File.Copy(ofd.FileName, newFileName);

                    attachmentFile = new AttachmentFile();
                    attachmentFile.Id = Guid.NewGuid().ToString("N");
                    attachmentFile.Name = Path.GetFileName(ofd.FileName);
                    attachmentFile.FullFileName = newFileName;
                    // Status "00" and FileType "01" are fixed codes here; items added through
                    // lblAddAttachment_Click use Status "01" instead.
                    attachmentFile.Status = "00";
                    attachmentFile.FileType = "01";
                    attachmentFile.Ext = Path.GetExtension(ofd.FileName);
                    CtrlCertItem ctrlAttachmentItem = new CtrlCertItem();
                    ctrlAttachmentItem.Init(attachmentFile);
                    ctrlAttachmentItem.Name = attachmentFile.Id;
                    ctrlAttachmentItem.DelCert += new Action<CtrlCertItem>(DelCert);
                    FormController.Instance.ControlInvoke(this, delegate
                    {
                        ctrlCertItems.Add(ctrlAttachmentItem);
                    }); 
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保证金-添加附件失败", ex);
            }
        }

        /// <summary>
        /// 删除附件项
        /// </summary>
        /// <param name="ctrlCertItem"></param>
        private void DelCert(CtrlCertItem ctrlCertItem)
        {
            // Raised by a CtrlCertItem's DelCert event. It removes the item from both the panel
            // and ctrlCertItems on the UI thread, so what is shown and what Submit packs stay the
            // same.
            try
            {
                FormController.Instance.ControlInvoke(this, delegate
                {
                    flplAttachmentList.Controls.Remove(ctrlCertItem);
                    ctrlCertItems.Remove(ctrlCertItem);
                });
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        private void pnlFileList_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs its checks in order: the optional legal notice, the file-count limit, the dialog
        /// filter, a non-empty extension, the total-size limit, and a duplicate file name. A failed
        /// check shows a message and returns before anything is copied. The whole sequence runs
        /// through ControlInvoke, so the dialog and the messages belong to the UI thread.
        /// </summary>
        private void lblAddAttachment_Click(object sender, EventArgs e)
        {
            try
            {
                FormController.Instance.ControlInvoke(this, delegate
                {
                    string IsTips = Consts.Instance.NeedUpLoadAttachmentFileTip();
                    if ((IsTips == "01"))
                    {
                        //如果IsTips == "02"  将不提示
                        FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("UploadAttachmentFileTip", "平台不得发布及上传违反法律、法规及各类规范性文件有关规定的信息；严格执行国家保密法规，杜绝发布和推送涉密涉军信息。"));
                    }
                    int count = SettingConfig.SystemConfigManager().GetBondFileCount();
                    // pnlAddAttachment is itself a child of flplAttachmentList, which is why one
                    // is subtracted. With a limit of 3 and three items present, Controls.Count is
                    // 4, fileCount is 3, and the click is refused. A limit of 0 or less means no
                    // limit.
                    int fileCount = flplAttachmentList.Controls.Count - 1;
                    if (count > 0)
                    {
                        if (fileCount < count)
                        {
                        }
                        else
                        {
                            string message1 = Consts.GetLangHelperInstance().GetValueByKey("zuiduozhikeyishangchuan", "最多只可以上传");
                            string message2 = Consts.GetLangHelperInstance().GetValueByKey("gefujian", "个附件！");
                            CtrlNetWarn.MessageShow(this, message1 + count.ToString() + message2, MessageBoxButtons.OK);
                            return;
                        }
                    }

                    OpenFileDialog dialog = new OpenFileDialog();
                    var fileType = SettingConfig.SystemConfigManager().GetBondFileType();
                    dialog.Filter = fileType;
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        var fileName = dialog.FileName;//获取文件路径

                        FileInfo file = new FileInfo(fileName);
                        #region 只可以上传指定类型文件
                        // The extension is checked as a substring of the whole filter string, so
                        // ".pdf" passes for a filter containing "*.pdf", and a "*.*" entry lets
                        // any type through. An empty string is a substring of every string, so
                        // files without an extension pass here and are stopped by the next check.
                        if (!string.IsNullOrEmpty(fileType))
                        {
                            if (!fileType.Contains("*.*"))
                            {
                                if (!fileType.Contains(file.Extension.ToLower()))
                                {
                                    string message = Consts.GetLangHelperInstance().GetValueByKey("fujiangeshibuzhengque", "附件格式不正确！");
                                    CtrlNetWarn.MessageShow(this, message, MessageBoxButtons.OK);
                                    return;
                                }
                            }
                        }
                        #endregion
                        var fileExtName = file.Extension.ToLower();
                        if (string.IsNullOrEmpty(fileExtName))
                        {
                            string message = Consts.GetLangHelperInstance().GetValueByKey("buzhichitianjiameiyougeshidewenjian", "不支持添加没有格式的文件！");
                            CtrlNetWarn.MessageShow(this, message, MessageBoxButtons.OK);
                            return;
                        }

                        // The limit is in megabytes and covers all attachments together; a value
                        // of 0 or less turns the check off.
                        decimal fileMaxSize = decimal.Parse(SettingConfig.SystemConfigManager().GetBondFileSize().ToString());

                        if (fileMaxSize > 0)
                        {
                            // Starts from the new file's size in bytes and adds the current
                            // on-disk size of every listed item.
                            var size = (decimal)file.Length;
                            foreach (Control c in flplAttachmentList.Controls)
                            {
                                if (c is CtrlCertItem)
                                {
                                    var item = c as CtrlCertItem;
                                    FileInfo allSize = new FileInfo(item._attachmentFile.FullFileName);
                                    string fileSize = allSize.Length.ToString();
                                    decimal fSize;
                                    decimal.TryParse(fileSize, out fSize);
                                    if (fSize > 0)
                                    {
                                        size += fSize;
                                    }
                                }
                            }

                            // Bytes are converted to megabytes before the comparison. A new 3 MB
                            // file with 2.5 MB already attached gives 5.5, which a limit of 5
                            // rejects.
                            size = size / 1024 / 1024;
                            if (fileMaxSize < size)
                            {
                                string message = Consts.GetLangHelperInstance().GetValueByKey("fujiandaxiaobunengchaoguo", "附件大小不能超过");
                                CtrlNetWarn.MessageShow(this, message + fileMaxSize.ToString() + "M", MessageBoxButtons.OK);
                                return;
                            }
                        }

                        // Duplicates are judged by the original file name alone, so two files with
                        // the same name from different folders count as the same attachment.
                        var fileNameShort = file.Name;
                        List<string> fileNames = new List<string>();
                        foreach (Control c in flplAttachmentList.Controls)
                        {
                            if (c is CtrlCertItem)
                            {
                                var item = c as CtrlCertItem;
                                fileNames.Add(item._attachmentFile.Name);
                            }
                        }

                        if (!fileNames.Contains(fileNameShort))
                        {
                            // The chosen file is copied into the user's temp folder under a fresh
                            // GUID name, overwriting any file already there. The item points at
                            // that copy, its Id is the GUID part, and Name keeps the original name
                            // used by the duplicate check.
                            string pathTemp = Path.GetTempPath();
                            Guid guid = Guid.NewGuid();
                            string guidStr = guid.ToString("N");
                            var newFileName = pathTemp + guidStr + Path.GetExtension(fileName);
                            File.Copy(fileName, newFileName, true);
                            
                            var ctrlAddAttachment = new CtrlCertItem();
                            AttachmentFile file1 = new AttachmentFile();
                            file1.FullFileName = newFileName;
                            file1.Name = Path.GetFileName(fileName);
                            file1.Ext = Path.GetExtension(fileName);
                            file1.Id = Path.GetFileNameWithoutExtension(newFileName);
                            file1.FileType = "01";
                            file1.Status = "01";
                            ctrlAddAttachment.Init(file1);

                            ctrlAddAttachment.DelCert += new Action<CtrlCertItem>(DelCert);
                            FormController.Instance.ControlInvoke(this, delegate
                            {
                                // Removing pnlAddAttachment and adding it back after the new item
                                // keeps the add button last in the flow. The scroll settings then
                                // move the view toward the end, where the new item sits.
                                ctrlCertItems.Add(ctrlAddAttachment);
                                flplAttachmentList.Controls.Remove(pnlAddAttachment);
                                flplAttachmentList.Controls.Add(ctrlAddAttachment);
                                flplAttachmentList.Controls.Add(pnlAddAttachment);
                                flplAttachmentList.VerticalScroll.Maximum = 0;
                                flplAttachmentList.AutoScrollPosition = new Point(flplAttachmentList.HorizontalScroll.Maximum, flplAttachmentList.VerticalScroll.Maximum);
                            });
                        }
                        else
                        {
                            string message = Consts.GetLangHelperInstance().GetValueByKey("gaifujianyitianjia", "该附件已添加！");
                            CtrlNetWarn.MessageShow(this, message, MessageBoxButtons.OK);

                        }
                    }
                });
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("添加附件发生错误：",ex);
            }
        }

        #endregion
        /// <summary>
        /// 获取是否有附件
        /// </summary>
        /// <returns></returns>
        public bool GetAttachmentFileCount()
        {
            // Reports whether any panel child is exactly a CtrlCertItem. GetType().Equals does not
            // match subclasses, unlike the is checks elsewhere, and pnlAddAttachment never counts.
            foreach (Control c in flplAttachmentList.Controls)
            {
                if (c.GetType().Equals(typeof(CtrlCertItem)))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 获取是否上传了发票申请单word
        /// </summary>
        /// <returns></returns>
        public bool GetIsHasMustUploadFile()
        {
            // True when a listed item has MustUploadFileType "01". Within this control only
            // AddApplyInvoiceFileInfoAttachmentsList sets that value, on the signed invoice PDF.
            foreach (Control c in flplAttachmentList.Controls)
            {
                var item = c as CtrlCertItem;
                if (item != null)
                {
                    if (item != null && item.MustUploadFileType == "01")
                    {
                        return true;
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// 处理发票申请单文件
        /// </summary>
        /// <returns></returns>
        public bool ProcessInvoiceApplyFile()
        {
            try
            {
                // The Aspose licence check runs first. If it fails, the message is shown on the UI
                // thread and no file is written.
                if (!AsposeHelper.AuthorizationLicense())
                {
                    FormController.Instance.ControlInvoke(this, delegate
                    {
                        CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("jiaoyanzhengshushixiao", "校验asposeWord证书失效！"), MessageBoxButtons.OK);
                    });
                    return false;
                }
                // Cleared before anything can fail, so a signed PDF from an earlier call cannot
                // make this call return true.
                hasSignedPdf = false;
                string newBidCertPath = Path.Combine(Consts.CertFilePath,
                                        _bidCashDepositInfo.StageId + "\\" + _bidCashDepositInfo.Id);
                if (!Directory.Exists(newBidCertPath))
                {
                    Directory.CreateDirectory(newBidCertPath);
                }

                // On each call the template is copied over a fixed BidBondApplyInvoice.docx in the
                // deposit's folder. The edits below therefore never touch the template, and every
                // run starts from it afresh.
                string applyInvoiceDocx = Path.Combine(newBidCertPath,"BidBondApplyInvoice.docx");
                string Url = System.Windows.Forms.Application.StartupPath + "\\Template\\InvoiceApply";
                string templeteFile = Path.Combine(Url, "ReturnBidSecurityInformationTemplate.docx");
                File.Copy(templeteFile, applyInvoiceDocx, true);
                //要替换模板路径
                var docx = new Document(applyInvoiceDocx);

                //创建工具
                var builder = new DocumentBuilder(docx);
                //遍历书签
                foreach (Bookmark bookmark in docx.Range.Bookmarks)
                {
                    // Each template bookmark is filled according to its name, and bookmarks not
                    // named here keep the template's text. Both date bookmarks get today's date as
                    // year, month and day with Chinese unit characters.
                    if (bookmark.Name == "tb_rq")//日期
                    {
                        bookmark.Text = DateTime.Now.ToString("yyyy年MM月dd日");//修改书签内容
                    }
                    else if (bookmark.Name == "tb_rq1")
                    {
                        bookmark.Text = DateTime.Now.ToString("yyyy年MM月dd日");//修改书签内容
                    }
                    else if (bookmark.Name == "tb_dxje")
                    {
                        // The amount appears twice: here as Price converted to decimal and passed
                        // to NumtoChinese, and under tb_je as Price followed by the unit text from
                        // PriceUnitStr.
                        bookmark.Text = Consts.Instance.NumtoChinese(Convert.ToDecimal(_bidCashDepositInfo.Price));//修改书签内容
                    }
                    else if (bookmark.Name == "tb_je")
                    {
                        bookmark.Text = _bidCashDepositInfo.Price + Consts.PriceUnitStr(_bidCashDepositInfo.BidPriceUnit);//修改书签内容
                    }
                    else if (bookmark.Name == "tb_fyj")
                    {
                        // Only voucher files whose extension is exactly .png, .jpg or .bmp are
                        // placed at this bookmark. The comparison is case-sensitive, so ".JPG" is
                        // skipped, and non-image attachments such as PDFs are not inserted.
                        List<string> imgNames = new List<string>();
                        foreach (var ctrlAttachmentItem in ctrlCertItems)
                        {
                            string filetype = Path.GetExtension(ctrlAttachmentItem._attachmentFile.FullFileName);
                            if (filetype == ".png" ||
                                filetype == ".jpg" ||
                                filetype == ".bmp")
                            {
                                imgNames.Add(ctrlAttachmentItem._attachmentFile.FullFileName);
                            }
                        }
                        AsposeHelper.ReplaceMarkToImage(bookmark, builder, docx, imgNames);
                    }
                    else if (bookmark.Name == "tb_xmbh")
                    {
                        bookmark.Text = Consts.TenderProjectPacks.TenderNo;
                    }
                    else if (bookmark.Name == "tb_xmmc")
                    {
                        bookmark.Text = Consts.TenderProjectPacks.TenderName;
                    }
                    else if (bookmark.Name == "tb_bdmc")
                    {
                        bookmark.Text = _bidCashDepositInfo?.PackName;
                    }
                    else if (bookmark.Name == "tb_bdbh")
                    {
                        bookmark.Text = _bidCashDepositInfo?.PackNo;
                    }
                    else if (bookmark.Name == "tb_lxdh")
                    {
                        bookmark.Text = hasInputDatabidCashDepositInfo?.ConnectTel;
                    }
                    else if (bookmark.Name == "tb_lxr")
                    {
                        bookmark.Text = hasInputDatabidCashDepositInfo?.ConnectPerson;
                    }
                    else if (bookmark.Name == "tb_qymc")
                    {
                        // Both company-name bookmarks take the organisation name of the logged-in
                        // account, not a value from the deposit record.
                        bookmark.Text = WELRITEC.Membership.Membership.GetIMemberShip().LoginAccount.OrganizationName;
                    }
                    else if (bookmark.Name == "tb_qymc1")
                    {
                        bookmark.Text = WELRITEC.Membership.Membership.GetIMemberShip().LoginAccount.OrganizationName;
                    }
                    else if (bookmark.Name == "tb_qyxxdz")
                    {
                        bookmark.Text = hasInputDatabidCashDepositInfo?.DepartAddress;
                    }
                    else if (bookmark.Name == "tb_yhhh")
                    {
                        bookmark.Text = hasInputDatabidCashDepositInfo?.BankLineNumber;
                    }
                    else if (bookmark.Name == "tb_yhmc")
                    {
                        bookmark.Text = hasInputDatabidCashDepositInfo?.BankName;
                    }
                    else if (bookmark.Name == "tb_yhzh")
                    {
                        bookmark.Text = hasInputDatabidCashDepositInfo?.Account;
                    }
                    else if (bookmark.Name == "tb_zbdljg")
                    {
                        bookmark.Text = Consts.TenderProjectPacks.AgentName;
                    }
                }
                //申请函PDF文件全路径
                applyInvoicePdf = Path.Combine(newBidCertPath, "BidBondApplyInvoice-" + Guid.NewGuid().ToString("N") + ".pdf");
                //保存文件 docx-->pdf
                docx.Save(applyInvoicePdf);

                // The dialog is modal, so hasSignedPdf has its final value when ShowDialog
                // returns: the signed and submitted PDF ("01", the dialog's OK) or a close ("00").
                FrmShowPDFAndSign applyForm = new FrmShowPDFAndSign(applyInvoicePdf, Consts.MemberShip.LoginAccount, true, "");
                // The method is called even for "00", in which case it does nothing and
                // hasSignedPdf stays false.
                AddApplyInvoiceFileInfoAttachmentsList(applyForm.ShowDialog(this) == DialogResult.OK ? "01" : "00");
                // Returns true only when the signing dialog reported "01".
                if (!hasSignedPdf)
                {
                    return false;
                }
                else
                {
                    return true;
                }
                
            }
            catch (Exception ex)
            {
                // A failure anywhere, including the template copy or the PDF conversion, shows the
                // exception text and returns false. Any PDF already written stays on disk.
                CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("chulifapiaoshenqingdanfashengcuowu", "处理发票申请单发生错误！") + ex.Message, MessageBoxButtons.OK);
                LogHelper.WriteLog("处理发票申请单发生错误", ex);
            }
            return false;
        }

        /// <summary>
        /// 将发票申请函PDF文件信息添加到附件中
        /// </summary>
        /// <param name="loadType">   "01":提交附件列表  "00"：关闭</param>
        private void AddApplyInvoiceFileInfoAttachmentsList(string loadType)
        {
            // For "01" it sets hasSignedPdf, then runs the same size and duplicate-name checks as
            // lblAddAttachment_Click on the generated PDF before adding it as a must-upload item;
            // any other code does nothing. hasSignedPdf is set before those checks, so
            // ProcessInvoiceApplyFile still returns true when the PDF is refused for size.
            try
            {
                if (loadType == "01")
                {
                    //处理有签名pdf的情况
                    hasSignedPdf = true;
                    string apply = applyInvoicePdf;

                    FileInfo file = new FileInfo(apply);
                    decimal fileMaxSize = decimal.Parse(SettingConfig.SystemConfigManager().GetBondFileSize().ToString());

                    if (fileMaxSize > 0)
                    {
                        var size = (decimal)file.Length;
                        foreach (Control c in flplAttachmentList.Controls)
                        {
                            if (c is CtrlCertItem)
                            {
                                var item = c as CtrlCertItem;
                                FileInfo allSize = new FileInfo(item._attachmentFile.FullFileName);
                                string fileSize = allSize.Length.ToString();
                                decimal fSize;
                                decimal.TryParse(fileSize, out fSize);
                                if (fSize > 0)
                                {
                                    size += fSize;
                                }
                            }
                        }

                        size = size / 1024 / 1024;
                        if (fileMaxSize < size)
                        {
                            string message = Consts.GetLangHelperInstance().GetValueByKey("fujiandaxiaobunengchaoguo", "附件大小不能超过");
                            CtrlNetWarn.MessageShow(this, message + fileMaxSize.ToString() + "M", MessageBoxButtons.OK);
                            return;
                        }
                    }

                    // Every ProcessInvoiceApplyFile call gives the PDF a new GUID name. This name
                    // check therefore never matches a PDF added by an earlier call, and each
                    // signed run adds its own item.
                    var fileNameShort = file.Name;
                    List<string> fileNames = new List<string>();
                    foreach (Control c in flplAttachmentList.Controls)
                    {
                        if (c is CtrlCertItem)
                        {
                            var item = c as CtrlCertItem;
                            fileNames.Add(item._attachmentFile.Name);
                        }
                    }

                    if (!fileNames.Contains(fileNameShort))
                    {
                        string pathTemp = Path.GetTempPath();
                        Guid guid = Guid.NewGuid();
                        string guidStr = guid.ToString("N");
                        // As with manual attachments, the item points at a GUID-named copy in the
                        // temp folder, while Name keeps the generated PDF's file name.
                        var newFileName = pathTemp + guidStr + Path.GetExtension(apply);
                        File.Copy(apply, newFileName, true);

                        var ctrlAddAttachment = new CtrlCertItem();
                        AttachmentFile file1 = new AttachmentFile();
                        file1.FullFileName = newFileName;
                        file1.Name = Path.GetFileName(apply);
                        file1.Ext = Path.GetExtension(apply);
                        file1.Id = Path.GetFileNameWithoutExtension(newFileName);
                        file1.FileType = "01";
                        file1.Status = "01";
                        ctrlAddAttachment.Init(file1);
                        //标记为必传的类型
                        ctrlAddAttachment.MustUploadFileType = "01";

                        // Deleting this item through DelCert removes it like any other, after
                        // which GetIsHasMustUploadFile no longer finds it.
                        ctrlAddAttachment.DelCert += new Action<CtrlCertItem>(DelCert);
                        FormController.Instance.ControlInvoke(this, delegate
                        {
                            ctrlCertItems.Add(ctrlAddAttachment);
                            flplAttachmentList.Controls.Remove(pnlAddAttachment);
                            flplAttachmentList.Controls.Add(ctrlAddAttachment);
                            flplAttachmentList.Controls.Add(pnlAddAttachment);
                            flplAttachmentList.VerticalScroll.Maximum = 0;
                            flplAttachmentList.AutoScrollPosition = new Point(flplAttachmentList.HorizontalScroll.Maximum, flplAttachmentList.VerticalScroll.Maximum);
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("发票申请单添加到附件中发生错误", ex);
            }
        }

    }


}
