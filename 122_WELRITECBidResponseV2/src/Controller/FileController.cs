/*
 * Wraps the file transfer library for bid files. Downloads go through DownloadFileController with
 * the logged-in account's access token, and uploads go to the configured upload service with a
 * query string built from the current tender and login data in Consts. Library events are
 * re-raised through this class's own events, so UI code subscribes once to the controller instead
 * of to each transfer object. Retry and thread counts are read from SettingConfig on every call.
 * ParseTimeSeconds formats a number of seconds as Chinese day, hour, minute and second text.
 */
using System;
namespace WELRITEC.BidResponseV2.Controller
{
    using WELRITEC.ProjectManagerCommonInfo.Controller;
    using Comm.Library.FileTransferV3;
    using WELRITEC.BaseLibrary;
    using System.Windows.Forms;
    using Comm.Library.Log;
    using System.IO;
    using WELRITEC.BidResponseV2.Common;
    class FileController
    {
        /// <summary>
        /// Lock object that guards the lazy creation of the shared instance.
        /// </summary>
        private static readonly object _obj = new object();

        private static FileController instance = null;
        /// <summary>
        /// Double-checked locking; the inner check stops two threads that both passed the outer
        /// check from each creating an instance.
        /// </summary>
        public static FileController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                            instance = new FileController();
                    }
                }
                return instance;
            }
        }

        #region 事件

        /// <summary>
        /// 传送异常处理事件
        /// </summary>
        /// <param name="sender">传送对象</param>
        /// <param name="exception">异常对象</param>
        /// <param name="abort">是否终止下载</param>
        /// <returns>无</returns>
        public delegate void TransExceptionHandle(
            object sender,
            Exception exception,
            ref Boolean abort);

        /// <summary>
        /// Raised for download failures, both those the transfer library reports and exceptions
        /// thrown while DownloadFile sets up the download. Handlers get abort by reference, but
        /// DownloadFile does not read back what they write.
        /// </summary>
        public event TransExceptionHandle TransException;
        /// <summary>
        /// 上传文件
        /// </summary>
        public delegate void UploadloadExceptionHandle(
           object sender,
           Exception exception,
           ref Boolean abort);


        /// <summary>
        /// Upload events are forwarded from the IUploadFile that each UploadloadFile call creates.
        /// </summary>
        public event UploadloadExceptionHandle UploadloadException;

        /// <summary>
        /// 上传成功处理委托
        /// </summary>
        public delegate void UploadloadOverHandle(
           object sender,
           String fileName,
           String url,
           ref object responseData);

        public event UploadloadOverHandle UploadloadOver;

        /// <summary>
        /// 上传实时信息处理委托
        /// </summary>
        public delegate void UploadloadOnTimeHandle(
           object sender,
           Double totalBytes,
           Double transBytes,
           Double speed);

        /// <summary>
        /// Carries running byte counts and speed; UploadloadProcess carries the same data plus a
        /// percentage.
        /// </summary>
        public event UploadloadOnTimeHandle UploadloadOnTime;

        /// <summary>
        /// 上传进度处理委托
        /// </summary>
        /// <param name="sender">传送者对象</param>
        /// <param name="totalBytes">文件总字节数</param>
        /// <param name="transBytes">传送字节数</param>
        /// <param name="progressPercentage">进度百分比</param>
        /// <param name="speeed">下载速度(单位：字节/秒)</param>
        /// <returns>无</returns>
        public delegate void UploadloadProcessHandle(
           object sender,
           Double totalBytes,
           Double transBytes,
           Double progressPercentage,
           Double speeed);
        public event UploadloadProcessHandle UploadloadProcess;
        #endregion
        /// <summary>
        /// The constructor is public, so objects other than Instance can exist, each with its own
        /// subscribers and its own downloadFile field.
        /// </summary>
        public FileController()
        {
        }
        /// <summary>
        /// Holds the last interface returned by GetDownloadFileInf; Close does not act on it.
        /// </summary>
        private IDownloadFile _fileDownload;


        /// <summary>
        /// Creates a download interface without an access token, stores it in _fileDownload and
        /// returns it without subscribing to its events or starting it, so the caller must do both.
        /// </summary>
        public IDownloadFile GetDownloadFileInf(string downloadUrl,string savePath)
        {
            int maxFileTransferThreadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            int retryTimeout = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            _fileDownload = FileTransferFactory.GetDownloadFileIntf(savePath, downloadUrl, maxFileTransferThreadCount, retryTimeout);
           return _fileDownload;
        }

        /// <summary>
        /// The download most recently started by DownloadFile; a later call replaces it, so Close
        /// stops only the latest download.
        /// </summary>
        IDownloadFile downloadFile;
        internal void DownloadFile(string filePath,string downloadUrl)
        {
            try
            {
                // This path goes through DownloadFileController and passes the logged-in account's
                // access token, unlike GetDownloadFileInf.
                downloadFile = DownloadFileController.Instance.GetDownloadFileInf(
                     downloadUrl, filePath, Consts.MemerShip.LoginAccount.AccessToken);
                // Removing each handler before adding it keeps one subscription if the same object
                // comes back again; on a new object the removals do nothing.
                downloadFile.FileTranOver -= new FileTranOver(FileTransOver);
                downloadFile.FileTransferException -= new FileTransferException(FileTransException);
                downloadFile.FileTranOver += new FileTranOver(FileTransOver);
                downloadFile.FileTransferException += new FileTransferException(FileTransException);
                downloadFile.DownFile();
            }
            catch (Exception ex)
            {
                // A partly written file is deleted before the failure is reported, so a file left
                // at filePath is not a half download from this call.
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
                // Setup failures are reported with abort set to true.
                bool abort = true;
                FileTransException(this, ex, ref abort);
            }
        }

        /// <summary>
        /// Forwards only when someone has subscribed, which avoids a null event invocation.
        /// </summary>
        void FileTransException(object sender, Exception exception, ref bool abort)
        {
            if (TransException != null)
            {
                TransException(sender, exception, ref abort);
            }
        }

        void FileTransOver(object sender, string fileName, string url, ref object responseData)
        {
            if (TransOver != null)
            {
                TransOver(sender, fileName, url, ref responseData);
            }
        }

        /// <summary>
        /// 下载成功处理事件
        /// </summary>
        /// <param name="sender">传送者对象</param>     
        /// <param name="fileName">文件名</param>
        /// <param name="url">地址</param>
        /// <param name="responseData">响应数据</param>
        /// <returns>无</returns>
        public delegate void TransOverHandle(
            object sender,
            String fileName,
            String url,
            ref object responseData);
        public event TransOverHandle TransOver;


        /// <summary>
        /// Safe to call before any download; it only stops the object held in downloadFile.
        /// </summary>
        public void Close()
        {
            if (downloadFile != null)
            {
                downloadFile.Stop();
            }
        }

        /// <summary>
        /// The argument order differs from GetUploadBidFileInf: fileId becomes its fileRelationId.
        /// The upload object is kept only in a local variable, so Close cannot stop it, and
        /// exceptions from creating or starting the upload reach the caller.
        /// </summary>
        internal void UploadloadFile( string fileId,string filePath, string stageIds)
        {
            IUploadFile uploadFile = null;
            uploadFile = GetUploadBidFileInf(filePath, stageIds,fileId);
            // Removing each handler before adding it keeps one subscription per object.
            uploadFile.FileTransferException -= new FileTransferException(FileUpload_FileTransferException);
            uploadFile.ProgressChanged -= new ProgressChangedEventHandler(FileUpload_ProgressChanged);
            uploadFile.OnTimeChanged -= new OnTimeChangedEventHandler(FileUpload_OnTimeChanged);
            uploadFile.FileTranOver -= new FileTranOver(FileUpload_FileTranOver);
            uploadFile.FileTransferException += new FileTransferException(FileUpload_FileTransferException);
            uploadFile.ProgressChanged += new ProgressChangedEventHandler(FileUpload_ProgressChanged);
            uploadFile.OnTimeChanged += new OnTimeChangedEventHandler(FileUpload_OnTimeChanged);
            uploadFile.FileTranOver += new FileTranOver(FileUpload_FileTranOver);
            uploadFile.UploadFile();
        }

        /// <summary>
        /// 上传成功
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="fileName"></param>
        /// <param name="url"></param>
        /// <param name="responseData"></param>
        void FileUpload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            if (UploadloadOver != null)
            {
                UploadloadOver(sender, fileName, url, ref responseData);
            }
        }

        /// <summary>
        /// 上传进度信息通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="totalBytes"></param>
        /// <param name="transBytes"></param>
        /// <param name="speed"></param>
        void FileUpload_OnTimeChanged(object sender, Double totalBytes, Double transBytes, Double speed)
        {
            if (UploadloadOnTime != null)
            {
                UploadloadOnTime(sender, totalBytes, transBytes, speed);
            }
        }

        /// <summary>
        /// 上传进度信息通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="totalBytes"></param>
        /// <param name="transBytes"></param>
        /// <param name="progressPercentage"></param>
        /// <param name="speed"></param> 
        void FileUpload_ProgressChanged(object sender, Double totalBytes, Double transBytes, Double progressPercentage, Double speed)
        {
            if (UploadloadProcess != null)
            {
                UploadloadProcess(sender, totalBytes, transBytes, progressPercentage, speed);
            }
        }

        /// <summary>
        /// Handlers may set abort to tell the transfer library whether to stop the upload.
        /// </summary>
        void FileUpload_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            if (UploadloadException != null)
            {
                UploadloadException(sender, exception, ref abort);
            }
        }

        /// <summary>
        /// 上传文件服务接口信息
        /// </summary>
        /// <param name="fileName">文件</param>
        /// <param name="stageIds">标段ID列表,中间用","分割</param>
        /// <returns></returns>
        public IUploadFile GetUploadBidFileInf(string fileName, string stageIds, string fileRelationId)
        {
            IUploadFile uploadFile = null;
            // A "?" is appended directly, so the configured service URL is expected to have no
            // query string of its own.
            string serviceUrl = SettingConfig.SystemConfigManager().GetUploadFileServiceUrl();
            // Query values, in order: fixed fileType, tender number, login account, access token,
            // password, stage type, empty orgCode, empty packCodes, the comma-separated stage IDs,
            // tender number count field and the file relation ID. Values are inserted as they are,
            // without escaping.
            serviceUrl += string.Format("?fileType=receiveInventFile&tenderNo={0}&userName={1}&accessToken={2}&password={3}&stageType={4}&orgCode={5}&packCodes={6}&stageIds={7}&tenderNoNumber={8}&fileRelationId={9}", Consts.Instance.tenderProjectPacks.TenderNo, Consts.MemerShip.LoginAccount.LoginAccount, Consts.MemerShip.LoginAccount.AccessToken, Consts.MemerShip.LoginAccount.LoginAccountPassword, Consts.Instance.tenderProjectPacks.StageType, "", "", stageIds,Consts.Instance.tenderProjectPacks.TenderNoNumber,fileRelationId);
            int maxTryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            int maxFileTransferThreadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            // The last argument is passed as an empty string.
            uploadFile = FileTransferFactory.GetFileUploadIntf(fileName, serviceUrl, maxFileTransferThreadCount, maxTryTimes, "");
            return uploadFile;
        }



        /// <summary>
        /// Breaks t into days, hours, minutes and seconds, leaving out larger units that are zero;
        /// each unit is floored and followed by a space. Example: 3725 takes the hour branch: 1
        /// hour, floor(125/60) = 2 minutes, 5 seconds, giving "1小时 2分 5秒 ". 59.9 gives "59秒 ".
        /// Convert.ToInt16 throws OverflowException once a part exceeds 32767, for example more
        /// than 32767 days.
        /// </summary>
        public String ParseTimeSeconds(Double t)
        {
            String result = "";
            if (t >= 86400)
            {
                Int16 iDay = Convert.ToInt16(Math.Floor(t / 86400));
                Int16 iHour = Convert.ToInt16(Math.Floor((t % 86400) / 3600));
                Int16 iMinute = Convert.ToInt16(Math.Floor(((t % 86400) % 3600) / 60));
                Int16 iSecond = Convert.ToInt16(Math.Floor(((t % 86400) % 3600) % 60));
                result = iDay.ToString() + "天 " + iHour.ToString() + "小时 " + iMinute.ToString() + "分 " + iSecond.ToString() + "秒 ";
            }
            else if (t >= 3600)
            {
                Int16 iHour = Convert.ToInt16(Math.Floor(t / 3600));
                Int16 iMinute = Convert.ToInt16(Math.Floor((t % 3600) / 60));
                Int16 iSecond = Convert.ToInt16(Math.Floor((t % 3600) % 60));
                result = iHour.ToString() + "小时 " + iMinute.ToString() + "分 " + iSecond.ToString() + "秒 ";
            }
            else if (t >= 60)
            {
                Int16 iMinute = Convert.ToInt16(Math.Floor(t / 60));
                Int16 iSecond = Convert.ToInt16(Math.Floor(t % 60));
                result = iMinute.ToString() + "分 " + iSecond.ToString() + "秒 ";
            }
            else
            {
                Int16 iSecond = Convert.ToInt16(Math.Floor(t));
                result = iSecond.ToString() + "秒 ";
            }
            return result;
        }
    }
}
