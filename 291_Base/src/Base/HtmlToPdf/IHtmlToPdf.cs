/*
 * Contract for converters that export a file to PDF and report details of their host application.
 */
namespace Base.HtmlToPdf
{
    public interface IHtmlToPdf
    {
        string GetBuild();

        string GetName();

        string GetProductCode();

        bool ToPdf(string wpsFilename, out string message, string pdfFilename = null);

        void Dispose();
    }
}
