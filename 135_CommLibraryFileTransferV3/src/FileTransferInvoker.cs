using Comm.Library.Log;

namespace Comm.Library.FileTransferV3
{
    /// <summary>
    /// 文件传输类型
    /// </summary>
    public enum FileTransferKind
    {
        /// <summary>
        /// 文件下载
        /// </summary>
        ftkDownload,
        /// <summary>
        /// 文件上传
        /// </summary>
        ftkUpload

    }
    /// <summary>
    /// 上传文件委托
    /// </summary>
    internal delegate int FileTransferInvoker();
}
