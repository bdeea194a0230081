using System;
using System.IO;
using System.Net;
using System.Text;
using Comm.Library.FileTransfer;
using Comm.Library.Log;

namespace Comm.Net.HttpWebRequestV2
{
    /// <summary>
    /// 普通方式（一次请求）上传、下载文件
    /// </summary>
    public class HttpFileTransferByNormal
    {
        /// <summary>
        /// GET下载地址的内容写入stream，写完后stream位置回到开头
        /// </summary>
        public static bool DownloadFile(string url, ref Stream stream)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "GET";
                request.Proxy = Proxy.WebProxy;
                using (WebResponse response = request.GetResponse())
                using (Stream responseStream = response.GetResponseStream())
                {
                    responseStream.CopyTo(stream);
                }
                stream.Position = 0;
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("下载文件：", ex);
                return false;
            }
        }

        /// <summary>
        /// 以multipart/form-data上传一个文件，result为应答文本，失败时desc为原因
        /// </summary>
        public static bool UploadFile(string url, string fileName, ref string result, ref string desc)
        {
            try
            {
                string boundary = DateTime.Now.Ticks.ToString("x");
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.Proxy = Proxy.WebProxy;
                request.ContentType = "multipart/form-data; boundary=" + boundary;
                request.ServicePoint.Expect100Continue = false;
                byte[] head = Encoding.UTF8.GetBytes(string.Format("--{0}\r\nContent-Disposition: form-data; name=\"file\"; filename=\"{1}\"\r\nContent-Type: application/octet-stream\r\n\r\n", boundary, Path.GetFileName(fileName)));
                byte[] file = File.ReadAllBytes(fileName);
                byte[] tail = Encoding.UTF8.GetBytes("\r\n--" + boundary + "--\r\n");
                request.ContentLength = head.Length + file.Length + tail.Length;
                using (Stream requestStream = request.GetRequestStream())
                {
                    requestStream.Write(head, 0, head.Length);
                    requestStream.Write(file, 0, file.Length);
                    requestStream.Write(tail, 0, tail.Length);
                }
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    result = reader.ReadToEnd();
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("上传文件：", ex);
                desc = ex.Message;
                return false;
            }
        }
    }
}
