// Stand-in for the bidding platform's web server: block upload and download of files
// (the protocol of Comm.Library.FileTransferV3 and Comm.Library.FileTransfer).
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// Ranges come as "bytes=start-end" with end exclusive, in the bytesRange header (or Range1 /
    /// Range from the older client); MD5s are hex. Every answer carries operTag "Y", or "N" with
    /// operDesc (URL-encoded).
    /// upload: a block writes its body at start into files/&lt;fileMD5&gt;.part (so a break resumes
    /// where the client starts again) and answers rangeMD5. An empty request with range 0-0 asks to
    /// verify: when the part's MD5 is the fileMD5 header, it becomes files/&lt;fileId&gt; with a files
    /// record (the query parameters, fileId, fileMD5, fileSize); the answer gives responsefileMD5 and fileId.
    /// download?fileId=: range 0-0 answers responsefileMD5 and fileSize, a range answers those bytes
    /// with rangeMD5, no range answers the whole file.
    /// </summary>
    public static class FileHandlers
    {
        private static readonly object PartLock = new object();

        public static void Register(Server server)
        {
            server.Register(request => Upload(server.Store, request), "upload");
            server.Register(request => Upload(server.Store, request), "uploadBidFileUrl");
            server.Register(request => Download(server.Store, request), "download");
            server.Register(request => Upload(server.Store, request), "UploadFileServlet");
            // The general upload address (uploadFileUrl of the settings), as the project modules upload.
            server.Register(request => Upload(server.Store, request), "uploadFileUrl");
            // The signed opening-result confirmation (uploadBidOpenFileUrl of the settings, 093).
            server.Register(request => Upload(server.Store, request), "uploadBidOpenFileUrl");
            // The signed second-round price (secondBidPriceUploadUrl of the settings, 161).
            server.Register(request => Upload(server.Store, request), "toolsUploadFile");
            // The question and objection packages (uploadClarifyFileUrl of the settings, 196's UploadClarifyFiles).
            server.Register(request => Upload(server.Store, request), "uploadClarifyFileUrl");
            // The general file maker's file (181's GetUploadBiddingFileInf, the attachment address).
            server.Register(request => Upload(server.Store, request), "toolsUploadFileNew");
        }

        private static Reply Upload(DataStore store, Request request)
        {
            long start, end;
            bool hasRange = ReadRange(request, out start, out end);
            string fileMD5 = request.Headers["fileMD5"] ?? "";
            string part = Path.Combine(store.FilesFolder, SafeName(fileMD5) + ".part");
            Reply reply = new Reply();
            if (hasRange && start == 0 && end == 0 && request.Body.Length == 0)
            {
                string md5 = File.Exists(part) ? MD5Of(File.ReadAllBytes(part)) : "";
                string fileId = "";
                if (md5 != "" && md5.Equals(fileMD5, StringComparison.OrdinalIgnoreCase))
                {
                    fileId = Guid.NewGuid().ToString("N");
                    File.Move(part, Path.Combine(store.FilesFolder, fileId));
                    JObject record = new JObject();
                    foreach (var param in request.Params) record[param.Key] = param.Value;
                    record["fileId"] = fileId;
                    record["fileMD5"] = md5;
                    record["fileSize"] = new FileInfo(Path.Combine(store.FilesFolder, fileId)).Length.ToString();
                    store.Add("files", record);
                }
                reply.Headers["responsefileMD5"] = md5;
                reply.Headers["MD5"] = md5;
                reply.Headers["fileId"] = fileId;
                reply.Headers["operTag"] = "Y";
                return reply;
            }
            long fileSize;
            if (!hasRange || fileMD5 == "" || !long.TryParse(request.Headers["fileSize"], out fileSize) || start + request.Body.Length > fileSize)
            {
                return Refuse("上传请求不完整");
            }
            lock (PartLock)
            {
                using (FileStream stream = new FileStream(part, FileMode.OpenOrCreate, FileAccess.Write))
                {
                    if (stream.Length != fileSize) stream.SetLength(fileSize);
                    stream.Seek(start, SeekOrigin.Begin);
                    stream.Write(request.Body, 0, request.Body.Length);
                }
            }
            reply.Headers["rangeMD5"] = MD5Of(request.Body);
            reply.Headers["MD5"] = reply.Headers["rangeMD5"];
            reply.Headers["operTag"] = "Y";
            return reply;
        }

        private static Reply Download(DataStore store, Request request)
        {
            JObject record = store.Find("files", "fileId", request.Param("fileId"));
            string path = record == null ? null : Path.Combine(store.FilesFolder, SafeName(DataStore.Text(record, "fileId")));
            if (path == null || !File.Exists(path))
            {
                return Refuse("文件不存在");
            }
            Reply reply = new Reply { ContentType = "application/octet-stream" };
            reply.Headers["operTag"] = "Y";
            if (request.Headers["FileIsOver"] == "Y")
            {
                return reply;
            }
            long start, end;
            if (!ReadRange(request, out start, out end))
            {
                reply.Body = File.ReadAllBytes(path);
                return reply;
            }
            long size = new FileInfo(path).Length;
            if (start == 0 && end == 0)
            {
                string md5 = DataStore.Text(record, "fileMD5");
                reply.Headers["responsefileMD5"] = md5;
                reply.Headers["MD5"] = md5;
                reply.Headers["fileSize"] = size.ToString();
                reply.Headers["Content-Length1"] = size.ToString();
                // 016's downloader asks with the standard Range header and reads the size from
                // Content-Length, which HttpListener takes from the body: the file goes with the answer.
                if (request.Headers["bytesRange"] == null && request.Headers["Range1"] == null) reply.Body = File.ReadAllBytes(path);
                return reply;
            }
            end = Math.Min(end, size);
            byte[] bytes = new byte[Math.Max(0, end - start)];
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                stream.Seek(start, SeekOrigin.Begin);
                int read = 0;
                while (read < bytes.Length) read += stream.Read(bytes, read, bytes.Length - read);
            }
            reply.Body = bytes;
            reply.Headers["rangeMD5"] = MD5Of(bytes);
            reply.Headers["MD5"] = reply.Headers["rangeMD5"];
            return reply;
        }

        private static bool ReadRange(Request request, out long start, out long end)
        {
            start = end = 0;
            string range = request.Headers["bytesRange"] ?? request.Headers["Range1"] ?? request.Headers["Range"];
            if (string.IsNullOrEmpty(range) || !range.StartsWith("bytes=")) return false;
            string[] bounds = range.Substring("bytes=".Length).Split('-');
            return bounds.Length == 2 && long.TryParse(bounds[0], out start) && long.TryParse(bounds[1], out end) && start <= end;
        }

        private static Reply Refuse(string reason)
        {
            Reply reply = new Reply();
            reply.Headers["operTag"] = "N";
            // Not HttpUtility.UrlEncode: on Mono its encoder starts System.Web's configuration, which replaces the
            // process's own (the client's appSettings and log4net sections are then gone).
            reply.Headers["operDesc"] = Uri.EscapeDataString(reason);
            return reply;
        }

        private static string MD5Of(byte[] bytes)
        {
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder hex = new StringBuilder();
                foreach (byte b in md5.ComputeHash(bytes)) hex.Append(b.ToString("X2"));
                return hex.ToString();
            }
        }

        /// <summary>
        /// Keeps a client-given name inside the files folder.
        /// </summary>
        private static string SafeName(string name)
        {
            return Path.GetFileName(name ?? "");
        }
    }
}
