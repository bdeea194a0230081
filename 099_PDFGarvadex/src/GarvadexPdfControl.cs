/*
 * Hosts an invisible seal-key ActiveX control inside this user control and uses it to check
 * whether a usable seal key is present, and sets display options on a second postil control.
 * InitializePdfComponent must run first; it records success or the error message in shared fields
 * that the key check also writes.
 */
using System;
using System.Windows.Forms;
using PDF.Interface;

namespace PDF.Garvadex
{
    /// <summary>
    /// The members GarvadexPdfControl.PdfInterface.cs and the designer file lack: the seal-key control and
    /// the key check through it.
    /// </summary>
    public partial class GarvadexPdfControl : UserControl, IPdf
    {
        private AxMAKESEALV6Lib.AxMakeSealV6 _MakeSealV6;

        public void InitializePdfComponent()
        {
            try
            {
                _MakeSealV6 = new AxMAKESEALV6Lib.AxMakeSealV6();
                ((System.ComponentModel.ISupportInitialize)(this._MakeSealV6)).BeginInit();
                // Zero size keeps the control invisible while Controls.Add still gives it a parent
                // to be hosted in.
                this._MakeSealV6.Size = new System.Drawing.Size(0, 0);
                this.Controls.Add(_MakeSealV6);
                ((System.ComponentModel.ISupportInitialize)(this._MakeSealV6)).EndInit();
                _isInitSuccess = true;
            }
            catch (Exception ex)
            {
                // On failure, callers can read the reason from _lastErrorMsg.
                _isInitSuccess = false;
                _lastErrorMsg = ex.Message;
            }
        }

        public bool HasValidKey()
        {
            try
            {
                string serialNumber = _MakeSealV6.GetSerialNumberEx(1);
                // An empty serial number means no key, so seals are never loaded.
                if (string.IsNullOrEmpty(serialNumber)) return false;
                _MakeSealV6.ResetContent();
                _MakeSealV6.LoadSeal(2, "", 0);
                // The key counts as valid only if, after clearing and loading seals, this returns
                // a number above zero.
                int nextSeal = _MakeSealV6.GetNextSeal(0);
                return nextSeal > 0;
            }
            catch (Exception ex)
            {
                // Any exception falls through to false.
                _lastErrorMsg = ex.Message;
            }
            return false;
        }

        public int AddSeal(int sealStartNo, string pwd, string pages, int mode, string pos, string area)
        {
            return 0;
        }

        public string GetLastSignatureCoordinate()
        {
            return "";
        }

        public void SetSignatureWithTimeVisible(bool visible)
        {
            this._axHWPostil.SetValue("PREDEF_TIMEFORMAT", "1537");
            this._axHWPostil.SetValue("ADD_FORCETYPE_VALUE", "32768");
        }

        public void SetPreview()
        {
            this._axHWPostil.ShowDefMenu = 0;
            this._axHWPostil.ShowToolBar = 0;
        }

        public void SetSignView()
        {
            // Differs from SetPreview only by showing the toolbar.
            this._axHWPostil.ShowDefMenu = 0;
            this._axHWPostil.ShowToolBar = 1;
        }
    }
}
