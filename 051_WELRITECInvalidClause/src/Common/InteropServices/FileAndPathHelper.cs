/*
 * Prepares the edit folder and moves project files into and out of it. The static initializers
 * repeat those in Functions: InitCurrentEditPath clears old project folders and sets
 * Consts.EditPath, and the others then load or create the price table index, evaluation factors,
 * price sheet and document property files in that folder, so call order matters. The CopyFiles
 * overloads and CopyDirectory gather files or whole folders into a target folder and record the
 * extension of the main bidding file in Consts. The zip methods pass lists of paths to the
 * Comm.Library zip classes for packing and unpacking.
 */
namespace WELRITEC.InvalidClause.Common.InteropServices
{
    using WELRITEC.BaseLibrary;
    using System;
    using System.Collections.Generic;

    using System.IO; //FileInfo

    public class FileAndPathHelper
    {
        #region 函数


        /// <summary>
        /// 初始化当前编辑的项目编辑路径
        /// </summary>
        /// <returns></returns>
        public static bool InitCurrentEditPath()
        {
            try
            {
                // Same steps as Functions.InitCurrentEditPath: pick the mode folder, delete old
                // project folders, create a new GUID-named edit folder and optionally copy
                // imported files into it. Returns false on any uncaught error.
                bool result = false;
                Comm.Library.LogHelper.WriteLog(">>>当前进度： 执行当前项目编辑路径的创建操作");
                string tempPath = BaseLibrary.Application.GetApplicationResTempPath() + System.IO.Path.DirectorySeparatorChar + "WELRITEC.BiddingFileMakerV2";

                if (Consts.StartupType == "OnLine")
                    tempPath = Path.Combine(tempPath, "OnLineBidding"); //在线模式
                else
                    tempPath = Path.Combine(tempPath, "OffLineBidding"); //脱机模式

                if (!Directory.Exists(tempPath))
                    Directory.CreateDirectory(tempPath);

                // Cleanup failures, such as a file still open in another program, are logged and
                // setup continues.
                try //清理之前的项目文件夹
                {
                    DirectoryInfo dirs = new DirectoryInfo(tempPath);

                    DirectoryInfo[] prjList = dirs.GetDirectories();

                    for (int i = prjList.Length - 1; i >= 0; i-- )
                    {
                        prjList[i].Delete(true);
                    }
                }
                catch (Exception ee)
                {
                    Comm.Library.LogHelper.WriteLog(ee.Message);
                }

                // Consts.EditPath is replaced here, so every later initializer and save writes
                // into this new folder.
                Consts.EditPath = System.IO.Path.Combine(tempPath, Guid.NewGuid().ToString("N"));

                Directory.CreateDirectory(Consts.EditPath);

                if (!Directory.Exists(tempPath))
                    return false;


                if (Consts.IsImprotEzbFile)  //导入Ezb模式,将导入的工程文件夹内容拷贝到编辑目录下
                {
                    var epath = Consts.ImportEzbFilePath;
                    var prjFiles = Directory.GetFiles(epath);

                    foreach (var s in prjFiles)
                    {
                        // The third argument true lets an imported file overwrite one of the same
                        // name already in the edit folder.
                        System.IO.File.Copy(s, Consts.EditPath + System.IO.Path.DirectorySeparatorChar + System.IO.Path.GetFileName(s),true);
                    }
                }

                result = true;
                Comm.Library.LogHelper.WriteLog(">>>当前进度： 完成当前项目编辑路径的创建操作");
                return result;
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
                return false;
            }
        }


