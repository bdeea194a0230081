using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Comm.Library.FileTransferV3;
using Comm.Net.Base;
using Comm.Net.HttpWebRequestV2;
using Newtonsoft.Json.Linq;
using WELRITEC.JsonHelper;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The platform envelope, service calls and block file transfer, against the stand-in
    /// PlatformServer started on a free port of 127.0.0.1 with its own data folder.
    /// </summary>
    public class PlatformTests : IDisposable
    {
        private readonly string _data = Path.Combine(Path.GetTempPath(), "platform-" + Guid.NewGuid().ToString("N"));
        private readonly PlatformServer.Server _server;

        public PlatformTests()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _server = new PlatformServer.Server(port, _data);
            _server.Start();
        }

        public void Dispose()
        {
            _server.Stop();
            Directory.Delete(_data, true);
        }

        [Fact]
        public void OkEnvelopeGivesDataAndKeys()
        {
            JsonResultPack pack = JsonResultPack.GetInstance("{\"header\":{\"ret\":\"0\",\"msg\":\"成功\",\"size\":\"2\"},\"data\":{\"records\":[{\"id\":1}],\"total\":2,\"name\":\"包一\"}}");
            Assert.True(pack.RetIsOk());
            Assert.Equal("成功", pack.Msg);
            Assert.Equal("2", pack.Size);
            Assert.Equal("[{\"id\":1}]", pack.GetDataKeyValue("records"));
            Assert.Equal("2", pack.GetDataKeyValue("total"));
            Assert.Equal("包一", pack.GetDataKeyValue("name"));
            Assert.Null(pack.GetDataKeyValue("packInfo"));
            Assert.Equal(3, JsonResolveTool.Deserialize<Dictionary<string, object>>(pack.Data).Count);
        }

        [Fact]
        public void ErrorEnvelopeIsNotOk()
        {
            JsonResultPack pack = JsonResultPack.GetInstance("{\"header\":{\"ret\":\"1000\",\"msg\":\"登录已失效\"},\"data\":null}");
            Assert.False(pack.RetIsOk());
            Assert.Equal("1000", pack.Ret);
            Assert.Equal("登录已失效", pack.Msg);
            Assert.Null(pack.Data);
            Assert.Null(pack.GetDataKeyValue("records"));

            JsonResultPack sign = JsonResultPack.GetSignInstance("{\"code\":\"400\",\"msg\":\"请求被拒绝\",\"data\":[1]}");
            Assert.False(sign.RetIsSucess());
            Assert.Equal("400", sign.Code);
            Assert.Equal("请求被拒绝", sign.Msg);
            Assert.Null(sign.GetDataKeyValue("records"));
            Assert.True(JsonResultPack.GetSignInstance("{\"code\":200,\"data\":{\"TId\":\"7\"}}").RetIsSucess());
            Assert.False(JsonResultPackForZZHL.GetInstance("{\"success\":false,\"msg\":\"二维码已过期\"}").SuccessIsTrue());
        }

        [Fact]
        public void BrokenStringIsNotOkAndDoesNotThrow()
        {
            foreach (string broken in new[] { "<html>502 Bad Gateway</html>", "{\"header\":", "", null })
            {
                JsonResultPack pack = JsonResultPack.GetInstance(broken);
                Assert.False(pack.RetIsOk());
                Assert.Equal("", pack.Ret);
                Assert.Equal("", pack.Msg);
                Assert.Null(pack.Data);
                Assert.Null(pack.GetDataKeyValue("records"));
            }
        }

        [Fact]
        public void JsonToolKeepsTheRulesCallersUse()
        {
            Assert.Null(JsonResolveTool.Deserialize<List<string>>(null));
            Assert.Null(JsonResolveTool.Deserialize<List<string>>(""));
            Assert.ThrowsAny<Exception>(() => JsonResolveTool.Deserialize<List<string>>("[\"a\""));
            Assert.Null(JsonResolveTool.ToDictionary("[1,2]"));
            Assert.Equal("2020-01-02", JsonResolveTool.GetStringByKey("{\"bidGuaranteeToDate\":\"2020-01-02\"}", "bidGuaranteeToDate"));

            string file = Path.Combine(_data, "startArgs.xml");
            var args = new Dictionary<string, object> { { "userInfo", new { userName = "u1" } }, { "packList", new[] { new { packId = "p1" } } } };
            Assert.True(JsonResolveTool.SerializeToFile(args, file, true));
            Assert.False(JsonResolveTool.SerializeToFile(new { other = 1 }, file, false));
            var read = JsonResolveTool.DeserializeFromFile<Dictionary<string, object>>(file);
            Assert.Equal("u1", JsonResolveTool.Deserialize<Dictionary<string, string>>(read["userInfo"].ToString())["userName"]);
            Assert.Equal("p1", JsonResolveTool.Deserialize<List<Dictionary<string, string>>>(read["packList"].ToString())[0]["packId"]);
        }

        [Fact]
        public void ServerTimeComesBackParsed()
        {
            string url = URIUtils.CombineUrlAndMethodPath(_server.BaseUrl + "base/", "/getTime");
            Assert.Equal(_server.BaseUrl + "base/getTime", url);
            string result, msg;
            Assert.True(HttpWebRequestV2.RequestString(url, "accessToken=t1", "POST", out result, out msg), msg);
            Assert.True(JsonResultPack.GetInstance(result).RetIsOk());
            var data = JsonResolveTool.Deserialize<Dictionary<string, string>>(JsonResultPack.GetInstance(result).Data);
            DateTime time;
            Assert.True(DateTime.TryParse(data["time"], out time));
            Assert.True(Math.Abs((DateTime.Now - time).TotalMinutes) < 1);

            Assert.False(HttpWebRequestV2.RequestString(_server.BaseUrl + "base/noSuchMethod", "", out result, out msg));
            Assert.Contains("NotFound", msg);
        }

        [Fact]
        public void LogInAnswersTheStoredUserWithAToken()
        {
            File.WriteAllText(Path.Combine(_data, "users.json"),
                "[{\"userName\":\"bidder1\",\"password\":\"a+b/c=\",\"org\":{\"orgName\":\"测试公司\"}}]");
            string url = URIUtils.CombineUrlAndMethodPath(_server.BaseUrl + "user", "login");
            string result, msg;

            Assert.True(HttpWebRequestV2.RequestString(url, "userName=bidder1&password=a+b/c", out result, out msg), msg);
            Assert.False(JsonResultPack.GetInstance(result).RetIsOk());

            Assert.True(HttpWebRequestV2.RequestString(url, "mi=bidder1&userName=bidder1&password=a+b/c=&loginType=00", out result, out msg), msg);
            JsonResultPack pack = JsonResultPack.GetInstance(result);
            Assert.True(pack.RetIsOk(), pack.Msg);
            Assert.Equal("测试公司", JsonResolveTool.GetStringByKey(pack.GetDataKeyValue("org"), "orgName"));
            Assert.Null(pack.GetDataKeyValue("password"));
            string token = pack.GetDataKeyValue("accessToken");
            Assert.False(string.IsNullOrEmpty(token));

            string tokenUrl = URIUtils.CombineUrlAndMethodPath(_server.BaseUrl + "user", "setTokenValid");
            Assert.True(HttpWebRequestV2.RequestString(tokenUrl, "userName=bidder1&accessToken=" + token, out result, out msg));
            Assert.True(JsonResultPack.GetInstance(result).RetIsOk());
            Assert.True(HttpWebRequestV2.RequestString(tokenUrl, "userName=bidder1&accessToken=other", out result, out msg));
            Assert.Equal("1000", JsonResultPack.GetInstance(result).Ret);
        }

        [Fact]
        public void FileUploadsInBlocksAndDownloadsBackWhole()
        {
            string source = WriteRandomFile("source.bin", 5 * 1024 * 1024 + 123);
            IUploadFile upload = FileTransferFactory.GetFileUploadIntf(source, _server.BaseUrl + "file/upload?&accessToken=t1&fileExt=.bin", 1, 3, "");
            object fileId = Transfer(upload.UploadFile, handler => upload.FileTranOver += handler, handler => upload.FileTransferException += handler);

            string target = Path.Combine(_data, "target.bin");
            IDownloadFile download = FileTransferFactory.GetDownloadFileIntf(target, _server.BaseUrl + "file/download?fileId=" + fileId + "&accessToken=t1", 1, 3);
            Transfer(download.DownFile, handler => download.FileTranOver += handler, handler => download.FileTransferException += handler);

            Assert.Equal(File.ReadAllBytes(source), File.ReadAllBytes(target));
            Assert.False(File.Exists(target + ".temp"));
        }

        [Fact]
        public void DownloadResumesAfterABreak()
        {
            string stored = WriteRandomFile("stored.bin", 12 * 1024 * 1024);
            string md5 = string.Concat(System.Security.Cryptography.MD5.Create().ComputeHash(File.ReadAllBytes(stored)).Select(b => b.ToString("X2")));
            Directory.CreateDirectory(Path.Combine(_data, "files"));
            File.Copy(stored, Path.Combine(_data, "files", "f1"));
            File.WriteAllText(Path.Combine(_data, "files.json"), "[{\"fileId\":\"f1\",\"fileMD5\":\"" + md5 + "\"}]");

            string target = Path.Combine(_data, "resumed.bin");
            IDownloadFile download = FileTransferFactory.GetDownloadFileIntf(target, _server.BaseUrl + "file/download?fileId=f1&accessToken=t1", 1, 3);
            ManualResetEvent broken = new ManualResetEvent(false);
            int chunks = 0;
            ((DownloadTask)download).TranProgress += (sender, progress) =>
            {
                if (Interlocked.Increment(ref chunks) == 1)
                {
                    download.Stop();
                    broken.Set();
                }
            };
            download.DownFile();
            Assert.True(broken.WaitOne(60000));
            Thread.Sleep(500);
            Assert.True(File.Exists(target + ".temp"));
            Assert.NotEmpty(Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*" + md5, SearchOption.AllDirectories));

            Transfer(download.DownFile, handler => download.FileTranOver += handler, handler => download.FileTransferException += handler);
            Assert.Equal(File.ReadAllBytes(stored), File.ReadAllBytes(target));
        }

        [Fact]
        public void UploadOfAMissingFileReportsAnError()
        {
            IUploadFile upload = FileTransferFactory.GetFileUploadIntf(Path.Combine(_data, "missing.bin"), _server.BaseUrl + "file/upload?&accessToken=t1&fileExt=.bin", 1, 3, "");
            Exception error = null;
            upload.FileTransferException += (object sender, Exception exception, ref bool abort) => error = exception;
            upload.UploadFile();
            Assert.IsType<FileNotFoundException>(error);
        }

        private string WriteRandomFile(string name, int size)
        {
            byte[] bytes = new byte[size];
            new Random(size).NextBytes(bytes);
            string path = Path.Combine(_data, name);
            File.WriteAllBytes(path, bytes);
            return path;
        }

        /// <summary>
        /// Starts a transfer and waits for FileTranOver; a transfer exception fails the test.
        /// </summary>
        private static object Transfer(Action start, Action<FileTranOver> onOver, Action<FileTransferException> onError)
        {
            ManualResetEvent done = new ManualResetEvent(false);
            object result = null;
            Exception error = null;
            onOver((object sender, string fileName, string url, ref object responseData) => { result = responseData; done.Set(); });
            onError((object sender, Exception exception, ref bool abort) => { error = exception; done.Set(); });
            start();
            Assert.True(done.WaitOne(60000), "transfer did not end");
            Assert.Null(error);
            return result;
        }
    }
}
