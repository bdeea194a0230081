/*
 * Downloads one HTTP(S) resource into a temporary ".tmp" file in a single pass, then moves it onto
 * the target path and raises FileTranOver. DownFile does the whole transfer synchronously: it
 * opens the temp file, sends the request with headers set by CommonFunctions, and copies the
 * response stream in fixed-size chunks, adding each chunk to Speed and RealDownSize. A one-second
 * timer, started once the response arrives, calls DoProgressChanged. That method turns the growth
 * of Speed since the last tick into a per-interval byte count and a percentage. Failures are
 * reported through FileTransferException instead of being thrown to the caller.
 */
using Comm.Library.Log;
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Timers;
using System.Windows.Forms;
using System.IO;
using System.Net.Security;

namespace Comm.Library.FileTransferV3
{
    public class StandardDownloadTask : IDownloadFile
    {
        /// <summary>
        /// Taken from the response ContentLength, which is -1 when the server sends no
        /// Content-Length header; any value not above zero skips the size check and keeps the
        /// percentage at 0.
        /// </summary>
        public long FileSize;

        private System.Timers.Timer _timerProcess;
        /// <summary>
        /// Running total of bytes read that is never reset here; DoProgressChanged subtracts
        /// lastSpeed from it to get the bytes read per tick.
        /// </summary>
        public long Speed;
        /// <summary>
        /// Read buffer of 2048 * 1024 bytes; a single Read fills at most this much.
        /// </summary>
        private int ByteSize = 2097152; // 每次写文件的大小 2048*1024;
        private List<long> lastSpeeds = new List<long>();
        /// <summary>
        /// Value of Speed at the previous timer tick.
        /// </summary>
        private long lastSpeed = 0;


        private void OnTimedProcessEvent(object sender, ElapsedEventArgs e)
        {
            if (ProgressChanged != null)
            {
                DoProgressChanged();
            }
        }

        public CommonFunctions commonFunctions { get; set; } = new CommonFunctions();
        
        public StandardDownloadTask(string saveFileName, string httpUrl)
        {

            SaveFileName = saveFileName;
            HttpUrl = Encoding.UTF8.GetString(Encoding.UTF8.GetBytes(httpUrl));
            HttpUrl = CommonFunctions.GetHttpEscape(HttpUrl);
            _timerProcess = new System.Timers.Timer();
            // Ticks every 1000 ms, so the difference computed in DoProgressChanged approximates
            // bytes per second.
            _timerProcess.Interval = 1000;
            _timerProcess.Elapsed -= OnTimedProcessEvent;
            _timerProcess.Elapsed += OnTimedProcessEvent;
        }
        public string HttpUrl { get; set; }
        public string SaveFileName { get; set; }
        /// <summary>
        /// Always reports 1 and discards assigned values, so the transfer runs as one stream.
        /// </summary>
        public int MaxThreadCount { get {
                return 1;
            }
            set {
            
            }
        }
        /// <summary>
        /// Always reports 1; assignments are discarded.
        /// </summary>
        public int RetransTime { get {
                return 1;
            } set { 
            
            } }

