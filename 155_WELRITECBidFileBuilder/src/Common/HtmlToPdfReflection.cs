/*
 * Picks the HTML-to-PDF converter at run time: two strings read from the app settings are logged
 * and passed to HtmlToPdfFactory, which returns the IHtmlToPdf it builds from them.
 */
using System.Diagnostics;

namespace WELRITEC.BidFileBuilder.Common
{
    using global::WELRITEC.BaseLibrary;
    using Comm.Library.Log;
    using global::Base.HtmlToPdf;
    using global::Html2Pdf;

    public class HtmlToPdfReflection
    {
        /// <summary>
        /// 配置转换PDF的实现类型
        /// </summary>
        /// <returns></returns>
        public static IHtmlToPdf GetHtmlToPdfInterface()
        {
            var arryType = SettingConfig.SystemConfigManager().GetAppSettingsHtmlToPdfType();
            // The factory call below reads indexes 0 and 1, so the setting must yield exactly two
            // entries.
            Debug.Assert(2 == arryType.Length, "获取转换PDF配置类型失败！");
            LogHelper.WriteLog($"HTMl to pdf reflection class:{arryType[0]};{arryType[1]}");
            return HtmlToPdfFactory.GetHtmlToPdf(arryType[0], arryType[1]);
        }
    }
}
