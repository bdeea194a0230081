/*
 * Uploads one local file over HTTP as several byte ranges sent in parallel, then confirms the
 * result by asking the server for the file's MD5. UploadFile computes the file's MD5 and length,
 * then either rebuilds the parts from a saved history file named after that MD5 or splits the file
 * afresh, and starts one HttpFileUpload per range on its own thread. The parts report back through
 * events: bytes sent feed RealUploadSize, the stall watchdog and periodic history saves; finished
 * blocks trigger a single final verification; errors flow into one retry-and-abort policy. Two
 * one-second timers drive progress reporting and stall detection, and Stop saves history before
 * halting the parts.
 */
using System.Text;
using Comm.Library.Log;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Reflection;
using System.Threading;
using System.Timers;
using System.Web;
using System.Windows.Forms;


namespace Comm.Library.FileTransferV3
{
    /// <summary>
    /// Owns the list of part uploaders and the totals shared between them; every part callback runs
    /// on a worker thread, so shared counters are changed under _pubLockObj.
    /// </summary>
    class UploadTask : IUploadFile
    {
        public string UploadFileName {get;set;}
        public string HttpUrl{get;set;}
        public int MaxThreadCount{get;set;}
        /// <summary>
        /// Upper bound on failed attempts before a transfer is aborted; also limits how many errors
        /// are logged.
        /// </summary>
        public int RetransTime{get;set;}

        private System.Timers.Timer _timerProcess;
        /// <summary>
        /// One uploader per byte range; rebuilt by NewUpload or restoreUploadHistory on each
        /// UploadFile call.
        /// </summary>
        private List<Comm.Library.FileTransferV3.HttpFileUpload> uploadList = new List<HttpFileUpload>();
        private object _tag;
        private long _fileSize;
        private string _fileMD5;
        /// <summary>
        /// 1 MiB in bytes; NewUpload lowers the thread count until each block is at least about
        /// this size.
        /// </summary>
        private static long MinBlockSize = 1048576;//最小1M
        /// <summary>
        /// 2 MiB in bytes; history is written each time RealUploadSize crosses a multiple of this.
        /// </summary>
        private static int HistoryLen = 2097152;//2048 * 1024

        /// <summary>
        /// Passed unchanged to every part uploader when it is created.
        /// </summary>
        public string Validation = string.Empty;
        /// <summary>
        /// Total bytes acknowledged so far across all parts; on resume it starts at the bytes
        /// already done according to the history.
        /// </summary>
        public long RealUploadSize = 0;
        /// <summary>
        /// Number of stalled one-second ticks allowed before TimeOut is raised.
        /// </summary>
        public int TimeOutSec { get; set; } = 9;

        float Process { 
            get{
                if(FileSize == 0)
                    return 0.0f;
                // Yields a fraction from 0 to 1 rounded to two places, not a percentage; for
                // example 512 bytes of 1024 gives 0.5, and 1 of 3 gives 0.33.
                float process = (float)Math.Round((double)(RealUploadSize / (double)FileSize),2);
                if (process > 100)
                    process = 100;

                return process;
            } 
        }
        /// <summary>
        /// Counts failures handled by DoFileTransferException since UploadFile last reset it,
        /// whether they came from parts or from the verification request.
        /// </summary>
        private int _retryTime = 0;

        /// <summary>
        /// 瞬时速度
        /// </summary>
        public long Speed{
            get { 
                lock (_pubLockObj) {
                    long speed = 0;
                    
                        // Total speed is the sum of every part's own Speed value, read under the
                        // shared lock so the list is not rebuilt mid-loop.
                        foreach (Comm.Library.FileTransferV3.HttpFileUpload u in uploadList) {
                            speed += u.Speed;
                        }

                    return speed;
                }
            }
            set
            {
                lock (_pubLockObj)
                {
                        foreach (Comm.Library.FileTransferV3.HttpFileUpload u in uploadList)
                        {
                            // Assigning a value gives every part that same value rather than
                            // splitting it between them.
                            u.Speed = value;
                        }
                }
            }

        }
        /// <summary>
        /// Static, so progress reporting is serialised across all UploadTask instances, not only
        /// within this one.
        /// </summary>
        public static object BlockReaderLockObj = new object();
        /// <summary>
        /// Static, so part errors from every UploadTask instance are handled one at a time.
        /// </summary>
        public static object exceptionObj = new object();
        /// <summary>
        /// 自由属性
        /// </summary>
        public object Tag { get { return _tag; } set { _tag = value; } }
        /// <summary>
        /// 文件总长
        /// </summary>
        public long FileSize { get { return _fileSize; } }
        /// <summary>
        /// 文件的MD5值
        /// </summary>
        public string FileMD5 { get { return _fileMD5; } }

