// Stand-in for the DSOFramer ActiveX control (the Office document host that Comm.Controls.Office.ExOffice
// embeds). There is no ActiveX or Office here, and under Mono an AxHost cannot create its window, so this
// is a plain Control with the members the callers use: it keeps the document file it was given, paints
// its name, copies it on Save and raises the control's events. No Office document object exists, so
// ActiveDocument is always null.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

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
        private string documentFile;
        private bool hasDocument;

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
        /// The Office document object; there is no Office here, so none.
        /// </summary>
        [Browsable(false)]
        public object ActiveDocument
        {
            get { return null; }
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
            hasDocument = true;
            Invalidate();
            OnDocumentOpened?.Invoke(this, new _DFramerCtlEvents_OnDocumentOpenedEvent(documentFile));
        }

        public void CreateNew(object progIdOrTemplate)
        {
            CloseDocument();
            hasDocument = true;
            Invalidate();
            OnDocumentOpened?.Invoke(this, new _DFramerCtlEvents_OnDocumentOpenedEvent(string.Empty));
        }

        /// <summary>
        /// Saves the open document to saveAsDocument (or back to its own file): the file it was opened
        /// from is copied, since nothing here can change its content.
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
            if (documentFile != null && !string.Equals(target, documentFile, StringComparison.OrdinalIgnoreCase))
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
            OnDocumentClosed?.Invoke(this, EventArgs.Empty);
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
            TextRenderer.DrawText(e.Graphics, text, Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
