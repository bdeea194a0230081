using System;
using System.Collections.Generic;

namespace Comm.Library.FileTransferV3
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.Serialization.Formatters.Binary;
    using Comm.Library.Log;



    [Serializable]
    public class FileTransferHistory
    {
        public string Url { get; set; }

        public string FileName { get; set; }

        public string Md5 { get; set; }

        public long FileLength { get; set; }

        /// <summary>
        /// The block list is serialized along with the other properties, so Save and LoadFromFile
        /// carry it too.
        /// </summary>
        internal List<FileBlock> FileBlockList { get; set; }

        /// <summary>
        /// The target folder is created even when Md5 is empty and nothing is then written. An
        /// existing file for the same MD5 is replaced, and any write or serialization error is
        /// logged and swallowed, so the caller is not told whether saving worked.
        /// </summary>
        public void Save(FileTransferKind fileTransferType)
        {
            BinaryFormatter bFormatter = new BinaryFormatter();

            string folderName;
            if (fileTransferType == FileTransferKind.ftkDownload)
            {
                folderName = System.AppDomain.CurrentDomain.BaseDirectory + @"\history\download\";
            }
            else
            {
                folderName = System.AppDomain.CurrentDomain.BaseDirectory + @"\history\uploadload\";
            }

            if (!Directory.Exists(folderName))
            {
                Directory.CreateDirectory(folderName);
            }

            // 如果Md5的值是空就不保存
            if (String.IsNullOrEmpty(this.Md5))
                return;

            try
            {
                using (FileStream fStream = File.Create(folderName + @"\" + this.Md5))
                {
                    bFormatter.Serialize(fStream, this);
                    fStream.Dispose();
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("异常", e);
            }

        }

     
        /// <summary>
        /// Returns default(T), which is null for reference types, when the file cannot be opened,
        /// cannot be deserialized, or holds an object of another type, because the cast is inside
        /// the try; the error is only logged.
        /// </summary>
        public static T LoadFromFile<T>(string FileName)
        {
            try
            {
                using (FileStream fStream = new FileStream(FileName, FileMode.Open, FileAccess.Read))
                {
                    BinaryFormatter bFormatter = new BinaryFormatter();
                    T obj = (T)bFormatter.Deserialize(fStream);
                    fStream.Close();
                    fStream.Dispose();
                    return obj;
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("异常", e);
                return default(T);
            }
        }


    }
}