        /// <summary>
        /// 私有变量，协议共用锁
        /// </summary>
        private object _pubLockObj = new object();
        /// <summary>
        /// 传送是否在进行中
        /// </summary>
        public bool IsRuning = false;

        /// <summary>
        /// Last fraction passed to TranProgress; a new event is raised only when Process differs
        /// from it.
        /// </summary>
        float LastProcess = 0.0f;

        /// <summary>
        /// Error counter used only to limit logging and GetFileInfo retries; it is incremented at
        /// two places and never reset here.
        /// </summary>
        private int _writtenLogsTime = 0;

        /// <summary>
        /// 计算超时变量，当连接大于超时时间，则认为超时
        /// </summary>
        private int _timeOutCounter = 0;
        /// <summary>
        /// 如果传输在超时时间内进度没有变化认为暂时超时
        /// </summary>
        private bool _isProcessChangingFlag = false;
        /// <summary>
        /// 计时判断超时计时器
        /// </summary>
        private System.Timers.Timer _timerTimeOut;
        private CommonFunctions _commonFunctions = new CommonFunctions();
        /// <summary>
        /// The setter discards whatever is assigned, so the instance created with the task is the
        /// one handed to every part in DoUploadBlock.
        /// </summary>
        public CommonFunctions commonFunctions
        {
            get => this._commonFunctions;

            set { 
            }
        }

        public UploadTask(string uploadFileName, string httpUrl, int maxThreadCount,int retryTime, string validation){
            UploadFileName =uploadFileName;
            // The URL is re-encoded through UTF-8, then escaped once, and a second time when the
            // shared setting asks for double escaping.
            HttpUrl = System.Text.Encoding.UTF8.GetString(System.Text.Encoding.UTF8.GetBytes(httpUrl));
            //double处理
            HttpUrl = CommonFunctions.GetHttpEscape(HttpUrl);
            if (CommonFunctions.IsUrlDoubleHttpEscape)
            {
                HttpUrl = CommonFunctions.GetHttpEscape(HttpUrl);
            }
            // Logs the caller's original URL, with the access token value masked by HideToken.
            LogHelper.WriteLog($"上传地址：" + HideToken(httpUrl));

            MaxThreadCount = maxThreadCount;
            RetransTime = retryTime;
            Validation = validation;
            _timerProcess = new System.Timers.Timer();
            _timerProcess.Interval = 1000;
            // Removing the handler before adding it keeps the timer at one subscription for this
            // method.
            _timerProcess.Elapsed -= new System.Timers.ElapsedEventHandler(OnTimedProcessEvent);
            _timerProcess.Elapsed += OnTimedProcessEvent;

            _timerTimeOut = new System.Timers.Timer();
            _timerTimeOut.Interval = 1000;
            _timerTimeOut.Elapsed -= new System.Timers.ElapsedEventHandler(_timerTimeOut_Elapsed);
            _timerTimeOut.Elapsed += _timerTimeOut_Elapsed;
        }
        
        /// <summary>
        /// Finalization runs Stop, so history is saved and parts are stopped if the task is
        /// collected without an explicit Stop.
        /// </summary>
        ~UploadTask() {
            Stop();
        }
        
        private void OnTimedProcessEvent(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (!IsRuning) return;
            // The timer is paused while progress is reported so a slow handler cannot cause
            // overlapping ticks; it resumes only if the transfer is still running.
            _timerProcess.Stop();

            DoProgressChanged();

            if (IsRuning)
                _timerProcess.Start();
        }

        private long lastSpeed = 0;
        private bool _allOverHandled = false;

        /// <summary>
        /// Reads the MD5 and length of the file; on failure it calls itself again while the task is
        /// running and the error count stays within RetransTime, otherwise it raises
        /// FileTransferException with abort set.
        /// </summary>
        private void GetFileInfo()
        {
            try
            {
                _fileMD5 = MD5Helper.CretaeMD5(UploadFileName);
                FileInfo info = new FileInfo(UploadFileName);
                _fileSize = info.Length;
            }
            catch (Exception exp)
            {
                _writtenLogsTime++;
                if (_writtenLogsTime <= RetransTime)
                {
                    LogHelper.WriteLog("异常", exp);
                }
                // UploadFile sets IsRuning only after this method returns, so on a first run a
                // failure skips the retry and goes straight to the event unless an earlier run
                // left IsRuning true.
                if (IsRuning && _writtenLogsTime <= RetransTime)
                {
                    GetFileInfo();
                }
                else
                {
                    bool abort = true;
                    FileTransferException?.Invoke(this, exp, ref abort);
                }
            }            
        }

        public event System.Action TimeOut;
        public event System.Action BeginVerifyFile;

