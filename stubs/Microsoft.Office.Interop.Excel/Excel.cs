// Stand-in for the Excel interop assembly (Microsoft.Office.Interop.Excel): there is no Excel or COM here.
// The parts only name these types (ExOffice.OpenExcel and New(isExcel) cast the framer's document to a Workbook and
// read its Application; 228 imports the namespace). Nothing here opens a workbook: the DSOFramer
// stand-in gives no document object for Excel files, so those casts give null.
namespace Microsoft.Office.Interop.Excel
{
    /// <summary>Excel 应用程序。</summary>
    public interface Application
    {
    }

    /// <summary>工作簿。</summary>
    public interface Workbook
    {
        Application Application { get; }
    }
}
