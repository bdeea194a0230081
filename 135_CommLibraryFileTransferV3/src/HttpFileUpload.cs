/*
 * Uploads one block of a local file over HTTP in chunks of at most 2 MiB, checking each chunk
 * against an MD5 returned by the server. UploadFile picks, once per instance, either a raw-body
 * sender (UploadBlock) or a multipart form-data sender (UploadBlockFormData) and runs it
 * asynchronously. EndUpload advances CurrentBlock.TranOffset by each returned size and chains
 * chunks until BlockEnd, then sets BlockTransIsOver and raises BlockTranOver. Each sender reads
 * its chunk from the file at TranOffset, posts it with size, MD5 and range headers, and reports
 * progress. Errors go to DoFileTransferException, whose handler can stop the block.
 */
using Comm.Library.Log;
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;

namespace Comm.Library.FileTransferV3
{
    class HttpFileUpload
    {
        /// <summary>
        /// Largest chunk sent per request: 2 * 1024 * 1024 = 2,097,152 bytes.
        /// </summary>
        private static int ReadLen = 2 * 1024 * 1024;
        /// <summary>
        /// Size of each write to the request stream; the last write of a chunk takes whatever is
        /// left.
        /// </summary>
        private static int WriteUnitLen = 4096;
        /// <summary>
        /// Number of failed file reads after which a read error is reported instead of retried.
        /// </summary>
        private const int WrittenLogsTime = 10;
        public FileBlock CurrentBlock = null;
        private string HttpUrl = null;

        private FileTransferInvoker Transfer = null;

        /// <summary>
        /// Sent URL-escaped in the Validation header by the raw-body sender.
        /// </summary>
        public string Validation = string.Empty;
        /// <summary>
        /// Whole-file size sent as a header on every chunk, not the chunk size.
        /// </summary>
        public long FileSize = 0;
        /// <summary>
        /// MD5 of the whole file, sent as a header; each chunk's own hash is computed separately.
        /// </summary>
        protected string FileMD5 = null;

        /// <summary>
        /// Counts failed chunk reads over the lifetime of this instance and is shared by both
        /// senders.
        /// </summary>
        private int _writtenLogsTime = 0;

        /// <summary>
        /// Bytes written since the last UploadFile call.
        /// </summary>
        public long Speed = 0;
        public bool IsRuning = false;

        private static object LockObj = new object();
        /// <summary>
        /// Becomes true only when EndUpload sees TranOffset reach BlockEnd; a stopped or failed
        /// block leaves it false.
        /// </summary>
        public bool BlockTransIsOver = false;

        public event FileTransferException FileTransferException;

        public event BlockTranOver BlockTranOver;

        public event BlockReader BlockReader;

        public event BlockTransfer BlockTransfer;

        public CommonFunctions commonFunctions { get; set; } =new CommonFunctions();

        /// <summary>
        /// Takes the whole-file size and MD5 for the headers; the block supplies the source path
        /// and the byte range.
        /// </summary>
        public HttpFileUpload(FileBlock block, string Url, string Validation, long FileSize, string FileMD5)
        {
            CurrentBlock = block;
            HttpUrl = Url;
            this.Validation = Validation;
            this.FileSize = FileSize;
            this.FileMD5 = FileMD5;
            BlockTransIsOver = false;
        }

        /// <summary>
        /// Raises FileTransferException, whose handler may rewrite the abort flag by ref. A final
        /// true stops the block, and the final value is returned.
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

        /// <summary>
        /// The sender is chosen only when Transfer is first created, so a later change in
        /// CommonFunctions.IsFormDataUpload does not affect this instance. One call uploads the
        /// rest of the block, because EndUpload chains the chunks.
        /// </summary>
        public void UploadFile()
        {
            IsRuning = true;

            if (Transfer == null)
            {
                if (CommonFunctions.IsFormDataUpload())
                {
                    Transfer = new FileTransferInvoker(UploadBlockFormData);
                }
                else
                {
                    Transfer = new FileTransferInvoker(UploadBlock);
                }
               
                Transfer.BeginInvoke(new AsyncCallback(EndUpload), null);
            }
            else Transfer.BeginInvoke(new AsyncCallback(EndUpload), null);

            Speed = 0;
        }