        /// <summary>
        /// 上传文件
        /// </summary>
        public void UploadFile() {           
            _timeOutCounter = 0;

            // 超时判断的计数器和判断线程启动前置，防止读取计数器出错
            _timerTimeOut.Stop();
            _timeOutCounter = 0;
            _isProcessChangingFlag = false;

            GetFileInfo();
            // An empty MD5 means GetFileInfo failed, so nothing is started.
            if (string.IsNullOrEmpty(FileMD5)) return;            

            // Per-run state is reset before any part exists, because part callbacks read these
            // fields as soon as they start.
            _retryTime = 0;
            IsRuning = true;
            RealUploadSize = 0;
            _allOverHandled = false;
            lastSpeed = 0;
            lock (_pubLockObj)
            {
                uploadList.Clear();
            }

            //查检是否上次有退出的
            string validFile = AppDomain.CurrentDomain.BaseDirectory + "\\history\\uploadload\\" + FileMD5;

            if (File.Exists(validFile))
            {
                FileTransferHistory fileTransferHistory = FileTransferHistory.LoadFromFile<FileTransferHistory>(validFile);
                // A saved history is reused only if length, MD5 and path all match the current
                // file and the file still exists; anything else starts over.
                if (fileTransferHistory != null
                    && fileTransferHistory.FileLength == FileSize
                    && fileTransferHistory.Md5.Equals(FileMD5,StringComparison.InvariantCultureIgnoreCase)
                    && fileTransferHistory.FileName.Equals(UploadFileName, StringComparison.InvariantCultureIgnoreCase)
                    && File.Exists(UploadFileName))
                {
                    bool errorFlag = false;
                    try
                    {
                        //存储的http地址，中的鉴权token不对时，之后续传的请求全部失败，卡死，因此此处拼接最新的token值
                        fileTransferHistory.Url = fileTransferHistory.Url + "&accessToken"
                            + HttpUrl.Split(new string[] { "&accessToken" }, StringSplitOptions.None)?[1]?.Split(new char[] { '&' })?[0];
                        HttpUrl = fileTransferHistory.Url;
                    }
                    catch (Exception e)
                    {
                        // A URL without "&accessToken" makes the index [1] throw, which lands here
                        // and falls back to a fresh upload.
                        LogHelper.WriteLog("公共上传，断点续传拼接新token失败", e);
                        errorFlag = true;
                    }

                    if (errorFlag)
                    {
                        NewUpload();
                    }
                    else
                    {
                        LogHelper.WriteLog("公共上传工具使用断点续传");
                        restoreUploadHistory(fileTransferHistory);
                    }
                }
                else {
                    //校验失败的情况下直接开始新的上传，服务器端会判断是否断点续传
                    NewUpload();
                }
            }
            else
            {
                NewUpload();
            }
            // Reports initial progress, then starts the one-second progress timer for the rest of
            // the run.
            DoProgressChanged();
            _timerProcess.Start();
        }

        /// <summary>
        /// Strips the accessToken parameter so it is not written to disk. For
        /// "u?a=1&amp;accessToken=T&amp;b=2" the parts are "u?a=1" and "T&amp;b=2", giving
        /// "u?a=1&amp;b=2". If there is no token, indexing [1] throws and the empty result makes
        /// SaveHistory skip writing.
        /// </summary>
        private string RemoveToken(string httpUrl)
        {
            string http_url = "";

            try
            {
                string pre_url = httpUrl.Split(new string[] { "&accessToken=" }, StringSplitOptions.RemoveEmptyEntries)?[1];
                http_url = httpUrl.Split(new string[] { "&accessToken=" }, StringSplitOptions.RemoveEmptyEntries)?[0];
                http_url += (pre_url.Contains("&") ? pre_url.Substring(pre_url.IndexOf('&'), pre_url.Length - pre_url.IndexOf('&')) : "");
            }
            catch(Exception ex) {
                LogHelper.WriteLog("公共上传-校验断点续传保存历史记录时去除URL去除token失败", ex);
                //返回错误，不再保存历史记录
                http_url = "";
            }
            

            return http_url;
        }

        /// <summary>
        /// Masks only the token value for logging, matching the name case-insensitively:
        /// "a?accessToken=abc&amp;b=1" becomes "a?accessToken=***&amp;b=1"; a URL without the
        /// parameter is returned as is.
        /// </summary>
        private static string HideToken(string url)
        {
            if (string.IsNullOrEmpty(url)) return url;
            int start = url.IndexOf("accessToken=", StringComparison.OrdinalIgnoreCase);
            if (start < 0) return url;
            start += "accessToken=".Length;
            int end = url.IndexOf('&', start);
            return url.Substring(0, start) + "***" + (end < 0 ? "" : url.Substring(end));
        }

