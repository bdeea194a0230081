/*
 * Wraps one ActiveX PDF preview and signing control as a Windows Forms control, so that managed
 * code can call its methods and receive its events. AxHost creates the COM object from the class
 * id given to the base constructor, then calls AttachInterfaces, which stores the typed interface
 * in the ocx field. Every public method checks that field and forwards its arguments unchanged to
 * the interface of the same name. CreateSink connects an AxNPdfPreviewEventMulticaster to the
 * control's event interface, and the multicaster turns each COM callback into a .NET event raised
 * on this control. DetachSink later drops that connection.
 */
#pragma warning disable 1591

namespace AxNPdfPreviewLib {
    
    
    /// <summary>
    /// DesignTimeVisible lets the designer offer this control. DefaultEvent names the event the
    /// designer wires on double-click. ClsidAttribute must carry the same class id as the string
    /// passed to the base constructor below, or the designer and the runtime would refer to
    /// different COM classes.
    /// </summary>
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    [System.ComponentModel.DefaultEventAttribute("AfterSignPDF")]
    [System.Windows.Forms.AxHost.ClsidAttribute("{b7261676-8cd4-4b3e-b7a4-d30bdb2f3b54}")]
    public class AxNPdfPreview : System.Windows.Forms.AxHost {
        
        /// <summary>
        /// Stays null until AttachInterfaces gets and casts the running control; each wrapper
        /// method throws InvalidActiveXStateException while it is null, so no call reaches COM
        /// before the control exists.
        /// </summary>
        private NPdfPreviewLib._DNPdfPreview ocx;
        
        /// <summary>
        /// Receives COM event callbacks and forwards them to this control; it is created in
        /// CreateSink and holds a back reference to this instance.
        /// </summary>
        private AxNPdfPreviewEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Handle for the event connection made in CreateSink; DetachSink disconnects through it,
        /// and it stays null if CreateSink failed.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// The base class uses this class id string to create the ActiveX instance; no interface is
        /// available until AxHost has done so and called AttachInterfaces.
        /// </summary>
        public AxNPdfPreview() : 
                base("b7261676-8cd4-4b3e-b7a4-d30bdb2f3b54") {
        }
        
        /// <summary>
        /// Raised through RaiseOnAfterSignPDF when the control reports AfterSignPDF; the event
        /// argument carries the uint the control passed, unchanged.
        /// </summary>
        public event _DNPdfPreviewEvents_AfterSignPDFEventHandler AfterSignPDF;
        
        /// <summary>
        /// Raised through RaiseOnAfterDelSignature with empty EventArgs, because the control's
        /// callback has no parameters.
        /// </summary>
        public event System.EventHandler AfterDelSignature;
        
        /// <summary>
        /// Each wrapper below follows the same pattern: throw if ocx is not attached yet, otherwise
        /// call the interface and return its result untouched. This one forwards nine arguments in
        /// the same order, and its uint result is not interpreted here.
        /// </summary>
        public virtual uint Infosec_RegisterMultiSign(string bstrPdfUrl, string bstrSessionID, uint ulIsUkey, string bstrIDNum, string bstrSignCoordinate, string bstrKeyword, uint ulTimeout, string bstrPdfHash, string bstrCallback) {
            if ((this.ocx == null)) {
                // The exception names the method and marks the call as a method invoke, so callers
                // can tell which call ran before the control was ready.
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_RegisterMultiSign", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            uint pRetVal = this.ocx.Infosec_RegisterMultiSign(bstrPdfUrl, bstrSessionID, ulIsUkey, bstrIDNum, bstrSignCoordinate, bstrKeyword, ulTimeout, bstrPdfHash, bstrCallback);
            return pRetVal;
        }
        
        /// <summary>
        /// Forwards the three strings in order and returns the control's uint result without
        /// checking it.
        /// </summary>
        public virtual uint Infosec_SetMultiSign(string bstrSessionID, string bstrIDNum, string bstrKeyword) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_SetMultiSign", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            uint pRetVal = this.ocx.Infosec_SetMultiSign(bstrSessionID, bstrIDNum, bstrKeyword);
            return pRetVal;
        }
        
