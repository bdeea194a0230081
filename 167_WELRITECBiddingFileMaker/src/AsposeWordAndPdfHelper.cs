/*
 * Implements the WordHelperBase document operations by passing each call to AsposeWordEx, which
 * reports problems through an error-text string instead of throwing. Where that text is non-empty,
 * most methods write it to LogHelper and carry on, so callers learn of failures mainly from the
 * log rather than from return values.
 */
using Comm.Library;

using WELRITEC.BaseModel;
using WELRITEC.BaseModel.DataItems;
using System.IO;
using Aspose.Words;

namespace WELRITEC.BiddingFileMaker
{
    public class AsposeWordAndPdfHelper : WordHelperBase
    {
        #region  Aspose版

        #region 生成标书

        #region 导出为Pdf

        /// <summary>
        /// Converts sourceFileName to PDF at targetFileName; any conversion error is only logged,
        /// and the method returns true in every case.
        /// </summary>
        public override bool ExportToPdf(string sourceFileName, string targetFileName)
        {
            string strErrorMsg = string.Empty;
            AsposeWordEx.ToPdf(sourceFileName, out strErrorMsg, targetFileName);
            if (!string.IsNullOrEmpty(strErrorMsg))
            {
                LogHelper.WriteLog(strErrorMsg);
            }

            return true;
        }

        #endregion

        #region 添加商务标书签

        public override bool AddBusinessFileBookMark(string filePath)
        {
            return true;
        }

        #endregion

        #region 插入打包信息表

        public override void InsertPackInfoTableToBiddingFile(string bookMarkName, string targetFileFullPath, string sourceFileFullPath)
        {
        }

        #endregion

        #region 把文件插进书签位置

        public override void InsertFileToBiddingFile(string bookMarkName, string targetFileFullPath, string sourceFileFullPath)
        {
            // The target is checked before the source, so if both are missing only the target is
            // logged, and no insertion is attempted unless both files exist.
            if (!File.Exists(targetFileFullPath))
            {
                LogHelper.WriteLog(string.Format("文件{0}不存在", targetFileFullPath));
            }
            else if (!File.Exists(sourceFileFullPath))
            {
                LogHelper.WriteLog(string.Format("文件{0}不存在", sourceFileFullPath));
            }
            else
            {
                string strErrorMsg = string.Empty;
                // Puts the contents of the source file at the named bookmark inside the target
                // file.
                AsposeWordEx.InsertWordFile(sourceFileFullPath, targetFileFullPath, bookMarkName, ref strErrorMsg);
                if (!string.IsNullOrEmpty(strErrorMsg))
                {
                    LogHelper.WriteLog(strErrorMsg);
                }
            }
        }
        #endregion

        #region 修改数据标签

        #region 修改越限数据项

        public override void UpdateMulPriceDataItem(string dfilePath, DataItemList mulPriceDataItemList)
        {
            string result = string.Empty;
            // Applies every item in the list to the document at dfilePath in one call; errors are
            // collected into result and logged.
            AsposeWordEx.BatchUpdateDataItems(dfilePath, mulPriceDataItemList, ref result);
            if (!string.IsNullOrEmpty(result))
            {
                LogHelper.WriteLog(result);
            }
        }

        #endregion

        #endregion

        #endregion

        #region word文档操作通用方法

        #region 另存为Word

        public override bool SaveAsWord(string htmlFilePath, string wordFilePath)
        {
            string result = string.Empty;
            // Returns the success flag from SaveAs; the error text it fills in is discarded.
            return AsposeWordEx.SaveAs(htmlFilePath, wordFilePath, ref result);
        }
        #endregion

        #region 转换html文件到word中
        /// <summary>
        /// The message argument is not used; the return value is the error text from SaveAs rather
        /// than its success flag.
        /// </summary>
        public override string ConvertFactorsFromHtmToWord(string message, string strFactorsFileName, string strSaveFactorsFileName)
        {
            string result = string.Empty;
            AsposeWordEx.SaveAs(strFactorsFileName, strSaveFactorsFileName, ref result);
            return result;
        }
        #endregion

        #endregion

        #endregion
    }
}
