/*
 * Downloads one block of a file over HTTP in chunks of at most 2 MiB, writing each verified chunk
 * into the target file at its offset. DownFile runs DownBlock asynchronously through a
 * FileTransferInvoker delegate. EndDown then takes the byte count, advances
 * CurrentBlock.TranOffset, and either starts the next chunk or raises BlockTranOver once
 * TranOffset reaches BlockEnd. DownBlock posts a ranged request, reads the response into a buffer,
 * and compares its MD5 with a hash sent by the server. It then writes the chunk under a lock
 * shared by all instances. Errors go through DoFileTransferException, whose handler can stop the
 * block by clearing IsRuning.
 */
using Comm.Library.Log;
using System;
using System.IO;
using System.Net;

namespace Comm.Library.FileTransferV3
{
    internal class HttpFileDown
    {
        /// <summary>
        /// Largest chunk fetched per request: 2 * 1024 * 1024 = 2,097,152 bytes.
        /// </summary>
        private static int ReadLen = 2 * 1024 * 1024;
        /// <summary>
        /// Block being downloaded; TranOffset advances after each verified chunk, and the block is
        /// finished once it reaches BlockEnd.
        /// </summary>
        public FileBlock CurrentBlock = null;
        /// <summary>
        /// True while the chunk loop should continue. It is cleared by Stop, by an aborting error
        /// or when the block completes, and it is checked between chunks and inside the read loop.
        /// </summary>
        public bool IsRuning = false;

        private string HttpUrl = null;

        /// <summary>
        /// Created on the first DownFile call and reused, so EndDown calls EndInvoke on the same
        /// delegate that started the chunk.
        /// </summary>
        private FileTransferInvoker Transfer = null;

        /// <summary>
        /// Static, so writes from every HttpFileDown instance in the process are serialized, not
        /// only writes for one block.
        /// </summary>
        private static object LockObj = new object();

        public event BlockTranOver BlockTranOver;

        public event FileTransferException FileTransferException;

        public event BlockReader BlockReader;

        public event BlockTransfer BlockTransfer;

        /// <summary>
        /// Bytes received since the last DownFile call; increased by each read in DownBlock.
        /// </summary>
        public long Speed = 0;
      
        public CommonFunctions commonFunctions { get; set; } = new CommonFunctions();

        public HttpFileDown(FileBlock block, string Url)
        {
            CurrentBlock = block;
            HttpUrl = Url;
        }

        static HttpFileDown()
        {
            ReadLen = 2 * 1024 * 1024;
        }

        /// <summary>
        /// Marks the block as running and starts the first chunk on a thread-pool thread. EndDown
        /// then chains the following chunks itself, so one call downloads the whole remaining
        /// block.
        /// </summary>
        public void DownFile()
        {
            IsRuning = true;
            if (Transfer == null)
            {
                Transfer = new FileTransferInvoker(DownBlock);
                Transfer.BeginInvoke(new AsyncCallback(EndDown), null);
            }
            else Transfer.BeginInvoke(new AsyncCallback(EndDown), null);

            Speed = 0;
        }

