using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.IO;
using Comm.Library.Log;

namespace Comm.Library.FileTransferV3
{
    [Serializable]
    public class FileTransferHistory
    {
        public string Url { get; set; }
        public string FileName { get; set; }
        public string Md5 { get; set; }
        public long FileLength { get; set; }
        internal List<FileBlock> FileBlockList { get; set; }
        public void Save(FileTransferKind fileTransferType)
        {
            DataContractSerializer serializer = new DataContractSerializer(typeof(FileTransferHistory));
            string dir;
            if (fileTransferType == FileTransferKind.ftkDownload) dir = AppDomain.CurrentDomain.BaseDirectory + "\\history\\download\\";
            else dir = AppDomain.CurrentDomain.BaseDirectory + "\\history\\uploadload\\";
            // The directory is created even when no MD5 is set, in which case nothing is written.
            if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
            if (string.IsNullOrEmpty(Md5)) return;
            try
            {
                string fullDir = Path.GetFullPath(dir);
                string fileName = Path.GetFullPath(dir + "\\" + Md5);
                // The resolved path must lie inside the history directory and not be the directory
                // itself, otherwise nothing is written; File.Create replaces an earlier record
                // with the same MD5.
                if (!fileName.StartsWith(fullDir, StringComparison.OrdinalIgnoreCase) || fileName.Length <= fullDir.Length) return;
                using (FileStream fs = File.Create(fileName))
                {
                    serializer.WriteObject(fs, this);
                    fs.Dispose();
                }
            }
            catch (Exception em)
            {
                LogHelper.WriteLog("异常", em);
            }
        }

        public static T LoadFromFile<T>(string FileName)
        {
            try
            {
                using (FileStream fs = new FileStream(FileName, FileMode.Open, FileAccess.Read))
                {
                    DataContractSerializer serializer = new DataContractSerializer(typeof(T));
                    T s = (T)serializer.ReadObject(fs);
                    fs.Close();
                    fs.Dispose();
                    return s;
                }
            }
            catch (Exception em)
            {
                LogHelper.WriteLog("异常",em);
                // A missing or unreadable file is logged and yields default(T), which is null for
                // FileTransferHistory and is treated by DownFile as no history.
                return default(T);
            }

        }
    }
}
