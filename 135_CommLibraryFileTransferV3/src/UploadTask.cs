/*
 * Uploads one local file over HTTP through a list of HttpFileUpload block workers, resuming from a
 * saved history file when one matches the file's MD5, size and name. UploadFile reads the file's
 * MD5 and size, then either rebuilds blocks from that history or splits the file in NewUpload, and
 * each block is started on a background delegate by DoUploadBlock. Block callbacks add to
 * RealUploadSize, save history now and then and raise progress; when the last block finishes, the
 * server is asked for its MD5 and FileId, which decides between FileTranOver and
 * FileTransferException. Two one-second timers run beside the workers: one raises speed events,
 * the other counts idle seconds and raises TimeOut. Most shared state, above all uploadList and
 * the timeout counters, is touched under _pubLockObj because worker threads and timer threads call
 * in.
 */
using Comm.Library.Log;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Text;
using System.Threading;
using System.Web;
using System.Windows.Forms;

namespace Comm.Library.FileTransferV3
{
    /// <summary>
    /// 上传单个文件
    /// </summary>
    internal class UploadTask : IUploadFile
    {
        /// <summary>
        /// 一个数据块的最小长度
        /// </summary>
        static long MinBlockSize = 0;
        /// <summary>
        /// Ticks every second while IsRuning to call DoProgressChanged.
        /// </summary>
        private System.Timers.Timer _timerProcess;
        /// <summary>
        /// Static, so one lock is shared by every UploadTask in the process; it serializes
        /// TranProgress raising in upload_BlockReader.
        /// </summary>
        public static object BlockReaderLockObj = new object(); 
        /// <summary>
        /// Static lock shared by all instances; OnFileTransferException takes it so block errors
        /// are handled one at a time.
        /// </summary>
        public static object exceptionObj = new object();

        /// <summary>
        /// Passed unchanged into every HttpFileUpload this task creates.
        /// </summary>
        public string Validation = string.Empty;

        /// <summary>
        /// 文件块组
        /// </summary>
        List<HttpFileUpload> uploadList = new List<HttpFileUpload>();
        
        /// <summary>
        /// 真正上传的长度
        /// </summary>
        public Int64 RealUploadSize = 0;
        /// <summary>
        /// Counts non-server failures in DoFileTransferException; reset to 0 when UploadFile starts
        /// and when a FileTransferException handler sets abort back to false.
        /// </summary>
        private int _retryTime = 0;
        /// <summary>
        /// Guards uploadList, RealUploadSize updates and the timeout counter and flag shared
        /// between worker and timer threads.
        /// </summary>
        private object _pubLockObj = new object();

        /// <summary>
        /// 是否正在上传
        /// </summary>
        public bool IsRuning = false;
        /// <summary>
        /// 上传文件名
        /// </summary>
        public String UploadFileName
        {
            get;
            set;
        }
        /// <summary>
        /// 最后一次上传进度
        /// </summary>
        float LastProcess = 0;
        /// <summary>
        /// Escaped in the constructor; replaced by the saved history URL when a resume happens.
        /// </summary>
        public string HttpUrl { get;  set; }
        private object _tag;
        /// <summary>
        /// 上传线程数
        /// </summary>
        public int MaxThreadCount { get; set; }
        /// <summary>
        /// Set only by GetFileInfo; stays 0 until that succeeds.
        /// </summary>
        private long _fileSize;
        /// <summary>
        /// Empty until GetFileInfo hashes the file; UploadFile and SaveHistory return early while
        /// it is null or empty, and it names the history file.
        /// </summary>
        private string _fileMD5;

        /// <summary>
        /// 每上传N个字节时记录进度
        /// </summary>
        private static int HistoryLen = 1024 * 1024 *2;
        /// <summary>
        /// 重试次数
        /// </summary>
        public int RetransTime{get;set;}
        /// <summary>
        /// Incremented by both GetFileInfo and DoFileTransferException and compared with
        /// RetransTime to limit logging and GetFileInfo retries.
        /// </summary>
        private int _writtenLogsTime = 0;
        private CommonFunctions _commonFunctions = new CommonFunctions();

        /// <summary>
        /// Sets MinBlockSize to 1 MiB (1048576 bytes), the smallest block NewUpload aims for when
        /// it lowers the thread count.
        /// </summary>
        static UploadTask()
        {
            MinBlockSize = 1024 * 1024;
        }

        /// <summary>
        /// 公共方法类
        /// </summary>
        public CommonFunctions commonFunctions
        {
            get { return _commonFunctions; }
            // The assigned value is ignored, so the getter always returns the instance created
            // with the field.
            set { }
        }

        /// <summary>
        /// 上传进度
        /// </summary>
        private float Process
        {
            get
            {
                // Keeps an empty file from dividing by zero.
                if (FileSize == 0) return 0f;
                // A fraction of the file, rounded to hundredths: 512 KiB sent of 2 MiB gives 0.25.
                float vret = (float)Math.Round(Convert.ToDouble(RealUploadSize) / FileSize, 2);
                if (vret > 100) vret = 100;
                return vret;
            }
        }

