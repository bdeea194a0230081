// Stand-in for the DSOFramer ActiveX control (the Office document host that Comm.Controls.Office.ExOffice
// embeds). There is no ActiveX or Office here, and under Mono an AxHost cannot create its window, so this
// is a plain Control with the members the callers use. Word documents (.doc, .docx, .dot ... or the
// "Word.Document" ProgID) are opened through the Word stand-in (stubs/Microsoft.Office.Interop.Word), whose
// Document is ActiveDocument; Save writes it. The control paints the document's name and text. Other
// files are only kept: ActiveDocument is null for them and Save copies the file.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Word = Microsoft.Office.Interop.Word;

namespace AxDSOFramer
{
    public delegate void _DFramerCtlEvents_BeforeDocumentSavedEventHandler(object sender, _DFramerCtlEvents_BeforeDocumentSavedEvent e);
    public delegate void _DFramerCtlEvents_OnActivationChangeEventHandler(object sender, _DFramerCtlEvents_OnActivationChangeEvent e);
    public delegate void _DFramerCtlEvents_OnDocumentOpenedEventHandler(object sender, _DFramerCtlEvents_OnDocumentOpenedEvent e);

    /// <summary>
    /// Arguments of BeforeDocumentSaved: setting cancel stops the save.
    /// </summary>
    public class _DFramerCtlEvents_BeforeDocumentSavedEvent
    {
        public bool cancel;

        public _DFramerCtlEvents_BeforeDocumentSavedEvent(bool cancel)
        {
            this.cancel = cancel;
        }
    }

    /// <summary>
    /// Arguments of OnActivationChange.
    /// </summary>
    public class _DFramerCtlEvents_OnActivationChangeEvent
    {
        public bool fGoingActive;

        public _DFramerCtlEvents_OnActivationChangeEvent(bool fGoingActive)
        {
            this.fGoingActive = fGoingActive;
        }
    }

    /// <summary>
    /// Arguments of OnDocumentOpened.
    /// </summary>
    public class _DFramerCtlEvents_OnDocumentOpenedEvent
    {
        public string file;

        public _DFramerCtlEvents_OnDocumentOpenedEvent(string file)
        {
            this.file = file;
        }
    }

    public class AxFramerControl : Control, ISupportInitialize
    {
        private static readonly string[] WordExtensions = { ".doc", ".docx", ".docm", ".dot", ".dotm", ".rtf", ".wps" };
        private string documentFile;
        private bool hasDocument;
        private Word.ApplicationClass word;
        private Word.Document wordDocument;

        public AxFramerControl()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            BackColor = SystemColors.AppWorkspace;
        }

        public event _DFramerCtlEvents_BeforeDocumentSavedEventHandler BeforeDocumentSaved;
        public event EventHandler OnDocumentClosed;
        public event _DFramerCtlEvents_OnActivationChangeEventHandler OnActivationChange;
        public event _DFramerCtlEvents_OnDocumentOpenedEventHandler OnDocumentOpened;

        /// <summary>
        /// The open document's object: a Word.Document for Word documents, else null.
        /// </summary>
        [Browsable(false)]
        public object ActiveDocument
        {
            get { return wordDocument; }
        }

        public string Caption { get; set; } = string.Empty;

        public bool Menubar { get; set; } = true;

        public bool Titlebar { get; set; } = true;

        public bool Toolbars { get; set; } = true;

        [Browsable(false)]
        public AxHost.State OcxState { get; set; }

        public void Open(object document)
        {
            Open(document, false, null, null, null);
        }

