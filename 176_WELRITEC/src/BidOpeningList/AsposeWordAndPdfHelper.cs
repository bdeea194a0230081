/*
 * Implements the word-helper operations by passing each one to the AsposeWordEx wrapper, which
 * reports problems through an error-message string rather than by throwing. Each method checks
 * that string after the call and writes any non-empty message to the log, so failures reach the
 * caller only where a result is returned. The concrete methods inherited from WordHelperBase use
 * the same wrapper for HTML conversion, table insertion and data-item reading.
 */
using WELRITEC.BaseModel.DataItems;
using WELRITEC.BidOpeningList.Common;
using WELRITEC.BidPriceLibrary;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.Res;
using AsposeWordEx = WELRITEC.BiddingFileMaker.AsposeWordEx;
using System.IO;
using Comm.Library;

namespace WELRITEC.BidOpeningList
{
    public class AsposeWordAndPdfHelper : WordHelperBase
    {
        /// <summary>
        /// Conversion errors are written to the log, and the method returns true whatever the
        /// outcome.
        /// </summary>
        public override bool ExportToPdf(string sourceFileName, string targetFileName)
        {
            string errorMsg = string.Empty;
            AsposeWordEx.ToPdf(sourceFileName, out errorMsg, targetFileName);
            if (!string.IsNullOrEmpty(errorMsg))
            {
                LogHelper.WriteLog(errorMsg);
            }
            return true;
        }
        public override bool AddBusinessFileBookMark(string filePath)
        {
            return true;
        }
        public override void InsertPackInfoTableToBiddingFile(string bookMarkName, string targetFileFullPath, string sourceFileFullPath)
        {
        }
        /// <summary>
        /// Both files are checked first. A missing one is logged with its path and the insertion is
        /// skipped, so the wrapper is called only when both exist.
        /// </summary>
        public override void InsertFileToBiddingFile(string bookMarkName, string targetFileFullPath, string sourceFileFullPath)
        {
            if (!File.Exists(targetFileFullPath))
            {
                LogHelper.WriteLog(string.Format("文件{0}不存在", targetFileFullPath));
                return;
            }
            if (!File.Exists(sourceFileFullPath))
            {
                LogHelper.WriteLog(string.Format("文件{0}不存在", sourceFileFullPath));
                return;
            }
            string errorMsg = string.Empty;
            // Inserts the source document's content into the target document at the named
            // bookmark; the wrapper takes the source path first and the target second.
            AsposeWordEx.InsertWordFile(sourceFileFullPath, targetFileFullPath, bookMarkName, ref errorMsg);
            if (!string.IsNullOrEmpty(errorMsg))
            {
                LogHelper.WriteLog(errorMsg);
            }
        }
        public override void UpdateMulPriceDataItem(string dfilePath, DataItemList mulPriceDataItemList)
        {
            string errorMsg = string.Empty;
            AsposeWordEx.BatchUpdateDataItems(dfilePath, mulPriceDataItemList, ref errorMsg);
            if (!string.IsNullOrEmpty(errorMsg))
            {
                LogHelper.WriteLog(errorMsg);
            }
        }
        /// <summary>
        /// Returns the wrapper's success flag; the error text goes no further, so callers see only
        /// true or false.
        /// </summary>
        public override bool SaveAsWord(string htmlFilePath, string wordFilePath)
        {
            string errorMsg = string.Empty;
            return AsposeWordEx.SaveAs(htmlFilePath, wordFilePath, ref errorMsg);
        }
        /// <summary>
        /// Returns the wrapper's error text instead of a flag: an empty string means saving the
        /// factors file to the save path reported no error.
        /// </summary>
        public override string ConvertFactorsFromHtmToWord(string message, string strFactorsFileName, string strSaveFactorsFileName)
        {
            string errorMsg = string.Empty;
            AsposeWordEx.SaveAs(strFactorsFileName, strSaveFactorsFileName, ref errorMsg);
            return errorMsg;
        }
    }
}