        /// <summary>
        /// 上传速度
        /// </summary>
        public long Speed
        {
            // Total speed is the sum of every block's Speed, read under the lock so the list can't
            // change mid-sum.
            get
            {
                lock (_pubLockObj)
                {
                    Int64 vret = 0;
                    foreach (HttpFileUpload var in uploadList)
                    {
                        vret += var.Speed;
                    }
                    return vret;
                }
            }
            // Writes the same value into every block rather than splitting it.
            set
            {
                lock (_pubLockObj)
                {
                    foreach (HttpFileUpload var in uploadList)
                    {
                        var.Speed = value;
                    }
                }
            }
        }

        /// <summary>
        /// 超时次数
        /// </summary>
        public int TimeOutSec { get; set; } = 9;
        /// <summary>
        /// Seconds passed without byte progress; advanced and compared by _timerTimeOut_Elapsed.
        /// </summary>
        private int _timeOutCounter = 0;
        /// <summary>
        /// Last summed speed seen by DoProgressChanged; zeroed at each upload start so the first
        /// reading counts as a change.
        /// </summary>
        private long lastSpeed = 0;
        /// <summary>
        /// Set by httpFileUpload_BlockTransfer when bytes move and cleared by the timeout timer,
        /// which reads it as proof of activity.
        /// </summary>
        private bool _isProcessChangingFlag = false;
        private System.Timers.Timer _timerTimeOut;

        /// <summary>
        /// maxThreadCount is not used; MaxThreadCount is set to 1 below.
        /// </summary>
        public UploadTask(String uploadFileName, String httpUrl, int maxThreadCount, int  retryTime, string validation)
        {
            UploadFileName = uploadFileName;
            // Round-trips the URL through UTF-8 bytes before escaping it.
            HttpUrl = Encoding.UTF8.GetString(Encoding.UTF8.GetBytes(httpUrl));
            HttpUrl = CommonFunctions.GetHttpEscape(HttpUrl);
            //断点续传地址没有编码时，编两次
            if (CommonFunctions.IsUrlDoubleHttpEscape)
            {
              // A second escape pass, taken only when CommonFunctions.IsUrlDoubleHttpEscape is
              // set.
              HttpUrl =   CommonFunctions.GetHttpEscape(HttpUrl);
            }
            
            // Logs the caller's original URL with its accessToken removed.
            LogHelper.WriteLog("上传地址：" + RemoveToken(httpUrl));
            // With one thread NewUpload builds a single block covering the whole file.
            MaxThreadCount = 1;//4.0.0版本取消分段上传
            RetransTime = retryTime;
            Validation = validation;
            _timerProcess = new System.Timers.Timer();
            _timerProcess.Interval = 1000;
            // Removing before adding keeps exactly one subscription of the handler on this timer.
            _timerProcess.Elapsed -= OnTimedProcessEvent;
            _timerProcess.Elapsed += OnTimedProcessEvent;

            _timerTimeOut =new System.Timers.Timer();
            _timerTimeOut.Interval = 1000;
            _timerTimeOut.Elapsed -= _timerTimeOut_Elapsed;
            _timerTimeOut.Elapsed += _timerTimeOut_Elapsed;
        }

        /// <summary>
        /// The timer is stopped while DoProgressChanged runs so a slow handler can't cause
        /// overlapping calls, and restarted only if the task is still running, so Stop or
        /// completion ends the cycle.
        /// </summary>
        private void OnTimedProcessEvent(Object sender, System.Timers.ElapsedEventArgs e)
        {
            if (!IsRuning) return;
            _timerProcess.Stop();
            DoProgressChanged();
            if (IsRuning) _timerProcess.Start() ;
            
        }

        /// <summary>
        /// Runs Stop at finalization, which also writes the progress history.
        /// </summary>
        ~UploadTask()
        {
            Stop();
        }

        /// <summary>
        /// 标记,可以存放任何信息
        /// </summary>
        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }
        /// <summary>
        /// 文件大小
        /// </summary>
        public Int64 FileSize
        {
            get { return _fileSize; }
        }
        /// <summary>
        /// 文件MD5码
        /// </summary>
        public string FileMD5
        {
            get { return _fileMD5; }
        }


        /// <summary>
        /// The hash is computed before the size; if hashing throws, _fileMD5 keeps its previous
        /// value, empty on a first run, and UploadFile then returns at its FileMD5 check.
        /// </summary>
        private void GetFileInfo()
        {
            try
            {
                _fileMD5 = MD5Helper.CretaeMD5(this.UploadFileName);
                FileInfo fileInfo = new FileInfo(UploadFileName);
                _fileSize = fileInfo.Length;
            }catch (Exception ex)
            {
                // Retries by calling itself only while IsRuning is set and the shared counter has
                // not passed RetransTime; otherwise the error is raised to the caller.
                _writtenLogsTime++;
                if (!(_writtenLogsTime > this.RetransTime))
                {
                    LogHelper.WriteLog("异常", ex);
                }

                if (IsRuning && !(_writtenLogsTime > this.RetransTime))
                {
                    GetFileInfo();
                }
                else
                {
                    // abort is passed as true; whatever a handler writes back is not read.
                    bool abort = true;
                    FileTransferException?.Invoke(this, ex, ref abort);
                }
            }
        }

