/*
 * Copies the files and folders a bid document needs into a buffer folder, and packs or unpacks
 * them through the Comm.Library zip types. The list overload of CopyFiles copies each existing
 * file or whole directory into that folder, using CopyDirectory for directories, and returns the
 * copied paths, which have the shape ZipBiddingFiles expects. The two folder-to-folder CopyFiles
 * overloads copy only the top-level files of a folder. As they copy, they store in
 * Common.Consts.BiddingFileNameExt the extension of a file named exactly BiddingFile plus an
 * extension. UnZipFiles extracts an archive into a target folder.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace WELRITEC.BidPriceLibrary.FileHelper
{
    /// <summary>
    /// 投标文件的文件压缩还原的相关类
    /// </summary>
    public class FileAndPathHelper
    {
        #region 拷贝投标书相关文件

        /// <summary>
        /// 将生成投标文件所需要的相关文件拷贝到指定路径
        /// </summary>
        /// <param name="fileNameList">须拷贝的文件列表</param>
        /// <param name="currentBufferPath">拷贝文件的存放路径</param>
        /// <returns>投标文件所需的相关文件的列表</returns>
        public List<string> CopyFiles(List<string> fileNameList, string currentBufferPath)
        {
            // The result holds destination paths, not source paths, in input order. Entries that
            // are neither an existing directory nor an existing file are left out, so the result
            // can be shorter than fileNameList.
            List<string> fileAndPathHelperList = new List<string>();
            // The buffer folder is created first so the copies below have somewhere to write;
            // CreateDirectory also creates any missing parent folders.
            if (!Directory.Exists(currentBufferPath)) {
                Directory.CreateDirectory(currentBufferPath);
            }
            foreach (string file in fileNameList)
            {
                string filePath = "";
                // A directory is copied as a subfolder named after its last path segment, with its
                // whole tree; for example C:\a\docs goes to currentBufferPath\docs.
                if (Directory.Exists(file)) {
                    string path = Path.Combine(currentBufferPath, Path.GetFileName(file));
                    CopyDirectory(file, path);
                    filePath = path;
                }
                else
                {
                    // Paths that do not exist are skipped without an exception.
                    if (!File.Exists(file))
                    {
                        continue;
                    }
                    string fileName = Path.GetFileName(file);
                    filePath = Path.Combine(currentBufferPath, fileName);
                    // Overwrite is on, so two inputs with the same file name in different folders
                    // end up in one destination file, and the later input wins; the same
                    // destination path is then added to the result twice.
                    File.Copy(file, filePath, true);
                }
                fileAndPathHelperList.Add(filePath);
            }
            return fileAndPathHelperList;
        }

        #endregion

        #region 将投标文件压缩成相关压缩文件supportFiles

        /// <summary>
        /// 拷贝文件
        /// </summary>
        /// <param name="sourcePath"></param>
        /// <param name="destPath"></param>
        /// <returns></returns>
        public bool CopyFiles(string sourcePath, string destPath)
        {
            // Only files directly in sourcePath are copied; subfolders are not visited. destPath
            // must already exist because nothing creates it here. IO exceptions reach the caller,
            // so the method either throws or returns true.
            bool successLoad = false;
            //获取源文件下所有文件
            string[] files = Directory.GetFiles(sourcePath);
            foreach (string file in files)
            {
                //判断源文件是否存在
                if (!File.Exists(file))
                {
                    continue;
                }
                //获取文件名
                string fileName = Path.GetFileName(file);
                // For BiddingFile.docx, ext is .docx and "BiddingFile" + ".docx" equals the name,
                // so the shared extension becomes .docx. BiddingFile_1.docx has the prefix but
                // fails the equality test and leaves it unchanged.
                if (fileName.StartsWith("BiddingFile"))
                {
                    string ext = Path.GetExtension(fileName);
                    // If several files match, the last one enumerated sets the shared value.
                    if (fileName.Equals("BiddingFile" + ext))
                        Common.Consts.BiddingFileNameExt = ext;
                }
                //组合成新的全路径
                string newFile = Path.Combine(destPath, fileName);
                //拷贝文件(若已经存在同名文件，那么复盖之)
                File.Copy(file, newFile, true);
            }
            successLoad = true;
            return successLoad;
        }

        /// <summary>
        /// Works like the public folder copy, but skips DataItems.xml unless isCopyDataItem is
        /// true. Exceptions are logged instead of thrown, and the method returns true either way.
        /// </summary>
        private bool CopyFiles(string sourcePath, string destPath, bool isCopyDataItem)
        {
            bool successLoad = false;
            try
            {
                string[] files = Directory.GetFiles(sourcePath);

                foreach (string file in files)
                {
                    //判断源文件是否存在
                    if (!File.Exists(file))
                    {
                        continue;
                    }
                    //获取文件名
                    string fileName = Path.GetFileName(file);
                    if (fileName.StartsWith("BiddingFile"))
                    {
                        string ext = Path.GetExtension(fileName);
                        if (fileName.Equals("BiddingFile" + ext))
                            Common.Consts.BiddingFileNameExt = ext;
                    }
                    //组合成新的全路径
                    string newFile = Path.Combine(destPath, fileName);
                    // The name test is case-sensitive, so a file named dataitems.xml is still
                    // copied.
                    if (!isCopyDataItem && fileName.Equals("DataItems.xml"))
                    {
                        continue;
                    }
                    File.Copy(file, newFile, true);
                }
            }
            catch (Exception ex)
            {
                // Files copied before the failure stay in destPath, and the rest are not copied.
                Comm.Library.LogHelper.WriteLog("异常", ex);
            }
            successLoad = true;
            return successLoad;
        }

        /// <summary>
        /// 拷贝文件夹的方法
        /// </summary>
        /// <param name="srcDir">源文件夹</param>
        /// <param name="tgtDir">拷贝到的文件夹位置</param>
        public void CopyDirectory(string srcDir, string tgtDir)
        {
            DirectoryInfo source = new DirectoryInfo(srcDir);//(string sourceDirectory参数),这个文件已经存在了

            DirectoryInfo target = new DirectoryInfo(tgtDir);//(string destinationDirectoryName 参数),可以不存在的文件,最好使用一个文件夹包含着，这样子目录结构不会乱

            // A target equal to or inside the source (case-insensitive path comparison) is refused, because
            // the recursion would otherwise walk into its own copy.
            string sourceFull = source.FullName.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            string targetFull = target.FullName.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            // For example, source C:\bid with target C:\bid\copy is refused, but target C:\bidding
            // passes, because the prefix test appends a separator to the source path.
            if (targetFull.Equals(sourceFull, StringComparison.CurrentCultureIgnoreCase)
                || targetFull.StartsWith(sourceFull + Path.DirectorySeparatorChar, StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("父目录不能拷贝到子目录！");
            }

            // A missing source is detected only after the nesting test, and it returns without
            // creating the target.
            if (!source.Exists)
            {
                return;
            }

            if (!target.Exists)
            {
                target.Create();
            }
            // 复制文件
            FileInfo[] files = source.GetFiles();
            for (int i = 0; i < files.Length; i++)
            {
                // Paths are joined with a backslash instead of Path.Combine; existing target files
                // are overwritten.
                File.Copy(files[i].FullName, target.FullName + @"\" + files[i].Name, true);
            }
            // 递归找到文件夹，进行逐一的文件复制操作  
            DirectoryInfo[] dirs = source.GetDirectories();
            for (int j = 0; j < dirs.Length; j++)
            {
                // Each recursive call repeats the nesting test and creates its own target folder,
                // so empty subfolders are recreated too.
                CopyDirectory(dirs[j].FullName, target.FullName + @"\" + dirs[j].Name);
            }
        }

        /// <summary>
        /// 将投标文件压缩成相关压缩文件supportFiles
        /// </summary>
        /// <param name="fileFullName"></param>
        /// <param name="fileNameList"></param>
        public void ZipBiddingFiles(string fileFullName, List<string> fileNameList)
        {
            // ZipFiles takes the arguments in the reverse order: the entry list first, then the
            // archive path.
            Comm.Library.Zip.ZipFile zip = new Comm.Library.Zip.ZipFile();
            zip.ZipFiles(fileNameList, fileFullName);
        }

        #endregion

        #region 对压缩的相关压缩文件进行解压

        /// <summary>
        /// 对压缩的相关压缩文件进行解压
        /// </summary>
        /// <param name="fileFullName">压缩文件</param>
        /// <param name="destPath">解压路径</param>
        public void UnZipFiles(string fileFullName, string destPath)
        {
            Comm.Library.Zip.UnZipFile unzip = new Comm.Library.Zip.UnZipFile();
            // UnZip takes one string array with the archive path at index 0 and the target folder
            // at index 1.
            unzip.UnZip(new string[] { fileFullName, destPath });
        }
        #endregion
    }
}
