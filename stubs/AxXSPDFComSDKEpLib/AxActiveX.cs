// Stand-in for the ActiveX wrapper AxXSPDFComSDKEpLib.AxActiveX of the XSPDF seal control (a COM
// control that can't be had here; under Mono an AxHost can't create its window). A plain control
// with the members PDF.GalriVo (164) calls. Its licence is refused (FX_SignPDF_AddAboutLicense
// throws, whatever the key), it opens no document, and with no USB key it places no seal.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AxXSPDFComSDKEpLib
{
    public class AxActiveX : UserControl, ISupportInitialize
    {
        public event EventHandler AfterSignPDF;
        public event EventHandler AfterDelSignature;

        public void BeginInit() { }
        public void EndInit() { }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AxHost.State OcxState { get; set; }

        /// <summary>There is no licence server here: every licence is refused.</summary>
        public void FX_SignPDF_AddAboutLicense(string license)
        {
            throw new UnauthorizedAccessException("XSPDF控件的许可未通过验证");
        }

        public bool OpenFile(string fileName, string password) { return false; }
        public void CloseFile() { }
        public void SaveAs(string fileName) { throw new InvalidOperationException("没有打开的文档"); }
        public string GetCurrentFilePath() { return ""; }
        public int PageCount { get { return 0; } }
        public int GetCurPageNo() { return 0; }
        public void GoToPage(int pageNo) { }
        public void ShowBookmark(bool show) { }
        public void ShowToolBar(bool show) { }
        public bool USBKeyReady() { return false; }
        public int XSShowSealDlg() { return -1; }
        public int SetShowSealDlgParamEx(string sealPath, string sealName, int type, int x, int y, string reserved) { return -1; }
        public bool AddSignatureFromNormalTypeEx(int page, float left, float top, int type, string pwd) { return false; }
        public bool AddSignatureFromFile(int startPage, int endPage, float left, float top, int type, string pwd) { return false; }
        public int Ep_GetSignatureCount() { return 0; }
        public string GetSignatureInfo(int index) { return ""; }
        public string XS_API_GetSealInfo(int infoType) { return ""; }
        public void XSAddWaterMark3(short page, string text, int x, int y, float opacity, int type, short rotate) { }
        public void InitSignatureParameter(bool showPos, bool showTime, bool showSigner, bool showIssuer, bool showValidity, bool showChain, bool showError) { }
    }
}
