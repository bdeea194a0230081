/*
 * Hosts an ActiveX PDF signing control, identified by a fixed CLSID, as a Windows Forms control so
 * that .NET code can call its methods and receive its events. Once AxHost creates the COM object,
 * AttachInterfaces stores its interface in ocx. Every public method checks that field, forwards
 * its arguments unchanged and returns the control's result as is. CreateSink connects a sink
 * object to the control's event connection point. The internal RaiseOn* methods invoke the handler
 * lists that the public events build up. Method calls therefore work only after the control has
 * been created and attached; before that, each one throws InvalidActiveXStateException.
 */
namespace AxWelviLio
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    /// <summary>
    /// DesignTimeVisible(true) lets the forms designer offer the control. The ClsidAttribute
    /// carries the same GUID as the string passed to the base constructor, so the attribute and the
    /// constructor refer to the same COM class.
    /// </summary>
    [DesignTimeVisible(true), AxHost.ClsidAttribute("{27dd22ac-f026-49fb-8733-aabb4da82b8c}")]
    public class AxBELVOVIAPdfSignCtrl : AxHost
    {
        /// <summary>
        /// COM interface of the hosted control. It stays null until AttachInterfaces succeeds.
        /// Every forwarding method tests it first, so a failed cast there makes each later call
        /// throw InvalidActiveXStateException rather than NullReferenceException.
        /// </summary>
        private WelviLio._DSZCAPdfSignCtrl ocx;
        /// <summary>
        /// Sink object that CreateSink builds with a reference to this wrapper and registers with
        /// the control's connection point for the event interface.
        /// </summary>
        private AxBELVOVIAPdfSignCtrlEventMulticaster eventMulticaster;
        /// <summary>
        /// Connection handle created in CreateSink and released in DetachSink. It stays null if the
        /// ConnectionPointCookie constructor threw, because CreateSink swallows the exception
        /// before the assignment happens.
        /// </summary>
        private ConnectionPointCookie cookie;
        /// <summary>
        /// Backing handler lists for the public events below. Six use typed handler delegates and
        /// the other fourteen are plain EventHandler. Each field is null while nobody is
        /// subscribed, which is why every RaiseOn* method tests it before invoking.
        /// </summary>
        private _DSZCAPdfSignCtrlEvents_OnOpenFileEventHandler OnOpenFileEvent;
        private EventHandler OnDoSealSuccessEvent;
        private _DSZCAPdfSignCtrlEvents_OnStartWaitingEventHandler OnStartWaitingEvent;
        private _DSZCAPdfSignCtrlEvents_OnEndWaitEventHandler OnEndWaitEvent;
        private EventHandler OnPrePubSealEvent;
        private EventHandler OnSaveAsEvent;
        private EventHandler OnPrePrivSealEvent;
        private EventHandler OnPrePagingSealEvent;
        private _DSZCAPdfSignCtrlEvents_OnBookMarkSwitchEventHandler OnBookMarkSwitchEvent;
        private _DSZCAPdfSignCtrlEvents_OnPageNoChangedEventHandler OnPageNoChangedEvent;
        private EventHandler OnPreHandWriteEvent;
        private EventHandler OnClickEventEvent;
        private _DSZCAPdfSignCtrlEvents_OnDeleteSealEventHandler OnDeleteSealEvent;
        private EventHandler OnAfterOpenFileEvent;
        private EventHandler OnAfterCloseFileEvent;
        private EventHandler OnAfterSignPDFEvent;
        private EventHandler OnAfterDelSignatureEvent;
        private EventHandler OnAfterControlReadyEvent;
        private EventHandler OnAfterAddCommentEvent;
        private EventHandler OnAfterDelCommentEvent;

        /// <summary>
        /// The accessors are written out so that each add and remove runs under
        /// MethodImplOptions.Synchronized. For instance members this locks on the wrapper itself,
        /// so all accessors share one lock and concurrent subscriptions cannot lose a handler.
        /// Delegate.Combine appends: subscribing A and then B invokes A first, then B.
        /// Delegate.Remove drops the last matching occurrence, leaves the list unchanged if the
        /// handler is absent, and sets the field back to null when the only handler is removed.
        /// </summary>
        public event _DSZCAPdfSignCtrlEvents_OnBookMarkSwitchEventHandler OnBookMarkSwitch
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnBookMarkSwitchEvent = (_DSZCAPdfSignCtrlEvents_OnBookMarkSwitchEventHandler)Delegate.Combine(this.OnBookMarkSwitchEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnBookMarkSwitchEvent = (_DSZCAPdfSignCtrlEvents_OnBookMarkSwitchEventHandler)Delegate.Remove(this.OnBookMarkSwitchEvent, value);
            }
        }

        /// <summary>
        /// Typed event whose argument object travels unchanged from RaiseOnOnDeleteSeal to each
        /// handler. It uses the same locked Combine and Remove pattern as OnBookMarkSwitch.
        /// </summary>
        public event _DSZCAPdfSignCtrlEvents_OnDeleteSealEventHandler OnDeleteSeal
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnDeleteSealEvent = (_DSZCAPdfSignCtrlEvents_OnDeleteSealEventHandler)Delegate.Combine(this.OnDeleteSealEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnDeleteSealEvent = (_DSZCAPdfSignCtrlEvents_OnDeleteSealEventHandler)Delegate.Remove(this.OnDeleteSealEvent, value);
            }
        }

        /// <summary>
        /// Typed event raised through RaiseOnOnEndWait. Subscribing the same handler twice makes it
        /// run twice per raise, and one remove call takes out only one of the copies.
        /// </summary>
        public event _DSZCAPdfSignCtrlEvents_OnEndWaitEventHandler OnEndWait
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnEndWaitEvent = (_DSZCAPdfSignCtrlEvents_OnEndWaitEventHandler)Delegate.Combine(this.OnEndWaitEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnEndWaitEvent = (_DSZCAPdfSignCtrlEvents_OnEndWaitEventHandler)Delegate.Remove(this.OnEndWaitEvent, value);
            }
        }

        /// <summary>
        /// Typed event raised through RaiseOnOnOpenFile. It is separate from AfterOpenFile, which
        /// has its own backing field and raiser and carries plain EventArgs.
        /// </summary>
        public event _DSZCAPdfSignCtrlEvents_OnOpenFileEventHandler OnOpenFile
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnOpenFileEvent = (_DSZCAPdfSignCtrlEvents_OnOpenFileEventHandler)Delegate.Combine(this.OnOpenFileEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnOpenFileEvent = (_DSZCAPdfSignCtrlEvents_OnOpenFileEventHandler)Delegate.Remove(this.OnOpenFileEvent, value);
            }
        }

        /// <summary>
        /// Typed event raised through RaiseOnOnPageNoChanged. Handlers get the
        /// _DSZCAPdfSignCtrlEvents_OnPageNoChangedEvent object exactly as the raiser received it.
        /// </summary>
        public event _DSZCAPdfSignCtrlEvents_OnPageNoChangedEventHandler OnPageNoChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnPageNoChangedEvent = (_DSZCAPdfSignCtrlEvents_OnPageNoChangedEventHandler)Delegate.Combine(this.OnPageNoChangedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnPageNoChangedEvent = (_DSZCAPdfSignCtrlEvents_OnPageNoChangedEventHandler)Delegate.Remove(this.OnPageNoChangedEvent, value);
            }
        }

        /// <summary>
        /// Typed event raised through RaiseOnOnStartWaiting. OnEndWait has its own field, so a
        /// handler that must see both has to subscribe to each event separately.
        /// </summary>
        public event _DSZCAPdfSignCtrlEvents_OnStartWaitingEventHandler OnStartWaiting
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnStartWaitingEvent = (_DSZCAPdfSignCtrlEvents_OnStartWaitingEventHandler)Delegate.Combine(this.OnStartWaitingEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnStartWaitingEvent = (_DSZCAPdfSignCtrlEvents_OnStartWaitingEventHandler)Delegate.Remove(this.OnStartWaitingEvent, value);
            }
        }

        /// <summary>
        /// This and the events that follow use EventHandler, so handlers receive only the sender
        /// and whatever EventArgs the matching RaiseOn* method was given.
        /// </summary>
        public event EventHandler AfterAddComment
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnAfterAddCommentEvent = (EventHandler)Delegate.Combine(this.OnAfterAddCommentEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnAfterAddCommentEvent = (EventHandler)Delegate.Remove(this.OnAfterAddCommentEvent, value);
            }
        }

        /// <summary>
        /// Backed by OnAfterCloseFileEvent and raised by RaiseOnAfterCloseFile. Subscribing does
        /// not depend on the control being attached, because the accessors touch only the local
        /// field.
        /// </summary>
        public event EventHandler AfterCloseFile
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnAfterCloseFileEvent = (EventHandler)Delegate.Combine(this.OnAfterCloseFileEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnAfterCloseFileEvent = (EventHandler)Delegate.Remove(this.OnAfterCloseFileEvent, value);
            }
        }

        /// <summary>
        /// Backed by OnAfterControlReadyEvent. Handlers can be attached before the COM object
        /// exists, since the accessors never use ocx.
        /// </summary>
        public event EventHandler AfterControlReady
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnAfterControlReadyEvent = (EventHandler)Delegate.Combine(this.OnAfterControlReadyEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnAfterControlReadyEvent = (EventHandler)Delegate.Remove(this.OnAfterControlReadyEvent, value);
            }
        }

        /// <summary>
        /// Backed by OnAfterDelCommentEvent and raised by RaiseOnAfterDelComment, which is the
        /// counterpart of RaiseOnAfterAddComment.
        /// </summary>
        public event EventHandler AfterDelComment
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnAfterDelCommentEvent = (EventHandler)Delegate.Combine(this.OnAfterDelCommentEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnAfterDelCommentEvent = (EventHandler)Delegate.Remove(this.OnAfterDelCommentEvent, value);
            }
        }

        /// <summary>
        /// Backed by OnAfterDelSignatureEvent. The locked add and remove keep the handler list
        /// consistent even when handlers are attached from another thread.
        /// </summary>
        public event EventHandler AfterDelSignature
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnAfterDelSignatureEvent = (EventHandler)Delegate.Combine(this.OnAfterDelSignatureEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnAfterDelSignatureEvent = (EventHandler)Delegate.Remove(this.OnAfterDelSignatureEvent, value);
            }
        }

        /// <summary>
        /// Backed by OnAfterOpenFileEvent and raised by RaiseOnAfterOpenFile. It is independent of
        /// the typed OnOpenFile event.
        /// </summary>
        public event EventHandler AfterOpenFile
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnAfterOpenFileEvent = (EventHandler)Delegate.Combine(this.OnAfterOpenFileEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnAfterOpenFileEvent = (EventHandler)Delegate.Remove(this.OnAfterOpenFileEvent, value);
            }
        }

        /// <summary>
        /// Backed by OnAfterSignPDFEvent and raised by RaiseOnAfterSignPDF.
        /// </summary>
        public event EventHandler AfterSignPDF
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnAfterSignPDFEvent = (EventHandler)Delegate.Combine(this.OnAfterSignPDFEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnAfterSignPDFEvent = (EventHandler)Delegate.Remove(this.OnAfterSignPDFEvent, value);
            }
        }

        /// <summary>
        /// The public name is ClickEvent, backed by OnClickEventEvent and fired through
        /// RaiseOnClickEvent. It is a separate event from the inherited Control.Click, and the
        /// class does not connect the two.
        /// </summary>
        public event EventHandler ClickEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnClickEventEvent = (EventHandler)Delegate.Combine(this.OnClickEventEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnClickEventEvent = (EventHandler)Delegate.Remove(this.OnClickEventEvent, value);
            }
        }

        /// <summary>
        /// Unlike the After* events, the public name keeps the On prefix. The backing field adds an
        /// Event suffix, giving OnDoSealSuccessEvent.
        /// </summary>
        public event EventHandler OnDoSealSuccess
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnDoSealSuccessEvent = (EventHandler)Delegate.Combine(this.OnDoSealSuccessEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnDoSealSuccessEvent = (EventHandler)Delegate.Remove(this.OnDoSealSuccessEvent, value);
            }
        }

        /// <summary>
        /// Backed by OnPreHandWriteEvent and raised by RaiseOnOnPreHandWrite.
        /// </summary>
        public event EventHandler OnPreHandWrite
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnPreHandWriteEvent = (EventHandler)Delegate.Combine(this.OnPreHandWriteEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnPreHandWriteEvent = (EventHandler)Delegate.Remove(this.OnPreHandWriteEvent, value);
            }
        }

        /// <summary>
        /// Backed by OnPrePagingSealEvent. It is one of three Pre* seal events, each with its own
        /// field and raiser.
        /// </summary>
        public event EventHandler OnPrePagingSeal
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnPrePagingSealEvent = (EventHandler)Delegate.Combine(this.OnPrePagingSealEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnPrePagingSealEvent = (EventHandler)Delegate.Remove(this.OnPrePagingSealEvent, value);
            }
        }

        /// <summary>
        /// Backed by OnPrePrivSealEvent and raised by RaiseOnOnPrePrivSeal.
        /// </summary>
        public event EventHandler OnPrePrivSeal
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnPrePrivSealEvent = (EventHandler)Delegate.Combine(this.OnPrePrivSealEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnPrePrivSealEvent = (EventHandler)Delegate.Remove(this.OnPrePrivSealEvent, value);
            }
        }

        /// <summary>
        /// Backed by OnPrePubSealEvent and raised by RaiseOnOnPrePubSeal.
        /// </summary>
        public event EventHandler OnPrePubSeal
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnPrePubSealEvent = (EventHandler)Delegate.Combine(this.OnPrePubSealEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnPrePubSealEvent = (EventHandler)Delegate.Remove(this.OnPrePubSealEvent, value);
            }
        }

        /// <summary>
        /// Backed by OnSaveAsEvent and raised by RaiseOnOnSaveAs. The event shares only its name
        /// stem with the SaveAs method, and the wrapper links the two in no way.
        /// </summary>
        public event EventHandler OnSaveAs
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnSaveAsEvent = (EventHandler)Delegate.Combine(this.OnSaveAsEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnSaveAsEvent = (EventHandler)Delegate.Remove(this.OnSaveAsEvent, value);
            }
        }

        /// <summary>
        /// Passes the CLSID string to AxHost, which uses it to create the COM control later.
        /// Registering AboutBox lets AxHost's About command call into the control. Because the
        /// delegate is built from a virtual method, an override in a subclass is the one invoked.
        /// </summary>
        public AxBELVOVIAPdfSignCtrl() : base("27dd22ac-f026-49fb-8733-aabb4da82b8c")
        {
            this.SetAboutBoxDelegate(new AboutBoxDelegate(this.AboutBox));
        }

        /// <summary>
        /// Coordinates and the page index are short, so values are limited to -32768..32767; a
        /// caller that casts 40000 to short passes -25536. The short result comes back unchanged,
        /// and any meaning it has is the control's.
        /// </summary>
        public virtual short AddComment(short nPageIndex, short nXPos, short nYPos, string strContent, string strAuthor)
        {
            // Every forwarding method repeats this guard. The exception names the method and marks
            // the failure as a method invocation, so the message identifies the exact call made
            // before the control was attached.
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AddComment", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short num = this.ocx.AddComment(nPageIndex, nXPos, nYPos, strContent, strAuthor);
            return num;
        }

        /// <summary>
        /// The size arguments come as picHeight and then picWidth, the reverse of AddQRCodeEx.
        /// Swapping them compiles but silently swaps the dimensions. Alpha and rotate are shorts
        /// passed through with no range check.
        /// </summary>
        public virtual int AddGenerateCode(string numStr, int nPageIndex, float left, float bottom, float picHeight, float picWidth, short alpha, short rotate)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AddGenerateCode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.AddGenerateCode(numStr, nPageIndex, left, bottom, picHeight, picWidth, alpha, rotate);
            return num;
        }

        /// <summary>
        /// The colour travels as a uint with no conversion, so the caller must already supply it in
        /// the layout the control expects. Font size, text mode, alpha and rotate are shorts
        /// forwarded as given.
        /// </summary>
        public virtual bool AddWaterMark(short page, string strText, float left, float bottom, short fontsize, uint fontcolor, short textmode, short alpha, short rotate)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AddWaterMark", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool flag = this.ocx.AddWaterMark(page, strText, left, bottom, fontsize, fontcolor, textmode, alpha, rotate);
            return flag;
        }

        /// <summary>
        /// The index is not checked against GetCurrentSignatureCount, so an out-of-range value goes
        /// straight to the control. Whatever the control does with it decides the bool returned
        /// here.
        /// </summary>
        public virtual bool VerifySignatureState(short nSignatureIndex)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("VerifySignatureState", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool flag = this.ocx.VerifySignatureState(nSignatureIndex);
            return flag;
        }

        /// <summary>
        /// The license string is forwarded unchanged. Since nothing is returned, the only failure
        /// the wrapper can pass on is an exception raised by the COM call.
        /// </summary>
        public virtual void AddLicense(string strCode)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AddLicense", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AddLicense(strCode);
        }

        /// <summary>
        /// Also the target of the delegate registered in the constructor, so the host's About
        /// command reaches the control through this method. Calling it before the control is
        /// attached throws like any other method.
        /// </summary>
        public virtual void AboutBox()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }

        /// <summary>
        /// Takes width and then height, the opposite order to AddGenerateCode. Both strings and
        /// both floats pass through untouched.
        /// </summary>
        public virtual int AddQRCodeEx(string numStr, string search_string, float picWidth, float picHeight)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AddQRCodeEx", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.AddQRCodeEx(numStr, search_string, picWidth, picHeight);
            return num;
        }

        /// <summary>
        /// The start and end pages are separate shorts, and the wrapper does not check that the
        /// start is not after the end. The password is an ordinary string forwarded with the other
        /// arguments.
        /// </summary>
        public virtual bool AddSignatureFromMouseType(short nPageStart, short nPageEnd, short nSignatureIndex, float dbXAxisCoordinate, float dbYAxisCoordinate, string strUsbkeyPassword)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AddSignatureFromMouseType", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool flag = this.ocx.AddSignatureFromMouseType(nPageStart, nPageEnd, nSignatureIndex, dbXAxisCoordinate, dbYAxisCoordinate, strUsbkeyPassword);
            return flag;
        }

        /// <summary>
        /// Here the signature index is a float, whereas the other AddSignatureFrom* methods use
        /// short. An integer index such as 3 arrives at the control as 3.0f.
        /// </summary>
        public virtual bool AddSignatureFromNormalType(short nPageIndex, float dbXAxisCoordinate, float dbYAxisCoordinate, float nSignatureIndex, string strUsbkeyPassword)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AddSignatureFromNormalType", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool flag = this.ocx.AddSignatureFromNormalType(nPageIndex, dbXAxisCoordinate, dbYAxisCoordinate, nSignatureIndex, strUsbkeyPassword);
            return flag;
        }

        /// <summary>
        /// Locates the signing place by text rather than by coordinates. The search text, index and
        /// password go to the control as given.
        /// </summary>
        public virtual bool AddSignatureFromSearchType(string strFindText, short nSignatureIndex, string strUsbkeyPassword)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AddSignatureFromSearchType", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool flag = this.ocx.AddSignatureFromSearchType(strFindText, nSignatureIndex, strUsbkeyPassword);
            return flag;
        }

        /// <summary>
        /// AxHost calls this once the COM object exists. The cast queries GetOcx's object for
        /// _DSZCAPdfSignCtrl, and if that fails the exception is swallowed and ocx stays null. The
        /// failure then appears only later, as InvalidActiveXStateException from whichever method
        /// is called first.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = (WelviLio._DSZCAPdfSignCtrl) this.GetOcx();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The sink is built first because the cookie needs it. The cookie then connects the sink
        /// to the control's connection point for _DSZCAPdfSignCtrlEvents, using ocx as the event
        /// source, so ocx must already be set. Any failure is swallowed, so method calls can still
        /// work while the control's events never reach the sink.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxBELVOVIAPdfSignCtrlEventMulticaster(this);
                this.cookie = new ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(WelviLio._DSZCAPdfSignCtrlEvents));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Disconnect releases the connection made in CreateSink. Exceptions are swallowed so that
        /// teardown of the host carries on whatever state the cookie is in.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                this.cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The page count is an int forwarded with no check for zero or negative values. The method
        /// name is used exactly as the control's interface spells it.
        /// </summary>
        public virtual void EnalbeSplitPrintFile(int nPages)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("EnalbeSplitPrintFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.EnalbeSplitPrintFile(nPages);
        }

        /// <summary>
        /// Takes a bool. BELVOVIA_SetDeleteAble is a separate call on the control that takes an int
        /// flag instead.
        /// </summary>
        public virtual void EnableDeleteSign(bool bEnable)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("EnableDeleteSign", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.EnableDeleteSign(bEnable);
        }

        /// <summary>
        /// The path is checked by the control, not by System.IO.File, so the answer reflects what
        /// the control can see.
        /// </summary>
        public virtual bool FileExists(string file_path)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("FileExists", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool flag = this.ocx.FileExists(file_path);
            return flag;
        }

        /// <summary>
        /// The count comes back as a short straight from the control. VerifySignatureState takes
        /// its index in the same short type.
        /// </summary>
        public virtual short GetCurrentSignatureCount()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetCurrentSignatureCount", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short num = this.ocx.GetCurrentSignatureCount();
            return num;
        }

        /// <summary>
        /// Returns the control's string untouched. A null BSTR from COM interop arrives as a null
        /// string, so callers should allow for null.
        /// </summary>
        public virtual string GetCurrentSign2_MergeData()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetCurrentSign2_MergeData", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string str = this.ocx.GetCurrentSign2_MergeData();
            return str;
        }

        /// <summary>
        /// Returns the version string as the control reports it. No parsing is done here.
        /// </summary>
        public virtual string GetSDKVersion()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetSDKVersion", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string str = this.ocx.GetSDKVersion();
            return str;
        }

        /// <summary>
        /// Returns the path the control holds for its current document, unchanged.
        /// </summary>
        public virtual string GetFilePath()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetFilePath", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string str = this.ocx.GetFilePath();
            return str;
        }

        /// <summary>
        /// Returns an int. BELVOVIA_GetPageCount returns a uint for what appears to be the same
        /// quantity, so callers comparing the two need a cast.
        /// </summary>
        public virtual int GetPageCounts()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetPageCounts", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.GetPageCounts();
            return num;
        }

        /// <summary>
        /// The explicit float cast converts whatever numeric type the interface returns. A wider
        /// type such as double would lose digits beyond about seven significant figures.
        /// </summary>
        public virtual float GetPageHeight(short nPageIndex)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetPageHeight", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            float num = (float) this.ocx.GetPageHeight(nPageIndex);
            return num;
        }

        /// <summary>
        /// Uses the same float conversion as GetPageHeight. The page index is a short, so pages
        /// beyond 32767 cannot be addressed here.
        /// </summary>
        public virtual float GetPageWidth(short nPageIndex)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetPageWidth", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            float num = (float) this.ocx.GetPageWidth(nPageIndex);
            return num;
        }

        /// <summary>
        /// The parameter string and the returned string both pass through unchanged.
        /// </summary>
        public virtual string GetRealSignature(string strParam)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetRealSignature", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string str = this.ocx.GetRealSignature(strParam);
            return str;
        }

        /// <summary>
        /// Returns the control's bool as is. The wrapper keeps no cached copy, so each call asks
        /// the control again.
        /// </summary>
        public virtual bool USBKeyReady()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("USBKeyReady", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool flag = this.ocx.USBKeyReady();
            return flag;
        }

        /// <summary>
        /// Returns an int. BELVOVIA_GetCurPageNo returns a uint for the current page.
        /// </summary>
        public virtual int GetCurPageNo()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetCurPageNo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.GetCurPageNo();
            return num;
        }

        /// <summary>
        /// Reads one coordinate per call. GetCurSealY is a separate call, so a change in the
        /// control between the two reads would give a mixed pair.
        /// </summary>
        public virtual int GetCurSealX()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetCurSealX", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.GetCurSealX();
            return num;
        }

        /// <summary>
        /// The Y counterpart of GetCurSealX. Both are int.
        /// </summary>
        public virtual int GetCurSealY()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetCurSealY", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.GetCurSealY();
            return num;
        }

        /// <summary>
        /// Returns a short status from the control. The bookmark name is passed exactly as given,
        /// including its case.
        /// </summary>
        public virtual short GotoBookMarkByBookMarkName(string strBookMarkName)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GotoBookMarkByBookMarkName", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short num = this.ocx.GotoBookMarkByBookMarkName(strBookMarkName);
            return num;
        }

        /// <summary>
        /// Sets an author name on the control. AddComment takes its own author string per call.
        /// </summary>
        public virtual void InitAuthorName(string csAuthor)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("InitAuthorName", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.InitAuthorName(csAuthor);
        }

        /// <summary>
        /// The time-stamp URL and credentials go to the control as plain strings.
        /// BELVOVIA_InitTimeStampParameter is a variant that also takes a flag for adding a time
        /// stamp.
        /// </summary>
        public virtual void InitTimeStampParameter(string strUrl, string strUserName, string strPassword)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("InitTimeStampParameter", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.InitTimeStampParameter(strUrl, strUserName, strPassword);
        }

        /// <summary>
        /// With bAddTsa the caller chooses per call whether a time stamp is added. The URL and
        /// credentials are forwarded even when the flag is false.
        /// </summary>
        public virtual void BELVOVIA_InitTimeStampParameter(bool bAddTsa, string bstrTsaUrl, string bstrTsaUser, string bstrPassword)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_InitTimeStampParameter", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.BELVOVIA_InitTimeStampParameter(bAddTsa, bstrTsaUrl, bstrTsaUser, bstrPassword);
        }

        /// <summary>
        /// Takes and returns bool. The returned value is the control's.
        /// </summary>
        public virtual bool InitPrint(bool bEnablePrint)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("InitPrint", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool flag = this.ocx.InitPrint(bEnablePrint);
            return flag;
        }

        /// <summary>
        /// Shares its exact signature with OpenFileAndHighlightAllText; the two differ only in
        /// which control method they call. The match flags are bools forwarded unchanged.
        /// </summary>
        public virtual bool OpenFileAndHideAllText(string file_path, string password, string searchstring, bool bMatchCase, bool bMatchWholeWord)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("OpenFileAndHideAllText", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool flag = this.ocx.OpenFileAndHideAllText(file_path, password, searchstring, bMatchCase, bMatchWholeWord);
            return flag;
        }

        /// <summary>
        /// Same arguments as OpenFileAndHideAllText, routed to the highlight method of the control.
        /// </summary>
        public virtual bool OpenFileAndHighlightAllText(string file_path, string password, string searchstring, bool bMatchCase, bool bMatchWholeWord)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("OpenFileAndHighlightAllText", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool flag = this.ocx.OpenFileAndHighlightAllText(file_path, password, searchstring, bMatchCase, bMatchWholeWord);
            return flag;
        }

        /// <summary>
        /// Takes a bare int page and returns nothing. BELVOVIA_GoToPage also takes a position and
        /// returns an int result.
        /// </summary>
        public virtual void GoToPage(int page_index)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GoToPage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GoToPage(page_index);
        }

        /// <summary>
        /// The zoom level is a string forwarded verbatim. Any parsing or validation happens in the
        /// control.
        /// </summary>
        public virtual void ZoomLevel(string strZoomLevel)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ZoomLevel", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ZoomLevel(strZoomLevel);
        }

        /// <summary>
        /// This and the three navigation calls after it take no arguments and return nothing. The
        /// resulting page can be read back with GetCurPageNo or BELVOVIA_GetCurPageNo.
        /// </summary>
        public virtual void GoToFirstPage()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GoToFirstPage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GoToFirstPage();
        }

        /// <summary>
        /// Void navigation call with no result. It behaves like GoToFirstPage, apart from which
        /// control method it calls.
        /// </summary>
        public virtual void GoToLastPage()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GoToLastPage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GoToLastPage();
        }

        /// <summary>
        /// Void navigation call. The wrapper does not check whether a next page exists.
        /// </summary>
        public virtual void GoToNextPage()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GoToNextPage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GoToNextPage();
        }

        /// <summary>
        /// Void navigation call. The wrapper does not check whether a previous page exists.
        /// </summary>
        public virtual void GoToPrevPage()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GoToPrevPage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GoToPrevPage();
        }

        /// <summary>
        /// Takes no options. BELVOVIA_PrintDoc is the variant that passes printer, range and copy
        /// settings.
        /// </summary>
        public virtual void PrintFile()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("PrintFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.PrintFile();
        }

        /// <summary>
        /// The int parameter is forwarded with no interpretation.
        /// </summary>
        public virtual void SetDelParam(int nDelParam)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetDelParam", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetDelParam(nDelParam);
        }

        /// <summary>
        /// Takes a bool. BELVOVIA_SetBookMarkVisable sets visibility through a separate control
        /// method that takes an int.
        /// </summary>
        public virtual void ShowBookmark(bool bShow)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ShowBookmark", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowBookmark(bShow);
        }

        /// <summary>
        /// Both the mode and the result are short and pass through unchanged.
        /// </summary>
        public virtual short ShowFullScreen(short nMode)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ShowFullScreen", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short num = this.ocx.ShowFullScreen(nMode);
            return num;
        }

        /// <summary>
        /// A bool switch forwarded directly to the control.
        /// </summary>
        public virtual void ShowSignatureSeal(bool bShowSignatureSeal)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ShowSignatureSeal", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowSignatureSeal(bShowSignatureSeal);
        }

        /// <summary>
        /// The int mode goes in unchanged, and the int result comes back unchanged.
        /// </summary>
        public virtual int ShowSealDlgEX(int mode)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ShowSealDlgEX", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.ShowSealDlgEX(mode);
            return num;
        }

        /// <summary>
        /// Returns bool. BELVOVIA_LoadDoc is a different control method that loads by path and
        /// returns an int instead.
        /// </summary>
        public virtual bool OpenFile(string filePath, string password)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("OpenFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool flag = this.ocx.OpenFile(filePath, password);
            return flag;
        }

        /// <summary>
        /// Void close call. BELVOVIA_CloseDoc is the int-returning counterpart.
        /// </summary>
        public virtual void CloseFile()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("CloseFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CloseFile();
        }

        /// <summary>
        /// Returns a short status from the control. BELVOVIA_DocSaveAs is a separate method that
        /// returns an int.
        /// </summary>
        public virtual short SaveAs(string strFileName)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SaveAs", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short num = this.ocx.SaveAs(strFileName);
            return num;
        }

        /// <summary>
        /// Takes an int rather than a bool. Any int value reaches the control; the wrapper does not
        /// narrow it to 0 or 1.
        /// </summary>
        public virtual void SetShowAllToolButtom(int lIsShowAll)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetShowAllToolButtom", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetShowAllToolButtom(lIsShowAll);
        }

        /// <summary>
        /// Height comes before width, both as double. Swapping them compiles but swaps the
        /// dimensions.
        /// </summary>
        public virtual int SetEnptySignatureHWEx(double dHeight, double dWidth)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetEnptySignatureHWEx", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.SetEnptySignatureHWEx(dHeight, dWidth);
            return num;
        }

        /// <summary>
        /// The display-mode int goes through unchanged, and the int result comes back unchanged.
        /// </summary>
        public virtual int BELVOVIA_SetLoadingDispModel(int lDispModel)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_SetLoadingDispModel", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.BELVOVIA_SetLoadingDispModel(lDispModel);
            return num;
        }

        /// <summary>
        /// Reads the last error code held by the control. BELVOVIA_GetErrMsg turns such a code into
        /// text, so read the code before making any other call that could overwrite it.
        /// </summary>
        public virtual int BELVOVIA_GetLastErrCode()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_GetLastErrCode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.BELVOVIA_GetLastErrCode();
            return num;
        }

        /// <summary>
        /// Accepts any int and forwards it. The usual input is a code read with
        /// BELVOVIA_GetLastErrCode.
        /// </summary>
        public virtual string BELVOVIA_GetErrMsg(int lErrCode)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_GetErrMsg", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string str = this.ocx.BELVOVIA_GetErrMsg(lErrCode);
            return str;
        }

        /// <summary>
        /// Returns the control's string unparsed. The caller has to interpret its layout.
        /// </summary>
        public virtual string GetAllSealLoc()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetAllSealLoc", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string str = this.ocx.GetAllSealLoc();
            return str;
        }

        /// <summary>
        /// The certificate data and its password both go through as strings next to the type
        /// number.
        /// </summary>
        public virtual int BELVOVIA_SetSignType(int lType, string bstrPfx, string bstrPass)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_SetSignType", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.BELVOVIA_SetSignType(lType, bstrPfx, bstrPass);
            return num;
        }

        /// <summary>
        /// The seal data string is forwarded verbatim, and the control's int result is returned.
        /// </summary>
        public virtual int BELVOVIA_SetSeal(string bstrSealData)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_SetSeal", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.BELVOVIA_SetSeal(bstrSealData);
            return num;
        }

        /// <summary>
        /// The flag is an int, so values other than 0 and 1 reach the control unchanged.
        /// </summary>
        public virtual int BELVOVIA_IfAddPagingSeal(int lAddFlag)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_IfAddPagingSeal", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.BELVOVIA_IfAddPagingSeal(lAddFlag);
            return num;
        }

        /// <summary>
        /// Takes seal data as a string, like BELVOVIA_DoPagingSealByData, but calls a different
        /// control method.
        /// </summary>
        public virtual int BELVOVIA_DoMakeSealByData(string bstrSealData)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_DoMakeSealByData", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.BELVOVIA_DoMakeSealByData(bstrSealData);
            return num;
        }

        /// <summary>
        /// Shares its argument form with BELVOVIA_DoMakeSealByData and returns the control's int.
        /// </summary>
        public virtual int BELVOVIA_DoPagingSealByData(string bstrSealData)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_DoPagingSealByData", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.BELVOVIA_DoPagingSealByData(bstrSealData);
            return num;
        }

        /// <summary>
        /// No arguments. Any information the control needs must already be set through other calls.
        /// </summary>
        public virtual int BELVOVIA_AddAnnotation()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_AddAnnotation", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.BELVOVIA_AddAnnotation();
            return num;
        }

        /// <summary>
        /// Takes a type selector, unlike BELVOVIA_GetSealDataFromKey, which has no parameter.
        /// </summary>
        public virtual string BELVOVIA_GetSealDataFromKeyEx(int lType)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_GetSealDataFromKeyEx", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string str = this.ocx.BELVOVIA_GetSealDataFromKeyEx(lType);
            return str;
        }

        /// <summary>
        /// Returns an int count from the control. It is a separate call from
        /// BELVOVIA_GetSealCountEx.
        /// </summary>
        public virtual int BELVOVIA_GetSealCountFromKeyEx()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_GetSealCountFromKeyEx", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.BELVOVIA_GetSealCountFromKeyEx();
            return num;
        }

        /// <summary>
        /// The parameterless counterpart of BELVOVIA_GetSealDataFromKeyEx.
        /// </summary>
        public virtual string BELVOVIA_GetSealDataFromKey()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_GetSealDataFromKey", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string str = this.ocx.BELVOVIA_GetSealDataFromKey();
            return str;
        }

        /// <summary>
        /// Despite the b prefix the flag is an int, and it is forwarded without normalising.
        /// </summary>
        public virtual void BELVOVIA_SetAddTimeFlag(int bAddTimeFlag)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_SetAddTimeFlag", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.BELVOVIA_SetAddTimeFlag(bAddTimeFlag);
        }

        /// <summary>
        /// The save path is a string handed to the control, and the int result comes back as is.
        /// </summary>
        public virtual int BELVOVIA_GetHandWritePic(string strSavePicPath)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_GetHandWritePic", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.BELVOVIA_GetHandWritePic(strSavePicPath);
            return num;
        }

        /// <summary>
        /// Void call with no arguments. A failure can only surface as an exception from the COM
        /// call.
        /// </summary>
        public virtual void BELVOVIA_DoAddPagingSeal()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_DoAddPagingSeal", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.BELVOVIA_DoAddPagingSeal();
        }

        /// <summary>
        /// The parameter is named strSavePicPath, like the one in BELVOVIA_GetHandWritePic, and is
        /// forwarded the same way.
        /// </summary>
        public virtual int BELVOVIA_SetFingerPrint(string strSavePicPath)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_SetFingerPrint", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.BELVOVIA_SetFingerPrint(strSavePicPath);
            return num;
        }

        /// <summary>
        /// The URL string goes to the control, which produces the returned string. The wrapper does
        /// no networking itself.
        /// </summary>
        public virtual string BELVOVIA_GetHashForUrlFile(string bstrUrl)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_GetHashForUrlFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string str = this.ocx.BELVOVIA_GetHashForUrlFile(bstrUrl);
            return str;
        }

        /// <summary>
        /// The hash comes first and the old data second. Swapping them compiles, so the order must
        /// be kept by the caller.
        /// </summary>
        public virtual string BELVOVIA_GetNewSealDataFromOld(string bstrHash, string bstrOldData)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_GetNewSealDataFromOld", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string str = this.ocx.BELVOVIA_GetNewSealDataFromOld(bstrHash, bstrOldData);
            return str;
        }

        /// <summary>
        /// Works on a file path rather than on the loaded document. The page is an int and the
        /// position is two doubles.
        /// </summary>
        public virtual int CreateEnptySignatureFieldEx(string bstrPdfFile, int nPageNo, double dX, double dY)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("CreateEnptySignatureFieldEx", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.CreateEnptySignatureFieldEx(bstrPdfFile, nPageNo, dX, dY);
            return num;
        }

        /// <summary>
        /// Also takes a file path, and returns an int count for that file as the control reports
        /// it.
        /// </summary>
        public virtual int GetEnptySignatureCountEx(string bstrPdfFile)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetEnptySignatureCountEx", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.GetEnptySignatureCountEx(bstrPdfFile);
            return num;
        }

        /// <summary>
        /// Single-seal variant. BELVOVIA_CombineAllSeal takes a string carrying all seal data
        /// instead.
        /// </summary>
        public virtual int BELVOVIA_CombineSeal(string bstrSealData)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_CombineSeal", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.BELVOVIA_CombineSeal(bstrSealData);
            return num;
        }

        /// <summary>
        /// The name suggests Base64, but the wrapper does no decoding. The string returns exactly
        /// as the control gives it.
        /// </summary>
        public virtual string ReadSealInfoBase64()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ReadSealInfoBase64", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string str = this.ocx.ReadSealInfoBase64();
            return str;
        }

        /// <summary>
        /// A separate control call from BELVOVIA_GetSealCount, even though both return an int
        /// count.
        /// </summary>
        public virtual int BELVOVIA_GetSealCountEx()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_GetSealCountEx", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.BELVOVIA_GetSealCountEx();
            return num;
        }

        /// <summary>
        /// Forwards the combined seal string and returns the control's int.
        /// </summary>
        public virtual int BELVOVIA_CombineAllSeal(string bstrAllSealData)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_CombineAllSeal", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.BELVOVIA_CombineAllSeal(bstrAllSealData);
            return num;
        }

        /// <summary>
        /// The int value goes through unchanged.
        /// </summary>
        public virtual void SetUIEX(int value)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetUIEX", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetUIEX(value);
        }

        /// <summary>
        /// The index is a short and the visibility a bool. BELVOVIA_SetToolButtomShowHide uses ints
        /// for both.
        /// </summary>
        public virtual void ShowToolBarButton(short nIndex, bool bShow)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ShowToolBarButton", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowToolBarButton(nIndex, bShow);
        }

        /// <summary>
        /// Returns the control's bool for the given title. The title string is not altered.
        /// </summary>
        public virtual bool BELVOVIA_GoToCatelogPos(string bstrTitle)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_GoToCatelogPos", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool flag = this.ocx.BELVOVIA_GoToCatelogPos(bstrTitle);
            return flag;
        }

        /// <summary>
        /// Takes a page plus a position as ints and returns an int, unlike GoToPage.
        /// </summary>
        public virtual int BELVOVIA_GoToPage(int lPageNo, int lX, int lY)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_GoToPage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.BELVOVIA_GoToPage(lPageNo, lX, lY);
            return num;
        }

        /// <summary>
        /// Returns bool straight from the control; nothing is tracked locally.
        /// </summary>
        public virtual bool BELVOVIA_IsDocLoaded()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_IsDocLoaded", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool flag = this.ocx.BELVOVIA_IsDocLoaded();
            return flag;
        }

        /// <summary>
        /// Returns an int rather than a bool. Callers should compare against the control's own
        /// values instead of assuming 0 or 1.
        /// </summary>
        public virtual int BELVOVIA_IfCurDocModified()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_IfCurDocModified", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.BELVOVIA_IfCurDocModified();
            return num;
        }

        /// <summary>
        /// The document arrives as one string. BELVOVIA_GetCurPdfString returns the same form.
        /// </summary>
        public virtual int BELVOVIA_LoadFromString(string bstrPdf)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_LoadFromString", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.BELVOVIA_LoadFromString(bstrPdf);
            return num;
        }

        /// <summary>
        /// The counterpart of BELVOVIA_LoadFromString. It returns the current document as a string
        /// in the same form.
        /// </summary>
        public virtual string BELVOVIA_GetCurPdfString()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_GetCurPdfString", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string str = this.ocx.BELVOVIA_GetCurPdfString();
            return str;
        }

        /// <summary>
        /// Two strings are forwarded, and the control's int result is returned.
        /// </summary>
        public virtual int BELVOVIA_MakeSealBySearchText(string strCustomName, string strSignVal)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_MakeSealBySearchText", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.BELVOVIA_MakeSealBySearchText(strCustomName, strSignVal);
            return num;
        }

        /// <summary>
        /// One custom-value string goes in, and an int comes back.
        /// </summary>
        public virtual int BELVOVIA_DoSealByPage(string bstrCustomVal)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_DoSealByPage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.BELVOVIA_DoSealByPage(bstrCustomVal);
            return num;
        }

        /// <summary>
        /// The string argument goes to the control, and its int result is returned.
        /// </summary>
        public virtual int BELVOVIA_getSealFileNo(string filedNoStr)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_getSealFileNo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.BELVOVIA_getSealFileNo(filedNoStr);
            return num;
        }

        /// <summary>
        /// Strings are passed by value, so nothing the control writes comes back through
        /// outSealInfo. The int result is the only value returned to the caller.
        /// </summary>
        public virtual int BELVOVIA_getSealInfo(int gnFieldNo, int inNum, string outSealInfo)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_getSealInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.BELVOVIA_getSealInfo(gnFieldNo, inNum, outSealInfo);
            return num;
        }

        /// <summary>
        /// The coordinates are ints, and the page span is left to the control.
        /// BELVOVIA_MakeBatchByPage lets the caller name start and end pages.
        /// </summary>
        public virtual int BELVOVIA_MakeAllPageByCoordinate(string strCustomName, int page_x, int page_y)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_MakeAllPageByCoordinate", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.BELVOVIA_MakeAllPageByCoordinate(strCustomName, page_x, page_y);
            return num;
        }

        /// <summary>
        /// Takes explicit start and end pages with no ordering check, then forwards them with the
        /// coordinates.
        /// </summary>
        public virtual int BELVOVIA_MakeBatchByPage(string strCustomName, int pageStart, int pageEnd, int page_x, int page_y)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_MakeBatchByPage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.BELVOVIA_MakeBatchByPage(strCustomName, pageStart, pageEnd, page_x, page_y);
            return num;
        }

        /// <summary>
        /// Two ints are forwarded unchanged.
        /// </summary>
        public virtual void BELVOVIA_SetRightMenuButton(int buttonType, int inNum)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_SetRightMenuButton", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.BELVOVIA_SetRightMenuButton(buttonType, inNum);
        }

        /// <summary>
        /// An int flag for the toolbar. BELVOVIA_GetToolbarState reads back the control's current
        /// value.
        /// </summary>
        public virtual void BELVOVIA_ShowOrHideToolbar(int lShowOrHide)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_ShowOrHideToolbar", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.BELVOVIA_ShowOrHideToolbar(lShowOrHide);
        }

        /// <summary>
        /// Returns the int the control reports for the toolbar.
        /// </summary>
        public virtual int BELVOVIA_GetToolbarState()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_GetToolbarState", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.BELVOVIA_GetToolbarState();
            return num;
        }

        /// <summary>
        /// Void cancel call. BELVOVIA_CancelSeal is a different control method that returns an int.
        /// </summary>
        public virtual void BELVOVIA_CancelMakeSeal()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_CancelMakeSeal", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.BELVOVIA_CancelMakeSeal();
        }

        /// <summary>
        /// Index and type are both ints, and the string result is returned unchanged.
        /// </summary>
        public virtual string BELVOVIA_getSealInfoEx(int lIndex, int lType)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_getSealInfoEx", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string str = this.ocx.BELVOVIA_getSealInfoEx(lIndex, lType);
            return str;
        }

        /// <summary>
        /// The int flag goes in and the control's int comes back.
        /// </summary>
        public virtual int BELVOVIA_SetHWMenu(int lShow)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_SetHWMenu", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.BELVOVIA_SetHWMenu(lShow);
            return num;
        }

        /// <summary>
        /// Takes a position as two doubles. It has the same shape as BELVOVIA_GetVDInfo and
        /// BELVOVIA_GetHandleSignInfo, which differ only in which control method they call.
        /// </summary>
        public virtual int BELVOVIA_GetIDInfo(double dX, double dY)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_GetIDInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.BELVOVIA_GetIDInfo(dX, dY);
            return num;
        }

        /// <summary>
        /// Same double position arguments as BELVOVIA_GetIDInfo. It returns an int.
        /// </summary>
        public virtual int BELVOVIA_GetVDInfo(double dX, double dY)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_GetVDInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.BELVOVIA_GetVDInfo(dX, dY);
            return num;
        }

        /// <summary>
        /// Same double position arguments as the two methods above it. It returns an int.
        /// </summary>
        public virtual int BELVOVIA_GetHandleSignInfo(double dX, double dY)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_GetHandleSignInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.BELVOVIA_GetHandleSignInfo(dX, dY);
            return num;
        }

        /// <summary>
        /// An int selector picks what the control returns. The string comes back unparsed.
        /// </summary>
        public virtual string BELVOVIA_GetCurrCertInfo(int lType)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_GetCurrCertInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string str = this.ocx.BELVOVIA_GetCurrCertInfo(lType);
            return str;
        }

        /// <summary>
        /// The identifier string is forwarded as given. The wrapper does not validate its format.
        /// </summary>
        public virtual string BELVOVIA_GetCurrCertExt(string bstrOid)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_GetCurrCertExt", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string str = this.ocx.BELVOVIA_GetCurrCertExt(bstrOid);
            return str;
        }

        /// <summary>
        /// An int selector in, an int value out, both passed through.
        /// </summary>
        public virtual int BELVOVIA_GetLastLocation(int lType)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_GetLastLocation", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.BELVOVIA_GetLastLocation(lType);
            return num;
        }

        /// <summary>
        /// Int selector and string result, like BELVOVIA_GetSealInfoForUser, but a different
        /// control method.
        /// </summary>
        public virtual string BELVOVIA_GetCurrSealInfo(int lType)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_GetCurrSealInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string str = this.ocx.BELVOVIA_GetCurrSealInfo(lType);
            return str;
        }

        /// <summary>
        /// Shares its shape with BELVOVIA_GetCurrSealInfo and calls its own control method.
        /// </summary>
        public virtual string BELVOVIA_GetSealInfoForUser(int lType)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_GetSealInfoForUser", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string str = this.ocx.BELVOVIA_GetSealInfoForUser(lType);
            return str;
        }

        /// <summary>
        /// The URL goes to the control, which does any fetching. The int result is returned
        /// unchanged.
        /// </summary>
        public virtual int BELVOVIA_LoadFromURL(string bstrUrl)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_LoadFromURL", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.BELVOVIA_LoadFromURL(bstrUrl);
            return num;
        }

        /// <summary>
        /// The filter string is forwarded verbatim, and no result comes back.
        /// </summary>
        public virtual void BELVOVIA_SetCertFilterStrForPdfSign(string bstrFilter)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_SetCertFilterStrForPdfSign", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.BELVOVIA_SetCertFilterStrForPdfSign(bstrFilter);
        }

        /// <summary>
        /// Page and position are ints. The control's int result is the only sign of success or
        /// failure besides exceptions.
        /// </summary>
        public virtual int BELVOVIA_SignPdf(int lPageNo, int lX, int lY)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_SignPdf", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.BELVOVIA_SignPdf(lPageNo, lX, lY);
            return num;
        }

        /// <summary>
        /// No arguments. Returns the control's int.
        /// </summary>
        public virtual int BELVOVIA_DeletePdfSign()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_DeletePdfSign", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.BELVOVIA_DeletePdfSign();
            return num;
        }

        /// <summary>
        /// Takes an int flag named like a bool and forwards it without normalising.
        /// </summary>
        public virtual void BELVOVIA_ShowRightCommonMenu(int bShow)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_ShowRightCommonMenu", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.BELVOVIA_ShowRightCommonMenu(bShow);
        }

        /// <summary>
        /// The int flag is forwarded unchanged.
        /// </summary>
        public virtual void BELVOVIA_SetAddSignFlag(int lFlag)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_SetAddSignFlag", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.BELVOVIA_SetAddSignFlag(lFlag);
        }

        /// <summary>
        /// Void call with no arguments.
        /// </summary>
        public virtual void BELVOVIA_DoAddSeal()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_DoAddSeal", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.BELVOVIA_DoAddSeal();
        }

        /// <summary>
        /// No arguments, and an int result.
        /// </summary>
        public virtual int BELVOVIA_MakeSealByDefault()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_MakeSealByDefault", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.BELVOVIA_MakeSealByDefault();
            return num;
        }

        /// <summary>
        /// The int-returning cancel call, separate from BELVOVIA_CancelMakeSeal.
        /// </summary>
        public virtual int BELVOVIA_CancelSeal()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_CancelSeal", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.BELVOVIA_CancelSeal();
            return num;
        }

        /// <summary>
        /// Loads by path and returns an int, separate from OpenFile's bool result.
        /// </summary>
        public virtual int BELVOVIA_LoadDoc(string bstrFilePath)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_LoadDoc", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.BELVOVIA_LoadDoc(bstrFilePath);
            return num;
        }

        /// <summary>
        /// Saves to the given path and returns the control's int.
        /// </summary>
        public virtual int BELVOVIA_SaveDoc(string bstrSavePath)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_SaveDoc", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.BELVOVIA_SaveDoc(bstrSavePath);
            return num;
        }

        /// <summary>
        /// Takes its own target path. It is a separate control call from SaveAs, which returns a
        /// short.
        /// </summary>
        public virtual int BELVOVIA_DocSaveAs(string bstrSaveAsPath)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_DocSaveAs", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.BELVOVIA_DocSaveAs(bstrSaveAsPath);
            return num;
        }

        /// <summary>
        /// Closes the document through the BELVOVIA interface. CloseFile is the separate void
        /// variant.
        /// </summary>
        public virtual int BELVOVIA_CloseDoc()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_CloseDoc", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.BELVOVIA_CloseDoc();
            return num;
        }

        /// <summary>
        /// The int flag reaches the control unchanged.
        /// </summary>
        public virtual void BELVOVIA_SetSealPrintable(int bPrintable)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_SetSealPrintable", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.BELVOVIA_SetSealPrintable(bPrintable);
        }

        /// <summary>
        /// The Base64 picture data is passed as a string. The wrapper does not decode or check it.
        /// </summary>
        public virtual int BELVOVIA_SetSealPicDataB64(string bstrSealPicDataB64)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_SetSealPicDataB64", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.BELVOVIA_SetSealPicDataB64(bstrSealPicDataB64);
            return num;
        }

        /// <summary>
        /// No arguments. Returns an int.
        /// </summary>
        public virtual int BELVOVIA_MakeSeal()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_MakeSeal", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.BELVOVIA_MakeSeal();
            return num;
        }

        /// <summary>
        /// Sets the range that a later BELVOVIA_MakePagingSeal or BELVOVIA_DoPagingSeal call uses.
        /// The control may reject a start page that comes after the end page.
        /// </summary>
        public virtual int BELVOVIA_SetPagingSealRange(int lStartPageNo, int lEndPageNo)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_SetPagingSealRange", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.BELVOVIA_SetPagingSealRange(lStartPageNo, lEndPageNo);
            return num;
        }

        /// <summary>
        /// Takes no range itself. The range set by BELVOVIA_SetPagingSealRange applies.
        /// </summary>
        public virtual int BELVOVIA_MakePagingSeal()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_MakePagingSeal", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.BELVOVIA_MakePagingSeal();
            return num;
        }

        /// <summary>
        /// Void call. A problem can only surface as an exception from the COM call.
        /// </summary>
        public virtual void BELVOVIA_DoPubSeal()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_DoPubSeal", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.BELVOVIA_DoPubSeal();
        }

        /// <summary>
        /// Void call shaped like BELVOVIA_DoPubSeal, routed to a different control method.
        /// </summary>
        public virtual void BELVOVIA_DoPrivSeal()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_DoPrivSeal", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.BELVOVIA_DoPrivSeal();
        }

        /// <summary>
        /// Void call that also relies on any range set earlier through BELVOVIA_SetPagingSealRange.
        /// </summary>
        public virtual void BELVOVIA_DoPagingSeal()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_DoPagingSeal", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.BELVOVIA_DoPagingSeal();
        }

        /// <summary>
        /// Returns the control's int count.
        /// </summary>
        public virtual int BELVOVIA_GetUnSaveSealsCount()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_GetUnSaveSealsCount", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.BELVOVIA_GetUnSaveSealsCount();
            return num;
        }

        /// <summary>
        /// Returns bool from the control.
        /// </summary>
        public virtual bool BELVOVIA_IsHasBookMark()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_IsHasBookMark", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool flag = this.ocx.BELVOVIA_IsHasBookMark();
            return flag;
        }

        /// <summary>
        /// Returns bool. BELVOVIA_SetBookMarkVisable sets the value through an int flag.
        /// </summary>
        public virtual bool BELVOVIA_IsBookMarkVisable()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_IsBookMarkVisable", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool flag = this.ocx.BELVOVIA_IsBookMarkVisable();
            return flag;
        }

        /// <summary>
        /// The visibility is an int, forwarded as given.
        /// </summary>
        public virtual void BELVOVIA_SetBookMarkVisable(int lVisable)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_SetBookMarkVisable", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.BELVOVIA_SetBookMarkVisable(lVisable);
        }

        /// <summary>
        /// Returns uint with no conversion, so values above int.MaxValue keep their full range
        /// here.
        /// </summary>
        public virtual uint BELVOVIA_GetPageCount()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_GetPageCount", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            uint num = this.ocx.BELVOVIA_GetPageCount();
            return num;
        }

        /// <summary>
        /// Returns uint unchanged. It is a separate control call from GetCurPageNo.
        /// </summary>
        public virtual uint BELVOVIA_GetCurPageNo()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_GetCurPageNo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            uint num = this.ocx.BELVOVIA_GetCurPageNo();
            return num;
        }

        /// <summary>
        /// Eight values, mostly int flags named like bools, are forwarded in order without
        /// validation. Putting the page range or the copies count in the wrong position compiles
        /// silently.
        /// </summary>
        public virtual int BELVOVIA_PrintDoc(string bstrPrinterName, int blShowDlg, int lFromPage, int lToPage, int blOriSize, int lCopies, int blCollate, int blDulpex)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_PrintDoc", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.BELVOVIA_PrintDoc(bstrPrinterName, blShowDlg, lFromPage, lToPage, blOriSize, lCopies, blCollate, blDulpex);
            return num;
        }

        /// <summary>
        /// No arguments. Returns the control's int.
        /// </summary>
        public virtual int BELVOVIA_PrintDocOFShowDlg()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_PrintDocOFShowDlg", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.BELVOVIA_PrintDocOFShowDlg();
            return num;
        }

        /// <summary>
        /// A bool switch forwarded to the control.
        /// </summary>
        public virtual void BELVOVIA_SetPrintShowType(bool bPrintShowType)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_SetPrintShowType", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.BELVOVIA_SetPrintShowType(bPrintShowType);
        }

        /// <summary>
        /// The int flag is forwarded unchanged. EnableDeleteSign is the bool-taking call with a
        /// similar name.
        /// </summary>
        public virtual void BELVOVIA_SetDeleteAble(int bDeleteAble)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_SetDeleteAble", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.BELVOVIA_SetDeleteAble(bDeleteAble);
        }

        /// <summary>
        /// One path is used for saving, and the int result comes back. Save and close happen in a
        /// single control call.
        /// </summary>
        public virtual int BELVOVIA_SaveDocAndClose(string bstrSavePath)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_SaveDocAndClose", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.BELVOVIA_SaveDocAndClose(bstrSavePath);
            return num;
        }

        /// <summary>
        /// The int flag reaches the control unchanged. BELVOVIA_ShowRightCommonMenu is a separate
        /// method.
        /// </summary>
        public virtual void BELVOVIA_ShowRightMenu(int bShow)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_ShowRightMenu", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.BELVOVIA_ShowRightMenu(bShow);
        }

        /// <summary>
        /// The text goes in and a location string comes back, which the caller has to parse.
        /// </summary>
        public virtual string GetLocInfoByText(string bstrText)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetLocInfoByText", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string str = this.ocx.GetLocInfoByText(bstrText);
            return str;
        }

        /// <summary>
        /// The match-case and find-next options are ints rather than bools and are forwarded as
        /// given.
        /// </summary>
        public virtual int BELVOVIA_SearchText(string bstrText, int lMatchCase, int lFindNext)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_SearchText", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.BELVOVIA_SearchText(bstrText, lMatchCase, lFindNext);
            return num;
        }

        /// <summary>
        /// Returns the control's int count, separate from BELVOVIA_GetSealCountEx.
        /// </summary>
        public virtual int BELVOVIA_GetSealCount()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_GetSealCount", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.BELVOVIA_GetSealCount();
            return num;
        }

        /// <summary>
        /// Both the button id and the visibility flag are ints, forwarded without range checks.
        /// </summary>
        public virtual void BELVOVIA_SetToolButtomShowHide(int lToolButtomId, int blShowHide)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_SetToolButtomShowHide", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.BELVOVIA_SetToolButtomShowHide(lToolButtomId, blShowHide);
        }

        /// <summary>
        /// No arguments. It is the parameterless counterpart of SetShowAllToolButtom.
        /// </summary>
        public virtual void BELVOVIA_ShowAllToolButtom()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_ShowAllToolButtom", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.BELVOVIA_ShowAllToolButtom();
        }

        /// <summary>
        /// Returns the control's string unchanged. It can be null, as with any BSTR marshalled to
        /// string.
        /// </summary>
        public virtual string Ep_GetSignatureData()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Ep_GetSignatureData", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string str = this.ocx.Ep_GetSignatureData();
            return str;
        }

        /// <summary>
        /// Forwards the signature data string and returns a short status.
        /// </summary>
        public virtual short Ep_AppendSignData(string strSignatureData)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Ep_AppendSignData", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short num = this.ocx.Ep_AppendSignData(strSignatureData);
            return num;
        }

        /// <summary>
        /// The path string goes to the control, and the resulting string returns unchanged.
        /// </summary>
        public virtual string Ep_GetFileHashOnServer(string filePath)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Ep_GetFileHashOnServer", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string str = this.ocx.Ep_GetFileHashOnServer(filePath);
            return str;
        }

        /// <summary>
        /// The hash string goes in and a string result comes back, both untouched by the wrapper.
        /// </summary>
        public virtual string Ep_GetHashSignatureData(string hashData)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Ep_GetHashSignatureData", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string str = this.ocx.Ep_GetHashSignatureData(hashData);
            return str;
        }

        /// <summary>
        /// Both the mode and the result are short.
        /// </summary>
        public virtual short TZSetSignMode(short isPwSignMode)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TZSetSignMode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short num = this.ocx.TZSetSignMode(isPwSignMode);
            return num;
        }

        /// <summary>
        /// No arguments. Returns the control's string as is.
        /// </summary>
        public virtual string Ep_GetPreSignatureData()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Ep_GetPreSignatureData", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string str = this.ocx.Ep_GetPreSignatureData();
            return str;
        }

        /// <summary>
        /// An int type selector in, an int result out.
        /// </summary>
        public virtual int BELVOVIA_SetSignSubFilter(int lType)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BELVOVIA_SetSignSubFilter", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.BELVOVIA_SetSignSubFilter(lType);
            return num;
        }

        /// <summary>
        /// Fires the typed OnOpenFile event. The null test avoids invoking an empty list. Handlers
        /// run synchronously in subscription order on the calling thread, and an exception from one
        /// stops the rest and propagates to the caller. Being internal, these raisers can be called
        /// only from within this assembly.
        /// </summary>
        internal void RaiseOnOnOpenFile(object sender, _DSZCAPdfSignCtrlEvents_OnOpenFileEvent e)
        {
            if (this.OnOpenFileEvent != null)
            {
                this.OnOpenFileEvent(sender, e);
            }
        }

        /// <summary>
        /// Same pattern for OnDoSealSuccess. The sender and EventArgs are passed through unchanged.
        /// </summary>
        internal void RaiseOnOnDoSealSuccess(object sender, EventArgs e)
        {
            if (this.OnDoSealSuccessEvent != null)
            {
                this.OnDoSealSuccessEvent(sender, e);
            }
        }

        /// <summary>
        /// Raises OnStartWaiting with the typed argument exactly as received.
        /// </summary>
        internal void RaiseOnOnStartWaiting(object sender, _DSZCAPdfSignCtrlEvents_OnStartWaitingEvent e)
        {
            if (this.OnStartWaitingEvent != null)
            {
                this.OnStartWaitingEvent(sender, e);
            }
        }

        /// <summary>
        /// Raises OnEndWait with the typed argument exactly as received.
        /// </summary>
        internal void RaiseOnOnEndWait(object sender, _DSZCAPdfSignCtrlEvents_OnEndWaitEvent e)
        {
            if (this.OnEndWaitEvent != null)
            {
                this.OnEndWaitEvent(sender, e);
            }
        }

        /// <summary>
        /// Raises OnPrePubSeal and does nothing when no handler is attached.
        /// </summary>
        internal void RaiseOnOnPrePubSeal(object sender, EventArgs e)
        {
            if (this.OnPrePubSealEvent != null)
            {
                this.OnPrePubSealEvent(sender, e);
            }
        }

        /// <summary>
        /// Raises OnSaveAs and does nothing when no handler is attached.
        /// </summary>
        internal void RaiseOnOnSaveAs(object sender, EventArgs e)
        {
            if (this.OnSaveAsEvent != null)
            {
                this.OnSaveAsEvent(sender, e);
            }
        }

        /// <summary>
        /// Raises OnPrePrivSeal with the same null check.
        /// </summary>
        internal void RaiseOnOnPrePrivSeal(object sender, EventArgs e)
        {
            if (this.OnPrePrivSealEvent != null)
            {
                this.OnPrePrivSealEvent(sender, e);
            }
        }

        /// <summary>
        /// Raises OnPrePagingSeal with the same null check.
        /// </summary>
        internal void RaiseOnOnPrePagingSeal(object sender, EventArgs e)
        {
            if (this.OnPrePagingSealEvent != null)
            {
                this.OnPrePagingSealEvent(sender, e);
            }
        }

        /// <summary>
        /// Raises OnBookMarkSwitch with the typed argument exactly as received.
        /// </summary>
        internal void RaiseOnOnBookMarkSwitch(object sender, _DSZCAPdfSignCtrlEvents_OnBookMarkSwitchEvent e)
        {
            if (this.OnBookMarkSwitchEvent != null)
            {
                this.OnBookMarkSwitchEvent(sender, e);
            }
        }

        /// <summary>
        /// Raises OnPageNoChanged with the typed argument exactly as received.
        /// </summary>
        internal void RaiseOnOnPageNoChanged(object sender, _DSZCAPdfSignCtrlEvents_OnPageNoChangedEvent e)
        {
            if (this.OnPageNoChangedEvent != null)
            {
                this.OnPageNoChangedEvent(sender, e);
            }
        }

        /// <summary>
        /// Raises OnPreHandWrite and does nothing when no handler is attached.
        /// </summary>
        internal void RaiseOnOnPreHandWrite(object sender, EventArgs e)
        {
            if (this.OnPreHandWriteEvent != null)
            {
                this.OnPreHandWriteEvent(sender, e);
            }
        }

        /// <summary>
        /// Raises the public ClickEvent through its backing field OnClickEventEvent.
        /// </summary>
        internal void RaiseOnClickEvent(object sender, EventArgs e)
        {
            if (this.OnClickEventEvent != null)
            {
                this.OnClickEventEvent(sender, e);
            }
        }

        /// <summary>
        /// Raises OnDeleteSeal with the typed argument exactly as received.
        /// </summary>
        internal void RaiseOnOnDeleteSeal(object sender, _DSZCAPdfSignCtrlEvents_OnDeleteSealEvent e)
        {
            if (this.OnDeleteSealEvent != null)
            {
                this.OnDeleteSealEvent(sender, e);
            }
        }

        /// <summary>
        /// Raises AfterOpenFile, independent of RaiseOnOnOpenFile.
        /// </summary>
        internal void RaiseOnAfterOpenFile(object sender, EventArgs e)
        {
            if (this.OnAfterOpenFileEvent != null)
            {
                this.OnAfterOpenFileEvent(sender, e);
            }
        }

        /// <summary>
        /// Raises AfterCloseFile and does nothing when no handler is attached.
        /// </summary>
        internal void RaiseOnAfterCloseFile(object sender, EventArgs e)
        {
            if (this.OnAfterCloseFileEvent != null)
            {
                this.OnAfterCloseFileEvent(sender, e);
            }
        }

        /// <summary>
        /// Raises AfterSignPDF with the same null check.
        /// </summary>
        internal void RaiseOnAfterSignPDF(object sender, EventArgs e)
        {
            if (this.OnAfterSignPDFEvent != null)
            {
                this.OnAfterSignPDFEvent(sender, e);
            }
        }

        /// <summary>
        /// Raises AfterDelSignature with the same null check.
        /// </summary>
        internal void RaiseOnAfterDelSignature(object sender, EventArgs e)
        {
            if (this.OnAfterDelSignatureEvent != null)
            {
                this.OnAfterDelSignatureEvent(sender, e);
            }
        }

        /// <summary>
        /// Raises AfterControlReady. Handlers attached before the COM object existed are still in
        /// the list and run here.
        /// </summary>
        internal void RaiseOnAfterControlReady(object sender, EventArgs e)
        {
            if (this.OnAfterControlReadyEvent != null)
            {
                this.OnAfterControlReadyEvent(sender, e);
            }
        }

        /// <summary>
        /// Raises AfterAddComment. It is the pair of RaiseOnAfterDelComment.
        /// </summary>
        internal void RaiseOnAfterAddComment(object sender, EventArgs e)
        {
            if (this.OnAfterAddCommentEvent != null)
            {
                this.OnAfterAddCommentEvent(sender, e);
            }
        }

        /// <summary>
        /// Raises AfterDelComment, the last of the twenty raisers, each matched one-to-one with a
        /// backing field.
        /// </summary>
        internal void RaiseOnAfterDelComment(object sender, EventArgs e)
        {
            if (this.OnAfterDelCommentEvent != null)
            {
                this.OnAfterDelCommentEvent(sender, e);
            }
        }
    }
}
