using System;
using System.IO;
using System.Net;
using System.Timers;
using System.Windows.Forms;
using System.Collections.Generic;
using Comm.Library.FileTransfer.Properties;
using System.Security.Policy;

namespace Comm.Library.FileTransfer
{
    /// <summary>
    /// 上传文件内部类，实现接口
    /// </summary>
    class UploadTask : IUploadFile
    {
        #region 成员
        /// <summary>
        /// 线程最小大小,1M
        /// </summary>
        static long MinBlockSize = 0;
        /// <summary>
        /// Static, so TranProgress raising in upload_BlockReader is serialized across every
        /// UploadTask instance, not just this one.
        /// </summary>
        public static object BlockReaderLockObj = new object();
        public static object exceptionObj = new object();
        /// <summary>
        /// 进度定时器
        /// </summary>
        private System.Timers.Timer _timerProcess;


        /// <summary>
        /// Passed unchanged to each HttpFileUpload this task creates.
        /// </summary>
        public string Validation = string.Empty;

        /// <summary>
        /// One HttpFileUpload per block; Speed, Stop and the block-building loops walk it under
        /// _pubLockObj.
        /// </summary>
        private List<HttpFileUpload> uploadList = new List<HttpFileUpload>();

        /// <summary>
        /// Bytes already sent; on resume it starts at FileSize minus the bytes still owed, then
        /// grows through httpFileUpload_BlockTransfer under _pubLockObj.
        /// </summary>
        public long RealUploadSize = 0;

        /// <summary>
        /// Counts failures that are not server-reported since the last reset;
        /// DoFileTransferException compares it with RetransTime, and UploadFile or a handler that
        /// declines abort sets it back to 0.
        /// </summary>
        private int _retryTime = 0;


        /// <summary>
        /// Guards uploadList and the RealUploadSize increments, which arrive from several block
        /// threads.
        /// </summary>
        private object _pubLockObj = new object();

        /// <summary>
        /// 上次的进度，为了客户端发送不必要的重绘信息，用于检测是否变化
        /// </summary>
        private float LastProcess = 0;
        #endregion
        #region 实现接口的属性
        /// <summary>
        /// 上传文件名
        /// </summary>
        public string UploadFileName { get; set; }

        /// <summary>
        /// 上传文件url
        /// </summary>
        public string HttpUrl { get; set; }

        /// <summary>
        /// 最大线程数
        /// </summary>
        public int MaxThreadCount { get; set; }

        /// <summary>
        /// 重试次数
        /// </summary>
        public int RetransTime { get; set; }

        /// <summary>
        /// 发送百分比
        /// </summary>
        private float Process
        {
            get
            {
                // Fraction from 0 to 1, rounded to two places, e.g. 3,300,000 of 10,000,000 bytes
                // gives 0.33; an empty file reports 0 instead of dividing by zero.
                if (FileSize == 0)
                    return 0;
                else
                    return (float)Math.Round((double)RealUploadSize / FileSize, 2);
            }
        }

        /// <summary>
        /// 发送速度
        /// </summary>
        public long Speed
        {
            get
            {
                // Reading sums the current Speed of every block; writing assigns the same value to
                // each block.
                lock (_pubLockObj)
                {
                    long s = 0;
                    foreach (HttpFileUpload file in uploadList)
                    {
                        s = s + file.Speed;
                    }
                    return s;
                }
            }
            set
            {
                lock (_pubLockObj)
                {
                    foreach (HttpFileUpload file in uploadList)
                    {
                        file.Speed = value;
                    }
                }
            }
        }

        /// <summary>
        /// Incremented by both GetFileInfo and DoFileTransferException, and compared with
        /// RetransTime to limit how often failures are logged.
        /// </summary>
        int _writtenLogsTime = 0; // 累积单任务日志次数

        #endregion
        #region  外部设定属性

        private object _tag;
        /// <summary>
        /// 用于管理传输队列的标志
        /// </summary>
        public object Tag
        {
            get
            {
                return _tag;
            }
            set
            {
                _tag = value;
            }
        }

