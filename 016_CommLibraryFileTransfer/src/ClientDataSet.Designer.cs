using System;

namespace Comm.Library.FileTransfer
{
    /// <summary>
    /// 上传进度回调
    /// </summary>
    /// <param name="sender">抛出事件的对象</param>
    /// <param name="progress">进度</param>
    public delegate void FileProgress(object sender, float progress);

    /// <summary>
    /// 上传完成回调
    /// </summary>
    /// <param name="sender">抛出事件的对象</param>
    /// <param name="fileName">上传文件名</param>
    /// <param name="url">上传地址</param>
    /// <param name="responseData">服务端返回的数据</param>
    public delegate void FileTranOver(object sender, string fileName, string url, ref object responseData);

    /// <summary>
    /// 上传异常回调
    /// </summary>
    /// <param name="sender">抛出事件的对象</param>
    /// <param name="exception">异常信息</param>
    /// <param name="abort">是否该任务停止</param>
    public delegate void FileTransferException(object sender, Exception exception, ref bool abort);

    /// <summary>
    /// FileTransfer处理回调函数
    /// </summary>
    delegate int FileTransferInvoker();

    /// <summary>
    /// 传输时间变化回调
    /// </summary>
    /// <param name="sender">抛出事件的对象</param>
    /// <param name="totalBytes">总字节数</param>
    /// <param name="transBytes">已传输字节数</param>
    /// <param name="speed">速度</param>
    public delegate void OnTimeChangedEventHandler(object sender, double totalBytes, double transBytes, double speed);

    /// <summary>
    /// 传输进度变化回调
    /// </summary>
    /// <param name="sender">抛出事件的对象</param>
    /// <param name="totalBytes">总字节数</param>
    /// <param name="transBytes">已传输字节数</param>
    /// <param name="progressPercentage">进度百分比</param>
    /// <param name="speed">速度</param>
    public delegate void ProgressChangedEventHandler(object sender, double totalBytes, double transBytes, double progressPercentage, double speed);

    /// <summary>
    /// 传输时的动作类型
    /// </summary>
    enum FileTransferKind
    {
        /// <summary>
        /// 下载
        /// </summary>
        ftkDownload = 0,
        /// <summary>
        /// 上传
        /// </summary>
        ftkUpload = 1
    }
}
