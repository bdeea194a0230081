namespace Comm.Library.FileTransferV3
{
    /// <summary>
    /// Static factory that hides the concrete task types behind the download and upload interfaces.
    /// </summary>
    public class FileTransferFactory
    {
        /// <summary>
        /// 获取下载文件接口
        /// </summary>
        /// <param name="saveFileName">保存文件名</param>
        /// <param name="httpUrl">远程文件url</param>
        /// <param name="maxThreadCount">下载最大线程数量</param>
        /// <param name="retransTime">最大重传次数</param>
        /// <returns>下载文件接口</returns>
        public static IDownloadFile GetDownloadFileIntf(string saveFileName, string httpUrl, int maxThreadCount, int retransTime)
        {            
            // Thread count and retry limit are passed through unchecked, so the caller must supply
            // sensible positive values.
            return new DownloadTask(saveFileName, httpUrl, maxThreadCount, retransTime);

        }

        /// <summary>
        /// 获取上传文件接口
        /// </summary>
        /// <param name="uploadFileName">上传文件名</param>
        /// <param name="httpUrl">远程文件url</param>
        /// <param name="maxThreadCount">上传最大线程数量</param>
        /// <param name="retryTime">最大重传次数</param>
        /// <param name="validation">请求验证http头(建议使用)</param>
        /// <returns>上传文件接口</returns>
        public static IUploadFile GetFileUploadIntf(string uploadFileName, string httpUrl, int maxThreadCount, int retryTime,string validation)
        {
            return new UploadTask(uploadFileName, httpUrl, maxThreadCount, retryTime, validation);
        }

        /// <summary>
        /// 获取使用标准http方式的下载文件接口
        /// </summary>
        /// <param name="saveFileName">保存文件名</param>
        /// <param name="httpUrl">远程文件url</param>
        /// <returns>下载文件接口</returns>
        public static IDownloadFile GetStandardDownloadFileIntf(string saveFileName, string httpUrl)
        {
            // Standard download takes no thread or retry settings and fetches the file in one
            // plain request.
            return new StandardDownloadTask(saveFileName, httpUrl);
        }

        /// <summary>
        /// 设置url是二次转义还是一次转义(第一次先把URL进行32进制转码，然后对整个参数进行URL编码)
        /// </summary>
        /// <param name="isUrlDoubleHttpEscape">true->进行二次转义 false->进行一次转义</param>
        public static void SetUrlDoubleHttpEscape(bool isUrlDoubleHttpEscape)
        {
            // This sets a static flag shared by every transfer in the process, so call it before
            // creating handlers; changing it mid-transfer affects requests already running.
            CommonFunctions.IsUrlDoubleHttpEscape = isUrlDoubleHttpEscape;
        }

    }
}
