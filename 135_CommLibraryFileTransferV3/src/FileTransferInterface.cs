using System;

namespace Comm.Library.FileTransferV3
{
    /// <summary>
    /// 下载文件接口
    /// </summary>
    public interface IDownloadFile
    {
        /// <summary>
        /// Http地址
        /// </summary>
        String HttpUrl { get; set; }
        /// <summary>
        /// 保存文件名
        /// </summary>
        String SaveFileName { get; set; }
        /// <summary>
        /// 下载线程数
        /// </summary>
        int MaxThreadCount { get; set; }
        /// <summary>
        /// 重试次数
        /// </summary>
        int RetransTime { get; set; }
        /// <summary>
        /// 公共方法类
        /// </summary>
        CommonFunctions commonFunctions { get; set; }
        /// <summary>
        /// 下载文件
        /// </summary>
        void DownFile();
        /// <summary>
        /// 暂停下载
        /// </summary>
        void Stop();
        /// <summary>
        /// 传输异常事件
        /// </summary>
        event FileTransferException FileTransferException;
        /// <summary>
        /// 传输完成事件
        /// </summary>
        event FileTranOver FileTranOver;
        /// <summary>
        /// 进度变化事件
        /// </summary>
        event ProgressChangedEventHandler ProgressChanged;
        /// <summary>
        /// Carries the same byte counts and speed as ProgressChanged, without the percentage.
        /// </summary>
        event OnTimeChangedEventHandler OnTimeChanged;
    }

    /// <summary>
    /// 上传文件接口
    /// </summary>
    public interface IUploadFile
    {
        /// <summary>
        /// Http地址
        /// </summary>
        String HttpUrl { get; set; }
        /// <summary>
        /// 上传文件名
        /// </summary>
        String UploadFileName { get; set; }
        /// <summary>
        /// 上传线程数
        /// </summary>
        int MaxThreadCount { get; set; }
        /// <summary>
        /// 重试次数
        /// </summary>
        int RetransTime { get; set; }
        /// <summary>
        /// 公共方法类
        /// </summary>
        CommonFunctions commonFunctions { get; set; }
        /// <summary>
        /// 上传文件
        /// </summary>
        void UploadFile();
        /// <summary>
        /// 暂停上传
        /// </summary>
        void Stop();
        /// <summary>
        /// 传输异常事件
        /// </summary>
        event FileTransferException FileTransferException;
        /// <summary>
        /// 传输完成事件
        /// </summary>
        event FileTranOver FileTranOver;
        /// <summary>
        /// 进度变化事件
        /// </summary>
        event ProgressChangedEventHandler ProgressChanged;
        /// <summary>
        /// Carries the same byte counts and speed as ProgressChanged, without the percentage;
        /// UploadTask raises it right after ProgressChanged.
        /// </summary>
        event OnTimeChangedEventHandler OnTimeChanged;
        /// <summary>
        /// Raised with no arguments once no data has moved for longer than the timeout window, and
        /// again on each later check while the stall lasts.
        /// </summary>
        event Action TimeOut;
        /// <summary>
        /// Raised once every block has finished, before the server is asked to confirm the
        /// checksum.
        /// </summary>
        event Action BeginVerifyFile;
    }
}
