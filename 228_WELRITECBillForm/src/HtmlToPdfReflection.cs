/*
 * Supplies HTML-to-PDF conversion and a file-lock probe. GetHtmlToPdfInterface reads a two-part
 * type setting, logs it, and passes both parts to HtmlToPdfFactory. FileIsUsed tries an exclusive
 * read/write open and treats any failure as the file being in use.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Comm.Library;
using Html2Pdf;
using WELRITEC.BaseLibrary;

namespace WELRITEC.BillForm
{
    public class HtmlToPdfReflection
    {
        public static Base.HtmlToPdf.IHtmlToPdf GetHtmlToPdfInterface()
        {
            // Indexes 0 and 1 are both read, so a setting with fewer than two entries throws
            // IndexOutOfRangeException.
            string [] type = SettingConfig.SystemConfigManager().GetAppSettingsHtmlToPdfType();
            LogHelper.WriteLog(string.Format("HTMl to pdf reflection class:{0};{1}",type[0],type[1]));
            return HtmlToPdfFactory.GetHtmlToPdf(type[0], type[1]);
        }

        //文件是否已经被打开
        public static bool FileIsUsed(string fileFullName)
        {
            //FileMode.Open 以文件可读写的方式打开已经存在的指定的文件
            //FileShare.None//谢绝共享当前的文件
            bool result = false;

            if (!File.Exists(fileFullName))
            {
                result = false;
            }
            else
            {
                FileStream fileStream = null;
                try
                {
                    // With FileShare.None the open fails if any other handle is open. A successful
                    // handle is closed in finally, so the probe leaves the file unlocked. A
                    // missing file counts as not in use.
                    fileStream = File.Open(fileFullName, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
                    result = false;
                }
                catch (IOException)
                {
                    result = true;
                }
                catch (System.Exception)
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
