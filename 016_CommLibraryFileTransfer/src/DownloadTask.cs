/*
 * Downloads one HTTP resource in parallel byte ranges and can resume from saved progress. DownFile
 * asks the server for the MD5 and length. It then rebuilds range workers from a history record
 * named by that MD5, or pre-sizes a new file and splits it into blocks. Each HttpFileDown worker
 * is started asynchronously and reports bytes, completion and errors through events that update
 * RealDownSize and downList under obj. A 200 ms timer raises speed events, and Stop saves open
 * blocks as history. When the last worker ends, the MD5 check leads to the finished event or a
 * full restart.
 */
using System;
using System.IO;
using System.Linq;
using System.Diagnostics;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Net;
using System.Timers;
namespace Comm.Library.FileTransfer
{
    public class DownloadTask:IDownloadFile
    {
        /// <summary>
        /// Length in bytes from the server's Content-Length header. It sizes the new file, sets the
        /// block split and is compared with history.
        /// </summary>
        public long FileSize = 0;
        /// <summary>
        /// Set to 1048576 by the static constructor. NewDown lowers the thread count when blocks
        /// would be smaller than this.
        /// </summary>
        private static long MinBlockSize = 0;
        private FileTransferException _fileTransferException = null;
        private FileTranOver _fileTransferOver = null;
        private FileProgress _progress = null;
        private ProgressChangedEventHandler _progressChanged = null;
        private OnTimeChangedEventHandler _onTimeChanged = null;
        /// <summary>
        /// This lock object is static, so the progress check in down_BlockReader runs one at a time
        /// across every DownloadTask instance.
        /// </summary>
        public static object DownObj = new object();
        public static object exceptionObj = new object();
        /// <summary>
        /// Fires every 200 ms on a timer thread.
        /// </summary>
        private System.Timers.Timer _timerProcess;

        private object _tag;
        public object Tag { get { return _tag; } set { _tag = value; } }
        private string _saveFileName;
        public string SaveFileName { get { return _saveFileName; } set { _saveFileName = value; } }
        private string _httpUrl;
        public string HttpUrl { get { return _httpUrl; } set { _httpUrl = value; } }
        private int _maxThreadCount;
        public int MaxThreadCount { get { return _maxThreadCount; } set { _maxThreadCount = value; } }
        private int _retransTimeLimit;
        public int RetransTime { get { return _retransTimeLimit; } set { _retransTimeLimit = value; } }

        /// <summary>
        /// Read from the server's "MD5" header. It is compared with the hash of the finished file
        /// and names the history file.
        /// </summary>
        public string FileMD5 = null;
        /// <summary>
        /// Holds one worker per byte range. It is built under obj, and Speed and Stop iterate it
        /// under obj.
        /// </summary>
        private List<HttpFileDown> downList = new List<HttpFileDown>();
        /// <summary>
        /// Counts every reported failure and every failed file creation, and logging stops once it
        /// reaches RetransTime. DownFile does not reset it, so it keeps counting across restarts.
        /// </summary>
        private int _writtenLogsTime = 0;
        /// <summary>
        /// Kept in a field so Stop can abort the info request while GetResponse is blocking.
        /// </summary>
        private HttpWebRequest headerRequest = null;

        /// <summary>
        /// Cleared by Stop, by an aborting failure and when the last block finishes. Callbacks and
        /// loops check it before going on.
        /// </summary>
        public bool IsRuning = false;
        /// <summary>
        /// Bytes received so far. On resume it starts at FileSize minus the bytes still owed by
        /// saved blocks, and each BlockTransfer adds its length under obj.
        /// </summary>
        public long RealDownSize = 0;

        /// <summary>
        /// The last fraction sent to TranProgress, so that event fires only when the two-decimal
        /// value changes.
        /// </summary>
        private float LastProcess = 0;
        private object obj = new object();