        /// <summary>
        /// 上传文件
        /// </summary>
        public void UploadFile()
        {
            // Stops the timeout timer and clears its counter and flag left from an earlier run.
            ResetTimeOutVar();
            GetFileInfo();
            // Ends quietly when the file could not be hashed; any error was already raised by
            // GetFileInfo.
            if (string.IsNullOrEmpty(this.FileMD5)) return;
            _retryTime = 0;
            IsRuning = true;
            RealUploadSize = 0;
            lastSpeed = 0;
            lock (_pubLockObj)
            {
                uploadList.Clear();
            }
            // History files live under the application base directory and are named by the file's
            // MD5, so the same content shares one history entry.
            string historyFile = AppDomain.CurrentDomain.BaseDirectory + @"\history\uploadload\" + FileMD5;
            if (File.Exists(historyFile))
            {
                var history = FileTransferHistory.LoadFromFile<FileTransferHistory>(historyFile);
                // Resume only when the saved length, MD5 and file name all match this file and the
                // file still exists; anything else starts a fresh upload.
                if (history != null && history.FileLength == this.FileSize && history.Md5.Equals(FileMD5, StringComparison.InvariantCultureIgnoreCase)
                    && history.FileName.Equals(UploadFileName, StringComparison.InvariantCultureIgnoreCase) && File.Exists(UploadFileName))
                {//本次上传和原来的上传一致，续传
                    // The saved URL had its token stripped, so the current one is re-attached.
                    // Splitting "...&accessToken=abc&x=1" on "&accessToken" leaves "=abc&x=1", and
                    // its first '&' piece is "=abc", so "&accessToken=abc" is appended. Nothing is
                    // appended when HttpUrl has no "&accessToken".
                    history.Url = history.Url + (HttpUrl.Contains("&accessToken") ? "&accessToken" + HttpUrl.Split(new string[] { "&accessToken" }, StringSplitOptions.None)?[1].Split(new char[] { '&' })?[0] : "");//增加token
                    // Later block uploads and the final MD5 check both use the saved URL.
                    HttpUrl = history.Url;
                    LogHelper.WriteLog("公共上传工具使用断点续传");
                    restoreUploadHistory(history);
                }
                else
                {//不一致，新上传
                    NewUpload();
                }
            }
            else
            {
                NewUpload();
            }
            DoProgressChanged();
            // Starts the one-second progress ticks after the blocks have been launched.
            _timerProcess.Start();
        }

        /// <summary>
        /// 去除 &filerelationid='.....' 用于支持断点续传
        /// </summary>
        /// <param name="httpUrl"></param>
        /// <returns></returns>
        private string RemoveFileId(string httpUrl)
        {
            // Lowercases the whole URL, then keeps the text before "&filerelationid=" plus
            // whatever follows the value's next '&'. "a?x=1&fileRelationId=9&y=2" becomes
            // "a?x=1&y=2"; when the marker is absent, indexing [1] throws and the catch returns
            // the URL unchanged.
            string ret = httpUrl;
            try
            {
                string s = httpUrl.ToLower().Split(new string[] { "&filerelationid=" }, StringSplitOptions.RemoveEmptyEntries)?[1];
                ret = httpUrl.ToLower().Split(new string[] { "&filerelationid=" }, StringSplitOptions.RemoveEmptyEntries)?[0];
                ret = ret + (s.Contains("&") ? s.Substring(s.IndexOf('&'), s.Length - s.IndexOf('&')) : "");
            }
            catch (Exception)
            { }
            return ret;
            
        }
        /// <summary>
        /// 去除&filerelationid='.......' 和 &accesstoken='.......'
        /// </summary>
        /// <param name="httpUrl"></param>
        /// <returns></returns>
        private string RemoveTokenAndFileId(string httpUrl)
        {
            // Same cut as RemoveFileId, then the same on "&accesstoken=". Both steps sit in one
            // try, so a URL without "&filerelationid=" comes back unchanged, token included.
            string ret = httpUrl;
            try
            {
                string s = httpUrl.ToLower().Split(new string[] { "&filerelationid=" }, StringSplitOptions.RemoveEmptyEntries)?[1];
                ret = httpUrl.ToLower().Split(new string[] { "&filerelationid=" }, StringSplitOptions.RemoveEmptyEntries)?[0];
                ret = ret + (s.Contains("&") ? s.Substring(s.IndexOf('&'), s.Length - s.IndexOf('&')) : "");

                s = ret.ToLower().Split(new string[] { "&accesstoken=" }, StringSplitOptions.RemoveEmptyEntries)?[1];
                ret = ret.ToLower().Split(new string[] { "&accesstoken=" }, StringSplitOptions.RemoveEmptyEntries)?[0];
                ret = ret + (s.Contains("&") ? s.Substring(s.IndexOf('&'), s.Length - s.IndexOf('&')) : "");
            }
            catch (Exception)
            { }
            return ret;
        }

