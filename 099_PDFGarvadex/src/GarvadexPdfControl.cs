using System;
using System.Windows.Forms;
using PDF.Interface;

namespace PDF.Garvadex
{
    public class GarvadexPdfControl : UserControl, IPdf
    {
        private string currFileName;
        private System.ComponentModel.ComponentResourceManager resources;
        private AxHWPOSTILLib.AxHWPostil _axHWPostil;
        private AxMAKESEALV6Lib.AxMakeSealV6 _MakeSealV6;
        private bool _isInitSuccess = false;
        private string _lastErrorMsg = "";
        private System.ComponentModel.IContainer components = null;

        public GarvadexPdfControl()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            resources = new System.ComponentModel.ComponentResourceManager(typeof(GarvadexPdfControl));
            InitializePdfComponent();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "garvadexPdfControl";
            this.ResumeLayout(false);
        }

        public string PdfType()
        {
            return GetPdfType();
        }

        /// <summary>
        /// Static so the type name is available without creating the control.
        /// </summary>
        public static string GetPdfType()
        {
            return "PDF.Garvadex";
        }

        public void InitializePdfComponent()
        {
            // Exceptions are caught rather than thrown from the constructor. IsInitSuccess and
            // GetLastErrorMsg report the outcome.
            try
            {
                _axHWPostil = new AxHWPOSTILLib.AxHWPostil();
                ((System.ComponentModel.ISupportInitialize)(this._axHWPostil)).BeginInit();
                // Layout stays suspended until InitializeComponent calls ResumeLayout after this
                // returns.
                this.SuspendLayout();
                // axHWPostil
                this._axHWPostil.Enabled = true;
                this._axHWPostil.Location = new System.Drawing.Point(37, 36);
                this._axHWPostil.Name = "axHWPostil";
                this._axHWPostil.Size = new System.Drawing.Size(100, 50);
                this._axHWPostil.TabIndex = 0;
                this._axHWPostil.Dock = System.Windows.Forms.DockStyle.Fill;
                this.Controls.Add(this._axHWPostil);
                ((System.ComponentModel.ISupportInitialize)(this._axHWPostil)).EndInit();
                this._axHWPostil.NotifyAfterAction += new AxHWPOSTILLib._DHWPostilEvents_NotifyAfterActionEventHandler(_axHWPostil_NotifyAfterAction);

                _MakeSealV6 = new AxMAKESEALV6Lib.AxMakeSealV6();
                ((System.ComponentModel.ISupportInitialize)(this._MakeSealV6)).BeginInit();
                // The seal control is added to Controls so it is created with this control, and
                // its zero size keeps it out of view.
                this._MakeSealV6.Size = new System.Drawing.Size(0, 0);
                this.Controls.Add(_MakeSealV6);
                ((System.ComponentModel.ISupportInitialize)(this._MakeSealV6)).EndInit();
                _isInitSuccess = true;
            }
            catch (Exception ex)
            {
                _isInitSuccess = false;
                _lastErrorMsg = ex.Message;
            }
        }

        private void _axHWPostil_NotifyAfterAction(object sender, AxHWPOSTILLib._DHWPostilEvents_NotifyAfterActionEvent e)
        {
            // Only action type 5 raises OnAddSignature, and it passes null event args.
            if (e.lActionType == 5)
            {
                if (OnAddSignature != null) OnAddSignature(sender, null);
            }
        }

        public bool IsInitSuccess
        {
            get { return _isInitSuccess; }
        }

        /// <summary>
        /// This hides UserControl.Dock: it reads and sets the viewer's docking, not this control's.
        /// </summary>
        public DockStyle Dock
        {
            get
            {
                return _axHWPostil.Dock;
            }
            set
            {
                _axHWPostil.Dock = value;
            }
        }

        public UserControl Control
        {
            get { return this; }
        }

        public int ShowView
        {
            get { return _axHWPostil.ShowView; }
            set { _axHWPostil.ShowView = value; }
        }

        public int ShowScrollBarButton
        {
            get { return _axHWPostil.ShowScrollBarButton; }
            set { _axHWPostil.ShowScrollBarButton = value; }
        }

        public bool ShowToolBar
        {
            // Any nonzero viewer value reads as true, and writes are always 1 or 0.
            get { return (_axHWPostil.ShowToolBar != 0); }
            set { _axHWPostil.ShowToolBar = value ? 1 : 0; }
        }

