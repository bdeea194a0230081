/*
 * Offers two static helpers: one builds the HTML-to-PDF converter named by the application
 * settings, the other tests whether a file can be opened exclusively.
 */
using System;
using System.IO;
using Base.HtmlToPdf;
using Comm.Library.Log;
using WELRITEC.BaseLibrary;
using Html2Pdf;

namespace WELRITEC.BidPrice.SinglePrice.Controller
{
    public class HtmlToPdfReflection
    {
        public static IHtmlToPdf GetHtmlToPdfInterface()
        {
            // Elements 0 and 1 are read without a length check, so the setting must yield at least
            // two entries; both are logged and passed to the factory.
            var strings = SettingConfig.SystemConfigManager().GetAppSettingsHtmlToPdfType();
            LogHelper.WriteLog(string.Format("HTMl to pdf reflection class:{0};{1}", strings[0], strings[1]));
            return HtmlToPdfFactory.GetHtmlToPdf(strings[0],strings[1]);
        }

        /// <summary>
        /// 判断文件是否被占用
        /// </summary>
        /// <param name="fileFullName">文件的完整路径</param>
        /// <returns></returns>
        public static bool FileIsUsed(string fileFullName)
        {
            bool result;
            if (!File.Exists(fileFullName))
            {
                result = false;
            }
            else
            {
                FileStream fileStream = null;
                try
                {
                    // Opening read-write with FileShare.None fails while any other handle is open,
                    // so success means not in use. Any exception, for example access denied,
                    // counts as in use, a missing file counts as not in use, and the stream is
                    // closed in finally.
                    fileStream = File.Open(fileFullName, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
                    result = false;
                }
                catch (IOException)
                {
                    result = true;
                }
                catch (Exception)
                {
                    result = true;
                }
                finally
                {
                    if (fileStream != null)
                    {
                        fileStream.Close();
                    }
                }
            }
            return result;
        }
    }
}