        public void DownFile()
        {
            try
            {

                int ErrorFlag = 0;
                long intStart = 0; // 文件开始点
                FileStream fs = null; // 写文件
                // Returns without raising any event when the URL or save path is null or empty.
                if (HttpUrl == "" || string.IsNullOrEmpty(HttpUrl) || SaveFileName == "" || string.IsNullOrEmpty(SaveFileName))
                    return;

                string tempFileName = SaveFileName + ".tmp";
                // Any leftover temp file is deleted, so the download always restarts from byte 0,
                // matching intStart staying 0.
                if (File.Exists(tempFileName))
                {
                    File.Delete(tempFileName);
                }
                fs = new FileStream(tempFileName, FileMode.Create);

                HttpWebRequest httpWebRequest = null;
                HttpWebResponse httpWebResponse = null;

                try
                {

                    // Removing before adding keeps a single subscription on the process-wide
                    // ServicePointManager across repeated calls; the finally block removes it
                    // again.
                    System.Net.ServicePointManager.ServerCertificateValidationCallback -= CheckValidationResult;
                    System.Net.ServicePointManager.ServerCertificateValidationCallback += CheckValidationResult;


                    // This setting is process-wide and also applies to other requests made
                    // afterwards.
                    if (commonFunctions.IsHttp12Version())
                    {
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                    }
                    else
                    {
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls;
                    }

                    httpWebRequest = (HttpWebRequest)HttpWebRequest.Create(HttpUrl);
                    CommonFunctions.SetTokenHeader(httpWebRequest, HttpUrl);
                    httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();

                    FileSize = httpWebResponse.ContentLength;
                    // Progress ticks begin only after the response headers arrive, so connection
                    // time produces no events.
                    _timerProcess.Start();
                    using (Stream stream = httpWebResponse.GetResponseStream())
                    {
                        byte[] read = new byte[ByteSize];
                        long totalSize = intStart;
                        int realReadLen = 0;
                        // Read may return fewer bytes than the buffer holds, so only realReadLen
                        // bytes are written; a return of 0 marks the end of the stream.
                        while ((realReadLen = stream.Read(read, 0, read.Length)) > 0)
                        {
                            fs.Write(read, 0, realReadLen);
                            totalSize += realReadLen;
                            Speed += realReadLen;
                            // Published on every chunk so the timer thread can read the current
                            // total.
                            RealDownSize = totalSize;
                        }
                    }
                }
                catch (Exception ex)
                {

                    // Keeps the finally block from moving the partial temp file into place; that
                    // file stays on disk.
                    ErrorFlag = 1;
                    LogHelper.WriteLog("获取远程文件失败!", ex);
                    DoFileTransferException(ex, true);
                }
                finally
                {
                    // Stops new ticks before the streams are closed.
                    _timerProcess.Stop();
                    System.Net.ServicePointManager.ServerCertificateValidationCallback -= CheckValidationResult;
                    if (fs != null) fs.Close();
                    if (httpWebResponse != null) httpWebResponse.Close();
                    if (httpWebRequest != null) httpWebRequest.Abort();
                    if (ErrorFlag == 0)
                    {
                        // Size is verified only when the server reported a positive length;
                        // otherwise the temp file is accepted as it is.
                        if (FileSize > 0)
                        {
                            FileInfo fileInfo = new FileInfo(tempFileName);
                            // For example, with FileSize 1048576 and a 1048000-byte temp file, the
                            // mismatch raises the exception event, the temp file is left in place
                            // and FileTranOver does not fire.
                            if (FileSize == fileInfo.Length)
                            {
                                object o = null;
                                if (File.Exists(SaveFileName))
                                {
                                    // The existing target is deleted first because File.Move
                                    // throws when the destination already exists.
                                    File.Delete(SaveFileName);
                                }
                                File.Move(tempFileName, SaveFileName);
                                if (FileTranOver != null)
                                {
                                    // o is passed by ref as null, and any value a handler assigns
                                    // is not read afterwards.
                                    FileTranOver(this, SaveFileName, HttpUrl, ref o);
                                }
                            }else
                            {
                                DoFileTransferException(new Exception("验证大小失败"), true);
                            }
                        }
                        else
                        {
                            object o = null;
                            if (File.Exists(SaveFileName))
                            {
                                File.Delete(SaveFileName);
                            }
                            File.Move(tempFileName, SaveFileName);
                            if (FileTranOver != null)
                            {
                                FileTranOver(this, SaveFileName, HttpUrl, ref o);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("下载文件失败", ex);
                DoFileTransferException(ex, true);
            }
        }
        // 获取文件长度
        private long GetHttpLength(string url)
        {
            long length = 0;
            HttpWebRequest httpWebRequest = null;
            HttpWebResponse httpWebResponse = null;
            try
            {
                System.Net.ServicePointManager.ServerCertificateValidationCallback -= CheckValidationResult;
                System.Net.ServicePointManager.ServerCertificateValidationCallback += CheckValidationResult;

                if (commonFunctions.IsHttp12Version())
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                }
                else
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls;
                }
                httpWebRequest = (HttpWebRequest)HttpWebRequest.Create(url);
                httpWebRequest.ContentType = "";
                CommonFunctions.SetTokenHeader(httpWebRequest, url);
                httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                if (httpWebResponse.StatusCode == HttpStatusCode.OK)
                    length = httpWebResponse.ContentLength;
            }
            catch (Exception ex)
            {
                MessageBox.Show("获取文件大小失败" + ex.ToString());
                LogHelper.WriteLog("获取远程文件大小失败！", ex);
                DoFileTransferException(ex, true);
            }
            finally
            {
                if (httpWebResponse != null) httpWebResponse.Close();
                if (httpWebRequest != null) httpWebRequest.Abort();
            }
            return length;
        }
        /// <summary>
        /// Accepts the server certificate only when no SSL policy error was reported.
        /// </summary>
        private bool CheckValidationResult(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        public void Stop()
        {
        }
        public event FileTransferException FileTransferException;
        public event FileTranOver FileTranOver;
        public event ProgressChangedEventHandler ProgressChanged;
        public event OnTimeChangedEventHandler OnTimeChanged;

        object obj = new object();
        /// <summary>
        /// Bytes written to the temp file so far, updated after each chunk.
        /// </summary>
        public long RealDownSize = 0;

        protected void DoProgressChanged()
        {

            if (ProgressChanged != null)
            {
                
                long speed = Speed;
                // No events fire before the first bytes arrive; after that, a tick with no new
                // data still fires with a speed of 0.
                if (speed == 0)
                    return;
                // For example, if Speed is 3000000 now and lastSpeed was 1000000, then 2000000
                // bytes arrived during this interval.
                long spped1 = speed - lastSpeed;
                lastSpeed = speed;
                float fPercent = 0;
                if (FileSize > 0)
                {
                    // The ratio is rounded to two decimals before scaling, e.g. 1000000 of 3000000
                    // bytes gives 0.33, then 33.
                    fPercent = (float)System.Math.Round((double)RealDownSize / (double)FileSize, 2) * 100;
                }
                if (ProgressChanged != null)
                {
                    ProgressChanged(this, FileSize, RealDownSize, fPercent, spped1);
                }
                if (OnTimeChanged != null)
                {
                    OnTimeChanged(this, FileSize, RealDownSize, spped1);
                }
            }
        }
        /// <summary>
        /// Handlers may change abort through the ref parameter, but the new value is not read back,
        /// and the method always returns true.
        /// </summary>
        protected bool DoFileTransferException(Exception exception, bool abort)
        {
            if (FileTransferException != null)
            {
                FileTransferException(this, exception, ref abort);
            }
            return true;
        }
    }
}
