using WELRITEC.MaterialsManagerForChoice;

namespace WELRITEC.BiddingTemplateMaker
{
    /// <summary>
    /// The chapter editor the template maker's frame shows for a Word chapter (FrmFrame.FrmMain): 165's Word editor
    /// FrmForWordNewEdit (the chapter's document with its data-item, blank and table bookmarks), started with the
    /// chapter's parameters through RefreshData.
    /// </summary>
    public class FrmMain : FrmForWordNewEdit
    {
        public FrmMain(string paraStr) : base(paraStr)
        {
        }

        /// <summary>
        /// Called before another chapter is shown and when the frame closes. The editor writes every change when it
        /// is made (the bookmark lists into the document's variables, a Word edit when the editing program closes
        /// the file), so nothing is left to write here.
        /// </summary>
        public void SaveDocument()
        {
        }
    }
}