        /// <summary>
        /// Completion callback for each chunk; the early return skips EndInvoke once stopped. A
        /// failed chunk returns 0, so TranOffset stays put and, unless the block was stopped, the
        /// same chunk is sent again. Example: TranOffset 0 and BlockEnd 5,000,000 give chunks of
        /// 2,097,152, 2,097,152 and 805,696 bytes.
        /// </summary>
        protected void EndUpload(IAsyncResult ra)
        {
            if (!IsRuning) return;
            int size = Transfer.EndInvoke(ra);
            CurrentBlock.TranOffset = CurrentBlock.TranOffset + size;
            if (this.BlockReader != null && size != 0)
            {
                // Runs asynchronously, and only for chunks that made progress.
                this.BlockReader.BeginInvoke(size, null, null);
            }
            // Rechecked because an abort raised during the chunk clears it.
            if (IsRuning)
            {
                if (CurrentBlock.TranOffset < CurrentBlock.BlockEnd)
                {
                    Transfer.BeginInvoke(new AsyncCallback(EndUpload), null);
                }
                else
                {
                    BlockTransIsOver = true;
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
        /// Sends one chunk as the raw request body and returns its length when the server's hash
        /// matches, otherwise 0.
        /// </summary>
        protected int UploadBlock()
        {
            try
            {
                string url = HttpUrl;
                LogHelper.WriteLog("上传块：" + url);
                //创建一个请求文件的HTTP请求
                ServicePointManager.ServerCertificateValidationCallback -= new System.Net.Security.RemoteCertificateValidationCallback(CheckValidationResult);
                // Together with the removal above, keeps this instance's handler registered only
                // once; these ServicePointManager settings apply to the whole process.
                ServicePointManager.ServerCertificateValidationCallback += new System.Net.Security.RemoteCertificateValidationCallback(CheckValidationResult);
                if (commonFunctions.IsHttp12Version())
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                }
                else
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls;
                }
                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(url);
                try
                {
                    request.Method = "POST"; //指定请求方式
                    request.Proxy = Proxy.WebProxy;
                    // Redirect responses are returned as they are rather than followed.
                    request.AllowAutoRedirect = false;
                    request.Timeout = 600000;
                    request.ServicePoint.Expect100Continue = false;
                    // Newer servers get only a boundary parameter, older ones a
                    // multipart/form-data type; the boundary is the current local time to the
                    // millisecond.
                    if (commonFunctions.IsNewVersion())
                        request.ContentType = "boundary=" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss:fff", DateTimeFormatInfo.InvariantInfo);
                    else
                        request.ContentType = "multipart/form-data; boundary=" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss:fff", DateTimeFormatInfo.InvariantInfo);
                    request.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; .NET CLR 1.0.3705;)";


                    byte[] buffer = null;
                    // Escaped so characters that cannot appear in a header value are carried as
                    // percent escapes.
                    request.Headers.Add("Validation", Uri.EscapeDataString(Validation));
                    // Header names differ only in letter case between newer and older servers.
                    if (commonFunctions.IsNewVersion())
                    {

                        request.Headers.Add("fileSize", FileSize.ToString());
                        request.Headers.Add("fileMD5", FileMD5);
                    }
                    else
                    {
                        request.Headers.Add("FileSize", FileSize.ToString());
                        request.Headers.Add("FileMD5", FileMD5);
                    }
                    CommonFunctions.SetTokenHeader(request, url);

                    // Chunk length is the smaller of ReadLen and the bytes left in the block; e.g.
                    // TranOffset 4,194,304 and BlockEnd 5,000,000 give 805,696.
                    if ((CurrentBlock.TranOffset + ReadLen) > CurrentBlock.BlockEnd)
                    {
                        buffer = new byte[CurrentBlock.BlockEnd - CurrentBlock.TranOffset];
                    }
                    else
                    {
                        buffer = new byte[ReadLen];
                    }

                    // Retries the read, logging each failure, while fewer than WrittenLogsTime
                    // failures have been counted. The tenth counted failure is reported without an
                    // abort, and the chunk returns 0.
                    while (true)
                    {
                        try
                        {
                            using (FileStream fileStream = new FileStream(CurrentBlock.SaveFileName, FileMode.Open, FileAccess.Read))
                            {
                                fileStream.Seek(CurrentBlock.TranOffset, SeekOrigin.Begin);
                                fileStream.Read(buffer, 0, buffer.Length);
                                fileStream.Flush();
                                fileStream.Close();
                                fileStream.Dispose();
                            }
                          
                            break;
                        }
                        catch (System.Exception ex)
                        {
                            _writtenLogsTime++;
                            if (_writtenLogsTime < WrittenLogsTime)
                            {
                                LogHelper.WriteLog("异常", ex);
                                continue;
                            }
                            DoFileTransferException(ex);
                            return 0;
                        }
                    }

                    object[] objs = new object[] { "bytes", CurrentBlock.TranOffset.ToString(), (CurrentBlock.TranOffset + buffer.Length).ToString() };
                    // The body is exactly the chunk, so its length is known before writing.
                    request.ContentLength = buffer.Length;
                    // Hash of the chunk as read from the file, compared later with the hash from
                    // the server.
                    string bufferMD5 = MD5Helper.CretaeMD5(buffer, 0, buffer.Length);
                    // Newer servers take the range and chunk size in headers. Older ones get a
                    // Range1 header plus a reflection call to the request's non-public AddRange
                    // with the unit, the start, and the start plus length.
                    if (commonFunctions.IsNewVersion())
                    {
                        request.Headers.Add("bytesRange", string.Format(@"bytes={0}-{1}", objs[1], objs[2]));
                        request.Headers.Add("rangeSize", buffer.Length.ToString());
                    }
                    else
                    {
                        request.Headers.Add("Range1", string.Format(@"bytes={0}-{1}", objs[1], objs[2]));
                        request.GetType().GetMethod("AddRange", System.Reflection.BindingFlags.IgnoreCase | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(request, objs);
                    }


                    Stream stream = request.GetRequestStream();//获取Request的写入Stream对象
                    try
                    {
                        int writeTotalSize = 0;
                        // Writes in 4,096-byte units; e.g. a 10,000-byte chunk goes as 4,096,
                        // 4,096 and then 1,808 bytes, each reported through Speed and
                        // BlockTransfer.
                        while (writeTotalSize < buffer.Length)
                        {
                            if (!(writeTotalSize + WriteUnitLen > buffer.Length))
                            {
                                // EndWrite follows BeginWrite at once, so each unit is fully
                                // written before the loop continues.
                                IAsyncResult asynchronousResult = stream.BeginWrite(buffer, writeTotalSize, WriteUnitLen, null, null);

                                stream.EndWrite(asynchronousResult);
                                writeTotalSize += WriteUnitLen;
                                Speed = Speed + WriteUnitLen;
                                DoBlockTransfer(WriteUnitLen);
                            }
                            else
                            {
                                int remainSize = buffer.Length - writeTotalSize;
                                stream.Write(buffer, writeTotalSize, remainSize);
                                writeTotalSize = buffer.Length;
                                Speed += remainSize;
                                DoBlockTransfer(remainSize);
                            }
                        }

                        // The response is requested only after the whole body has been written.
                        WebHeaderCollection headerNames = request.GetResponse().Headers;
                        // operTag N means the server refused; the URL-decoded operDesc becomes the
                        // error text and the block aborts.
                        if (headerNames["operTag"] == "N")
                        {
                            string operDesc = headerNames["operDesc"];
                            if (!string.IsNullOrEmpty(operDesc)) operDesc = System.Web.HttpUtility.UrlDecode(operDesc);
                            DoFileTransferException(CommonFunctions.CreateServerException(operDesc), true);
                            return 0;
                        }

                        // Expected chunk hash: rangeMD5 from newer servers, MD5 from older ones.
                        string srcFileMD5 = "";
                        if (commonFunctions.IsNewVersion())
                        {
                            srcFileMD5 = headerNames["rangeMD5"];
                        }
                        else
                        {
                            srcFileMD5 = headerNames["MD5"];
                        }

                        LogHelper.WriteLog(string.Format("ReviceBufferMD5:{0}, BufferMD5:{1}", srcFileMD5, bufferMD5));
                        // A missing hash header is treated as fatal and requests an abort.
                        if (string.IsNullOrEmpty(srcFileMD5))
                        {
                            LogHelper.WriteLog(string.Format("ReviceBufferMD5 is null!"));
                            DoFileTransferException(CommonFunctions.CreateServerException("没有从服务器获取文件MD5值！"), true);
                            return 0;
                        }

                        // Case-insensitive, since MD5Helper produces uppercase hex.
                        if (bufferMD5.Equals(srcFileMD5, StringComparison.InvariantCultureIgnoreCase))
                        {
                            return buffer.Length;
                        }
                        else
                        {
                            
                            // A mismatch requests an abort; if the handler overrides it, returning
                            // 0 makes EndUpload resend the chunk.
                            DoFileTransferException(CommonFunctions.CreateServerException("从服务器获取文件MD5值不一致！"), true);
                            return 0;
                        }
                    }
                    finally
                    {
                       
                        // Closed before the outer finally aborts the request.
                        stream.Close();
                    }
                }
                finally
                {
                    request.Abort();
                }
            }
            catch (WebException ex)
            {
                // WebException and other exceptions are handled the same way. They are logged and
                // reported without an abort, and 0 is returned, so the chunk is tried again unless
                // the handler stops the block.
                LogHelper.WriteLog("异常", ex);
                DoFileTransferException(ex);
                return 0;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                DoFileTransferException(ex);
                return 0;
            }

        }


        /// <summary>
        /// Sends one chunk inside a multipart/form-data body with a single part named file, and
        /// returns its length when the server's hash matches, otherwise 0.
        /// </summary>
        protected int UploadBlockFormData()
        {
            try
            {
                string url = HttpUrl;
                LogHelper.WriteLog("上传块：" + url);
                //创建一个请求文件的HTTP请求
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

                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(url);
                try
                {
                    request.Method = "POST"; //指定请求方式
                    request.Proxy = Proxy.WebProxy;
                    request.AllowAutoRedirect = false;
                    request.ServicePoint.Expect100Continue = false;
                    // A timestamp to the millisecond serves as the multipart boundary and is
                    // reused for both boundary lines below.
                    string BoundaryKey = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss:fff", DateTimeFormatInfo.InvariantInfo);
                    request.ContentType = "multipart/form-data; boundary=" + BoundaryKey;
                    request.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; .NET CLR 1.0.3705;)";
                    byte[] buffer = null;

                    CommonFunctions.SetTokenHeader(request, url);
                    if (commonFunctions.IsNewVersion())
                    {
                       
                        request.Headers.Add("fileSize", FileSize.ToString());
                        request.Headers.Add("fileMD5", FileMD5);
                    }
                    else
                    {
                        request.Headers.Add("FileSize", FileSize.ToString());
                        request.Headers.Add("FileMD5", FileMD5);
                    }

                    // Only the file name, without its directory, goes into the part header.
                    string fileName = Path.GetFileName(CurrentBlock.SaveFileName);
                    StringBuilder BlobTitleBuilder = new StringBuilder(string.Format(
                        "Content-Disposition:form-data;name=\"file\";filename=\"{0}\"\r\nContent-Type:application/octet-stream\r\n\r\n",
                        fileName));

                    byte[] BlobTitle = Encoding.UTF8.GetBytes(BlobTitleBuilder.ToString());



                    // Opening boundary, written before the part header.
                    byte[] splitBoundaryBytes = Encoding.UTF8.GetBytes("\r\n--" + BoundaryKey + "\r\n");//这个是分隔符号；
                    // Closing boundary with the trailing double dash, written after the chunk
                    // bytes.
                    byte[] splitEndBoundaryBytes = Encoding.UTF8.GetBytes("\r\n--" + BoundaryKey + "--\r\n");//上传完成后的一个post的结束符



                    // Same chunk sizing as UploadBlock: ReadLen or the rest of the block.
                    if ((CurrentBlock.TranOffset + ReadLen) > CurrentBlock.BlockEnd)
                    {
                        buffer = new byte[CurrentBlock.BlockEnd - CurrentBlock.TranOffset];
                    }
                    else
                    {
                        buffer = new byte[ReadLen];
                    }



                    // Same read retry as UploadBlock, and it uses the same failure counter.
                    while (true)
                    {
                        try
                        {
                            using (FileStream fileStream = new FileStream(CurrentBlock.SaveFileName, FileMode.Open, FileAccess.Read))
                            {
                                fileStream.Seek(CurrentBlock.TranOffset, SeekOrigin.Begin);
                                fileStream.Read(buffer, 0, buffer.Length);
                                fileStream.Flush();
                                fileStream.Close();
                                fileStream.Dispose();
                            }
                            break;
                        }
                        catch (Exception ex)
                        {
                            _writtenLogsTime++;
                            if (_writtenLogsTime < WrittenLogsTime)
                            {
                                LogHelper.WriteLog("异常", ex);
                                continue;
                            }
                            DoFileTransferException(ex);
                            return 0;

                        }
                    }

                    object[] objs = new object[] { "bytes", CurrentBlock.TranOffset.ToString(), (CurrentBlock.TranOffset + buffer.Length).ToString() };

                    // The length must match every byte written: opening boundary, part header,
                    // chunk and closing boundary. E.g. a 1,000-byte chunk adds 1,000 to the three
                    // framing lengths.
                    request.ContentLength = (splitBoundaryBytes.Length + BlobTitle.Length + splitEndBoundaryBytes.Length) + buffer.Length;
                    string bufferMD5 = MD5Helper.CretaeMD5(buffer, 0, buffer.Length);
                    if (commonFunctions.IsNewVersion())
                    {
                        request.Headers.Add("bytesRange", string.Format(@"bytes={0}-{1}", objs[1], objs[2]));
                        request.Headers.Add("rangeSize", buffer.Length.ToString());
                    }
                    else
                    {
                        request.Headers.Add("Range1", string.Format(@"bytes={0}-{1}", objs[1], objs[2]));
                        request.GetType().GetMethod("AddRange", System.Reflection.BindingFlags.IgnoreCase | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(request, objs);
                        
                    }

                    // Asks for the connection to stay open after the response.
                    request.KeepAlive = true;
                    Stream stream = request.GetRequestStream();//获取Request的写入Stream对象
                    try
                    {
                        //写入分割线
                        stream.Write(splitBoundaryBytes, 0, splitBoundaryBytes.Length);
                        // The part header follows the opening boundary directly; its trailing
                        // blank line separates it from the file data.
                        stream.Write(BlobTitle, 0, BlobTitle.Length);

                        //写入文件信息
                        int writeTotalSize = 0;
                        // Writes the chunk in WriteUnitLen units with a shorter final write,
                        // reporting each through Speed and BlockTransfer.
                        while (writeTotalSize < buffer.Length)
                        {
                            if (!(writeTotalSize + WriteUnitLen > buffer.Length))
                            {
                                stream.Write(buffer, writeTotalSize, WriteUnitLen);
                                writeTotalSize += WriteUnitLen;
                                Speed += WriteUnitLen;
                                DoBlockTransfer(WriteUnitLen);
                            }
                            else
                            {
                                int remainSize = buffer.Length - writeTotalSize;
                                stream.Write(buffer, writeTotalSize, remainSize);
                                writeTotalSize = buffer.Length;
                                Speed += remainSize;
                                DoBlockTransfer(remainSize);
                            }
                        }




                        //写入一个结束符；

                        stream.Write(splitEndBoundaryBytes, 0, splitEndBoundaryBytes.Length);


                        // Response checks match UploadBlock: a refusal tag, a missing hash or a
                        // mismatched hash each request an abort.
                        WebHeaderCollection headerNames = request.GetResponse().Headers;
                        if (headerNames["operTag"] == "N")
                        {
                            string operDesc = headerNames["operDesc"];
                            if (!string.IsNullOrEmpty(operDesc)) operDesc = System.Web.HttpUtility.UrlDecode(operDesc);
                            DoFileTransferException(CommonFunctions.CreateServerException(operDesc), true);
                            return 0;
                        }

                        string srcFileMD5 = "";
                        if (commonFunctions.IsNewVersion())
                        {
                            srcFileMD5 = headerNames["rangeMD5"];
                            
                        }
                        else
                        {
                            srcFileMD5 = headerNames["MD5"];
                        }

                        LogHelper.WriteLog(string.Format("ReviceBufferMD5:{0}, BufferMD5:{1}", srcFileMD5, bufferMD5));
                        if (string.IsNullOrEmpty(srcFileMD5))
                        {
                            LogHelper.WriteLog(string.Format("ReviceBufferMD5 is null!"));
                            DoFileTransferException(CommonFunctions.CreateServerException("没有从服务器获取文件MD5值！"), true);
                            return 0;
                        }


                        if (bufferMD5.Equals(srcFileMD5, StringComparison.InvariantCultureIgnoreCase))
                        {
                            return buffer.Length;
                        }
                        else
                        {
                            DoFileTransferException(CommonFunctions.CreateServerException("从服务器获取文件MD5值不一致！"), true);
                            return 0;
                        }
                    }
                    catch (System.Exception ex)
                    {
                        // Errors while writing the body or reading the response are reported
                        // without an abort and return 0; the finally still closes the stream.
                        LogHelper.WriteLog("异常", ex);
                        DoFileTransferException(ex);
                        return 0;
                    }
                    finally
                    {
                        stream.Close();
                    }

                }
                catch (System.Exception ex)
                {
                    // Errors while preparing the request or reading the file are handled the same
                    // way before the request is aborted.
                    LogHelper.WriteLog("异常", ex);
                    DoFileTransferException(ex);
                    return 0;
                }
                finally
                {
                    request.Abort();
                }
            }
            catch (WebException ex)
            {
                // Only exceptions outside the inner try reach here, such as those raised while
                // configuring ServicePointManager, creating the request or aborting it.
                LogHelper.WriteLog("异常", ex);
                DoFileTransferException(ex);
                return 0;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                DoFileTransferException(ex);
                return 0;
            }
        }



        /// <summary>
        /// Clears IsRuning; a chunk already in flight finishes its request, but EndUpload will not
        /// chain another.
        /// </summary>
        internal void Stop()
        {
            IsRuning = false;
        }

        /// <summary>
        /// Passes the number of bytes just written to any BlockTransfer subscriber.
        /// </summary>
        protected void DoBlockTransfer(int size)
        {
            if (this.BlockTransfer != null)
            {
                this.BlockTransfer(size);
            }
        }
    }
}
