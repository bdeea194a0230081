/*
 * Converts a PDF into an SWF by running an external converter executable, found at
 * Consts.SwfToolsPath, as a child process. ToSwf counts the PDF's pages and then calls Pdf2Swf.
 * Pdf2Swf checks that both the converter and the PDF exist. It then builds the command line from
 * the quoted paths plus extra options read from the app setting "SwfConfig", and waits for the
 * process to exit. Success means only that the output file exists afterwards, and each outcome is
 * written to the log.
 */
using System;
using System.IO;
using System.Diagnostics;
using WELRITEC.CountryPublicBiddingInfo.Common.Functions;

namespace WELRITEC.CountryPublicBiddingInfo.Common.Functions
{
    /// <summary>
    /// 将PDF文件转换成swf文件
    /// </summary>
    public class PdfToSwf
    {
        /// <summary>
        ///  转换pdf文件为swf
        /// </summary>
        /// <param name="pdfPath">pdf文件的绝对路径</param>
        /// <param name="swfPath">swf文件的绝对路径</param>
        /// <returns>成功或失败</returns>
        public static bool ToSwf(string pdfPath, string swfPath)
        {
            // A missing PDF skips the page count and passes -1; Pdf2Swf then fails its existence
            // check and returns false.
            return Pdf2Swf(pdfPath, swfPath, 1, File.Exists(pdfPath) ? GetPageCount(pdfPath) : -1, 100);
        }

         /// <summary>
        /// 把pdf转换成swf
        /// </summary>
        /// <param name="pdfPath">pdf文件绝对路径</param>
        /// <param name="swfPath">swf文件绝对路径</param>
        /// <param name="beginpage">转换的开始页</param>
        /// <param name="endpage">转换的结束页</param>
        /// <param name="photoQuality">图片的质量</param>
        /// <returns>成功或失败</returns>
        private static bool Pdf2Swf(string pdfPath, string swfPath, int beginpage, int endpage, int photoQuality)
        {
            if (!File.Exists(Consts.SwfToolsPath) || !File.Exists(pdfPath))
            {
                Comm.Library.LogHelper.WriteLog("swf文件转换失败：pdf2swf.exe或pdf文件不存在！");
                return false;
            }
            var cmdName = new System.Text.StringBuilder();
            cmdName.AppendFormat("    \"{0}\"", pdfPath);
            cmdName.AppendFormat(" -o \"{0}\"", swfPath);
            // The SwfConfig value is appended with no separating space, so it must begin with one
            // to stay separate from the output path.
            cmdName.Append(WELRITEC.BaseLibrary.Application.GetSystemConfig().GetAppSettingsKeyValue("SwfConfig"));
            var proc = new System.Diagnostics.Process
            {
                StartInfo =
                {
                    // ReSharper disable AssignNullToNotNullAttribute
                    FileName = Consts.SwfToolsPath,
                    // ReSharper restore AssignNullToNotNullAttribute
                    Arguments = cmdName.ToString(),
                    UseShellExecute = false,
                    RedirectStandardError = true,
                    CreateNoWindow = true
                }
            };
            proc.Start();
            // Standard error is redirected, so it is read asynchronously; an undrained pipe could
            // fill and block the child, and WaitForExit would never return.
            proc.BeginErrorReadLine();
            proc.WaitForExit();
            proc.Close();
            proc.Dispose();
            // The exit code is not checked; the presence of the output file alone decides the
            // result.
            if (File.Exists(swfPath))
            {
                Comm.Library.LogHelper.WriteLog("swf文件转换成功！");
                return true;
            }
            else
            {
                Comm.Library.LogHelper.WriteLog("swf文件转换失败！");
                return false;
            }
        }

        /// <summary>
        /// 获取pdf文件的总页数
        /// </summary>
        /// <param name="pdfPath">pdf文件的绝对路径</param>
        /// <returns>成功为总页数，失败为-1</returns>
        private static int GetPageCount(string pdfPath)
        {
            Comm.Library.LogHelper.WriteLog("获取pdf页数");
            byte[] bytes = File.ReadAllBytes(pdfPath);
            if (bytes.Length == 0)
            {
                return -1;
            }
            // The raw bytes are decoded with the system default encoding only so the regex can
            // scan them as text.
            string parttern = System.Text.Encoding.Default.GetString(bytes);
            // Matches "/Type /Page" followed by any character but 's', which excludes "/Type
            // /Pages" tree nodes; three page objects plus one Pages node give 3.
            var regex = new System.Text.RegularExpressions.Regex(@"/Type\s*/Page[^s]");
            var matches = regex.Matches(parttern);
            Comm.Library.LogHelper.WriteLog("pdf共" + matches.Count + "页");
            return matches.Count;
        }
    }
}