        public bool ShowDefMenu
        {
            get { return (_axHWPostil.ShowDefMenu != 0); }
            set { _axHWPostil.ShowDefMenu = value ? 1 : 0; }
        }

        public bool IsOpening
        {
            get { return (_axHWPostil.IsOpening() == 1); }
        }

        public int CurrPage
        {
            get
            {
                return _axHWPostil.CurrPage;
            }
            set
            {
                _axHWPostil.CurrPage = value;
            }
        }

        public int PageCount
        {
            get { return _axHWPostil.PageCount; }
        }

        public bool LoadFile(string filename)
        {
            try
            {
                if (_axHWPostil.LoadFile(filename) == 0)
                {
                    return false;
                }
                // The file name changes only on a nonzero load result. A failed or throwing load
                // keeps the previous name.
                currFileName = filename;
                return true;
            }
            catch { return false; }
        }

        public string PathName
        {
            get { return _axHWPostil.PathName; }
        }

        public bool AddQiFengSeal()
        {
            if (_axHWPostil.IsOpened() != 0)
            {
                int nLogin = _axHWPostil.Login("HWSEALDEMO**", 4, 0xFFFF, "DEMO", "");
                // Sealing goes ahead only when Login returns 0.
                if (nLogin != 0) return false;
                int iTotal = _axHWPostil.PageCount;
                string iPages = "";
                // Builds the page list 1 to iTotal-1, each followed by a comma: iTotal 4 gives
                // "1,2,3,". The last page is never listed.
                for (int i = 1; i < iTotal; i++)
                {
                    iPages += i + ",";
                }
                // A single-page document returns false without calling AddQifengSeal.
                if (iTotal > 1)
                {
                    // Integer division: 4 pages give 25, 3 give 33, so the shares may not sum to
                    // 100.
                    int iPer = 100 / iTotal;
                    int nRes = _axHWPostil.AddQifengSeal(0, "0,25000,1,3," + iPer + "," + iPages, "", "AUTO_ADD_SEAL_FROM_PATH");
                    // Success is only a result of exactly 1.
                    if (nRes != 1)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        public bool AddSeal()
        {
            if (_axHWPostil.IsOpened() != 0)
            {
                int nLogin = _axHWPostil.Login("", 1, 0xFFFF, "", "");
                // The action is set only after Login returns 0 on an opened document.
                if (nLogin != 0) return false;
                _axHWPostil.CurrAction = 2568;
            }
            return false;
        }

        public bool SaveAs(string filename)
        {
            if (string.IsNullOrEmpty(filename)) filename = currFileName;
            // Null or empty falls back to the current file. Saving to that file returns false
            // without writing when IsSaved is nonzero.
            if (filename == currFileName && _axHWPostil.IsSaved() != 0) return false;
            _axHWPostil.SaveTo(filename, "pdf", 0);
            _axHWPostil.IsSaved();
            return true;
        }

        public bool CloseDoc(int closeType)
        {
            if (_axHWPostil.CloseDoc(closeType) == 0)
            {
                return false;
            }
            else
            {
                // The file name is cleared only when the viewer reports a successful close.
                currFileName = "";
                return true;
            }
        }

        public bool IsHaveSigned
        {
            get
            {
                // Uses the same GetNoteNum argument as SignatureCount, so the two agree.
                return _axHWPostil.GetNoteNum(251) != 0;
            }
        }

        public int SignatureCount()
        {
            return _axHWPostil.GetNoteNum(251);
        }
        
        public string SignatureItem(int index)
        {
            return "";
        }

        public bool HasValidKey()
        {
            try
            {
                string serialNumber = _MakeSealV6.GetSerialNumberEx(1);
                // Without a serial number no seal is loaded.
                if (string.IsNullOrEmpty(serialNumber)) return false;
                _MakeSealV6.ResetContent();
                _MakeSealV6.LoadSeal(2, "", 0);
                int nextSeal = _MakeSealV6.GetNextSeal(0);
                // A key counts as valid only when GetNextSeal returns a positive value. Exceptions
                // are recorded and yield false.
                return nextSeal > 0;
            }
            catch (Exception ex)
            {
                _lastErrorMsg = ex.Message;
            }
            return false;
        }

        public string GetLastErrorMsg()
        {
            return _lastErrorMsg;
        }

        public bool AddWaterMark(string text, int nstrok, int fontSize, int rotate, bool back, int x, int y)
        {
            return true;
        }

        public event ControlEventHandler OnAddSignature;
    }
}
