/*
 * Static factory that returns transfer objects typed as IDownloadFile or IUploadFile. Each call
 * passes its arguments straight to a new task.
 */
namespace Comm.Library.FileTransfer
{
    /// <summary>
    /// 文件传送工厂
    /// </summary>
    public class FileTransferFactory
    {
        /// <summary>
        /// 取DownloadFile接口类
        /// </summary>
        /// <returns></returns>
        public static IDownloadFile GetDownloadFileIntf(string saveFileName, string httpUrl, int maxThreadCount, int retransTime)
        {
            // Each call builds an independent task. Its constructor only stores settings, so no
            // request is made yet.
            return new DownloadTask(saveFileName, httpUrl, maxThreadCount, retransTime);
        }

        /// <summary>
        /// 取UploadFile接口类
        /// </summary>
        /// <returns></returns>
        public static IUploadFile GetFileUploadIntf(string uploadFileName, string httpUrl, int maxThreadCount, int retryTime,string validation)
        {
            // The validation string is handed to UploadTask unchanged.
            return new UploadTask(uploadFileName, httpUrl, maxThreadCount, retryTime,validation);
        }
    }
}