        /// <summary>
        /// The fraction done, rounded to two decimals: 3 MB of 10 MB gives 0.3. Because the
        /// division is in double, a zero FileSize gives NaN or infinity instead of throwing.
        /// </summary>
        private float Process
        {
            get
            {
                return (float)Math.Round(((double)RealDownSize / (double)FileSize), 2);
            }
        }

        /// <summary>
        /// Counts non-server failures since the last reset. Once it passes RetransTime,
        /// DoFileTransferException takes the forced-abort path.
        /// </summary>
        private int _retransTime = 0;

        /// <summary>
        /// The getter sums every worker's Speed under obj, and the setter writes one value into
        /// each worker. DoProgressChanged uses the change in this sum between ticks.
        /// </summary>
        public long Speed
        {
            get
            {
                lock (obj)
                {
                    long totalSpeed = 0;
                    foreach (HttpFileDown down in downList)
                    {
                        totalSpeed += down.Speed;
                    }
                    return totalSpeed;
                }
            }
            set
            {
                lock (obj)
                {
                    foreach (HttpFileDown down in downList)
                    {
                        down.Speed = value;
                    }
                }
            }
        }
        /// <summary>
        /// Holds up to five recent per-tick deltas, and GetSpeedPerSecond sums them.
        /// </summary>
        List<long> lastSpeeds = new List<long>();
        /// <summary>
        /// The Speed sum seen on the previous report, subtracted to get each delta.
        /// </summary>
        private long lastSpeed = 0;
        /// <summary>
        /// Only stores the settings and builds the 200 ms timer. No request is made until DownFile
        /// is called.
        /// </summary>
        public DownloadTask( string saveFileName, string httpUrl, int maxThreadCount, int retransTime)
        {
            SaveFileName = saveFileName;
            HttpUrl = httpUrl;
            MaxThreadCount = maxThreadCount;
            RetransTime = retransTime;

            _timerProcess = new System.Timers.Timer();
            _timerProcess.Interval = 200;
            _timerProcess.Elapsed -= new ElapsedEventHandler(OnTimedProcessEvent);
            _timerProcess.Elapsed += new ElapsedEventHandler(OnTimedProcessEvent);
        }

        static DownloadTask()
        {
            MinBlockSize =1* 1024 * 1024;
        }

        /// <summary>
        /// Runs Stop on the finalizer thread, which also writes history for workers that still
        /// report running.
        /// </summary>
        ~DownloadTask()
        {
            Stop();
        }

        /// <summary>
        /// 获取文件md5值和文件大小
        /// </summary>
        private void GetFileInfo()
        {
            // Sends a POST with an empty body and a 0-0 range. The length is read from that
            // response's Content-Length header and the MD5 from a custom header.
            try
            {
                // The trimmed URL is escaped with Uri.EscapeUriString, and the proxy comes from
                // the shared Proxy setting.
                headerRequest = (HttpWebRequest)HttpWebRequest.Create(Uri.EscapeUriString(HttpUrl.Trim()));
                headerRequest.AddRange(0, 0);
                headerRequest.Method = "POST";
                headerRequest.Proxy = Proxy.WebProxy;
                headerRequest.ServicePoint.Expect100Continue = false;
                headerRequest.ContentLength = 0;
                WebHeaderCollection headers;
                using (WebResponse response = headerRequest.GetResponse())
                {
                    headers = response.Headers;
                    FileMD5 = headers["MD5"];
                    // long.Parse throws when the header is missing or not a number, and the catch
                    // below handles that like any other failure.
                    FileSize = long.Parse(headers["Content-Length"]);
                }
                headerRequest.Abort();
                // Clearing the field tells Stop that no request is pending.
                headerRequest = null;
                string operTag, operDesc;
                operTag = headers["operTag"];
                // When the server sets operTag to N, its operDesc text is raised as a
                // server-tagged exception with abort false, so the handlers decide.
                if (operTag == "N")
                {
                    operDesc = headers["operDesc"];
                    Exception ex = new Exception(operDesc);
                    ex.Data.Add("ServerException", "Y");
                    DoFileTransferException(ex, false);
                }
               
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("downurl:" + this.HttpUrl);
                LogHelper.WriteLog(e.Message, e);
                Exception exception = new Exception("获取文件信息失败！\r\n" + e.Message);
                // Passed with abort true, so the task stops unless a FileTransferException handler
                // clears abort. If it does, IsRuning stays set and the request is repeated by
                // recursion.
                DoFileTransferException(exception, true);
                if (IsRuning)
                {
                    GetFileInfo();
                }
            }
        }