        /// <summary>
        /// Case-sensitive and case-preserving: "u?a=1&amp;accessToken=t&amp;b=2" becomes
        /// "u?a=1&amp;b=2". Used for log lines and for the URL kept in history.
        /// </summary>
        private string RemoveToken(string httpUrl)
        {
            string ret = httpUrl;
            try
            {

                string s = httpUrl.Split(new string[] { "&accessToken=" }, StringSplitOptions.RemoveEmptyEntries)?[1];
                ret = httpUrl.Split(new string[] { "&accessToken=" }, StringSplitOptions.RemoveEmptyEntries)?[0];
                ret = ret + (s.Contains("&") ? s.Substring(s.IndexOf('&'), s.Length - s.IndexOf('&')) : "");
            }
            catch (Exception)
            { }
            return ret;
        }

        /// <summary>
        /// 暂时上传
        /// </summary>
        public void Stop()
        {
            // SaveHistory runs before the blocks are told to stop and records only blocks whose
            // IsRuning is set.
            ResetTimeOutVar();
            SaveHistory();
            IsRuning = false;
            lock (_pubLockObj)
            {
                foreach (HttpFileUpload var in uploadList)
                {
                    var.Stop();
                }
            }
        }

        /// <summary>
        /// 还原文件块
        /// </summary>
        /// <param name="history"></param>
        private void restoreUploadHistory(FileTransferHistory history)
        {
            // Each saved FileBlock becomes a worker again, wired to the same four handlers
            // NewUpload uses.
            uploadList.Clear();
            RealUploadSize = 0;
            Int64 unloadSize = 0;
            lastSpeed = 0;
            lock (_pubLockObj)
            {
                foreach (FileBlock block in history.FileBlockList)
                {
                    HttpFileUpload httpFileUpload = new HttpFileUpload(block, history.Url, Validation, this.FileSize, this.FileMD5);
                    httpFileUpload.BlockTranOver += upload_BlockTranOver;
                    httpFileUpload.BlockTransfer += httpFileUpload_BlockTransfer;
                    httpFileUpload.BlockReader += upload_BlockReader;
                    httpFileUpload.FileTransferException += OnFileTransferException;
                    uploadList.Add(httpFileUpload);
                    // Bytes still to send in this block: BlockEnd minus the resume offset
                    // TranOffset.
                    unloadSize += (block.BlockEnd - block.TranOffset);
                }
            }
            
            // Everything not still pending counts as sent: a 10 MiB file with one saved block
            // ending at 10 MiB and offset at 4 MiB leaves 6 MiB pending, so RealUploadSize starts
            // at 4 MiB.
            RealUploadSize = FileSize - unloadSize;
            DoProgressChanged();
            // Raised once here so a listener sees the resumed position before any new bytes
            // arrive.
            if (TranProgress != null)
            {
                LastProcess = Process;
                TranProgress(this, Process);
            }
            LogHelper.WriteLog("续传数量1："+ history.FileBlockList.Count.ToString());
            LogHelper.WriteLog("续传数量2：" + uploadList.Count.ToString());
            foreach (HttpFileUpload var in uploadList)
            {
                DoUploadBlock(var);
            }
            // Idle counting begins only after every restored block has been launched.
            _timerTimeOut.Start();
        }

