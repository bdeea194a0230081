/*
 * Hosts an ActiveX PDF reader control in Windows Forms. AxSZPdfReader derives from AxHost, which
 * creates the COM object from the class id. AttachInterfaces stores that object as _DSZPdfReader
 * in ocx, and every property and method passes its call on to ocx after checking it is not null.
 * CreateSink connects an AxSZPdfReaderEventMulticaster to the control's _DSZPdfReaderEvents
 * interface. The control calls the multicaster, which packs the arguments into an event-data
 * object and raises the matching .NET event on the wrapper. For PrepareSign and BeforeSign, the
 * handler's nResult is copied back to the control, and DetachSink disconnects the sink through the
 * stored cookie.
 */
namespace AxSZPdfReaderLib
{
    using System;

    /// <summary>
    /// The class id here must match the one passed to the base constructor. DesignTimeVisible lets
    /// the control appear on the designer surface, and DefaultEvent makes double-clicking it in the
    /// designer generate a PrepareSign handler.
    /// </summary>
    [System.Windows.Forms.AxHost.ClsidAttribute("{3169242f-6d36-417a-9c26-39213b4e3f60}")]
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    [System.ComponentModel.DefaultEvent("PrepareSign")]
    public class AxSZPdfReader : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// Typed COM interface of the hosted control, set only by AttachInterfaces. While it is
        /// null, every wrapper member throws InvalidActiveXStateException, so the control must be
        /// created before any call.
        /// </summary>
        private SZPdfReaderLib._DSZPdfReader ocx;
        /// <summary>
        /// Event sink that the control calls back into. It is created in CreateSink and holds a
        /// reference back to this wrapper so it can raise the .NET events.
        /// </summary>
        private AxSZPdfReaderEventMulticaster eventMulticaster;
        /// <summary>
        /// Connection that links the sink to the control's event interface. DetachSink needs it to
        /// disconnect, and it stays null if CreateSink fails.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// AxHost uses this class id string to create the COM object when the control's handle is
        /// created, not at construction time.
        /// </summary>
        public AxSZPdfReader() : base("3169242f-6d36-417a-9c26-39213b4e3f60")
        {
            // Makes the designer's About Box command call AboutBox below, which passes the request
            // on to the control.
            SetAboutBoxDelegate(new System.Windows.Forms.AxHost.AboutBoxDelegate(this.AboutBox));
        }

        /// <summary>
        /// Hidden keeps the designer from writing this property into generated code, so it has to
        /// be set at run time after the control exists. DispId gives the dispatch id under which
        /// the control exposes the property.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual bool ShowToolBar
        {
            get
            {
                // This null guard is repeated in every member. It turns a call made before the
                // control is attached into InvalidActiveXStateException, naming the member and
                // whether it was a get, set or method call.
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowToolBar", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ShowToolBar;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowToolBar", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ShowToolBar = value;
            }
        }