        public void Stop()
        {
            // 超时判断的计数器和判断线程启动前置，防止读取计数器出错
            _timerTimeOut.Stop();
            _timeOutCounter = 0;
            _isProcessChangingFlag = false;

            // History is saved before IsRuning is cleared and before parts are stopped, because
            // SaveHistory keeps only blocks whose part still reports IsRuning.
            SaveHistory();
            IsRuning = false;
            lock (_pubLockObj)
            {
                foreach (Comm.Library.FileTransferV3.HttpFileUpload u in uploadList)
                {
                    u.Stop();
                }
            }
        }
        /// <summary>
        /// Creates one part per unfinished block in the history, pointed at the stored URL that now
        /// carries the fresh token.
        /// </summary>
        private void restoreUploadHistory(FileTransferHistory history)
        {
            uploadList.Clear();
            RealUploadSize = 0;
            long remainLen = 0;
            lastSpeed = 0;
            lock (_pubLockObj)
            {
                foreach (FileBlock fileBlock in history.FileBlockList)
                {
                    HttpFileUpload httpFileUpload = new HttpFileUpload(fileBlock, history.Url, Validation, FileSize, FileMD5);
                    httpFileUpload.BlockTranOver += new BlockTranOver(upload_BlockTranOver);
                    httpFileUpload.BlockTransfer += new BlockTransfer(httpFileUpload_BlockTransfer);
                    httpFileUpload.BlockReader += new BlockReader(upload_BlockReader);
                    httpFileUpload.FileTransferException += new FileTransferException(OnFileTransferException);
                    uploadList.Add(httpFileUpload);
                    // Remaining bytes of a block are from its current offset to its end. For a 10
                    // MiB file with 2 MiB and 1 MiB left, RealUploadSize becomes 7 MiB.
                    remainLen += fileBlock.BlockEnd - fileBlock.TranOffset;
                }
            }
            RealUploadSize = FileSize - remainLen;
            DoProgressChanged();
            // TranProgress is raised directly here so listeners see the resumed position before
            // any new bytes arrive.
            if (TranProgress != null) { 
                LastProcess = Process;
                TranProgress(this, Process);
            }
            LogHelper.WriteLog("续传数量1："+history.FileBlockList.Count);
            LogHelper.WriteLog("续传数量2："+uploadList.Count);
            foreach (HttpFileUpload httpFileUpload in uploadList)
            {
                DoUploadBlock(httpFileUpload);
            }
            // The stall watchdog starts only after every part has been launched.
            _timerTimeOut.Start();
        }

        /// <summary>
        /// Runs once a second. Any bytes since the last tick reset the count; otherwise it counts
        /// up. With TimeOutSec 9 the count reaches 10 on the tenth idle tick and TimeOut fires on
        /// the eleventh and on every later idle tick until bytes arrive or the timer stops.
        /// </summary>
        private void _timerTimeOut_Elapsed(object sender, ElapsedEventArgs e)
        {
            lock (_pubLockObj) {
                if (!_isProcessChangingFlag)
                {
                    if (_timeOutCounter > TimeOutSec)
                    {
                        LogHelper.WriteLog("触发timeout事件");
                        if (this.TimeOut != null)
                            TimeOut();
                    }
                    else
                    {
                        _timeOutCounter++;
                    }
                }
                else
                {
                    _timeOutCounter = 0;
                    _isProcessChangingFlag = false;
                }
            }
        }

        /// <summary>
        /// Halts the watchdog and clears its state so a finished or stopped transfer cannot raise
        /// TimeOut.
        /// </summary>
        private void ResetTimeOutVar() {
            _timerTimeOut.Stop();
            _timeOutCounter = 0;
            _isProcessChangingFlag = false;
        }

        /// <summary>
        /// Called by a part for each chunk it sends. It adds the length, marks activity for the
        /// watchdog and saves history on each 2 MiB boundary or at the end: going from 2,000,000 to
        /// 2,200,000 changes the quotient from 0 to 1, so history is written.
        /// </summary>
        void httpFileUpload_BlockTransfer(int Len)
        {
            lock (_pubLockObj)
            {
                _isProcessChangingFlag = true;
                this.RealUploadSize = this.RealUploadSize + Len;
                if (((this.RealUploadSize / HistoryLen) != ((this.RealUploadSize - Len) / HistoryLen)) || this.RealUploadSize >= this.FileSize)
                {
                    SaveHistory();
                }
            }
        }        

