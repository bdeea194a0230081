/*
 * Forwards each bookmark and page-heading call to a wrapped IAsposePdfController, running the
 * Aspose license authorization first. Callers wrap any implementation and use the result through
 * the same interface.
 */
using System.Collections.Generic;
using WELRITEC.BaseModel;

namespace WELRITEC.BidFileBaseData.Controller
{
    public class ProxyPdfController : IAsposePdfController
    {
        /// <summary>
        /// The public setter allows the target to be replaced after construction; if it is null,
        /// forwarding calls throw NullReferenceException.
        /// </summary>
        public IAsposePdfController AsposePdfController { get; set; }

        public ProxyPdfController(IAsposePdfController asposePdfController)
        {
            this.AsposePdfController = asposePdfController;
        }

        public void AddBookmarkToFile(string file, List<BidFileIndexItem> listItem)
        {
            this.PreProcess();
            this.AsposePdfController.AddBookmarkToFile(file, listItem);
            this.AfterProcess();
        }

        public bool AddBookmarkToFile(Aspose.Pdf.Document doc, List<BidFileIndexItem> listItem, out string msg)
        {
            this.PreProcess();
            // C# requires an out parameter to be assigned, and the inner call then sets the final
            // value.
            msg = "";
            return this.AsposePdfController.AddBookmarkToFile(doc,listItem,out msg);
        }

        public void DeleAllBookmark(string file)
        {
            this.PreProcess();
            this.AsposePdfController.DeleAllBookmark(file);
            this.AfterProcess();
        }

        public bool InsertPageHeading(Aspose.Pdf.Document doc, List<BidFileIndexItem> listItem, int tocPageIndex, int level, out string msg)
        {
            this.PreProcess();
            msg = "";
            return this.AsposePdfController.InsertPageHeading(doc,listItem,tocPageIndex,level,out msg);
        }

        private void PreProcess()
        {
            // Runs before every forwarded call, so the license is applied whichever method is
            // called first.
            Comm.Library.AsposeHelper.AsposePdfHelper.AuthorizationLicense();
        }

        private void AfterProcess()
        {

        }
    }
}
