/*
 * Handles template archives. ExistsWinRar and CompressRar locate WinRAR through its App Paths
 * entry under HKEY_LOCAL_MACHINE, and CompressRar runs the rar.exe in that folder hidden and
 * blocks until it exits. DeCompressRar reads the archive itself with SharpZipLib's ZipInputStream,
 * so it expects zip content and does not depend on WinRAR. ExistsWinRar tells beforehand whether
 * that registry entry exists.
 */
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using ICSharpCode.SharpZipLib.Zip;

namespace WELRITEC.MaterialsManager.Controllers
{
    /// <summary>
    /// 模板Rar相关的辅助方法
    /// </summary>
    public class TemplateRarHelper
    {
        /// <summary>
        /// 判断当前机器是否安装了Winrar
        /// </summary>
        /// <returns>如果已经安装了Winrar，则返回其安装路径，否则返回空字符串</returns>
        public static string ExistsWinRar() 
        {
            // Stays empty when the registry key is absent, which callers read as WinRAR not being
            // installed.
            string ret = string.Empty;
            string KeyName = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\WinRAR.exe";
            RegistryKey k = Registry.LocalMachine.OpenSubKey(KeyName);
            //注册项不为空则为已安装
            if (k != null)
            {
                // The key's default (unnamed) value holds the full path of WinRAR.exe.
                ret = k.GetValue("").ToString();
                k.Close();
            }
            return ret;
        }

        /// <summary>
        /// 解压指定的压缩文件
        /// </summary>
        /// <param name="rarFileName">压缩文件的路径</param>
        /// <param name="saveDir">解压的文件存放的文件夹</param>
        public static void DeCompressRar(string rarFileName, string saveDir)
        {
            try
            {
                if (!Directory.Exists(saveDir))
                {
                    Directory.CreateDirectory(saveDir);
                }

                // Normalizes the target folder so every extracted path can be compared against it.
                string baseDir = Path.GetFullPath(saveDir);
                // The trailing separator keeps a sibling folder from passing the prefix check; for
                // example, C:\out2\a.txt does not start with C:\out\, although it does start with
                // C:\out.
                if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    baseDir += Path.DirectorySeparatorChar;
                }

                using (ZipInputStream s = new ZipInputStream(File.Open(rarFileName, FileMode.Open)))
                {
                    ZipEntry theEntry;
                    while ((theEntry = s.GetNextEntry()) != null)
                    {
                        // Directory entries are skipped; folders are created on demand from file
                        // paths below.
                        if (theEntry.IsFile)
                        {
                            // FullName resolves any ".." segments in the entry name. For example,
                            // with saveDir C:\out, the entry ..\x.txt becomes C:\x.txt, which
                            // fails the check and is skipped.
                            FileInfo fileInfo = new FileInfo(string.Format("{0}\\{1}", saveDir, theEntry.Name));
                            if (!fileInfo.FullName.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
                                continue;
                            if (!fileInfo.Directory.Exists)
                                fileInfo.Directory.Create();
                            // Create overwrites any existing file of the same name.
                            using (FileStream streamWriter = fileInfo.Create())
                            {
                                byte[] data = new byte[s.Length];
                                int size;
                                // Read returns bytes of the current entry only, and 0 at that
                                // entry's end, which ends the copy loop.
                                while ((size = s.Read(data, 0, data.Length)) > 0)
                                {
                                    streamWriter.Write(data, 0, size);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception ends the extraction at that point and is not rethrown; files
                // written before it stay on disk.
                string ex = e.Message;
            }
        }
        
        /// <summary>
        /// 压缩文件夹
        /// </summary>
        /// <param name="soruceDir">源文件夹</param>
        /// <param name="rarFileName">压缩后的文件名</param>
        public static void CompressRar(string soruceDir,string rarFileName)
        {
            string KeyName = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\WinRAR.exe";
            RegistryKey k = Registry.LocalMachine.OpenSubKey(KeyName);
            //注册项不为空则为已安装
            string WinRar = k.GetValue("").ToString();
            k.Close();

            string RarDirPath = Path.GetDirectoryName(WinRar);
            // "a" adds files to the archive, "-r" recurses into subfolders, and both paths are
            // quoted so spaces survive.
            string arguments = string.Format("a \"{0}\" \"{1}\" -r", rarFileName, soruceDir);

            System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo();
            // Runs the console rar.exe from the same folder as the registered WinRAR.exe.
            info.FileName = Path.Combine(RarDirPath, "rar.exe");
            info.Arguments = arguments;
            info.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            System.Diagnostics.Process proc = new System.Diagnostics.Process();
            proc.StartInfo = info;
            proc.Start();
            // Blocks the calling thread until rar.exe exits; the exit code is not checked.
            proc.WaitForExit();
            proc.Close();
        }

    }

}