        /// <summary>
        /// Same pattern as ShowToolBar: hidden from designer serialization and bound to its own
        /// dispatch id on the control.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual bool ShowBookMark
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowBookMark", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ShowBookMark;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowBookMark", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ShowBookMark = value;
            }
        }

        /// <summary>
        /// Raised through the multicaster when the control calls PrepareSign. A handler can change
        /// e.nResult, and that value is passed back to the control.
        /// </summary>
        public event _DSZPdfReaderEvents_PrepareSignEventHandler PrepareSign;

        /// <summary>
        /// Raised before a signature is placed. As with PrepareSign, e.nResult set by the handler
        /// is copied back to the control.
        /// </summary>
        public event _DSZPdfReaderEvents_BeforeSignEventHandler BeforeSign;

        public event _DSZPdfReaderEvents_AfterSignEventHandler AfterSign;

        public event _DSZPdfReaderEvents_WhenTextFoundEventHandler WhenTextFound;

        public event _DSZPdfReaderEvents_AfterDeleteSealEventHandler AfterDeleteSeal;

        /// <summary>
        /// Also reached from the designer's About Box command through the delegate set in the
        /// constructor.
        /// </summary>
        public virtual void AboutBox()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }

        /// <summary>
        /// Returns the control's own integer result unchanged, and the wrapper does not interpret
        /// it. LoadFileStream, QuietlySign, FindText, GoToPage and SaveFile follow the same
        /// pattern.
        /// </summary>
        public virtual int LoadFile(string strFilePath)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LoadFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.LoadFile(strFilePath);
            return returnValue;
        }

        /// <summary>
        /// Takes the content as a string, not a .NET Stream, and passes it to the control as is.
        /// </summary>
        public virtual int LoadFileStream(string strFileStream)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LoadFileStream", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.LoadFileStream(strFileStream);
            return returnValue;
        }

        public virtual int QuietlySign(int nPage, int nX, int nY)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("QuietlySign", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.QuietlySign(nPage, nX, nY);
            return returnValue;
        }

        public virtual int FindText(string strText, bool bMatchCase)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FindText", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.FindText(strText, bMatchCase);
            return returnValue;
        }

        /// <summary>
        /// Passes an integer result to the control. It is separate from the nResult fields that
        /// PrepareSign and BeforeSign handlers can set.
        /// </summary>
        public virtual void SetEventResult(int nResult)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetEventResult", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetEventResult(nResult);
        }

        /// <summary>
        /// The control exposes this as an indexed property keyed by nID. C# cannot declare such a
        /// property, so the getter and setter are plain methods.
        /// </summary>
        public virtual bool get_ShowToolBarButton(int nID)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_ShowToolBarButton", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool returnValue = this.ocx.get_ShowToolBarButton(nID);
            return returnValue;
        }

        /// <summary>
        /// Setter half of the indexed property. param0 is the value assigned for button nID.
        /// </summary>
        public virtual void set_ShowToolBarButton(int nID, bool param0)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("set_ShowToolBarButton", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_ShowToolBarButton(nID, param0);
        }

        public virtual int GetPageCount()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPageCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.GetPageCount();
            return returnValue;
        }

        public virtual int GetCurPageNo()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCurPageNo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.GetCurPageNo();
            return returnValue;
        }

        public virtual int GoToPage(int nPageNo, int nX, int nY)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GoToPage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.GoToPage(nPageNo, nX, nY);
            return returnValue;
        }

        public virtual int GetSealCount()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSealCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.GetSealCount();
            return returnValue;
        }

        public virtual void SetSealImageFile(string strFilePath)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetSealImageFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetSealImageFile(strFilePath);
        }

        public virtual void SetSealImageStream(string strImageStream)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetSealImageStream", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetSealImageStream(strImageStream);
        }

        public virtual void TriggerSign(int nFlag)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TriggerSign", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.TriggerSign(nFlag);
        }

        public virtual int SaveFile(string strFilePath)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.SaveFile(strFilePath);
            return returnValue;
        }

        public virtual void UnloadFile()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UnloadFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.UnloadFile();
        }

        public virtual bool IsFileModified()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsFileModified", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool returnValue = this.ocx.IsFileModified();
            return returnValue;
        }

        /// <summary>
        /// AxHost calls this to hook up events. It uses ocx, so it depends on AttachInterfaces
        /// having run first; if ocx is null, the connection cannot be made and no events reach the
        /// wrapper.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxSZPdfReaderEventMulticaster(this);
                // Finds the control's connection point for _DSZPdfReaderEvents and registers the
                // multicaster on it. The returned cookie is kept so the registration can be
                // undone.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(SZPdfReaderLib._DSZPdfReaderEvents));
            }
            catch (System.Exception e)
            {
            }
        }

        /// <summary>
        /// AxHost calls this when the control is torn down, so the control stops calling into a
        /// sink whose wrapper is going away.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                // cookie is null if CreateSink did not complete, and the catch absorbs that case
                // as well.
                this.cookie.Disconnect();
            }
            catch (System.Exception e)
            {
            }
        }

        /// <summary>
        /// AxHost calls this once the COM object exists. It is the only place ocx is assigned.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                // If the object does not support _DSZPdfReader, the cast throws and is caught,
                // leaving ocx null, so later member calls throw InvalidActiveXStateException.
                this.ocx = ((SZPdfReaderLib._DSZPdfReader)(this.GetOcx()));
            }
            catch (System.Exception e)
            {
            }
        }

        /// <summary>
        /// Called by the multicaster with the wrapper as sender. If no handler is subscribed, e
        /// comes back unchanged, so the control receives its own nResult again.
        /// </summary>
        internal void RaiseOnPrepareSign(object sender, _DSZPdfReaderEvents_PrepareSignEvent e)
        {
            // Delegate invocation runs each subscribed handler in order on the same e. When
            // several handlers set nResult, the last assignment is the one returned.
            if ((this.PrepareSign != null))
            {
                this.PrepareSign(sender, e);
            }
        }

        internal void RaiseOnBeforeSign(object sender, _DSZPdfReaderEvents_BeforeSignEvent e)
        {
            if ((this.BeforeSign != null))
            {
                this.BeforeSign(sender, e);
            }
        }

        internal void RaiseOnAfterSign(object sender, _DSZPdfReaderEvents_AfterSignEvent e)
        {
            if ((this.AfterSign != null))
            {
                this.AfterSign(sender, e);
            }
        }

        internal void RaiseOnWhenTextFound(object sender, _DSZPdfReaderEvents_WhenTextFoundEvent e)
        {
            if ((this.WhenTextFound != null))
            {
                this.WhenTextFound(sender, e);
            }
        }

        internal void RaiseOnAfterDeleteSeal(object sender, _DSZPdfReaderEvents_AfterDeleteSealEvent e)
        {
            if ((this.AfterDeleteSeal != null))
            {
                this.AfterDeleteSeal(sender, e);
            }
        }
    }

    /// <summary>
    /// PrepareSign 事件的事件数据类。
    /// </summary>
    public class _DSZPdfReaderEvents_PrepareSignEvent
    {
        /// <summary>
        /// Public fields rather than properties, so a handler can assign nResult directly on the
        /// object the multicaster reads back.
        /// </summary>
        public string strCert;
        /// <summary>
        /// Starts with the value the control passed by reference. If the control passes 0 and a
        /// handler sets 1, the multicaster writes 1 back.
        /// </summary>
        public int nResult;
        public _DSZPdfReaderEvents_PrepareSignEvent(string strCert, int nResult)
        {
            this.strCert = strCert;
            this.nResult = nResult;
        }
    }

    /// <summary>
    /// BeforeSign 事件的事件数据类。
    /// </summary>
    public class _DSZPdfReaderEvents_BeforeSignEvent
    {
        /// <summary>
        /// Page and position reported by the control. Only nResult is copied back after the
        /// handlers run.
        /// </summary>
        public int nPage;
        public int nX;
        public int nY;
        public int nResult;
        public _DSZPdfReaderEvents_BeforeSignEvent(int nPage, int nX, int nY, int nResult)
        {
            this.nPage = nPage;
            this.nX = nX;
            this.nY = nY;
            this.nResult = nResult;
        }
    }

    /// <summary>
    /// AfterSign 事件的事件数据类。
    /// </summary>
    public class _DSZPdfReaderEvents_AfterSignEvent
    {
        /// <summary>
        /// The control's file content after signing, delivered as a string. Nothing is returned to
        /// the control.
        /// </summary>
        public string strFileStream;
        public _DSZPdfReaderEvents_AfterSignEvent(string strFileStream)
        {
            this.strFileStream = strFileStream;
        }
    }

    /// <summary>
    /// WhenTextFound 事件的事件数据类。
    /// </summary>
    public class _DSZPdfReaderEvents_WhenTextFoundEvent
    {
        /// <summary>
        /// Page and the left, top, right and bottom edges of the match, exactly as the control
        /// reports them, with no conversion.
        /// </summary>
        public int nPage;
        public int nLeft;
        public int nTop;
        public int nRight;
        public int nBottom;
        public _DSZPdfReaderEvents_WhenTextFoundEvent(int nPage, int nLeft, int nTop, int nRight, int nBottom)
        {
            this.nPage = nPage;
            this.nLeft = nLeft;
            this.nTop = nTop;
            this.nRight = nRight;
            this.nBottom = nBottom;
        }
    }

    /// <summary>
    /// AfterDeleteSeal 事件的事件数据类。
    /// </summary>
    public class _DSZPdfReaderEvents_AfterDeleteSealEvent
    {
        public string strFileStream;
        public _DSZPdfReaderEvents_AfterDeleteSealEvent(string strFileStream)
        {
            this.strFileStream = strFileStream;
        }
    }

    /// <summary>
    ///处理基础 ActiveX 控件引发的事件的事件接收器类。
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxSZPdfReaderEventMulticaster : SZPdfReaderLib._DSZPdfReaderEvents
    {
        /// <summary>
        /// Wrapper whose Raise methods the sink calls. It is passed as sender, so handlers receive
        /// the AxSZPdfReader and not the raw COM object.
        /// </summary>
        private AxSZPdfReader parent;

        public AxSZPdfReaderEventMulticaster(AxSZPdfReader parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// Called by the control through its connection point on the thread where the control fires
        /// the event.
        /// </summary>
        public virtual void PrepareSign(string strCert, ref int nResult)
        {
            // nResult is copied into the event object because a ref parameter cannot be kept
            // across the handler call.
            _DSZPdfReaderEvents_PrepareSignEvent e = new _DSZPdfReaderEvents_PrepareSignEvent(strCert, nResult);
            this.parent.RaiseOnPrepareSign(this.parent, e);
            // Writes the handler's value back through the ref parameter, which is how the control
            // receives the answer.
            nResult = e.nResult;
        }

        /// <summary>
        /// Same round trip as PrepareSign. Page and position go in unchanged, and only nResult
        /// comes back.
        /// </summary>
        public virtual void BeforeSign(int nPage, int nX, int nY, ref int nResult)
        {
            _DSZPdfReaderEvents_BeforeSignEvent e = new _DSZPdfReaderEvents_BeforeSignEvent(nPage, nX, nY, nResult);
            this.parent.RaiseOnBeforeSign(this.parent, e);
            nResult = e.nResult;
        }

        /// <summary>
        /// The control passes no by-reference argument here, so nothing is copied back after the
        /// handlers run.
        /// </summary>
        public virtual void AfterSign(string strFileStream)
        {
            _DSZPdfReaderEvents_AfterSignEvent e = new _DSZPdfReaderEvents_AfterSignEvent(strFileStream);
            this.parent.RaiseOnAfterSign(this.parent, e);
        }

        /// <summary>
        /// Packs the five coordinates into one object so handlers get a standard sender-and-data
        /// signature.
        /// </summary>
        public virtual void WhenTextFound(int nPage, int nLeft, int nTop, int nRight, int nBottom)
        {
            _DSZPdfReaderEvents_WhenTextFoundEvent e = new _DSZPdfReaderEvents_WhenTextFoundEvent(nPage, nLeft, nTop, nRight, nBottom);
            this.parent.RaiseOnWhenTextFound(this.parent, e);
        }

        /// <summary>
        /// Works like AfterSign but for seal deletion. The content string is passed through
        /// unchanged.
        /// </summary>
        public virtual void AfterDeleteSeal(string strFileStream)
        {
            _DSZPdfReaderEvents_AfterDeleteSealEvent e = new _DSZPdfReaderEvents_AfterDeleteSealEvent(strFileStream);
            this.parent.RaiseOnAfterDeleteSeal(this.parent, e);
        }
    }

    /// <summary>
    ///表示将处理 PrepareSign 事件的方法。
    /// </summary>
    public delegate void _DSZPdfReaderEvents_PrepareSignEventHandler(object sender, _DSZPdfReaderEvents_PrepareSignEvent e);

    /// <summary>
    ///表示将处理 BeforeSign 事件的方法。
    /// </summary>
    public delegate void _DSZPdfReaderEvents_BeforeSignEventHandler(object sender, _DSZPdfReaderEvents_BeforeSignEvent e);

    /// <summary>
    ///表示将处理 AfterSign 事件的方法。
    /// </summary>
    public delegate void _DSZPdfReaderEvents_AfterSignEventHandler(object sender, _DSZPdfReaderEvents_AfterSignEvent e);

    /// <summary>
    ///表示将处理 WhenTextFound 事件的方法。
    /// </summary>
    public delegate void _DSZPdfReaderEvents_WhenTextFoundEventHandler(object sender, _DSZPdfReaderEvents_WhenTextFoundEvent e);

    /// <summary>
    ///表示将处理 AfterDeleteSeal 事件的方法。
    /// </summary>
    public delegate void _DSZPdfReaderEvents_AfterDeleteSealEventHandler(object sender, _DSZPdfReaderEvents_AfterDeleteSealEvent e);
}
