/*
 * Carries out the Word and PDF operations of WordHelperBase by handing each one to AsposeWordEx,
 * which reports problems through an out error string instead of throwing. Most methods write a
 * non-empty error string to the log and carry on. They differ in what they return: PDF export
 * reports success whatever happens, Word saving returns false on error, and the factor conversion
 * hands the error text back to the caller. Two overrides do nothing at all.
 */
using System;
using System.IO;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.MinTemplateModels.DataItems;

namespace WELRITEC.TableLibManager
{
    public class AsposeWordAndPdfHelper : WordHelperBase
    {
        public override bool ExportToPdf(String sourceFileName, String targetFileName)
        {
            var errMsg = string.Empty;
            AsposeWordEx.ToPdf(sourceFileName, out errMsg, targetFileName);
            if (!string.IsNullOrEmpty(errMsg))
            {
                LogHelper.WriteLog(errMsg);
            }
            // True is returned even when errMsg was set, so a failed export shows up only in the
            // log.
            return true;
        }

        public override bool AddBusinessFileBookMark(String filePath)
        {
            // No bookmark is written; the override just reports success.
            return true;
        }

        /// <summary>
        /// Empty body: the call returns without reading or changing either file.
        /// </summary>
        public override void InsertPackInfoTableToBiddingFile(string bookMarkName, string targetFileFullPath, string sourceFileFullPath)
        {
        }
        /// <summary>
        /// 将商务报价表格写入文件软件的商务报价的位置
        /// </summary>
        /// <param name="bookMarkName"></param>
        /// <param name="targetFileFullPath"></param>
        /// <param name="sourceFileFullPath"></param>
        public override void InsertFileToBiddingFile(string bookMarkName, string targetFileFullPath, string sourceFileFullPath)
        {
            // A missing target or source file ends the call after logging its path; no exception
            // reaches the caller.
            if (!File.Exists(targetFileFullPath)) { LogHelper.WriteLog(string.Format("文件{0}不存在", targetFileFullPath)); return; }
            if (!File.Exists(sourceFileFullPath)) { LogHelper.WriteLog(string.Format("文件{0}不存在", sourceFileFullPath)); return; }
            string errMsg = string.Empty;
            AsposeWordEx.InsertWordFile(sourceFileFullPath, targetFileFullPath, bookMarkName, out errMsg);
            if (!string.IsNullOrEmpty(errMsg))
            {
                LogHelper.WriteLog(errMsg);
            }
        }

        public override void UpdateMulPriceDataItem(string dfilePath, DataItemList mulPriceDataItemList)
        {
            string errMsg=string.Empty;
            // All items in the list are applied to the document at dfilePath in one call; failures
            // are only logged.
            AsposeWordEx.BatchUpdateDataItems(dfilePath, mulPriceDataItemList, out errMsg);
            if (!string.IsNullOrEmpty(errMsg))
            {
                LogHelper.WriteLog(errMsg);
            }
        }

        /// <summary>
        /// Returns false and logs the error when SaveAs reports one; otherwise true.
        /// </summary>
        public override bool SaveAsWord(String htmlFilePath, String wordFilePath)
        {
             var errMsg = string.Empty;
             AsposeWordEx.SaveAs(htmlFilePath, wordFilePath, out errMsg);
             if (!string.IsNullOrEmpty(errMsg))
             {
                 LogHelper.WriteLog(errMsg);
                 return false;
             }
             return true;
        }
         
        /// <summary>
        /// 根据表格内容生成word文件
        /// </summary>
        /// <param name="message"></param>
        /// <param name="strFactorsFileName"></param>
        /// <param name="strSaveFactorsFileName"></param>
        /// <returns></returns>
        public override string ConvertFactorsFromHtmToWord(String message, String strFactorsFileName,String strSaveFactorsFileName)
        {
            var errMsg = string.Empty;
            // The error text is returned without being logged, so an empty string tells the caller
            // that no error was reported.
            AsposeWordEx.SaveAs(strFactorsFileName, strSaveFactorsFileName, out errMsg);
            return errMsg;
        }

      
    }
}
