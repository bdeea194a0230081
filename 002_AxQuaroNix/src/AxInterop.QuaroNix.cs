/*
 * Hosts a QuaroNix ActiveX control in Windows Forms and forwards PDF open, sign, verify, merge and
 * close calls to its COM interface. AxHost creates the control from the class id passed to the
 * base constructor. AttachInterfaces then casts the control to ICSigCom and stores it in ocx, and
 * CreateSink connects an event multicaster to the control's event interface. Every public method
 * checks ocx first, so a call made before the control is attached, or after the cast failed,
 * throws InvalidActiveXStateException instead of reaching COM. Results come back from the control
 * unchanged, and the two events are raised through internal methods that pass the given sender on
 * to handlers.
 */
namespace AxQuaroNix {
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using System.Runtime.InteropServices.ComTypes;
    
    
    /// <summary>
    ///signCom 控件
    ///</summary>
    [DefaultEventAttribute("OnPosFinish")]
    [AxHost.ClsidAttribute("{5f129496-6a88-4545-87a3-8ec0dafbc56b}")]
    [DesignTimeVisibleAttribute(true)]
    public class AxCSigCom : AxHost {
        
        /// <summary>
        /// Typed COM interface of the hosted control. It stays null until AttachInterfaces
        /// succeeds, and each wrapper method tests it before use.
        /// </summary>
        private QuaroNix.ICSigCom ocx;
        
        /// <summary>
        /// Built in CreateSink with this host as its argument; this host exposes the internal
        /// RaiseOn methods at the end of the class.
        /// </summary>
        private AxCSigComEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Connection to the control's _ICSigComEvents connection point, made in CreateSink and
        /// released by DetachSink.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        ///触发 OnPosFinish 事件。
        ///</summary>
        public event System.EventHandler OnPosFinish;
        
        /// <summary>
        ///触发 OnDelSignature 事件。
        ///</summary>
        public event System.EventHandler OnDelSignature;
        
        /// <summary>
        ///初始化 AxCSigCom 的新实例。
        ///</summary>
        public AxCSigCom() : 
                base("5f129496-6a88-4545-87a3-8ec0dafbc56b") {
        }
        
        /// <summary>
        ///设置要访问驱动程序的程序ID（注册表节点信息）
        ///</summary>
        public virtual int SetRequestTarget(string strPrgID) {
            // Guard repeated in every wrapper: the exception names the method and MethodInvoke, so
            // the caller can see which call arrived while no control was attached.
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetRequestTarget", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The integer status comes straight from the control; this wrapper does not interpret
            // it or throw on any value.
            int retVal = this.ocx.SetRequestTarget(strPrgID);
            return retVal;
        }
        
        /// <summary>
        /// The path and the pdfType flag pass through untouched, so the control alone decides what
        /// each pdfType value means.
        /// </summary>
        public virtual int OpenPDF(string pdfPath, int pdfType) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("OpenPDF", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.OpenPDF(pdfPath, pdfType);
            return retVal;
        }
        
        /// <summary>
        ///获取PDF文件保存路径
        ///</summary>
        public virtual string GetPath() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetPath", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The string is returned as the control gives it, with no check for null or empty.
            string retVal = this.ocx.GetPath();
            return retVal;
        }
        
