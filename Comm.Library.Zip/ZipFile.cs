using System;
using System.Collections.Generic;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace Comm.Library.Zip
{
    /// <summary>
    /// 压缩文件
    /// </summary>
    public class ZipFile
    {
        /// <summary>
        /// 压缩进度
        /// </summary>
        public delegate void GetZipFileProgress(int CurrentZipFileLength, long length);

        public event GetZipFileProgress GetZipFileProgressEvent;

        /// <summary>
        /// 压缩文件和文件夹：文件放在压缩包根下，文件夹连同其名称一起压入
        /// </summary>
        public bool ZipFiles(IEnumerable<string> filePaths, string zipFileName)
        {
            List<KeyValuePair<string, string>> entries = new List<KeyValuePair<string, string>>();
            foreach (string path in filePaths)
            {
                if (Directory.Exists(path))
                {
                    string parent = Path.GetDirectoryName(path.TrimEnd('\\', '/'));
                    foreach (string file in Directory.GetFiles(path, "*", SearchOption.AllDirectories))
                    {
                        entries.Add(new KeyValuePair<string, string>(file, EntryName(parent, file)));
                    }
                }
                else if (File.Exists(path))
                {
                    entries.Add(new KeyValuePair<string, string>(path, Path.GetFileName(path)));
                }
                else
                {
                    LogHelper.WriteLog("压缩文件不存在：" + path);
                    return false;
                }
            }
            return Write(entries, zipFileName, GetZipFileProgressEvent);
        }

        /// <summary>
        /// 压缩文件夹下的全部内容（不含文件夹本身）
        /// </summary>
        public static bool ZipFileDirectory(string directory, string zipFileName)
        {
            if (!Directory.Exists(directory))
            {
                return false;
            }
            List<KeyValuePair<string, string>> entries = new List<KeyValuePair<string, string>>();
            foreach (string file in Directory.GetFiles(directory, "*", SearchOption.AllDirectories))
            {
                entries.Add(new KeyValuePair<string, string>(file, EntryName(directory, file)));
            }
            return Write(entries, zipFileName, null);
        }

        /// <summary>
        /// 用文件替换压缩包中的一项
        /// </summary>
        public void UpdateZipFile(string zipFileName, string sourceFile, string entryName)
        {
            using (ICSharpCode.SharpZipLib.Zip.ZipFile zip = new ICSharpCode.SharpZipLib.Zip.ZipFile(zipFileName))
            {
                zip.BeginUpdate();
                zip.Add(sourceFile, entryName);
                zip.CommitUpdate();
            }
        }

        private static string EntryName(string root, string file)
        {
            string relative = string.IsNullOrEmpty(root) ? Path.GetFileName(file) : file.Substring(root.TrimEnd('\\', '/').Length + 1);
            return ZipEntry.CleanName(relative.Replace('\\', '/'));
        }

        private static bool Write(List<KeyValuePair<string, string>> entries, string zipFileName, GetZipFileProgress progress)
        {
            try
            {
                string dir = Path.GetDirectoryName(Path.GetFullPath(zipFileName));
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                using (ZipOutputStream zipStream = new ZipOutputStream(File.Create(zipFileName)))
                {
                    zipStream.SetLevel(6);
                    byte[] buffer = new byte[4096];
                    int count = 0;
                    foreach (KeyValuePair<string, string> entry in entries)
                    {
                        FileInfo info = new FileInfo(entry.Key);
                        zipStream.PutNextEntry(new ZipEntry(entry.Value) { DateTime = info.LastWriteTime, Size = info.Length });
                        using (FileStream fs = File.OpenRead(entry.Key))
                        {
                            int read;
                            while ((read = fs.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                zipStream.Write(buffer, 0, read);
                            }
                        }
                        zipStream.CloseEntry();
                        count++;
                        if (progress != null)
                        {
                            progress(count, entries.Count);
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("压缩文件失败：" + zipFileName, ex);
                return false;
            }
        }
    }
}
