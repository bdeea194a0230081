/*
 * Uploads one FileBlock of a local file in chunks of up to 2 MiB. Each chunk is sent as the body
 * of a POST carrying a byte Range header plus Validation, FileSize and FileMD5 headers. UploadFile
 * starts UploadBlock on a thread-pool thread through the Transfer delegate; EndUpload advances
 * TranOffset by the returned count, raises BlockReader, and chains the next chunk until BlockEnd,
 * then raises BlockTranOver. A chunk counts only when the server's MD5 reply header matches the
 * hash of the bytes sent; otherwise 0 is returned and the same range is sent again. Errors pass
 * through DoFileTransferException, whose handler can stop the chain by clearing IsRuning.
 */
using System;
using System.Text;
using System.Net;
using System.IO;
using System.Threading;
using System.Reflection;
using Comm.Library.Log;

namespace Comm.Library.FileTransfer
{
    class HttpFileUpload
    {
        /// <summary>
        /// Counts failed file reads over this instance's whole life and is never reset: failures 1
        /// to 9 are only logged and retried, while the tenth and later are reported and make the
        /// chunk return 0.
        /// </summary>
        int _writtenLogsTime = 0;
        const int WrittenLogsTime = 10;
        public FileBlock CurrentBlock = null;
        private string HttpUrl = null;
        /// <summary>
        /// Validation, FileSize and FileMD5 describe the whole file and are sent with every chunk.
        /// </summary>
        public string Validation = string.Empty;
        public long FileSize = 0;
        protected string FileMD5 = null;
        private FileTransferInvoker Transfer = null;
        private static int ReadLen = 2 * 1024 * 1024;// 2M（大体积受影响）
        /// <summary>
        /// The request body is written in 4 KiB pieces so BlockTransfer reports progress per piece.
        /// </summary>
        private static int WriteUnitLen = 4096;// 4k（大体积受影响）
        private static object LockObj = new object();
        public long Speed = 0;//传输速度
        /// <summary>
        /// Cleared by Stop, directly or through an aborting error handler, or when the block
        /// completes.
        /// </summary>
        public bool IsRuning = false;
        /// <summary>
        /// 上传文件
        /// </summary>
        /// <param name="block">上传内容块</param>
        /// <param name="Url">上传URL</param>
        public HttpFileUpload(FileBlock block, string Url, string Validation, long FileSize, string FileMD5)
        {
            CurrentBlock = block;
            HttpUrl = Url;
            this.Validation=Validation;
            this.FileSize = FileSize;
            this.FileMD5 = FileMD5;
        }