        /// <summary>
        ///ClosePDF（按页签签章关闭，直接关闭）
        ///</summary>
        public virtual int ClosePDF(int closeType) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ClosePDF", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // closeType is forwarded unchanged; the summary names the two close modes, but the
            // values that select them are defined by the control.
            int retVal = this.ocx.ClosePDF(closeType);
            return retVal;
        }
        
        /// <summary>
        ///设置PDF签章时使用的印章（pdf文件为空时，调用此方法不生效）
        ///</summary>
        public virtual int SetSignImageByStr(string signImageBase64Str, int nWidth, int nHeight) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetSignImageByStr", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Width and height travel with the Base64 image. Per the summary, the call has no
            // effect while no PDF is open, so OpenPDF must come first.
            int retVal = this.ocx.SetSignImageByStr(signImageBase64Str, nWidth, nHeight);
            return retVal;
        }
        
        /// <summary>
        ///设置隐藏关键字
        ///</summary>
        public virtual int SetHideKeywords(string bstrKeywords) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetHideKeywords", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.SetHideKeywords(bstrKeywords);
            return retVal;
        }
        
        /// <summary>
        ///PDF签章-隐藏域
        ///</summary>
        public virtual int PDFSign() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("PDFSign", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.PDFSign();
            return retVal;
        }
        
        /// <summary>
        ///PDF签章-坐标定位
        ///</summary>
        public virtual int PDFPagingSign() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("PDFPagingSign", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.PDFPagingSign();
            return retVal;
        }
        
        /// <summary>
        ///按传入的页码签章，参数为块坐标
        ///</summary>
        public virtual int PDFMultiPageSign(string pageNo) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("PDFMultiPageSign", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // pageNo is a string passed as-is, so the control parses whatever page list format it
            // contains.
            int retVal = this.ocx.PDFMultiPageSign(pageNo);
            return retVal;
        }
        
        public virtual string GetHash() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetHash", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.GetHash();
            return retVal;
        }
        
        /// <summary>
        ///（为外签接口提供接口，是返回合并数据）
        ///</summary>
        public virtual int PDFMergeSign(string strBase64SignData) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("PDFMergeSign", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Per the summaries, this takes the Base64 result of an external signature over the
            // data obtained from GetDataToSigned and merges it into the PDF.
            int retVal = this.ocx.PDFMergeSign(strBase64SignData);
            return retVal;
        }
        
        /// <summary>
        ///（验签）
        ///</summary>
        public virtual int PDFVerify() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("PDFVerify", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.PDFVerify();
            return retVal;
        }
        
        /// <summary>
        ///设置pdf仅供查看
        ///</summary>
        public virtual System.Boolean SetPDFViewOnly() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetPDFViewOnly", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Unlike most wrappers, this one returns the control's boolean result rather than an
            // integer status.
            System.Boolean retVal = this.ocx.SetPDFViewOnly();
            return retVal;
        }
        
        /// <summary>
        ///获取待标识数据，用于外签
        ///</summary>
        public virtual string GetDataToSigned() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetDataToSigned", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.GetDataToSigned();
            return retVal;
        }
        
        public virtual int DelSignature(string strSigData) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("DelSignature", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.DelSignature(strSigData);
            return retVal;
        }
        
        /// <summary>
        /// AxHost calls this once the control exists. Any failure is swallowed, which leaves the
        /// events unconnected instead of stopping the host.
        /// </summary>
        protected override void CreateSink() {
            try {
                this.eventMulticaster = new AxCSigComEventMulticaster(this);
                // Depends on ocx having been set by AttachInterfaces. If ocx is null, the cookie
                // constructor fails and the catch below discards the exception.
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(QuaroNix._ICSigComEvents));
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// If CreateSink never set cookie, Disconnect throws, and the catch absorbs the exception
        /// so teardown continues.
        /// </summary>
        protected override void DetachSink() {
            try {
                this.cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }
        
        protected override void AttachInterfaces() {
            try {
                // A failed cast is swallowed and leaves ocx null, so every later wrapper call
                // throws InvalidActiveXStateException.
                this.ocx = ((QuaroNix.ICSigCom)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }

        /// <summary>
        /// Internal entry that raises OnPosFinish; when no handler is subscribed, the null check
        /// makes the call do nothing.
        /// </summary>
        internal void RaiseOnOnPosFinish(object sender, EventArgs e) {
            if ((this.OnPosFinish != null)) {
                this.OnPosFinish(sender, e);
            }
        }
        
        /// <summary>
        /// Internal entry that raises OnDelSignature in the same way, passing the sender and args
        /// through unchanged.
        /// </summary>
        internal void RaiseOnOnDelSignature(object sender, EventArgs e) {
            if ((this.OnDelSignature != null)) {
                this.OnDelSignature(sender, e);
            }
        }
    }
}
