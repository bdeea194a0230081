// Stand-in for the ActiveX wrapper AxiStylePDF.AxSPApplication of the iStylePDF control (a COM
// control that can't be had here; under Mono an AxHost can't create its window). It is a plain
// UserControl with the members PDF.Evtalin (090) calls.
// What it does for real: it opens a PDF and shows its pages, one under the other, in a scrolling
// view; the pages are rendered to PNG by pdftoppm (Debian's poppler-utils).
// Seals: there is no USB key here, so GetKeyCount gives 0 and every seal call is refused
// (ShowSignDlg 0, the others -1); the document is never changed, and OnAddSignature and
// OnDelSignature are never raised.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using iWebPDFAddinLib;

namespace AxiStylePDF
{
    public delegate void _ISPApplicationEvents_OnAddSignatureEventHandler(object sender, _ISPApplicationEvents_OnAddSignatureEvent e);
    public delegate void _ISPApplicationEvents_OnDelSignatureEventHandler(object sender, _ISPApplicationEvents_OnDelSignatureEvent e);

    public class _ISPApplicationEvents_OnAddSignatureEvent { }
    public class _ISPApplicationEvents_OnDelSignatureEvent { }

    /// <summary>
    /// 命令栏（菜单栏、工具栏）
    /// </summary>
    public class CommandBar
    {
        public string Name { get; private set; }
        public bool Visible { get; set; }
        public CommandBar(string name) { Name = name; Visible = true; }
    }

    /// <summary>
    /// 命令栏集合，按序号访问
    /// </summary>
    public class CommandBars
    {
        private readonly List<CommandBar> _bars;
        public CommandBars(IEnumerable<string> names) { _bars = names.Select(n => new CommandBar(n)).ToList(); }
        public int Count { get { return _bars.Count; } }
        public CommandBar this[int index] { get { return _bars[index]; } }
    }

    /// <summary>
    /// 窗口选项
    /// </summary>
    public class Options
    {
        /// <summary>是否显示文档标签栏</summary>
        public bool TabBarVisible { get; set; }
    }

    /// <summary>
    /// PDF阅读签章控件：滚动显示文档的各页
    /// </summary>
    public class AxSPApplication : UserControl, ISupportInitialize
    {
        private readonly WebPDFFun _fun;
        private readonly CommandBars _commandBars = new CommandBars(new[]
        {
            "MenuBar", "File", "Standard", "Zoom", "Rotate", "Find", "Comments", "Annots", "DigitalSignature", "ViewContextMenu"
        });
        private readonly Options _options = new Options { TabBarVisible = true };

        public AxSPApplication()
        {
            AutoScroll = true;
            BackColor = Color.Gray;
            _fun = new WebPDFFun(this);
        }

        /// <summary>控件保存的状态（没有ActiveX，不使用）</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AxHost.State OcxState { get; set; }

        /// <summary>文档操作对象（IiWebPDFFun）</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object iWebPDFFun { get { return _fun; } }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CommandBars CommandBars { get { return _commandBars; } }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Options Options { get { return _options; } }

        public event _ISPApplicationEvents_OnAddSignatureEventHandler OnAddSignature;
        public event _ISPApplicationEvents_OnDelSignatureEventHandler OnDelSignature;

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>
        /// Shows the pages one under the other, each centred, with a gap between them.
        /// </summary>
        internal void ShowPages(IList<Image> pages)
        {
            SuspendLayout();
            ClearPages();
            int top = PageGap;
            foreach (Image page in pages)
            {
                PictureBox box = new PictureBox
                {
                    Image = page,
                    SizeMode = PictureBoxSizeMode.AutoSize,
                    BackColor = Color.White,
                    Location = new Point(Math.Max(PageGap, (ClientSize.Width - page.Width) / 2), top)
                };
                Controls.Add(box);
                top += page.Height + PageGap;
            }
            ResumeLayout();
        }

        internal void ClearPages()
        {
            foreach (PictureBox box in Controls.OfType<PictureBox>().ToList())
            {
                Controls.Remove(box);
                box.Image.Dispose();
                box.Dispose();
            }
            AutoScrollPosition = Point.Empty;
        }

        /// <summary>
        /// Page number (from 1) of the page at the top of the view.
        /// </summary>
        internal int TopPage()
        {
            List<PictureBox> boxes = Controls.OfType<PictureBox>().ToList();
            int page = 0;
            for (int i = 0; i < boxes.Count; i++)
            {
                if (boxes[i].Top <= PageGap) page = i + 1;
            }
            return Math.Max(page, boxes.Count > 0 ? 1 : 0);
        }

