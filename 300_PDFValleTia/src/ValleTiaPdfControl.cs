/*
 * Wraps a signing PDF viewer control (MainWindow) as a Windows Forms user control that fulfils the
 * IPdf contract, so callers can open, sign, save and close documents through one interface.
 * InitializePdfComponent must run first: it creates the viewer, docks it inside this control and
 * subscribes to its sign and delete notifications. Those notifications start one of two
 * half-second timers, and each timer's tick refreshes the cached signature count before raising
 * OnAddSignature or OnDelSignature. Failures in most operations are caught and their message kept
 * for GetLastErrorMsg instead of being thrown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PDF.Interface;
using XdPdfSigner;
using XdPdfSignature;

namespace PDF.ValleTia
{
    public class ValleTiaPdfControl : UserControl, IPdf
    {
        /// <summary>
        /// Set only by InitializePdfComponent; stays false until that method has run without
        /// throwing.
        /// </summary>
        private bool _isInitSuccess = false;
        /// <summary>
        /// Created in InitializePdfComponent, so every member that reads it assumes that method has
        /// already run successfully.
        /// </summary>
        private MainWindow xdPDfSigner;
        /// <summary>
        /// Holds the message of the most recent caught exception and is never cleared by a later
        /// successful call.
        /// </summary>
        private string _lastErrorMsg = "";
        private string currFileName;
        /// <summary>
        /// Written on each timer tick from the viewer's SignatureCount; no member shown here reads
        /// it back.
        /// </summary>
        private int _signCount;
        private Timer _timerForFireAddSign;
        private Timer _timerForFireDelSign;

        private Container components = null;

        public ValleTiaPdfControl()
            : base()
        {
            InitializeComponent();
            // Both timers are Windows Forms timers, so their Tick handlers run on the UI thread
            // and can raise events that handlers use to touch controls directly.
            _timerForFireAddSign = new Timer();
            _timerForFireAddSign.Interval = 500;
            _timerForFireAddSign.Tick += new EventHandler(_timerForAddSign_Tick);
             _timerForFireDelSign = new Timer();
            _timerForFireDelSign.Interval = 500;
            _timerForFireDelSign.Tick += new EventHandler(_timerForFireDelSign_Tick);
        }

        /// <summary>
        /// Stops the timer first so each Start produces a single tick, then refreshes the signature
        /// count and raises OnDelSignature with this control as the event argument.
        /// </summary>
        private void _timerForFireDelSign_Tick(object sender, EventArgs e)
        {
            this._timerForFireDelSign.Stop();
            this._signCount = this.xdPDfSigner.SignatureCount;
            if (this.OnDelSignature != null)
            {
                ControlEventArgs control_e = new ControlEventArgs(this);
                this.OnDelSignature(sender, control_e);
            }
        }

        /// <summary>
        /// Same pattern as the delete tick: a single tick about 500 ms after the viewer reports a
        /// new signature, then OnAddSignature is raised with this control as the argument.
        /// </summary>
        private void _timerForAddSign_Tick(object sender, EventArgs e)
        {
            this._timerForFireAddSign.Stop();
            this._signCount = this.xdPDfSigner.SignatureCount;
            if (this.OnAddSignature != null)
                this.OnAddSignature(sender, new ControlEventArgs(this));
        }

        public string PdfType()
        {
            return GetPdfType();
        }

        /// <summary>
        /// Static so the type identifier is available without creating a control; the instance
        /// PdfType forwards to it.
        /// </summary>
        public static string GetPdfType()
        {
            return "PDF.ValleTia";
        }

        /// <summary>
        /// Any exception while building the viewer is caught and stored in _lastErrorMsg, and
        /// callers should check IsInitSuccess afterwards.
        /// </summary>
        public void InitializePdfComponent()
        {
            try
            {
                this.xdPDfSigner = new MainWindow();
                this.Controls.Add(this.xdPDfSigner);
                this.xdPDfSigner.Dock = DockStyle.Fill;
                this.xdPDfSigner.MenuBarVisible = false;
                // This handler is attached to the viewer's own SizeChanged, so whenever the
                // viewer's size changes it is set back to this control's size.
                this.xdPDfSigner.SizeChanged += new EventHandler(ValleTiaPdfControl_SizeChanged);
                this.xdPDfSigner.AfterSignPdf += new EventHandler(xdPDfSigner_AfterSignPdf);
                this.xdPDfSigner.AfterDeleteSignature += new EventHandler(xdPDfSigner_AfterDeleteSignature);
                this._isInitSuccess = true;
            }
            catch (Exception ex)
            {
                this._isInitSuccess = false;
                this._lastErrorMsg = ex.Message;
            }
        }

        /// <summary>
        /// Only starts the delete timer; the event to callers is raised later from the timer's
        /// tick.
        /// </summary>
        void xdPDfSigner_AfterDeleteSignature(object sender, EventArgs e)
        {
            this._timerForFireDelSign.Start();
        }

        void xdPDfSigner_AfterSignPdf(object sender, EventArgs e)
        {
            this._timerForFireAddSign.Start();
        }

        private void ValleTiaPdfControl_SizeChanged(object sender, EventArgs e)
        {
            this.xdPDfSigner.Size = this.Size;
        }

        #region IPdf 成员

        public bool IsInitSuccess
        {
            get { return _isInitSuccess;}
        }

        public UserControl Control
        {
            get { return this; }
        }

        public bool IsOpening
        {
            // Asks the viewer directly rather than keeping a local flag.
            get { return this.xdPDfSigner.IsOpened(); }
        }

        public int ShowView
        {
            // 1 means the viewer's side bar is visible and 0 means it is hidden.
            get
            {
                //获得显示视图
                return (this.xdPDfSigner.SideBarVisible) ? 1 : 0;
            }
            // Only the value 1 shows the side bar; 0 or any other number hides it.
            set
            {
                //设置显示视图
                this.xdPDfSigner.SideBarVisible = (value == 1);
            }
        }

        public int ShowScrollBarButton
        {
            get
            {
                return 1;
            }
            set
            {
                
            }
        }

        public bool ShowToolBar
        {
            get
            {
                return this.xdPDfSigner.ToolBarVisible;
            }
            set
            {
                this.xdPDfSigner.ToolBarVisible = value;
            }
        }

        public bool ShowDefMenu
        {
            get
            {
                return this.xdPDfSigner.MenuBarVisible;
            }
            set
            {
                this.xdPDfSigner.MenuBarVisible = value;
            }
        }

        public int CurrPage
        {
            get
            {
                return this.xdPDfSigner.CurrentPageNumber;
            }
            set
            {
                // Navigation goes through the viewer's GoPage rather than by assigning a page
                // property.
                this.xdPDfSigner.GoPage(value);
            }
        }

        public int PageCount
        {
            get { return this.xdPDfSigner.PageCount; }
        }

        /// <summary>
        /// Returns true only when the viewer reports ERR_NONE, and only then records the path for
        /// PathName; a non-success error code returns false without changing _lastErrorMsg.
        /// </summary>
        public bool LoadFile(string filename)
        {
            try
            {
                Error error = this.xdPDfSigner.Open(filename, "", "");
                if (error == XdPdfSignature.Error.ERR_NONE)
                {
                    this.currFileName = filename;
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                this._lastErrorMsg = ex.Message;
                return false;
            }
        }

        public string PathName
        {
            get { return this.currFileName; }
        }

        /// <summary>
        /// Asks the viewer to start a cross sign; true means the call returned without an
        /// exception.
        /// </summary>
        public bool AddQiFengSeal()
        {
            try
            {
                this.xdPDfSigner.TriggerCrossSign();
                return true;
            }
            catch (Exception ex)
            {
                this._lastErrorMsg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Starts the viewer's multi-sign action; the other AddSeal overloads all forward here.
        /// </summary>
        public bool AddSeal()
        {
            try
            {
                this.xdPDfSigner.TriggerMultiSign();
                return true;
            }
            catch (Exception ex)
            {
                this._lastErrorMsg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Forwards to the parameterless AddSeal without using any of its arguments.
        /// </summary>
        public bool AddSeal(string picFilePath, string pwd, string position)
        {
            return this.AddSeal();
        }

        /// <summary>
        /// Forwards to AddSeal() and maps true to 1 and false to 0.
        /// </summary>
        public int AddSeal(int sealStartNo, string pwd, string pages, int mode, string pos, string area)
        {
            return AddSeal() ? 1 : 0;
        }

        /// <summary>
        /// Same mapping as the overload above: 1 when AddSeal() succeeds, 0 when it fails.
        /// </summary>
        public int AddSeal(int startPageNo, int endPageNo, int index, String pwd, int mode, String pos, String area)
        {
            return AddSeal() ? 1 : 0;
        }

        /// <summary>
        /// A normal return from Save is reported as success, so only an exception gives false.
        /// </summary>
        public bool SaveAs(string filename)
        {
            try
            {
                this.xdPDfSigner.Save(filename, "", "");
                return true;
            }
            catch (Exception ex)
            {
                this._lastErrorMsg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Closes the viewer's document whatever closeType is passed.
        /// </summary>
        public bool CloseDoc(int closeType)
        {
            try
            {
                this.xdPDfSigner.Close();
                return true;
            }
            catch (Exception ex)
            {
                this._lastErrorMsg = ex.Message;
                return false;
            }
        }

        public bool IsHaveSigned
        {
            get
            {
                return this.xdPDfSigner.SignatureCount > 0;
            }
        }

        public int SignatureCount()
        {
            return this.xdPDfSigner.SignatureCount;
        }

        public string SignatureItem(int index)
        {
            // The index is passed through unchanged to GetSignature, and the text returned is the
            // signature object's ToString.
            ISignature sig = this.xdPDfSigner.GetSignature(index);
            return sig.ToString();
        }

        public string SignatureItemSubject(int index)
        {
            return "";
        }

        public bool HasValidKey()
        {
            // Reports the viewer's USBKEYReady flag.
            return this.xdPDfSigner.USBKEYReady;
        }

        public string GetLastErrorMsg()
        {
            return this._lastErrorMsg;
        }

        public string GetLastSignatureCoordinate()
        {
            return "";
        }

        /// <summary>
        /// Raised from the add timer's tick, not directly from the viewer's AfterSignPdf event.
        /// </summary>
        public event ControlEventHandler OnAddSignature;
        public event ControlEventHandler OnDelSignature;
        

        public bool AddWaterMark(string text, int nstrok, int fontSize, int rotate, bool back, int x, int y)
        {
            return true;
        }
        #endregion

        public void SetSignatureWithTimeVisible(bool visible)
        {
            // Passes the flag to the viewer's needSignTime.
            xdPDfSigner.needSignTime(visible);
        }

        /// <summary>
        /// 设置为预览模式
        /// </summary>
        public void SetPreview()
        {
            // Preview mode differs from sign mode only in hiding the toolbar.
            this.ShowToolBar = false;
        }

        /// <summary>
        /// 设置为签章模式
        /// </summary>
        public void SetSignView()
        {
            this.ShowToolBar = true;
        }

        /// <summary>
        /// The timers are disposed here; the viewer was added to Controls, so base.Dispose disposes
        /// it along with the other child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _timerForFireAddSign.Dispose();
                _timerForFireDelSign.Dispose();
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ValleTiaPdfControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ValleTiaPdfControl";
            this.Size = new System.Drawing.Size(501, 367);
            this.ResumeLayout(false);

        }
    }
}