        /// <summary>
        /// 文件下载
        /// </summary>
        public void DownFile()
        {

            // Resets the per-run state. down_BlockTranOver calls DownFile again after an MD5
            // mismatch, so counters and workers from the earlier run are cleared here.
            _retransTime = 0;
            IsRuning = true;
            RealDownSize = 0;
            lastSpeed = 0;
            lastSpeeds.Clear();
            lock (obj)
            {
                downList.Clear();
            }
            GetFileInfo();
            // GetFileInfo may have stopped the task through an aborting failure.
            if (!IsRuning)
                return;

            //取md5值失败 
            if (string.IsNullOrEmpty(FileMD5))
            {
                // A missing MD5 is raised as a server error with abort false. If the task still
                // runs afterwards, FileTranOver is raised with a null tag, and no block is
                // started.
                Exception exception0 = new Exception("没有从服务器获取文件MD5值！");
                exception0.Data.Add("ServerException", "Y");
                DoFileTransferException(exception0, false);
                if (_fileTransferOver != null && IsRuning)
                {
                    object tag = null;
                    _fileTransferOver(this, SaveFileName, HttpUrl, ref tag);
                }
                return;
            }

            //判断如果保存文件名和下载历史保存文件名不匹配
            string historyPath = GetHistoryFile();
            if (historyPath != null && File.Exists(historyPath))
            {
                //判断文件是否更改了，从历史中取uploadfilename，文件大小和当前文件大小是否相同，
                FileTransferHistory history = FileTransferHistory.LoadFromFile<FileTransferHistory>(historyPath);
                // Resume only when size, MD5, save path and URL all match case-insensitively and
                // the partial file still exists. Any mismatch starts over, and NewDown recreates
                // the file.
                if (history != null && history.FileLength == FileSize
                            && history.Md5.Equals(FileMD5, StringComparison.InvariantCultureIgnoreCase)
                            && history.FileName.Equals(SaveFileName, StringComparison.InvariantCultureIgnoreCase)
                            && File.Exists(SaveFileName)
                            && HttpUrl.Equals(history.Url, StringComparison.InvariantCultureIgnoreCase)
                    )
                    DownHistory(history);
                else
                    NewDown();
            }
            else
                NewDown();

            // Sends one immediate progress report. The timer starts only if nothing has stopped
            // the task.
            DoProgressChanged();
            if (IsRuning)
                _timerProcess.Start();
        }

