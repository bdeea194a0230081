/*
 * Holds what a partial transfer needs to resume: URL, save path, MD5, total length and the open
 * blocks. Save writes it with DataContractSerializer into a folder under the application directory
 * chosen by transfer kind, with the MD5 as file name. LoadFromFile reads such a file back and
 * returns the type's default on any failure. DownloadTask compares these fields with a fresh
 * server response before reusing the blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Runtime.Serialization;
namespace Comm.Library.FileTransfer
{
    [Serializable]
    class FileTransferHistory
    {
        /// <summary>
        /// 下载url
        /// </summary>
        private string _url;
        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }
        /// <summary>
        /// 重命名保存的文件名
        /// </summary>
        private string _fileName;
        /// <summary>
        /// 保存文件名
        /// </summary>
        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        /// <summary>
        /// 文件MD5值
        /// </summary>
        private string _md5;

        /// <summary>
        /// 文件MD5值
        /// </summary>
        public string Md5
        {
            get { return _md5; }
            set { _md5 = value; }
        }

        /// <summary>
        /// 文件长度
        /// </summary>
        private long _fileLength = 0;

        /// <summary>
        /// 文件长度
        /// </summary>
        public long FileLength
        {
            get { return _fileLength; }
            set { _fileLength = value; }
        }
        private List<FileBlock> fileBlockList;

        /// <summary>
        /// Only blocks whose workers were running when saved. DownloadTask rebuilds one worker for
        /// each entry.
        /// </summary>
        internal List<FileBlock> FileBlockList
        {
            get { return fileBlockList; }
            set { fileBlockList = value; }
        }

        /// <summary>
        /// 保存记录
        /// </summary>
        public void Save(FileTransferKind fileTransferType)
        {
            // DataContractSerializer handles this [Serializable] class by its fields, private ones
            // included, so renaming a field changes the stored format.
            DataContractSerializer serializer = new DataContractSerializer(typeof(FileTransferHistory));
            string dir;
            // Downloads go to history\download, and every other kind goes to the second folder.
            if (fileTransferType == FileTransferKind.ftkDownload)
            {
                dir = AppDomain.CurrentDomain.BaseDirectory + "\\history\\download\\";
            }
            else
            {
                dir = AppDomain.CurrentDomain.BaseDirectory + "\\history\\uploadload\\";
            }
            // The folder is created even when nothing ends up being written.
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            // Without an MD5 there is no file name, so nothing is saved.
            if (string.IsNullOrEmpty(Md5))
            {
            }
            else
            {
                try
                {
                    //保存
                    string fullDir = Path.GetFullPath(dir);
                    // Uses the same containment check as DownloadTask.GetHistoryFile. A path that
                    // leaves the folder or names the folder itself is skipped without a message.
                    string historyFile = Path.GetFullPath(dir + "\\" + Md5);
                    if (historyFile.StartsWith(fullDir, StringComparison.OrdinalIgnoreCase) && historyFile.Length > fullDir.Length)
                    {
                        // File.Create replaces any earlier record for the same MD5.
                        using (FileStream txtFile = File.Create(historyFile))
                        {
                            serializer.WriteObject(txtFile, this);
                            txtFile.Dispose();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Write errors are only logged, and the transfer goes on without a saved
                    // record.
                    LogHelper.WriteLog("异常", ex);
                }
            }
        }

        /// <summary>
        /// A missing file, unreadable data or a wrong type is logged and returns default(T). For a
        /// class that is null, which DownloadTask treats as no history.
        /// </summary>
        public static T LoadFromFile<T>(string FileName)
        {
            try
            {
                using (FileStream txtFile = new FileStream(FileName, FileMode.Open, FileAccess.Read))
                {
                    DataContractSerializer serializer = new DataContractSerializer(typeof(T));

                    T obj = (T)serializer.ReadObject(txtFile);

                    txtFile.Close();
                    txtFile.Dispose();
                    return obj;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return default(T);
            }
        }
    }
}
