/*
 * Declares the public contracts for file transfer. The download and upload interfaces each expose
 * a URL, a local file name, a thread-count limit, a retransmission count, a settable
 * utils.CommonFunctions helper, a start method, Stop, and the same four events. The upload
 * interface adds two parameterless Action events. The delegates fix the callback signatures, and
 * the internal ones carry only an int length or a FileBlock.
 */
using System;

namespace Comm.Library.FileTransferV3
{
    /// <summary>
    /// responseData is passed by ref, so a handler can replace the object, and the code raising the
    /// event sees the new value after the call returns.
    /// </summary>
    public delegate void FileTranOver(object sender, string fileName, string url, ref object responseData);

    internal delegate int FileTransferInvoker();
    /// <summary>
    /// 文件传输异常委托
    /// </summary>
    /// <param name="exception">异常</param>
    public delegate void FileTransferException(object sender, Exception exception, ref bool abort);
    /// <summary>
    /// 文件传输百分比
    /// </summary>
    /// <param name="progress">当前百分比0.1-1.0</param>
    public delegate void FileProgress(object sender, float progress);

    /// <summary>
    /// Both block delegates receive only a length, so a handler learns a byte count but gets no
    /// data and no position within the file.
    /// </summary>
    internal delegate void BlockTransfer(int Len);
    internal delegate void BlockReader(int Len);

    internal delegate void BlockTranOver(object sender, FileBlock block);

    public interface IDownloadFile
    {
        string HttpUrl
        {
            get;
            set;
        }

        string SaveFileName
        {
            get;
            set;
        }

        int MaxThreadCount
        {
            get;
            set;
        }

        int RetransTime
        {
            get;
            set;
        }

        /// <summary>
        /// The helper is a settable property on both interfaces, so the caller assigns a
        /// CommonFunctions instance rather than the transfer creating one itself.
        /// </summary>
        utils.CommonFunctions commonFunctions
        {
            get;
            set;
        }

        void DownFile();

        void Stop();

        event FileTransferException FileTransferException;
        event FileTranOver FileTranOver;
        /// <summary>
        /// Both progress events report sizes and speed as double; ProgressChanged also passes a
        /// percentage, while OnTimeChanged does not.
        /// </summary>
        event ProgressChangedEventHandler ProgressChanged;
        event OnTimeChangedEventHandler OnTimeChanged;
    }

    public interface IUploadFile
    {

        string HttpUrl
        {
            get;
            set;
        }

        string UploadFileName
        {
            get;
            set;
        }

        int MaxThreadCount
        {
            get;
            set;
        }

        int RetransTime
        {
            get;
            set;
        }
        
        utils.CommonFunctions commonFunctions
        {
            get;
            set;
        }

        void UploadFile();

        void Stop();
        /// <summary>
        /// 文件传输异常事件
        /// </summary>
        event FileTransferException FileTransferException;
        /// <summary>
        /// 文件传输完成事件
        /// </summary>
        event FileTranOver FileTranOver;
        /// <summary>
        /// 文件传输进度变化事件
        /// </summary>
        event ProgressChangedEventHandler ProgressChanged;
        /// <summary>
        /// 文件传输速度事件
        /// </summary>
        event OnTimeChangedEventHandler OnTimeChanged;
        /// <summary>
        /// 文件传输“超时”事件
        /// </summary>
        event Action TimeOut;
        /// <summary>
        /// 开始文件服务器校验事件
        /// </summary>
        event Action BeginVerifyFile;
    }
    /// <summary>
    /// 文件传输种类
    /// </summary>
    public enum FileTransferKind
    {
        ftkDownload,
        ftkUpload
    }
    /// <summary>
    /// 文件传输进度变化事件委托
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="totalBytes">文件总大小</param>
    /// <param name="transBytes">已传输大小</param>
    /// <param name="progressPercentage">传输进度百分比</param>
    /// <param name="speed">传输速度</param>
    public delegate void ProgressChangedEventHandler(object sender, double totalBytes, double transBytes, double progressPercentage, double speed);

    /// <summary>
    /// This handler has no percentage argument, so a handler must compute progress from transBytes
    /// and totalBytes when it needs one.
    /// </summary>
    public delegate void OnTimeChangedEventHandler(object sender, double totalBytes, double transBytes, double speed);

}
