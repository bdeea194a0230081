using WELRITEC.PDFSignatureLibrary;

namespace WELRITEC.UnStructuredEditor.Common
{
    /// <summary>
    /// 编辑器的共用对象
    /// </summary>
    public static class Consts
    {
        /// <summary>
        /// 各章节共用的PDF预览控件（在主窗体线程上创建一次）
        /// </summary>
        public static CtrlPDFPreview PDFViewer;
    }
}