        internal void ScrollToPage(int page)
        {
            List<PictureBox> boxes = Controls.OfType<PictureBox>().ToList();
            if (page < 1 || page > boxes.Count) return;
            AutoScrollPosition = new Point(0, boxes[page - 1].Top - AutoScrollPosition.Y - PageGap);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            foreach (PictureBox box in Controls.OfType<PictureBox>())
            {
                box.Left = Math.Max(PageGap, (ClientSize.Width - box.Width) / 2) + AutoScrollPosition.X;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _fun.WebClose();
            base.Dispose(disposing);
        }

        private const int PageGap = 8;
    }

    /// <summary>
    /// The document side of the control (IiWebPDFFun): it opens the file with poppler-utils and
    /// hands the rendered pages to the view.
    /// </summary>
    internal class WebPDFFun : IiWebPDFFun
    {
        private const int Dpi = 72;
        private readonly AxSPApplication _view;
        private string _file = "";
        private int _pageCount;

        public WebPDFFun(AxSPApplication view) { _view = view; }

        public int WebOpenLocalFile(string fileName)
        {
            if (!File.Exists(fileName)) return 0;
            string dir = Path.Combine(Path.GetTempPath(), "AxSPApplication_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                if (!Run("pdftoppm", "-png -r " + Dpi + " " + Quote(fileName) + " " + Quote(Path.Combine(dir, "p")))) return 0;
                // pdftoppm names the pages p-1.png ... (zero-padded to the width of the last number).
                List<Image> pages = Directory.GetFiles(dir, "p-*.png")
                    .OrderBy(f => int.Parse(Path.GetFileNameWithoutExtension(f).Substring(2)))
                    .Select(f => { using (Image img = Image.FromFile(f)) return (Image)new Bitmap(img); })
                    .ToList();
                if (pages.Count == 0) return 0;
                WebClose();
                _file = Path.GetFullPath(fileName);
                _pageCount = pages.Count;
                _view.ShowPages(pages);
                return 1;
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        public string WebGetFilePath() { return _file; }

        /// <summary>
        /// The stand-in never changes a document, so saving writes the opened file as it is.
        /// </summary>
        public void WebSaveLocalFile(string fileName)
        {
            if (isOpen == 0) throw new InvalidOperationException("没有打开的文档");
            if (!string.Equals(Path.GetFullPath(fileName), _file, StringComparison.Ordinal))
                File.Copy(_file, fileName, true);
        }

        public int WebClose()
        {
            _view.ClearPages();
            _file = "";
            _pageCount = 0;
            return 1;
        }

        public int isOpen { get { return _pageCount > 0 ? 1 : 0; } }
        public int DocumentModified { get { return 0; } }
        public int PageCount { get { return _pageCount; } }

        public int CurPage
        {
            get { return _view.TopPage(); }
            set { _view.ScrollToPage(value); }
        }

        public bool ShowSides { get; set; }
        public bool ShowTools { get; set; }
        public bool ShowMenus { get; set; }
        public bool StartPageVisible { get; set; }

        // The view has no tool buttons of its own, so there is nothing to enable or disable.
        public void EnableTools(string toolNames, int state) { }

        public void SetSignatureParam(string name, string value, string reserved) { }

        // No USB key here: no certificate, so no seal can be made.
        public int GetKeyCount() { return 0; }
        public int ShowSignDlg(int sealType) { return 0; }
        public int FastSignatureByImage(string picFilePath, string pwd, bool showDlg) { return -1; }
        public int CreateSignaturePages(int sealStartNo, string pwd, string pages, int mode, string pos, string area) { return -1; }
        public int SeriesSignature(int startPageNo, int endPageNo, int index, string pwd, int mode, string pos, string area) { return -1; }
        public int SignatureCount() { return 0; }
        public string SignatureItem(int index) { return ""; }
        public bool WateMark(int startPage, int endPage, string text, int nstrok, int fontSize, int rotate, bool back, int x, int y) { return false; }

        private static string Quote(string s) { return "\"" + s.Replace("\"", "\\\"") + "\""; }

        private static bool Run(string tool, string args)
        {
            try
            {
                ProcessStartInfo psi = new ProcessStartInfo(tool, args)
                {
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    RedirectStandardError = true,
                    RedirectStandardOutput = true
                };
                using (Process p = Process.Start(psi))
                {
                    p.StandardOutput.ReadToEnd();
                    p.StandardError.ReadToEnd();
                    p.WaitForExit();
                    return p.ExitCode == 0;
                }
            }
            catch (System.ComponentModel.Win32Exception)
            {
                return false; // pdftoppm is not installed
            }
        }
    }
}
