/*
 * Wraps the ActiveX viewer axNPdfPreview1 in a UserControl that implements IPdf, so callers drive
 * PDF viewing and sealing through that interface. Nearly every viewer call returns a UInt32 status
 * in which zero means success, and the members here turn that into a bool, except HasValidKey,
 * where nonzero means true. LoadFile must succeed before the sealing methods act, because they
 * check IsOpening and return false otherwise. The control keeps the loaded path, a seal count and
 * the timestamp flag between calls. The viewer's sign and delete events are raised again to
 * subscribers as OnAddSignature and OnDelSignature.
 */
using System;
using System.Windows.Forms;
using PDF.Interface;

namespace PDF.JalvaLin
{
    public partial class JalvaLinPdfControl : System.Windows.Forms.UserControl, IPdf
    {
        /// <summary>
        /// Set only when LoadFile succeeds and cleared by CloseDoc; SaveAs falls back to it when
        /// given no name.
        /// </summary>
        private string currFileName;
        private bool _isInitSuccess = false;
        /// <summary>
        /// Holds the viewer's seal count right after a successful load, and -1 after
        /// InitializePdfComponent or CloseDoc.
        /// </summary>
        private int _signCount;
        private string _lastErrorMsg = "";

        /// <summary>
        /// Passed directly to Infosec_PDFSignSeal; SetSignatureWithTimeVisible keeps it at 1 or 0.
        /// </summary>
        private uint _withTime = 0;

        #region Construction

        public JalvaLinPdfControl()
        {
            InitializeComponent();
            _timerForFireAddSign = new Timer();
            _timerForFireAddSign.Interval = NOTIFICATION_INTERVAL;
            _timerForFireAddSign.Tick += new EventHandler(_timerForAddSign_Tick);

            _timerForFireDelSign = new Timer();
            _timerForFireDelSign.Interval = NOTIFICATION_INTERVAL;
            _timerForFireDelSign.Tick += new EventHandler(_timerForFireDelSign_Tick);
            // Must run after InitializeComponent, which creates axNPdfPreview1; it hides five
            // toolbar buttons by index (0 to 3 and 15).
            this.axNPdfPreview1.Infosec_ShowToolbarButton(0, false);
            this.axNPdfPreview1.Infosec_ShowToolbarButton(1, false);
            this.axNPdfPreview1.Infosec_ShowToolbarButton(2, false);
            this.axNPdfPreview1.Infosec_ShowToolbarButton(3, false);
            this.axNPdfPreview1.Infosec_ShowToolbarButton(15, false);
        }
        #endregion



        private Timer _timerForFireAddSign;
        private Timer _timerForFireDelSign;
        private const int NOTIFICATION_INTERVAL = 500;//milisecond 
        void _timerForFireDelSign_Tick(object sender, EventArgs e)
        {
        }
        void _timerForAddSign_Tick(object sender, EventArgs e)
        {
        }

        public bool IsInitSuccess
        {
            get
            {
                return this._isInitSuccess;
            }
        }

        /// <summary>
        /// Dock applies to this control itself and is forwarded to the inner viewer.
        /// </summary>
        public override DockStyle Dock
        {
            get { return base.Dock; }
            set { base.Dock = value; this.axNPdfPreview1.Dock = value; }
        }

        public UserControl Control
        {
            get { return this; }
        }

        public bool IsOpening
        {
            get
            {
                // Depends on the viewer reporting a current page above zero, so a closed or empty
                // viewer counts as not open.
                return CurrPage > 0;
            }
        }

        int _showView = 1;
        public int ShowView
        {
            get { return _showView; }
            set
            {
                // Only the value 1 shows the bookmark pane and any other value hides it, but the
                // value is stored as given, so 2 reads back as 2.
                this.axNPdfPreview1.Infosec_ShowBookmark(value == 1);

                _showView = value;
            }
        }

        public int ShowScrollBarButton
        {
            get;
            set;

        }

        bool _showToolBar = true;
        public bool ShowToolBar
        {
            get { return _showToolBar; }
            set
            {
                this.axNPdfPreview1.Infosec_ShowToolbar(value);

                _showToolBar = value;
            }
        }

        public bool ShowDefMenu
        {
            get;
            set;
        }

        public int CurrPage
        {
            // The viewer's unsigned page number is cast to int; the setter casts back, so a
            // negative value becomes a very large page number.
            get { return (int)this.axNPdfPreview1.Infosec_GetCurrentPage(); }
            set
            {
                UInt32 ret = this.axNPdfPreview1.Infosec_GotoPage((uint)value);
            }
        }
        public int PageCount
        {
            get { return (int)this.axNPdfPreview1.Infosec_GetPdfPages(); }
        }

        public string PathName
        {
            get
            {
                return this.axNPdfPreview1.Infosec_GetPdfPath();
            }
        }
        public bool IsHaveSigned
        {
            get
            {
                // Asks the viewer afresh on every read rather than using the count cached at load
                // time.
                return this.SignatureCount() != 0;
            }
        }
        public event ControlEventHandler OnAddSignature;

        public event ControlEventHandler OnDelSignature;

        public bool AddQiFengSeal()
        {
            // Does nothing and returns false when no document is open; 0 is the only argument
            // passed to the edge-seal call.
            if (!this.IsOpening)
                return false;
            UInt32 ret = axNPdfPreview1.Infosec_AddEdgeSeal(0);
            return ret == 0;
        }

