/*
 * Builds the HTML-to-PDF converter named in the application settings. The setting is read as a
 * two-part array, logged, and handed whole to HtmlToPdfFactory.
 */
using Base.HtmlToPdf;
using Comm.Library.Log;
using WELRITEC.BaseLibrary;
using Html2Pdf;

namespace WELRITEC.BidMakerController.BidFileBuilder.Common
{
    /// <summary>
    /// html转pdf反射
    /// </summary>
    public class HtmlToPdfReflection
    {
        /// <summary>
        /// 获取html转PDF工厂接口
        /// </summary>
        public static IHtmlToPdf GetHtmlToPdfInterface()
        {
            //读取配置信息
            string[] htmlToPDFTypeArray = SettingConfig.SystemConfigManager().GetAppSettingsHtmlToPdfType();
            // Debug.Assert is compiled out of release builds, so there a short array fails on
            // indexing below instead of asserting.
            System.Diagnostics.Debug.Assert(htmlToPDFTypeArray.Length == 2, "获取转换PDF配置类型失败！");
            LogHelper.WriteLog(string.Format("HTMl to pdf reflection class:{0};{1}",
                htmlToPDFTypeArray[0], htmlToPDFTypeArray[1]));
            IHtmlToPdf htmlToPdf = HtmlToPdfFactory.GetHtmlToPdf(htmlToPDFTypeArray[0], htmlToPDFTypeArray[1]);
            return htmlToPdf;
        }
    }
}
