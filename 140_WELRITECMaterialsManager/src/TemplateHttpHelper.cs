/*
 * Moves template and material files between this client and a server. HttpPostData uploads one
 * file as a multipart/form-data POST assembled fully in memory and returns the response body as
 * text, or an empty string on failure. HttpDownload streams a URL into a .temp file inside the
 * target folder, then copies it to its final name and deletes the temp file.
 * GetDownloadTemplateFileInf asks the shared file transfer library for a downloader configured
 * with thread and retry counts from system settings. The static methods use no instance state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using WELRITEC.MaterialsManager.Models;
using Comm.Library.FileTransfer;
using System.Net;

namespace WELRITEC.MaterialsManager
{
    /// <summary>
    /// 范本文件上传下载单例控制器
    /// </summary>
    public class TemplateHttpHelper
    {
        /// <summary>
        /// Created on the first read of Manager and returned by every later read.
        /// </summary>
        private static TemplateHttpHelper _instance = null;

        public String ftpPath = string.Empty;
        public String username = string.Empty;
        public String password = string.Empty;
        public String fileSavePath = string.Empty;
        public String FileNameFormat = string.Empty;

        private string Upload_Url = "http://files.example/rest?method=zh,grabbinglog";

        /// <summary>
        /// Milliseconds, so 30000 is 30 seconds.
        /// </summary>
        private int timeOut = 30000;
        private string ZipedFile = "D:/Project/启动文件.jpg";
        Dictionary<String, String> myCol = new Dictionary<String, String>();

        /// <summary>
        /// Starts true and is set to false only by the transfer exception handler below.
        /// </summary>
        public bool _isDownLoading = true;
        /// <summary>
        /// 构造函数
        /// </summary>
        private TemplateHttpHelper()
        {
        }
        /// <summary>
        /// 单例属性
        /// </summary>
        public static TemplateHttpHelper Manager
        {
            get
            {
                if (_instance == null)
                    _instance = new TemplateHttpHelper();
                return _instance;
            }

        }
        #region 素材文件上传
        /// <summary>
        /// HTTP方式上传文件
        /// </summary>
        /// <param name="url"></param>
        /// <param name="timeOut"></param>
        /// <param name="fileKeyName"></param>
        /// <param name="filePath"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public static String HttpPostData(String url, int timeOut, String fileKeyName, String filePath, Dictionary<String, String> list)
        {
            string responseMsg = string.Empty;
            FileStream fileStream = null;
            System.IO.Stream requestStream = null;
            HttpWebResponse httpResp = null;
            try
            {
                #region 初始化请求对象
                MemoryStream stream = new MemoryStream();
                System.Net.HttpWebRequest httpReq = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
                // The boundary uses the current tick count in hex, so it changes per call and is
                // unlikely to appear in the file bytes.
                string strBoundary = "---------------" + DateTime.Now.Ticks.ToString("x");
                // Opening delimiter "--" plus boundary; the closing one below adds a trailing
                // "--", which marks the end of the multipart body.
                byte[] bytesItem = System.Text.Encoding.ASCII.GetBytes("--" + strBoundary + "\r\n");
                fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                byte[] bytesEnd = System.Text.Encoding.ASCII.GetBytes("--" + strBoundary + "--\r\n");
                httpReq.Method = "POST";
                httpReq.Timeout = timeOut;//请求超时时间
                httpReq.ContentType = "multipart/form-data; boundary=" + strBoundary;
                // Takes the text after the last forward slash or backslash, so "D:/a/b.doc" gives "b.doc".
                string strFileName = Path.GetFileName(filePath);
                // Only {0} is a placeholder, so the Format call below fills in fileKeyName and
                // ignores its filePath argument; the file name is joined in directly.
                string str = "Content-Disposition: form-data; name=\"{0}\"; filename="+ strFileName + "\r\nContent-Type: application/octet-stream\r\n\r\n";
                string fileFormdataTemplate = string.Format(str, fileKeyName, filePath);
                // UTF-8 here keeps non-ASCII file names intact, while the boundary lines are plain
                // ASCII.
                byte[] bytesFormItem = System.Text.Encoding.UTF8.GetBytes(fileFormdataTemplate);
                //开始拼接请求流
                stream.Write(bytesItem, 0, bytesItem.Length);//分隔符
                stream.Write(bytesFormItem, 0, bytesFormItem.Length); //提交表单数据
                //post文件内容
                byte[] bytes = new byte[1024];
                // The file is copied in 1024-byte chunks into the memory stream, so the whole body
                // and its length are known before the request is opened.
                int contentLength = 0;
                while ((contentLength = fileStream.Read(bytes, 0, bytes.Length)) != 0)
                {
                    stream.Write(bytes, 0, contentLength);
                }

                string strPostDataTemplate = "--" + strBoundary + "\r\nContent-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}\r\n";

                //写入完结分隔符
                stream.Write(bytesEnd, 0, bytesEnd.Length);
                // ContentLength has to be set before GetRequestStream; the buffered body is then
                // written in one call.
                httpReq.ContentLength = stream.Length;
                requestStream = httpReq.GetRequestStream();
                // Rewound to the start, since writing left the position at the end and the read
                // would otherwise get nothing.
                stream.Position = 0;
                byte[] tempBuffer = new byte[stream.Length];
                stream.Read(tempBuffer, 0, tempBuffer.Length);
                stream.Close();
                requestStream.Write(tempBuffer, 0, tempBuffer.Length);
                requestStream.Close();

                #endregion
                //获取返回值
                httpResp = (HttpWebResponse)httpReq.GetResponse();
                // The response body is decoded as UTF-8 and returned to the caller as is.
                using (StreamReader streamReader = new StreamReader(httpResp.GetResponseStream(), System.Text.Encoding.GetEncoding("utf-8")))
                {
                    responseMsg = streamReader.ReadToEnd();
                }
                fileStream.Close();
                httpResp.Close();
                httpReq.Abort();
            }
            catch (Exception ex)
            {
                // Every exception is caught and discarded here, so a failure before the response
                // is read returns an empty string.
                string err = ex.Message;
            }
            finally
            {
                // Closes whatever was opened, whether or not the try block reached its own Close
                // calls; closing twice is allowed.
                if (fileStream != null) fileStream.Close();
                if (requestStream != null) requestStream.Close();
                if (httpResp != null) httpResp.Close();
            }

            return responseMsg;
        }

        #endregion

        #region 素材文件下载

        /// <summary>
        /// Http下载素材文件
        /// </summary>
        /// <param name="url"></param>
        /// <param name="fileSavePath"></param>
        /// <returns></returns>
        public static bool HttpDownload(String url, String fileSavePath)
        {
            // The temp folder is made next to fileSavePath, e.g. "D:\dl" gives "D:\temp", while
            // the temp file itself is placed inside fileSavePath.
            string tempPath = Path.GetDirectoryName(fileSavePath) + @"\temp";
            Directory.CreateDirectory(tempPath);  //创建临时文件目录
            string tempFile = string.Empty;
            if (!url.Contains("/"))
            {
                tempFile = fileSavePath + @"\数据下载.temp"; //临时文件
            }
            else
            {
                tempFile = fileSavePath + @"\" + url.Substring(url.LastIndexOf("/") + 1) + ".temp"; //临时文件
            }
            if (File.Exists(tempFile))
            {
                try
                {
                    // Removing an old temp file matters because the stream below opens in Append
                    // mode; a failed delete is logged and the download continues.
                    File.Delete(tempFile);    //存在则删除
                }
                catch (Exception ex)
                {
                    string exMsg = ex.Message;
                    Comm.Library.LogHelper.WriteLog(" HTTP传速 异常！",ex);
                }
            }
            FileStream fs = null;
            HttpWebResponse httpWebResponse = null;
            Stream responseStream = null;
            try
            {
                // Append creates the file if missing and writes after any existing bytes;
                // ReadWrite sharing lets other handles open it meanwhile.
                fs = new FileStream(tempFile, FileMode.Append, FileAccess.Write,FileShare.ReadWrite);
                string url1 = url;
                HttpWebRequest httpWebRequest = WebRequest.Create(url1) as HttpWebRequest;
                httpWebResponse = httpWebRequest.GetResponse() as HttpWebResponse;
                responseStream = httpWebResponse.GetResponseStream();
                byte[] bArr = new byte[1024];
                int size = responseStream.Read(bArr, 0, bArr.Length);
                while (size > 0)
                {
                    fs.Write(bArr, 0, size);
                    size = responseStream.Read(bArr, 0, bArr.Length);
                }
                fs.Close();
                responseStream.Close();
                //====复制一份文件到指定文件夹中=====
                string strHalfImagepath = fileSavePath + @"\";
                // LastIndexOf returns -1 when there is no "/", so -1 + 1 = 0 and the whole URL
                // becomes the file name.
                strHalfImagepath += url.Substring(url.LastIndexOf("/") + 1);
                // File.Copy without overwrite throws when the target exists, so an existing file
                // is deleted first.
                if (File.Exists(strHalfImagepath))
                {
                    File.Delete(strHalfImagepath);
                }
                File.Copy(tempFile, strHalfImagepath);
                //==============delete Temp file==============
                File.Delete(tempFile);
                return true;
            }
            catch (Exception ex)
            {
                string exMsg = ex.Message;
                // Any failure, network or file, gives false without logging.
                return false;
            }
            finally
            {
                // Closes the streams even when the try block returned or failed part way.
                if (fs != null) fs.Close();
                if (responseStream != null) responseStream.Close();
                if (httpWebResponse != null) httpWebResponse.Close();
            }

        }
        #endregion
        #region 范本文件下载FTP下载

        public Comm.Library.FileTransfer.IDownloadFile GetDownloadTemplateFileInf(String downLoadUrl, string savePath)
        {
            Comm.Library.FileTransfer.IDownloadFile fileDownload = null;
            try
            {
                // Both settings are read fresh on every call, so config changes apply to the next
                // downloader.
                int maxTransFileThreadCount = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
                int filetransferExceptionRetryNum = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();

                fileDownload = Comm.Library.FileTransfer.FileTransferFactory.GetDownloadFileIntf(savePath, downLoadUrl, maxTransFileThreadCount, filetransferExceptionRetryNum);
                // An existing file at savePath is deleted after the downloader is created, so the
                // transfer writes a new file.
                if (System.IO.File.Exists(savePath))
                    File.Delete(savePath);
                return fileDownload;
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog("下载范本文件失败,原因:", ex);
                // On any failure the cause is logged and null is returned, so callers must check
                // for null before using the downloader.
                return null;
            }
        }

        /// <summary>
        /// 文件传输时发生异常事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="exception"></param>
        /// <param name="abort"></param>
        /// <returns></returns>
        private void fileDownload_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            try
            {
                _isDownLoading = false;
                // Setting the ref parameter tells the transfer code to stop, and the flag change
                // marks the download as ended.
                abort = true;
                Comm.Library.LogHelper.WriteLog("下载范本文件发生异常事件");
                WELRITEC.FrmMessageBox.FrmMessage.Show(exception.ToString());
                // After showing the error, the method waits 3 seconds; then Environment.Exit(0)
                // ends the whole process with exit code 0.
                System.Threading.Thread.Sleep(3000);
                Environment.Exit(0);
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog("下载范本文件发生异常事件时,处理失败,原因:", ex);
            }
        }

        /// <summary>
        /// 下载文件完成事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="fileName"></param>
        /// <param name="url"></param>
        private void fileDownload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
        }
        private void fileDownload_OnTimeChanged(object sender, double totalBytes, double transBytes, double speed)
        {
        }
        private void fileDownload_FileProgress(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
        }
        #endregion

        #region 上传投标文件
        /// <summary>
        /// 获取上传招标文件信息
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public Comm.Library.FileTransfer.IUploadFile GetUploadBiddingFileInf(string fileName)
        {
            Comm.Library.FileTransfer.IUploadFile fileUpload = null;
            try
            {
                return fileUpload;
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog("下载范本文件失败,原因:", ex);
                return null;
            }
        }

       
        #endregion


    }



}
