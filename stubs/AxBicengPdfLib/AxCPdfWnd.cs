// Stand-in for the ActiveX wrapper AxBicengPdfLib.AxCPdfWnd of the Biceng PDF window control (a
// COM control that can't be had here; under Mono an AxHost can't create its window). A plain
// control with the members PDF.QuaveVanView (297) calls: it opens no document (Load throws), so its
// page list stays empty. PDF.Evtalin is the control here that shows a PDF's pages.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BicengPdfLib;

namespace AxBicengPdfLib
{
    public class AxCPdfWnd : UserControl, ISupportInitialize
    {
        private readonly Pages _pages = new Pages();
        private readonly Window _window = new Window();

        public void BeginInit() { }
        public void EndInit() { }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AxHost.State OcxState { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Pages Pages { get { return _pages; } }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Window Window { get { return _window; } }

        public void Load(string fileName)
        {
            throw new NotSupportedException("PDF窗口控件未安装，不能打开文档：" + fileName);
        }

        public void Close() { }
    }
}