        /// <summary>
        /// 初始化价格表索引文件
        /// </summary>
        public static void InitBidPriceTableIndex()
        {
            try
            {
                string file = System.IO.Path.Combine(Consts.EditPath, "BidPriceTableIndex.xml");

                // Loads the existing index into GlobalControl.Manager, or writes the manager's
                // lazily created empty list to create the file.
                if (System.IO.File.Exists(file))
                    GlobalControl.Manager.BidPriceTableInfos =
                        Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<Models.BidPriceTableInfoList>(file);
                else
                    Comm.Library.XML.XmlSerializerHelper.SerializerToFile<Models.BidPriceTableInfoList>(
                        GlobalControl.Manager.BidPriceTableInfos, file);
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 初始化评标信息文档
        /// </summary>
        public static void InitEvaluationFactors()
        {
            try
            {
                string file = System.IO.Path.Combine(Consts.EditPath, "EvaluationFactors.xml");

                // Loads existing evaluation factors into the manager, or writes the current object
                // out so the file exists afterwards.
                if (System.IO.File.Exists(file))
                    GlobalControl.Manager.EvaluationFactors =
                        Comm.Library.XML.XmlSerializerHelper
                            .DeserializerFromFile<BaseModel.EvaluationFactors.PrjEvalFactors>(file, "PrjEvalFactors");

                else
                    Comm.Library.XML.XmlSerializerHelper.SerializerToFile<BaseModel.EvaluationFactors.PrjEvalFactors>(
                        GlobalControl.Manager.EvaluationFactors, file);
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 初始化最高限价表数据
        /// </summary>
        public static void InitBidPrice()
        {
            string file = Path.Combine(Consts.EditPath, "BidPrice.xml");

            // The template is copied only when the edit folder has no BidPrice.xml yet. Copy
            // errors propagate because there is no try block.
            if (!File.Exists(file))
            {
                string TempFile = Path.Combine(Consts.PriceTemplatePath, "BidPrice.xml");
                File.Copy(TempFile, file);
            }
        }

        /// <summary>
        /// Rewrites DocProps.xml from the current Consts values; errors are logged, not thrown.
        /// </summary>
        public static void InitDocPropsFile(bool isUrlStart)
        {
            try
            {
                WELRITEC.BaseModel.DocProps docPropsInfo = new WELRITEC.BaseModel.DocProps();
                string filePath = Path.Combine(WELRITEC.InvalidClause.Common.Consts.EditPath, "DocProps.xml");
                docPropsInfo.PrjCode = WELRITEC.InvalidClause.Common.Consts.TenderNo;
                docPropsInfo.PackCode = WELRITEC.InvalidClause.Common.Consts.PackCodes;
                docPropsInfo.AppVersion = WELRITEC.InvalidClause.Common.Consts.AssemblyVersion;
                docPropsInfo.UrlStart = isUrlStart;
                docPropsInfo.StageType = WELRITEC.InvalidClause.Common.Consts.StageType;
                docPropsInfo.IsPack = WELRITEC.InvalidClause.Common.Consts.IsPack.ToString();
                Comm.Library.XML.XmlSerializerHelper.SerializerToFile<WELRITEC.BaseModel.DocProps>(docPropsInfo, filePath);
            }
            catch (Exception e)
            {
                Comm.Library.LogHelper.WriteLog("初始化文档属性文件失败,原因:", e);
            }
        }

        /// <summary>
        /// 复制文件或文件夹到指定路径中,用于打包文件
        /// </summary>
        /// <param name="fileNameList">文件或文件夹路径集合</param>
        /// <param name="currentBufferPath">当前项目编辑路径</param>
        /// <returns>返回复制成功后的文件完整路径</returns>
        public static List<string> CopyFiles(List<string> fileNameList, string currentBufferPath)
        {
            // The result lists destination paths in input order and only for entries that were
            // actually copied.
            List<string> copyResult = new List<string>();
            foreach (string filePath in fileNameList)
            {
                string fileDest = "";
                // A directory is copied recursively into a subfolder of the same name. For
                // example, "C:\a\img" with buffer "D:\b" gives "D:\b\img".
                if (System.IO.Directory.Exists(filePath))
                {
                    string destPath = System.IO.Path.Combine(currentBufferPath, System.IO.Path.GetFileName(filePath));
                    CopyDirectory(filePath, destPath);
                    fileDest = destPath;
                }
                else if (System.IO.File.Exists(filePath))
                {
                    string fileName = System.IO.Path.GetFileName(filePath);
                    fileDest = System.IO.Path.Combine(currentBufferPath, fileName);
                    // A file goes straight into the buffer folder, overwriting any same-named
                    // file. For example, "C:\a\doc.docx" gives "D:\b\doc.docx".
                    System.IO.File.Copy(filePath, fileDest, true);
                }
                else
                {
                    // Paths that are neither an existing directory nor an existing file are
                    // skipped and left out of the result.
                    continue;
                }
                copyResult.Add(fileDest);
            }
            return copyResult;
        }



        /// <summary>
        /// 将模板文件复制到编辑目录下
        /// </summary>
        public bool CopyFiles(string sourcePath, string destPath)
        {
            bool result = false;

            // Only top-level files of sourcePath are copied; subfolders are ignored. A missing
            // source folder throws to the caller.
            string[] templateFiles = Directory.GetFiles(sourcePath);

            foreach (string fileFullPath in templateFiles)
            {
                if (!File.Exists(fileFullPath))
                    continue;

                string file = Path.GetFileName(fileFullPath);

                // Only a file named exactly "BiddingFile" plus its extension sets the recorded
                // extension. "BiddingFile.docx" sets ".docx", while "BiddingFile_old.docx" matches
                // the prefix but not the full name and is ignored.
                if(file.StartsWith("BiddingFile"))
                {
                    string ext = Path.GetExtension(file);

                    if (file.Equals("BiddingFile" + ext))
                        Consts.BiddingFileNameExt = ext;
                                                        
                }

                string fileDest = Path.Combine(destPath, file);

                // No overwrite flag, so an existing file of the same name in destPath makes
                // File.Copy throw.
                File.Copy(fileFullPath, fileDest);
            }
            // The method reaches true only when every copy succeeded; any failure leaves through
            // an exception instead.
            result = true;
            return result;
        }

        /// <summary>
        /// 将模板文件复制到编辑目录下
        /// </summary>
        private bool CopyFiles(string sourcePath, string destPath, bool isCopyDataItem)
        {
            // Unlike the public overload, this one overwrites existing files and turns any
            // exception into a logged false.
            bool result = false;

            try
            {
                string[] templateFiles = Directory.GetFiles(sourcePath);

                foreach (string fileFullPath in templateFiles)
                {
                    if (!File.Exists(fileFullPath))
                        continue;

                    string file = Path.GetFileName(fileFullPath);

                    if (file.StartsWith("BiddingFile"))
                    {
                        string ext = Path.GetExtension(file);

                        if (file.Equals("BiddingFile" + ext))
                            Consts.BiddingFileNameExt = ext;

                    }

                    // When isCopyDataItem is false, DataItems.xml is skipped while every other
                    // file is still copied.
                    string fileDest = Path.Combine(destPath, file);

                    //改为临时信息不要保存到xml了 因为从web端取的
                    if (!isCopyDataItem && file.Equals("DataItems.xml"))
                        continue;
                    
                    File.Copy(fileFullPath, fileDest, true);
                }
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog("异常", ex);
                return false;
            }
            result = true;
            return result;
        }


        /// <summary>
        /// 拷贝目录
        /// </summary>
        /// <param name="srcDir"></param>
        /// <param name="tgtDir"></param>
        public static void CopyDirectory(string srcDir, string tgtDir)
        {
            DirectoryInfo source = new DirectoryInfo(srcDir);
            DirectoryInfo target = new DirectoryInfo(tgtDir);

            // Both paths get exactly one trailing separator before the comparison, so "C:\a" is
            // not mistaken for a parent of "C:\ab". A target of "C:\a\b" under source "C:\a"
            // starts with "C:\a\" and is rejected, which stops the recursion from copying into
            // itself.
            string sourceFullPath = source.FullName.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string targetFullPath = target.FullName.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            if (targetFullPath.StartsWith(sourceFullPath, StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("父目录不能拷贝到子目录！");
            }

            // This check follows the parent-child test, so a missing source returns quietly only
            // when the paths are not nested.
            if (!source.Exists)
            {
                return;
            }

            if (!target.Exists)
            {
                target.Create();
            }

            FileInfo[] files = source.GetFiles();

            for (int i = 0; i < files.Length; i++)
            {
                // Files in this folder overwrite same-named files in the target before the
                // subfolders are handled.
                File.Copy(files[i].FullName, target.FullName + @"\" + files[i].Name, true);
            }

            DirectoryInfo[] dirs = source.GetDirectories();

            for (int j = 0; j < dirs.Length; j++)
            {
                // Each subfolder recurses with a target of the same name, copying the whole tree
                // depth-first.
                CopyDirectory(dirs[j].FullName, target.FullName + @"\" + dirs[j].Name);
            }
        }


        /// <summary>
        /// 压缩文件
        /// </summary>
        /// <param name="fileFullName">压缩文件全路径</param>
        /// <param name="fileNameList">待压缩文件路径集合</param>
        public static void ZipBiddingFiles(string fileFullName, List<string> fileNameList)
        {
            // The archive is written to fileFullName from the given list of paths.
            Comm.Library.Zip.ZipFile zipFile = new Comm.Library.Zip.ZipFile();
            zipFile.ZipFiles(fileNameList, fileFullName);
        }

        /// <summary>
        /// 解压文件
        /// </summary>
        /// <param name="fileFullName"></param>
        /// <param name="destPath"></param>
        public void UnZipFiles(string fileFullName, string destPath)
        {
            Comm.Library.Zip.UnZipFile unziper = new Comm.Library.Zip.UnZipFile();
            // The archive path and destination folder are passed together as a two-element array,
            // archive first.
            unziper.UnZip(new string[] { fileFullName, destPath });
        }

        #endregion
    }

}