        /// <summary>
        /// Splits the file into ranges, one per thread, and starts them only if the task is still
        /// running.
        /// </summary>
        private void NewUpload(){
            uploadList.Clear();

            // When blocks would be under 1 MiB, the thread count becomes the file size in MiB
            // rounded half to even, at least 1: 5.4 MiB with 8 threads gives 5, and exactly 2.5
            // MiB gives 2. The property is overwritten, so the lower count also applies to later
            // runs.
            if (FileSize / MaxThreadCount < MinBlockSize) {
                MaxThreadCount = (int)Math.Round( (double)FileSize / (double)MinBlockSize,0);
                if (MaxThreadCount <= 0)
                    MaxThreadCount = 1;
            }

            LogHelper.WriteLog("上传线程数：" + MaxThreadCount);
            // Integer division, so the last block absorbs the remainder. For 5,662,310 bytes and 5
            // threads the block size is 1,132,462, and the last block runs from 4,529,848 to the
            // end.
            long BlockSize = FileSize / MaxThreadCount;
            lock (_pubLockObj){
                for (int i = 0; i < MaxThreadCount - 1; i++)
                {
                    FileBlock block = new FileBlock()
                    {
                        BlockStart = i * BlockSize,
                        TranOffset = i * BlockSize,
                        BlockEnd = (i + 1) * BlockSize,
                        FileMD5 = FileMD5,
                        SaveFileName = UploadFileName
                    };

                    HttpFileUpload httpFileUpload = new HttpFileUpload(block, HttpUrl, Validation, FileSize, FileMD5);
                    httpFileUpload.BlockTranOver += new BlockTranOver(upload_BlockTranOver);
                    httpFileUpload.BlockTransfer += new BlockTransfer(httpFileUpload_BlockTransfer);
                    httpFileUpload.BlockReader += new BlockReader(upload_BlockReader);
                    
                    httpFileUpload.FileTransferException += new FileTransferException(OnFileTransferException);
                    uploadList.Add(httpFileUpload);
                }

                // The last range always ends at FileSize; for an empty file it is the single range
                // 0 to 0.
                FileBlock lastBlock = new FileBlock()
                {
                    BlockStart = (MaxThreadCount - 1) * BlockSize,
                    TranOffset = (MaxThreadCount - 1) * BlockSize,
                    BlockEnd = FileSize,
                    FileMD5 = FileMD5,
                    SaveFileName = UploadFileName
                };

                HttpFileUpload lastHttpFileUpload = new HttpFileUpload(lastBlock, HttpUrl, Validation, FileSize, FileMD5);
                lastHttpFileUpload.BlockTranOver += new BlockTranOver(upload_BlockTranOver);
                lastHttpFileUpload.BlockTransfer += new BlockTransfer(httpFileUpload_BlockTransfer);
                lastHttpFileUpload.BlockReader += new BlockReader(upload_BlockReader);
                
                lastHttpFileUpload.FileTransferException += new FileTransferException(OnFileTransferException);
                uploadList.Add(lastHttpFileUpload);
            }
            if (!IsRuning) return;

            foreach (HttpFileUpload httpFileUpload in uploadList)
            {
                DoUploadBlock(httpFileUpload);
            }
            _timerTimeOut.Start();
        }

        /// <summary>
        /// Writes one entry per part that is still running with its current block, under a URL
        /// without the token; nothing is written when the token cannot be removed or no part is
        /// running.
        /// </summary>
        private void SaveHistory(){
            if (string.IsNullOrEmpty(FileMD5))
                return;

                FileTransferHistory history = new FileTransferHistory();
            history.FileBlockList = new List<FileBlock>();
            foreach(HttpFileUpload httpFileUpload in uploadList){
                if(httpFileUpload.IsRuning)
                    history.FileBlockList.Add(httpFileUpload.CurrentBlock);
            }
            history.FileLength = FileSize;
            history.FileName = UploadFileName;
            history.Md5 = FileMD5;

            //上传文件存储的http去除token值
            string currentUrl = RemoveToken(HttpUrl);
                    
            if (!string.IsNullOrEmpty(currentUrl)) {
                history.Url = currentUrl;

                if (history.FileBlockList.Count > 0)
                {
                    history.Save(FileTransferKind.ftkUpload);
                }
            }
        }
        /// <summary>
        /// Raises TranProgress only while running and only when the rounded fraction has changed
        /// since the last event.
        /// </summary>
        void upload_BlockReader(int Len)
        {
            lock (BlockReaderLockObj){
                if (TranProgress != null)
                {
                    if (Process != LastProcess && IsRuning)
                    {
                        LastProcess = Process;
                        TranProgress(this, Process);
                    }
                }
            }
        }

        /// <summary>
        /// Each part's UploadFile is run through an asynchronous delegate call on a thread-pool
        /// thread, so the parts send at the same time and their callbacks arrive on those threads.
        /// </summary>
        private void DoUploadBlock(HttpFileUpload httpFileUpload){
            MethodInvoker dlg = new MethodInvoker(delegate()
            {
                httpFileUpload.commonFunctions = this.commonFunctions;
                httpFileUpload.UploadFile(); 
            });
            dlg.BeginInvoke(null, null);
        }

        /// <summary>
        /// True only when every part reports its block finished; an empty list gives true.
        /// </summary>
        private bool AllIsOver(){
            bool flag = true;
            foreach (HttpFileUpload httpFileUpload in uploadList)
            { 
                flag = httpFileUpload.BlockTransIsOver & flag;
            }
            return flag;
        }
        

