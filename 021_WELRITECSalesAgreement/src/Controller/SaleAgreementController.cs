/*
 * Drives the download, display and upload of the sales agreement PDF, using the static fields of
 * Consts for identifiers, the PDF path, result flags and the owner control. ClickCtrl is the entry
 * point: if Consts.pdfFile names an existing file, ShowPdf shows it. Otherwise
 * DownLoadSaleAgreement asks SaleAgreementServices for a URL on a background thread and downloads
 * to a GUID-named PDF, and the transfer callbacks hand the file to FrmSignAndShowPdf on the UI
 * thread through Consts.control. UploadSalesAgreementFile zips the PDF with an XML index, applies
 * for a file relation id, and starts an upload whose callbacks confirm it with the server, set
 * Consts.UploadOK and signal uploadvoer. The form's setCloseHandle event calls CloseThread, which
 * stops the downloader and aborts the worker threads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using Comm.Library.FileTransferV3;
using WELRITEC.BaseLibrary;
using Comm.Library.Log;
using WELRITEC.FrmMessageBox;
using WELRITEC.SalesAgreement.Common;
using WELRITEC.SalesAgreement.Model;
using WELRITEC.FormBase.Controller;
using WELRITEC.AttachmentModels;
using Comm.Library.XML;
using WELRITEC.FormBase.Common;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using WELRITEC.ProjectManagerCommonInfo;
using SettingConfig = WELRITEC.BaseLibrary.SettingConfig;
using WELRITEC.CommonMessage;
using Comm.Library.Zip;

namespace WELRITEC.SalesAgreement.Controller
{
    public class SaleAgreementController
    {
        private static object _obj = new object();

        private static SaleAgreementController instance = null;

        /// <summary>
        /// GetDownloadFileInf sets this to the last downloader it made. DownloadSalesAgreement
        /// keeps the same object in downloadFile, which is the field CloseThread stops.
        /// </summary>
        private IDownloadFile _fileDownload;

        public static SaleAgreementController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new SaleAgreementController();
                    }
                }

                return instance;
            }
        }

        /// <summary>
        /// Set when an upload ends, either by the completion handler after server confirmation or
        /// by the exception handler. A waiting caller can then read Consts.UploadOK. As an
        /// auto-reset event, each Set releases one waiter and then clears.
        /// </summary>
        public AutoResetEvent uploadvoer = new AutoResetEvent(false);

        /// <summary>
        /// Kept so CloseThread can abort it; each ShowPdf call replaces the reference.
        /// </summary>
        private Thread ShowAgreementThread = null;

        /// <summary>
        /// Kept so CloseThread can abort it; each DownLoadSaleAgreement call replaces the
        /// reference.
        /// </summary>
        private Thread DownLoadAgreementThread = null;

        private IDownloadFile downloadFile = null;

        //构造方法
        private SaleAgreementController()
        {
        }

        /// <summary>
        /// Clears the shared agreement state before a new agreement is handled. pdfFile becomes
        /// null, which File.Exists treats as missing, so the next ClickCtrl downloads again.
        /// _fileRelationId, control and CbSaleAgreementCheckStatus are left as they are.
        /// </summary>
        internal void IniData()
        {
            Consts.pdfFile = null;
            Consts.PDFSignatureCount = 0;
            Consts.Isdownload = true;
            Consts._stageIds = "";
            Consts._tenderNoNumber = "";
            Consts._goodsType = "";
            Consts._orderNo = "";
            Consts.hasSignature = false;
            Consts.isSigned = false;
            Consts.UploadOK = false;
        }

        /// <summary>
        /// 产品及服务销售协议 下载目录
        /// </summary>
        /// <returns></returns>
        public static String GetApplicationSaleAgreementsPath()
        {
            // The folder is built by appending to the resource-data path with a backslash. It is
            // created when absent, so callers can write into it at once.
            String path = ApplicationConsts.GetApplicationResDataPath() + "\\SaleAgreementsFile";
            if (!System.IO.Directory.Exists(path))
            {
                System.IO.Directory.CreateDirectory(path);
            }
            return path;
        }

        /// <summary>
        /// 显示PDF文件
        /// </summary>
        public void ShowPdf()
        {
            //判断，是否带有签章
            if (Consts.hasSignature)
            {
                //显示已签章的PDF文件
                ShowAgreementThread = new Thread(new ThreadStart(ShowLocalSignaturedPdf));
                // A background thread does not keep the process alive when the application exits.
                ShowAgreementThread.IsBackground = true;
                // The PDF is loaded from a separate thread through ControlInvoke, because the
                // ShowDialog call below does not return until the form closes.
                ShowAgreementThread.Start();
            }
            else
            {
                //显示要下载的PDF文件
                ShowAgreementThread = new Thread(new ThreadStart(ShowLocalNoSignaturePdf));
                ShowAgreementThread.IsBackground = true;
                ShowAgreementThread.Start();
            }
            // Modal over Consts.control; this call blocks until FrmSignAndShowPdf is closed.
            FrmSignAndShowPdf.Instance.ShowDialog(Consts.control);
        }

        /// <summary>
        /// 显示本地的已签章的PDF文件
        /// </summary>
        public void ShowLocalSignaturedPdf()
        {
            FormController.Instance.ControlInvoke(Consts.control, (MethodInvoker)delegate
            {
                // Used when Consts.hasSignature is true: the signed file opens in the preview
                // view.
                FrmSignAndShowPdf.Instance.ShowLocalPdf(Consts.pdfFile, "PDF预览界面");
            });
        }

        /// <summary>
        /// 显示本地的未签块的PDF文件
        /// </summary>
        public void ShowLocalNoSignaturePdf()
        {
            FormController.Instance.ControlInvoke(Consts.control, (MethodInvoker)delegate
            {
                // Used when Consts.hasSignature is false: the file opens in the signing view.
                FrmSignAndShowPdf.Instance.ShowDownLoadPdf(Consts.pdfFile, "PDF签章界面");
            });
        }

        /// <summary>
        /// 下载产品及服务销售协议
        /// </summary>
        public void DownLoadSaleAgreement()
        {
            //开一个线程下载生产产品及服务销售协议
            DownLoadAgreementThread = new Thread(new ThreadStart(DownloadSalesAgreement));
            DownLoadAgreementThread.IsBackground = true;
            // The download thread starts first, and its callbacks later fill the dialog opened
            // below.
            DownLoadAgreementThread.Start();
            //显示窗口
            FormController.Instance.ControlInvoke(Consts.control, (MethodInvoker)delegate
            {
                FrmSignAndShowPdf.Instance.ShowDialog(Consts.control);
            });
        }

        /// <summary>
        /// CributMListControl右键菜单查看PDF
        /// </summary>
        public void ClickCtrl()
        {
            // The shared form is made here, when it is first wanted: under Mono a FrmSkin made before it is shown
            // (its designer's ShowInTaskbar makes its window anew) stands blank over the pay page until closed.
            // Removing before adding keeps exactly one CloseThread subscription on it.
            FrmSignAndShowPdf.Instance.setCloseHandle -= new FrmSignAndShowPdf.SetCloseHandle(CloseThread);
            FrmSignAndShowPdf.Instance.setCloseHandle += new FrmSignAndShowPdf.SetCloseHandle(CloseThread);
            // A null, empty or missing path all fail File.Exists. In that case pdfFile is cleared
            // and a fresh download begins; an existing file is shown without contacting the
            // server.
            if (!System.IO.File.Exists(Consts.pdfFile))
            {
                Consts.pdfFile = "";
                DownLoadSaleAgreement();
            }
            else
            {
                ShowPdf();
            }
        }

        /// <summary>
        /// 关闭线程
        /// </summary>
        public void CloseThread()
        {
            // Any exception from stopping or aborting is logged and not rethrown. Both thread
            // fields keep their references afterwards.
            try
            {
                if (ShowAgreementThread != null)
                {
                    ShowAgreementThread.Abort();
                }
                if (DownLoadAgreementThread!=null)
                {
                    // downloadFile is only stopped inside this branch, so it is stopped only when
                    // a download thread has been started at some point.
                    if (downloadFile!=null)
                    {
                        downloadFile.Stop();
                    }
                    DownLoadAgreementThread.Abort();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("终止下载销售协议线程失败", ex);
            }
        }


        /// <summary>
        /// 下载销售协议
        /// </summary>
        public void DownloadSalesAgreement()
        {
            string _message = "";
            MessageInfo messageInfo = new MessageInfo();
            // Runs on the download thread and passes the four identifiers from Consts. A null
            // result means the service call threw, because GetSaleAgreementDownLoadUrl returns
            // null from its catch.
            RequestResult requestResult = SaleAgreementServices.Instance.GetSaleAgreementDownLoadUrl(Consts._stageIds, Consts._tenderNoNumber, Consts._goodsType, Consts._orderNo, ref messageInfo);
            if (requestResult != null)
            {
                // A FileRelationId of "0" is taken to mean there is no agreement file. The
                // message, the log entry and closing the form then run on the UI thread.
                if (requestResult.FileRelationId == "0")
                {
                    //表示没有下载地址
                    FormController.Instance.ControlInvoke(Consts.control, (MethodInvoker)delegate
                    {
                        FrmMessage.ShowModal("不存在已签章的《产品及服务销售协议》文件！");
                        LogHelper.WriteLog("不存在已签章的《产品及服务销售协议》文件！");
                        FrmSignAndShowPdf.Instance.Close();
                    });
                }
                else
                {
                    //表示下载URL存在
                    if (!string.IsNullOrEmpty(requestResult.DownUrl))
                    {
                        // The token is appended with '&', so DownUrl is expected to carry a query
                        // string already.
                        string downloadUrl = requestResult.DownUrl+"&accessToken="+Consts.MemerShip.LoginAccount.AccessToken;
                        // pdfFile first holds the folder and then the full path. A GUID in "N"
                        // format (32 hex digits, no hyphens) makes each download a new file, e.g.
                        // folder\<32 hex digits>.pdf.
                        Consts.pdfFile = GetApplicationSaleAgreementsPath();
                        if (!Directory.Exists(Consts.pdfFile))
                            Directory.CreateDirectory(Consts.pdfFile);
                        Consts.pdfFile = Consts.pdfFile + "\\" + System.Guid.NewGuid().ToString("N") + ".pdf";
                        downloadFile = GetDownloadFileInf(downloadUrl, Consts.pdfFile);
                        
                        // Removing each handler before adding it keeps one subscription per
                        // handler on this downloader.
                        downloadFile.FileTranOver -= (new FileTranOver(downLoadReceipt_FileTranOver));
                        downloadFile.FileTransferException -= (new FileTransferException(downLoadReceipt_FileTransferException));
                        downloadFile.FileTranOver += (new FileTranOver(downLoadReceipt_FileTranOver));
                        downloadFile.FileTransferException += (new FileTransferException(downLoadReceipt_FileTransferException));
                        // Starts the transfer. Success and failure arrive through the two handlers
                        // subscribed above.
                        downloadFile.DownFile();

                    }
                    else
                    {
                        // Reached when the server gave a relation id but an empty URL.
                        FormController.Instance.ControlInvoke(Consts.control, (MethodInvoker)delegate
                        {
                            FrmMessage.ShowModal("获取《产品及服务销售协议》下载URL出错");
                            LogHelper.WriteLog("下载《产品及服务销售协议》异常:" + _message);
                            FrmSignAndShowPdf.Instance.Close();
                        });
                    }
                }
            }
            else
            {
                FormController.Instance.ControlInvoke(Consts.control, (MethodInvoker)delegate
                {
                    FrmMessage.ShowModal("获取《产品及服务销售协议》下载地址异常！");
                    LogHelper.WriteLog("获取《产品及服务销售协议》下载地址发生错误：" + _message);
                    FrmSignAndShowPdf.Instance.Close();
                });
            }
        }

        /// <summary>
        /// 获取下载文件的接口
        /// </summary>
        /// <param name="downloadUrl">文件下载路径</param>
        /// <param name="savePath">保存路径</param>
        /// <returns></returns>
        public IDownloadFile GetDownloadFileInf(string downloadUrl, string savePath)
        {
            // The maximum thread count and the retry count from the system settings are passed on
            // to the transfer factory.
            int threadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            int retryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            _fileDownload = FileTransferFactory.GetDownloadFileIntf(savePath, downloadUrl, threadCount, retryTimes);
            return _fileDownload;
        }

        //下载完成后触发
        void downLoadReceipt_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            try
            {
                FormController.Instance.ControlInvoke(Consts.control, (MethodInvoker)delegate
                {
                    // This chooses the view by Consts.isSigned, whereas ShowPdf chooses by
                    // hasSignature: signed files open in preview, others in the signing view.
                    if (Consts.isSigned)
                    {
                        FrmSignAndShowPdf.Instance.ShowLocalPdf(Consts.pdfFile, "PDF预览界面");
                    }
                    else
                    {
                        FrmSignAndShowPdf.Instance.ShowDownLoadPdf(Consts.pdfFile, "PDF签章界面");
                    }
                });
            }
            catch (Exception er)
            {
                LogHelper.WriteLog("下载《产品及服务销售协议》异常:", er);
                FrmMessage.ShowModal("下载《产品及服务销售协议》异常!");
                // Clearing pdfFile and AlreadyLoadPdf means the next ClickCtrl fails File.Exists
                // and downloads again.
                Consts.pdfFile = "";
                FrmSignAndShowPdf.Instance.AlreadyLoadPdf = false;
            }
        }

        //下载发送异常后触发
        void downLoadReceipt_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            try
            {
                FormController.Instance.ControlInvoke(Consts.control, (MethodInvoker)delegate
                {
                    FrmMessage.ShowModal("下载《产品及服务销售协议》异常!");
                    LogHelper.WriteLog("下载《产品及服务销售协议》异常:", exception);
                    FrmSignAndShowPdf.Instance.Close();
                });
                // The form is closed and pdfFile is cleared, so the next ClickCtrl starts a fresh
                // download.
                Consts.pdfFile = "";
            }
            catch (Exception er)
            {
                FormController.Instance.ControlInvoke(Consts.control, (MethodInvoker)delegate
                {
                    FrmMessage.ShowModal("下载《产品及服务销售协议》异常!");
                    LogHelper.WriteLog("下载《产品及服务销售协议》异常:", er);
                    FrmSignAndShowPdf.Instance.Close();
                });
                Consts.pdfFile = "";
            }
            // Set to true on every path before returning to the transfer library.
            abort = true;
        }

        /// <summary>
        /// 上传产品及服务销售协议
        /// </summary>
        /// <returns></returns>
        public bool UploadSalesAgreementFile(MsgStatus Loadingmsg)
        {
            try
            {
                Loadingmsg.Message = "正在上传《产品及服务销售协议》...";
                // Precondition: the downloaded or signed PDF must still exist at Consts.pdfFile;
                // otherwise the user is told to download again and false is returned.
                if (!File.Exists(Consts.pdfFile))
                {
                    LogHelper.WriteLog("上传的文件《产品及服务销售协议》" + Consts.pdfFile + "不存在。");
                    MessageBox.Show(Consts.control, "上传的文件《产品及服务销售协议》不存在，请先重新下载！", "警告！");
                    return false;
                }

                // Path.GetTempPath returns a path ending in a separator, which is why plain
                // concatenation builds destNewFileName below. The zip has a fixed name and is
                // deleted first, so each upload rebuilds it.
                string TempPath = System.IO.Path.GetTempPath(); ;
                string zipfile = System.IO.Path.Combine(TempPath, "SalesAgreementFile.zip");
                if (Directory.Exists(TempPath))
                {
                    if (File.Exists(zipfile))
                        File.Delete(zipfile);
                    string newFileName = System.Guid.NewGuid().ToString("N");
                    string destNewFileName = TempPath + newFileName + Path.GetExtension(Consts.pdfFile);
                    // The copy is made under a new GUID name. So Name becomes "<guid>.pdf", Id
                    // becomes "<guid>" and Ext becomes "pdf", with the dot removed.
                    File.Copy(Consts.pdfFile, destNewFileName, true);

                    List<string> fileList = new List<string>();
                    List<AttachmentFile> attachmentFileList = new List<AttachmentFile>();
                    AttachmentFile attachmentFile = new AttachmentFile();
                    attachmentFile.FileType = "00";
                    attachmentFile.Status = "01";
                    attachmentFile.Name = System.IO.Path.GetFileName(destNewFileName);
                    attachmentFile.Id = Path.GetFileNameWithoutExtension(destNewFileName);
                    attachmentFile.Ext = System.IO.Path.GetExtension(destNewFileName).Replace(".", "");
                    attachmentFile.FullFileName = destNewFileName;
                    if (!attachmentFileList.Contains(attachmentFile))
                    {
                        attachmentFileList.Add(attachmentFile);
                    }
                    string attachmentFileListPath = Path.Combine(TempPath, "AttachmentFileIndex.xml");
                    // The XML index is written while the list holds only the PDF entry. The index
                    // file is added to the list afterwards, so the zip carries both files but the
                    // index lists only the PDF.
                    XmlSerializerHelper.SerializerToFile<List<AttachmentFile>>(attachmentFileList, "attachmentFileList", attachmentFileListPath);

                    AttachmentFile itemFile = new AttachmentFile();
                    itemFile.FullFileName = attachmentFileListPath;
                    if (!attachmentFileList.Contains(itemFile))
                    {
                        attachmentFileList.Add(itemFile);
                    }
                    foreach (AttachmentFile item in attachmentFileList)
                    {
                        fileList.Add(item.FullFileName);
                    }
                    ZipFile zip = new ZipFile();
                    // If zipping fails, the user sees a message and false is returned before any
                    // server call.
                    if (!zip.ZipFiles(fileList, zipfile))
                    {
                        MessageBox.Show(Consts.control, "上传《产品及服务销售协议》失败！", "消息");
                        LogHelper.WriteLog("上传《产品及服务销售协议》文件失败，《产品及服务销售协议》压缩失败");
                        return false;
                    }
                    LogHelper.WriteLog("上传《产品及服务销售协议》的文件路径：" + zipfile);
                    MessageInfo messageInfo = new MessageInfo();
                    // The server hands out the file relation id for this upload. It is stored in
                    // Consts so FileUpload_FileTranOver can send it with the confirmation; an
                    // empty string means the application failed.
                    string _fileRelationId = SaleAgreementServices.Instance.ApplyUpload(Consts._stageIds, Consts._tenderNoNumber, Consts._goodsType, ref messageInfo);
                    if (!string.IsNullOrEmpty(_fileRelationId))
                    {
                        Consts._fileRelationId = _fileRelationId;
                    }
                    else
                    {
                        LogHelper.WriteLog("申请上传《产品及服务销售协议》失败：" + messageInfo.MessageDesc);
                        return false;
                    }
                    IUploadFile FileUploader = null;
                    // The upload is filed under the category "saleAgreement", with the extension
                    // "zip" taken from zipfile and the stage type from ProjectContext.
                    FileUploader = UploadFileController.Instance.UploadFiles(Consts.MemerShip.LoginAccount.AccessToken,
                        Consts.MemerShip.LoginAccount.LoginAccount,
                        Consts._tenderNoNumber,
                        Consts._stageIds,
                        ProjectContext.StageType,
                        _fileRelationId,
                        "saleAgreement",
                        System.IO.Path.GetExtension(zipfile).Replace(".", ""),
                        zipfile);
                    FileUploader.FileTransferException += new FileTransferException(FileUpload_FileTransferException);
                    FileUploader.FileTranOver += new FileTranOver(FileUpload_FileTranOver);
                    FileUploader.OnTimeChanged += (new OnTimeChangedEventHandler(FileUpload_OnTimeChanged));
                    FileUploader.ProgressChanged += (new ProgressChangedEventHandler(uploadFile_ProgressChanged));
                    FileUploader.UploadFile();
                    // True only means the upload has started. The final outcome arrives later in
                    // Consts.UploadOK, signalled through uploadvoer.
                    return true;
                }
                // Reached only when the temp directory does not exist.
                return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(Consts.control, "上传《产品及服务销售协议》发生错误!");
                LogHelper.WriteLog("上传《产品及服务销售协议》发生错误：", ex);
                return false;
            }
        }
        private void uploadFile_ProgressChanged(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
        }

        /// <summary>
        /// 上传产品及服务销售协议完成后触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="fileName"></param>
        /// <param name="url"></param>
        /// <param name="responseData"></param>
        private void FileUpload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            // Stays false unless the server confirmation below succeeds, so the catch can tell
            // whether confirmation had already passed.
            bool UpLoadSuccessed = false;
            try
            {
                FormController.Instance.ControlInvoke(Consts.control, (MethodInvoker)delegate
                {
                    MessageInfo messageInfo = new MessageInfo();
                    // Confirmation runs on the UI thread and sends the relation id saved by
                    // UploadSalesAgreementFile. UploadOK follows its result, and uploadvoer is set
                    // afterwards so any waiter reads the updated flag.
                    UpLoadSuccessed = SaleAgreementServices.Instance.ConfirmUploadSaleAgreement(Consts._stageIds, Consts._tenderNoNumber, Consts._goodsType, Consts._fileRelationId, ref messageInfo);
                    if (UpLoadSuccessed)
                    {
                        LogHelper.WriteLog("上传《产品及服务销售协议》成功");
                        Consts.UploadOK = true;
                    }
                    else
                    {
                        Consts.UploadOK = false;
                    }
                    uploadvoer.Set();
                });
            }
            catch (Exception er)
            {
                // If the confirmation already succeeded before the exception, UploadOK stays true;
                // otherwise it is false. In either case uploadvoer is signalled.
                if (!UpLoadSuccessed)
                {
                    Consts.UploadOK = false;
                    LogHelper.WriteLog("上传《产品及服务销售协议》失败，且发生错误：", er);
                }
                else 
                {
                    Consts.UploadOK = true;
                    LogHelper.WriteLog("上传《产品及服务销售协议》成功，但发生错误：", er);
                }
                uploadvoer.Set();
            }
        }

        private void FileUpload_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            try
            {
                FormController.Instance.ControlInvoke(Consts.control, (MethodInvoker)delegate
                {
                    MessageBox.Show("上传签章后的《产品及服务销售协议》失败!");
                    LogHelper.WriteLog("上传签章后的《产品及服务销售协议》失败：" + exception.Message);
                    // The failure flag is set before Set, so a caller released by uploadvoer reads
                    // false.
                    Consts.UploadOK = false;
                    uploadvoer.Set();
                });
            }
            catch (Exception er)
            {
                LogHelper.WriteLog("上传签章后的《产品及服务销售协议》失败：", er);
                Consts.UploadOK = false;
                uploadvoer.Set();
            }
            // Set to true after handling, on both the normal and the exception path.
            abort = true;
        }

        private void FileUpload_OnTimeChanged(object sender, double totalBytes, double transBytes, double speed)
        {
        }
        /// <summary>
        /// 解析时间秒
        /// </summary>
        /// <param name="t"></param>
        public string ParseTimeSeconds(double t)
        {
            // Seconds are split into days, hours, minutes and seconds, with each part floored.
            // Example: t = 90061 gives day 1 with 3661 left, hour 1, minutes 1, second 1, so the
            // result is "1天 1小时 1分 1秒 ". Each unit label is followed by a space.
            string _str = "";
            if (t >= 86400)
            {
                // Convert.ToInt16 throws OverflowException when the floored day count exceeds
                // 32767.
                int day = Convert.ToInt16(Math.Floor(t / 86400));
                int hour = Convert.ToInt16(Math.Floor((t % 86400) / 3600));
                int minutes = Convert.ToInt16(Math.Floor((t % 86400 % 3600) / 60));
                int second = Convert.ToInt16(Math.Floor(t % 86400 % 3600 % 60));
                _str = day + "天 " + hour + "小时 " + minutes + "分 " + second + "秒 ";
            }
            else if (t >= 3600)
            {
                int hour = Convert.ToInt16(Math.Floor(t / 3600));
                int minutes = Convert.ToInt16(Math.Floor((t % 3600) / 60));
                int second = Convert.ToInt16(Math.Floor(t % 3600 % 60));
                _str = hour + "小时 " + minutes + "分 " + second + "秒 ";
            }
            else if (t >= 60)
            {
                int minutes = Convert.ToInt16(Math.Floor(t / 60));
                int second = Convert.ToInt16(Math.Floor(t % 60));
                _str = minutes + "分 " + second + "秒 ";
            }
            else
            {
                // Inputs below 60, negatives included, end here. For example, -0.5 floors to -1
                // and gives "-1秒 ".
                int second = Convert.ToInt16(Math.Floor(t));
                _str = second + "秒 ";
            }
            return _str;
        }

    }
}
