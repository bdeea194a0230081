// Stand-in for the ActiveX wrapper AxPDFViewerLib.AxAxPDFViewer of the PDFViewer control (a COM
// control that can't be had here; under Mono an AxHost can't create its window). It is a plain
// UserControl with the members the QR-code PDF seal controls (120, 303, 304) and their seal-type
// dialog (033) call.
// What it does for real: it opens a PDF and shows its pages one under the other in a scrolling
// view (rendered to PNG at 72 dpi by pdftoppm, so one pixel is one point); it finds keywords with
// pdftotext -bbox (both Debian's poppler-utils). Page positions are in points from the top left
// corner of the page.
// Seals: the control has no key of its own. With an external signer set (SetUseExternalSigner) a
// seal asks NotifySignHash for the signature of the document's SHA-256 hash; when a signature
// comes back the seal is kept and drawn on the page in the view, else the call fails as the
// control does (an exception, GetLastErrorDesc tells why). Without an external signer, and for
// the key-image seals, it fails: no key is here. The stand-in never changes the file itself.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using PDFViewerLib;

namespace AxPDFViewerLib
{
    public delegate void _IAxPDFViewerEvents_NotifyClickPointEventHandler(object sender, _IAxPDFViewerEvents_NotifyClickPointEvent e);
    public delegate void _IAxPDFViewerEvents_NotifySignHashEventHandler(object sender, _IAxPDFViewerEvents_NotifySignHashEvent e);
    public delegate void _IAxPDFViewerEvents_NotifyPreRemoveSignatureEventHandler(object sender, _IAxPDFViewerEvents_NotifyPreRemoveSignatureEvent e);
    public delegate void _IAxPDFViewerEvents_NotifySignatureRemovedEventHandler(object sender, _IAxPDFViewerEvents_NotifySignatureRemovedEvent e);

    /// <summary>点击了页面上的位置（放置签章时）</summary>
    public class _IAxPDFViewerEvents_NotifyClickPointEvent
    {
        public int nPageNo;
        public float x;
        public float y;
        public _IAxPDFViewerEvents_NotifyClickPointEvent(int nPageNo, float x, float y) { this.nPageNo = nPageNo; this.x = x; this.y = y; }
    }

    /// <summary>外部签名：调用方对摘要签名后写入pstrRetSignature，空表示取消</summary>
    public class _IAxPDFViewerEvents_NotifySignHashEvent
    {
        public string strSignAlg;
        public string strHashAlg;
        public string strBase64Hash;
        public bool bAttached;
        public string strUserParam;
        public string pstrRetSignature;
    }

    /// <summary>删除签章前询问：pbAuthorized为true才删除</summary>
    public class _IAxPDFViewerEvents_NotifyPreRemoveSignatureEvent
    {
        public string strCertSN;
        public string strSubjectDN;
        public bool pbAuthorized;
    }

    /// <summary>签章已删除</summary>
    public class _IAxPDFViewerEvents_NotifySignatureRemovedEvent
    {
        public string strCertSN;
    }

    /// <summary>
    /// PDF阅读签章控件：滚动显示文档各页，放置外部签名的签章
    /// </summary>
    public class AxAxPDFViewer : UserControl, ISupportInitialize
    {
        private const int PageGap = 8;

        private class Seal
        {
            public int Page;
            public float X;
            public float Y;
            public string Image;
            public string Signature;
            public string CertSN;
            public string SubjectDN;
        }

        private string _file;
        private readonly List<Bitmap> _pages = new List<Bitmap>();
        private readonly List<PictureBox> _boxes = new List<PictureBox>();
        private readonly List<Seal> _seals = new List<Seal>();
        private readonly List<Seal> _positions = new List<Seal>();
        private readonly List<FindResult> _found = new List<FindResult>();
        private object _placeImage;
        private string _signAlg;
        private string _signCert = "";
        private int _removeMode;
        private string _lastError = "";

        public AxAxPDFViewer()
        {
            AutoScroll = true;
            BackColor = Color.Gray;
        }

        /// <summary>控件保存的状态（没有ActiveX，不使用）</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AxHost.State OcxState { get; set; }

