using Comm.Library.FileTransferV3;
using WELRITEC.BaseLibrary;
using WELRITEC.WinBidResultPublic.Common;
using System;
using System.IO;

namespace WELRITEC.WinBidResultPublic.Controller
{
    /// <summary>
    /// 文件上传下载控件
    /// </summary>
    public class FileController
    {
        #region ------类和成员定义--------

        private static readonly Object _obj = new Object();
        private static FileController instance = null;
        public delegate void TransExceptionHandle(object sender, Exception exception, ref bool abort);
        public delegate void TransOverHandle(object sender, string fileName, string url, ref object responseData);
        private IDownloadFile _fileDownload;

        /// <summary>
        /// 单体模式-（自动类）
        /// </summary>
        public static FileController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        // The check is repeated under the lock so that only one instance is created.
                        if (instance == null)
                        {
                            instance = new FileController();
                        }
                    }
                }
                return instance;
            }
        }
        #endregion

        public event TransExceptionHandle TransException;
        public event TransOverHandle TransOver;

        /// <summary>
        /// The constructor is public, so instances other than the shared one can still be created,
        /// each with its own events.
        /// </summary>
        public FileController()
        {
        }

        /// <summary>
        /// 获取下载文件的路径和最大线程数和文件服务器地址
        /// </summary>
        /// <param name="downloadUrl"></param>
        /// <param name="savePath"></param>
        /// <param name="accessToken"></param>
        /// <returns></returns>
        public IDownloadFile GetDownloadFileInf(string downloadUrl, string savePath, string accessToken)
        {
            int downMax = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            int downRetries = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            // The token is appended with "&", so downloadUrl must already contain a query string.
            downloadUrl = downloadUrl + "&accessToken=" + accessToken;
            // Each call replaces the stored downloader; the thread count and retry count are read
            // from settings on every call.
            _fileDownload = FileTransferFactory.GetDownloadFileIntf(savePath, downloadUrl, downMax, downRetries);
            return _fileDownload;
        }

        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="downloadUrl"></param>
        public void DownloadFile(string filePath, string downloadUrl)
        {
            try
            {
                var handle = GetDownloadFileInf(downloadUrl, filePath, Consts.MeberShip.LoginAccount.AccessToken);
                // Handlers are removed before they are added so a downloader object that is handed
                // out again does not fire them twice.
                handle.FileTranOver -= FileTransOver;
                handle.FileTransferException -= FileTransException;
                handle.FileTranOver += FileTransOver;
                handle.FileTransferException += FileTransException;
                handle.DownFile();
            }
            catch (Exception ex)
            {
                // A failure while setting up or starting the download removes any partly written
                // file. The exception is reported through the TransException event.
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
                bool abort = true;
                FileTransException(this, ex, ref abort);
            }
        }
        /// <summary>
        /// 下载出错事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="exception"></param>
        /// <param name="abort"></param>
        void FileTransException(object sender, Exception exception, ref bool abort)
        {
            if (TransException != null)
            {
                // The abort flag is passed by ref, so a subscriber can set it and the transfer
                // library can read the result.
                TransException(sender, exception, ref abort);
            }
        }
        /// <summary>
        /// 下载结束事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="fileName"></param>
        /// <param name="url"></param>
        /// <param name="responseData"></param>
        void FileTransOver(object sender, string fileName, string url, ref object responseData)
        {
            if (TransOver != null)
            {
                // responseData is passed by ref so a subscriber can replace the data returned for
                // the finished transfer.
                TransOver(sender, fileName, url, ref responseData);
            }
        }
    }
}
