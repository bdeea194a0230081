// Stand-in for the WPS interop assembly: the enums WpsToPdf hands to the office application. The
// values are those of the Word object model, which the Word stand-in (stubs/Microsoft.Office.Interop.Word) uses too.
namespace Kingsoft.Office.Interop.Wpsapi
{
    public enum WdExportFormat { wdExportFormatPDF = 17 }

    public enum WdExportCreateBookmarks { wdExportCreateHeadingBookmarks = 1 }

    public enum WdSaveFormat { wdFormatFilteredHTML = 10, wdFormatDocumentDefault = 16 }
}