        /// <summary>
        /// Passes the index and the show or hide flag straight through; this class does no range
        /// check on ulIndex.
        /// </summary>
        public virtual uint Infosec_ShowToolbarButton(uint ulIndex, bool bShowHide) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_ShowToolbarButton", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            uint pRetVal = this.ocx.Infosec_ShowToolbarButton(ulIndex, bShowHide);
            return pRetVal;
        }
        
        /// <summary>
        /// Returns the string the control produces for the given seal type; this class does not
        /// parse or validate it.
        /// </summary>
        public virtual string Infosec_GetSealInfos(uint ulSealType) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_GetSealInfos", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string pRetVal = this.ocx.Infosec_GetSealInfos(ulSealType);
            return pRetVal;
        }
        
        /// <summary>
        /// Takes no arguments and returns the control's string as is.
        /// </summary>
        public virtual string Infosec_GetMergeData() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_GetMergeData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string pRetVal = this.ocx.Infosec_GetMergeData();
            return pRetVal;
        }
        
        public virtual string Infosec_GetSignInfos() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_GetSignInfos", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string pRetVal = this.ocx.Infosec_GetSignInfos();
            return pRetVal;
        }
        
        /// <summary>
        /// Passes an error code to the control and returns whatever text the control gives for it,
        /// so callers can turn the uint results of the other methods into messages.
        /// </summary>
        public virtual string Infosec_GetErrInfo(uint ulErrCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_GetErrInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string pRetVal = this.ocx.Infosec_GetErrInfo(ulErrCode);
            return pRetVal;
        }
        
        /// <summary>
        /// Both this method and Infosec_ReadMergedPdfData take a session id string. This one
        /// returns only a uint, while the other returns a string, and the wrapper adds no link
        /// between the two calls.
        /// </summary>
        public virtual uint Infosec_GetMergedPdf(string bstrSessionID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_GetMergedPdf", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            uint pRetVal = this.ocx.Infosec_GetMergedPdf(bstrSessionID);
            return pRetVal;
        }
        
        /// <summary>
        /// Returns the control's string for the given session id unchanged.
        /// </summary>
        public virtual string Infosec_ReadMergedPdfData(string bstrSessionID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_ReadMergedPdfData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string pRetVal = this.ocx.Infosec_ReadMergedPdfData(bstrSessionID);
            return pRetVal;
        }
        
        /// <summary>
        /// Has no return value, so this wrapper gives the caller no status for the call.
        /// </summary>
        public virtual void Infosec_SetTimeStampUrl(string bstrTimeStampUrl) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_SetTimeStampUrl", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Infosec_SetTimeStampUrl(bstrTimeStampUrl);
        }
        
        /// <summary>
        /// Takes the envelope path first and the PDF path second. Infosec_SavePdfToEnvelope takes
        /// them in the opposite order, so swapping the arguments is easy to miss.
        /// </summary>
        public virtual uint Infosec_SaveEnvelopeToPdf(string bstrEnvelopePath, string bstrPdfPath) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_SaveEnvelopeToPdf", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            uint pRetVal = this.ocx.Infosec_SaveEnvelopeToPdf(bstrEnvelopePath, bstrPdfPath);
            return pRetVal;
        }
        
        /// <summary>
        /// The argument order here is PDF path, then envelope path, mirroring the method above.
        /// </summary>
        public virtual uint Infosec_SavePdfToEnvelope(string bstrPdfPath, string bstrEnvelopePath) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_SavePdfToEnvelope", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            uint pRetVal = this.ocx.Infosec_SavePdfToEnvelope(bstrPdfPath, bstrEnvelopePath);
            return pRetVal;
        }
        
        /// <summary>
        /// Returns the control's string unchanged; Infosec_SelectCert takes a string identifier and
        /// returns a uint.
        /// </summary>
        public virtual string Infosec_GetCertInfos() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_GetCertInfos", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string pRetVal = this.ocx.Infosec_GetCertInfos();
            return pRetVal;
        }
        
        /// <summary>
        /// Forwards the string and returns the control's uint result.
        /// </summary>
        public virtual uint Infosec_SelectCert(string bstrCertSn) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_SelectCert", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            uint pRetVal = this.ocx.Infosec_SelectCert(bstrCertSn);
            return pRetVal;
        }
        
        /// <summary>
        /// Has no return value; the only failure this wrapper raises itself is the detached-control
        /// exception.
        /// </summary>
        public virtual void Infosec_FreeDevInfo() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_FreeDevInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Infosec_FreeDevInfo();
        }
        
        /// <summary>
        /// Infosec_ReadSignCert and Infosec_ReadEncCert both take no arguments and return the
        /// control's strings unchanged.
        /// </summary>
        public virtual string Infosec_ReadSignCert() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_ReadSignCert", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string pRetVal = this.ocx.Infosec_ReadSignCert();
            return pRetVal;
        }
        
        public virtual string Infosec_ReadEncCert() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_ReadEncCert", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string pRetVal = this.ocx.Infosec_ReadEncCert();
            return pRetVal;
        }
        
        /// <summary>
        /// The asymmetric pair is string in, string out; what format the control expects or returns
        /// is not handled here.
        /// </summary>
        public virtual string Infosec_AsymmEncrypt(string bstrdata) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_AsymmEncrypt", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string pRetVal = this.ocx.Infosec_AsymmEncrypt(bstrdata);
            return pRetVal;
        }
        
        public virtual string Infosec_AsymmDecrypt(string bstrEncData) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_AsymmDecrypt", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string pRetVal = this.ocx.Infosec_AsymmDecrypt(bstrEncData);
            return pRetVal;
        }
        
        /// <summary>
        /// The symmetric pair works on file paths and returns a uint. Encrypt takes the source path
        /// before the output path, and decrypt takes the encrypted path first, so each call lists
        /// its input file before its output file.
        /// </summary>
        public virtual uint Infosec_SymmEncrypt(string bstrKey, string bstrFilePath, string bstrEncFilePath, uint ulAlgType) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_SymmEncrypt", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            uint pRetVal = this.ocx.Infosec_SymmEncrypt(bstrKey, bstrFilePath, bstrEncFilePath, ulAlgType);
            return pRetVal;
        }
        
        public virtual uint Infosec_SymmDecrypt(string bstrKey, string bstrEncFilePath, string bstrFilePath, uint ulAlgType) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_SymmDecrypt", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            uint pRetVal = this.ocx.Infosec_SymmDecrypt(bstrKey, bstrEncFilePath, bstrFilePath, ulAlgType);
            return pRetVal;
        }
        
        /// <summary>
        /// Returns a string rather than a uint status, unlike most calls that act on the control.
        /// </summary>
        public virtual string Infosec_DeviceVerifyPin(string bstrPassword) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_DeviceVerifyPin", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string pRetVal = this.ocx.Infosec_DeviceVerifyPin(bstrPassword);
            return pRetVal;
        }
        
        /// <summary>
        /// Infosec_SignFile and Infosec_SignData both return the control's string; the verify calls
        /// below take a string of that kind in their third argument.
        /// </summary>
        public virtual string Infosec_SignFile(string bstrFilePath) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_SignFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string pRetVal = this.ocx.Infosec_SignFile(bstrFilePath);
            return pRetVal;
        }
        
        public virtual string Infosec_SignData(string bstrdata) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_SignData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string pRetVal = this.ocx.Infosec_SignData(bstrdata);
            return pRetVal;
        }
        
        /// <summary>
        /// Forwards the three strings in order and returns the control's uint; the wrapper does not
        /// read the certificate or the file.
        /// </summary>
        public virtual uint Infosec_VerifyFile(string bstrCert, string bstrFilePath, string bstrSignData) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_VerifyFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            uint pRetVal = this.ocx.Infosec_VerifyFile(bstrCert, bstrFilePath, bstrSignData);
            return pRetVal;
        }
        
        public virtual uint Infosec_VerifyData(string bstrCert, string bstrdata, string bstrSignData) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_VerifyData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            uint pRetVal = this.ocx.Infosec_VerifyData(bstrCert, bstrdata, bstrSignData);
            return pRetVal;
        }
        
        /// <summary>
        /// Takes no arguments and returns the control's uint unchanged.
        /// </summary>
        public virtual uint Infosec_DevIsExist() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_DevIsExist", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            uint pRetVal = this.ocx.Infosec_DevIsExist();
            return pRetVal;
        }
        
        /// <summary>
        /// Opens from a string of data, while Infosec_OpenPdfByPath and Infosec_OpenWebPdf take a
        /// path; all three return a uint that this class does not check.
        /// </summary>
        public virtual uint Infosec_OpenPdfByData(string bstrPdfData) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_OpenPdfByData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            uint pRetVal = this.ocx.Infosec_OpenPdfByData(bstrPdfData);
            return pRetVal;
        }
        
        /// <summary>
        /// Has no return value.
        /// </summary>
        public virtual void Infosec_ClosePdfFile() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_ClosePdfFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Infosec_ClosePdfFile();
        }
        
        /// <summary>
        /// Returns the control's string unchanged.
        /// </summary>
        public virtual string Infosec_GetPdfBase64() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_GetPdfBase64", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string pRetVal = this.ocx.Infosec_GetPdfBase64();
            return pRetVal;
        }
        
        /// <summary>
        /// Infosec_PDFSignSeal, Infosec_PDFSignSealByCoordinate and Infosec_PdfSignSealByKeyword
        /// each end with a uint ulShowTime that is forwarded as is.
        /// </summary>
        public virtual uint Infosec_PDFSignSeal(uint ulShowTime) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_PDFSignSeal", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            uint pRetVal = this.ocx.Infosec_PDFSignSeal(ulShowTime);
            return pRetVal;
        }
        
        public virtual uint Infosec_PdfVerifySeal(uint ulSealIndex) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_PdfVerifySeal", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            uint pRetVal = this.ocx.Infosec_PdfVerifySeal(ulSealIndex);
            return pRetVal;
        }
        
        /// <summary>
        /// This returns int, while Infosec_GetCurrentPage and Infosec_GotoPage use uint, so callers
        /// that compare page values must convert between the two types.
        /// </summary>
        public virtual int Infosec_GetPdfPages() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_GetPdfPages", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.Infosec_GetPdfPages();
            return pRetVal;
        }
        
        public virtual uint Infosec_Word2Pdf(string bstrWordPath, string bstrPdfPath) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_Word2Pdf", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            uint pRetVal = this.ocx.Infosec_Word2Pdf(bstrWordPath, bstrPdfPath);
            return pRetVal;
        }
        
        /// <summary>
        /// The coordinates are doubles and the page number is a uint, forwarded with no bounds
        /// check.
        /// </summary>
        public virtual uint Infosec_PDFSignSealByCoordinate(uint ulPageNum, double fPosX, double fPosY, uint ulShowTime) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_PDFSignSealByCoordinate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            uint pRetVal = this.ocx.Infosec_PDFSignSealByCoordinate(ulPageNum, fPosX, fPosY, ulShowTime);
            return pRetVal;
        }
        
        /// <summary>
        /// Forwards the type value and returns the control's uint result.
        /// </summary>
        public virtual uint Infosec_AddEdgeSeal(uint ulType) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_AddEdgeSeal", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            uint pRetVal = this.ocx.Infosec_AddEdgeSeal(ulType);
            return pRetVal;
        }
        
        public virtual uint Infosec_PdfPrint() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_PdfPrint", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            uint pRetVal = this.ocx.Infosec_PdfPrint();
            return pRetVal;
        }
        
        /// <summary>
        /// Forwards the target path and returns the control's uint result.
        /// </summary>
        public virtual uint Infosec_PdfSaveAs(string bstrSavedPdfPath) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_PdfSaveAs", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            uint pRetVal = this.ocx.Infosec_PdfSaveAs(bstrSavedPdfPath);
            return pRetVal;
        }
        
        public virtual void Infosec_ShowBookmark(bool bShow) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_ShowBookmark", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Infosec_ShowBookmark(bShow);
        }
        
        /// <summary>
        /// Forwards the path and returns the control's uint result.
        /// </summary>
        public virtual uint Infosec_OpenPdfByPath(string bstrPdfPath) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_OpenPdfByPath", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            uint pRetVal = this.ocx.Infosec_OpenPdfByPath(bstrPdfPath);
            return pRetVal;
        }
        
        /// <summary>
        /// The parameter name uses a p prefix instead of bstr, but it is still a managed string
        /// passed straight through.
        /// </summary>
        public virtual uint Infosec_OpenWebPdf(string pWebPath) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_OpenWebPdf", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            uint pRetVal = this.ocx.Infosec_OpenWebPdf(pWebPath);
            return pRetVal;
        }
        
        /// <summary>
        /// Forwards seven strings in order: the URL, then three key and value pairs for the local
        /// file path, the server path and the server file name.
        /// </summary>
        public virtual uint Infosec_UploadFile(string bstrUrl, string bstrFilePathKey, string bstrFilePath, string bstrServerPathKey, string bstrServerPath, string bstrServerFileNameKey, string bstrServerFileName) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_UploadFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            uint pRetVal = this.ocx.Infosec_UploadFile(bstrUrl, bstrFilePathKey, bstrFilePath, bstrServerPathKey, bstrServerPath, bstrServerFileNameKey, bstrServerFileName);
            return pRetVal;
        }
        
        /// <summary>
        /// Takes no arguments and returns the control's uint unchanged.
        /// </summary>
        public virtual uint Infosec_GetSealCount() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_GetSealCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            uint pRetVal = this.ocx.Infosec_GetSealCount();
            return pRetVal;
        }
        
        public virtual uint Infosec_ShedCryptDocument() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_ShedCryptDocument", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            uint pRetVal = this.ocx.Infosec_ShedCryptDocument();
            return pRetVal;
        }
        
        public virtual uint Infosec_ConvertFileToPdf(string bstrOutPdfPath) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_ConvertFileToPdf", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            uint pRetVal = this.ocx.Infosec_ConvertFileToPdf(bstrOutPdfPath);
            return pRetVal;
        }
        
        /// <summary>
        /// Returns the control's string unchanged.
        /// </summary>
        public virtual string Infosec_GetPdfPath() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_GetPdfPath", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string pRetVal = this.ocx.Infosec_GetPdfPath();
            return pRetVal;
        }
        
        public virtual void Infosec_ShowToolbar(bool bShow) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_ShowToolbar", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Infosec_ShowToolbar(bShow);
        }
        
        /// <summary>
        /// The port is a uint and is passed through without a range check here.
        /// </summary>
        public virtual void Infosec_SetServerAddr(string bstrIPAddr, uint ulPort) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_SetServerAddr", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Infosec_SetServerAddr(bstrIPAddr, ulPort);
        }
        
        public virtual uint Infosec_RevokeSign() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_RevokeSign", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            uint pRetVal = this.ocx.Infosec_RevokeSign();
            return pRetVal;
        }
        
        public virtual uint Infosec_GetCurrentPage() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_GetCurrentPage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            uint pRetVal = this.ocx.Infosec_GetCurrentPage();
            return pRetVal;
        }
        
        /// <summary>
        /// Uses an int page argument and float positions, while Infosec_AddTextWaterMark uses a
        /// uint page and double positions, so the argument types differ between the two calls.
        /// </summary>
        public virtual uint Infosec_AddPicWaterMark(int lPages, string bstrPicData, float fLeft, float fBottom) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_AddPicWaterMark", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            uint pRetVal = this.ocx.Infosec_AddPicWaterMark(lPages, bstrPicData, fLeft, fBottom);
            return pRetVal;
        }
        
        /// <summary>
        /// Forwards five arguments in order: host, port, user name, password, file path.
        /// </summary>
        public virtual uint Infosec_UploadCurFileToFTP(string bstrFtpIP, uint ulPort, string bstrUserName, string bstrUserPassword, string bstrFilePath) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_UploadCurFileToFTP", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            uint pRetVal = this.ocx.Infosec_UploadCurFileToFTP(bstrFtpIP, ulPort, bstrUserName, bstrUserPassword, bstrFilePath);
            return pRetVal;
        }
        
        /// <summary>
        /// Forwards the keyword and the show-time flag and returns the control's uint result.
        /// </summary>
        public virtual uint Infosec_PdfSignSealByKeyword(string bstrKeyword, uint ulShowTime) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_PdfSignSealByKeyword", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            uint pRetVal = this.ocx.Infosec_PdfSignSealByKeyword(bstrKeyword, ulShowTime);
            return pRetVal;
        }
        
        /// <summary>
        /// Page and positions are uint values here, not the doubles the seal and watermark calls
        /// use.
        /// </summary>
        public virtual uint Infosec_AddAnnotation(uint ulPages, uint ulXPos, uint ulYPos, string bstrAnnotation, string bstrAuthor) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_AddAnnotation", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            uint pRetVal = this.ocx.Infosec_AddAnnotation(ulPages, ulXPos, ulYPos, bstrAnnotation, bstrAuthor);
            return pRetVal;
        }
        
        public virtual string Infosec_GetVariationDataFromPDF() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_GetVariationDataFromPDF", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string pRetVal = this.ocx.Infosec_GetVariationDataFromPDF();
            return pRetVal;
        }
        
        /// <summary>
        /// Has no return value, unlike most calls that change the document.
        /// </summary>
        public virtual void Infosec_MergeSignatureInPDF(string bstrdata) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_MergeSignatureInPDF", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Infosec_MergeSignatureInPDF(bstrdata);
        }
        
        /// <summary>
        /// Forwards seven arguments; the color is passed as a single uint and is not split into
        /// parts here.
        /// </summary>
        public virtual uint Infosec_AddTextWaterMark(string bstrWaterMarkText, uint ulPageNum, double fLeft, double fBottom, uint ulFontSize, uint ulColor, uint ulRotation) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_AddTextWaterMark", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            uint pRetVal = this.ocx.Infosec_AddTextWaterMark(bstrWaterMarkText, ulPageNum, fLeft, fBottom, ulFontSize, ulColor, ulRotation);
            return pRetVal;
        }
        
        public virtual uint Infosec_GotoBookmark(string bstrBookmarkName) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_GotoBookmark", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            uint pRetVal = this.ocx.Infosec_GotoBookmark(bstrBookmarkName);
            return pRetVal;
        }
        
        /// <summary>
        /// Passes the page number unchanged, so any range rule is left to the control.
        /// </summary>
        public virtual uint Infosec_GotoPage(uint ulPageNum) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Infosec_GotoPage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            uint pRetVal = this.ocx.Infosec_GotoPage(ulPageNum);
            return pRetVal;
        }
        
        /// <summary>
        /// AxHost calls this to hook up events. It uses ocx, so it relies on AttachInterfaces
        /// having already set that field.
        /// </summary>
        protected override void CreateSink() {
            #pragma warning disable 0168
            // Any exception from building the multicaster or the connection is caught and dropped.
            // The control still works for method calls, but no events arrive and cookie stays
            // unset.
            try {
                this.eventMulticaster = new AxNPdfPreviewEventMulticaster(this);
                // Connects the multicaster to the control's event interface, so the control's
                // callbacks land on the multicaster's methods.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(NPdfPreviewLib._DNPdfPreviewEvents));
            }
            catch (System.Exception ex) {
            }
            #pragma warning restore 0168
        }
        
        /// <summary>
        /// AxHost calls this to unhook events. If CreateSink failed, cookie is null, and the
        /// exception from the call below is swallowed by the catch.
        /// </summary>
        protected override void DetachSink() {
            #pragma warning disable 0168
            try {
                // After this, the multicaster gets no further callbacks, so neither event is
                // raised.
                this.cookie.Disconnect();
            }
            catch (System.Exception ex) {
            }
            #pragma warning restore 0168
        }
        
        /// <summary>
        /// Runs once AxHost holds the COM object. If the cast fails, the exception is swallowed and
        /// ocx stays null, so every wrapper method then throws InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces() {
            #pragma warning disable 0168
            try {
                // GetOcx returns the underlying object, and the cast selects the dispatch
                // interface that every wrapper method calls.
                this.ocx = ((NPdfPreviewLib._DNPdfPreview)(this.GetOcx()));
            }
            catch (System.Exception ex) {
            }
            #pragma warning restore 0168
        }
        
        /// <summary>
        /// Called by the multicaster with this control as the sender. It does nothing when no
        /// handler is attached.
        /// </summary>
        internal void RaiseOnAfterSignPDF(object sender, _DNPdfPreviewEvents_AfterSignPDFEvent e) {
            if ((this.AfterSignPDF != null)) {
                this.AfterSignPDF(sender, e);
            }
        }
        
        /// <summary>
        /// Same pattern as above: the event is raised only if at least one handler is attached.
        /// </summary>
        internal void RaiseOnAfterDelSignature(object sender, System.EventArgs e) {
            if ((this.AfterDelSignature != null)) {
                this.AfterDelSignature(sender, e);
            }
        }
    }
    
    /// <summary>
    /// Event data for AfterSignPDF. ulRet is a public field set once from the control's callback
    /// value.
    /// </summary>
    public class _DNPdfPreviewEvents_AfterSignPDFEvent {
        public uint ulRet;
        public _DNPdfPreviewEvents_AfterSignPDFEvent(uint ulRet) {
            this.ulRet = ulRet;
        }
    }
    #pragma warning restore 1591

    /// <summary>
    /// ClassInterfaceType.None makes COM see only the implemented event interface, not an extra
    /// class interface. AxHost passes instances of this class to the connection point in
    /// CreateSink.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxNPdfPreviewEventMulticaster : NPdfPreviewLib._DNPdfPreviewEvents {
        
        /// <summary>
        /// Back reference used to raise events on the owning control; it is set in the constructor
        /// and never replaced.
        /// </summary>
        private AxNPdfPreview parent;
        
        public AxNPdfPreviewEventMulticaster(AxNPdfPreview parent) {
            this.parent = parent;
        }
        
        /// <summary>
        /// Wraps the control's uint in event data and raises the event with the parent as sender,
        /// so handlers see the AxNPdfPreview, not this multicaster.
        /// </summary>
        public virtual void AfterSignPDF(uint ulRet) {
            _DNPdfPreviewEvents_AfterSignPDFEvent e = new _DNPdfPreviewEvents_AfterSignPDFEvent(ulRet);
            this.parent.RaiseOnAfterSignPDF(this.parent, e);
        }
        
        /// <summary>
        /// The callback has no data, so a new empty EventArgs is passed along with the parent as
        /// sender.
        /// </summary>
        public virtual void AfterDelSignature() {
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnAfterDelSignature(this.parent, e);
        }
    }
    #pragma warning disable 1591
    
    /// <summary>
    /// Handler type for AfterSignPDF; the sender is the AxNPdfPreview, and e.ulRet holds the value
    /// the control reported.
    /// </summary>
    public delegate void _DNPdfPreviewEvents_AfterSignPDFEventHandler(object sender, _DNPdfPreviewEvents_AfterSignPDFEvent e);
}
