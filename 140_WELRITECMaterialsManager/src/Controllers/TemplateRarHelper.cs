/*
 * Finds WinRAR through the registry, unpacks archives into a folder, and packs a folder by running
 * WinRAR's console tool. ExistsWinRar and CompressRar both read the default value of the
 * WinRAR.exe App Paths key under HKEY_LOCAL_MACHINE. CompressRar runs rar.exe from that file's
 * directory and blocks until it exits. DeCompressRar does not use WinRAR at all: it reads the
 * archive with SharpZipLib's ZipInputStream, so the input must be in zip format, and it writes
 * each file entry below saveDir.
 */
using System;
using System.IO;
using System.Diagnostics;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Win32;
using WELRITEC.MaterialsManager.Models;
using System.Windows.Forms;

namespace WELRITEC.MaterialsManager.Controllers
{
    /// <summary>
    /// 范本压缩解压控制
    /// </summary>
    public class TemplateRarHelper
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public TemplateRarHelper()
        {

        }


        /// <summary>
        /// 获取系统是否安装了  copyWinRAR
        /// </summary>
        /// <returns></returns>
        public static string ExistsWinRar()
        {
            // The result is an empty string, not null, when the App Paths key is absent, so
            // callers test for empty.
            string rarPath = string.Empty;

            string path = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\WinRAR.exe";

            // 如果这个路径不存在说明没有安装WinRAR

            RegistryKey gjj = Registry.LocalMachine.OpenSubKey(path);

            if (gjj != null)
            {

                // GetValue("") reads the key's unnamed default value, which App Paths entries use
                // for the full path of the executable.
                rarPath = gjj.GetValue("").ToString();

            }
            if (gjj != null)
                gjj.Close();

            return rarPath;

        }
        /// <summary>
        /// 解压文件
        /// </summary>
        /// <param name="rarFileName">压缩文件；包括路径</param>
        /// <param name="saveDir">解压到文件夹</param>
        /// <returns></returns>
        public static void DeCompressRar(String rarFileName, String saveDir)
        {
            try
            {

                if (!Directory.Exists(saveDir))
                {
                    Directory.CreateDirectory(saveDir);
                }
                // Resolved once and given a trailing separator so the prefix test below cannot
                // match a sibling folder. Without the separator, "C:\out" would also be a prefix
                // of "C:\out2\a.txt".
                string baseDir = Path.GetFullPath(saveDir);
                if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    baseDir += Path.DirectorySeparatorChar;
                }

                using (ZipInputStream s = new ZipInputStream(File.Open(rarFileName, FileMode.Open)))
                {
                ZipEntry theEntry;
                while ((theEntry = s.GetNextEntry()) != null)
                {

                    // Directory entries are skipped; their folders are created on demand from the
                    // file paths below.
                    if (theEntry.IsFile)
                    {
                        // FileInfo resolves ".." segments in the entry name, so an entry such as
                        // "..\x.txt" lands outside saveDir and is skipped by the prefix check.
                        FileInfo fileInfo = new FileInfo(string.Format("{0}\\{1}", saveDir, theEntry.Name));
                        if (!fileInfo.FullName.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }
                        if (!fileInfo.Directory.Exists)
                            fileInfo.Directory.Create();
                        using (FileStream sw = fileInfo.Create())
                        {
                        // Data is copied in buffer-sized reads until Read returns 0, which marks
                        // the end of the current entry, not of the whole archive.
                        byte[] data = new byte[s.Length];
                        int size;
                        while ((size = s.Read(data, 0, data.Length)) > 0)
                        {
                            sw.Write(data, 0, size);
                        }
                        sw.Close();
                        }
                    }

                }
                // Closing the ZipInputStream will close the underlying stream
                s.Close();
                }
            }
            catch (Exception exp)
            {
                string errMsg = exp.Message;
                // A bare throw rethrows the original exception with its stack; folders and files
                // already written stay on disk.
                throw;
            }
        }


        /// <summary>
        /// 压缩范本文件
        /// </summary>
        /// <param name="soruceDir"></param>
        /// <param name="rarFileName"></param>
        /// <returns></returns>
        public static void CompressRar(String soruceDir, string rarFileName)
        {
            string path = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\WinRAR.exe";
            RegistryKey gjj = Registry.LocalMachine.OpenSubKey(path);
            string str = gjj.GetValue("").ToString();
            gjj.Close();
            String winRarPath = System.IO.Path.GetDirectoryName(str);
            // "a" adds to the archive and -r recurses into subfolders; both paths are quoted so
            // spaces survive, e.g. a "C:\t\x.rar" "C:\src" -r.
            String args = String.Format("a \"{0}\" \"{1}\" -r", rarFileName, soruceDir);

            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = Path.Combine(winRarPath, "rar.exe");
            startInfo.Arguments = args;
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;

            Process process = new Process();
            process.StartInfo = startInfo;
            process.Start();

            // Blocking here means the archive file is complete when the method returns.
            process.WaitForExit();
            process.Close();
        }
    }
}
