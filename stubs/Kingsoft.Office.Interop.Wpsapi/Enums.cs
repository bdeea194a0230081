// Stand-in for the Kingsoft WPS interop assembly (namespace Kingsoft.Office.Interop.Wpsapi): there is no
// WPS or COM here (WpsToPdf creates the application late-bound from its ProgID, which Mono can't do).
// Only the enumerations 291 names, with the values of Word's object model, which WPS follows.
namespace Kingsoft.Office.Interop.Wpsapi
{
    public enum WdExportCreateBookmarks
    {
        wdExportCreateNoBookmarks = 0,
        wdExportCreateHeadingBookmarks = 1,
        wdExportCreateWordBookmarks = 2
    }

    public enum WdExportFormat
    {
        wdExportFormatPDF = 17,
        wdExportFormatXPS = 18
    }

    public enum WdSaveFormat
    {
        wdFormatFilteredHTML = 10,
        wdFormatDocumentDefault = 16
    }
}
