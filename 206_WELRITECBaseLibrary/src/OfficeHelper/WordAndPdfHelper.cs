/*
 * Converts a Word document to PDF through a WpsToPdf converter, after rejecting names containing
 * ".enc", logging a missing source and deleting any existing target; it returns true once
 * conversion returns and false on rejection or any exception, which is logged.
 */
using Comm.Library;
using System;
using System.Linq;
using System.IO;
using System.Runtime.InteropServices;

namespace WELRITEC.BaseLibrary.OfficeHelper
{
    public class WordAndPdfHelper
    {
        /// <summary>
        /// 转换 Word 为 pdf
        /// </summary>
        public bool ExportToPdf(string sourceFileName, string targetFileName)
        {
            try
            {
                // The match is anywhere in the path, not only the extension, and this early return
                // writes no log.
                if(sourceFileName.Contains(".enc"))
                {
                    return false;
                }
                if (!File.Exists(sourceFileName))
                {
                    LogHelper.WriteLog("当前进度：转换pdf的源word文档不存在！");
                    return false;
                }
                if (File.Exists(targetFileName))
                {
                    // Removing the old target first means a failed conversion leaves no earlier
                    // PDF behind.
                    File.Delete(targetFileName);
                }
                string ErrMsg = "";
                //导出pdf
                Base.HtmlToPdf.WpsToPdf WP = new Base.HtmlToPdf.WpsToPdf();
                try
                {
                    WP.ToPdf(sourceFileName, out ErrMsg, targetFileName);
                }
                finally
                {
                    // QuitApp sits in finally so the converter is shut down even when ToPdf
                    // throws.
                    WP.QuitApp();
                }
                LogHelper.WriteLog(targetFileName + ErrMsg);
                // ErrMsg is only logged, so true is returned whatever it holds.
                return true;
            }
            catch (COMException comex)
            {
                LogHelper.WriteLog("异常", comex);
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return false;
            }
        }
    }
}
