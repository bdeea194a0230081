// Stand-in for the control XdPdfSigner.MainWindow of the Xd PDF signer (a library that can't be
// had here). A plain control with the members PDF.ValleTia (300) calls: it opens no document
// (Open gives ERR_OPEN_FILE), there is no USB key, so every seal is refused (the Trigger methods
// throw) and AfterSignPdf and AfterDeleteSignature are never raised. PDF.Evtalin is the control
// here that shows a PDF's pages.
using System;
using System.Windows.Forms;
using XdPdfSignature;

namespace XdPdfSigner
{
    public class MainWindow : UserControl
    {
        public event EventHandler AfterSignPdf;
        public event EventHandler AfterDeleteSignature;

        public bool MenuBarVisible { get; set; }
        public bool SideBarVisible { get; set; }
        public bool ToolBarVisible { get; set; }
        public int CurrentPageNumber { get { return 0; } }
        public int PageCount { get { return 0; } }
        public int SignatureCount { get { return 0; } }
        public bool USBKEYReady { get { return false; } }

        public Error Open(string fileName, string password, string reserved) { return Error.ERR_OPEN_FILE; }
        public bool IsOpened() { return false; }
        public void GoPage(int pageNo) { }
        public void Save(string fileName, string password, string reserved) { throw new InvalidOperationException("没有打开的文档"); }
        public void Close() { }
        public void TriggerCrossSign() { throw new InvalidOperationException("没有插入USB Key"); }
        public void TriggerMultiSign() { throw new InvalidOperationException("没有插入USB Key"); }
        public ISignature GetSignature(int index) { throw new ArgumentOutOfRangeException("index"); }
        public void needSignTime(bool need) { }
    }
}