        public bool AddSeal()
        {
            if (!this.IsOpening)
                return false;
            // Whether a timestamp is added comes from _withTime, so SetSignatureWithTimeVisible
            // must be called beforehand to change it.
            UInt32 ret = this.axNPdfPreview1.Infosec_PDFSignSeal(_withTime);
            return ret == 0;
        }

        public bool AddSeal(string picFilePath, string pwd, string position)
        {
            throw new NotSupportedException();
        }

        public int AddSeal(int sealStartNo, string pwd, string pages, int mode, string pos, string area)
        {
            throw new NotSupportedException();
        }

        public int AddSeal(int startPageNo, int endPageNo, int index, string pwd, int mode, string pos, string area)
        {
            throw new NotSupportedException();
        }

        public bool AddWaterMark(string text, int nstrok, int fontSize, int rotate, bool back, int x, int y)
        {
            // Pages are one-based in the viewer, so a 3-page document gets calls for pages 1, 2
            // and 3. The loop stops at the first failure, leaving earlier pages marked. With zero
            // pages it makes no call and returns true.
            for (uint i = 0; i < PageCount; i++)
            {
                UInt32 ret = this.axNPdfPreview1.Infosec_AddTextWaterMark(text, i + 1, (double)x, (double)y, (uint)fontSize, 1, (uint)rotate);
                if (ret != 0) return false;
            }
            return true;
        }

        public bool CloseDoc(int closeType)
        {
            // Returns true whatever happens in the viewer; the path and seal count are reset so
            // that later SaveAs and load state start over.
            this.axNPdfPreview1.Infosec_ClosePdfFile();
            this.currFileName = "";
            this._signCount = -1;
            return true;
        }

        public bool HasValidKey()
        {
            // The status here is read the other way round from the other calls: a zero result
            // means no device, and any nonzero result means present.
            UInt32 ret = this.axNPdfPreview1.Infosec_DevIsExist();
            if (ret == 0)
            {
                return false;
            }
            else
                return true;
        }

        public void InitializePdfComponent()
        {
            this._isInitSuccess = true;
            this._signCount = -1;
        }

        public bool LoadFile(string filename)
        {
            try
            {
                if (axNPdfPreview1 != null)
                {
                    // The path and seal count are updated only after the viewer reports success,
                    // so a failed open leaves the earlier values in place.
                    UInt32 ret = this.axNPdfPreview1.Infosec_OpenPdfByPath(filename);
                    if (ret != 0)
                    {
                        // For this one status the user also gets a message box naming the path,
                        // which warns that it is too long; every nonzero status returns false.
                        if (ret == 0x80002000)
                        {
                            MessageBox.Show("加载文件失败，文件路径过长，文件路径：" + filename, "提示");

                        }
                        return false;
                    }
                    this.currFileName = filename;
                    this._signCount = this.SignatureCount();
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string PdfType()
        {
            return GetPdfType();
        }

        public static string GetPdfType()
        {
            return "PDF.JalvaLin";
        }

        public bool SaveAs(string filename)
        {
            // A null or empty name saves over the path last loaded by LoadFile.
            if (String.IsNullOrEmpty(filename))
                filename = this.currFileName;

            UInt32 ret = this.axNPdfPreview1.Infosec_PdfSaveAs(filename);
            if (ret == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public void SetPreview()
        {
            // Compared with SetSignView, the only difference is that this hides the toolbar; both
            // hide bookmarks.
            axNPdfPreview1.Infosec_ShowToolbar(false);
            axNPdfPreview1.Infosec_ShowBookmark(false);
        }
        public void SetSignatureWithTimeVisible(bool visible)
        {
            if (visible)
            {
                _withTime = 1;
            }
            else
            {
                _withTime = 0;
            }
        }

        public void SetSignView()
        {
            axNPdfPreview1.Infosec_ShowToolbar(true);
            axNPdfPreview1.Infosec_ShowBookmark(false);
        }

        public int SignatureCount()
        {
            // The viewer's unsigned count is cast to int; IsHaveSigned and LoadFile both read it
            // through this method.
            return (int)(this.axNPdfPreview1.Infosec_GetSealCount());
        }

        public string SignatureItem(int index)
        {
            return "";
        }

        public string SignatureItemSubject(int index)
        {
            return "";
        }

        public string GetLastErrorMsg()
        {
            return this._lastErrorMsg;
        }

        public string GetLastSignatureCoordinate()
        {
            return "";
        }

        private void axNPdfPreview1_AfterSignPDF(object sender, AxNPdfPreviewLib._DNPdfPreviewEvents_AfterSignPDFEvent e)
        {
            // In both this and the delete event the sender is the viewer, not this control.
            if (OnAddSignature != null)
                this.OnAddSignature(sender, new ControlEventArgs(this));
        }

        /// <summary>
        /// Raises OnDelSignature only when there are subscribers, wrapping this control in
        /// ControlEventArgs the same way the add-signature handler does.
        /// </summary>
        private void axNPdfPreview1_AfterDelSignature(object sender, EventArgs e)
        {
            if (OnDelSignature != null)
            {
                ControlEventArgs arg = new ControlEventArgs(this);
                this.OnDelSignature(sender, arg);
            }
        }

    }
}
