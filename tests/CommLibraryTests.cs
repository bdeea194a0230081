using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Comm.Library.Security;
using Comm.Library.XML;
using Comm.Library.Zip;
using Xunit;

namespace Enterprise.Tests
{
    public class CommLibraryTests
    {
        public class Setting
        {
            public string WorkPath { get; set; }
            public CData Notice { get; set; }
            public List<string> Paths { get; set; }
        }

        [Fact]
        public void LogLineLandsInLogFile()
        {
            Comm.Library.LogHelper.InitLog();
            string marker = "marker-" + Guid.NewGuid();
            Comm.Library.LogHelper.WriteLog("plain " + marker);
            Comm.Library.Log.LogHelper.WriteLog("user=" + marker + "&accessToken=abc");
            Comm.Library.Log.LogHelper.WriteLog("error " + marker, new InvalidOperationException("boom"));
            Comm.Library.LogHelper.loginfo.Logger.Repository.Shutdown();
            string info = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log", "info.log"));
            string error = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log", "error.log"));
            Assert.Contains("plain " + marker, info);
            Assert.Contains("user=" + marker, info);
            Assert.DoesNotContain(marker + "&accessToken", info);
            Assert.Contains("boom", error);
        }

        [Fact]
        public void ObjectGoesToXmlFileAndBack()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            Setting setting = new Setting { WorkPath = @"C:\Work", Notice = "a <b> & c", Paths = new List<string> { "x", "y" } };
            Assert.True(XmlSerializerHelper.SerializerToFile(setting, "Setting", file));
            Setting back = XmlSerializerHelper.DeserializerFromFile<Setting>(file, "Setting");
            Assert.Equal(@"C:\Work", back.WorkPath);
            Assert.Equal("a <b> & c", (string)back.Notice);
            Assert.Equal(new[] { "x", "y" }, back.Paths);
            Assert.Contains("CDATA", File.ReadAllText(file));

            string xml = XmlSerializerHelper.Serializer(setting, "Setting");
            Assert.Equal(@"C:\Work", XmlSerializerHelper.Deserializer<Setting>(xml, "Setting").WorkPath);
            File.Delete(file);
        }

        [Fact]
        public void DesEncryptThenDecryptGivesTextBack()
        {
            string secret = DESCryptography.Encrypt("投标文件 password", "key-1");
            Assert.NotEqual("投标文件 password", secret);
            Assert.Equal("投标文件 password", DESCryptography.Decrypt(secret, "key-1"));
            Assert.NotEqual("投标文件 password", DESCryptography.Decrypt(secret, "other-key"));
            Assert.Equal("", DESCryptography.Decrypt("not base64!", "key-1"));
        }

        [Fact]
        public void FolderZippedComesBackWithUnZip()
        {
            string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            string source = Path.Combine(root, "files");
            Directory.CreateDirectory(Path.Combine(source, "sub"));
            File.WriteAllText(Path.Combine(source, "a.txt"), "alpha");
            File.WriteAllBytes(Path.Combine(source, "sub", "b.bin"), new byte[] { 1, 2, 3 });
            string single = Path.Combine(root, "single.txt");
            File.WriteAllText(single, "one");

            string dirZip = Path.Combine(root, "dir.zip");
            Assert.True(ZipFile.ZipFileDirectory(source, dirZip));
            string listZip = Path.Combine(root, "list.zip");
            int progressCalls = 0;
            ZipFile zip = new ZipFile();
            zip.GetZipFileProgressEvent += (current, total) => progressCalls++;
            Assert.True(zip.ZipFiles(new List<string> { source, single }, listZip));
            Assert.Equal(3, progressCalls);
            Assert.False(zip.ZipFiles(new[] { Path.Combine(root, "missing.txt") }, Path.Combine(root, "bad.zip")));

            string outDir = Path.Combine(root, "out1");
            new UnZipFile().UnZip(new[] { dirZip, outDir });
            Assert.Equal("alpha", File.ReadAllText(Path.Combine(outDir, "a.txt")));
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(outDir, "sub", "b.bin")));

            string outDir2 = Path.Combine(root, "out2");
            new UnZipFile().UnZip(listZip, outDir2);
            Assert.Equal("alpha", File.ReadAllText(Path.Combine(outDir2, "files", "a.txt")));
            Assert.Equal("one", File.ReadAllText(Path.Combine(outDir2, "single.txt")));
            Directory.Delete(root, true);
        }
    }
}
