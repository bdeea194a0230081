/*
 * Wraps a COM ActiveX control, identified by its class id, as a Windows Forms control so that .NET
 * code can host it and call it. The AxHost base creates the control. AttachInterfaces then stores
 * its COM interface in ocx, and CreateSink connects an event multicaster to the control's event
 * interface through a connection point, which DetachSink later disconnects. Each public method
 * checks that ocx is set and throws InvalidActiveXStateException if it is not. Otherwise the
 * method passes its arguments unchanged to the same-named COM method and returns that method's
 * result without interpreting, validating or converting it.
 */
namespace AxNorvaRix
{
    [System.Windows.Forms.AxHost.ClsidAttribute("{7ded794d-f536-45b0-9ec1-15e3a3c8668d}")]
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    public partial class AxMINETIAPdfSeal : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// COM interface of the hosted control, assigned only in AttachInterfaces. It stays null
        /// before the control is created or if that cast fails, and every wrapper method refuses to
        /// run while it is null.
        /// </summary>
        private NorvaRix._DBJCAPdfSeal ocx;

        /// <summary>
        /// Event sink passed to the connection point in CreateSink; each call to CreateSink creates
        /// a new one.
        /// </summary>
        private AxMINETIAPdfSealEventMulticaster eventMulticaster;

        /// <summary>
        /// Connection to the control's event source, used by DetachSink to disconnect. It stays
        /// null if CreateSink failed before assigning it.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// The string given to the base constructor is the same class id as in the ClsidAttribute
        /// above. AxHost uses it to create the COM object, so both must change together.
        /// </summary>
        public AxMINETIAPdfSeal() :
                base("7ded794d-f536-45b0-9ec1-15e3a3c8668d")
        {
        }

        /// <summary>
        /// Like the other int wrappers below, this returns the control's result unchanged; the
        /// meaning of the values is defined by the control, not here.
        /// </summary>
        public virtual int Hide_ToolBar()
        {
            if ((this.ocx == null))
            {
                // Throwing here, instead of calling through a null ocx, gives callers the standard
                // AxHost error naming the method and marking it as a method invoke. The same check
                // guards every wrapper.
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Hide_ToolBar", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.Hide_ToolBar();
            return retVal;
        }

        public virtual int Show_ToolBar()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Show_ToolBar", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.Show_ToolBar();
            return retVal;
        }

