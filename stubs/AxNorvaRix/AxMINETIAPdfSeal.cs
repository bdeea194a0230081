// Stand-in for the NorvaRix PDF seal control (the ActiveX control 001's AxHost wrapper
// AxNorvaRix.AxMINETIAPdfSeal hosts; there is no COM here and under Mono an AxHost can't create
// its window). Built in 001's place under the same name, with the members 235 (FrmShowPDF) and
// 298 (PDF.BeiJingCA) call. It shows the open document's name and pages as text (no rendering).
// Signing from a hash (235's QR-code signature): SetStampPic gives the seal picture, Pdf_Sign takes
// the document's SHA-256 hash and raises GetHashSign, GetHash gives it (base64) and Pdf_Pack writes
// the signature value given back into the document, after its last %%EOF, as a PDF comment. With
// no seal picture set the control would sign with its own seal key, which is not here: Pdf_Sign
// then places nothing and gives -1.
using System;
using System.ComponentModel;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace AxNorvaRix
{
    public class _DBJCAPdfSealEvents_PdfSignedEventEvent
    {
    }

    public class _DBJCAPdfSealEvents_PdfRemovedEventEvent
    {
    }

    public delegate void _DBJCAPdfSealEvents_PdfSignedEventEventHandler(object sender, _DBJCAPdfSealEvents_PdfSignedEventEvent e);

    public delegate void _DBJCAPdfSealEvents_PdfRemovedEventEventHandler(object sender, _DBJCAPdfSealEvents_PdfRemovedEventEvent e);

    public class AxMINETIAPdfSeal : UserControl, ISupportInitialize
    {
        private const string SealMark = "%NorvaRixSeal ";

        private readonly Label _view = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };
        private readonly Label _toolBar = new Label { Dock = DockStyle.Top, Height = 24, Text = "打开  保存  另存  打印  签章" };
        private string _path;
        private byte[] _document;
        private int _pageCount;
        private int _pageNum;
        private string _stampPic;
        private string _hash;

        public event EventHandler GetHashSign;

        public event _DBJCAPdfSealEvents_PdfSignedEventEventHandler PdfSignedEvent;

        public event _DBJCAPdfSealEvents_PdfRemovedEventEventHandler PdfRemovedEvent;

        public AxMINETIAPdfSeal()
        {
            Controls.Add(_view);
            Controls.Add(_toolBar);
        }

        /// <summary>The control's saved state in the designer's resources; nothing here reads it.</summary>
        [Browsable(false)]
        public AxHost.State OcxState { get; set; }

        public void BeginInit() { }

        public void EndInit() { }

        public virtual int Hide_ToolBar()
        {
            Show(() => _toolBar.Visible = false);
            return 0;
        }

        public virtual int Show_ToolBar()
        {
            Show(() => _toolBar.Visible = true);
            return 0;
        }

        /// <summary>The tool buttons named (comma separated) are hidden (state 2) or shown.</summary>
        public virtual int EnableTools(string toolNames, int state)
        {
            string tools = _toolBar.Text;
            foreach (string name in toolNames.Split(','))
            {
                tools = state == 2 ? tools.Replace(name, "").Trim() : (tools.Contains(name) ? tools : tools + "  " + name);
            }
            Show(() => _toolBar.Text = Regex.Replace(tools, " {3,}", "  "));
            return 0;
        }

        public virtual int Pdf_OnSize()
        {
            Show(() => _view.Invalidate());
            return 0;
        }

        public virtual int Pdf_Reload_page(int winW, int winH)
        {
            return Pdf_OnSize();
        }

        public virtual int Pdf_Open_path(string pdfpath)
        {
            if (string.IsNullOrEmpty(pdfpath) || !File.Exists(pdfpath))
            {
                return -1;
            }
            byte[] document = File.ReadAllBytes(pdfpath);
            if (!Encoding.ASCII.GetString(document, 0, Math.Min(5, document.Length)).StartsWith("%PDF"))
            {
                return -2;
            }
            _path = pdfpath;
            _document = document;
            _pageCount = Regex.Matches(Encoding.ASCII.GetString(document), @"/Type\s*/Page(?![s\w])").Count;
            _pageNum = _pageCount > 0 ? 1 : 0;
            _hash = null;
            ShowDocument();
            return 0;
        }

        public virtual string Pdf_GetFilePath()
        {
            return _path ?? "";
        }

        public virtual int Pdf_GetPageCount()
        {
            return _pageCount;
        }

        public virtual int Pdf_GetPageNum()
        {
            return _pageNum;
        }

        public virtual int Pdf_PageOn(int pagenum)
        {
            if (pagenum < 1 || pagenum > _pageCount)
            {
                return -1;
            }
            _pageNum = pagenum;
            ShowDocument();
            return 0;
        }

        public virtual void Pdf_Show_Outline()
        {
        }

        public virtual int Pdf_Save_Path(string savePath)
        {
            if (_document == null)
            {
                return -1;
            }
            File.WriteAllBytes(savePath, _document);
            return 0;
        }

        public virtual int Pdf_GetSealCount()
        {
            return _document == null ? 0 : Regex.Matches(Encoding.ASCII.GetString(_document), Regex.Escape(SealMark)).Count;
        }

        /// <summary>The seal picture (base64) the next Pdf_Sign places with a signature made outside.</summary>
        public virtual int SetStampPic(string strPicBuf)
        {
            try
            {
                Convert.FromBase64String(strPicBuf ?? "");
            }
            catch (FormatException)
            {
                return -1;
            }
            _stampPic = strPicBuf;
            return 0;
        }

        public virtual int Pdf_Sign()
        {
            if (_document == null || string.IsNullOrEmpty(_stampPic))
            {
                return -1;
            }
            using (SHA256 sha = SHA256.Create())
            {
                _hash = Convert.ToBase64String(sha.ComputeHash(_document));
            }
            GetHashSign?.Invoke(this, EventArgs.Empty);
            return 0;
        }

        public virtual string GetHash()
        {
            return _hash ?? "";
        }

        /// <summary>
        /// Writes the signature value made for GetHash's hash into the document (saved to its file):
        /// 0 done; -1 no hash asked for; -2 not a base64 value.
        /// </summary>
        public virtual int Pdf_Pack(string strBase64SignData)
        {
            if (_document == null || _hash == null)
            {
                return -1;
            }
            try
            {
                Convert.FromBase64String(strBase64SignData ?? "");
            }
            catch (FormatException)
            {
                return -2;
            }
            if (string.IsNullOrEmpty(strBase64SignData))
            {
                return -2;
            }
            string seal = "\n" + SealMark + _hash + " " + strBase64SignData + "\n%%EOF\n";
            using (FileStream file = new FileStream(_path, FileMode.Append, FileAccess.Write))
            {
                byte[] bytes = Encoding.ASCII.GetBytes(seal);
                file.Write(bytes, 0, bytes.Length);
            }
            _document = File.ReadAllBytes(_path);
            _hash = null;
            ShowDocument();
            PdfSignedEvent?.Invoke(this, new _DBJCAPdfSealEvents_PdfSignedEventEvent());
            return 0;
        }

        private void ShowDocument()
        {
            string text = Path.GetFileName(_path) + "\n第 " + _pageNum + " / " + _pageCount + " 页";
            int seals = Pdf_GetSealCount();
            if (seals > 0)
            {
                text += "\n已签章 " + seals + " 处";
            }
            Show(() => _view.Text = text);
        }

        /// <summary>The control is called from worker threads too (235 opens the PDF it made there).</summary>
        private void Show(MethodInvoker change)
        {
            if (InvokeRequired && IsHandleCreated)
            {
                BeginInvoke(change);
            }
            else
            {
                change();
            }
        }
    }
}
