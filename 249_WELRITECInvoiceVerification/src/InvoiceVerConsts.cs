using WELRITEC.PDFSignatureLibrary;

namespace WELRITEC.InvoiceVerification
{
    /// <summary>
    /// 发票核验步骤的共用对象
    /// </summary>
    public static class InvoiceVerConsts
    {
        /// <summary>
        /// 发票预览的PDF控件（在主窗体线程上创建一次）
        /// </summary>
        public static CtrlPDFPreview PDFViewer;
    }
}
