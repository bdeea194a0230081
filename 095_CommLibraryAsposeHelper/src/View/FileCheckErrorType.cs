using WELRITEC.BaseLibrary;
using System.Windows.Forms;
using WELRITEC.FrmMessageBox;

namespace Comm.Library.AsposeHelper.View
{
    /// <summary>
    /// OK is the last member, so it is not the default value of this enum.
    /// </summary>
    public enum FileCheckErrorType
    {
        BlankPageError,
        SignaturesError,
        PasswrodError,
        ReadOnlyError,
        FileLoadError,
        OK, 
        // The name the attached tables (210) test after a cancelled check (a file to export through Aspose).
        UseAsposeExportPro,
        // The name the unstructured editor (059) gives a blank-page finding.
        BlankPage = BlankPageError,
    }
}