        /// <summary>
        /// History files live in history\download under the application folder, named by the MD5
        /// text. The prefix and length checks turn down a name that resolves outside that folder or
        /// to the folder itself. Such a name, or any path error, returns null.
        /// </summary>
        private string GetHistoryFile()
        {
            try
            {
                string dir = Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory + "\\history\\download\\");
                string file = Path.GetFullPath(dir + FileMD5);
                if (!file.StartsWith(dir, StringComparison.OrdinalIgnoreCase) || file.Length <= dir.Length)
                    return null;
                return file;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The timer and IsRuning are cleared first so callbacks stop reporting. Next the header
        /// request and every worker are stopped. Last, SaveHistory records whichever workers still
        /// report IsRuning.
        /// </summary>
        public void Stop()
        {
            _timerProcess.Stop();
            IsRuning = false;
            if (headerRequest != null)
            {
                headerRequest.Abort();
                headerRequest = null;
            }
            lock (obj)
            {
                foreach (HttpFileDown down in downList)
                {
                    down.Stop();
                }
            }
            SaveHistory();
        }

        /// <summary>
        /// 通过前段下载的历史信息，继续下载
        /// </summary>
        /// <param name="history"></param>
        private void DownHistory(FileTransferHistory history)
        {
            // Rebuilds each saved block as a worker that continues from its own URL and offset.
            // HasDownSize sums BlockEnd minus TranOffset, the bytes still owed: for a 10 MB file
            // with blocks owing 2 MB and 1 MB, RealDownSize becomes 7 MB.
            downList.Clear();
            RealDownSize = 0;
            long HasDownSize = 0;
            lastSpeed = 0;
            HttpFileDown httpDown;
            lock (obj)
            {
                foreach (FileBlock block in history.FileBlockList)
                {
                    httpDown = new HttpFileDown(block, history.Url);
                    httpDown.BlockTranOver += new BlockTranOver(down_BlockTranOver);
                    httpDown.BlockTransfer += new Comm.Library.FileTransfer.BlockTransfer(down_BlockTransfer);
                    httpDown.BlockReader += new Comm.Library.FileTransfer.BlockReader(down_BlockReader);
                    httpDown.FileTransferException += new FileTransferException(OnFileTransferException);
                    downList.Add(httpDown);
                    HasDownSize += block.BlockEnd - block.TranOffset;
                }
            }

            RealDownSize = FileSize - HasDownSize;

            // TranProgress is raised here directly, so listeners see the resumed fraction before
            // any block reports.
            DoProgressChanged();
            if (_progress != null)
            {
                LastProcess = Process;
                _progress(this, Process);
            }

            foreach (HttpFileDown down in downList)
            {
                Down(down);
            }
        }

        /// <summary>
        /// Called by workers with the bytes just received. The lock keeps concurrent additions from
        /// several workers from being lost.
        /// </summary>
        private void down_BlockTransfer(int Len)
        {
            lock (obj)
            {
                RealDownSize += Len;
            }
        }

        /// <summary>
        /// 新下载
        /// </summary>
        private void NewDown()
        {
            // File.Create truncates any old file, and the length is set to FileSize before any
            // part starts. Creation is retried while running and while _writtenLogsTime is below
            // RetransTime; after that the failure is reported, and creation is retried only if the
            // handler clears abort. Otherwise no part is started.
            while (true)
            {
                try
                {
                    //先创建文件 切换的文件指针
                    using (FileStream writer = File.Create(SaveFileName))
                    {
                        writer.SetLength(FileSize);
                    }
                }
                catch (Exception e1)
                {
                    _writtenLogsTime++;
                    if (_writtenLogsTime < RetransTime)
                        LogHelper.WriteLog("异常", e1);
                    if (IsRuning && _writtenLogsTime < RetransTime)
                    {
                        continue;
                    }
                    else if (IsRuning && !DoFileTransferException(e1, true))
                    {
                        continue;
                    }
                    else
                        return;
                }
                break;
            }

            downList.Clear();
            // Shrinks the thread count when blocks would be under MinBlockSize. A 3 MB file with 8
            // threads gives 384 KB blocks, so the count becomes round(3.0) = 3. A 300 KB file
            // rounds to 0 and is raised to 1. The field itself is overwritten, so the lower count
            // carries into later runs.
            if (FileSize / MaxThreadCount < MinBlockSize)
            {
                MaxThreadCount = (int)Math.Round(((double)FileSize / (double)MinBlockSize), 0);
                MaxThreadCount = MaxThreadCount > 0 ? MaxThreadCount : 1;
            }
            // Every block but the last is blockSize long, and each BlockEnd equals the next
            // BlockStart. The last block runs to FileSize and takes the remainder: 10485760 bytes
            // over 3 threads gives two blocks of 3495253 and a last one of 3495254.
            long blockSize = FileSize / MaxThreadCount;
            int n = 0;
            FileBlock block;
            HttpFileDown httpDown;
            long startOffset = 0;
            lock (obj)
            {
                for (n = 0; n < MaxThreadCount - 1; n++)
                {
                    block = new FileBlock();
                    block.TranOffset = block.BlockStart = startOffset = n * blockSize;
                    block.BlockEnd = (n + 1) * blockSize;
                    block.FileMD5 = FileMD5;
                    block.SaveFileName = SaveFileName;

                    httpDown = new HttpFileDown(block, HttpUrl);
                    httpDown.BlockTranOver += new BlockTranOver(down_BlockTranOver);
                    httpDown.BlockReader += new Comm.Library.FileTransfer.BlockReader(down_BlockReader);
                    httpDown.BlockTransfer += new Comm.Library.FileTransfer.BlockTransfer(down_BlockTransfer);
                    httpDown.FileTransferException += new FileTransferException(OnFileTransferException);
                    downList.Add(httpDown);
                }
                block = new FileBlock();
                block.TranOffset = block.BlockStart = startOffset = (MaxThreadCount - 1) * blockSize;
                block.BlockEnd = FileSize;
                block.FileMD5 = FileMD5;
                block.SaveFileName = SaveFileName;

                httpDown = new HttpFileDown(block, HttpUrl);
                httpDown.BlockTranOver += new BlockTranOver(down_BlockTranOver);
                httpDown.BlockReader += new Comm.Library.FileTransfer.BlockReader(down_BlockReader);
                httpDown.BlockTransfer += new Comm.Library.FileTransfer.BlockTransfer(down_BlockTransfer);
                httpDown.FileTransferException += new FileTransferException(OnFileTransferException);
                downList.Add(httpDown);
            }
            // A Stop during setup leaves the workers built but not started.
            if (!IsRuning)
                return;
            // Workers start asynchronously. A start failure is only logged, so the other blocks
            // still run.
            lock (downList)
            {
                foreach (HttpFileDown blockDown in downList)
                {
                    try
                    {
                        Down(blockDown);
                    }
                    catch (Exception e1)
                    {
                        LogHelper.WriteLog("异常", e1);
                    }
                }
            }

            // Writes the starting block layout at once, so a later run can resume from it even if
            // Stop never runs.
            SaveHistory();
        }

        /// <summary>
        /// Records only workers still running, each with its CurrentBlock. Nothing is written when
        /// there is no MD5 or no block is running, so any existing record stays as it was.
        /// </summary>
        private void SaveHistory()
        {

            if (string.IsNullOrEmpty(FileMD5))
                return;
            FileTransferHistory history = new FileTransferHistory();
            history.FileBlockList = new List<FileBlock>();
            foreach (HttpFileDown blockDown in downList)
            {
                if (blockDown.IsRuning)
                    history.FileBlockList.Add(blockDown.CurrentBlock);
            }
            history.FileLength = FileSize;
            history.FileName = SaveFileName;
            history.Md5 = FileMD5;
            history.Url = HttpUrl;
            if (history.FileBlockList.Count > 0)
            {
                history.Save(FileTransferKind.ftkDownload);
            }
        }

        //开线程进行下载
        private static void Down(HttpFileDown blockDown)
        {
            // Calls the worker's DownFile through delegate BeginInvoke, so Down returns at once
            // and the work runs on a pool thread. Exceptions thrown there do not reach this
            // method.
            MethodInvoker asynchDown = delegate()
            {
                blockDown.DownFile();
            };
            asynchDown.BeginInvoke(null, null);
        }

        /// <summary>
        /// Decides whether a failure stops the task and returns that decision. Server-tagged errors
        /// are logged while under the log limit and offered to handlers with the caller's abort
        /// flag. Other errors only increase _retransTime. If abort is then set, or retries pass
        /// RetransTime, handlers are asked again with abort forced true. A handler that clears
        /// abort also resets _retransTime. A true result calls Stop. With RetransTime 3, a plain
        /// failure passed with abort false takes the forced path on the fourth occurrence.
        /// </summary>
        protected bool DoFileTransferException(Exception exception, bool abort)
        {
            _writtenLogsTime++;
            bool abort1 = abort;
            if (IsRuning)
            {
                if (exception.Data.Contains("ServerException"))
                {
                    if (_writtenLogsTime < RetransTime)
                    {
                        LogHelper.WriteLog("多线程文件下载时，开始抛出服务器返回异常：" + exception.Message);
                    }

                    if (_fileTransferException != null)
                    {
                        _fileTransferException(this, exception, ref abort1);
                    }
                }
                else
                {
                    _retransTime++;
                }

                //服务异常，强行断开
                if (abort1 || _retransTime > RetransTime)
                { 
                    abort1 = true;
                    if (_fileTransferException != null)
                    {
                        _fileTransferException(this, exception, ref abort1);
                    }
                    if (!abort1)
                    {
                        _retransTime = 0;
                    }
                }
            }

            if (abort1)
            {
                Stop();
            }

            return abort1;
        }

        /// <summary>
        /// Keeps at most five entries, dropping the oldest first.
        /// </summary>
        private void AddSpeed(long speed)
        {
            if (lastSpeeds.Count >= 5)
                lastSpeeds.RemoveAt(0);
            lastSpeeds.Add(speed);
        }

        private long GetSpeedPerSecond()
        {
            long speed = 0;
            foreach (long tempSpeed in lastSpeeds)
            {
                speed += tempSpeed;
            }
            return speed;
        }

        /// <summary>
        /// Runs only while the task is running and ProgressChanged has a handler, so OnTimeChanged
        /// never fires alone. A zero Speed sum adds a zero delta and raises nothing. Otherwise the
        /// change since the last report enters the window, and both events get the window sum. The
        /// percent is rounded before scaling, so 0.4567 becomes 46.
        /// </summary>
        protected  void DoProgressChanged()
        {
            if (!IsRuning)
                return;
            if (_progressChanged != null) {
                long tspeed = 0;
                tspeed = Speed;

                long speed = 0;
                if (tspeed == 0)
                {
                    AddSpeed(0);
                }
                else
                {
                    speed = tspeed - lastSpeed;
                    AddSpeed(speed);

                    lastSpeed = tspeed;

                    float count = (float)Math.Round(((double)RealDownSize / (double)(FileSize)), 2) * 100;

                    long nSpeed = GetSpeedPerSecond();

                    if (_progressChanged != null)
                    {
                        _progressChanged(this, FileSize, RealDownSize, count, nSpeed);
                    }
                    if (_onTimeChanged != null)
                    {
                        _onTimeChanged(this, FileSize, RealDownSize, nSpeed);
                    }
                }
            }
        }

        /// <summary>
        /// Raises TranProgress only when the two-decimal fraction differs from the last one sent,
        /// so each 0.01 step fires once.
        /// </summary>
        private void down_BlockReader(int Len)
        {
            lock (DownObj)
            {
                if (_progress != null && Process != LastProcess && IsRuning)
                {
                    LastProcess = Process;
                    _progress(this, Process);
                }
            }
        }

        /// <summary>
        /// True when no worker reports IsRuning, which includes an empty downList.
        /// </summary>
        private bool AllIsOver()
        {
            bool isOver = true;
            foreach (HttpFileDown blockDown in downList)
            {
                isOver = blockDown.IsRuning == true ? false : isOver;
            }
            return isOver;
        }

        /// <summary>
        /// 文件传输完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="block"></param>
        private void down_BlockTranOver(object sender, FileBlock block)
        {
            // Every finishing block calls this. IsRuning is checked and cleared inside one lock,
            // so only one caller takes the completion path. The file is then hashed. A match
            // deletes the history and raises FileTranOver; a mismatch deletes the history and
            // restarts the whole download.
            bool isOver = false;
            lock (obj)
            {
                isOver = AllIsOver() && IsRuning;
                if (isOver)
                    IsRuning = false;
            }
            if (isOver)
            {
                IsRuning = false;

                _timerProcess.Stop();
                //校验md5值
                string md5 = MD5Helper.CretaeMD5(SaveFileName);
                if (md5.Equals(FileMD5, StringComparison.InvariantCultureIgnoreCase))
                {
                    string historyFile = GetHistoryFile();
                    if (historyFile != null && File.Exists(historyFile))
                    {
                        File.Delete(historyFile);
                    }

                    if (_fileTransferOver != null)
                    {
                        object tag = null;
                        _fileTransferOver(this, SaveFileName, HttpUrl, ref tag);
                    }
                }
                else
                {
                    string oldHistoryFile = GetHistoryFile();
                    if (oldHistoryFile != null)
                    {
                        File.Delete(oldHistoryFile);
                    }
                    // With the history gone, the restart fetches size and MD5 again and takes the
                    // NewDown path.
                    DownFile();
                }
            }


        }

        #region 事件
        /// <summary>
        /// The timer stays stopped while the report runs, so a slow handler cannot cause
        /// overlapping ticks. It restarts only if the task is still running.
        /// </summary>
        private void OnTimedProcessEvent(System.Object source, ElapsedEventArgs e)
        {
            if (!IsRuning)
                return;
            _timerProcess.Stop();
            DoProgressChanged();
            if (IsRuning)
                _timerProcess.Start();
        }

        private void OnFileTransferException(object sender, Exception exception, ref bool abort)
        {
            // exceptionObj is static, so failure reports from all tasks are handled one at a time.
            // The timer is paused while the report is handled and restarted if the task keeps running.
            lock (DownloadTask.exceptionObj)
            {
                _timerProcess.Stop();
                // The decision is written back through ref, so the reporting worker learns whether
                // to stop.
                abort = DoFileTransferException(exception, abort);
                if (!abort && IsRuning)
                    _timerProcess.Start();
            }
        }

        /// <summary>
        /// Add and remove work without locks: they combine with the current delegate, publish with
        /// CompareExchange, and retry if another thread changed the field in between. The events
        /// below use the same pattern.
        /// </summary>
        public event FileTransferException FileTransferException
        {
            add
            {               
                FileTransferException oldHandler;
                FileTransferException newHandler = _fileTransferException;
                do
                {
                    oldHandler = newHandler;
                    FileTransferException newHandler2 = (FileTransferException)Delegate.Combine(oldHandler, value);
                    newHandler = System.Threading.Interlocked.CompareExchange<FileTransferException>(ref _fileTransferException, newHandler2, oldHandler);
                } while (newHandler != oldHandler);
            }
            remove
            {
                FileTransferException oldHandler;
                FileTransferException newHandler = _fileTransferException;
                do
                {
                    oldHandler = newHandler;
                    FileTransferException newHandler2 = (FileTransferException)Delegate.Remove(oldHandler, value);
                    newHandler = System.Threading.Interlocked.CompareExchange<FileTransferException>(ref _fileTransferException, newHandler2, oldHandler);
                } while (newHandler != oldHandler);
            }
        }

        /// <summary>
        /// Raised with a null ref tag after a verified finish, and also when the server sent no
        /// MD5.
        /// </summary>
        public  event FileTranOver FileTranOver
        {
            add
            {
                FileTranOver oldHandler;
                FileTranOver newHandler = _fileTransferOver;
                do
                {
                    oldHandler = newHandler;
                    FileTranOver newHandler2 = (FileTranOver)Delegate.Combine(oldHandler, value);
                    newHandler = System.Threading.Interlocked.CompareExchange<FileTranOver>(ref _fileTransferOver, newHandler2, oldHandler);
                } while (newHandler != oldHandler);
            }
            remove
            {
                FileTranOver oldHandler;
                FileTranOver newHandler = _fileTransferOver;
                do
                {
                    oldHandler = newHandler;
                    FileTranOver newHandler2 = (FileTranOver)Delegate.Remove(oldHandler, value);
                    newHandler = System.Threading.Interlocked.CompareExchange<FileTranOver>(ref _fileTransferOver, newHandler2, oldHandler);
                } while (newHandler != oldHandler);
            }
        }


        /// <summary>
        /// Receives the completed fraction from 0 to 1, sent by DownHistory and down_BlockReader.
        /// </summary>
        public  event FileProgress TranProgress
        {
            add
            {
                FileProgress oldHandler;
                FileProgress newHandler = _progress;
                do
                {
                    oldHandler = newHandler;
                    FileProgress newHandler2 = (FileProgress)Delegate.Combine(oldHandler, value);
                    newHandler = System.Threading.Interlocked.CompareExchange<FileProgress>(ref _progress, newHandler2, oldHandler);
                } while (newHandler != oldHandler);
            }
            remove
            {
                FileProgress oldHandler;
                FileProgress newHandler = _progress;
                do
                {
                    oldHandler = newHandler;
                    FileProgress newHandler2 = (FileProgress)Delegate.Remove(oldHandler, value);
                    newHandler = System.Threading.Interlocked.CompareExchange<FileProgress>(ref _progress, newHandler2, oldHandler);
                } while (newHandler != oldHandler);
            }
        }


        /// <summary>
        /// Receives the size, bytes done, percent and windowed speed from DoProgressChanged.
        /// </summary>
        public  event ProgressChangedEventHandler ProgressChanged
        {
            add
            {
                ProgressChangedEventHandler oldHandler;
                ProgressChangedEventHandler newHandler = _progressChanged;
                do
                {
                    oldHandler = newHandler;
                    ProgressChangedEventHandler newHandler2 = (ProgressChangedEventHandler)Delegate.Combine(oldHandler, value);
                    newHandler = System.Threading.Interlocked.CompareExchange<ProgressChangedEventHandler>(ref _progressChanged, newHandler2, oldHandler);
                } while (newHandler != oldHandler);
            }
            remove
            {
                ProgressChangedEventHandler oldHandler;
                ProgressChangedEventHandler newHandler = _progressChanged;
                do
                {
                    oldHandler = newHandler;
                    ProgressChangedEventHandler newHandler2 = (ProgressChangedEventHandler)Delegate.Remove(oldHandler, value);
                    newHandler = System.Threading.Interlocked.CompareExchange<ProgressChangedEventHandler>(ref _progressChanged, newHandler2, oldHandler);
                } while (newHandler != oldHandler);
            }
        }

        /// <summary>
        /// Gets the same values as ProgressChanged except the percent, and only on reports where
        /// ProgressChanged has a handler.
        /// </summary>
        public event OnTimeChangedEventHandler OnTimeChanged
        {
            add
            {
                OnTimeChangedEventHandler oldHandler;
                OnTimeChangedEventHandler newHandler = this._onTimeChanged;
                do
                {
                    oldHandler = newHandler;
                    OnTimeChangedEventHandler newHandler2 = (OnTimeChangedEventHandler)Delegate.Combine(oldHandler, value);
                    newHandler = System.Threading.Interlocked.CompareExchange<OnTimeChangedEventHandler>(ref _onTimeChanged, newHandler2, oldHandler);
                } while (newHandler != oldHandler);
            }
            remove
            {
                OnTimeChangedEventHandler oldHandler;
                OnTimeChangedEventHandler newHandler = _onTimeChanged;
                do
                {
                    oldHandler = newHandler;
                    OnTimeChangedEventHandler newHandler2 = (OnTimeChangedEventHandler)Delegate.Remove(oldHandler, value);
                    newHandler = System.Threading.Interlocked.CompareExchange<OnTimeChangedEventHandler>(ref _onTimeChanged, newHandler2, oldHandler);
                } while (newHandler != oldHandler);
            }
        }
        #endregion
    }
}
