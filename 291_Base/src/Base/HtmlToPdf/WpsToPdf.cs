/*
 * Drives a COM automation server registered as "Word.Application" entirely through late-bound
 * reflection calls: it opens a file, exports it to PDF or saves it in another format, then closes
 * it. The constructor creates one server instance, and every later call shares it until QuitApp or
 * Dispose quits it and clears the reference. If creation fails, wpsApp stays null and the getters
 * return empty strings. The conversion methods do not check for this; any exception they raise is
 * logged by their catch blocks and reported as false with a message. Each conversion closes its
 * document in a finally block.
 */
using Comm.Library;
using System;
using System.IO;
using System.Reflection;
using Word = Kingsoft.Office.Interop.Wpsapi;

namespace Base.HtmlToPdf
{
    public class WpsToPdf : IDisposable, IHtmlToPdf
    {
        /// <summary>
        /// Wps应用程序
        /// </summary>
        private object wpsApp;

        /// <summary>
        /// Wps应用程序类型
        /// </summary>
        private Type wpsAppType;
        /// <summary>
        /// Starts the automation server once. If the ProgID is not registered or creation fails,
        /// the exception is swallowed and wpsApp stays null.
        /// </summary>
        public WpsToPdf()
        {
            try
            {
                wpsAppType = Type.GetTypeFromProgID("Word.Application");
                wpsApp = Activator.CreateInstance(wpsAppType);
            }
            catch
            {
            }
        }

        public string GetBuild()
        {
            // Returns an empty string when no server is running or when the property yields null;
            // the other getters follow the same pattern.
            if (wpsApp == null) return "";
            object result = wpsAppType.InvokeMember("Build", BindingFlags.GetProperty, null, wpsApp, null);
            return result == null ? "" : result.ToString();
        }

        public string GetName()
        {
            if (wpsApp == null) return "";
            object result = wpsAppType.InvokeMember("Name", BindingFlags.GetProperty, null, wpsApp, null);
            return result == null ? "" : result.ToString();
        }

        public string GetProductCode()
        {
            if (wpsApp == null) return "";
            // Unlike the neighbouring getters, ProductCode is called as a method rather than read
            // as a property.
            object result = wpsAppType.InvokeMember("ProductCode", BindingFlags.InvokeMethod, null, wpsApp, null);
            return result == null ? "" : result.ToString();
        }

        public string GetProductVersion()
        {
            if (wpsApp == null) return "";
            object result = wpsAppType.InvokeMember("Version", BindingFlags.GetProperty, null, wpsApp, null);
            return result == null ? "" : result.ToString();
        }

        public bool ToPdf(string wpsFilename, out string message, string pdfFilename = null)
        {
            try
            {
                if (wpsFilename == null)
                {
                    message = "没有找到要转换的文件";
                    LogHelper.WriteLog("没有找到要转换的文件");
                    return false;
                }

                // Only a null target is replaced, using the source path with its extension
                // changed; for example, C:\docs\a.html becomes C:\docs\a.pdf. An empty string is
                // passed through unchanged.
                if (pdfFilename == null) pdfFilename = Path.ChangeExtension(wpsFilename, "pdf");
                object wpsDocs = wpsAppType.InvokeMember("Documents", BindingFlags.GetProperty, null, wpsApp, null);
                // Documents.Open receives only the file name, so all its other options keep the
                // server's defaults.
                object wpsDoc = wpsDocs.GetType().InvokeMember("Open", BindingFlags.InvokeMethod, null, wpsDocs, new object[] { wpsFilename });
                try
                {
                    Word.WdExportCreateBookmarks bookmarks = Word.WdExportCreateBookmarks.wdExportCreateHeadingBookmarks;
                    // Arguments are matched by position. The seven Type.Missing entries leave
                    // slots four to ten at their defaults, which puts the heading-bookmark setting
                    // in the eleventh slot. Adding or removing any entry would shift every later
                    // argument into the wrong parameter.
                    wpsDoc.GetType().InvokeMember("ExportAsFixedFormat",
                        BindingFlags.InvokeMethod,
                        null, wpsDoc,
                        new object[] { pdfFilename, /*exportFormat*/ Word.WdExportFormat.wdExportFormatPDF,
                            /*重新生成书签*/false, Type.Missing ,Type.Missing ,Type.Missing ,Type.Missing,
                            Type.Missing ,Type.Missing ,Type.Missing ,bookmarks});
                }
                finally
                {
                    // Closing in finally releases the document even when the export throws; that
                    // exception still reaches the outer catch and the call returns false. If Open
                    // itself throws, there is no document and this block never runs.
                    wpsDoc.GetType().InvokeMember("Close", BindingFlags.InvokeMethod, null, wpsDoc, null);
                }
                message = "转换PDF成功";
                return true;
            }
            catch (Exception ex)
            {
                message = "转换pdf发生异常";
                LogHelper.WriteLog(message, ex);
                return false;
            }
        }

