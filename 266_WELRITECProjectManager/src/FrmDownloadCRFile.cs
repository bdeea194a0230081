/*
 * Shows the transfer document for one tender number in a small borderless loading form. On load it
 * first checks the local cache folder for that tender. If the file is missing, a background thread
 * asks the bidding service for a download URL and starts a file transfer. When the transfer
 * finishes, the handler unpacks the document and opens it. Worker-thread code reaches the form
 * only through Invoke, and each failure path logs, shows a message and sets DialogResult to close
 * the dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Threading;
using WELRITEC.BiddingService;
using WELRITEC.BaseModel;
using WELRITEC.BaseLibrary;
using Comm.Library;
using Comm.Library.Security;
using Comm.Library.XML;
using Comm.Library.FileTransfer;
using Comm.Library.Zip;
using WELRITEC.FrmMessageBox;
using Application = WELRITEC.BaseLibrary.Application;

namespace WELRITEC.ProjectManager
{
    public partial class FrmDownloadCRFile : Form
    {
        /// <summary>
        /// Tender number passed by the caller. It keys both the service request and the cache
        /// folder name.
        /// </summary>
        private string _tenderNo = "";

        public FrmDownloadCRFile(string tenderNo)
        {
            InitializeComponent();

            _tenderNo = tenderNo;
        }

        /// <summary>
        /// 此处为出让文件，不是招标文件
        /// </summary>
        private void ShowCRFile()
        {
            // The cache location is Application.GetBiddingChuRangFilePath() + hash + "//" + hash +
            // ".pdf", where hash is StringTo32MD5 of the tender number. The completion handler
            // writes the PDF to this same path.
            string md5 = StringCryptography.StringTo32MD5(_tenderNo);
            string fileName = Application.GetBiddingChuRangFilePath() + md5 + "//" + md5 + ".pdf";
            if (File.Exists(fileName))
            {
                Process.Start(fileName);
                return;
            }
            // The service call and the download would block the UI thread, so they run on a
            // separate thread. The tender number is passed as the thread argument.
            Thread thread = new Thread(new ParameterizedThreadStart(GetDownLoadCRFileUrl));
            thread.Start(_tenderNo);
        }
        
        /// <summary>
        /// 获取下载出让文件地址
        /// </summary>
        /// <param name="obj"></param>
        private void GetDownLoadCRFileUrl(object obj)
        {
            string tenderNo = obj.ToString();
            IBiddingService biddingService = BiddingServiceFactory.GetBiddingService();
            string fileUrl = "";
            string logInfo = "";
            // Only the tender number is supplied; the other string arguments are empty. Both a
            // false result and an empty URL are treated as failure.
            bool isSuccess = biddingService.GetBiddingFileApply("", "", "", tenderNo, "", "", "", "", out fileUrl, "", out logInfo);
            if (!isSuccess)
            {
                // The lambda runs on the UI thread through Invoke. Setting DialogResult closes the
                // modal form.
                MethodInvoker mi = () =>
                {
                    LogHelper.WriteLog("申请下载出让文件失败" + logInfo);
                    FrmMessage.ShowModal("下载出让文件失败！");
                    this.DialogResult = DialogResult.OK;
                };
                this.Invoke(mi);
                return;
            }
            if (string.IsNullOrEmpty(fileUrl))
            {
                MethodInvoker mi = () =>
                {
                    LogHelper.WriteLog("没有获取到出让文件的下载地址");
                    FrmMessage.ShowModal("下载出让文件失败！");
                    this.DialogResult = DialogResult.OK;
                };
                this.Invoke(mi);
                return;
            }
            int maxFileTransferThreadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            int maxRetryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();            
            string md5 = StringCryptography.StringTo32MD5(tenderNo);
            // The download folder is the same hash folder that ShowCRFile checks, so a completed
            // download is found as a cache hit next time.
            string fileSavePath = Application.GetBiddingChuRangFilePath() + md5 + "//";
            if (!Directory.Exists(fileSavePath))
            {
                Directory.CreateDirectory(fileSavePath);
            }
            string localFileName = fileSavePath + md5 + ".zip";
            IDownloadFile downloadBiddingFile = FileTransferFactory.GetDownloadFileIntf(localFileName, fileUrl, maxFileTransferThreadCount, maxRetryTimes);
            // A leftover zip from an earlier attempt is removed before the transfer writes to the
            // same name.
            if (File.Exists(localFileName)) File.Delete(localFileName);
            // The handlers are removed before they are added, so the object ends up with only one
            // subscription to each event.
            downloadBiddingFile.FileTranOver -= new FileTranOver(downloadBiddingFile_FileTranOver);
            downloadBiddingFile.FileTransferException -= new FileTransferException(downloadBiddingFile_FileTransferException);
            downloadBiddingFile.FileTranOver += new FileTranOver(downloadBiddingFile_FileTranOver);
            downloadBiddingFile.FileTransferException += new FileTransferException(downloadBiddingFile_FileTransferException);
            downloadBiddingFile.DownFile();
        }

        private void downloadBiddingFile_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            LogHelper.WriteLog(exception.Message, exception);
            // Setting abort stops the transfer at the first exception instead of letting it
            // continue.
            abort = true;

            MethodInvoker mi = () =>
            {
                LogHelper.WriteLog(exception.Message);
                FrmMessage.ShowModal("下载出让文件失败！");
                this.DialogResult = DialogResult.OK;
            };
            this.Invoke(mi);
        }

        /// <summary>
        /// Raised when the transfer completes, presumably on the transfer's thread, so UI work
        /// again goes through Invoke.
        /// </summary>
        private void downloadBiddingFile_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            if (File.Exists(fileName))
            {
                string md5 = StringCryptography.StringTo32MD5(_tenderNo);
                string targetPath = Application.GetBiddingChuRangFilePath() + md5 + "//";
                UnZipFile zipHelper = new UnZipFile();
                // Only the index file is extracted first; its contents decide which entry in the
                // zip holds the document.
                zipHelper.ExtractFile(fileName, "BiddingFileIndex.xml", targetPath);
                string xmlFile = targetPath + "BiddingFileIndex.xml";
                if (!File.Exists(xmlFile))
                {
                    MethodInvoker mi = () =>
                    {
                        LogHelper.WriteLog("没有找到BiddingFileIndex.xml");
                        FrmMessage.ShowModal("下载出让文件失败！");
                        this.DialogResult = DialogResult.OK;
                    };
                    this.Invoke(mi);
                    return;
                }
                List<FileIndexItemInfo> itemList = XmlSerializerHelper.DeserializerFromFile<List<FileIndexItemInfo>>(xmlFile, "biddingFileItemList");
                //从文件清单中提取出让文件
                string pdfName = "";
                // If several items have Type "BiddingFile", the last one wins. For example, FileID
                // "abc" gives the entry name "abc.pdf".
                foreach (var item in itemList)
                {
                    if (item.Type == "BiddingFile")
                    {
                        pdfName = item.FileID + ".pdf";
                    }
                }
                zipHelper.ExtractFile(fileName, pdfName, targetPath);
                if (!File.Exists(targetPath + pdfName))
                {
                    MethodInvoker mi = () =>
                    {
                        LogHelper.WriteLog("没有找到出让文件");
                        FrmMessage.ShowModal("下载出让文件失败！");
                        this.DialogResult = DialogResult.OK;
                    };
                    this.Invoke(mi);
                    return;
                }
                //copy
                File.Copy(targetPath + pdfName, targetPath + md5 + ".pdf", true);
                // The extracted PDF was copied to hash.pdf above, which is the name ShowCRFile
                // looks for. The original entry name is then deleted so only the cached copy
                // remains.
                File.Delete(targetPath + pdfName);

                // The PDF is opened with the shell's default handler for that file type.
                Process.Start(targetPath + md5 + ".pdf");
                // Closes the loading dialog on the UI thread once the document has been opened.
                this.Invoke(new MethodInvoker(() => this.DialogResult = DialogResult.OK));
            }
        }

        private void FrmDownloadCRFile_Load(object sender, EventArgs e)
        {
            ShowCRFile();
        }

    }
}