        /// <summary>
        /// Every part calls this when its block ends; the flag checked and set under the lock lets
        /// only the first call that sees all parts finished run the verification.
        /// </summary>
        void upload_BlockTranOver(object sender, Comm.Library.FileTransferV3.FileBlock block){
            bool allIsOver = false;
            lock(_pubLockObj){
                allIsOver = AllIsOver() && !_allOverHandled;
                if (allIsOver)
                    _allOverHandled = true;
            }
            if (allIsOver)
            {
                // Both timers are stopped before the server check, so neither TimeOut nor progress
                // events fire during verification.
                ResetTimeOutVar();
                LogHelper.WriteLog("AllIsOver 开始做MD5校验");
                try
                {
                    //再做一次MD5校验
                    _timerProcess.Stop();
                    BeginVerifyFile?.Invoke();

                    Dictionary<string, string> result = new Dictionary<string, string>();

                    // The shared setting picks the form-data variant of the check; both return the
                    // server's MD5 and file id, or null on failure.
                    if (CommonFunctions.IsFormDataUpload())
                    {
                        result = GetServerFileMd5AndFileIdFormData();
                    }
                    else
                    {
                        result = GetServerFileMd5AndFileId();
                    }

                    if (result != null)
                    {
                        string serverFileMd5 = result["FileMD5"];

                        string validFile = AppDomain.CurrentDomain.BaseDirectory + "\\history\\uploadload\\" + FileMD5;

                        // On a match the history file is deleted and FileTranOver receives the
                        // server's file id as its token; on a mismatch the history is also deleted
                        // and the failure is reported with abort set, so a later run starts
                        // afresh.
                        if (serverFileMd5.Equals(FileMD5, StringComparison.InvariantCultureIgnoreCase))
                        {
                            if (File.Exists(validFile))
                                File.Delete(validFile);

                            if (this.FileTranOver != null)
                            {
                                object token = result["FileId"];
                                this.FileTranOver(this, UploadFileName, HttpUrl, ref token);
                            }
                        }
                        else
                        {
                            if (File.Exists(validFile))
                                File.Delete(validFile);

                            DoFileTransferException(new Exception("upload file md5 valid failed！"), true);
                        }
                    }
                    else {
                        DoFileTransferException(new Exception("上传文件校验请求失败！"), true);
                    }
                }
                finally {
                    // Runs whatever the outcome, so the task is never left marked as running after
                    // verification.
                    IsRuning = false;
                }
            }
        }

        /// <summary>
        /// Handles an error reported by a part; the progress timer is stopped when the part asked
        /// to abort.
        /// </summary>
        private void OnFileTransferException(object sender, Exception exception, ref bool abort)
        {
            lock (exceptionObj) {
                DoFileTransferException(exception, abort);
                if (abort)
                    _timerProcess.Stop();
            }
        }

        /// <summary>
        /// Accepts a server certificate only when there are no SSL policy errors.
        /// </summary>
        public bool CheckValidationResult(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, SslPolicyErrors errors)
        {
            return errors == SslPolicyErrors.None;
        }  

        /// <summary>
        /// Asks the server for the MD5 and id of the stored file with an empty POST limited to byte
        /// range 0-0, using the header names that match the server version. Returns both values,
        /// with empty strings for missing ones, or null when the check fails.
        /// </summary>
        private Dictionary<string, string> GetServerFileMd5AndFileId()
        {
            try
            {
                string Url = HttpUrl;

                LogHelper.WriteLog("校验上传文件MD5---" + HideToken(Url));
                //请求类
                ServicePointManager.ServerCertificateValidationCallback -= new RemoteCertificateValidationCallback(CheckValidationResult);
                ServicePointManager.ServerCertificateValidationCallback += new RemoteCertificateValidationCallback(CheckValidationResult);
                if(commonFunctions.IsHttp12Version())
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                }
                else
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls;
                }
                HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(Url);

                CommonFunctions.SetTokenHeader(httpRequest, Url);

                if (commonFunctions.IsNewVersion())
                {
                    httpRequest.ContentType = "boundary=" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss:fff", System.Globalization.DateTimeFormatInfo.InvariantInfo);
                }
                else
                {
                    httpRequest.ContentType = "multipart/form-data; boundary=" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss:fff", System.Globalization.DateTimeFormatInfo.InvariantInfo);
                }

                httpRequest.Method = "POST";
                httpRequest.Proxy = Proxy.WebProxy;
                httpRequest.ServicePoint.Expect100Continue = false;
                httpRequest.AllowAutoRedirect = false;

                //添加超时时间
                httpRequest.Timeout = 10 * 60 * 1000;
                httpRequest.ReadWriteTimeout = 10 * 60 * 1000;

