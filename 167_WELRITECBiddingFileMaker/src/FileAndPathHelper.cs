/*
 * Sets up a fresh working folder for each editing session and copies files and folder trees in and
 * out of it. InitCurrentEditPath comes first. It clears every subfolder under the online or
 * offline temp root, creates a new GUID-named folder and stores its path in Consts.EditPath. When
 * an ezb import is flagged, it also copies the import folder's top-level files into that folder.
 * InitDocPropsFile then reads or creates DocProps.xml inside Consts.EditPath, so it depends on
 * that path already being set. The CopyFiles overloads and CopyDirectory copy between folders; two
 * of the overloads also record the extension of a file named exactly BiddingFile in
 * Consts.BiddingFileNameExt.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using Comm.Library;
using WELRITEC.BaseModel;
using WELRITEC.BaseLibrary;
using Comm.Library.XML;
using WELRITEC.ProjectService;
using WELRITEC.ProjectService.Model;
using WELRITEC.UserService;
using WELRITEC.BiddingFileMaker.Common;
using WELRITEC.BiddingFileMaker.Model;
using WELRITEC.BidPriceLibrary;


namespace WELRITEC.BiddingFileMaker
{
    /// <summary>
    /// Holds no state of its own; the shared state these methods read and write lives in static
    /// members of Consts.
    /// </summary>
    public class FileAndPathHelper
    {
        /// <summary>
        /// Returns true only when every step below completes; any exception from creating folders
        /// or copying import files is logged and turned into false instead of propagating.
        /// </summary>
        public bool InitCurrentEditPath()
        {
            try
            {
                bool res = false;
                LogHelper.WriteLog(">>>当前进度： 执行当前项目编辑路径的创建操作");
                string datFolderPtah = WELRITEC.BaseLibrary.Application.GetApplicationResTempPath();
                // The root is <app temp>/WELRITEC.BiddingFileMaker/OnLineBidding when StartupType
                // is exactly "OnLine", and OffLineBidding for any other value, so each startup
                // type clears only its own subfolder.
                string tempPath = datFolderPtah + System.IO.Path.DirectorySeparatorChar + "WELRITEC.BiddingFileMaker";
                if (Consts.StartupType == "OnLine")
                    tempPath = Path.Combine(tempPath, "OnLineBidding");
                else
                    tempPath = Path.Combine(tempPath, "OffLineBidding");

                if (!Directory.Exists(tempPath)) Directory.CreateDirectory(tempPath);

                //统一删除残留的文件夹

                try
                {
                    // Every existing subfolder, including edit folders left by earlier sessions,
                    // is deleted recursively, while files directly under the root are kept; a
                    // failure part-way is only logged, so setup continues with whatever folders
                    // remain.
                    DirectoryInfo dfolder = new DirectoryInfo(tempPath);
                    DirectoryInfo[] allFolder = dfolder.GetDirectories();
                    for (int i = allFolder.Length - 1; i >= 0; i--)
                    {
                        allFolder[i].Delete(true);
                    }

                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message);
                }
                // The "N" format gives 32 hex digits with no hyphens, so each call gets a new
                // folder name; InitDocPropsFile later builds its XML path from Consts.EditPath.
                Consts.EditPath = Path.Combine(tempPath, System.Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(Consts.EditPath);
                if (!Directory.Exists(tempPath)) return false;

                if (Consts.IsImprotEzbFile)
                {
                    //如果是打开ezb文件，将文件复制到编辑目录下
                    string importEzbFilePath = Consts.ImportEzbFilePath;
                    // Only the top-level files of ImportEzbFilePath are copied, not its
                    // subfolders, and same-named files are overwritten; a missing import folder
                    // throws, and the outer catch then returns false.
                    string[] files = Directory.GetFiles(importEzbFilePath);
                    foreach (string file in files)
                    {
                        File.Copy(file, Consts.EditPath + System.IO.Path.DirectorySeparatorChar + Path.GetFileName(file), true);
                    }
                }
                res = true;
                LogHelper.WriteLog(">>>当前进度： 完成当前项目编辑路径的创建操作");
                return res;

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Needs Consts.EditPath from InitCurrentEditPath. An existing DocProps.xml is loaded and
        /// its project and pack codes are refreshed in memory only, without saving. With no file, a
        /// new one is filled from Consts and saved, and only in that case is isUrlStart recorded.
        /// Errors are logged, not thrown.
        /// </summary>
        public void InitDocPropsFile(bool isUrlStart)
        {
            try
            {
                DocProps docProps = new DocProps();

                string xmlFileFullName = Path.Combine(Consts.EditPath, "DocProps.xml");
                if (File.Exists(xmlFileFullName))
                {
                    docProps = XmlSerializerHelper.DeserializerFromFile<DocProps>(xmlFileFullName);
                    docProps.PrjCode = Consts.TenderNo;
                    docProps.PackCode = Consts.PackCodes;
                    // IsPack is kept as text and compared case-sensitively with "false"; on a
                    // match, the stored PackID replaces Consts.TenderId.
                    if (docProps.IsPack == "false")
                    {
                        Consts.TenderId = docProps.PackID;//兼容单标段的情况
                    }
                }
                else
                {
                    docProps.PrjCode = Consts.TenderNo;
                    docProps.PackCode = Consts.PackCodes;
                    docProps.AppVersion = FrmMainControl.Manager.AssemblyVersion;
                    docProps.UrlStart = isUrlStart;
                    docProps.StageType = Consts.StageType;
                    docProps.IsPack = Consts.IsPack.ToString();
                    XmlSerializerHelper.SerializerToFile<DocProps>(docProps, xmlFileFullName);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("初始化文档属性文件失败,原因:", ex);
            }
        }

        /// <summary>
        /// Copies each existing file or folder into currentBufferPath under its own name and
        /// returns the new paths in input order. Entries that are neither a file nor a folder are
        /// skipped, so the result can be shorter than the input. Files overwrite targets of the
        /// same name, and folders go through CopyDirectory. Example: ["C:\a\x.doc", "C:\missing"]
        /// with buffer "D:\buf" returns ["D:\buf\x.doc"].
        /// </summary>
        public List<string> CopyFiles(List<string> fileNameList, string currentBufferPath)
        {
            List<string> newfileNameList = new List<string>();
            foreach (string fileName in fileNameList)
            {
                string newFileName = "";
                if (Directory.Exists(fileName))
                {
                    string newFileFullName = Path.Combine(currentBufferPath, Path.GetFileName(fileName));
                    CopyDirectory(fileName, newFileFullName);
                    newFileName = newFileFullName;
                }
                else if (File.Exists(fileName))
                {
                    string fileNameTemp = Path.GetFileName(fileName);
                    newFileName = Path.Combine(currentBufferPath, fileNameTemp);
                    File.Copy(fileName, newFileName, true);
                }
                else
                {
                    continue;
                }

                newfileNameList.Add(newFileName);
            }

            return newfileNameList;
        }

        /// <summary>
        /// Copies only the top-level files of sourcePath into destPath without overwriting, so an
        /// existing target file makes File.Copy throw to the caller; the result is true whenever
        /// the loop finishes.
        /// </summary>
        public bool CopyFiles(string sourcePath, string destPath)
        {
            bool result = false;
            string[] files = Directory.GetFiles(sourcePath);

            foreach (string file in files)
            {
                if (!File.Exists(file))
                {
                    continue;
                }
                string targetFileName = Path.GetFileName(file);
                // Example: "BiddingFile.docx" sets BiddingFileNameExt to ".docx", while
                // "BiddingFile_old.docx" has the prefix but fails the exact match and leaves it
                // unchanged; if several files match, the last one in GetFiles order wins.
                if (targetFileName.StartsWith("BiddingFile"))
                {
                    string ext = Path.GetExtension(targetFileName);
                    if (targetFileName.Equals("BiddingFile" + ext)) Consts.BiddingFileNameExt = ext;
                }
                string destFile = Path.Combine(destPath, targetFileName);
                File.Copy(file, destFile);
            }
            result = true;
            return result;
        }
        /// <summary>
        /// Same copy as the public overload, but existing targets are overwritten and DataItems.xml
        /// is skipped when isCopyDataItem is false. Any exception becomes a logged false, and files
        /// copied before the failure stay where they were copied.
        /// </summary>
        private bool CopyFiles(string sourcePath, string destPath, bool isCopyDataItem)
        {
            bool result = false;
            try
            {
                string[] files = Directory.GetFiles(sourcePath);
                foreach (string file in files)
                {
                    if (!File.Exists(file))
                    {
                        continue;
                    }
                    string targetFileName = Path.GetFileName(file);
                    if (targetFileName.StartsWith("BiddingFile"))
                    {
                        string ext = Path.GetExtension(targetFileName);
                        if (targetFileName.Equals("BiddingFile" + ext)) Consts.BiddingFileNameExt = ext;
                    }
                    string destFile = Path.Combine(destPath, targetFileName);
                    if (!isCopyDataItem && targetFileName.Equals("DataItems.xml"))
                    {
                        continue;
                    }

                    File.Copy(file, destFile, true);
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return false;
            }
            result = true;
            return result;
        }

        /// <summary>
        /// 将srcDir中的文件及子文件夹复制到tgtDir目录下
        /// </summary>
        /// <param name="srcDir"></param>
        /// <param name="tgtDir"></param>
        public void CopyDirectory(string srcDir, string tgtDir)
        {
            DirectoryInfo srcDirP = new DirectoryInfo(srcDir);
            DirectoryInfo targetDirP = new DirectoryInfo(tgtDir);
            // Both full paths get exactly one trailing separator before the case-insensitive
            // prefix test, so "C:\src" into "C:\src2" is allowed, but "C:\src" into itself or
            // "C:\src\sub" throws; without this check the recursion would keep copying into the
            // folder it is filling.
            if ((targetDirP.FullName.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar).StartsWith(srcDirP.FullName.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("父目录不能拷贝到子目录！");
            }

            // A missing source is ignored silently, but only after the nesting check, so a nested
            // target still throws.
            if (!srcDirP.Exists)
            {
                return;
            }

            if (!targetDirP.Exists)
            {
                targetDirP.Create();
            }

            // Files are copied first, overwriting targets of the same name; then each subfolder
            // recurses with the matching target path, which creates that folder when needed.
            FileInfo[] files = srcDirP.GetFiles();

            for (int j = 0; j < files.Length; j++)
            {
                File.Copy(files[j].FullName, targetDirP.FullName + @"\" + files[j].Name, true);
            }

            DirectoryInfo[] directories = srcDirP.GetDirectories();

            for (int j = 0; j < directories.Length; j++)
            {
                CopyDirectory(directories[j].FullName, targetDirP.FullName + @"\" + directories[j].Name);
            }
        }

        public void ZipBiddingFiles(string fileFullName, List<string> fileNameList)
        {
            Comm.Library.Zip.ZipFile zipFile = new Comm.Library.Zip.ZipFile();
            zipFile.ZipFiles(fileNameList, fileFullName);
        }

        public void UnZipFiles(string fileFullName, string destPath)
        {
            Comm.Library.Zip.UnZipFile unZipFile = new Comm.Library.Zip.UnZipFile();
            // UnZip takes its arguments as one array, with the archive path first and the
            // destination second.
            unZipFile.UnZip(new string[] { fileFullName, destPath });
        }


        //--用于选择默认的历史项目
        internal static List<CacheProject> GetCurrUserProject(string path)
        {
            // Returns null both when MyProject.xml is absent and when deserializing it throws (the
            // exception is logged), so callers must handle null in both cases.
            string xmlFileFullName = Path.Combine(path, "MyProject.xml");
            if (!File.Exists(xmlFileFullName))
            {
                return null;
            }
            else
            {
                List<CacheProject> projectCache = null;
                try
                {
                    projectCache = XmlSerializerHelper.DeserializerFromFile<List<CacheProject>>(xmlFileFullName, "tenderProjectList");
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
                return projectCache;
            }
        }
    }
}