        public bool ToWord(string oriFileName, string wordFilename, out string message)
        {
            // Saves in the server's default document format.
            return ToWord(oriFileName, wordFilename, Word.WdSaveFormat.wdFormatDocumentDefault, out message);
        }

        public bool ToWord(string oriFileName, string wordFilename, Word.WdSaveFormat docSaveFormat, out string message)
        {
            try
            {
                if (oriFileName == null)
                {
                    message = "没有找到要转换的文件";
                    LogHelper.WriteLog("没有找到要转换的文件");
                    return false;
                }
                object wpsDocs = wpsAppType.InvokeMember("Documents", BindingFlags.GetProperty, null, wpsApp, null);
                object wpsDoc = wpsDocs.GetType().InvokeMember("Open", BindingFlags.InvokeMethod, null, wpsDocs, new object[] { oriFileName });
                try
                {
                    object varFileFormat = docSaveFormat;
                    // SaveAs2 receives only the target name and the format, by position; the
                    // document is then closed in finally, as in ToPdf.
                    wpsDoc.GetType().InvokeMember("SaveAs2", BindingFlags.InvokeMethod, null, wpsDoc, new object[] { wordFilename, varFileFormat });
                }
                finally
                {
                    wpsDoc.GetType().InvokeMember("Close", BindingFlags.InvokeMethod, null, wpsDoc, null);
                }
                message = "转换成功";
                return true;
            }
            catch (Exception ex)
            {
                message = "转为Word文件失败";
                LogHelper.WriteLog(message, ex);
                return false;
            }
        }

        public bool ToHtml(string oriFileName, string wordFilename, out string message)
        {
            // Defaults to filtered HTML. The overload below is otherwise the same open, SaveAs2
            // and close sequence as ToWord.
            return ToHtml(oriFileName, wordFilename, Word.WdSaveFormat.wdFormatFilteredHTML, out message);
        }

        public bool ToHtml(string oriFileName, string wordFilename, Word.WdSaveFormat docSaveFormat, out string message)
        {
            try
            {
                if (oriFileName == null)
                {
                    message = "没有找到要转换的文件";
                    LogHelper.WriteLog("没有找到要转换的文件");
                    return false;
                }
                object wpsDocs = wpsAppType.InvokeMember("Documents", BindingFlags.GetProperty, null, wpsApp, null);
                object wpsDoc = wpsDocs.GetType().InvokeMember("Open", BindingFlags.InvokeMethod, null, wpsDocs, new object[] { oriFileName });
                try
                {
                    object varFileFormat = docSaveFormat;
                    wpsDoc.GetType().InvokeMember("SaveAs2", BindingFlags.InvokeMethod, null, wpsDoc, new object[] { wordFilename, varFileFormat });
                }
                finally
                {
                    wpsDoc.GetType().InvokeMember("Close", BindingFlags.InvokeMethod, null, wpsDoc, null);
                }
                message = "转换成功";
                return true;
            }
            catch (Exception ex)
            {
                message = "转为Word文件失败";
                LogHelper.WriteLog(message, ex);
                return false;
            }
        }

        /// <summary>
        /// 退出应用程序
        /// </summary>
        public void QuitApp()
        {
            if (wpsApp != null)
            {
                // Quit's three optional arguments are passed as Type.Missing so the server applies
                // its own defaults.
                wpsAppType.InvokeMember("Quit",
                                BindingFlags.InvokeMethod, /*绑定方式*/
                                null, /*绑定器，默认为Type.DefaultBinder*/
                                wpsApp, /*调用方法的对象*/
                                new object[] { Type.Missing, Type.Missing, Type.Missing });
                // Clearing the reference makes later QuitApp and Dispose calls do nothing and
                // makes the getters return empty strings.
                wpsApp = null;
            }
        }

        /// <summary>
        /// 释放所有相关的非托管资源。
        /// </summary>
        public void Dispose()
        {
            QuitApp();
        }
    }
}
