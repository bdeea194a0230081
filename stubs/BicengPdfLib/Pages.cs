// Stand-in for the interop library BicengPdfLib of the Biceng PDF window control (a COM library
// that can't be had here): the page list and the view window that AxBicengPdfLib.AxCPdfWnd hands
// to PDF.QuaveVanView (297). They hold no document.
using System.Collections.Generic;

namespace BicengPdfLib
{
    /// <summary>一页</summary>
    public class Page
    {
        public int Width { get; set; }
        public int Height { get; set; }
    }

    /// <summary>文档的页</summary>
    public class Pages
    {
        private readonly List<Page> _pages = new List<Page>();
        public int Count { get { return _pages.Count; } }
        public Page this[int index] { get { return _pages[index]; } }
    }

    /// <summary>显示窗口</summary>
    public class Window
    {
        public int FirstPage { get; set; }
        public int ScrollTop { get; set; }
    }
}
