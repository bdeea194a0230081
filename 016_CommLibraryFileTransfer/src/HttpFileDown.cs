/*
 * Downloads one FileBlock of a remote file in chunks of up to 2 MiB and writes each chunk at its
 * own offset in the block's save file. DownFile runs DownBlock on a thread-pool thread through the
 * Transfer delegate. EndDown then collects the verified byte count, advances TranOffset, raises
 * BlockReader and schedules the next chunk until BlockEnd is reached, at which point it raises
 * BlockTranOver. Each chunk is a POST with a byte Range header, and its reply must carry an MD5
 * header that matches the received bytes. A zero result leaves TranOffset unchanged, so the same
 * range is requested again unless an error handler cleared IsRuning through Stop.
 */
using System;
using System.Net;
using System.IO;
using System.Threading;
using System.Reflection; 
using Comm.Library.Log;
using System.Diagnostics;
namespace Comm.Library.FileTransfer
{
    class HttpFileDown
    {


        /// <summary>
        /// Cleared by Stop, by an error handler asking to abort, or when the block completes; the
        /// read loop and EndDown stop scheduling work once it is false.
        /// </summary>
        public bool IsRuning = false;
        /// <summary>
        /// TranOffset is the next byte to fetch and BlockEnd is exclusive: chunks continue while
        /// TranOffset &lt; BlockEnd.
        /// </summary>
        public FileBlock CurrentBlock = null;
        private string HttpUrl = null;
        private FileTransferInvoker Transfer = null;
        /// <summary>
        /// Maximum bytes per request; the whole chunk is held in memory before it is checked and
        /// written.
        /// </summary>
        private static int ReadLen = 2 * 1024 * 1024;// 2M（大体积受影响）
        static HttpFileDown()
        {
            ReadLen = 2 * 1024 * 1024;
        }
        /// <summary>
        /// Bytes received since the last DownFile call, incremented on each stream read.
        /// </summary>
        public long Speed = 0;//传输速度
        /// <summary>
        /// 下载文件块
        /// </summary>
        /// <param name="block">下载内容块</param>
        /// <param name="Url">下载URL</param>
        public HttpFileDown(FileBlock block, string Url)
        {
            CurrentBlock = block;
            HttpUrl = Url;
        }
        /// <summary>
        /// 下载文件
        /// </summary>
        public void DownFile()
        {
            // The delegate is created once and reused, so calling DownFile again after Stop
            // resumes from the block's current TranOffset.
            IsRuning = true;
            if (Transfer == null)
            {
                Transfer = new FileTransferInvoker(DownBlock);
                Transfer.BeginInvoke(EndDown, null);
            }
            else
                Transfer.BeginInvoke(EndDown, null);
            Speed = 0;
        }
        protected void EndDown(IAsyncResult ra)
        {
            if (!IsRuning)
                return;
            int Len = Transfer.EndInvoke(ra);
            // Len is 0 on any failure or abort, so TranOffset only advances by bytes that passed
            // the MD5 check and were written.
            CurrentBlock.TranOffset += Len;
            if (BlockReader != null && Len != 0)
            {
                // Raised asynchronously with the chunk length; the chain does not wait for its
                // handlers.
                BlockReader.BeginInvoke(Len,null,null);
            }
            if (IsRuning)
            {
                // Example: with BlockEnd 5,000,000 and TranOffset now 4,194,304, another chunk is
                // scheduled; once TranOffset reaches 5,000,000 the block ends and BlockTranOver
                // runs on this callback thread.
                if (CurrentBlock.TranOffset < CurrentBlock.BlockEnd)
                    Transfer.BeginInvoke(EndDown, null);
                else
                {
                    IsRuning = false;
                    if (BlockTranOver != null)
                    {
                        BlockTranOver(this, CurrentBlock);
                    }
                }
            }
        }

