namespace Comm.Library.FileTransfer
{
    /// <summary>
    /// 上传文件回调
    /// </summary>
    /// <param name="Len">传输数量</param>
    internal delegate void BlockTransfer(int Len);

    /// <summary>
    /// 文件段传输完毕回调
    /// </summary>
    /// <param name="sender">抛出事件的对象</param>
    /// <param name="block">文件段定义</param>
    internal delegate void BlockTranOver(object sender, FileBlock block);

    /// <summary>
    /// 文件传输阅读器回调
    /// </summary>
    /// <param name="Len">传输数量</param>
    internal delegate void BlockReader(int Len);

    /// <summary>
    /// 上传下载定义
    /// </summary>
    public interface IDownloadFile
    {
        /// <summary>
        /// 文件下载地址
        /// </summary>
        string HttpUrl { get; set; }

        /// <summary>
        /// 下载文件保存名
        /// 带路径有文件名
        /// 在url上传用FileName
        /// </summary>
        string SaveFileName { get; set; }

        /// <summary>
        /// 可创建最大线程数
        /// </summary>
        int MaxThreadCount { get; set; }

        /// <summary>
        /// 重新连接次数
        /// </summary>
        int RetransTime { get; set; }

        /// <summary>
        /// 开始下载文件
        /// </summary>
        void DownFile();

        ///<summary>
        ///停止文件传输
        ///</summary>
        void Stop();

        /// <summary>
        /// 报错事件,出现任何错误都会触发该事件，但没有终止传输
        /// </summary>
        event FileTransferException FileTransferException;

        /// <summary>
        /// 传输结束事件
        /// </summary>
        event FileTranOver FileTranOver;

        /// <summary>
        /// 传输过程百分比变化触发事件
        /// </summary>
        event ProgressChangedEventHandler ProgressChanged;
        /// <summary>
        /// Takes the same arguments as ProgressChanged minus the percentage: total bytes, bytes
        /// transferred and speed. In the upload task it is raised only right after ProgressChanged,
        /// so subscribing to this event alone gets nothing there.
        /// </summary>
        event OnTimeChangedEventHandler OnTimeChanged;
    }
}
