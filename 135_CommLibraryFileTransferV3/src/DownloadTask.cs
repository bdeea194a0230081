/*
 * Downloads one file over HTTP as several byte ranges fetched in parallel by HttpFileDown workers,
 * and can resume an interrupted run. The constructor escapes the URL, points SaveFileName at a
 * ".temp" file and prepares a 200 ms progress timer. DownFile sends a POST probe to learn the
 * file's MD5 and size. It then either rebuilds workers from a saved history whose length, MD5,
 * name and URL all match, or sizes the temp file and splits it into blocks. Workers report bytes,
 * progress, completion and errors through events wired to this class. When every worker has
 * finished, a matching MD5 renames the temp file and raises FileTranOver, while a mismatch
 * discards the history and starts over. Errors pass through DoFileTransferException, which counts
 * retries and stops the task, and Stop saves the unfinished blocks as history.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Net.Security;
using System.Threading;
using System.IO;
using Comm.Library.Log;
using System.Web;
using System.Timers;
using System.Security.Cryptography.X509Certificates;
using System.Reflection;

namespace Comm.Library.FileTransferV3
{
    /// <summary>
    /// Http文件下载及信息获取类
    /// </summary>
    public class DownloadTask : IDownloadFile
    {
        #region 外部变量
        /// <summary>
        /// 文件传输完成后，附加的相关信息
        /// </summary>
        public object Tag { get; set; }
        /// <summary>
        /// 渐进的进度值，用于检查UI
        /// </summary>
        private float Process
        {
            get
            {
                // Fraction of the file received, rounded to two decimals: 512 of 2048 bytes gives
                // 0.25. Because it is rounded, TranProgress only sees it change in steps of a
                // hundredth.
                return ((float)(Math.Round(((double)this.RealDownSize / (double)this.FileSize), 2)));
            }
        }
        /// <summary>
        /// 传输速度
        /// </summary>
        public long Speed
        {
            get
            {
                // Sums the workers' Speed values under lockObject, the same lock held while the
                // worker list is rebuilt.
                lock (lockObject)
                {
                    long totalSpeed = 0;
                    foreach (HttpFileDown hf in downList)
                    {
                        totalSpeed += hf.Speed;
                    }
                    return totalSpeed;
                }
            }
            set
            {
                // Writes the same value to every current worker.
                lock (lockObject)
                {
                    foreach (HttpFileDown hf in downList)
                    {
                        hf.Speed = value;
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Lower bound on block size used by NewDown; the static constructor sets it to 1 MiB.
        /// </summary>
        private static long MinBlockSize = 0;
        private CommonFunctions _commonFunctions = new CommonFunctions();
        public CommonFunctions commonFunctions
        {
            get { return _commonFunctions; }
            set { ;}
        }
        /// <summary>
        /// 数据传输锁定对象
        /// </summary>
        public static object DownObj = new object();
        /// <summary>
        /// 异常传输锁定对象
        /// </summary>
        public static object exceptionObj = new object();
        /// <summary>
        /// 多线程列表
        /// </summary>
        private List<HttpFileDown> downList = new List<HttpFileDown>();
        /// <summary>
        /// 获取文件的MD5
        /// </summary>
        public string FileMD5 = null;
        /// <summary>
        /// 异常处理次数
        /// </summary>
        private int _writtenLogsTime = 0;
        /// <summary>
        /// Probe or completion request in flight, kept so Stop can abort it; it is set back to null
        /// once its headers have been read.
        /// </summary>
        private HttpWebRequest headerRequest = null;
        /// <summary>
        /// 获取文件信息
        /// </summary>
        private void GetFileInfo()
        {
            try
            {
                string utfUrl = HttpUrl;
                LogHelper.WriteLog("UTF8获取文件信息地址：" + utfUrl);
                // Removing before adding keeps at most one copy of this task's callback on the
                // process-wide ServicePointManager hook, since delegates for the same method and
                // target compare equal. With the callback in place, only certificates without
                // policy errors are accepted.
                ServicePointManager.ServerCertificateValidationCallback -= new RemoteCertificateValidationCallback(CheckValidationResult);
                ServicePointManager.ServerCertificateValidationCallback += new RemoteCertificateValidationCallback(CheckValidationResult);

                headerRequest = (HttpWebRequest)WebRequest.Create(utfUrl);
                // Asks for just the first byte. Newer servers get the range in a custom bytesRange
                // header, and older ones get a standard Range header through AddRange; either way
                // the answer is read from the response headers.
                if (commonFunctions.IsNewVersion())
                {
                    headerRequest.Headers.Add("bytesRange", "bytes=0-0");
                }
                else
                {
                    headerRequest.AddRange(0, 0);
                }
                
                // POST with an empty body and a 100 second timeout; Expect100Continue is off so
                // the request does not wait for a 100 Continue reply.
                headerRequest.Timeout = 100000;
                headerRequest.Method = "POST";
                headerRequest.Proxy = Proxy.WebProxy;
                headerRequest.ServicePoint.Expect100Continue = false;
                headerRequest.ContentLength = 0;
                CommonFunctions.SetTokenHeader(headerRequest, utfUrl);

                WebResponse wp = headerRequest.GetResponse();
                WebHeaderCollection myWebHeaderCollection = wp.Headers;

                if (commonFunctions.IsNewVersion())
                {
                    // Newer servers send responsefileMD5 and fileSize; a missing fileSize leaves
                    // FileSize at 0, which DownFile then rejects.
                    FileMD5 = myWebHeaderCollection["responsefileMD5"];
                    FileSize = myWebHeaderCollection["fileSize"] != null ? long.Parse(myWebHeaderCollection["fileSize"]) : 0;
                }
                else
                {
                    // Older servers: a non-empty MD51 overrides MD5, and Content-Length1 overrides
                    // Content-Length, because each second assignment runs after the first.
                    FileMD5 = myWebHeaderCollection["MD5"];
                    if (!string.IsNullOrEmpty(myWebHeaderCollection["MD51"])) FileMD5 = myWebHeaderCollection["MD51"];

                    if (HasKey(myWebHeaderCollection, "Content-Length"))
                    {
                        FileSize = long.Parse(myWebHeaderCollection["Content-Length"]);
                    }
                    if (HasKey(myWebHeaderCollection, "Content-Length1"))
                    {
                        FileSize = long.Parse(myWebHeaderCollection["Content-Length1"]);
                    }

                }

                headerRequest.Abort();
                headerRequest = null;
                // A missing operTag counts as a refusal just like "N". The URL-decoded operDesc
                // becomes a ServerException, which makes DoFileTransferException stop the task, so
                // DownFile then sees IsRuning false and returns.
                if (myWebHeaderCollection["operTag"] == "N" || myWebHeaderCollection["operTag"] == null)
                {
                    string operDesc = myWebHeaderCollection["operDesc"];
                    if (!string.IsNullOrEmpty(operDesc)) operDesc = HttpUtility.UrlDecode(operDesc);
                    Exception exception = new Exception(operDesc);
                    exception.Data.Add("ServerException", "Y");
                    DoFileTransferException(exception, true);
                }
            }
            catch (Exception em)
            {
                LogHelper.WriteLog("downurl:" + HttpUrl);
                LogHelper.WriteLog(em.Message, em);
                // Any other failure is reported with abort set, and the probe is retried by
                // recursion only if the task is still running after that report.
                Exception exception = new Exception("获取文件信息失败！\r\n" + em.Message);
                DoFileTransferException(exception, true);
                if (IsRuning)
                {
                    GetFileInfo();
                }
            }

        }

        private bool HasKey(WebHeaderCollection myWebHeaderCollection, string keyName)
        {
            // Compares header names after lowering both, so "content-length" matches
            // "Content-Length".
            foreach (string s in myWebHeaderCollection.AllKeys)
            {
                if (s.ToLower() == keyName.ToLower())
                {
                    return true;
                }
            }
            return false;
        }

        public static void SetHeaderValue(WebHeaderCollection header, string name, string value)
        {
            // Writes through the collection's non-public InnerCollection, found by reflection,
            // instead of the public Add; if that property does not exist, the call changes
            // nothing.
            var property = typeof(WebHeaderCollection).GetProperty("InnerCollection", BindingFlags.Instance | BindingFlags.NonPublic);
            if (property != null)
            {
                var collection = property.GetValue(header, null) as System.Collections.Specialized.NameValueCollection;
                collection[name] = value;
            }
        }

        public bool CheckValidationResult(object sender, X509Certificate certificate, X509Chain chain, System.Net.Security.SslPolicyErrors errors)
        {
            // Accepts the server certificate only when SslPolicyErrors is None.
            return errors == System.Net.Security.SslPolicyErrors.None;
        }
        /// <summary>
        /// 开始下载
        /// </summary>
        public void DownFile()
        {
            // Resets the retry count, byte counter and speed history so a restart begins from
            // zero, including the one triggered by an MD5 mismatch. The worker list is cleared
            // under lockObject.
            _retransTime = 0;

            IsRuning = true;
            RealDownSize = 0;
            lastSpeed = 0;
            lastSpeeds.Clear();
            lock (lockObject)
            {
                downList.Clear();
            }
            GetFileInfo();
            LogHelper.WriteLog("文件尺寸：" + this.FileSize);
            // GetFileInfo stops the task on server refusals and on failures it gives up on,
            // leaving nothing more to do here.
            if (!IsRuning) return;
            // A missing MD5 or a size of 0 or less is reported as a ServerException, which stops
            // the task. DoFileTranOver runs only if IsRuning is still true after that report.
            if (string.IsNullOrEmpty(FileMD5))
            {
                Exception exception = new Exception("没有从服务器获取文件MD5值！");
                exception.Data.Add("ServerException", "Y");
                DoFileTransferException(exception, true);
                if (IsRuning)
                {
                    DoFileTranOver();
                }
                return;
            }
            else if (FileSize <= 0)
            {
                Exception exception = new Exception("文件尺寸为0！");
                exception.Data.Add("ServerException", "Y");
                DoFileTransferException(exception, true);
                if (IsRuning)
                {
                    DoFileTranOver();
                }
                return;
            }
            string historyFileName = GetHistoryFileName();
            if (historyFileName != null && File.Exists(historyFileName))
            {
                FileTransferHistory ftp = FileTransferHistory.LoadFromFile<FileTransferHistory>(historyFileName);
                // Resumes only when the saved record matches this file's length, MD5 and save name
                // (ignoring case) and URL, and the temp file still exists. Any mismatch, or a
                // record that loads as null, starts a fresh download.
                if (ftp != null
                    && ftp.FileLength == FileSize
                    && ftp.Md5.Equals(FileMD5, StringComparison.InvariantCultureIgnoreCase)
                    && ftp.FileName.Equals(SaveFileName, StringComparison.InvariantCultureIgnoreCase)
                    && File.Exists(SaveFileName)
                    && this.HttpUrl.Equals(ftp.Url, StringComparison.InvariantCultureIgnoreCase)) DownHistory(ftp);
                else NewDown();
            }
            else NewDown();
            // Sends a first progress report and starts the timer that keeps reporting until the
            // task stops.
            DoProgressChanged();
            _timerProcess.Start();
        }
        /// <summary>
        /// 获取下载记录文件路径
        /// </summary>
        /// <returns></returns>
        private string GetHistoryFileName()
        {
            try
            {
                // History records live in history\download under the application base directory
                // and are named by the MD5.
                string dir = Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory + "\\history\\download\\");
                string fullName = Path.GetFullPath(dir + FileMD5);
                // Returns null when the combined path leaves that directory or is the directory
                // itself, as when FileMD5 is null or empty or holds segments such as "..". Path
                // errors are logged and also give null.
                if (!fullName.StartsWith(dir, StringComparison.OrdinalIgnoreCase) || fullName.Length <= dir.Length) return null;
                return fullName;
            }
            catch (Exception em)
            {
                LogHelper.WriteLog("异常", em);
                return null;
            }
        }
        /// <summary>
        /// 停掉下载线程
        /// </summary>
        public void Stop()
        {
            try
            {
                // The timer and IsRuning are cleared first, so progress and error callbacks that
                // arrive while workers are being stopped see the task as stopped. Then each worker
                // is stopped and the blocks still marked running are saved.
                _timerProcess.Stop();
                IsRuning = false;
                if (headerRequest != null)
                {
                    headerRequest.Abort();
                    headerRequest = null;
                }
                lock (lockObject)
                {
                    foreach (HttpFileDown hb in downList)
                    {
                        hb.Stop();
                    }
                }
                SaveHistory();
            }
            catch (Exception em)
            {
                LogHelper.WriteLog(em.Message, em);
            }
        }
        /// <summary>
        /// 断点续传
        /// </summary>
        /// <param name="history"></param>
        private void DownHistory(FileTransferHistory history)
        {

            // Rebuilds one worker per saved block, wired to the same four handlers as in NewDown;
            // the workers use the URL stored in the record.
            downList.Clear();
            RealDownSize = 0;
            long realLeftSize = 0;
            lastSpeed = 0;
            lock (lockObject)
            {
                foreach (FileBlock fb in history.FileBlockList)
                {
                    HttpFileDown hf = new HttpFileDown(fb, history.Url);
                    hf.BlockTranOver += new BlockTranOver(down_BlockTranOver);
                    hf.BlockTransfer += new BlockTransfer(down_BlockTransfer);
                    hf.BlockReader += new BlockReader(down_BlockReader);
                    hf.FileTransferException += new FileTransferException(OnFileTransferException);
                    downList.Add(hf);
                    // BlockEnd minus TranOffset is what a block still lacks. Finished blocks were
                    // not saved, so everything outside the saved remainders counts as received.
                    realLeftSize += fb.BlockEnd - fb.TranOffset;
                }
            }


            // For example, a 10,000,000 byte file with two saved blocks each 1,000,000 short
            // starts at RealDownSize 8,000,000.
            RealDownSize = FileSize - realLeftSize;
            DoProgressChanged();
            // Pushes the resumed progress at once and stores it in LastProcess so down_BlockReader
            // does not repeat the same value.
            if (TranProgress != null)
            {
                LastProcess = Process;
                TranProgress(this, Process);
            }
            foreach (HttpFileDown hf in downList)
            {
                Down(hf);
            }
        }
        /// <summary>
        /// 统计下载完成数据
        /// </summary>
        /// <param name="Len"></param>
        private void down_BlockTransfer(int Len)
        {
            lock (lockObject)
            {
                // Workers report on their own threads, so the shared counter is updated under
                // lockObject.
                RealDownSize += Len;
            }
        }

        /// <summary>
        /// 创建线程，对文件开始下载
        /// </summary>
        private void NewDown()
        {
            try
            {
                // Creates or truncates the temp file with the full file length. A failure is
                // reported with abort set, but the block setup below still runs.
                using (FileStream fs = File.Create(SaveFileName))
                {
                    fs.SetLength(FileSize);
                }
            }
            catch (Exception ex)
            {
                DoFileTransferException(ex, true);
            }
            downList.Clear();
            // Reduces the worker count when blocks would be smaller than MinBlockSize: 3 MiB with
            // 5 threads gives 3 threads, and 500 KiB rounds to 0 and is raised to 1. The reduced
            // value stays in MaxThreadCount for later runs.
            if (FileSize / MaxThreadCount < MinBlockSize)
            {
                MaxThreadCount = (int)Math.Round((double)FileSize / MinBlockSize, 0);
                MaxThreadCount = MaxThreadCount > 0 ? MaxThreadCount : 1;
            }
            // Each block but the last is s bytes long and ends where the next starts, while the
            // last runs to FileSize and takes the remainder. For a 10 byte file and 3 threads, s
            // is 3 and the blocks are 0-3, 3-6 and 6-10.
            long s = FileSize / MaxThreadCount;
            lock (lockObject)
            {
                for (int i = 0; i < MaxThreadCount - 1; i++)
                {
                    FileBlock fb = new FileBlock() { TranOffset = i * s, BlockStart = i * s, BlockEnd = (i + 1) * s, FileMD5 = FileMD5, SaveFileName = SaveFileName };
                    HttpFileDown hf = new HttpFileDown(fb, HttpUrl);
                    hf.BlockTranOver += new BlockTranOver(down_BlockTranOver);

                    hf.BlockReader += new BlockReader(down_BlockReader);
                    hf.BlockTransfer += new BlockTransfer(down_BlockTransfer);
                    hf.FileTransferException += new FileTransferException(OnFileTransferException);
                    downList.Add(hf);

                }
                FileBlock fb1 = new FileBlock() { TranOffset = (MaxThreadCount - 1) * s, BlockStart = (MaxThreadCount - 1) * s, BlockEnd = FileSize, FileMD5 = FileMD5, SaveFileName = SaveFileName };
                HttpFileDown hf1 = new HttpFileDown(fb1, HttpUrl);
                hf1.BlockTranOver += new BlockTranOver(down_BlockTranOver);

                hf1.BlockReader += new BlockReader(down_BlockReader);
                hf1.BlockTransfer += new BlockTransfer(down_BlockTransfer);
                hf1.FileTransferException += new FileTransferException(OnFileTransferException);
                downList.Add(hf1);
            }
            // Workers start only while the task is running, so not after an aborting report from
            // the file creation above. A failure starting one worker is logged and the rest still
            // start.
            if (!IsRuning) return;
            lock (downList)
            {
                foreach (HttpFileDown hb in downList)
                {
                    try
                    {
                        Down(hb);
                    }
                    catch (Exception em)
                    {
                        LogHelper.WriteLog("异常", em);
                    }
                }
            }
            // Records the initial block layout right after starting, which lets a later DownFile
            // resume an interrupted run.
            SaveHistory();
        }
        /// <summary>
        /// 保存下载信息
        /// </summary>
        private void SaveHistory()
        {
            // Without an MD5 there is no history file name, so nothing is saved.
            if (string.IsNullOrEmpty(FileMD5)) return;
            FileTransferHistory ftp = new FileTransferHistory();
            ftp.FileBlockList = new List<FileBlock>();
            foreach (HttpFileDown hb in downList)
            {
                // Only workers still running are saved, through their CurrentBlock, and no file is
                // written when none remain.
                if (hb.IsRuning) ftp.FileBlockList.Add(hb.CurrentBlock);
            }
            ftp.FileLength = FileSize;
            ftp.FileName = SaveFileName;
            ftp.Md5 = FileMD5;
            ftp.Url = HttpUrl;
            if (ftp.FileBlockList.Count > 0)
            {
                ftp.Save(FileTransferKind.ftkDownload);
            }
        }
        /// <summary>
        /// 对文件的某个部分进行下载
        /// </summary>
        /// <param name="blockDown"></param>
        private void Down(HttpFileDown blockDown)
        {
            blockDown.DownFile();
        }
        /// <summary>
        /// 文件下载异常事件
        /// </summary>
        /// <param name="exception"></param>
        /// <param name="abort"></param>
        protected bool DoFileTransferException(Exception exception, bool abort)
        {
            // _writtenLogsTime counts every call and only limits logging; retries are counted in
            // _retransTime.
            _writtenLogsTime++;
            bool isAbort = abort;
            // Once stopped, further reports are ignored and the caller's abort value is returned
            // unchanged.
            if (!IsRuning) return isAbort;
            // A ServerException always stops the task and notifies the handler, and true is
            // returned whatever the handler sets.
            if (exception.Data.Contains("ServerException"))
            {
                isAbort = true;
                if (_writtenLogsTime < RetransTime) LogHelper.WriteLog("多线程文件下载时，开始抛出服务器返回异常：" + exception.Message);
                Stop();
                if (FileTransferException != null)
                {
                    FileTransferException(this, exception, ref isAbort);
                }
                return true;
            }
            // Other errors count as retries. With RetransTime 3, the first three non-aborting
            // reports return false and the fourth stops the task; a FileTransferException handler
            // can set abort to false, which resets the count.
            _retransTime++;
            if (isAbort || _retransTime > RetransTime)
            {
                isAbort = true;
                Stop();
                //人工处理
                if (FileTransferException != null)
                {
                    FileTransferException(this, exception, ref isAbort);
                }
                if (!isAbort)
                {
                    _retransTime = 0;
                }
            }
            return isAbort;
        }
        /// <summary>
        /// 文件传输异常事件
        /// </summary>
        public event FileTransferException FileTransferException;
        /// <summary>
        /// 下载完成触发的事件
        /// </summary>
        public event FileTranOver FileTranOver;
        /// <summary>
        /// 带进度的文件下载事件
        /// </summary>
        public event FileProgress TranProgress;
        /// <summary>
        /// 传输进度改变事件
        /// </summary>
        public event ProgressChangedEventHandler ProgressChanged;
        /// <summary>
        /// 时间改变事件
        /// </summary>
        public event OnTimeChangedEventHandler OnTimeChanged;
        /// <summary>
        /// 析构函数
        /// </summary>
        ~DownloadTask()
        {
            // Stopping here also saves history for any unfinished blocks when the object is
            // collected.
            Stop();
        }

        private int _retransTime = 0;
        /// <summary>
        /// The last five speed increments, one per DoProgressChanged call; with the 200 ms timer
        /// they span about one second of ticks.
        /// </summary>
        private List<Int64> lastSpeeds = new List<Int64>();
        private long lastSpeed = 0;
        /// <summary>
        /// 加入速度历史.
        /// </summary>
        /// <param name="speed"></param>
        private void AddSpeed(Int64 speed)
        {
            // Drops the oldest entry so at most five are kept.
            if (lastSpeeds.Count >= 5) lastSpeeds.RemoveAt(0);
            lastSpeeds.Add(speed);
        }
        /// <summary>
        /// 获取速度
        /// </summary>
        /// <returns></returns>
        private Int64 GetSpeedPerSecond()
        {
            // The sum of the kept increments is what gets reported as the per-second speed.
            long totalSpeed = 0;
            foreach (long s in lastSpeeds)
            {
                totalSpeed += s;
            }
            return totalSpeed;
        }
        /// <summary>
        /// 速度改变量
        /// </summary>
        protected void DoProgressChanged()
        {
            // Nothing is reported once stopped or while ProgressChanged has no subscriber.
            if (!IsRuning) return;
            if (ProgressChanged != null)
            {
                long ms = Speed;
                // When the workers' summed Speed is 0, a zero increment is recorded and no event
                // fires. lastSpeed is kept, so the next nonzero sample is measured from it.
                if (ms == 0)
                {
                    AddSpeed(0);
                }
                else
                {
                    // Stores the change since the previous sample: a reading of 1500 after 1000
                    // records 500.
                    long increment = ms - lastSpeed;
                    AddSpeed(increment);
                    lastSpeed = ms;
                    // Percent is taken from the fraction rounded to two places, so 0.256 of the
                    // file shows as 26.
                    float percent = (float)(Math.Round(((double)this.RealDownSize / (double)this.FileSize), 2)) * 100;
                    long speedPerSecond = GetSpeedPerSecond();
                    if (ProgressChanged != null)
                    {
                        ProgressChanged(this, FileSize, RealDownSize, percent, speedPerSecond);
                    }
                    if (OnTimeChanged != null)
                    {
                        OnTimeChanged(this, FileSize, RealDownSize, speedPerSecond);
                    }
                }
            }
        }
        /// <summary>
        /// 文件下载时，实时反馈进度到各个控件
        /// </summary>
        /// <param name="Len"></param>
        private void down_BlockReader(int Len)
        {
            lock (DownObj)
            {
                // The static DownObj lets only one worker at a time, across all tasks, compare and
                // update LastProcess. TranProgress fires only when the rounded progress has moved.
                if (TranProgress != null && Process != LastProcess && IsRuning)
                {
                    LastProcess = Process;
                    TranProgress(this, Process);
                }
            }
        }
        /// <summary>
        /// 判断是否全部线程都下载完成
        /// </summary>
        /// <returns></returns>
        private bool AllIsOver()
        {
            bool isOver = true;
            // True only when no worker reports IsRuning; an empty list also counts as finished.
            foreach (HttpFileDown hb in downList) isOver = !hb.IsRuning && isOver;
            return isOver;
        }
        /// <summary>
        /// Bytes received so far, added to by down_BlockTransfer and derived from the history when
        /// resuming.
        /// </summary>
        public long RealDownSize = 0;
        /// <summary>
        /// Last progress value passed to TranProgress.
        /// </summary>
        private float LastProcess = 0;

        /// <summary>
        /// Guards downList, RealDownSize and the completion check in down_BlockTranOver.
        /// </summary>
        private object lockObject = new object();

        /// <summary>
        /// 通知服务器文件下载完成
        /// </summary>
        private void AsyncSetFileTransferOver(string status)
        {
            // Resets the attempt counter and sends the completion notice on a new thread.
            _setFileTransferOverCount = 0;
            Thread th = new Thread(new ParameterizedThreadStart(SetFileTransferOver));
            th.Start(status);
        }
        private int _setFileTransferOverCount = 0;
        private void SetFileTransferOver(object status)
        {
            try
            {
                // Gives up once the counter passes 3, so one notice makes at most four attempts,
                // each failure calling this method again.
                if (_setFileTransferOverCount > 3)
                {
                    return;
                }
                _setFileTransferOverCount++;
                string utfUrl = HttpUrl;
                LogHelper.WriteLog("设置文件传输完成：" + utfUrl);
                ServicePointManager.ServerCertificateValidationCallback -= new RemoteCertificateValidationCallback(CheckValidationResult);
                ServicePointManager.ServerCertificateValidationCallback += new RemoteCertificateValidationCallback(CheckValidationResult);

                headerRequest = (HttpWebRequest)WebRequest.Create(utfUrl);
                headerRequest.Method = "POST";
                headerRequest.Proxy = Proxy.WebProxy;
                headerRequest.ServicePoint.Expect100Continue = false;
                headerRequest.ContentLength = 0;
                // The MD5 and the FileIsOver flag go in headers of an empty POST; an operTag of
                // "N" in the reply is only logged.
                headerRequest.Headers.Add("FileMD5", FileMD5);
                headerRequest.Headers.Add("FileIsOver", "Y");
                CommonFunctions.SetTokenHeader(headerRequest, utfUrl);

                WebResponse wp = headerRequest.GetResponse();
                WebHeaderCollection myWebHeaderCollection = wp.Headers;

                headerRequest.Abort();
                headerRequest = null;
                if (myWebHeaderCollection["operTag"] == "N")
                {
                    string operDesc = HttpUtility.UrlDecode(myWebHeaderCollection["operDesc"]);
                    if (!string.IsNullOrEmpty(operDesc)) operDesc = HttpUtility.UrlDecode(operDesc);
                    Exception exception = new Exception(operDesc);
                    exception.Data.Add("ServerException", "Y");
                    LogHelper.WriteLog("设置文件下载完成downurl:" + HttpUrl);
                    LogHelper.WriteLog(exception.Message, exception);
                }
            }
            catch (Exception em)
            {
                LogHelper.WriteLog("设置文件下载完成downurl:" + HttpUrl);
                LogHelper.WriteLog(em.Message, em);
                SetFileTransferOver(status);
            }
        }
        /// <summary>
        /// 全部文件下载完成执行的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="block"></param>
        private void down_BlockTranOver(object sender, FileBlock block)
        {
            bool isOver = false;
            lock (lockObject)
            {
                // The all-done check and the clearing of IsRuning happen together under
                // lockObject, so when several workers finish at once only one callback goes on to
                // verify the file.
                isOver = AllIsOver() && IsRuning;
                if (isOver) IsRuning = false;
            }
            if (isOver)
            {
                IsRuning = false;
                _timerProcess.Stop();
                // The whole temp file's MD5 must match the server's value, ignoring case; on
                // success the history record is deleted before completion is reported.
                string md5 = MD5Helper.CretaeMD5(SaveFileName);
                if (md5.Equals(FileMD5, StringComparison.InvariantCultureIgnoreCase))
                {

                    string hisName = GetHistoryFileName();
                    if (hisName != null && File.Exists(hisName))
                    {
                        File.Delete(hisName);
                    }
                    DoFileTranOver();
                }
                else
                {
                    //断点重传时的垃圾数据，删除记录后重新下载
                    string hisName = GetHistoryFileName();
                    // A mismatch deletes the record so the DownFile call below cannot resume from
                    // it and fetches everything again.
                    if (hisName != null) File.Delete(hisName);
                    DownFile();
                }
            }
        }
        private void DoFileTranOver()
        {
            // Removes the ".temp" suffix, compared ignoring case, by moving the file onto the
            // final name after deleting any file already there. If that fails, the error is logged
            // and SaveFileName keeps the temp name.
            if (File.Exists(SaveFileName) && SaveFileName.ToLower().EndsWith(tempEx.ToLower()))
            {
                string newSaveFileName = SaveFileName.Substring(0, SaveFileName.Length - tempEx.Length);
                try
                {
                    if (File.Exists(newSaveFileName))
                    {
                        File.Delete(newSaveFileName);
                    }
                    FileInfo fileInfo = new FileInfo(SaveFileName);
                    fileInfo.MoveTo(newSaveFileName);
                    SaveFileName = newSaveFileName;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message);
                }
            }
            // FileTranOver receives the final path and the URL; the tag passed by reference starts
            // as null.
            if (FileTranOver != null)
            {
                object oTag = null;
                FileTranOver(this, SaveFileName, HttpUrl, ref oTag);
            }
        }
        /// <summary>
        /// 时间周期内，检查进度是否有变化
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void OnTimedProcessEvent(object source, ElapsedEventArgs e)
        {
            if (!IsRuning) return;
            // The timer is stopped while a tick is handled so ticks cannot overlap, and it is
            // restarted only if the task is still running.
            _timerProcess.Stop();
            DoProgressChanged();
            if (IsRuning) _timerProcess.Start();
        }
        private void OnFileTransferException(object sender, Exception exception, ref bool abort)
        {
            // Handles worker errors. The static exceptionObj makes them run one at a time across
            // all tasks, and the decision is written back to the worker's abort flag; an abort
            // also stops the progress timer.
            lock (exceptionObj)
            {
                abort = DoFileTransferException(exception, abort);
                if (abort) _timerProcess.Stop();
            }
        }
        private System.Timers.Timer _timerProcess;
        /// <summary>
        /// Suffix carried by the save name while downloading and removed by DoFileTranOver.
        /// </summary>
        private string tempEx = ".temp";

        public string SaveFileName
        {
            get;
            set;
        }
        public string HttpUrl
        {
            get;
            set;
        }
        public int MaxThreadCount
        {
            get;
            set;
        }
        public int RetransTime
        {
            get;
            set;
        }
        /// <summary>
        /// Set from the probe's headers; NewDown, DownHistory and the progress figures all depend
        /// on it.
        /// </summary>
        public long FileSize;
        /// <summary>
        /// Cleared by Stop, by the final completion and by server refusals, and checked by the
        /// retry, progress and completion paths.
        /// </summary>
        public bool IsRuning = false;
        public DownloadTask(string saveFileName, string httpUrl, int maxThreadCount, int retransTime)
        {
            // The download goes to the given name plus ".temp" until the MD5 check passes.
            this.SaveFileName = saveFileName + tempEx;
            this.HttpUrl = System.Text.Encoding.UTF8.GetString(System.Text.Encoding.UTF8.GetBytes(httpUrl));
            // The URL is escaped once, and a second time when the DoubleHttpEscape setting is on,
            // which is its default.
            HttpUrl = CommonFunctions.GetHttpEscape(httpUrl);
            if (CommonFunctions.IsUrlDoubleHttpEscape)
            {
                HttpUrl = CommonFunctions.GetHttpEscape(HttpUrl);
            }
            this.MaxThreadCount = maxThreadCount;
            this.RetransTime = retransTime;
            _timerProcess = new System.Timers.Timer();
            // Progress is sampled every 200 ms; DownFile starts the timer.
            _timerProcess.Interval = 200;
            _timerProcess.Elapsed -= new ElapsedEventHandler(OnTimedProcessEvent);
            _timerProcess.Elapsed += new ElapsedEventHandler(OnTimedProcessEvent);
        }
        static DownloadTask()
        {
            MinBlockSize = 1 * 1024 * 1024;
        }
    }

}
