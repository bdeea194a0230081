// Stand-in for the interop library QuaroNix of the signCom (CSigCom) ActiveX seal control (a COM
// type library that can't be had here): the control's interface and its event interface, with the
// members that AxQuaroNix.AxCSigCom (002) calls. No COM class implements them here, so the wrapper
// never gets a control object (see README).
namespace QuaroNix
{
    /// <summary>
    /// signCom 控件接口
    /// </summary>
    public interface ICSigCom
    {
        int SetRequestTarget(string strPrgID);
        int OpenPDF(string pdfPath, int pdfType);
        string GetPath();
        int ClosePDF(int closeType);
        int SetSignImageByStr(string signImageBase64Str, int nWidth, int nHeight);
        int SetHideKeywords(string bstrKeywords);
        int PDFSign();
        int PDFPagingSign();
        int PDFMultiPageSign(string pageNo);
        string GetHash();
        int PDFMergeSign(string strBase64SignData);
        int PDFVerify();
        bool SetPDFViewOnly();
        string GetDataToSigned();
        int DelSignature(string strSigData);
    }

    /// <summary>
    /// signCom 控件事件接口
    /// </summary>
    public interface _ICSigComEvents
    {
        void OnPosFinish();
        void OnDelSignature();
    }
}
