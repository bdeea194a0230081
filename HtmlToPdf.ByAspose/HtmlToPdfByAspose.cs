using Base.HtmlToPdf;
using WELRITEC.BaseLibrary;

namespace HtmlToPdf.ByAspose
{
    /// <summary>
    /// 用 Aspose.Words 把 Word 或 HTML 文件转换为 PDF（不需要安装 Office 或 WPS）
    /// </summary>
    public class HtmlToPdfByAspose : IHtmlToPdf
    {
        public string GetBuild()
        {
            return "";
        }

        public string GetName()
        {
            return "Aspose.Words";
        }

        public string GetProductCode()
        {
            return "";
        }

        /// <summary>
        /// pdfFilename 为空时 PDF 写在源文件旁边；失败时 message 为原因
        /// </summary>
        public bool ToPdf(string wpsFilename, out string message, string pdfFilename = null)
        {
            bool result = AsposeWordEx.ToPdf(wpsFilename, out message, pdfFilename);
            if (result)
            {
                message = "转换PDF成功";
            }
            return result;
        }

        public void Dispose()
        {
        }
    }
}
