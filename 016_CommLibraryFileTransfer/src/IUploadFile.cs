namespace Comm.Library.FileTransfer
{
    /// <summary>
    /// 上传文件定义
    /// </summary>
    public interface IUploadFile
    {
        /// <summary>
        /// 文件上传url
        /// </summary>
        string HttpUrl { get; set; }

        /// <summary>
        /// 要上传的文件路径+文件名
        /// </summary>
        string UploadFileName { get; set; }

        /// <summary>
        /// 可创建最大线程数
        /// </summary>
        int MaxThreadCount { get; set; }

        /// <summary>
        /// 重新连接次数
        /// </summary>
        int RetransTime { get; set; }

        /// <summary>
        /// 开始上传文件
        /// </summary>
        void UploadFile();

        /// <summary>
        /// 停止文件传输
        /// </summary>
        void Stop();

        /// <summary>
        /// 报错事件,出现任何错误都会触发该事件，但没有终止传输
        /// </summary>
        event FileTransferException FileTransferException;

        /// <summary>
        /// 上传结束事件
        /// </summary>
        event FileTranOver FileTranOver;

        /// <summary>
        /// 传输过程百分比变化触发事件
        /// </summary>
        event ProgressChangedEventHandler ProgressChanged;
        /// <summary>
        /// UploadTask raises this right after ProgressChanged with the same total, sent bytes and
        /// speed. It never fires when ProgressChanged has no handler.
        /// </summary>
        event OnTimeChangedEventHandler OnTimeChanged;
    }
}
