/*
 * Copies the price table files of one package, and of its sub-items, from a source folder to a
 * target folder. CopyBidPriceFile first copies the two shared index files, then picks a set of
 * file names by PriceTableType and hands each name to the CopyPriceFile overloads. The format
 * overload fills in the PackId and calls the per-file copy. The per-file copy shows a modal error
 * dialog for each failure it catches. For an over-long target path, or a missing file whose isExit
 * flag is set, it ends the whole process with Environment.Exit(0) instead of returning.
 */
using Comm.Library.Log;
using WELRITEC.FrmMessageBox;
using System;
using System.IO;
using System.Windows.Forms;

namespace WELRITEC.PriceModels
{
    public class BidPriceModelHelper
    {
        #region 报价表相关
        /// <summary>
        /// 拷贝文件
        /// </summary>
        /// <param name="sourcePath">源地址</param>
        /// <param name="targetPath">目标地址</param>
        public static bool CopyBidPriceFile(string sourcePath, string targetPath, BidPriceTableItemInfo bidPriceTableItem)
        {
            try
            {
                // Both shared index files are optional (isExit false) and their return values are
                // not checked, so a failure here does not stop the package files from being
                // copied.
                CopyPriceFile(BidPriceInfoList.BidPriceFileName, sourcePath, targetPath, false);
                CopyPriceFile(BidPriceTableItemInfo.BidPriceTableIndexFileName, sourcePath, targetPath, false);

                // PriceTableType returns "01" when it is unset, so an item with no type takes this
                // single-table branch. Every other code, such as "02" or "03", takes the
                // multi-detail branch.
                if (bidPriceTableItem == null || bidPriceTableItem.PriceTableType == "01")
                {
                    // These calls use the default isExit true, so a missing source file ends the
                    // process rather than returning false.
                    if (!CopyPriceFile("BidPrice_{0}.xml", bidPriceTableItem.PackId, sourcePath, targetPath))
                        return false;
                    //报价项文件
                    if (!CopyPriceFile("BidPriceFileItem_{0}.xml", bidPriceTableItem.PackId, sourcePath, targetPath))
                        return false;
                    // A false result from any step returns at once, so the files after the failed
                    // one are not copied.
                    if (!CopyPriceFile("BidPrice_{0}.htm", bidPriceTableItem.PackId, sourcePath, targetPath))
                        return false;
                }
                else
                {
                    //多明细报价回写项文件
                    if (!CopyPriceFile("MulPriceFileItem_{0}.xml", bidPriceTableItem.PackId, sourcePath, targetPath, false))
                        return false;
                    //多明细报价表文件
                    if (!CopyPriceFile("MulPriceGrid_{0}.xml", bidPriceTableItem.PackId, sourcePath, targetPath))
                        return false;
                    //多明细汇总报价表文件
                    if (!CopyPriceFile("MulTotalPriceGrid_{0}.xml", bidPriceTableItem.PackId, sourcePath, targetPath, bidPriceTableItem.IsHaveTotalXml))
                        return false;
                    //报价表(不含明细报价)
                    if (!CopyPriceFile("MulPrice_{0}.htm", bidPriceTableItem.PackId, sourcePath, targetPath, false))
                        return false;
                    // Each sub-item goes through this same method with the same folders, so it
                    // again chooses its file set by its own type. Exists stops at the first
                    // sub-item whose copy returns false, and the negation turns that into false.
                    // With no sub-items, control reaches the final return true.
                    if (bidPriceTableItem.SubjectSubItem != null && bidPriceTableItem.SubjectSubItem.Count > 0)
                        return !bidPriceTableItem.SubjectSubItem.Exists(c => !CopyBidPriceFile(sourcePath, targetPath, c));
                }
            }
            catch (Exception ex)
            {
                // The copy overloads catch their own exceptions, so this only logs and returns
                // false for errors raised outside them.
                LogHelper.WriteLog("拷贝文件时出错", ex);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Builds the file name with string.Format: "BidPrice_{0}.xml" with PackId "123" gives
        /// "BidPrice_123.xml". When isExit is false, a missing source file is only logged and the
        /// method still returns true.
        /// </summary>
        private static bool CopyPriceFile(string fileNameFormat, string packId, string sourceDir, string targetDir, bool isExit = true)
        {
            try
            {
                string fileName = string.Format(fileNameFormat, packId);
                return CopyPriceFile(fileName, sourceDir, targetDir, isExit);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("报价文件复制到投标文件夹出错：" + ex);
                return false;
            }
        }
        private static bool CopyPriceFile(string fileName, string sourceDir, string targetDir, bool isExit = true)
        {
            try
            {
                string souceFile = Path.Combine(sourceDir, fileName);
                string targetFile = Path.Combine(targetDir, fileName);

                // The check uses the combined target path. At 256 characters or more it shows the
                // dialog and ends the process before any folder is created or file copied.
                if (targetFile != null && targetFile.Length >= 256)
                {
                    FrmErrorMessage.ShowPathTooLongModal("BPC002");
                    Environment.Exit(0);
                    return false;
                }

                // The target folder is created on demand, so the first file copied into a new
                // folder also sets the folder up.
                if (!Directory.Exists(targetDir))
                {
                    Directory.CreateDirectory(targetDir);
                }
                // A missing source file is always logged. Only when isExit is set does it also
                // show the dialog and exit. Otherwise execution falls through to return true.
                if (!File.Exists(souceFile))
                {
                    string info = "文件：" + souceFile + "不存在";
                    LogHelper.WriteLog(info);
                    if (isExit)
                    {
                        info = "初始化报价表失败：" + souceFile + "文件未找到";
                        LogHelper.WriteLog(info);
                        FrmErrorMessage.ShowFileLoseErrorModal("BP003");
                        Environment.Exit(0);
                    }
                }
                else if (File.Exists(souceFile) && !File.Exists(targetFile))
                {
                    // A file that already exists in the target folder is left as it is, so files
                    // already copied keep any changes made to them.
                    File.Copy(souceFile, targetFile, true);
                }
            }
            catch (System.UnauthorizedAccessException)//没有管理员权限，无法复制
            {
                // Each kind of failure shows its own dialog code and returns false. Only the last
                // case also writes the exception to the log.
                FrmErrorMessage.ShowUAErrorModal("BPC001");
                return false;
            }
            catch (System.IO.PathTooLongException)//路径太长
            {
                FrmErrorMessage.ShowPathTooLongModal("BPC002");
                return false;
            }
            catch (Exception ex)//其他错误
            {
                FrmErrorMessage.ShowOtherCreatePathErrorModal("BPC003");
                LogHelper.WriteLog("报价文件复制到投标文件夹出错：" + ex);
                return false;
            }
            return true;
        }
        #endregion
    }
}