        /// <summary>
        /// 处理异常
        /// </summary>
        /// <param name="exception"></param>
        /// <returns></returns>
        protected bool DoFileTransferException(Exception exception, bool abort)
        {
            //异常处理
            bool e = abort;
            // abort is passed by reference so the handler can override it; a final true calls
            // Stop.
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
        /// 上传文件
        /// </summary>
        public void UploadFile()
        {
            // Speed counts only bytes written in this run; the delegate is reused, so a restart
            // continues from the block's TranOffset.
            IsRuning = true;
            Speed = 0;
            if (Transfer == null)
            {
                Transfer = new FileTransferInvoker(UploadBlock);
                Transfer.BeginInvoke(EndUpload, null);
            }
            else
                Transfer.BeginInvoke(EndUpload, null);
        }
        protected void EndUpload(IAsyncResult ra)
        {
            // The result is collected before the IsRuning check, so a stopped transfer still ends
            // its invocation but discards the count without advancing TranOffset.
            int Len = Transfer.EndInvoke(ra);
            if (!IsRuning)
                return;
            CurrentBlock.TranOffset += Len;
            if (BlockReader != null && Len !=0)
            {
                BlockReader.BeginInvoke(Len, null, null);
            }
            if (IsRuning)
            {
                // TranOffset < BlockEnd means bytes remain; BlockEnd is exclusive.
                if (CurrentBlock.TranOffset < CurrentBlock.BlockEnd)
                    Transfer.BeginInvoke(EndUpload, null);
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
        /// 上传当前块
        /// </summary>
        protected int UploadBlock()
        {
            try
            {

                string url = System.Text.Encoding.UTF8.GetString(System.Text.Encoding.UTF8.GetBytes(HttpUrl.Trim()));
                url = Uri.EscapeUriString(url);
                HttpWebRequest Request = (HttpWebRequest)WebRequest.Create(url);
                try
                {
                    Request.Method = "POST";
                    Request.Proxy = Proxy.WebProxy;
                    // A redirect reply is not followed; its headers are read like any other reply.
                    Request.AllowAutoRedirect = false;
                    Request.Timeout = 10 * 60 * 1000; //10分钟
                    Request.ServicePoint.Expect100Continue = false;
                    // The boundary value is the current local time to the millisecond, formatted
                    // with invariant culture.
                    Request.ContentType = "multipart/form-data; boundary=" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss:fff", System.Globalization.DateTimeFormatInfo.InvariantInfo);
                    byte[] ReadBuf = null;
                    //写入头

                    Request.Headers.Add("Validation", Uri.EscapeDataString(Validation));
                    Request.Headers.Add("FileSize", this.FileSize.ToString());
                    Request.Headers.Add("FileMD5", FileMD5);

                    // Example: BlockEnd 3,000,000 and TranOffset 2,097,152 give 2,097,152 +
                    // 2,097,152 > 3,000,000, so the last buffer is 902,848 bytes.
                    if (CurrentBlock.TranOffset + ReadLen > CurrentBlock.BlockEnd)//最后一次
                    {
                        ReadBuf = new byte[CurrentBlock.BlockEnd - CurrentBlock.TranOffset];
                    }
                    else
                        ReadBuf = new byte[ReadLen];
                    // Retries until the file can be read; after repeated failures each read
                    // failure is reported as a retry, and the task aborts once they pass its limit.
                    while (true)
                    {
                        try
                        {
                            // FileMode.Open requires the file to exist; a missing or locked file
                            // throws and goes to the retry path below.
                            using (FileStream fs = new FileStream(CurrentBlock.SaveFileName, FileMode.Open, FileAccess.Read))
                            {
                                fs.Seek(CurrentBlock.TranOffset, SeekOrigin.Begin);
                                // Reads until the buffer is full; a file ending early is a failed
                                // read.
                                int got = 0, n;
                                while (got < ReadBuf.Length && (n = fs.Read(ReadBuf, got, ReadBuf.Length - got)) > 0)
                                    got += n;
                                if (got < ReadBuf.Length)
                                    throw new EndOfStreamException();
                                fs.Flush();
                                fs.Close();
                            }
                            break;
                        }
                        catch (Exception exception)
                        {
                            _writtenLogsTime++;
                            if (_writtenLogsTime < WrittenLogsTime)
                            {
                                LogHelper.WriteLog("异常", exception);
                            }
                            else
                            {
                                DoFileTransferException(exception);
                                return 0;
                            }
                        }
                    }
                    object[] param = new object[] { "bytes", CurrentBlock.TranOffset.ToString(), (CurrentBlock.TranOffset + ReadBuf.Length).ToString() };

                    
                    // ContentLength must be set before GetRequestStream and equals the chunk size.
                    Request.ContentLength = ReadBuf.Length;
                    //计算MD5用于验证
                    string clientMD5 = MD5Helper.CretaeMD5(ReadBuf,0,ReadBuf.Length);
                    // The public overload gives the same header as the non-public string one of
                    // .NET Framework, which Mono lacks (the reflection call found none there).
                    Request.AddRange("bytes", CurrentBlock.TranOffset, CurrentBlock.TranOffset + ReadBuf.Length);
                    Stream WirteStream = Request.GetRequestStream();
                    try
                    {
                        int WriteLen = 0;
                        // Example: a 902,848-byte chunk is sent as 220 pieces of 4,096 bytes
                        // (901,120) and a last piece of 1,728; each piece adds to Speed and raises
                        // BlockTransfer.
                        while (WriteLen < ReadBuf.Length)
                        {
                            if (WriteLen + WriteUnitLen <= ReadBuf.Length)
                            {
                                // EndWrite right after BeginWrite waits for each piece before the
                                // next one starts.
                                IAsyncResult ar = WirteStream.BeginWrite(ReadBuf, WriteLen, WriteUnitLen, null, null);
                                WirteStream.EndWrite(ar);
                                WriteLen += WriteUnitLen;
                                Speed += WriteUnitLen;
                                DoBlockTransfer(WriteUnitLen);
                            }
                            else
                            {
                                int LastLen = ReadBuf.Length - WriteLen;
                                WirteStream.Write(ReadBuf, WriteLen, LastLen);
                                WriteLen = ReadBuf.Length;
                                Speed += LastLen;
                                DoBlockTransfer(LastLen);
                            }
                        }
                        // The reply is requested only after the whole body is written, and only
                        // its headers are used.
                        WebHeaderCollection Headers = Request.GetResponse().Headers;
                        // operTag N marks a server-side refusal whose text is in operDesc; the
                        // chunk counts as 0.
                        if (Headers["operTag"] == "N")
                        {
                            string operDesc = Headers["operDesc"];
                            DoFileTransferException(CommonFunctions.CreateServerException(operDesc));
                            return 0;
                        }


                        string serverMD5 = Headers["MD5"];
                        // The comparison ignores case because MD5Helper emits uppercase hex; a
                        // missing MD5 header makes Equals return false.
                        if (clientMD5.Equals(serverMD5, StringComparison.InvariantCultureIgnoreCase))
                        {

                            // Only this return counts the chunk, letting EndUpload advance
                            // TranOffset by the full chunk length.
                            return ReadBuf.Length;
                        }
                        else
                        {
                            // Returning 0 leaves TranOffset unchanged, so the same range is
                            // uploaded again unless the handler stops the transfer.
                            DoFileTransferException(CommonFunctions.CreateServerException("没有从服务器获取文件MD5值！"));
                            return 0;
                        }
                    }
                    finally
                    {
                        // Closes the request stream on every exit path; the outer finally then
                        // aborts the request to release its connection.
                        WirteStream.Close();
                    }
                }
                finally
                {
                    Request.Abort();
                }
            }
            catch (Exception exception)
            {
                //handle exception
                LogHelper.WriteLog("异常", exception);
                // Errors from creating, sending or answering the request, such as a WebException
                // for an error status, are logged and reported without a default abort.
                DoFileTransferException(exception);
                return 0;
            }
        }
        /// <summary>
        /// Copies from the source's current position until Read returns 0, in 4,096-byte pieces;
        /// neither stream is flushed or closed.
        /// </summary>
        static void CopyStream(
        System.IO.Stream sourceStream,
        System.IO.Stream targetStream)
        {
            // 创建一个4096字节缓存。
            int bufferSize = 4096;
            byte[] buffer = new byte[bufferSize];
            while (true)
            {
                // 读取数据到缓存里，返回值是实际读取到的字节总数。
                int bytesRead = sourceStream.Read(buffer, 0, buffer.Length);
                // 如果返回0， 说明所有的字节都已经读到缓存里了（文件尾），结束循环。
                if (bytesRead <= 0)
                    break;
                // 否则往目标输出流写数据。
                targetStream.Write(buffer, 0, bytesRead);
            }
        }



        #region public beehaviors

        /// <summary>
        /// 出错事件
        /// </summary>
        public event FileTransferException FileTransferException;

        /// <summary>
        /// 传输块完成事件
        /// </summary>
        public event BlockTranOver BlockTranOver;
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
        /// Only clears the flag: a chunk already in flight still finishes its request, but
        /// EndUpload then drops its count and schedules nothing more.
        /// </summary>
        internal void Stop()
        {
            IsRuning = false;
        }

        /// <summary>
        /// Raised synchronously on the upload thread for each written piece.
        /// </summary>
        protected void DoBlockTransfer(int size)
        {
            //传输处理
            if (BlockTransfer != null)
                BlockTransfer(size);
        }

    }
}