                if (commonFunctions.IsNewVersion())
                {
                    httpRequest.Headers.Add("bytesRange", "bytes=0-0");
                    httpRequest.Headers.Add("fileMD5", FileMD5);

                }
                else
                {
                    httpRequest.AddRange(0, 0);
                    httpRequest.Headers.Add("Range1", "bytes=0-0");
                    httpRequest.Headers.Add("FileMD5", FileMD5);
                    httpRequest.Headers.Add("FileId", FileMD5);
                }
                httpRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; .NET CLR 1.0.3705;)";
                httpRequest.ContentLength = 0;
                LogHelper.WriteLog("校验上传文件MD5 GetResponse");
                WebHeaderCollection headers = httpRequest.GetResponse().Headers;

                string md5 = "";
                string fileId = "";
                if (commonFunctions.IsNewVersion())
                {
                    md5 = headers["responsefileMD5"];
                    fileId = headers["fileId"];
                }
                else
                {
                    md5 = headers["MD5"];
                    fileId = headers["FileId"];
                }
                // When the server sends no file id, the MD5 is used as the id.
                if (string.IsNullOrEmpty(fileId))
                    fileId = md5;

                httpRequest.Abort(); //计算完要断开
                LogHelper.WriteLog(string.Format("校验上传文件MD5 返回结果： MD5:{0} fileID:{1}", md5, fileId));
                LogHelper.WriteLog(string.Format("校验上传文件MD5 operTag:{0}", headers["operTag"]));
                LogHelper.WriteLog(string.Format("校验上传文件MD5 operDesc:{0}", HttpUtility.UrlDecode(headers["operDesc"])));
                // An operTag of "N" marks a server-side refusal; the flagged exception makes
                // DoFileTransferException stop the task, which clears IsRuning, so this branch
                // returns null.
                if (headers["operTag"] == "N")
                {
                    string errorMessage = headers["operDesc"];
                    if (!string.IsNullOrEmpty(errorMessage))
                        errorMessage = HttpUtility.UrlDecode(errorMessage);
                    Exception serverException = new Exception(errorMessage);
                    serverException.Data.Add("ServerException", "Y");
                    DoFileTransferException(serverException, true);
                    if (!IsRuning)
                    {
                        return null;
                    }
                }

