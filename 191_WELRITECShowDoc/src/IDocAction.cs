/*
 * Declares callbacks for before and after a document is opened and saved; the before-callbacks
 * take a ref cancel flag the implementer can set.
 */
using System.Windows.Forms;

namespace WELRITEC.ShowDoc
{
    interface IDocAction
    {
        void DocumentOpenning(object filePath, object language, ref bool cancel);
        void DocumentOpened();
        void DocumentSaving(string templateFilePath,string language, ref bool cancel);
        void DocumentSaved(object filePath, object language);

    }
}