        /// <summary>
        /// Completion callback for each chunk; the early return skips EndInvoke once stopped. A
        /// failed chunk returns 0 and leaves TranOffset unchanged, so unless the block was stopped
        /// it is requested again. Example: TranOffset 0 and BlockEnd 3,000,000 give a chunk of
        /// 2,097,152 bytes and then one of 902,848, after which TranOffset equals BlockEnd and
        /// BlockTranOver fires.
        /// </summary>
        protected void EndDown(IAsyncResult ra)
        {
            if (!IsRuning) return;
            int size = Transfer.EndInvoke(ra);
            CurrentBlock.TranOffset = CurrentBlock.TranOffset + size;
            if (this.BlockReader != null && size != 0)
            {
                // BlockReader runs asynchronously, and only for non-empty chunks.
                this.BlockReader.BeginInvoke(size, null, null);
            }
            // Checked again because an aborting handler or Stop may have cleared it while the
            // chunk ran.
            if (IsRuning)
            {
                if (CurrentBlock.TranOffset < CurrentBlock.BlockEnd)
                {
                    Transfer.BeginInvoke(new AsyncCallback(EndDown), null);
                }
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
        /// Accepts a server certificate only when no SSL policy errors are reported.
        /// </summary>
        protected bool CheckValidationResult(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors errors)
        {
            return errors == System.Net.Security.SslPolicyErrors.None;
        }

        /// <summary>
        /// Fetches and stores one chunk starting at CurrentBlock.TranOffset and returns its length.
        /// It returns 0 when the server refuses, the block is stopped, the MD5 check fails or an
        /// exception is caught.
        /// </summary>
        protected int DownBlock()
        {
            try
            {
                string url = HttpUrl;
                LogHelper.WriteLog("下载块：" + url);
                // The callback and protocol settings apply to the whole process; removing before
                // adding keeps this instance's handler from being registered again on every chunk.
                ServicePointManager.ServerCertificateValidationCallback -= new System.Net.Security.RemoteCertificateValidationCallback(CheckValidationResult);
                ServicePointManager.ServerCertificateValidationCallback += new System.Net.Security.RemoteCertificateValidationCallback(CheckValidationResult);
                if (commonFunctions.IsHttp12Version())
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                }
                else
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls;
                }
                //创建一个请求文件的HTTP请求
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);

                try
                {
                    request.Method = "POST"; //指定请求方式
                    request.Proxy = Proxy.WebProxy;
                    // Ten minutes, in milliseconds.
                    request.Timeout = 600000;
                    request.ServicePoint.Expect100Continue = false;
                    request.ServicePoint.ConnectionLimit = 1000;
                    // The POST carries no body; the range and token travel in headers.
                    request.ContentLength = 0;
                   
                    CommonFunctions.SetTokenHeader(request,url);

                    // Chunk length is the smaller of ReadLen and what is left of the block; e.g.
                    // TranOffset 2,097,152 and BlockEnd 3,000,000 give 902,848 bytes.
                    byte[] buffer = (CurrentBlock.TranOffset + ReadLen) <= CurrentBlock.BlockEnd ? new byte[ReadLen] : new byte[CurrentBlock.BlockEnd - CurrentBlock.TranOffset];
                    // Range unit, start offset, and start plus chunk length, as strings, used by
                    // both header forms below.
                    object[] objs = new object[] { "bytes", CurrentBlock.TranOffset.ToString(), (CurrentBlock.TranOffset + buffer.Length).ToString() };
                    System.Diagnostics.Debug.Assert(CurrentBlock.TranOffset < (CurrentBlock.TranOffset + buffer.Length), string.Format("文件范围异常开始值大于结束值：{0}<{1}", CurrentBlock.TranOffset.ToString(), (CurrentBlock.TranOffset + buffer.Length).ToString()));
                    // Newer servers get the range in a bytesRange header. Otherwise the request's
                    // non-public AddRange method is invoked by reflection with the same three
                    // values, and a Range1 header is added as well.
                    if (commonFunctions.IsNewVersion())
                    {
                        request.Headers.Add("bytesRange", string.Format(@"bytes={0}-{1}", objs[1], objs[2]));
                        CommonFunctions.HeaderAddIp(request, url);
                    }
                    else
                    {
                        request.GetType().GetMethod("AddRange", System.Reflection.BindingFlags.IgnoreCase | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(request, objs);
                        request.Headers.Add("Range1", string.Format(@"bytes={0}-{1}", objs[1],objs[2]));
                    }
                   

                    WebResponse response = request.GetResponse();//获取响应
                    Stream stream = response.GetResponseStream();
                    int allHasReadSize = 0;

                    try
                    {
                  
                        //读取这一片内容
                        WebHeaderCollection headerNames = response.Headers;
                        // operTag N means the server refused; its URL-decoded operDesc becomes the
                        // exception text and an abort is requested.
                        if (headerNames["operTag"] == "N")
                        {
                            string operDesc = headerNames["operDesc"];
                            if (!string.IsNullOrEmpty(operDesc)) operDesc = System.Web.HttpUtility.UrlDecode(operDesc);
                            DoFileTransferException(CommonFunctions.CreateServerException(operDesc), true);
                            return 0;
                        }
                        byte[] buf = new byte[buffer.Length];
                        int readSize = 0;
                        
                        // Stops when the buffer is full, the stream ends or the block is stopped;
                        // each read is copied into place and reported through Speed and
                        // BlockTransfer.
                        while (allHasReadSize != buffer.Length && (readSize = stream.Read(buf, 0, buf.Length)) > 0 && IsRuning)
                        {
                            Array.Copy(buf, 0, buffer, allHasReadSize, readSize);
                            allHasReadSize = allHasReadSize + readSize;
                            Speed += readSize;
                            DoBlockTransfer(readSize);
                        }
                        // A stopped block discards the partial chunk.
                        if (!IsRuning)
                        {
                            return 0;
                        }

                        // The expected hash comes from rangeMD5 on newer servers and MD5 on older
                        // ones, and is compared case-insensitively with the hash of the bytes
                        // actually read.
                        string srcFileMD5 = "";
                        if (commonFunctions.IsNewVersion())
                        {
                            srcFileMD5 =headerNames["rangeMD5"];
                        }
                        else
                        {
                            srcFileMD5 = headerNames["MD5"];
                        }

                        string hasReadBufferMD5 = MD5Helper.CretaeMD5(buffer, 0, allHasReadSize);
                        if (srcFileMD5.Equals(hasReadBufferMD5, StringComparison.InvariantCultureIgnoreCase))
                        {
                            object obj = LockObj;
                            System.Threading.Monitor.Enter(obj);

                            try
                            {
                                // Retries the write until it succeeds or the exception handler
                                // chooses to abort; the lock is held throughout.
                                while (true)
                                {
                                    try
                                    {
                                        // OpenOrCreate keeps data that other blocks have already
                                        // written to the same file.
                                        using (FileStream fileStream = new FileStream(CurrentBlock.SaveFileName, FileMode.OpenOrCreate, FileAccess.Write))
                                        {
                                            fileStream.Seek(CurrentBlock.TranOffset, SeekOrigin.Begin);
                                            fileStream.Write(buffer, 0, allHasReadSize);
                                            fileStream.Flush();
                                            fileStream.Close();
                                            fileStream.Dispose();
                                        }
                                        break;
                                    }
                                    catch (System.Exception ex)
                                    {
                                        LogHelper.WriteLog("异常", ex);
                                        if (DoFileTransferException(ex))
                                        {
                                            return 0;
                                        }
                                    }
                                }
                            }
                            finally
                            {
                                System.Threading.Monitor.Exit(obj);
                            }
                        }
                        else
                        {
                            // A mismatched hash requests an abort; if the handler overrides it,
                            // returning 0 makes EndDown fetch the same chunk again.
                            DoFileTransferException(CommonFunctions.CreateServerException(string.Format("MD5校验失败！“{0}” “{1}”", srcFileMD5, hasReadBufferMD5)), true);
                            allHasReadSize = 0;
                        }

                    }
                    finally
                    {
                        stream.Close();
                        response.Close();

                    }

                    return allHasReadSize;
                }
                finally
                {
                    // Runs in every case, after the stream and response have been closed.
                    request.Abort();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                DoFileTransferException(ex);
                return 0;
            }
        }

       

        internal void Stop()
        {
            IsRuning = false;
        }

        /// <summary>
        /// Raises FileTransferException, whose handler may change the abort decision through its
        /// ref argument. If the final decision is to abort, the block is stopped, and that decision
        /// is returned.
        /// </summary>
        protected bool DoFileTransferException(Exception exception, bool abort)
        {
            bool abort1 = abort;
            if (this.FileTransferException != null)
            {
                this.FileTransferException(this, exception, ref abort1);
            }

            if (abort1)
            {
                Stop();
            }

            return abort1;
        }

        /// <summary>
        /// Reports an error without requesting an abort unless the handler asks for one.
        /// </summary>
        protected bool DoFileTransferException(Exception exception)
        {
            return DoFileTransferException(exception, false);

        }

        protected void DoBlockTransfer(int size)
        {
            if (this.BlockTransfer != null)
            {
                this.BlockTransfer(size);
            }
        }
    }
}
