/*
 * Creates an HTML-to-PDF converter through a factory, using two type strings read from the
 * application settings. It also reports whether a file is currently held open by another handle.
 */
using System;
using Base.HtmlToPdf;
using System.IO;

namespace WELRITEC.BidFileMaker.Common
{
    /// <summary>
    /// 通过反射得到接口对应的实现类
    /// </summary>
    public class HtmlToPdfReflection
    {
        public static IHtmlToPdf GetHtmlToPdfInterface()
        {
            string[] strType = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsHtmlToPdfType();
            // Debug.Assert only acts in debug builds. In a release build, fewer than two entries
            // make the indexing below throw.
            System.Diagnostics.Debug.Assert(strType.Length == 2, "获取转换PDF配置类型失败！");

            Comm.Library.LogHelper.WriteLog(string.Format("HTMl to pdf reflection class:{0};{1}", strType[0], strType[1]));

            return Html2Pdf.HtmlToPdfFactory.GetHtmlToPdf(strType[0], strType[1]);
        }

        public static bool FileIsUsed(string fileFullName)
        {
            bool result = false;

            if (!File.Exists(fileFullName))
            {
                result = false;
            }
            else
            {

                FileStream fs = null;

                try
                {
                    // An exclusive open with FileShare.None fails while any other handle holds the
                    // file, and every exception is counted as "in use". A missing file counts as
                    // not in use, and the stream is closed in finally so the check itself releases
                    // the file at once.
                    fs = File.Open(fileFullName, FileMode.Open, FileAccess.ReadWrite, FileShare.None);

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
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }
            }

            return result;
        }
    }
}