        public event _IAxPDFViewerEvents_NotifyClickPointEventHandler NotifyClickPoint;
        public event _IAxPDFViewerEvents_NotifySignHashEventHandler NotifySignHash;
        public event _IAxPDFViewerEvents_NotifyPreRemoveSignatureEventHandler NotifyPreRemoveSignature;
        public event _IAxPDFViewerEvents_NotifySignatureRemovedEventHandler NotifySignatureRemoved;

        public void BeginInit() { }
        public void EndInit() { }

        #region 文档
        /// <summary>
        /// 打开本地PDF文件；打不开时抛出异常
        /// </summary>
        public void OpenLocalFile(string fileName)
        {
            string dir = Path.Combine(Path.GetTempPath(), "AxPDFViewer_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                List<Bitmap> pages = new List<Bitmap>();
                // The tools get the path as MONO_IOMAP reads it for the file calls (a Windows path's backslashes as separators).
                string toolPath = Path.DirectorySeparatorChar == '/' ? fileName.Replace('\\', '/') : fileName;
                if (File.Exists(fileName) && Run("pdftoppm", "-png -r 72 " + Quote(toolPath) + " " + Quote(Path.Combine(dir, "p"))) != null)
                {
                    // pdftoppm names the pages p-1.png ... (zero-padded to the width of the last number).
                    foreach (string f in Directory.GetFiles(dir, "p-*.png").OrderBy(f => int.Parse(Path.GetFileNameWithoutExtension(f).Substring(2))))
                    {
                        using (Image img = Image.FromFile(f)) pages.Add(new Bitmap(img));
                    }
                }
                if (pages.Count == 0) Fail("无法打开文件：" + fileName);
                CloseFile();
                _file = Path.GetFullPath(toolPath);
                _pages.AddRange(pages);
                ShowPages();
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        public void CloseFile()
        {
            SuspendLayout();
            foreach (PictureBox box in _boxes)
            {
                Controls.Remove(box);
                box.Image?.Dispose();
                box.Dispose();
            }
            ResumeLayout();
            _boxes.Clear();
            _pages.ForEach(p => p.Dispose());
            _pages.Clear();
            _seals.Clear();
            _positions.Clear();
            _found.Clear();
            _placeImage = null;
            _file = null;
            AutoScrollPosition = Point.Empty;
        }

        public int GetPageCount() { return _pages.Count; }

        /// <summary>视图顶部所在的页（从1开始）</summary>
        public int GetCurrentPageNo()
        {
            int page = 0;
            for (int i = 0; i < _boxes.Count; i++)
            {
                if (_boxes[i].Top <= PageGap) page = i + 1;
            }
            return Math.Max(page, _boxes.Count > 0 ? 1 : 0);
        }

        public void GoToPage(int page)
        {
            if (page < 1 || page > _boxes.Count) return;
            AutoScrollPosition = new Point(0, _boxes[page - 1].Top - AutoScrollPosition.Y - PageGap);
        }

        public float GetPageWidth(int page) { return PageOf(page).Width; }

        public float GetPageHeight(int page) { return PageOf(page).Height; }

        /// <summary>
        /// 查找关键字，返回找到的个数，各处用GetFindResult取
        /// </summary>
        public int FindKeyword(string keyword, bool matchCase)
        {
            _found.Clear();
            if (_file == null || string.IsNullOrEmpty(keyword)) return 0;
            string html = Run("pdftotext", "-bbox " + Quote(_file) + " -");
            if (html == null) return 0;
            StringComparison comparison = matchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            int page = 0;
            foreach (Match m in Regex.Matches(html, "<page |<word xMin=\"([^\"]+)\" yMin=\"([^\"]+)\" xMax=\"([^\"]+)\" yMax=\"([^\"]+)\">([^<]*)</word>"))
            {
                if (m.Value == "<page ") { page++; continue; }
                if (WebUtility.HtmlDecode(m.Groups[5].Value).IndexOf(keyword, comparison) < 0) continue;
                _found.Add(new FindResult
                {
                    pageNo = page,
                    x0 = Number(m.Groups[1].Value),
                    y0 = Number(m.Groups[2].Value),
                    x1 = Number(m.Groups[3].Value),
                    y1 = Number(m.Groups[4].Value)
                });
            }
            return _found.Count;
        }

        public FindResult GetFindResult(int index) { return _found[index]; }
        #endregion

        #region 界面设置（只保存设置）
        public void EnableSidebar(int mode) { }
        public void ToggleToolbar(bool show) { }
        public void ToggleButton_SaveAs(bool show) { }
        public void ToggleButton_Print(bool show) { }
        public void CompatibleWith2ndGenerationKey(bool compatible) { }

        /// <summary>0 - 不允许删除签章，其他 - 允许</summary>
        public void EnableRemoveSignature(int mode) { _removeMode = mode; }
        #endregion

        #region 签章
        /// <summary>
        /// 使用外部签名：签章时由NotifySignHash取签名值；cert为签名证书（Base64，可空）
        /// </summary>
        public void SetUseExternalSigner(string signAlg, string cert = "", string reserved = "")
        {
            _signAlg = signAlg;
            _signCert = cert ?? "";
        }

        /// <summary>点击页面放置签章：下一次点击页面时触发NotifyClickPoint</summary>
        public void ClickToPlaceSignature(object image) { _placeImage = image; }

        public void ResetMouseAction() { _placeImage = null; }

        /// <summary>批量签章的位置，SignFile_Image(0, ...)时使用</summary>
        public void AddSignaturePosition(int page, float x, float y)
        {
            _positions.Add(new Seal { Page = page, X = x, Y = y });
        }

        /// <summary>
        /// 在页面位置加盖图片签章；page为0时加盖在AddSignaturePosition登记的各位置
        /// </summary>
        public void SignFile_Image(int page, int x, int y, string image)
        {
            List<Seal> places = page == 0 ? new List<Seal>(_positions) : new List<Seal> { new Seal { Page = page, X = x, Y = y } };
            _positions.Clear();
            Sign(places, image);
        }

        /// <summary>用Key中的印章签章：这里没有Key</summary>
        public void SignFile_KeyImage(int page, int x, int y)
        {
            _positions.Clear();
            Fail("没有找到印章Key");
        }

        /// <summary>骑缝章：每页右边缘中部各一份</summary>
        public void SignCrossPageSeal(int type, string image, int a, int b, int c, int d, int e, bool f)
        {
            Sign(_pages.Select((p, i) => new Seal { Page = i + 1, X = p.Width, Y = p.Height / 2f }).ToList(), image);
        }

        public int GetSignatureCount() { return _seals.Count; }

        public void RemoveLastSignature()
        {
            if (_seals.Count > 0) Remove(_seals[_seals.Count - 1]);
        }

        public void RemoveAllSignatures()
        {
            foreach (Seal seal in _seals.ToList()) Remove(seal);
        }

        public string GetLastErrorDesc() { return _lastError; }

        private void Sign(List<Seal> places, string image)
        {
            if (_file == null) Fail("没有打开的文档");
            if (places.Count == 0 || places.Any(p => p.Page < 1 || p.Page > _pages.Count)) Fail("签章位置不在文档页面内");
            if (string.IsNullOrEmpty(_signAlg)) Fail("没有找到签名证书");
            _IAxPDFViewerEvents_NotifySignHashEvent e = new _IAxPDFViewerEvents_NotifySignHashEvent
            {
                strSignAlg = _signAlg,
                strHashAlg = "SHA256",
                strBase64Hash = Convert.ToBase64String(SHA256.Create().ComputeHash(File.ReadAllBytes(_file))),
                bAttached = false,
                strUserParam = "",
                pstrRetSignature = ""
            };
            NotifySignHash?.Invoke(this, e);
            if (string.IsNullOrEmpty(e.pstrRetSignature)) Fail("签名失败：没有得到签名值");
            string sn = "", subject = "";
            try
            {
                using (System.Security.Cryptography.X509Certificates.X509Certificate2 cert = new System.Security.Cryptography.X509Certificates.X509Certificate2(Convert.FromBase64String(_signCert)))
                {
                    sn = cert.SerialNumber;
                    subject = cert.Subject;
                }
            }
            catch (Exception) { }
            foreach (Seal place in places)
            {
                place.Image = image;
                place.Signature = e.pstrRetSignature;
                place.CertSN = sn;
                place.SubjectDN = subject;
                _seals.Add(place);
                Redraw(place.Page);
            }
            _lastError = "";
        }

        private void Remove(Seal seal)
        {
            if (_removeMode == 0) return;
            _IAxPDFViewerEvents_NotifyPreRemoveSignatureEvent e = new _IAxPDFViewerEvents_NotifyPreRemoveSignatureEvent { strCertSN = seal.CertSN, strSubjectDN = seal.SubjectDN };
            NotifyPreRemoveSignature?.Invoke(this, e);
            if (!e.pbAuthorized) return;
            _seals.Remove(seal);
            Redraw(seal.Page);
            NotifySignatureRemoved?.Invoke(this, new _IAxPDFViewerEvents_NotifySignatureRemovedEvent { strCertSN = seal.CertSN });
        }
        #endregion

        #region 显示
        private void ShowPages()
        {
            SuspendLayout();
            int top = PageGap;
            for (int i = 0; i < _pages.Count; i++)
            {
                int pageNo = i + 1;
                PictureBox box = new PictureBox
                {
                    Image = new Bitmap(_pages[i]),
                    SizeMode = PictureBoxSizeMode.AutoSize,
                    BackColor = Color.White,
                    Location = new Point(Math.Max(PageGap, (ClientSize.Width - _pages[i].Width) / 2), top)
                };
                box.MouseClick += (sender, e) => PageClick(pageNo, e);
                Controls.Add(box);
                _boxes.Add(box);
                top += _pages[i].Height + PageGap;
            }
            ResumeLayout();
        }

        private void PageClick(int pageNo, MouseEventArgs e)
        {
            if (_placeImage == null || e.Button != MouseButtons.Left) return;
            _placeImage = null;
            NotifyClickPoint?.Invoke(this, new _IAxPDFViewerEvents_NotifyClickPointEvent(pageNo, e.X, e.Y));
        }

        /// <summary>
        /// Draws the page again with its seals, each centred on its position.
        /// </summary>
        private void Redraw(int pageNo)
        {
            Bitmap page = new Bitmap(_pages[pageNo - 1]);
            using (Graphics g = Graphics.FromImage(page))
            {
                foreach (Seal seal in _seals.Where(s => s.Page == pageNo))
                {
                    RectangleF rect = new RectangleF(seal.X - 60, seal.Y - 60, 120, 120);
                    try
                    {
                        string base64 = seal.Image.Substring(seal.Image.IndexOf(',') + 1);
                        using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(base64)))
                        using (Image img = Image.FromStream(ms))
                        {
                            g.DrawImage(img, rect);
                        }
                    }
                    catch (Exception)
                    {
                        using (Pen pen = new Pen(Color.Red, 3)) g.DrawEllipse(pen, rect);
                    }
                }
            }
            PictureBox box = _boxes[pageNo - 1];
            Image old = box.Image;
            box.Image = page;
            old?.Dispose();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            foreach (PictureBox box in _boxes)
            {
                box.Left = Math.Max(PageGap, (ClientSize.Width - box.Width) / 2) + AutoScrollPosition.X;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) CloseFile();
            base.Dispose(disposing);
        }
        #endregion

        private Bitmap PageOf(int page)
        {
            if (page < 1 || page > _pages.Count) Fail("页码超出范围：" + page);
            return _pages[page - 1];
        }

        private void Fail(string message)
        {
            _lastError = message;
            throw new COMException(message);
        }

        private static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

        private static string Quote(string s) { return "\"" + s.Replace("\"", "\\\"") + "\""; }

        /// <summary>
        /// Runs a poppler tool; its output, or null when it fails or is not installed.
        /// </summary>
        private static string Run(string tool, string args)
        {
            try
            {
                ProcessStartInfo psi = new ProcessStartInfo(tool, args)
                {
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    RedirectStandardError = true,
                    RedirectStandardOutput = true,
                    StandardOutputEncoding = System.Text.Encoding.UTF8
                };
                using (Process p = Process.Start(psi))
                {
                    string output = p.StandardOutput.ReadToEnd();
                    p.StandardError.ReadToEnd();
                    p.WaitForExit();
                    return p.ExitCode == 0 ? output : null;
                }
            }
            catch (Win32Exception)
            {
                return null;
            }
        }
    }
}
