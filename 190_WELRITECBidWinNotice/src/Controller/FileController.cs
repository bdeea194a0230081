/*
 * Starts attachment downloads through the file-transfer library and passes their completion and
 * failure events on to whoever subscribes here. DownloadFile asks GetDownloadFileInf for a
 * downloader. That downloader gets the thread and retry limits from settings and a URL that
 * carries the access token. DownloadFile then hooks the private relay handlers to it and starts
 * the transfer. The relay handlers forward to the public TransOver and TransException events, so a
 * caller must subscribe before calling DownloadFile to hear the outcome.
 */
using Comm.Library.FileTransferV3;
using Comm.Library.Log;
using WELRITEC.BaseLibrary;
using WELRITEC.BidWinNotice.Common;
using System;
using System.IO;

namespace WELRITEC.BidWinNotice.Controller
{
    /// <summary>
    /// 附件下载控制层
    /// </summary>
    class FileController
    {
        #region private
        private static readonly object _obj = new object();

        public static FileController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new FileController();
                    }
                }
                return instance;
            }
        }

        private static FileController instance = null;

        #endregion

        public delegate void TransExceptionHandle(object sender, Exception exception, ref bool abort);

        public delegate void TransOverHandle(object sender, string fileName, string url, ref object responseData);

        public event TransExceptionHandle TransException;

        public event TransOverHandle TransOver;

        /// <summary>
        /// Holds the downloader most recently made by GetDownloadFileInf.
        /// </summary>
        private IDownloadFile _fileDownload;

        #region 方法

        public FileController() { }


        public IDownloadFile GetDownloadFileInf(string downloadUrl, string savePath, string accessToken)
        {
            int maxFileTransferThreadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            int fileTransferExceptionRetryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();


            // The token is joined with '&', so downloadUrl is expected to already carry a query
            // string.
            downloadUrl = downloadUrl + "&accessToken=" + accessToken;
            _fileDownload = FileTransferFactory.GetDownloadFileIntf(savePath, downloadUrl, maxFileTransferThreadCount, fileTransferExceptionRetryTimes);
            return _fileDownload;
        }

        internal void DownloadFile(string filePath, string downloadUrl)
        {
            try
            {
                var downloadFile = GetDownloadFileInf(downloadUrl, filePath, Consts.MeberShip.LoginAccount.AccessToken);
                // Removing the handlers before adding them keeps each from being attached twice if
                // the same downloader object is handed back again.
                downloadFile.FileTranOver -= new FileTranOver(this.FileTransOver);
                downloadFile.FileTransferException -= new FileTransferException(this.FileTransException);
                downloadFile.FileTranOver += new FileTranOver(this.FileTransOver);
                downloadFile.FileTransferException += new FileTransferException(this.FileTransException);
                downloadFile.DownFile();
            }
            catch (Exception ex)
            {
                // On any exception a partly written file is deleted, so it is not later found as a
                // finished attachment. The exception is reported through TransException.
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
                // abort starts as true for errors raised here; a subscriber can read or change it
                // through the ref parameter.
                bool abort = true;
                FileTransException(this, ex, ref abort);
            }
        }


        private void FileTransException(object sender, Exception exception, ref bool abort)
        {
            // With no subscriber the exception is dropped silently, and the failure is logged only
            // when a subscriber did receive it.
            if (TransException != null)
            {
                this.TransException(sender, exception, ref abort);
                LogHelper.WriteLog("下载附件失败");
            }
        }

        private void FileTransOver(object sender, string fileName, string url, ref object responseData)
        {
            if (TransOver != null)
            {
                this.TransOver(sender, fileName, url, ref responseData);
            }
        }
        #endregion
    }
}