        /// <summary>
        /// Set only by GetFileInfo; NewUpload and the progress math read it.
        /// </summary>
        private long _fileSize;
        /// <summary>
        /// 上传文件大小
        /// </summary>
        public long FileSize
        {
            get
            {
                return _fileSize;
            }
        }

        /// <summary>
        /// Set only by GetFileInfo; while empty, UploadFile returns at once and SaveHistory writes
        /// nothing.
        /// </summary>
        private string _fileMD5;
        /// <summary>
        /// 文件MD5
        /// </summary>
        public string FileMD5
        {
            get
            {
                return _fileMD5;
            }
        }
        #endregion
        #region  构造函数
        static UploadTask()
        {
            // 1 MiB, i.e. 1,048,576 bytes, the smallest block NewUpload aims for.
            MinBlockSize = 1 * 1024 * 1024;
        }
        /// <summary>
        /// Set true by UploadFile and false by Stop or when all blocks finish; the timer, the
        /// server retry loops and the progress events all check it.
        /// </summary>
        public bool IsRuning = false;
        public UploadTask(string uploadFileName, string httpUrl, int maxThreadCount, int retryTime, string validation)
        {
            this.UploadFileName = uploadFileName;
            this.HttpUrl = httpUrl;
            // The maxThreadCount argument is not used; NewUpload works from 1 unless the public
            // property is set again before UploadFile.
            this.MaxThreadCount = 1;//暂时先不用多线程，文件较小
            this.RetransTime = retryTime;
            this.Validation = validation;
            //百分比定时器
            _timerProcess = new System.Timers.Timer();
            // Ticks every 1000 ms; Elapsed runs on a thread-pool thread, so handlers of
            // ProgressChanged run off the caller's thread.
            _timerProcess.Interval = 1000;
            // Removing before adding keeps exactly one subscription of OnTimedProcessEvent.
            _timerProcess.Elapsed -= new System.Timers.ElapsedEventHandler(OnTimedProcessEvent);
            _timerProcess.Elapsed += new ElapsedEventHandler(OnTimedProcessEvent);
        }
        #endregion
        private void OnTimedProcessEvent(object sender, ElapsedEventArgs e)
        {
            if (!this.IsRuning)
                return;
            // Stopping during DoProgressChanged keeps a slow handler from overlapping the next
            // tick; the restart only happens if the task is still running, so a stopped or
            // finished task stops ticking.
            _timerProcess.Stop();
            DoProgressChanged();
            if (this.IsRuning)
                _timerProcess.Start();
        }

        /// <summary>
        /// Finalization calls Stop, which stops the blocks and saves history for any block still
        /// running.
        /// </summary>
        ~UploadTask()
        {
            Stop();
        }


        /// <summary>
        /// Computes the MD5 and the length; if both calls fail, the fields keep whatever values
        /// they had.
        /// </summary>
        private void GetFileInfo()
        {
            try
            {
                _fileMD5 = MD5Helper.CretaeMD5(UploadFileName);
                FileInfo fileInfo = new FileInfo(UploadFileName);
                _fileSize = fileInfo.Length;
            }
            catch (Exception ex)
            {
                _writtenLogsTime++;
                if (_writtenLogsTime <= this.RetransTime)
                { 
                    LogHelper.WriteLog("异常", ex); 
                }
                // Retries by recursion while the task runs, until reading succeeds or the shared
                // counter passes RetransTime, which also caps logging.
                if (this.IsRuning && _writtenLogsTime <= this.RetransTime) { GetFileInfo(); }
            }
        }

