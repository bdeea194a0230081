// Stand-in for the ActiveX wrapper AxWebPDFLib.AxWebPDFCtrl of a PDF seal control (a COM control
// that can't be had here; under Mono an AxHost can't create its window). A plain control with the
// members PDF.Bridato (034) calls: it opens no document (OpenLocalFile2 throws) and, with no USB
// key, places no seal; the seal events are never raised. PDF.Evtalin is the control here that
// shows a PDF's pages.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AxWebPDFLib
{
    public delegate void _IWebPDFCtrlEvents_OnInsertResultEventHandler(object sender, _IWebPDFCtrlEvents_OnInsertResultEvent e);
    public delegate void _IWebPDFCtrlEvents_OnSealDeletedEventHandler(object sender, _IWebPDFCtrlEvents_OnSealDeletedEvent e);

    public class _IWebPDFCtrlEvents_OnInsertResultEvent { }
    public class _IWebPDFCtrlEvents_OnSealDeletedEvent { }

    public class AxWebPDFCtrl : UserControl, ISupportInitialize
    {
        public event _IWebPDFCtrlEvents_OnInsertResultEventHandler OnInsertResult;
        public event _IWebPDFCtrlEvents_OnSealDeletedEventHandler OnSealDeleted;

        public void BeginInit() { }
        public void EndInit() { }

        public void SetOpenZoomType(int zoomType) { }
        public void Open() { }
        public void OpenLocalFile2(string fileName)
        {
            throw new NotSupportedException("WebPDF控件未安装，不能打开文档：" + fileName);
        }
        public void CloseFile2() { }
        public int GetPageCount() { return 0; }
        public int GetCurrentPageNo() { return 0; }
        public void GotoPage(int pageNo) { }
        public void ShowToolbar(bool show) { }
        /// <summary>No USB key here: the seal button inserts nothing.</summary>
        public void ClickInsertSealButton() { }
        public int GetSealCount() { return 0; }
        public string GetSealInfo(int index) { return ""; }
        public void InsertWatermark(string text, string pages, string fontName, int fontSize, int color, int rotate,
            int opacity, int position, int offsetX, int offsetY, bool back, bool print) { }
    }
}
