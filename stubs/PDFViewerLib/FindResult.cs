// Stand-in for the interop type library PDFViewerLib of the PDFViewer ActiveX control (no COM
// here). It holds only what the QR-code PDF seal controls (120, 303, 304) read: one place where a
// keyword was found.
namespace PDFViewerLib
{
    /// <summary>
    /// 关键字查找结果：所在页码（从1开始）和文字框（页面坐标，磅，左上角为原点）
    /// </summary>
    public class FindResult
    {
        public int pageNo;
        public float x0;
        public float y0;
        public float x1;
        public float y1;
    }
}