        #region  实现接口的方法
        /// <summary>
        /// 上传文件
        /// </summary>
        public void UploadFile()
        {
            GetFileInfo();
            // Returns without raising any event when the MD5 could not be read.
            if (string.IsNullOrEmpty(FileMD5))
                return;
            _retryTime = 0;
            IsRuning = true;
            RealUploadSize = 0;
            lastSpeed = 0;
            lock (_pubLockObj)
            {
                uploadList.Clear();
            }
            // The history record is keyed by the file's MD5, so two different paths with the same
            // content share one record.
            if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + @"\history\upload\" + FileMD5))
            {
                FileTransferHistory history = FileTransferHistory.LoadFromFile<FileTransferHistory>(AppDomain.CurrentDomain.BaseDirectory + @"\history\upload\" + FileMD5);
                //这里是历史文件，根据文件大小，url，文件md5判断是否同一个上传文件。然后恢复
                if (history != null && history.FileLength == FileSize && history.Md5.Equals(FileMD5, StringComparison.InvariantCultureIgnoreCase)
                   && history.FileName.Equals(UploadFileName, StringComparison.InvariantCultureIgnoreCase) && File.Exists(UploadFileName) && this.HttpUrl.Equals(history.Url, StringComparison.InvariantCultureIgnoreCase))
                {
                    // Resumes only when length, MD5, file name, and URL all match, comparing
                    // strings case-insensitively, and the file still exists; otherwise the file is
                    // split anew and SaveHistory later overwrites the old record.
                    restoreUploadHistory(history);
                }
                else
                {
                    NewUpload();
                }
            }
            else
            {
                NewUpload();
            }
            // DoProgressChanged returns early while the summed Speed is 0, so this call may raise
            // nothing before blocks start reporting.
            DoProgressChanged();
            _timerProcess.Start();
        }

        /// <summary>
        /// 停止文件传输
        /// </summary>
        public void Stop()
        {
            // Clearing IsRuning first stops the server retry loops and the timer restarts;
            // SaveHistory then records only blocks that still report IsRuning.
            IsRuning = false;
            lock (_pubLockObj)
            {
                foreach (HttpFileUpload file in uploadList)
                {
                    file.Stop();
                }
            }
            SaveHistory();
        }
        #endregion

        /// <summary>
        /// Each saved block restarts at its TranOffset, and the bytes still owed are the sum of
        /// BlockEnd - TranOffset. For example, FileSize 10,000,000 with one saved block TranOffset
        /// 4,000,000 and BlockEnd 10,000,000 gives RealUploadSize 4,000,000 and Process 0.4.
        /// </summary>
        private void restoreUploadHistory(FileTransferHistory history)
        {
            uploadList.Clear();
            RealUploadSize = 0;
            long ProcessSize = 0;
            lastSpeed = 0;
            lock (_pubLockObj)
            {
                foreach (FileBlock block in history.FileBlockList)
                {
                    HttpFileUpload httpFileUpload = new HttpFileUpload(block, history.Url, Validation, FileSize, FileMD5);
                    httpFileUpload.BlockTranOver += new BlockTranOver(upload_BlockTranOver);
                    httpFileUpload.BlockTransfer += new BlockTransfer(httpFileUpload_BlockTransfer);
                    httpFileUpload.BlockReader += new BlockReader(upload_BlockReader);
                    httpFileUpload.FileTransferException += new FileTransferException(OnFileTransferException);
                    
                    uploadList.Add(httpFileUpload);
                    ProcessSize += (block.BlockEnd - block.TranOffset);
                }
            }
            RealUploadSize = FileSize - ProcessSize;
            DoProgressChanged();
            // Raised directly so listeners see the resumed percentage before any block reports a
            // read.
            if (TranProgress != null)
            {
                LastProcess = Process;
                TranProgress(this, Process);
            }
            foreach (HttpFileUpload file in uploadList)
            {
                HttpFileUpload upload = file;
                DoUploadBlock(upload);
            }
        }

        /// <summary>
        /// Called from block threads with the byte count of each piece sent.
        /// </summary>
        void httpFileUpload_BlockTransfer(int Len)
        {
            lock (_pubLockObj)
            {
                this.RealUploadSize += Len;
            }
        }

        /// <summary>
        /// Splits [0, FileSize) into MaxThreadCount ranges of FileSize / MaxThreadCount bytes. When
        /// a range would be under 1 MiB, the count becomes the rounded number of MiB, never below
        /// 1: 3,000,000 bytes over 4 gives 750,000, so the count becomes round(2.86) = 3 and each
        /// range is 1,000,000 bytes; a 400,000-byte or empty file gets one block.
        /// </summary>
        private void NewUpload()
        {
            uploadList.Clear();
            if (FileSize / MaxThreadCount < MinBlockSize)
            {
                MaxThreadCount = (int)Math.Round((double)FileSize / MinBlockSize, 0);
                MaxThreadCount = MaxThreadCount > 0 ? MaxThreadCount : 1;
            }
            long averageUploadSize = FileSize / MaxThreadCount;
            lock (_pubLockObj)
            {
                long tranoffset;
                for (int i = 0; i < MaxThreadCount - 1; i++)
                {
                    FileBlock block = new FileBlock()
                    { TranOffset = tranoffset = i * averageUploadSize, BlockStart = tranoffset, BlockEnd = (i + 1) * averageUploadSize, FileMD5 = FileMD5, SaveFileName = UploadFileName };
                    HttpFileUpload httpFileUpload = new HttpFileUpload(block, HttpUrl, Validation, FileSize, FileMD5);
                    httpFileUpload.BlockTranOver += new BlockTranOver(upload_BlockTranOver);
                    httpFileUpload.BlockTransfer += new BlockTransfer(httpFileUpload_BlockTransfer);
                    httpFileUpload.BlockReader += new BlockReader(upload_BlockReader);
                    httpFileUpload.FileTransferException += new FileTransferException(OnFileTransferException);
                    
                    uploadList.Add(httpFileUpload);
                }
                // The last block always ends at FileSize, so it absorbs the division remainder,
                // e.g. 10,000,001 bytes over 3 gives 3,333,333-byte ranges and a last block from
                // 6,666,666 to 10,000,001.
                FileBlock block2 = new FileBlock()
                { TranOffset = tranoffset = (MaxThreadCount - 1) * averageUploadSize, BlockStart = tranoffset, BlockEnd = FileSize, FileMD5 = FileMD5, SaveFileName = UploadFileName };
                HttpFileUpload httpFileUpload2 = new HttpFileUpload(block2, HttpUrl, Validation, FileSize, FileMD5);
                httpFileUpload2.BlockTranOver += new BlockTranOver(upload_BlockTranOver);
                httpFileUpload2.BlockTransfer += new BlockTransfer(httpFileUpload_BlockTransfer);
                httpFileUpload2.BlockReader += new BlockReader(upload_BlockReader);
                httpFileUpload2.FileTransferException += new FileTransferException(OnFileTransferException);
                
                uploadList.Add(httpFileUpload2);
            }
            // If Stop ran meanwhile, blocks are built but neither started nor saved.
            if (!IsRuning)
                return;
            foreach (HttpFileUpload file in uploadList)
            {
                HttpFileUpload upload = file;
                DoUploadBlock(upload);
            }
            // Saving right after start gives a resume record even if the process ends before any
            // block finishes.
            SaveHistory();
        }

        /// <summary>
        /// 保存历史记录
        /// </summary>
        private void SaveHistory()
        {
            // Only blocks that still report IsRuning are stored with their CurrentBlock offsets;
            // when none are, no file is written and an existing record is left as it is.
            if (string.IsNullOrEmpty(FileMD5))
                return;
            FileTransferHistory history = new FileTransferHistory();
            history.FileBlockList = new List<FileBlock>();
            foreach (HttpFileUpload file in uploadList)
            {
                if(file.IsRuning)
                    history.FileBlockList.Add(file.CurrentBlock);
            }
            history.FileLength = FileSize;
            history.FileName = UploadFileName;
            history.Md5 = FileMD5;
            history.Url = HttpUrl;
            if (history.FileBlockList.Count > 0)
            {
                history.Save(FileTransferKind.ftkUpload);
            }
        }
        void upload_BlockReader(int Len)
        {
            lock (BlockReaderLockObj)
            {
                // Raises TranProgress only when the two-decimal fraction has changed, so a
                // listener sees at most about 100 distinct values per upload.
                if (TranProgress != null && this.Process != this.LastProcess && IsRuning)
                {
                    LastProcess = Process;
                    TranProgress(this, Process);
                }
            }
        }

        /// <summary>
        /// 开始传输
        /// </summary>
        private static void DoUploadBlock(HttpFileUpload httpFileUpload)
        {
            // BeginInvoke runs the block's UploadFile on a thread-pool thread and returns at once,
            // so all blocks transfer in parallel.
            MethodInvoker method = delegate() { httpFileUpload.UploadFile(); };
            method.BeginInvoke(null, null);
        }

        /// <summary>
        /// 是否全文件上传完成
        /// </summary>
        /// <returns></returns>
        private bool AllIsOver()
        {
            // True only when no block reports IsRuning; an empty list also gives true.
            bool is_All_over = true;
            foreach (HttpFileUpload upload in uploadList)
            {
                is_All_over = upload.IsRuning ? false : is_All_over;
            }
            return is_All_over;
        }

        /// <summary>
        /// 线程段传输完成，判断是否全上传完成
        /// 
        /// </summary>
        /// <param name="block"></param>
        void upload_BlockTranOver(object sender, FileBlock block)
        {
            // Runs on the finishing block's thread, so AllIsOver is read under _pubLockObj while
            // other blocks may still be changing state.
            bool is_over = false;
            lock (_pubLockObj)
            {
                is_over = AllIsOver();
            }
            if (is_over)
            {
                LogHelper.WriteLog("AllIsOver 开始做MD5校验");
                IsRuning = false;
                _timerProcess.Stop();
                // Once all blocks are done, IsRuning is already false, so a failing request here
                // is not retried and yields null.
                Dictionary<string, string> dict  = GetServerFileMd5AndFileId();
                if (dict != null)
                {
                    string serverMd5 = dict["FileMD5"];
                    string filePath = AppDomain.CurrentDomain.BaseDirectory + @"\history\upload\" + FileMD5;
                    //这里可以校验文件一致性
                    if (serverMd5.Equals(FileMD5, StringComparison.InvariantCultureIgnoreCase))
                    {
                        if (File.Exists(filePath))
                            File.Delete(filePath);
                        if (this.FileTranOver != null)
                        {
                            object responseData = dict["FileId"];
                            FileTranOver(this, UploadFileName, this.HttpUrl, ref responseData);
                        }
                    }
                    else
                    {
                        if (File.Exists(filePath))
                            File.Delete(filePath);
                        bool md5Abort = true;
                        if (this.FileTransferException != null)
                            this.FileTransferException(this, new Exception("上传文件MD5校验不一致！"), ref md5Abort);
                    }
                }
                else
                {
                    Exception checkException = new Exception("上传文件校验请求失败！");
                    bool checkAbort = true;
                    if (this.FileTransferException != null)
                        this.FileTransferException(this, checkException, ref checkAbort);
                    // With IsRuning already false, this skips retry counting and only calls Stop
                    // because abort is true.
                    DoFileTransferException(checkException, true);
                }
            }
            else
            {
                // Not all blocks are done, so offsets are saved and a later UploadFile can resume
                // the rest.
                SaveHistory();
            }
        }

        /// <summary>
        /// 传输异常消息
        /// </summary>
        void OnFileTransferException(object sender, Exception exception, ref bool abort)
        {
            // exceptionObj is static, so failure handling is serialized across all instances. The
            // progress timer restarts here if the task is still running.
            lock (exceptionObj)
            {
                _timerProcess.Stop();
                // The block's abort value is passed by value; the result of
                // DoFileTransferException is not written back to the caller's ref.
                DoFileTransferException(exception, abort);
                if (this.IsRuning)
                    _timerProcess.Start();
            }
        }

        /// <summary>
        /// POSTs an empty body with the local MD5 in a FileMD5 header and reads the server's MD5
        /// response header; operTag N marks a server-side error described by operDesc. Any
        /// exception is retried by recursion while IsRuning.
        /// </summary>
        private string GetServerFileMd5()
        {
            try
            {
                HttpWebRequest _request = (HttpWebRequest)WebRequest.Create(Uri.EscapeUriString(this.HttpUrl.Trim()));
                _request.Method = "POST";
                _request.Proxy = Proxy.WebProxy;
                _request.ServicePoint.Expect100Continue = false;
                _request.AllowAutoRedirect = false;
                // Sends a Range header for bytes 0-0 alongside the empty body.
                _request.AddRange(0, 0);
                // Ten minutes, 600,000 ms, for both the connect and the read/write timeouts.
                _request.Timeout = 10 * 60 * 1000;
                _request.ReadWriteTimeout = 10 * 60 * 1000;
                _request.Headers.Add("FileMD5", FileMD5);
                _request.ContentLength = 0;
                WebHeaderCollection objHead = _request.GetResponse().Headers;
                string serverMd5 = objHead["MD5"];
                _request.Abort();
                if (objHead["operTag"] == "N")
                {
                    string operDesc = objHead["operDesc"];
                    Exception exception = new Exception(operDesc);
                    exception.Data.Add("ServerException", "Y");
                    DoFileTransferException(exception, false);
                    if (!this.IsRuning)
                    {
                        return string.Empty;
                    }
                }
                return serverMd5 == null ? string.Empty : serverMd5;
            }
            catch (Exception ex)
            { 
                LogHelper.WriteLog("异常", ex);
                DoFileTransferException(ex,false);
                if (IsRuning)
                {
                    return GetServerFileMd5();
                }
                else
                {
                    return string.Empty;
                }
            }
        }


        /// <summary>
        /// Same request shape as GetServerFileMd5, but sends the MD5 in a FileId header and returns
        /// the FileId response header, or an empty string when it is missing.
        /// </summary>
        private string GetServerFileID()
        {
            try
            {
                HttpWebRequest _request = (HttpWebRequest)WebRequest.Create(Uri.EscapeUriString(this.HttpUrl.Trim()));
                _request.Method = "POST";
                _request.Proxy = Proxy.WebProxy;
                _request.ServicePoint.Expect100Continue = false;
                _request.AllowAutoRedirect = false;
                _request.AddRange(0, 0);
                _request.Timeout = 10 * 60 * 1000;
                _request.ReadWriteTimeout = 10 * 60 * 1000;
                _request.Headers.Add("FileId", FileMD5);//FileId代表MD5
                _request.ContentLength = 0;
                WebHeaderCollection objHead = _request.GetResponse().Headers;
                string fileId = objHead["FileId"];
                _request.Abort();
                if (objHead["operTag"] == "N")
                {
                    string operDesc = objHead["operDesc"];
                    Exception exception = new Exception(operDesc);
                    exception.Data.Add("ServerException", "Y");
                    DoFileTransferException(exception, false);
                    if (!this.IsRuning)
                    {
                        return string.Empty;
                    }
                }
                return fileId == null ? string.Empty : fileId;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex); 
                DoFileTransferException(ex, false); 
                if (IsRuning)
                {
                    return GetServerFileID();
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Returns a dictionary that always holds both FileMD5 and FileId keys, with empty strings
        /// for missing headers; it returns null only when the task has stopped, either after a
        /// server error or after an exception.
        /// </summary>
        private Dictionary<string, string> GetServerFileMd5AndFileId()
        {
            try
            {
                HttpWebRequest _request = (HttpWebRequest)WebRequest.Create(Uri.EscapeUriString(this.HttpUrl.Trim()));
                _request.Method = "POST";
                _request.Proxy = Proxy.WebProxy;
                _request.ServicePoint.Expect100Continue = false;
                _request.AllowAutoRedirect = false;
                _request.AddRange(0, 0);
                _request.Timeout = 10 * 60 * 1000;
                _request.ReadWriteTimeout = 10 * 60 * 1000;
                _request.Headers.Add("FileMD5", FileMD5);//预留加入属性
                _request.Headers.Add("FileId", FileMD5);//预留加入属性
                _request.ContentLength = 0;
                WebHeaderCollection objHead = _request.GetResponse().Headers;
                string serverMd5 = objHead["MD5"];
                string fileId = objHead["FileId"];
                _request.Abort();
                if (objHead["operTag"] == "N")
                {
                    string operDesc = objHead["operDesc"];
                    Exception exception = new Exception(operDesc);
                    exception.Data.Add("ServerException", "Y");
                    DoFileTransferException(exception, false);
                    if (!this.IsRuning)
                    {
                        return null;
                    }
                }
                // An operTag N response still reaches this line while the task is running, so a
                // reported server error can come back with empty values.
                return new Dictionary<string, string>() { { "FileMD5", serverMd5 == null ? string.Empty : serverMd5 }, { "FileId", fileId == null ? string.Empty : fileId } };
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取MD5异常", ex);
                LogHelper.WriteLog("获取MD5异常请求地址：" + this.HttpUrl);
                DoFileTransferException(ex, false);
                if (IsRuning)
                {
                    return GetServerFileMd5AndFileId();
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Server-reported errors raise FileTransferException each time with the caller's abort and
        /// do not advance _retryTime; other errors only count. With RetransTime 3, the fourth
        /// counted failure gives 4 &gt; 3, forces abort true and raises the event. A handler that
        /// sets abort false resets the count and lets the transfer go on. Any final abort calls
        /// Stop, and the final value is returned.
        /// </summary>
        protected bool DoFileTransferException(Exception exception, bool abort)
        {
            bool isAbort = abort;
            _writtenLogsTime++;
            if (IsRuning)
            {
                if (exception.Data.Contains("ServerException"))
                {
                    if (_writtenLogsTime < this.RetransTime)
                    {
                        LogHelper.WriteLog("服务器返回异常：" + exception.Message);
                    }
                    if (this.FileTransferException != null)
                        this.FileTransferException(this, exception, ref isAbort);
                }
                else
                    this._retryTime++;
                if (this._retryTime > RetransTime)
                {
                    isAbort = true;
                    if (this.FileTransferException != null)
                        this.FileTransferException(this, exception, ref isAbort);
                    if (!isAbort)
                    {
                        _retryTime = 0;
                    }
                }
            }
            if (isAbort)
            {
                Stop();
            }
            return isAbort;
        }

        #region 事件处理
        /// <summary>
        /// 听各线程结束完成任务
        /// </summary>
        public event FileTranOver FileTranOver;

        /// <summary>
        /// 上传进度
        /// </summary>
        public event FileProgress TranProgress;

        /// <summary>
        /// 报错事件
        /// </summary>
        public event FileTransferException FileTransferException;

        /// <summary>
        /// 传输过程百分比
        /// </summary>
        public event ProgressChangedEventHandler ProgressChanged;

        /// <summary>
        /// The summed block speed at the last ProgressChanged; UploadFile and restoreUploadHistory
        /// reset it to 0.
        /// </summary>
        private long lastSpeed = 0;

        /// <summary>
        /// 进度发生变化时发出信号
        /// </summary>
        protected void DoProgressChanged()
        {
            if (!IsRuning)
                return;
            if (ProgressChanged != null)
            {
                // Nothing is raised while speed is 0 or unchanged since the last event; the value
                // reported as speed is the change from lastSpeed, not the sum itself.
                long Speed = this.Speed;
                if (Speed == 0) { return; }
                long Speedd = Speed - lastSpeed;
                if (Speedd == 0) { return; }
                lastSpeed = Speed;
                // Percentage rounded to whole steps, e.g. 2,500,000 of 10,000,000 bytes gives 0.25
                // * 100 = 25.
                float progress = (float)Math.Round((double)this.RealUploadSize / FileSize, 2) * 100;
                ProgressChanged(this, FileSize, this.RealUploadSize, progress, Speedd);
                if (this.OnTimeChanged != null)
                    OnTimeChanged(this, FileSize, this.RealUploadSize, Speedd);
            }
        }
        /// <summary>
        /// 进度发生时触发
        /// </summary>
        public event OnTimeChangedEventHandler OnTimeChanged;


        #endregion
    }
}