        public void Open(object document, object readOnly, object progId, object webUsername, object webPassword)
        {
            string file = Convert.ToString(document);
            if (!File.Exists(file))
                throw new FileNotFoundException("Document not found", file);
            CloseDocument();
            documentFile = Path.GetFullPath(file);
            if (IsWord(file, progId))
            {
                object name = documentFile, ro = readOnly, missing = Type.Missing;
                wordDocument = WordApp().Documents.Open(ref name, ref missing, ref ro, ref missing, ref missing, ref missing, ref missing,
                    ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
            }
            hasDocument = true;
            Invalidate();
            OnDocumentOpened?.Invoke(this, new _DFramerCtlEvents_OnDocumentOpenedEvent(documentFile));
        }

        public void CreateNew(object progIdOrTemplate)
        {
            CloseDocument();
            string name = Convert.ToString(progIdOrTemplate);
            if (IsWord(name, name))
            {
                object template = File.Exists(name) ? (object)name : Type.Missing, missing = Type.Missing;
                wordDocument = WordApp().Documents.Add(ref template, ref missing, ref missing, ref missing);
            }
            hasDocument = true;
            Invalidate();
            OnDocumentOpened?.Invoke(this, new _DFramerCtlEvents_OnDocumentOpenedEvent(string.Empty));
        }

        /// <summary>
        /// Saves the open document to saveAsDocument (or back to its own file): a Word document is written
        /// by the Word stand-in, any other file is copied.
        /// </summary>
        public void Save(object saveAsDocument, object overwriteExisting, object webUsername, object webPassword)
        {
            if (!hasDocument)
                throw new InvalidOperationException("No document is open.");
            _DFramerCtlEvents_BeforeDocumentSavedEvent e = new _DFramerCtlEvents_BeforeDocumentSavedEvent(false);
            BeforeDocumentSaved?.Invoke(this, e);
            if (e.cancel)
                return;
            string target = saveAsDocument == null ? documentFile : Convert.ToString(saveAsDocument);
            if (string.IsNullOrEmpty(target))
                throw new InvalidOperationException("The new document has no file name.");
            target = Path.GetFullPath(target);
            if (wordDocument != null)
            {
                if (File.Exists(target) && !Convert.ToBoolean(overwriteExisting) && !string.Equals(target, documentFile, StringComparison.OrdinalIgnoreCase))
                    throw new IOException("The file already exists: " + target);
                object name = target, missing = Type.Missing;
                wordDocument.SaveAs(ref name, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
                    ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
                documentFile = target;
                Invalidate();
            }
            else if (documentFile != null && !string.Equals(target, documentFile, StringComparison.OrdinalIgnoreCase))
                File.Copy(documentFile, target, Convert.ToBoolean(overwriteExisting));
        }

        /// <summary>
        /// Closes the open document.
        /// </summary>
        public void Close()
        {
            CloseDocument();
            Invalidate();
        }

        private void CloseDocument()
        {
            if (!hasDocument)
                return;
            hasDocument = false;
            documentFile = null;
            if (wordDocument != null)
            {
                object no = Word.WdSaveOptions.wdDoNotSaveChanges, missing = Type.Missing;
                Word.Document closing = wordDocument;
                wordDocument = null;
                if (word.Documents.Cast<Word.Document>().Contains(closing))
                    closing.Close(ref no, ref missing, ref missing);
            }
            OnDocumentClosed?.Invoke(this, EventArgs.Empty);
        }

        private Word.ApplicationClass WordApp()
        {
            return word ?? (word = new Word.ApplicationClass());
        }

        private static bool IsWord(string file, object progId)
        {
            string id = Convert.ToString(progId);
            if (id.StartsWith("Word.", StringComparison.OrdinalIgnoreCase))
                return true;
            return WordExtensions.Contains((Path.GetExtension(file) ?? string.Empty).ToLowerInvariant());
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            OnActivationChange?.Invoke(this, new _DFramerCtlEvents_OnActivationChangeEvent(true));
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            OnActivationChange?.Invoke(this, new _DFramerCtlEvents_OnActivationChangeEvent(false));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            string text = hasDocument ? (documentFile != null ? Path.GetFileName(documentFile) : Caption) : Caption;
            if (wordDocument == null)
            {
                TextRenderer.DrawText(e.Graphics, text, Font, ClientRectangle, ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
                return;
            }
            // The document's name, then its text, one paragraph a line.
            Rectangle page = Rectangle.Inflate(ClientRectangle, -8, -8);
            e.Graphics.FillRectangle(Brushes.White, page);
            string body = wordDocument.Content.Text.Replace("\a", "\t").Replace("\r", Environment.NewLine);
            TextRenderer.DrawText(e.Graphics, (text ?? string.Empty) + Environment.NewLine + Environment.NewLine + body, Font,
                Rectangle.Inflate(page, -6, -6), Color.Black, TextFormatFlags.Left | TextFormatFlags.Top | TextFormatFlags.WordBreak);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