                Dictionary<string, string> result = new Dictionary<string, string>();
                result.Add("FileMD5", md5 == null ? string.Empty : md5);
                result.Add("FileId", fileId == null ? string.Empty : fileId);
                LogHelper.WriteLog("校验上传文件MD5 return:" + result);
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取MD5异常", ex);
                LogHelper.WriteLog("获取MD5异常请求地址：" + HideToken(HttpUrl));
                // A failed request counts toward RetransTime; while the task is still running the
                // check is retried at once by recursion, and once the limit is passed Stop clears
                // IsRuning and null is returned.
                DoFileTransferException(ex, false);
                if (IsRuning)
                {
                    return GetServerFileMd5AndFileId();
                }
                return null;
            }            
        }

        /// <summary>
        /// Same check as GetServerFileMd5AndFileId, but always sends a form-data content type with
        /// a UTF-8 charset, adds a fileId header for new servers, and keeps HttpWebRequest's
        /// default timeouts.
        /// </summary>
        private Dictionary<string, string> GetServerFileMd5AndFileIdFormData()
        {
            try
            {
                string Url = HttpUrl;

                LogHelper.WriteLog("校验上传文件MD5---" + HideToken(Url));
                //请求类
                ServicePointManager.ServerCertificateValidationCallback -= new RemoteCertificateValidationCallback(CheckValidationResult);
                ServicePointManager.ServerCertificateValidationCallback += new RemoteCertificateValidationCallback(CheckValidationResult);

                if(commonFunctions.IsHttp12Version())
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                }
                else
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls;
                }


                HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(Url);

                CommonFunctions.SetTokenHeader(httpRequest, Url);

                httpRequest.ContentType = "multipart/form-data; charset=utf-8; boundary=" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss:fff", System.Globalization.DateTimeFormatInfo.InvariantInfo);
                httpRequest.Method = "POST";
                httpRequest.Proxy = Proxy.WebProxy;
                httpRequest.ServicePoint.Expect100Continue = false;
                httpRequest.AllowAutoRedirect = false;

                if (commonFunctions.IsNewVersion())
                {
                    httpRequest.Headers.Add("bytesRange", "bytes=0-0");
                    httpRequest.Headers.Add("fileMD5", FileMD5);
                    httpRequest.Headers.Add("fileId", FileMD5);
                }
                else
                {
                    httpRequest.AddRange(0, 0);
                    httpRequest.Headers.Add("Range1", "bytes=0-0");
                    httpRequest.Headers.Add("FileMD5", FileMD5);
                    httpRequest.Headers.Add("FileId", FileMD5);
                }
                httpRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; .NET CLR 1.0.3705;)";
                httpRequest.ContentLength = 0;
                LogHelper.WriteLog("校验上传文件MD5 GetResponse");
                WebHeaderCollection headers = httpRequest.GetResponse().Headers;

                string md5 = "";
                string fileId = "";
                if (commonFunctions.IsNewVersion())
                {
                    md5 = headers["responsefileMD5"];
                    fileId = headers["fileId"];
                }
                else
                {
                    md5 = headers["MD5"];
                    fileId = headers["FileId"];
                }
                if (string.IsNullOrEmpty(fileId))
                    fileId = md5;

                httpRequest.Abort(); //计算完要断开
                LogHelper.WriteLog(string.Format("校验上传文件MD5 返回结果： MD5:{0} fileID:{1}", md5, fileId));
                LogHelper.WriteLog(string.Format("校验上传文件MD5 operTag:{0}", headers["operTag"]));
                LogHelper.WriteLog(string.Format("校验上传文件MD5 operDesc:{0}", HttpUtility.UrlDecode(headers["operDesc"])));
                // Same handling as the other variant: the server refusal stops the task, so null
                // is returned.
                if (headers["operTag"] == "N")
                {
                    string errorMessage = headers["operDesc"];
                    if (!string.IsNullOrEmpty(errorMessage))
                        errorMessage = HttpUtility.UrlDecode(errorMessage);
                    Exception serverException = new Exception(errorMessage);
                    serverException.Data.Add("ServerException", "Y");
                    DoFileTransferException(serverException, true);
                    if (!IsRuning)
                    {
                        return null;
                    }

                }

                Dictionary<string, string> result = new Dictionary<string, string>();
                result.Add("FileMD5", md5 == null ? string.Empty : md5);
                result.Add("FileId", fileId == null ? string.Empty : fileId);
                LogHelper.WriteLog("校验上传文件MD5 return:" + result);
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取MD5异常", ex);
                LogHelper.WriteLog("获取MD5异常请求地址：" + HideToken(HttpUrl));
                DoFileTransferException(ex, false);
                if (IsRuning)
                {
                    return GetServerFileMd5AndFileIdFormData();
                }
                return null;
            }
        }

        public event FileTranOver FileTranOver;
        public event FileProgress TranProgress;
        public event FileTransferException FileTransferException;
        public event OnTimeChangedEventHandler OnTimeChanged;
        public event ProgressChangedEventHandler ProgressChanged;

        /// <summary>
        /// Reports only while running, when someone listens and when the summed part speed is
        /// non-zero and differs from the last report. The value passed on is the change in summed
        /// speed since the last report, and the percentage is the two-place fraction times 100, so
        /// 3 of 7 bytes gives 43.
        /// </summary>
        protected void DoProgressChanged(){
            if (!IsRuning) return;
            if (ProgressChanged != null){
                var speed = Speed;
                if(speed == 0)
                    return;
                var tempSpeed = speed - lastSpeed;
                if(tempSpeed == 0)
                    return;

                lastSpeed = speed;
                
                var progress = (float)Math.Round((double)(RealUploadSize / (double)FileSize), 2) * 100;
                if (progress > 100)
                    progress = 100;

                if(ProgressChanged != null)
                {
                    ProgressChanged(this, FileSize, RealUploadSize, progress, tempSpeed);
                }

                if (OnTimeChanged != null)
                {
                    OnTimeChanged(this, FileSize, RealUploadSize, tempSpeed);
                }
                                
            }

        }
        /// <summary>
        /// Central error policy; it acts only while the task is running and otherwise returns the
        /// requested abort flag unchanged.
        /// </summary>
        protected bool DoFileTransferException(Exception exception, bool abort){
            _writtenLogsTime++;
            bool bAbort = abort;
            if (IsRuning)
            {
                // Server refusals always abort: the task is stopped and handlers get abort set;
                // logging stops once the error count reaches RetransTime.
                if (exception.Data.Contains("ServerException"))
                {
                    if (_writtenLogsTime < RetransTime)
                    {
                        LogHelper.WriteLog("服务器返回异常：" + exception.Message);
                    }
                    bAbort = true;
                    Stop();
                    if (FileTransferException != null)
                        FileTransferException(this, exception, ref bAbort);
                    return true;
                }

                _retryTime++;
                // Other errors abort when the caller asked for it or when retries pass
                // RetransTime; with RetransTime 3 the fourth failure stops the task. A handler may
                // clear the flag, which restarts the retry count, though Stop has already run.
                if (bAbort || _retryTime > RetransTime)
                {
                    LogHelper.WriteLog("当WebException异常达到配置次数以上，抛出异常：" + exception.Message);
                    bAbort = true;
                    Stop();
                    if (FileTransferException != null)
                        FileTransferException(this, exception, ref bAbort);
                    if (!bAbort)
                    {
                        _retryTime = 0;
                    }
                }
            }
            return bAbort;

        }
        
    }
}