        /// <summary>
        /// 下载当前块
        /// </summary>
        protected int DownBlock()
        {
            HttpWebRequest Request = null;
            try
            {
                Request = (HttpWebRequest)WebRequest.Create(Uri.EscapeUriString(HttpUrl.Trim()));
                try
                {
                    // The body is empty and the wanted bytes are named only by the Range header;
                    // the request uses a 10-minute timeout and skips the Expect: 100-continue
                    // handshake.
                    Request.Method = "POST";
                    Request.Proxy = Proxy.WebProxy;
                    Request.Timeout = 10 * 60 * 1000; //10分钟
                    Request.ServicePoint.Expect100Continue = false;
                    Request.ContentLength = 0;
                    byte [] ReadBuffer = null;
                    // Example: BlockEnd 5,000,000 and TranOffset 4,194,304 give 4,194,304 +
                    // 2,097,152 > 5,000,000, so the last buffer is 805,696 bytes.
                    if (CurrentBlock.TranOffset + ReadLen > CurrentBlock.BlockEnd)//最后一次
                    {
                        ReadBuffer = new byte[CurrentBlock.BlockEnd - CurrentBlock.TranOffset];
                    }
                    else
                        ReadBuffer = new byte[ReadLen];
                    
                    object[] param = new object[] {"bytes" , CurrentBlock.TranOffset.ToString(), (CurrentBlock.TranOffset + ReadBuffer.Length).ToString()};

                    Debug.Assert(CurrentBlock.TranOffset < CurrentBlock.TranOffset + ReadBuffer.Length, string.Format("文件范围异常开始值大于结束值：{0}<{1}", CurrentBlock.TranOffset.ToString(), (CurrentBlock.TranOffset + ReadBuffer.Length).ToString()));
                    
                    // The public overload gives the same header as the non-public string one of
                    // .NET Framework, which Mono lacks (the reflection call found none there).
                    Request.AddRange("bytes", CurrentBlock.TranOffset, CurrentBlock.TranOffset + ReadBuffer.Length);
                    HttpWebResponse Response =(HttpWebResponse)Request.GetResponse();
                    Stream RecStream = Response.GetResponseStream();
                    int Len = 0;
                    try
                    {
                        WebHeaderCollection Headers = Response.Headers;
                        // A reply header operTag of N marks a server-side refusal; operDesc
                        // carries its text, the error is reported and 0 bytes are counted.
                        if (Headers["operTag"] == "N")
                        {
                            string operDesc = Headers["operDesc"];
                            DoFileTransferException(CommonFunctions.CreateServerException(operDesc));
                            return 0;
                        }
                      
                        byte[] RecByteArr = new byte[ReadBuffer.Length];
                        int RevSize = 0;
                        // Stops when the buffer is full, the stream ends or Stop clears IsRuning;
                        // each read is copied into ReadBuffer at Len and reported as progress.
                        while (Len != ReadBuffer.Length && (RevSize = RecStream.Read(RecByteArr, 0, ReadBuffer.Length - Len)) > 0 && IsRuning)
                        {
                            Array.Copy(RecByteArr, 0, ReadBuffer, Len, RevSize);
                            Len += RevSize;
                            Speed += RevSize;
                            DoBlockTransfer(RevSize);
                        }
                        // An aborted chunk counts as 0 bytes and nothing is written, even if part
                        // of it arrived.
                        if (!IsRuning)
                        {
                            //handle abort
                            return 0;
                        }
                        //校验FileMD5
                        string serverMD5 = Headers["MD5"];
                        // Hashes only the Len bytes actually received; the comparison ignores case
                        // because MD5Helper emits uppercase hex.
                        string clientMD5 = MD5Helper.CretaeMD5(ReadBuffer,0, Len);
                        if (serverMD5.Equals(clientMD5, StringComparison.InvariantCultureIgnoreCase))
                        {
                            // LockObj is static, so file writes from all HttpFileDown instances
                            // are serialized, including blocks that share one save file.
                            lock (LockObj)
                            {
                                // A failed write is logged and reported, then retried until it
                                // succeeds or the error handler asks to abort, in which case the
                                // chunk counts as 0.
                                while (true)
                                {
                                    try
                                    {
                                        // OpenOrCreate lets whichever block writes first create
                                        // the file, and seeking to TranOffset places the chunk at
                                        // its absolute position, so blocks can finish in any
                                        // order.
                                        using (FileStream ws = new FileStream(CurrentBlock.SaveFileName, FileMode.OpenOrCreate, FileAccess.Write))
                                        {
                                            ws.Seek(CurrentBlock.TranOffset, SeekOrigin.Begin);
                                            ws.Write(ReadBuffer, 0, Len);
                                            ws.Flush();
                                            ws.Close();
                                        }
                                        break;
                                    }
                                    catch (Exception exception)
                                    {
                                        //handle exception
                                        LogHelper.WriteLog("异常", exception);
                                        if (DoFileTransferException(exception) == true)
                                        {
                                            return 0;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            //handle md5 fail
                            DoFileTransferException(CommonFunctions.CreateServerException(string.Format("MD5校验失败！“{0}” “{1}”", serverMD5, clientMD5)));
                            // Zero keeps TranOffset where it was, so EndDown requests the same
                            // range again.
                            Len = 0;
                        }
                        
                    }
                    finally
                    {
                        // Runs on every exit, including the early returns for operTag N and abort.
                        RecStream.Close();
                        Response.Close();
                    }
                    return Len;
                }
                finally
                {
                    Request.Abort();
                    Request = null;
                }
            }
            catch (Exception exception)
            {
                //handle exception
                LogHelper.WriteLog("异常", exception);
                // Request, network and response errors reach here; abort defaults to false, so
                // only a handler that sets it true stops the retries.
                DoFileTransferException(exception, false);
                return 0;
            }
        }
        internal void Stop()
        {
            IsRuning = false;
        }
        private static object LockObj = new object();
        #region public beehaviors

        /// <summary>
        /// 传输块完成事件
        /// </summary>
        public event BlockTranOver BlockTranOver;

        /// <summary>
        /// 出错事件
        /// </summary>
        public event FileTransferException FileTransferException;
        /// <summary>
        /// 块读取事件
        /// </summary>
        public event BlockReader BlockReader;

        /// <summary>
        /// 块传输事件（进度事件）
        /// </summary>
        public event BlockTransfer BlockTransfer;
        #endregion


        /// <summary>
        /// 处理异常
        /// </summary>
        /// <param name="exception"></param>
        /// <returns></returns>
        protected bool DoFileTransferException(Exception exception, bool abort)
        {
            //异常处理
            bool e = abort;
            // The handler receives abort by reference and can change it; when the final value is
            // true, Stop clears IsRuning so EndDown schedules no more chunks.
            if (FileTransferException != null)
                FileTransferException(this, exception, ref e);
            if (e)//需要停止当前传输
                Stop();
            return e;
        }
        /// <summary>
        /// 处理异常
        /// </summary>
        /// <param name="exception">文件传输异常</param>
        /// <returns>是否中断后续传输</returns>
        protected bool DoFileTransferException(Exception exception)
        {
            return DoFileTransferException(exception, false);
        }

        /// <summary>
        /// Raised synchronously on the download thread after each stream read.
        /// </summary>
        protected void DoBlockTransfer(int size)
        {
            //传输处理
            if (BlockTransfer != null)
                BlockTransfer(size);
        }
    }
}