        /// <summary>
        /// Each tick either resets the counter, when bytes moved since the last tick, or adds one.
        /// With TimeOutSec 9 the counter reaches 10 after ten idle ticks, and the eleventh idle
        /// tick raises TimeOut; it is raised again on every later idle tick until bytes move or
        /// ResetTimeOutVar runs. TimeOut is invoked while _pubLockObj is held.
        /// </summary>
        private void _timerTimeOut_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            lock (_pubLockObj)
            {
                if (!_isProcessChangingFlag)
                {
                    if (_timeOutCounter > TimeOutSec)
                    {
                        LogHelper.WriteLog("触发timeout事件");
                        if (TimeOut != null)
                        {
                            TimeOut();
                        }
                    }
                    else
                    {
                        _timeOutCounter = _timeOutCounter + 1;
                    }

                }
                else
                {
                    _timeOutCounter = 0;
                    _isProcessChangingFlag = false;
                }
            }
             
        }

        #region 上传事件处理
        /// <summary>
        /// 文件上传完成事件
        /// </summary>
        public event FileTranOver FileTranOver;
        /// <summary>
        /// 文件上传进度事件
        /// </summary>
        public event FileProgress TranProgress;

        /// <summary>
        /// 文件上传异常事件
        /// </summary>
        public event FileTransferException FileTransferException;
        /// <summary>
        /// 文件上传速度变化事件
        /// </summary>
        public event ProgressChangedEventHandler ProgressChanged;

        /// <summary>
        /// Returns early when not running, when nobody listens to ProgressChanged, when summed
        /// speed is 0 or when it equals the last reading. The value passed on as speed is the
        /// difference from lastSpeed: 300 before and 500 now sends 200.
        /// </summary>
        protected void DoProgressChanged()
        {
            if (!IsRuning) return;
            if (ProgressChanged != null)
            {
                long speed = this.Speed;
                if (speed == 0) return;
                long changeSpeed = speed - lastSpeed;
                if (changeSpeed == 0) return;
                lastSpeed = speed;
                // Rounds the fraction to hundredths before scaling: 1 MiB of 3 MiB is 0.333, kept
                // as 0.33, reported as about 33.
                float progressPercentage = (float)Math.Round(Convert.ToDouble(this.RealUploadSize) / FileSize, 2) * 100;
                if (progressPercentage > 100) progressPercentage = 100;
                this.ProgressChanged?.Invoke(this, this.FileSize, this.RealUploadSize, progressPercentage, changeSpeed);
                // OnTimeChanged is raised only inside this branch, so it needs a ProgressChanged
                // subscriber to fire.
                this.OnTimeChanged?.Invoke(this, this.FileSize, this.RealUploadSize, changeSpeed);
            }
        }

        public event OnTimeChangedEventHandler OnTimeChanged;
        public event Action TimeOut;
        public event Action BeginVerifyFile;
        #endregion

        /// <summary>
        /// Called on start, stop and completion so an old idle count can't raise TimeOut later.
        /// </summary>
        private void ResetTimeOutVar ()
        {
            _timerTimeOut.Stop();
            _timeOutCounter = 0;
            _isProcessChangingFlag = false;
        }

        /// <summary>
        /// Runs for every chunk any block sends; marks activity for the timeout timer and adds the
        /// chunk length under the lock.
        /// </summary>
        private void httpFileUpload_BlockTransfer(int Len)
        {
            lock (_pubLockObj)
            {
                _isProcessChangingFlag = true;
                RealUploadSize += Len;
                //每2M时，更新历史记录
                if (RealUploadSize % HistoryLen == 0 || RealUploadSize >= FileSize)
                {
                    // History is written when the running total lands exactly on a multiple of
                    // HistoryLen (2 MiB) or reaches the file size; with 64 KiB chunks from offset
                    // 0 that is every 32 chunks.
                    SaveHistory();
                }
            }
        }

        private void NewUpload()
        {
            uploadList.Clear(); 
            // Lowers the thread count when blocks would fall under 1 MiB: 5 threads on a 3 MiB
            // file gives 3 threads of 1 MiB. With MaxThreadCount 1 this branch is taken only for
            // files under 1 MiB, and it rounds back to 1, including for an empty file.
            if (FileSize / MaxThreadCount < MinBlockSize)
            {
                MaxThreadCount = (int)Math.Round((Double)FileSize / MinBlockSize, 0);
                MaxThreadCount = MaxThreadCount > 0 ? MaxThreadCount : 1;
            }
            LogHelper.WriteLog("上传线程数：" + MaxThreadCount.ToString());
            // Integer division; the remainder goes to the last block.
            Int64 blockSize = FileSize / MaxThreadCount;
            lock (_pubLockObj)
            {
               // The first N-1 blocks each cover blockSize bytes; the last one runs to FileSize. A
               // 10-byte file on 3 threads gives 0-3, 3-6 and 6-10.
               for (int i = 0; i < MaxThreadCount - 1; i++)
                {
                    Int64 startPos;
                    FileBlock fileBlock = new FileBlock()
                    {
                        TranOffset = startPos = i * blockSize,
                        BlockStart = startPos,
                        BlockEnd = (i + 1) * blockSize,
                        FileMD5 = this.FileMD5,
                        SaveFileName = UploadFileName
                    };
                    HttpFileUpload httpFileUpload = new HttpFileUpload(fileBlock, HttpUrl, Validation, this.FileSize, this.FileMD5);
                    httpFileUpload.BlockTranOver += upload_BlockTranOver;
                    httpFileUpload.BlockTransfer += httpFileUpload_BlockTransfer;
                    httpFileUpload.BlockReader += upload_BlockReader;
                    httpFileUpload.FileTransferException += OnFileTransferException;
                    uploadList.Add(httpFileUpload);
                }
                Int64 startPosLast;
                FileBlock fileBlockLast = new FileBlock()
                {
                    TranOffset = startPosLast = (MaxThreadCount - 1) * blockSize,
                    BlockStart = startPosLast,
                    BlockEnd = FileSize,
                    FileMD5 = this.FileMD5,
                    SaveFileName = UploadFileName
                };
                HttpFileUpload httpFileUploadLast = new HttpFileUpload(fileBlockLast, HttpUrl, Validation, this.FileSize, this.FileMD5);
                httpFileUploadLast.BlockTranOver += upload_BlockTranOver;
                httpFileUploadLast.BlockTransfer += httpFileUpload_BlockTransfer;
                httpFileUploadLast.BlockReader += upload_BlockReader;
                httpFileUploadLast.FileTransferException += OnFileTransferException;
                uploadList.Add(httpFileUploadLast);
            }
            // Blocks are built even when the task is not running but are only launched while
            // IsRuning is set.
            if (!IsRuning) return;
            foreach (HttpFileUpload var in uploadList)
            {
                DoUploadBlock(var);
            }
            _timerTimeOut.Start();
        }

        /// <summary>
        /// 保存当前任务的进度信息到历史文件
        /// </summary>
        private void SaveHistory()
        {
            // Records only running blocks with their current offsets, plus size, name, MD5 and the
            // URL without its token; nothing is saved when no block is running.
            if (string.IsNullOrEmpty(this.FileMD5)) return;
            FileTransferHistory history = new FileTransferHistory();
            history.FileBlockList = new List<FileBlock>();
            foreach (HttpFileUpload var in uploadList)
            {
                if (var.IsRuning) 
                    history.FileBlockList.Add(var.CurrentBlock);
            }

            history.FileLength = this.FileSize;
            history.FileName = this.UploadFileName;
            history.Md5 = this.FileMD5;
            history.Url = RemoveToken(this.HttpUrl);
            if (history.FileBlockList.Count > 0)
            {
                history.Save(FileTransferKind.ftkUpload);
            }
        }

        /// <summary>
        /// Process is rounded to hundredths, so TranProgress fires only when that rounded value
        /// changes, about once per percent.
        /// </summary>
        private void upload_BlockReader(int Len)
        {
            lock (BlockReaderLockObj)
            {
                if (TranProgress != null && Process != LastProcess && IsRuning)
                {
                    LastProcess = Process;
                    TranProgress(this, this.Process);
                }
            }
        }

        /// <summary>
        /// 开始上传一个区块
        /// </summary>
        /// <param name="httpFileUpload"></param>
        private void DoUploadBlock(HttpFileUpload httpFileUpload)
        {
            // BeginInvoke on the delegate returns at once and runs the block's upload on another
            // thread; the block gets this task's CommonFunctions first.
            MethodInvoker doBegin = delegate
            {
                httpFileUpload.commonFunctions = this.commonFunctions;
                httpFileUpload.UploadFile();
            };
            doBegin.BeginInvoke(null, null);
        }

        /// <summary>
        /// True only when every block reports BlockTransIsOver; also true for an empty list.
        /// </summary>
        private bool AllIsOver()
        {
            bool ret = true;
            foreach (HttpFileUpload var in uploadList)
            {
                ret &= var.BlockTransIsOver;
            }
            return ret;
        }

        /// <summary>
        /// 上传完成时，需要自行检查
        /// 1.RealUploadLength是否为0
        /// 2.MD5是否与服务器端相同
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="block"></param>
        private void upload_BlockTranOver(object sender, FileBlock block)
        {
            // Each finishing block calls this; verification runs only once AllIsOver holds.
            bool CompleteUploadFlag = false;
            lock (_pubLockObj)
            {
                CompleteUploadFlag = AllIsOver();
            }
            if (CompleteUploadFlag)
            {
                ResetTimeOutVar();
                LogHelper.WriteLog("AllIsOver 开始做MD5校验");
                try
                {
                    // The progress timer is stopped before the possibly long verification request.
                    _timerProcess.Stop();
                    BeginVerifyFile?.Invoke();
                    Dictionary<string, string> responseDic = new Dictionary<string, string>();
                    // CommonFunctions.IsFormDataUpload chooses which request style asks the server
                    // for the stored file's MD5.
                    if (CommonFunctions.IsFormDataUpload())
                    {
                        responseDic = GetServerFileMd5AndFileIdFormData();
                    }
                    else
                        responseDic = GetServerFileMd5AndFileId();
                    if (responseDic != null)
                    {
                        string responesFileMD5 = responseDic["FileMD5"];
                        string historyFile = AppDomain.CurrentDomain.BaseDirectory + @"\history\uploadload\" + FileMD5;
                        // A case-insensitive match counts as success. The history file is deleted
                        // on match and on mismatch, so the next attempt starts a fresh upload.
                        if (responesFileMD5.Equals(FileMD5, StringComparison.InvariantCultureIgnoreCase))
                        {
                            if (File.Exists(historyFile)) File.Delete(historyFile);
                            if (FileTranOver != null)
                            {
                                // The server's FileId, or its MD5 when no FileId came back, is
                                // handed to FileTranOver by reference.
                                object responseData = responseDic["FileId"];//用于切片保存接口断点续传处理
                                FileTranOver(this, this.UploadFileName, this.HttpUrl, ref responseData);
                            }
                        }
                        else
                        {
                            if (File.Exists(historyFile)) File.Delete(historyFile);
                            DoFileTransferException(new Exception("upload file md5 valid failed！"), true);
                        }
                    }
                    else
                    {
                        DoFileTransferException(new Exception("上传文件校验请求失败！"), true);
                    }
                }
                finally
                {
                    // Cleared even if verification throws, which also stops the progress timer
                    // from restarting.
                    IsRuning = false;
                }
            }
        }

        /// <summary>
        /// Block errors pass through DoFileTransferException with the block's abort value; the
        /// progress timer is stopped only when abort is true.
        /// </summary>
        private void OnFileTransferException(object sender, Exception exception, ref bool abort)
        {
            lock (exceptionObj)
            {
                DoFileTransferException(exception, abort);
                if (abort) _timerProcess.Stop();
            }
        }

        /// <summary>
        /// 验证服务器证书回调
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="certificate"></param>
        /// <param name="chain"></param>
        /// <param name="errors"></param>
        /// <returns>验证结果，前提是需要验证服务器证书。</returns>
        public bool CheckValidationResult(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
            System.Security.Cryptography.X509Certificates.X509Chain chain,
            System.Net.Security.SslPolicyErrors errors)
        {
            // Accepts a server certificate only when there are no SSL policy errors; the callback
            // is registered on the process-wide ServicePointManager.
            return errors == SslPolicyErrors.None; 
        }

        /// <summary>
        /// 获取文件的MD5码及服务器返回的FileId,client版本不校验，直接返回文件的MD5.
        /// </summary>
        /// <returns>包含FileMD5和FileId的字典，失败时返回null</returns>
        private Dictionary<string,string> GetServerFileMd5AndFileId()
        {
            // Sends an empty POST with a 0-0 byte range and the local MD5 in headers, then reads
            // the server's MD5 and FileId from the response headers alone.
            try
            {
                var tempHttpUrl = HttpUrl;
                LogHelper.WriteLog("校验上传文件MD5---" + RemoveToken(tempHttpUrl));
                // HTTP请求
                System.Net.ServicePointManager.ServerCertificateValidationCallback -= CheckValidationResult;
                System.Net.ServicePointManager.ServerCertificateValidationCallback += CheckValidationResult;
                // Sets the allowed TLS versions for the whole process, not just this request.
                System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls;

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(tempHttpUrl);
                CommonFunctions.SetTokenHeader(request, tempHttpUrl);
                // Header names and Content-Type differ by version: the newer form uses
                // "bytesRange" and "fileMD5", the older a real Range header plus "Range1",
                // "FileMD5" and "FileId".
                if (commonFunctions.IsNewVersion())
                {
                    request.ContentType = "boundary=" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss:fff", DateTimeFormatInfo.InvariantInfo);
                }
                else
                {
                    request.ContentType = "multipart/form-data; boundary=" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss:fff", DateTimeFormatInfo.InvariantInfo);
                }
                    request.Method = "POST";
                request.Proxy = Proxy.WebProxy;
                request.ServicePoint.Expect100Continue = false;
                request.AllowAutoRedirect = false;


                // Ten minutes, in milliseconds, for both the response and each read or write.
                request.Timeout = 60 * 1000 * 10;//超时时间为10分钟
                request.ReadWriteTimeout = 60 * 1000 * 10;
                if (commonFunctions.IsNewVersion())
                {
                    request.Headers.Add("bytesRange", "bytes=0-0");
                    request.Headers.Add("fileMD5", FileMD5);
                }
                else
                {
                request.AddRange(0, 0);//这个时候只需要读取一个字节即可
                request.Headers.Add("Range1", "bytes=0-0");
               
                    request.Headers.Add("FileMD5", FileMD5);
                request.Headers.Add("FileId", FileMD5);
                }
                request.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; .NET CLR 1.0.3705;)";
                request.ContentLength = 0;
                LogHelper.WriteLog("校验上传文件MD5 GetResponse");
                
                WebHeaderCollection headers = request.GetResponse().Headers;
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
                // With no FileId header, the returned MD5 stands in as the FileId.
                if (string.IsNullOrEmpty(fileId)) fileId = md5;//若服务器没有返回FileId，则采用Md5
                request.Abort();// 处理完后干掉地址
                LogHelper.WriteLog(string.Format("校验上传文件MD5 返回结果： MD5:{0} fileID:{1}", md5, fileId));
                LogHelper.WriteLog(string.Format("校验上传文件MD5 operTag:{0}" ,headers["operTag"]));
                LogHelper.WriteLog(string.Format("校验上传文件MD5 operDesc:{0}" ,HttpUtility.UrlDecode(headers["operDesc"])));
                // operTag "N" marks a server-side failure; the ServerException entry makes
                // DoFileTransferException stop the task, and since Stop clears IsRuning this
                // branch normally returns null.
                if (headers["operTag"] == "N")
                {
                    string errMsg = headers["operDesc"];
                    if (!string.IsNullOrEmpty(errMsg)) errMsg = HttpUtility.UrlDecode(errMsg);
                    var ex = new Exception(errMsg);
                    ex.Data.Add("ServerException", "Y");//是服务器返回异常
                    DoFileTransferException(ex, true); 
                    if (!IsRuning)
                    {
                        return null;
                    }
                }
                // Missing headers become empty strings, so an absent MD5 later fails the
                // comparison in upload_BlockTranOver.
                var retDic = new Dictionary<string, string>() { { "FileMD5", md5 == null ? string.Empty : md5 }, { "FileId", fileId == null ? string.Empty : fileId } };
                LogHelper.WriteLog("校验上传文件MD5 return:" + retDic?.ToString());
                return retDic;
            }
            catch (Exception ex)
            {
                // Other failures count as retries; while IsRuning is still set the method calls
                // itself again, and that ends once DoFileTransferException passes RetransTime and
                // Stop clears IsRuning.
                LogHelper.WriteLog("获取MD5异常",ex);
                LogHelper.WriteLog("获取MD5异常请求地址：" + RemoveToken(HttpUrl));
                DoFileTransferException(ex,false);
                if (IsRuning)
                {
                    return GetServerFileMd5AndFileId();
                }
            }
            return null;
        }
        /// <summary>
        /// 获取文件的MD5码及服务器返回的FileId,client版本不校验，直接返回文件的MD5.
        /// </summary>
        /// <returns>包含FileMD5和FileId的字典，失败时返回null</returns>
        private Dictionary<string, string> GetServerFileMd5AndFileIdFormData()
        {
            // Same flow as GetServerFileMd5AndFileId, but with a charset in the Content-Type, the
            // newer form also sending "fileId", and no TLS version or timeout set.
            try
            {
                var tempHttpUrl = HttpUrl;
                LogHelper.WriteLog("校验上传文件MD5---" + RemoveToken(tempHttpUrl));
                // HTTP请求
                System.Net.ServicePointManager.ServerCertificateValidationCallback -= CheckValidationResult;
                System.Net.ServicePointManager.ServerCertificateValidationCallback += CheckValidationResult;

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(tempHttpUrl);
                CommonFunctions.SetTokenHeader(request, tempHttpUrl);
               
                request.ContentType = "multipart/form-data; charset=utf-8; boundary=" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss:fff", DateTimeFormatInfo.InvariantInfo);
                request.Method = "POST";

                request.Proxy = Proxy.WebProxy;
                request.ServicePoint.Expect100Continue = false;
                request.AllowAutoRedirect = false;
                if (commonFunctions.IsNewVersion())
                {
                    request.Headers.Add("bytesRange", "bytes=0-0");
                    request.Headers.Add("fileMD5", FileMD5);
                    request.Headers.Add("fileId", FileMD5);
                }
                else
                {
                request.AddRange(0, 0);//这个时候只需要读取一个字节即可
                request.Headers.Add("Range1", "bytes=0-0");
                request.Headers.Add("FileMD5", FileMD5);

                request.Headers.Add("FileId", FileMD5);
                }
                request.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; .NET CLR 1.0.3705;)";
                request.ContentLength = 0;
                LogHelper.WriteLog("校验上传文件MD5 GetResponse");
                WebHeaderCollection headers = request.GetResponse().Headers;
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
                if (string.IsNullOrEmpty(fileId)) fileId = md5;//若服务器没有返回FileId，则采用Md5
                request.Abort();// 处理完后干掉地址
                LogHelper.WriteLog(string.Format("校验上传文件MD5 返回结果： MD5:{0} fileID:{1}", md5, fileId));
                LogHelper.WriteLog(string.Format("校验上传文件MD5 operTag:{0}", headers["operTag"]));
                LogHelper.WriteLog(string.Format("校验上传文件MD5 operDesc:{0}", HttpUtility.UrlDecode(headers["operDesc"])));
                if (headers["operTag"] == "N")
                {
                    string errMsg = headers["operDesc"];
                    if (!string.IsNullOrEmpty(errMsg)) errMsg = HttpUtility.UrlDecode(errMsg);
                    var ex = new Exception(errMsg);
                    ex.Data.Add("ServerException", "Y");//是服务器返回异常
                    DoFileTransferException(ex, true);
                    if (!IsRuning)
                    {
                        return null;
                    }
                }
                var retDic = new Dictionary<string, string>() { { "FileMD5", md5 == null ? string.Empty : md5 }, { "FileId", fileId == null ? string.Empty : fileId } };
                LogHelper.WriteLog("校验上传文件MD5 return:" + retDic?.ToString());
                return retDic;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取MD5异常", ex);
                LogHelper.WriteLog("获取MD5异常请求地址：" + RemoveToken(HttpUrl));
                DoFileTransferException(ex, false);
                if (IsRuning)
                {
                    return GetServerFileMd5AndFileIdFormData();
                }
            }
            return null;
        }

        /// <summary>
        /// 处理文件传输异常,当WebException异常大于重试次数时，返回True,abort:是需要终止文件传输,当不是重试异常时，终止文件传输
        /// </summary>
        /// <param name="exception"></param>
        /// <param name="abort"></param> 
        protected bool DoFileTransferException(Exception exception,bool abort)
        {
            // The shared counter is bumped on every call, even when the task is not running.
            _writtenLogsTime++;
            bool ret = abort;
            if (IsRuning)
            {
                // Server-reported errors always stop the task and are raised with abort true; the
                // log line is written only while the counter is under RetransTime.
                if (exception.Data.Contains("ServerException"))
                {
                    if (_writtenLogsTime < this.RetransTime)
                    {
                        LogHelper.WriteLog("服务器返回异常：" + exception.Message);
                    }
                    ret = true;
                    Stop();
                    if (FileTransferException != null) FileTransferException(this,exception,ref ret);
                    return true;
                } else
                {
                    // Retries are counted here; with RetransTime 3, failures one to three return
                    // false and the fourth stops the task and raises the event.
                    _retryTime = _retryTime + 1;
                    if (ret || _retryTime > this.RetransTime)//错误次数超过设置的RetryTime 取消
                    {
                        LogHelper.WriteLog("当WebException异常达到配置次数以上，抛出异常：" + exception.Message);
                        ret = true;
                        Stop();//系则调用者取消
                        if (FileTransferException != null) this.FileTransferException(this, exception, ref ret);
                        // A handler that writes abort back as false resets the retry count, though
                        // Stop has already run.
                        if (!ret)
                        {
                            _retryTime = 0;
                        }
                    }
                }
                
            }
            // False means the caller may retry; true means the transfer was stopped.
            return ret;
        }

    
    }
}
