using System;

namespace Comm.Library.FileTransferV3
{
    /// <summary>
    /// 文件传送进度
    /// </summary>
    /// <param name="progress"></param>
    public delegate void FileProgress(Object sender,float progress);

    /// <summary>
    /// 文件上传完成事件
    /// </summary>
    public delegate void FileTranOver(Object sender,String fileName,String url, ref object responseData);

    /// <summary>
    /// 文件上传异常事件
    /// </summary>
    public delegate void FileTransferException(Object sender,Exception exception, ref bool abort);

    /// <summary>
    /// 文件块传输事件
    /// </summary>
    /// <param name="Len">传输长度</param>
    internal delegate void BlockTransfer(int Len);

    /// <summary>
    /// 用于读取Http内容后回调
    /// </summary>
    internal delegate void BlockReader(int Len);

    /// <summary>
    /// 文件块传输完成事件
    /// </summary>
    internal delegate void BlockTranOver(object sender, FileBlock block);

    /// <summary>
    /// 文件进度变化事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="totalBytes"></param>
    /// <param name="transBytes"></param>
    /// <param name="progressPercentage"></param>
    public delegate void ProgressChangedEventHandler(object sender,double totalBytes,double transBytes, double progressPercentage,double speed);

    /// <summary>
    /// 文件进度变化事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="totalBytes"></param>
    /// <param name="transBytes"></param>
    public delegate void OnTimeChangedEventHandler(object sender, double totalBytes, double transBytes,  double speed);
}
