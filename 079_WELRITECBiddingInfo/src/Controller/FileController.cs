namespace WELRITEC.BiddingInfo.Controller
{
    #region
    using System;
    using System.IO;
    using Comm.Library.FileTransferV3;
    using WELRITEC.BiddingInfo.Common;
    using WELRITEC.ProjectManagerCommonInfo.Controller;
    #endregion
    /// <summary>
    /// 文件管理器
    /// </summary>
    internal class FileController
    {
        #region 属性
        /// <summary>
        /// 文件下载
        /// </summary>
        private IDownloadFile _fileDownload = null;

        /// <summary>
        /// 锁对象
        /// </summary>
        private static readonly object _obj = new object();

        /// <summary>
        /// 单实例
        /// </summary>
        private static FileController instance = null;

        /// <summary>
        /// 文件传输异常时，清理监听的相关资源
        /// </summary>
        public event TransExceptionHandle TransException;
        /// <summary>
        /// 传输异常回掉
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="exception"></param>
        /// <param name="abort"></param>
        public delegate void TransExceptionHandle(object sender, Exception exception, ref bool abort);


        /// <summary>
        /// 文件传输结束，返回文件相关信息
        /// </summary>
        public event TransOverHandle TransOver;
        /// <summary>
        /// 传输成功回掉
        /// </summary>
        /// <param name="fileName">文件名称</param>
        public delegate void TransOverHandle(object sender, string fileName, string url, ref object responseData);

        /// <summary>
        /// 获取文件管理器的真实对象
        /// </summary>
        public static FileController Instance
        {
            get
            {
                // The null check is outside the lock and there is no second check inside, so two
                // threads arriving together can each create an instance.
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
        #endregion

        /// <summary>
        /// The constructor is public, so instances outside Instance can exist, each with its own
        /// event subscribers.
        /// </summary>
        public FileController()
        { }

        #region 方法

        /// <summary>
        /// 文件下载
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="downloadUrl">文件下载地址</param>
        internal void DownloadFile(string filePath, string downloadUrl)
        {
            bool existedBefore = File.Exists(filePath);
            try
            {
                IDownloadFile fileDownload = DownloadFileController.Instance.GetDownloadFileInf(downloadUrl, filePath, Consts.MeberShip.LoginAccount.AccessToken);
                // Detach before attaching so a download object handed out again does not raise
                // each event twice.
                fileDownload.FileTranOver -= FileTransOver;
                fileDownload.FileTransferException -= FileTransException;
                fileDownload.FileTranOver += FileTransOver;
                fileDownload.FileTransferException += FileTransException;
                // The download continues in the background; success and errors arrive only through
                // the two handlers above.
                fileDownload.DownFile();
            }
            catch (Exception ex)
            {
                // On any failure to start, a partly written file created by this call at the target
                // path is removed so a truncated attachment is not left behind.
                if (!existedBefore && System.IO.File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
                bool abort = true;
                FileTransException(this, ex, ref abort);
            }
        }

        /// <summary>
        /// 文件传输异常
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="exception"></param>
        /// <param name="abort"></param>
        private void FileTransException(object sender, Exception exception, ref bool abort)
        {
            if (this.TransException != null)
            {
                // Handlers may set abort by ref; its final value goes back to the download object,
                // so the last handler decides.
                this.TransException(sender, exception, ref abort);
            }
        }

        /// <summary>
        /// 文件传输成功
        /// </summary>
        /// <param name="fileName">文件名称</param>
        private void FileTransOver(object sender, string fileName, string url, ref object responseData)
        {
            if (this.TransOver != null)
            {
                // responseData is passed by ref, so a handler can replace it and the download
                // object sees the new value.
                this.TransOver(sender, fileName, url, ref responseData);
            }
        }
        #endregion
    }
}