        public virtual int Pdf_Open()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Pdf_Open", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.Pdf_Open();
            return retVal;
        }

        public virtual int Pdf_Save()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Pdf_Save", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.Pdf_Save();
            return retVal;
        }

        public virtual int Pdf_ZoomIn()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Pdf_ZoomIn", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.Pdf_ZoomIn();
            return retVal;
        }

        public virtual int Pdf_ZoomOut()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Pdf_ZoomOut", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.Pdf_ZoomOut();
            return retVal;
        }

        public virtual int Pdf_PageUp()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Pdf_PageUp", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.Pdf_PageUp();
            return retVal;
        }

        public virtual int Pdf_PageDown()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Pdf_PageDown", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.Pdf_PageDown();
            return retVal;
        }

        /// <summary>
        /// pagenum is forwarded without any range check against Pdf_GetPageCount or Pdf_GetPageNum,
        /// so bounds handling is left to the control.
        /// </summary>
        public virtual int Pdf_PageOn(int pagenum)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Pdf_PageOn", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.Pdf_PageOn(pagenum);
            return retVal;
        }

        public virtual int Pdf_OnSize()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Pdf_OnSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.Pdf_OnSize();
            return retVal;
        }

        public virtual int Pdf_Sign()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Pdf_Sign", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.Pdf_Sign();
            return retVal;
        }

        public virtual int Pdf_Verify()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Pdf_Verify", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.Pdf_Verify();
            return retVal;
        }

        /// <summary>
        /// pdfpath is passed through exactly as given, including null or an empty string. No file
        /// existence check happens on the .NET side.
        /// </summary>
        public virtual int Pdf_Open_path(string pdfpath)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Pdf_Open_path", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.Pdf_Open_path(pdfpath);
            return retVal;
        }

        /// <summary>
        /// winW and winH are forwarded as plain ints. Nothing here reads the host control's own
        /// Width or Height, so callers must supply the size they want.
        /// </summary>
        public virtual int Pdf_Reload_page(int winW, int winH)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Pdf_Reload_page", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.Pdf_Reload_page(winW, winH);
            return retVal;
        }

        public virtual int Pdf_GetPageCount()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Pdf_GetPageCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.Pdf_GetPageCount();
            return retVal;
        }

        public virtual int Pdf_GetPageNum()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Pdf_GetPageNum", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.Pdf_GetPageNum();
            return retVal;
        }

        /// <summary>
        /// String results such as this one come back exactly as the COM call returned them, so a
        /// caller may receive null and should check before use.
        /// </summary>
        public virtual string Pdf_GetFileName()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Pdf_GetFileName", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.Pdf_GetFileName();
            return retVal;
        }

        public virtual string Pdf_GetFilePath()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Pdf_GetFilePath", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.Pdf_GetFilePath();
            return retVal;
        }

        public virtual int GetFileChange()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetFileChange", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.GetFileChange();
            return retVal;
        }

        public virtual int Pdf_Save_Path(string savePath)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Pdf_Save_Path", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.Pdf_Save_Path(savePath);
            return retVal;
        }

        public virtual int Pdf_BatchSign()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Pdf_BatchSign", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.Pdf_BatchSign();
            return retVal;
        }

        public virtual int Pdf_Go_SignPos()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Pdf_Go_SignPos", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.Pdf_Go_SignPos();
            return retVal;
        }

        /// <summary>
        /// The only wrapper with no return value; after the null check it simply invokes the COM
        /// method.
        /// </summary>
        public virtual void Pdf_Show_Outline()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Pdf_Show_Outline", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Pdf_Show_Outline();
        }

        /// <summary>
        /// Returns the control's string unchanged. No Base64 decoding is done here, so callers
        /// convert it themselves if they need bytes.
        /// </summary>
        public virtual string Pdf_GetFileBase64()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Pdf_GetFileBase64", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.Pdf_GetFileBase64();
            return retVal;
        }

        public virtual string FileBatchSeal()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FileBatchSeal", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.FileBatchSeal();
            return retVal;
        }

        public virtual string FileBatchVerify()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FileBatchVerify", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.FileBatchVerify();
            return retVal;
        }

        /// <summary>
        /// toolNames and state are both passed through untouched; the control decides the string's
        /// format and which state values are allowed.
        /// </summary>
        public virtual int EnableTools(string toolNames, int state)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnableTools", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.EnableTools(toolNames, state);
            return retVal;
        }

        /// <summary>
        /// strPaths goes through as a single string, so a list of several paths must already be
        /// joined in the form the control expects. The result string is returned unparsed.
        /// </summary>
        public virtual string FileBatchSignByPath(string strPaths)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FileBatchSignByPath", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.FileBatchSignByPath(strPaths);
            return retVal;
        }

        public virtual string FileBatchVerifyByPath(string strPaths)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FileBatchVerifyByPath", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.FileBatchVerifyByPath(strPaths);
            return retVal;
        }

        public virtual int Pdf_GetSealCount()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Pdf_GetSealCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.Pdf_GetSealCount();
            return retVal;
        }

        public virtual int Pdf_PagingSign()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Pdf_PagingSign", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.Pdf_PagingSign();
            return retVal;
        }

        /// <summary>
        /// Called by AxHost to hook up events. It relies on ocx having already been set by
        /// AttachInterfaces, because ocx is the event source given to the connection point.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                // The multicaster receives this wrapper as its parent so that event callbacks from
                // the COM control can be routed back to it.
                this.eventMulticaster = new AxMINETIAPdfSealEventMulticaster(this);
                // Advises the control's connection point for the _DBJCAPdfSealEvents interface.
                // Any exception, for example when ocx is null or the control offers no such
                // connection point, is caught and ignored. The control then stays usable without
                // events, and cookie may remain unset.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(NorvaRix._DBJCAPdfSealEvents));
            }
            catch (System.Exception )
            {
            }
        }

        /// <summary>
        /// Called by AxHost to tear down the event hookup made in CreateSink.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                // If CreateSink never set cookie, this throws a NullReferenceException that the
                // catch swallows, so teardown continues without an error.
                this.cookie.Disconnect();
            }
            catch (System.Exception )
            {
            }
        }

        /// <summary>
        /// Runs once AxHost has the COM object; the cast fixes which interface every wrapper method
        /// calls.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                // If the object does not support _DBJCAPdfSeal, the cast throws and the catch
                // swallows it, leaving ocx null. Later wrapper calls then fail with
                // InvalidActiveXStateException instead of failing here.
                this.ocx = ((NorvaRix._DBJCAPdfSeal)(this.GetOcx()));
            }
            catch (System.Exception )
            {
            }
        }
    }

    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class AxMINETIAPdfSealEventMulticaster : NorvaRix._DBJCAPdfSealEvents
    {
        /// <summary>
        /// Back-reference to the hosting wrapper, set once in the constructor.
        /// </summary>
        private AxMINETIAPdfSeal parent;

        /// <summary>
        /// Implements the control's event interface so it can be registered as the sink in
        /// CreateSink. The parent is stored without a null check.
        /// </summary>
        public AxMINETIAPdfSealEventMulticaster(AxMINETIAPdfSeal parent)
        {
            this.parent = parent;
        }
    }
}
