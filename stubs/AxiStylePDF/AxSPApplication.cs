// Stand-in for the ActiveX wrapper AxiStylePDF.AxSPApplication of the iStylePDF control (a COM
// control that can't be had here; under Mono an AxHost can't create its window). It is a plain
// UserControl with the members PDF.Evtalin (090) calls.
// What it does for real: it opens a PDF and shows its pages, one under the other, in a scrolling
// view; the pages are rendered to PNG by pdftoppm (Debian's poppler-utils).
// Seals: the USB key is a device that is not here; its stand-in is the software key of the
// NPdfCryptoLib stand-in (SoftKey.cs): the key is in while the PFX that SoftKey.config names
// exists (GetKeyCount 1), its PIN is the config's password, its seal picture is the config's
// sealImage. A seal draws that picture on the page in the view; saving writes the PDF with the
// pictures drawn on its pages (PDFsharp). Without the key every seal call is refused (ShowSignDlg 0,
// the others -1). OnDelSignature is never raised (no seal is ever removed).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using iWebPDFAddinLib;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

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

        /// <summary>
        /// Draws a seal on the shown page (a pixel is a point) and tells the listeners.
        /// </summary>
        internal void ShowSeal(int page, Image seal, RectangleF place)
        {
            PictureBox box = Controls.OfType<PictureBox>().ElementAt(page - 1);
            using (Graphics g = Graphics.FromImage(box.Image)) g.DrawImage(seal, place);
            box.Invalidate();
            OnAddSignature?.Invoke(this, new _ISPApplicationEvents_OnAddSignatureEvent());
        }

        /// <summary>
        /// Size of a shown page in points.
        /// </summary>
        internal SizeF PageSize(int page)
        {
            return Controls.OfType<PictureBox>().ElementAt(page - 1).Image.Size;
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
        /// <summary>The file as it was opened: saving draws the seals on it.</summary>
        private byte[] _opened;
        private readonly List<Seal> _seals = new List<Seal>();
        private int _modified;

        public WebPDFFun(AxSPApplication view) { _view = view; }

        public int WebOpenLocalFile(string fileName)
        {
            if (!File.Exists(fileName)) return 0;
            string dir = Path.Combine(Path.GetTempPath(), "AxSPApplication_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                // The tool gets the path as MONO_IOMAP reads it for the file calls (a Windows path's backslashes as separators).
                string toolPath = Path.DirectorySeparatorChar == '/' ? fileName.Replace('\\', '/') : fileName;
                if (!Run("pdftoppm", "-png -r " + Dpi + " " + Quote(toolPath) + " " + Quote(Path.Combine(dir, "p")))) return 0;
                // pdftoppm names the pages p-1.png ... (zero-padded to the width of the last number).
                List<Image> pages = Directory.GetFiles(dir, "p-*.png")
                    .OrderBy(f => int.Parse(Path.GetFileNameWithoutExtension(f).Substring(2)))
                    .Select(f => { using (Image img = Image.FromFile(f)) return (Image)new Bitmap(img); })
                    .ToList();
                if (pages.Count == 0) return 0;
                WebClose();
                _file = Path.GetFullPath(fileName);
                _opened = File.ReadAllBytes(_file);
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
        /// Writes the document: as it was opened with every seal's picture drawn on its page, or,
        /// with no seal, the opened file as it is.
        /// </summary>
        public void WebSaveLocalFile(string fileName)
        {
            if (isOpen == 0) throw new InvalidOperationException("没有打开的文档");
            if (_seals.Count == 0)
            {
                if (!string.Equals(Path.GetFullPath(fileName), _file, StringComparison.Ordinal))
                    File.Copy(_file, fileName, true);
                return;
            }
            using (PdfDocument doc = PdfReader.Open(new MemoryStream(_opened), PdfDocumentOpenMode.Modify))
            {
                foreach (Seal seal in _seals)
                {
                    using (XGraphics g = XGraphics.FromPdfPage(doc.Pages[seal.Page - 1], XGraphicsPdfPageOptions.Append))
                    using (XImage picture = XImage.FromStream(new MemoryStream(seal.Picture)))
                    {
                        g.DrawImage(picture, seal.Place.X, seal.Place.Y, seal.Place.Width, seal.Place.Height);
                    }
                }
                doc.Save(fileName);
            }
            _modified = 0;
        }

        public int WebClose()
        {
            _view.ClearPages();
            _file = "";
            _pageCount = 0;
            _opened = null;
            _seals.Clear();
            _modified = 0;
            return 1;
        }

        public int isOpen { get { return _pageCount > 0 ? 1 : 0; } }
        public int DocumentModified { get { return _modified; } }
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

        /// <summary>Keys inserted: the software key, while its PFX is there.</summary>
        public int GetKeyCount() { return SoftKey.IsIn() ? 1 : 0; }

        /// <summary>
        /// The seal dialog: the key's PIN (a wrong one is refused in the dialog); the key's seal goes
        /// in the middle of the current page. 1 when sealed, 0 when refused or cancelled.
        /// </summary>
        public int ShowSignDlg(int sealType)
        {
            if (isOpen == 0 || GetKeyCount() == 0) return 0;
            using (SoftKeySignDialog dialog = new SoftKeySignDialog())
            {
                if (dialog.ShowDialog(_view) != DialogResult.OK) return 0;
                int page = Math.Max(1, CurPage);
                return Put(dialog.Key, dialog.Key.Picture, new[] { page }, "") ? 1 : 0;
            }
        }

        /// <summary>
        /// Seals the current page (its middle) with the picture file, after the key's PIN; 0 when sealed.
        /// </summary>
        public int FastSignatureByImage(string picFilePath, string pwd, bool showDlg)
        {
            SoftKey key = SoftKey.Open(pwd);
            byte[] picture;
            try { picture = File.ReadAllBytes(picFilePath); }
            catch (Exception) { return -1; }
            return key != null && Put(key, picture, new[] { Math.Max(1, CurPage) }, "") ? 0 : -1;
        }

        /// <summary>
        /// Seals the pages of the range ("1-3,5") with the key's seal number sealStartNo (the key
        /// holds one, number 0), centred at pos ("x*y" in points from the page's top left; the
        /// page's middle when empty); 0 when sealed.
        /// </summary>
        public int CreateSignaturePages(int sealStartNo, string pwd, string pages, int mode, string pos, string area)
        {
            SoftKey key = sealStartNo == 0 ? SoftKey.Open(pwd) : null;
            List<int> list = Pages(pages);
            return key != null && list != null && Put(key, key.Picture, list, pos) ? 0 : -1;
        }

        /// <summary>
        /// Seals pages startPageNo to endPageNo with the key's seal number index, as CreateSignaturePages.
        /// </summary>
        public int SeriesSignature(int startPageNo, int endPageNo, int index, string pwd, int mode, string pos, string area)
        {
            return CreateSignaturePages(index, pwd, startPageNo + "-" + endPageNo, mode, pos, area);
        }

        public int SignatureCount() { return _seals.Count; }

        /// <summary>
        /// The seal number index (from 0): &lt;Signature&gt; with Subject (the signer, the
        /// certificate's common name), Page and SignTime; "" when there is none.
        /// </summary>
        public string SignatureItem(int index)
        {
            if (index < 0 || index >= _seals.Count) return "";
            Seal seal = _seals[index];
            return new System.Xml.Linq.XElement("Signature",
                new System.Xml.Linq.XElement("Subject", seal.Subject),
                new System.Xml.Linq.XElement("Page", seal.Page),
                new System.Xml.Linq.XElement("SignTime", seal.Time.ToString("yyyy-MM-dd HH:mm:ss"))).ToString();
        }

        /// <summary>
        /// Puts the picture (its size in pixels taken as points) on each page, centred at pos or in
        /// the page's middle; false when the picture can't be read or pos is not "x*y".
        /// </summary>
        private bool Put(SoftKey key, byte[] picture, IList<int> pages, string pos)
        {
            if (isOpen == 0) return false;
            Image image;
            try
            {
                using (Image loaded = Image.FromStream(new MemoryStream(picture))) image = new Bitmap(loaded);
            }
            catch (Exception) { return false; }
            using (image)
            {
                string[] xy = (pos ?? "").Split('*');
                float x = 0, y = 0;
                bool centred = string.IsNullOrWhiteSpace(pos);
                if (!centred && (xy.Length != 2 || !float.TryParse(xy[0], out x) || !float.TryParse(xy[1], out y))) return false;
                foreach (int page in pages)
                {
                    SizeF size = _view.PageSize(page);
                    PointF centre = centred ? new PointF(size.Width / 2, size.Height / 2) : new PointF(x, y);
                    RectangleF place = new RectangleF(centre.X - image.Width / 2f, centre.Y - image.Height / 2f, image.Width, image.Height);
                    _seals.Add(new Seal { Page = page, Place = place, Picture = picture, Subject = key.Subject, Time = DateTime.Now });
                    _modified = 1;
                    _view.ShowSeal(page, image, place);
                }
            }
            return true;
        }

        /// <summary>
        /// Page numbers of a range such as "1-3,5"; null when one is not a page of the document.
        /// </summary>
        private List<int> Pages(string range)
        {
            List<int> pages = new List<int>();
            foreach (string part in (range ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] ends = part.Split('-');
                int from, to;
                if (!int.TryParse(ends[0], out from)) return null;
                if (ends.Length == 1) to = from;
                else if (ends.Length != 2 || !int.TryParse(ends[1], out to)) return null;
                if (from < 1 || to > _pageCount || from > to) return null;
                for (int page = from; page <= to; page++) pages.Add(page);
            }
            return pages.Count > 0 ? pages : null;
        }

        private class Seal
        {
            public int Page;
            public RectangleF Place;
            public byte[] Picture;
            public string Subject;
            public DateTime Time;
        }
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
