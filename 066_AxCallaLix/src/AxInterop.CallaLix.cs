/*
 * Hosts a COM ActiveX control, named by the CLSID on the class, as a Windows Forms AxHost so
 * managed code can place it on a form and call it. AxHost creates the control from the CLSID given
 * to the base constructor and then calls AttachInterfaces, which casts the live COM object to
 * CallaLix._DSZCAPKIA and stores it in ocx. Each forwarding method checks ocx first and throws
 * InvalidActiveXStateException, naming itself, while ocx is null. Otherwise it passes its
 * arguments unchanged to the same-named member of ocx and returns the result as is. CreateSink and
 * DetachSink connect and disconnect an event multicaster through a connection point cookie, and
 * all three overrides swallow any exception they hit.
 */
namespace AxCallaLix
{
    /// <summary>
    /// This attribute and the string given to the base constructor carry the same CLSID; changing
    /// one without the other would leave them naming different controls.
    /// </summary>
    [System.Windows.Forms.AxHost.ClsidAttribute("{31d9c2d1-3bec-4b25-87d6-16f6c3d75de6}")]
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    public class AxSZCAPKIA : System.Windows.Forms.AxHost
    {
        
        /// <summary>
        /// Typed reference to the running control. It is null until AttachInterfaces casts GetOcx
        /// successfully, and it stays null if that cast throws; every forwarding method then throws
        /// InvalidActiveXStateException instead of calling through.
        /// </summary>
        private CallaLix._DSZCAPKIA ocx;
        
        /// <summary>
        /// Set in CreateSink and handed to the connection point as the sink for _DSZCAPKIAEvents;
        /// no other member of this class reads it.
        /// </summary>
        private AxSZCAPKIAEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Event connection made in CreateSink and closed by DetachSink. If CreateSink throws
        /// before assigning it, it stays null, and the NullReferenceException that DetachSink then
        /// raises is caught there.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// Only passes the CLSID string to AxHost and does not set ocx; ocx is assigned only in
        /// AttachInterfaces, so any forwarding call made before AxHost attaches the control throws.
        /// </summary>
        public AxSZCAPKIA() : 
                base("31d9c2d1-3bec-4b25-87d6-16f6c3d75de6")
        {
        }
        
        /// <summary>
        /// Forwards cipherData and b64key in that order and returns the control's string. The key
        /// text is neither checked nor decoded here, so an empty or malformed key reaches the
        /// control unchanged.
        /// </summary>
        public virtual string AxSymmDecryptData(string cipherData, string b64key) {
            // Guard shared by every forwarding method. The exception carries this method's name
            // and MethodInvoke, so a caller can tell which call ran before the control was
            // attached.
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSymmDecryptData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Runs synchronously on the control. No forwarding method catches anything, so a COM
            // exception raised by the control propagates straight to the caller.
            string retVal = this.ocx.AxSymmDecryptData(cipherData, b64key);
            return retVal;
        }
        
        /// <summary>
        /// Takes the source path first and the output path second; swapping them would hand the
        /// control the wrong file to read. The int comes back raw, with no mapping to success or
        /// failure.
        /// </summary>
        public virtual int AxSymmEncryptFile(string plainFile, string cipherFile, string b64key) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSymmEncryptFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxSymmEncryptFile(plainFile, cipherFile, b64key);
            return retVal;
        }
        
        /// <summary>
        /// Same argument order as AxSymmEncryptFile: input file, output file, key. Only the
        /// returned int reports the outcome, because no exception is raised here for a failure
        /// code.
        /// </summary>
        public virtual int AxSymmDecryptFile(string cipherFile, string plainFile, string b64key) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSymmDecryptFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxSymmDecryptFile(cipherFile, plainFile, b64key);
            return retVal;
        }
        
        /// <summary>
        /// Takes a certificate string where the Symm methods take a key. The matching
        /// AxEnveDecryptData receives only the cipher text, so nothing passed here is handed back
        /// to it by this wrapper.
        /// </summary>
        public virtual string AxEnveEncryptData(string plainData, string b64Cert) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxEnveEncryptData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxEnveEncryptData(plainData, b64Cert);
            return retVal;
        }
        
        /// <summary>
        /// One-argument counterpart of AxEnveEncryptData. A null string from the control reaches
        /// the caller as null, since retVal is returned without a check.
        /// </summary>
        public virtual string AxEnveDecryptData(string cipherData) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxEnveDecryptData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxEnveDecryptData(cipherData);
            return retVal;
        }
        
        /// <summary>
        /// File form of AxEnveEncryptData: plain path, cipher path, then certificate. It returns an
        /// int status in place of the string the data form returns.
        /// </summary>
        public virtual int AxEnveEncryptFile(string plainFile, string cipherFile, string b64Cert) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxEnveEncryptFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxEnveEncryptFile(plainFile, cipherFile, b64Cert);
            return retVal;
        }
        
        /// <summary>
        /// Cipher path first and plain path second, the reverse of AxEnveEncryptFile's order, so a
        /// caller reuses the same two paths swapped.
        /// </summary>
        public virtual int AxEnveDecryptFile(string cipherFile, string plainFile) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxEnveDecryptFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxEnveDecryptFile(cipherFile, plainFile);
            return retVal;
        }
        
        /// <summary>
        /// Same signature as AxEnveEncryptData. Choosing one over the other changes only which
        /// member of the control is invoked, since this wrapper treats both alike.
        /// </summary>
        public virtual string AxAsymmEncryptData(string plainData, string b64Cert) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxAsymmEncryptData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxAsymmEncryptData(plainData, b64Cert);
            return retVal;
        }
        
        /// <summary>
        /// Counterpart of AxAsymmEncryptData that takes only the cipher text; the string result is
        /// returned unchanged.
        /// </summary>
        public virtual string AxAsymmDecryptData(string cipherData) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxAsymmDecryptData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxAsymmDecryptData(cipherData);
            return retVal;
        }
        
        /// <summary>
        /// Argument order matches AxEnveEncryptFile: plain path, cipher path, certificate. The int
        /// result is the control's status, passed through.
        /// </summary>
        public virtual int AxAsymmEncryptFile(string plainFile, string cipherFile, string b64Cert) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxAsymmEncryptFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxAsymmEncryptFile(plainFile, cipherFile, b64Cert);
            return retVal;
        }
        
        /// <summary>
        /// Cipher path comes before plain path, mirroring AxAsymmEncryptFile. No certificate is
        /// passed, so the control works only from the two paths and its own state.
        /// </summary>
        public virtual int AxAsymmDecryptFile(string cipherFile, string plainFile) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxAsymmDecryptFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxAsymmDecryptFile(cipherFile, plainFile);
            return retVal;
        }
        
        /// <summary>
        /// Both identifiers travel as strings, so any hex or decimal formatting is the caller's to
        /// get right; the int reply is the control's code and is not decoded here.
        /// </summary>
        public virtual int AxGetCurKeyType(string disVID, string disPID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetCurKeyType", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxGetCurKeyType(disVID, disPID);
            return retVal;
        }
        
        /// <summary>
        /// Takes no input and reads only the control's state. It reaches the control whenever ocx
        /// is attached, whatever setup calls have or have not run before.
        /// </summary>
        public virtual int AxGetKeyCertAlg() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetKeyCertAlg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxGetKeyCertAlg();
            return retVal;
        }
        
        /// <summary>
        /// Answers with an int rather than a bool, so callers compare against the control's own
        /// value instead of testing truth.
        /// </summary>
        public virtual int AxIsSupportSM2() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxIsSupportSM2", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxIsSupportSM2();
            return retVal;
        }
        
        /// <summary>
        /// randLen goes through unchecked: zero or negative values are not rejected here, so the
        /// control alone decides what such a length returns.
        /// </summary>
        public virtual string AxCreateRandom(int randLen) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxCreateRandom", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxCreateRandom(randLen);
            return retVal;
        }
        
        /// <summary>
        /// Returns the whole list as one string; any separator between entries comes from the
        /// control, and this method does not split it.
        /// </summary>
        public virtual string AxGetLabelListFromKey() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetLabelListFromKey", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxGetLabelListFromKey();
            return retVal;
        }
        
        /// <summary>
        /// lType picks what to extract from signeddata. Any int is accepted here, and the meaning
        /// of the returned string depends on that selector.
        /// </summary>
        public virtual string AxParseSignedData(string signeddata, int lType) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxParseSignedData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxParseSignedData(signeddata, lType);
            return retVal;
        }
        
        /// <summary>
        /// pinType and the returned count are both plain ints passed straight through; no range is
        /// enforced on either side.
        /// </summary>
        public virtual int AxGetPinRetryCount(int pinType) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetPinRetryCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxGetPinRetryCount(pinType);
            return retVal;
        }
        
        /// <summary>
        /// Returns the list as one string exactly as the control builds it; no parsing or trimming
        /// happens here.
        /// </summary>
        public virtual string AxGetContainerList() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetContainerList", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxGetContainerList();
            return retVal;
        }
        
        /// <summary>
        /// Plain file path first, signed output path second. The int status is the only outcome
        /// reported, since nothing is read back from the output file.
        /// </summary>
        public virtual int AxSignFileHash(string plainFile, string signedFile) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSignFileHash", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxSignFileHash(plainFile, signedFile);
            return retVal;
        }
        
        /// <summary>
        /// Reads the seal string fresh from the control on each call; this wrapper keeps no copy,
        /// so a read after AxWriteSealData always goes back to the control.
        /// </summary>
        public virtual string AxReadSealData() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxReadSealData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxReadSealData();
            return retVal;
        }
        
        /// <summary>
        /// Passes sealData as given, with no size or encoding check. The int result is the
        /// control's status for the write.
        /// </summary>
        public virtual int AxWriteSealData(string sealData) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxWriteSealData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxWriteSealData(sealData);
            return retVal;
        }
        
        /// <summary>
        /// Takes no arguments, so the control decides which seal data to delete from its own state.
        /// </summary>
        public virtual int AxDeleteSealData() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxDeleteSealData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxDeleteSealData();
            return retVal;
        }
        
        /// <summary>
        /// inLen travels beside indata rather than being computed from it, so the caller must keep
        /// the two consistent. outdata is passed by value, so any output comes back only through
        /// the returned string.
        /// </summary>
        public virtual string AxSM2EncryptSymmSoft(string indata, int inLen, string outdata, string b64key) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSM2EncryptSymmSoft", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxSM2EncryptSymmSoft(indata, inLen, outdata, b64key);
            return retVal;
        }
        
        /// <summary>
        /// Same four-argument shape as AxSM2EncryptSymmSoft. The length and input must agree, and
        /// only the return value carries a result back.
        /// </summary>
        public virtual string AxSM2DecryptSymmSoft(string indata, int inLen, string outdata, string b64key) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSM2DecryptSymmSoft", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxSM2DecryptSymmSoft(indata, inLen, outdata, b64key);
            return retVal;
        }
        
        /// <summary>
        /// Takes no arguments and returns the control's string for the chosen key, unchanged.
        /// </summary>
        public virtual string AxSelectUserKey() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSelectUserKey", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxSelectUserKey();
            return retVal;
        }
        
        /// <summary>
        /// Returns bool, unlike most P1-named members, which return int, so callers test it
        /// directly. The pass string is handed on and not stored by this wrapper.
        /// </summary>
        public virtual bool AxSetKeyExP1(string path, string pass) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSetKeyExP1", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.AxSetKeyExP1(path, pass);
            return retVal;
        }
        
        /// <summary>
        /// A separate member from AxSetHashAlg; each reaches its own member of the control, and
        /// this wrapper does not keep either value.
        /// </summary>
        public virtual int AxSetSignHashAlg(int alg) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSetSignHashAlg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxSetSignHashAlg(alg);
            return retVal;
        }
        
        /// <summary>
        /// Single-input form; compare AxSM2EnvelopEx, which also takes a public certificate string.
        /// </summary>
        public virtual string AxSM2Envelop(string indata) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSM2Envelop", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxSM2Envelop(indata);
            return retVal;
        }
        
        /// <summary>
        /// Reverse of AxSM2Envelop, taking just the enveloped string and returning the control's
        /// output string.
        /// </summary>
        public virtual string AxSM2DecEnvelop(string indata) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSM2DecEnvelop", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxSM2DecEnvelop(indata);
            return retVal;
        }
        
        /// <summary>
        /// Takes no input and returns an int status. This wrapper enforces no order between it and
        /// the other Init-named members; any such rule lives in the control.
        /// </summary>
        public virtual int AxInitAll() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxInitAll", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxInitAll();
            return retVal;
        }
        
        /// <summary>
        /// Two-argument form that passes the public certificate explicitly. AxSM2EncryptData takes
        /// only the plain data, so the two forms reach different members of the control.
        /// </summary>
        public virtual string AxSM2EncryptDataEx(string bstrPlainData, string bstrPubCert) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSM2EncryptDataEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxSM2EncryptDataEx(bstrPlainData, bstrPubCert);
            return retVal;
        }
        
        /// <summary>
        /// Explicit-certificate variant of AxSM2Envelop: data first, certificate second.
        /// </summary>
        public virtual string AxSM2EnvelopEx(string indata, string pubCert) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSM2EnvelopEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxSM2EnvelopEx(indata, pubCert);
            return retVal;
        }
        
        /// <summary>
        /// Input path, output path, then certificate; returns an int status rather than output
        /// data.
        /// </summary>
        public virtual int AxSM2EncryptFile(string bstInputFilePath, string bstOutputFilePath, string pubCert) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSM2EncryptFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxSM2EncryptFile(bstInputFilePath, bstOutputFilePath, pubCert);
            return retVal;
        }
        
        /// <summary>
        /// Takes only the two paths, input first. No certificate or key is passed, so the control
        /// supplies whatever it needs from its own state.
        /// </summary>
        public virtual int AxSM2DecryptFile(string bstInputFilePath, string bstOutputFilePath) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSM2DecryptFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxSM2DecryptFile(bstInputFilePath, bstOutputFilePath);
            return retVal;
        }
        
        /// <summary>
        /// Data first, key second; the string result is returned as is.
        /// </summary>
        public virtual string AxSM2EncryptSymm(string indata, string b64key) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSM2EncryptSymm", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxSM2EncryptSymm(indata, b64key);
            return retVal;
        }
        
        /// <summary>
        /// Same argument order as AxSM2EncryptSymm, so the key string passed to both must be the
        /// same value for the two calls to pair up.
        /// </summary>
        public virtual string AxSM2DecryptSymm(string indata, string b64key) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSM2DecryptSymm", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxSM2DecryptSymm(indata, b64key);
            return retVal;
        }
        
        /// <summary>
        /// All four arguments go through in one call. The URL text is not validated and the user
        /// name and password are not kept by this wrapper.
        /// </summary>
        public virtual string AxSignAddTsa(string indata, string tsaURL, string tsaUserName, string tsaPassword) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSignAddTsa", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxSignAddTsa(indata, tsaURL, tsaUserName, tsaPassword);
            return retVal;
        }
        
        /// <summary>
        /// No arguments; returns the control's string unchanged.
        /// </summary>
        public virtual string AxGetApplication() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetApplication", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxGetApplication();
            return retVal;
        }
        
        /// <summary>
        /// Returns the device list as a single string built by the control; no splitting happens
        /// here.
        /// </summary>
        public virtual string AxGetDeviceList() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetDeviceList", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxGetDeviceList();
            return retVal;
        }
        
        /// <summary>
        /// Int type first, device serial second. AxLogin takes the serial last, after the PIN, so
        /// the two orders differ.
        /// </summary>
        public virtual string AxExportUserCert(int lCertType, string deviceSN) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxExportUserCert", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxExportUserCert(lCertType, deviceSN);
            return retVal;
        }
        
        /// <summary>
        /// infoType here is an int, whereas AxGetSM2CertInfo and AxGetCertInfo take it as a string;
        /// each selector goes to the control as given.
        /// </summary>
        public virtual string AxGetB64CertInfo(string certB64, int infoType) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetB64CertInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxGetB64CertInfo(certB64, infoType);
            return retVal;
        }
        
        /// <summary>
        /// PIN first, device serial second. This wrapper keeps no session record, so pairing this
        /// call with AxLogout is the caller's job.
        /// </summary>
        public virtual int AxLogin(string userPin, string deviceSN) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxLogin", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxLogin(userPin, deviceSN);
            return retVal;
        }
        
        /// <summary>
        /// Names the device the same way AxLogin does; the int result is the control's status.
        /// </summary>
        public virtual int AxLogout(string deviceSN) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxLogout", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxLogout(deviceSN);
            return retVal;
        }
        
        /// <summary>
        /// Old PIN first, new PIN second; neither is checked for length or content here.
        /// </summary>
        public virtual int AxChangePassWd(string oldPin, string newpin) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxChangePassWd", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxChangePassWd(oldPin, newpin);
            return retVal;
        }
        
        /// <summary>
        /// Takes the SO PIN and a new PIN; compare AxUnlockPin, which takes only the new PIN, and
        /// AxUnlockPinEx, which shares this signature.
        /// </summary>
        public virtual int AxUnlockPassWd(string soPin, string newpin) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxUnlockPassWd", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxUnlockPassWd(soPin, newpin);
            return retVal;
        }
        
        /// <summary>
        /// Single-argument sign call; any signer or algorithm choice comes from earlier settings
        /// held in the control, not from this argument.
        /// </summary>
        public virtual string AxSignData(string plainData) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSignData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxSignData(plainData);
            return retVal;
        }
        
        /// <summary>
        /// Signed data, plain data, then certificate. The int reply is the verification status,
        /// returned untouched.
        /// </summary>
        public virtual int AxVerifyData(string signeddata, string plainData, string certB64) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxVerifyData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxVerifyData(signeddata, plainData, certB64);
            return retVal;
        }
        
        /// <summary>
        /// bDetach is an int here, while AxSetDetach takes a bool; each reaches the control exactly
        /// as passed.
        /// </summary>
        public virtual string AxSignMessage(string plainData, int bDetach) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSignMessage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxSignMessage(plainData, bDetach);
            return retVal;
        }
        
        /// <summary>
        /// Signed data first and plain data second, the order AxVerifyData also uses, minus the
        /// certificate.
        /// </summary>
        public virtual int AxVerifyMessage(string signeddata, string plainData) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxVerifyMessage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxVerifyMessage(signeddata, plainData);
            return retVal;
        }
        
        /// <summary>
        /// Source path then destination path; returns the control's int status.
        /// </summary>
        public virtual int AxSignDataFile(string plainFile, string destFile) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSignDataFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxSignDataFile(plainFile, destFile);
            return retVal;
        }
        
        /// <summary>
        /// The signed file comes first and the plain file second, then the certificate, matching
        /// AxVerifyData's data order.
        /// </summary>
        public virtual int AxVerifyDataFile(string destFile, string plainFile, string certB64) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxVerifyDataFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxVerifyDataFile(destFile, plainFile, certB64);
            return retVal;
        }
        
        /// <summary>
        /// File form of AxSignMessage: plain path, destination path, then the int detach flag.
        /// </summary>
        public virtual int AxSignMessageFile(string plainFile, string destFile, int bDetach) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSignMessageFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxSignMessageFile(plainFile, destFile, bDetach);
            return retVal;
        }
        
        /// <summary>
        /// Signed file before plain file; compare AxVerifyExP1, which takes them the other way
        /// round.
        /// </summary>
        public virtual int AxVerifyMessageFile(string signedFile, string plainFile) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxVerifyMessageFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxVerifyMessageFile(signedFile, plainFile);
            return retVal;
        }
        
        /// <summary>
        /// Int flag rather than bool; the control decides which values count as enabled.
        /// </summary>
        public virtual int AxSetTimeStampEnable(int bEnable) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSetTimeStampEnable", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxSetTimeStampEnable(bEnable);
            return retVal;
        }
        
        /// <summary>
        /// URL, user name and password go through together. This wrapper stores none of them, so
        /// the control holds whatever setting results.
        /// </summary>
        public virtual int AxSetTimeStamp(string url, string userName, string passWord) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSetTimeStamp", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxSetTimeStamp(url, userName, passWord);
            return retVal;
        }
        
        /// <summary>
        /// Returns the key as the control's string. Nothing here stores it, so the caller must keep
        /// it to pass to later calls.
        /// </summary>
        public virtual string AxCreateSymmKey() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxCreateSymmKey", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxCreateSymmKey();
            return retVal;
        }
        
        /// <summary>
        /// Plain data and key string in that order; pairs by name with AxSymmDecryptData, which
        /// takes the same two kinds of argument.
        /// </summary>
        public virtual string AxSymmEncryptData(string plainData, string b64key) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSymmEncryptData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxSymmEncryptData(plainData, b64key);
            return retVal;
        }
        
        /// <summary>
        /// No arguments; its int status is the only feedback, and no later call here checks whether
        /// it ran.
        /// </summary>
        public virtual int AxInitCSPInfo() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxInitCSPInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxInitCSPInfo();
            return retVal;
        }
        
        /// <summary>
        /// lType selects what to read from the base64 PKCS#7 input; the string result depends on
        /// that choice.
        /// </summary>
        public virtual string AxGetP7DataInfo(string bstrBase64P7, int lType) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetP7DataInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxGetP7DataInfo(bstrBase64P7, lType);
            return retVal;
        }
        
        /// <summary>
        /// One-argument form; compare AxSM2EncryptDataEx, which passes the public certificate
        /// explicitly.
        /// </summary>
        public virtual string AxSM2EncryptData(string bstrPlainData) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSM2EncryptData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxSM2EncryptData(bstrPlainData);
            return retVal;
        }
        
        /// <summary>
        /// Reverse of AxSM2EncryptData, taking only the encrypted string.
        /// </summary>
        public virtual string AxSM2DecryptData(string bstrEncData) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSM2DecryptData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxSM2DecryptData(bstrEncData);
            return retVal;
        }
        
        /// <summary>
        /// Returns a string from the control; no argument controls its size or format here.
        /// </summary>
        public virtual string AxGenKeyGM() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGenKeyGM", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxGenKeyGM();
            return retVal;
        }
        
        /// <summary>
        /// Returns a string, while AxSymmEncryptFile returns an int, so callers of the two file
        /// forms handle the result differently.
        /// </summary>
        public virtual string AxSymmEncryptFileGM(string bstrInFile, string bstrEncFile, string bstrSymmKey) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSymmEncryptFileGM", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxSymmEncryptFileGM(bstrInFile, bstrEncFile, bstrSymmKey);
            return retVal;
        }
        
        /// <summary>
        /// Input file, output file, key, the same order as AxSymmEncryptFileGM; the string reply is
        /// passed back unchanged.
        /// </summary>
        public virtual string AxSymmDecryptFileGM(string bstrInFile, string bstrDecFile, string bstrSymmKey) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSymmDecryptFileGM", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxSymmDecryptFileGM(bstrInFile, bstrDecFile, bstrSymmKey);
            return retVal;
        }
        
        /// <summary>
        /// Five strings in a fixed order: name, company, number, date, data. The date goes through
        /// as text, so its format is whatever the control accepts.
        /// </summary>
        public virtual int AxWriteSealToKey(string bstrSealName, string bstrCompanyName, string bstrSealNo, string bstrMakeDate, string sealDataBase64) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxWriteSealToKey", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxWriteSealToKey(bstrSealName, bstrCompanyName, bstrSealNo, bstrMakeDate, sealDataBase64);
            return retVal;
        }
        
        /// <summary>
        /// Carries no Ax prefix, yet it forwards the same way as the rest; it and AxGetUsbKeyTypeEx
        /// reach two different members of the control.
        /// </summary>
        public virtual int GetUsbKeyTypeEx() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetUsbKeyTypeEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.GetUsbKeyTypeEx();
            return retVal;
        }
        
        /// <summary>
        /// No arguments; returns the control's int code as is.
        /// </summary>
        public virtual int AxGetCertAlgorUsbKey() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetCertAlgorUsbKey", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxGetCertAlgorUsbKey();
            return retVal;
        }
        
        /// <summary>
        /// Distinct from GetUsbKeyTypeEx and AxGetUsbKeyType, each forwarding to its own control
        /// member with no arguments.
        /// </summary>
        public virtual int AxGetUsbKeyTypeEx() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetUsbKeyTypeEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxGetUsbKeyTypeEx();
            return retVal;
        }
        
        /// <summary>
        /// Takes one base64 string and returns the control's string output.
        /// </summary>
        public virtual string AxSignP1FromB64(string bstrB64) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSignP1FromB64", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxSignP1FromB64(bstrB64);
            return retVal;
        }
        
        /// <summary>
        /// Returns an int, not bool, for a file-type test, so callers compare against the control's
        /// values.
        /// </summary>
        public virtual int AxIfPKCS7File(string bstrFilePath) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxIfPKCS7File", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxIfPKCS7File(bstrFilePath);
            return retVal;
        }
        
        /// <summary>
        /// The int flag goes straight through; any valid range is the control's to enforce.
        /// </summary>
        public virtual int AxSetSignFlagForClientAndServer(int lFlag) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSetSignFlagForClientAndServer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxSetSignFlagForClientAndServer(lFlag);
            return retVal;
        }
        
        /// <summary>
        /// No arguments, so the certificate checked is whichever the control currently holds.
        /// </summary>
        public virtual int AxCheckCert() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxCheckCert", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxCheckCert();
            return retVal;
        }
        
        /// <summary>
        /// Sibling of AxCheckCert with the same empty signature, reaching a different control
        /// member.
        /// </summary>
        public virtual int AxCheckSM2Cert() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxCheckSM2Cert", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxCheckSM2Cert();
            return retVal;
        }
        
        /// <summary>
        /// bCache is an int used as a flag; the wrapper keeps no copy of the setting.
        /// </summary>
        public virtual int AxSetUserPinCache(int bCache) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSetUserPinCache", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxSetUserPinCache(bCache);
            return retVal;
        }
        
        /// <summary>
        /// Subject string in, request string out; this wrapper does not keep the request, so the
        /// caller must carry it to whatever uses it next.
        /// </summary>
        public virtual string AxGetSignCertReq(string subject) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetSignCertReq", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxGetSignCertReq(subject);
            return retVal;
        }
        
        /// <summary>
        /// Accepts the signed PKCS#7 text and returns an int status.
        /// </summary>
        public virtual int AxDownLoadSignCert(string signpkcs7) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxDownLoadSignCert", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxDownLoadSignCert(signpkcs7);
            return retVal;
        }
        
        /// <summary>
        /// Four arguments: subject, old certificate serial, then two int flags. Same shape as
        /// AxGetUpdateCertReq, but it reaches a different control member.
        /// </summary>
        public virtual string AxGetUpdateSignCertReq(string subject, string oldsigncertSN, int updateKeyFlag, int installError) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetUpdateSignCertReq", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxGetUpdateSignCertReq(subject, oldsigncertSN, updateKeyFlag, installError);
            return retVal;
        }
        
        /// <summary>
        /// Takes the P7 data and the same updateKeyFlag kind of int as AxGetUpdateSignCertReq;
        /// keeping the flag consistent across the two calls is up to the caller.
        /// </summary>
        public virtual int AxDownLoadUpdateSignCert(string signP7Data, int updateKeyFlag) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxDownLoadUpdateSignCert", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxDownLoadUpdateSignCert(signP7Data, updateKeyFlag);
            return retVal;
        }
        
        /// <summary>
        /// Same shape as AxGetUpdateSignCertReq, with lp- and b-prefixed parameter names; both
        /// flags are ints passed through.
        /// </summary>
        public virtual string AxGetAlterSignCertReq(string lpstrSubject, string lpstrOldSignCertSN, int bUpdateKeyFlag, int bInstallError) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetAlterSignCertReq", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxGetAlterSignCertReq(lpstrSubject, lpstrOldSignCertSN, bUpdateKeyFlag, bInstallError);
            return retVal;
        }
        
        /// <summary>
        /// Paired by name with AxGetAlterSignCertReq; no state links the two calls in this wrapper.
        /// </summary>
        public virtual int AxDownLoadAlterSignCert(string lpstrSignP7Data, int updateKeyFlag) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxDownLoadAlterSignCert", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxDownLoadAlterSignCert(lpstrSignP7Data, updateKeyFlag);
            return retVal;
        }
        
        /// <summary>
        /// Takes a DN string and returns the request string from the control.
        /// </summary>
        public virtual string AxCreateCertReq(string certDN) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxCreateCertReq", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxCreateCertReq(certDN);
            return retVal;
        }
        
        /// <summary>
        /// bAllowExport is an int flag; the certificate string and flag go through untouched.
        /// </summary>
        public virtual int AxInstallCert(string certData, int bAllowExport) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxInstallCert", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxInstallCert(certData, bAllowExport);
            return retVal;
        }
        
        /// <summary>
        /// No arguments; the control chooses what to delete, and the int status is returned.
        /// </summary>
        public virtual int AxDeleteBELVOVIACert() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxDeleteBELVOVIACert", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxDeleteBELVOVIACert();
            return retVal;
        }
        
        /// <summary>
        /// Certificate data, password, then output path. None of the three is stored here.
        /// </summary>
        public virtual int AxCreatePfxFile(string certData, string passWord, string certPath) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxCreatePfxFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxCreatePfxFile(certData, passWord, certPath);
            return retVal;
        }
        
        /// <summary>
        /// Name, SO PIN, user PIN; compare AxFormatKey, which has no SO PIN, and AxFormatUsbKey,
        /// which takes four arguments.
        /// </summary>
        public virtual int AxFormatKeyEx(string lpszTokeName, string lpszSoPin, string lpszUserPin) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxFormatKeyEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxFormatKeyEx(lpszTokeName, lpszSoPin, lpszUserPin);
            return retVal;
        }
        
        /// <summary>
        /// Same signature as AxUnlockPassWd; the two reach different members of the control.
        /// </summary>
        public virtual int AxUnlockPinEx(string soPin, string newpin) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxUnlockPinEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxUnlockPinEx(soPin, newpin);
            return retVal;
        }
        
        /// <summary>
        /// Separate from AxSetSignHashAlg; whatever value either sets lives only in the control.
        /// </summary>
        public virtual int AxSetHashAlg(int alg) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSetHashAlg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxSetHashAlg(alg);
            return retVal;
        }
        
        /// <summary>
        /// Returns the certificate list as one string; entries are not split here.
        /// </summary>
        public virtual string AxGetCertList() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetCertList", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxGetCertList();
            return retVal;
        }
        
        /// <summary>
        /// Serial first, data second, the reverse of the data-first order most sign calls use.
        /// </summary>
        public virtual string AxSignBySn(string certSN, string indata) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSignBySn", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxSignBySn(certSN, indata);
            return retVal;
        }
        
        /// <summary>
        /// Five arguments: signed P7, encrypted session key, encrypted private key, encryption P7,
        /// then an int flag. All are strings except the flag, and all go through in this order.
        /// </summary>
        public virtual int AxDownLoadAlterCerts(string lpstrSignP7Data, string lpstrEncryptedSessionKey, string lpstrEncryptedPrivateKey, string lpstrEncP7Data, int updateKeyFlag) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxDownLoadAlterCerts", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxDownLoadAlterCerts(lpstrSignP7Data, lpstrEncryptedSessionKey, lpstrEncryptedPrivateKey, lpstrEncP7Data, updateKeyFlag);
            return retVal;
        }
        
        /// <summary>
        /// Same one-string signature as AxDeleteIECert; each reaches its own control member.
        /// </summary>
        public virtual int AxDeleteIECertNew(string sNstr) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxDeleteIECertNew", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxDeleteIECertNew(sNstr);
            return retVal;
        }
        
        /// <summary>
        /// Server URL in, string out; the URL text is not checked here.
        /// </summary>
        public virtual string AxApplyCertPA(string bstrServerURL) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxApplyCertPA", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxApplyCertPA(bstrServerURL);
            return retVal;
        }
        
        /// <summary>
        /// One data string in, signed string out, through the PA-named member of the control.
        /// </summary>
        public virtual string AxSignDataPA(string bstrPlainData) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSignDataPA", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxSignDataPA(bstrPlainData);
            return retVal;
        }
        
        /// <summary>
        /// No arguments; the int status is the only result.
        /// </summary>
        public virtual int AxDeleteCertPA() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxDeleteCertPA", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxDeleteCertPA();
            return retVal;
        }
        
        /// <summary>
        /// Returns int and takes one certificate string, whereas AxSaveCerts returns bool and takes
        /// a directory.
        /// </summary>
        public virtual int AxSaveCert(string bstrCertB64) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSaveCert", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxSaveCert(bstrCertB64);
            return retVal;
        }
        
        /// <summary>
        /// lKeySize is passed unchecked; the control decides which sizes are valid.
        /// </summary>
        public virtual string AxGetPubKeyB64(int lKeySize) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetPubKeyB64", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxGetPubKeyB64(lKeySize);
            return retVal;
        }
        
        /// <summary>
        /// Returns a count as an int; compare AxIfKeyExist and AxGetDevNum, which also return ints
        /// from separate members.
        /// </summary>
        public virtual int AxKeyExistNum() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxKeyExistNum", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxKeyExistNum();
            return retVal;
        }
        
        /// <summary>
        /// lCertType selects which certificate string comes back; any int is accepted here.
        /// </summary>
        public virtual string AxGetCert(int lCertType) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetCert", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxGetCert(lCertType);
            return retVal;
        }
        
        /// <summary>
        /// Note the lowercase "m" in Sm2 and the int selector; AxGetSM2CertInfo takes a string
        /// selector instead.
        /// </summary>
        public virtual string AxSm2GetCertInfo(string bstrBase64Cert, int lType) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSm2GetCertInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxSm2GetCertInfo(bstrBase64Cert, lType);
            return retVal;
        }
        
        /// <summary>
        /// Input path, output path, then lIsPopPin as an int flag; returns the control's status.
        /// </summary>
        public virtual int AxSignFile(string bstInputFilePath, string bstOutputFilePath, int lIsPopPin) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSignFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxSignFile(bstInputFilePath, bstOutputFilePath, lIsPopPin);
            return retVal;
        }
        
        /// <summary>
        /// Returns a string rather than an int status, unlike AxSignFile.
        /// </summary>
        public virtual string AxVerifySignFile(string bstInputFilePath, string bstOutputFilePath) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxVerifySignFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxVerifySignFile(bstInputFilePath, bstOutputFilePath);
            return retVal;
        }
        
        /// <summary>
        /// Data, signature, then certificate; the int reply is the control's verification code.
        /// </summary>
        public virtual int AxVerifySignDataP1(string bstInData, string bstSignData, string bstBase64Cert) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxVerifySignDataP1", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxVerifySignDataP1(bstInData, bstSignData, bstBase64Cert);
            return retVal;
        }
        
        /// <summary>
        /// Returns a string, while AxDecryptFile takes a third string and returns an int. This
        /// wrapper does not connect the two calls, so the caller carries any value between them.
        /// </summary>
        public virtual string AxEncryptFile(string bstInputFilePath, string bstOutputFilePath) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxEncryptFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxEncryptFile(bstInputFilePath, bstOutputFilePath);
            return retVal;
        }
        
        /// <summary>
        /// Input path, output path, then key string; no check ties this key to any earlier call.
        /// </summary>
        public virtual int AxDecryptFile(string bstInputFilePath, string bstOutputFilePath, string bstEncKey) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxDecryptFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxDecryptFile(bstInputFilePath, bstOutputFilePath, bstEncKey);
            return retVal;
        }
        
        /// <summary>
        /// nKeyLen goes through unchecked; zero or negative values reach the control as they are.
        /// </summary>
        public virtual string AxGenRanddom(int nKeyLen) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGenRanddom", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxGenRanddom(nKeyLen);
            return retVal;
        }
        
        /// <summary>
        /// Returns int, while AxCheckByRoot returns bool for the same pair of base64 certificate
        /// arguments.
        /// </summary>
        public virtual int AxCheckSM2ByRoot(string pubCertB64, string rootCertB64) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxCheckSM2ByRoot", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxCheckSM2ByRoot(pubCertB64, rootCertB64);
            return retVal;
        }
        
        /// <summary>
        /// Path form of AxCheckSM2ByRoot: certificate file first, root file second.
        /// </summary>
        public virtual int AxCheckSM2ByRootEx(string pubCertPath, string rootCertPath) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxCheckSM2ByRootEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxCheckSM2ByRootEx(pubCertPath, rootCertPath);
            return retVal;
        }
        
        /// <summary>
        /// Single string in, string out; the parameter name does not decide whether the control
        /// reads a file or data.
        /// </summary>
        public virtual string AxSignFileP1(string bstInData) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSignFileP1", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxSignFileP1(bstInData);
            return retVal;
        }
        
        /// <summary>
        /// Path, signature, certificate in that order; the int status is returned.
        /// </summary>
        public virtual int AxVerifySignFileP1(string bstInPath, string bstSignData, string bstBase64Cert) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxVerifySignFileP1", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxVerifySignFileP1(bstInPath, bstSignData, bstBase64Cert);
            return retVal;
        }
        
        /// <summary>
        /// The int is stored by the control, not here; AxGetKeyType reads back from the control's
        /// own member.
        /// </summary>
        public virtual int AxSetKeyType(int lKeyType) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSetKeyType", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxSetKeyType(lKeyType);
            return retVal;
        }
        
        /// <summary>
        /// No arguments; the device count comes back as the control reports it.
        /// </summary>
        public virtual int AxGetDevNum() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetDevNum", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxGetDevNum();
            return retVal;
        }
        
        /// <summary>
        /// Admin PIN, user PIN, label, then app name; none of these strings is kept by the wrapper.
        /// </summary>
        public virtual int AxFormatUsbKey(string bstAdminPin, string bstUserPin, string bstLable, string bstAppName) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxFormatUsbKey", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxFormatUsbKey(bstAdminPin, bstUserPin, bstLable, bstAppName);
            return retVal;
        }
        
        /// <summary>
        /// No arguments; this wrapper enforces no order between it and the SM2 calls that follow
        /// it.
        /// </summary>
        public virtual int AxSM2Init() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSM2Init", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxSM2Init();
            return retVal;
        }
        
        /// <summary>
        /// Admin PIN first, new user PIN second.
        /// </summary>
        public virtual int AxSm2UnLockUserPin(string bAdminPin, string bNewUserPin) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSm2UnLockUserPin", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxSm2UnLockUserPin(bAdminPin, bNewUserPin);
            return retVal;
        }
        
        /// <summary>
        /// Old admin PIN, then new admin PIN.
        /// </summary>
        public virtual int AxChangeAdminPin(string bOldAdminPin, string bNewAdminPin) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxChangeAdminPin", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxChangeAdminPin(bOldAdminPin, bNewAdminPin);
            return retVal;
        }
        
        /// <summary>
        /// Old user PIN, then new user PIN; compare AxChangeUserPin, which reaches a different
        /// member with the same shape.
        /// </summary>
        public virtual int AxSm2ChangeUserPin(string bOldUserPin, string bNewUserPin) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSm2ChangeUserPin", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxSm2ChangeUserPin(bOldUserPin, bNewUserPin);
            return retVal;
        }
        
        /// <summary>
        /// Takes infoType as a string, unlike AxSm2GetCertInfo's int selector.
        /// </summary>
        public virtual string AxGetSM2CertInfo(string bstrBase64Cert, string infoType) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetSM2CertInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxGetSM2CertInfo(bstrBase64Cert, infoType);
            return retVal;
        }
        
        /// <summary>
        /// The int reaches the control unchanged; AxGetAlgorithm reads the current value back from
        /// the control rather than from this wrapper.
        /// </summary>
        public virtual int AxSetAlgorithm(int lAlgorithm) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSetAlgorithm", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxSetAlgorithm(lAlgorithm);
            return retVal;
        }
        
        /// <summary>
        /// Certificate first, OID string second; the OID text is not validated here.
        /// </summary>
        public virtual string AxGetCertInfoByOid(string bstrBase64Cert, string bstrOid) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetCertInfoByOid", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxGetCertInfoByOid(bstrBase64Cert, bstrOid);
            return retVal;
        }
        
        /// <summary>
        /// Reads the value from the control each call; no copy of the last AxSetAlgorithm argument
        /// is kept.
        /// </summary>
        public virtual int AxGetAlgorithm() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetAlgorithm", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxGetAlgorithm();
            return retVal;
        }
        
        /// <summary>
        /// Reads the key type from the control, not from any value passed to AxSetKeyType through
        /// this wrapper.
        /// </summary>
        public virtual int AxGetKeyType() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetKeyType", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxGetKeyType();
            return retVal;
        }
        
        /// <summary>
        /// One string in, string out; pairs by name with AxSignP1ForPHP.
        /// </summary>
        public virtual string AxVerifyP1ForPHP(string indata) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxVerifyP1ForPHP", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxVerifyP1ForPHP(indata);
            return retVal;
        }
        
        /// <summary>
        /// Four strings with no flag; compare AxDownLoadAlterCerts and AxDownLoadUpdateCerts, which
        /// add an int flag.
        /// </summary>
        public virtual int AxDownLoadCerts(string signpkcs7, string encSesKey, string encPriKey, string encpkcs7) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxDownLoadCerts", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxDownLoadCerts(signpkcs7, encSesKey, encPriKey, encpkcs7);
            return retVal;
        }
        
        /// <summary>
        /// PIN only, with no device serial; compare AxLogin, which also takes a serial.
        /// </summary>
        public virtual int AxLoginKey(string userPin) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxLoginKey", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxLoginKey(userPin);
            return retVal;
        }
        
        /// <summary>
        /// No arguments; this wrapper keeps no record of whether AxLoginKey succeeded.
        /// </summary>
        public virtual int AxLogoutKey() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxLogoutKey", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxLogoutKey();
            return retVal;
        }
        
        /// <summary>
        /// Two-argument format; AxFormatKeyEx adds an SO PIN between the name and the user PIN.
        /// </summary>
        public virtual int AxFormatKey(string lpszTokeName, string lpszUserPin) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxFormatKey", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxFormatKey(lpszTokeName, lpszUserPin);
            return retVal;
        }
        
        /// <summary>
        /// Old PIN first, new PIN second.
        /// </summary>
        public virtual int AxChangeUserPin(string lpszOldPin, string lpszNewPin) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxChangeUserPin", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxChangeUserPin(lpszOldPin, lpszNewPin);
            return retVal;
        }
        
        /// <summary>
        /// Data first, label second; AxReadDataFromKey and AxDeleteDataFromKey take the label
        /// alone.
        /// </summary>
        public virtual int AxWriteDataToKey(string indata, string lpsLabel) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxWriteDataToKey", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxWriteDataToKey(indata, lpsLabel);
            return retVal;
        }
        
        /// <summary>
        /// Removes by label; the int status is the only outcome reported.
        /// </summary>
        public virtual int AxDeleteDataFromKey(string lpsLabel) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxDeleteDataFromKey", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxDeleteDataFromKey(lpsLabel);
            return retVal;
        }
        
        /// <summary>
        /// Returns the stored string for the label; nothing is cached here between reads.
        /// </summary>
        public virtual string AxReadDataFromKey(string lpsLabel) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxReadDataFromKey", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxReadDataFromKey(lpsLabel);
            return retVal;
        }
        
        /// <summary>
        /// Returns an int presence indicator, not a bool.
        /// </summary>
        public virtual int AxIfKeyExist() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxIfKeyExist", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxIfKeyExist();
            return retVal;
        }
        
        /// <summary>
        /// One string may hold a path or data; the wrapper does not tell them apart, so that choice
        /// rests with the control.
        /// </summary>
        public virtual string AxSignHash(string theFilePathOrData) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSignHash", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxSignHash(theFilePathOrData);
            return retVal;
        }
        
        /// <summary>
        /// CSP name in, int status out; compare AxSetCSPName and AxSetCSP, which take the same
        /// argument.
        /// </summary>
        public virtual int AxInitP11(string cspname) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxInitP11", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxInitP11(cspname);
            return retVal;
        }
        
        /// <summary>
        /// Same argument as AxInitP11 and AxSetCSP but a separate member of the control.
        /// </summary>
        public virtual int AxSetCSPName(string cspname) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSetCSPName", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxSetCSPName(cspname);
            return retVal;
        }
        
        /// <summary>
        /// Takes only the new PIN; the two-argument unlock calls also pass an SO PIN.
        /// </summary>
        public virtual int AxUnlockPin(string newpin) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxUnlockPin", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxUnlockPin(newpin);
            return retVal;
        }
        
        /// <summary>
        /// Same signature as AxGetUpdateSignCertReq but reaches a different member.
        /// </summary>
        public virtual string AxGetUpdateCertReq(string subject, string oldsigncertSN, int updateKeyFlag, int installError) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetUpdateCertReq", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxGetUpdateCertReq(subject, oldsigncertSN, updateKeyFlag, installError);
            return retVal;
        }
        
        /// <summary>
        /// Five arguments in the same order as AxDownLoadAlterCerts; the flag is last.
        /// </summary>
        public virtual int AxDownLoadUpdateCerts(string signP7Data, string encryptedSessionKey, string encryptedPrivateKey, string encP7Data, int updateKeyFlag) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxDownLoadUpdateCerts", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxDownLoadUpdateCerts(signP7Data, encryptedSessionKey, encryptedPrivateKey, encP7Data, updateKeyFlag);
            return retVal;
        }
        
        /// <summary>
        /// Password comes first and data second, the reverse of AxEncryptSymm's data-then-key
        /// order.
        /// </summary>
        public virtual string AxEncryptSymmPw(string passWord, string sourceData) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxEncryptSymmPw", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxEncryptSymmPw(passWord, sourceData);
            return retVal;
        }
        
        /// <summary>
        /// Password, source path, output path; the int status is returned.
        /// </summary>
        public virtual int AxEncryptSymmPwEx(string passWord, string sourceFilePath, string outfilepath) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxEncryptSymmPwEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxEncryptSymmPwEx(passWord, sourceFilePath, outfilepath);
            return retVal;
        }
        
        /// <summary>
        /// Password first, encrypted data second, matching AxEncryptSymmPw.
        /// </summary>
        public virtual string AxDecryptSymmPw(string passWord, string encData) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxDecryptSymmPw", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxDecryptSymmPw(passWord, encData);
            return retVal;
        }
        
        /// <summary>
        /// File form of AxDecryptSymmPw: password, encrypted path, output path.
        /// </summary>
        public virtual int AxDecryptSymmPwEx(string passWord, string encFilePath, string outfilepath) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxDecryptSymmPwEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxDecryptSymmPwEx(passWord, encFilePath, outfilepath);
            return retVal;
        }
        
        /// <summary>
        /// Returns nothing, so a failure can surface only as an exception thrown by the control.
        /// </summary>
        public virtual void AxSetOldorNewRAsys(int systemtype) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSetOldorNewRAsys", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // No value to return; any effect is held inside the control.
            this.ocx.AxSetOldorNewRAsys(systemtype);
        }
        
        /// <summary>
        /// No arguments; distinct from AxGetUsbKeyTypeEx and GetUsbKeyTypeEx.
        /// </summary>
        public virtual int AxGetUsbKeyType() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetUsbKeyType", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxGetUsbKeyType();
            return retVal;
        }
        
        /// <summary>
        /// Returns the CSP list as one string, as built by the control.
        /// </summary>
        public virtual string AxGetCspList() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetCspList", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxGetCspList();
            return retVal;
        }
        
        /// <summary>
        /// Bool result, unlike most key calls, which return ints.
        /// </summary>
        public virtual bool AxKeyCertAddToStore() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxKeyCertAddToStore", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.AxKeyCertAddToStore();
            return retVal;
        }
        
        /// <summary>
        /// Old SO PIN first, new SO PIN second.
        /// </summary>
        public virtual int AxChangeSoPin(string lpszOldPin, string lpszNewPin) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxChangeSoPin", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxChangeSoPin(lpszOldPin, lpszNewPin);
            return retVal;
        }
        
        /// <summary>
        /// Plain file then sign file; compare AxBigFileSign, which has the same shape.
        /// </summary>
        public virtual int AxBigFileSignEx(string plainFile, string signFile) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxBigFileSignEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxBigFileSignEx(plainFile, signFile);
            return retVal;
        }
        
        /// <summary>
        /// Signature file first, output file second.
        /// </summary>
        public virtual int AxBigFileVerifyEx(string sigFile, string outFile) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxBigFileVerifyEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxBigFileVerifyEx(sigFile, outFile);
            return retVal;
        }
        
        /// <summary>
        /// Takes a file path but returns the result as text rather than writing an output file.
        /// </summary>
        public virtual string AxTsaSignEx2Text(string inFile) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxTsaSignEx2Text", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxTsaSignEx2Text(inFile);
            return retVal;
        }
        
        /// <summary>
        /// Plain file path and signature text; the string reply comes from the control.
        /// </summary>
        public virtual string AxVerifyTsaSignExFromText(string inPlainFile, string inSignData) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxVerifyTsaSignExFromText", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxVerifyTsaSignExFromText(inPlainFile, inSignData);
            return retVal;
        }
        
        /// <summary>
        /// No arguments; returns the control's string.
        /// </summary>
        public virtual string AxGetKeySeriesNumber() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetKeySeriesNumber", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxGetKeySeriesNumber();
            return retVal;
        }
        
        /// <summary>
        /// Bool result, while AxSetKeyStoreP1 returns int; callers must test each accordingly.
        /// </summary>
        public virtual bool AxSetKeyUsbKeyP1() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSetKeyUsbKeyP1", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.AxSetKeyUsbKeyP1();
            return retVal;
        }
        
        /// <summary>
        /// Same shape as AxGetAlterSignCertReq, reaching a different control member.
        /// </summary>
        public virtual string AxGetAlterCertReq(string lpstrSubject, string lpstrOldSignCertSN, int bUpdateKeyFlag, int bInstallError) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetAlterCertReq", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxGetAlterCertReq(lpstrSubject, lpstrOldSignCertSN, bUpdateKeyFlag, bInstallError);
            return retVal;
        }
        
        /// <summary>
        /// Plain file first and signed file second, the opposite of AxVerifyMessageFile.
        /// </summary>
        public virtual int AxVerifyExP1(string plainFile, string signedFile) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxVerifyExP1", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxVerifyExP1(plainFile, signedFile);
            return retVal;
        }
        
        /// <summary>
        /// No arguments; this wrapper enforces no pairing with AxInitP1.
        /// </summary>
        public virtual int AxFinalP1() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxFinalP1", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxFinalP1();
            return retVal;
        }
        
        /// <summary>
        /// Returns int, unlike AxSetKeyStore, which returns bool.
        /// </summary>
        public virtual int AxSetKeyStoreP1() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSetKeyStoreP1", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxSetKeyStoreP1();
            return retVal;
        }
        
        /// <summary>
        /// String selector; compare AxGetCertInfo, which has the same signature but no P1 suffix.
        /// </summary>
        public virtual string AxGetCertInfoP1(string infoType) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetCertInfoP1", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxGetCertInfoP1(infoType);
            return retVal;
        }
        
        /// <summary>
        /// Returns int, while AxSetCertEx returns bool for the same path argument.
        /// </summary>
        public virtual int AxSetCertExP1(string certFilePath) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSetCertExP1", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxSetCertExP1(certFilePath);
            return retVal;
        }
        
        /// <summary>
        /// Void, so any rejected filter can show up only as an exception from the control.
        /// </summary>
        public virtual void AxSetCertFilterStrP1(string filterStr) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSetCertFilterStrP1", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AxSetCertFilterStrP1(filterStr);
        }
        
        /// <summary>
        /// No arguments; returns whatever certificate string the control currently holds.
        /// </summary>
        public virtual string AxGetCertDataP1() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetCertDataP1", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxGetCertDataP1();
            return retVal;
        }
        
        /// <summary>
        /// Int status from the control; no arguments.
        /// </summary>
        public virtual int AxSetCertStoreP1() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSetCertStoreP1", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxSetCertStoreP1();
            return retVal;
        }
        
        /// <summary>
        /// OID string in, extension string out; compare AxGetCertExt.
        /// </summary>
        public virtual string AxGetCertExtP1(string oIDValue) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetCertExtP1", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxGetCertExtP1(oIDValue);
            return retVal;
        }
        
        /// <summary>
        /// Input path then output path; unlike AxGetBase64Decode, the result goes to a file and
        /// only an int status is returned.
        /// </summary>
        public virtual int AxGetBase64DecodeEx(string inFile, string outFile) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetBase64DecodeEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxGetBase64DecodeEx(inFile, outFile);
            return retVal;
        }
        
        /// <summary>
        /// The int flag is passed through unchecked.
        /// </summary>
        public virtual int AxSetJDVerify(int flag) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSetJDVerify", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxSetJDVerify(flag);
            return retVal;
        }
        
        /// <summary>
        /// Input file, output file; int status returned.
        /// </summary>
        public virtual int AxJDVerifyRet2PlainEx(string inFile, string outFile) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxJDVerifyRet2PlainEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxJDVerifyRet2PlainEx(inFile, outFile);
            return retVal;
        }
        
        /// <summary>
        /// Plain file then signature file; same shape as AxBigFileSignEx.
        /// </summary>
        public virtual int AxBigFileSign(string plainFile, string sigFile) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxBigFileSign", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxBigFileSign(plainFile, sigFile);
            return retVal;
        }
        
        /// <summary>
        /// Signature file then output file.
        /// </summary>
        public virtual int AxBigFileVerify(string sigFile, string outFile) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxBigFileVerify", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxBigFileVerify(sigFile, outFile);
            return retVal;
        }
        
        /// <summary>
        /// Data in, signature string out; compare AxSign and AxSignP1ForPHP.
        /// </summary>
        public virtual string AxSignP1(string indata) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSignP1", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxSignP1(indata);
            return retVal;
        }
        
        /// <summary>
        /// Source data first, signed data second.
        /// </summary>
        public virtual int AxVerifyP1(string srcData, string signeddata) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxVerifyP1", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxVerifyP1(srcData, signeddata);
            return retVal;
        }
        
        /// <summary>
        /// Project name in, string out.
        /// </summary>
        public virtual string AxGetProjectInfo(string inProjectName) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetProjectInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxGetProjectInfo(inProjectName);
            return retVal;
        }
        
        /// <summary>
        /// Input file then output file; the int status is returned.
        /// </summary>
        public virtual int AxTsaSignEx(string inFile, string outFile) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxTsaSignEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxTsaSignEx(inFile, outFile);
            return retVal;
        }
        
        /// <summary>
        /// Plain file path then signature file path; returns a string, not a status code.
        /// </summary>
        public virtual string AxVerifyTsaSignEx(string inPlainFile, string inSignFile) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxVerifyTsaSignEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxVerifyTsaSignEx(inPlainFile, inSignFile);
            return retVal;
        }
        
        /// <summary>
        /// Bool result; this wrapper enforces no order among the TSA open, init and close calls.
        /// </summary>
        public virtual bool AxInitialTsa() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxInitialTsa", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.AxInitialTsa();
            return retVal;
        }
        
        /// <summary>
        /// No arguments; bool result from the control.
        /// </summary>
        public virtual bool AxFinalizeTsa() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxFinalizeTsa", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.AxFinalizeTsa();
            return retVal;
        }
        
        /// <summary>
        /// nInfoType is an int selector passed as is.
        /// </summary>
        public virtual string AxGetTsaCertInfo(int nInfoType) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetTsaCertInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxGetTsaCertInfo(nInfoType);
            return retVal;
        }
        
        /// <summary>
        /// Returns an int, whereas AxGetErrorCode returns a string.
        /// </summary>
        public virtual int AxGetTsaErrorCode() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetTsaErrorCode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxGetTsaErrorCode();
            return retVal;
        }
        
        /// <summary>
        /// Takes an int error code, so the value from AxGetTsaErrorCode can be passed in directly;
        /// nothing here links the two calls.
        /// </summary>
        public virtual string AxGetTsaErrorMessage(int errorCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetTsaErrorMessage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxGetTsaErrorMessage(errorCode);
            return retVal;
        }
        
        /// <summary>
        /// Data in, string out.
        /// </summary>
        public virtual string AxTsaSign(string indata) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxTsaSign", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxTsaSign(indata);
            return retVal;
        }
        
        /// <summary>
        /// Plain data first, signature second.
        /// </summary>
        public virtual string AxVerifyTsaSign(string inPlainData, string inSignData) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxVerifyTsaSign", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxVerifyTsaSign(inPlainData, inSignData);
            return retVal;
        }
        
        /// <summary>
        /// No arguments; returns the control's string.
        /// </summary>
        public virtual string AxGetProjectGUID() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetProjectGUID", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxGetProjectGUID();
            return retVal;
        }
        
        /// <summary>
        /// Same signature as AxDeleteIECertNew; each reaches its own member.
        /// </summary>
        public virtual int AxDeleteIECert(string sNstr) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxDeleteIECert", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxDeleteIECert(sNstr);
            return retVal;
        }
        
        /// <summary>
        /// No arguments; returns the version string unchanged.
        /// </summary>
        public virtual string AxGetVersion() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetVersion", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxGetVersion();
            return retVal;
        }
        
        /// <summary>
        /// Subject in, request out; compare AxCreateCertReq and AxGetSignCertReq.
        /// </summary>
        public virtual string AxGetCertReq(string subject) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetCertReq", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxGetCertReq(subject);
            return retVal;
        }
        
        /// <summary>
        /// Bool result; no arguments.
        /// </summary>
        public virtual bool AxSetKeyUsbKey() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSetKeyUsbKey", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.AxSetKeyUsbKey();
            return retVal;
        }
        
        /// <summary>
        /// One string in, string out.
        /// </summary>
        public virtual string AxSignP1ForPHP(string indata) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSignP1ForPHP", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxSignP1ForPHP(indata);
            return retVal;
        }
        
        /// <summary>
        /// File path form of AxGetCrlCreatDate.
        /// </summary>
        public virtual string AxGetCrlCreatDateEx(string crlFile) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetCrlCreatDateEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxGetCrlCreatDateEx(crlFile);
            return retVal;
        }
        
        /// <summary>
        /// IP string, port and timeout go through unchecked; their units and ranges are set by the
        /// control.
        /// </summary>
        public virtual bool AxInitTSA(string strIP, int port, int timeOut) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxInitTSA", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.AxInitTSA(strIP, port, timeOut);
            return retVal;
        }
        
        /// <summary>
        /// Data in, string out.
        /// </summary>
        public virtual string AxReqTimeStamp(string indata) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxReqTimeStamp", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxReqTimeStamp(indata);
            return retVal;
        }
        
        /// <summary>
        /// Base64 input; the parsed result comes back as one string.
        /// </summary>
        public virtual string AxParseTimeStamp(string b64data) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxParseTimeStamp", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxParseTimeStamp(b64data);
            return retVal;
        }
        
        /// <summary>
        /// File form of AxParseTimeStamp.
        /// </summary>
        public virtual string AxParseTimeStampEx(string filein) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxParseTimeStampEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxParseTimeStampEx(filein);
            return retVal;
        }
        
        /// <summary>
        /// Bool result; no arguments.
        /// </summary>
        public virtual bool AxCloseTSA() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxCloseTSA", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.AxCloseTSA();
            return retVal;
        }
        
        /// <summary>
        /// Input file, time string, output file in that order; the time is plain text, so its
        /// format is the control's concern.
        /// </summary>
        public virtual bool AxAttachTimeTagEx(string filein, string strTime, string fileout) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxAttachTimeTagEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.AxAttachTimeTagEx(filein, strTime, fileout);
            return retVal;
        }
        
        /// <summary>
        /// Returns int, while AxVerifyTSACertEx returns bool.
        /// </summary>
        public virtual int AxVerifyTimeTagEx(string tagP7sFile, string fileout) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxVerifyTimeTagEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxVerifyTimeTagEx(tagP7sFile, fileout);
            return retVal;
        }
        
        /// <summary>
        /// TSA file first, certificate file second.
        /// </summary>
        public virtual bool AxVerifyTSACertEx(string tsafile, string certfile) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxVerifyTSACertEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.AxVerifyTSACertEx(tsafile, certfile);
            return retVal;
        }
        
        /// <summary>
        /// No arguments; bool result.
        /// </summary>
        public virtual bool AxOpenTSA() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxOpenTSA", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.AxOpenTSA();
            return retVal;
        }
        
        /// <summary>
        /// Tag file path in, string out.
        /// </summary>
        public virtual string AxGetTimeTag(string tagFile) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetTimeTag", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxGetTimeTag(tagFile);
            return retVal;
        }
        
        /// <summary>
        /// File form of AxGetTimeTag: writes to fileout and returns bool.
        /// </summary>
        public virtual bool AxGetTimeTagFile(string tagFile, string fileout) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetTimeTagFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.AxGetTimeTagFile(tagFile, fileout);
            return retVal;
        }
        
        /// <summary>
        /// DER path first, PEM path second, so the source always precedes the destination.
        /// </summary>
        public virtual int AxFileDer2Pem(string fileDer, string filePem) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxFileDer2Pem", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxFileDer2Pem(fileDer, filePem);
            return retVal;
        }
        
        /// <summary>
        /// PEM path first, DER path second, mirroring AxFileDer2Pem.
        /// </summary>
        public virtual int AxFilePem2Der(string filePem, string fileDer) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxFilePem2Der", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxFilePem2Der(filePem, fileDer);
            return retVal;
        }
        
        /// <summary>
        /// Both strings go through as named; bool result.
        /// </summary>
        public virtual bool AxClearTempFile(string subfix, string finame) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxClearTempFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.AxClearTempFile(subfix, finame);
            return retVal;
        }
        
        /// <summary>
        /// srclen travels beside srcData rather than being computed from it, so the caller must
        /// keep them consistent.
        /// </summary>
        public virtual string AxParseAndVerifyTS(string tsB64, string srcData, int srclen) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxParseAndVerifyTS", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxParseAndVerifyTS(tsB64, srcData, srclen);
            return retVal;
        }
        
        /// <summary>
        /// File form of AxParseAndVerifyTS: base64 file then source file, with no explicit length.
        /// </summary>
        public virtual string AxParseAndVerifyTSEx(string b64File, string srcFile) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxParseAndVerifyTSEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxParseAndVerifyTSEx(b64File, srcFile);
            return retVal;
        }
        
        /// <summary>
        /// Any path string reaches the control unchanged; this wrapper does no path checks.
        /// </summary>
        public virtual bool AxDeleteFile(string lpFilename) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxDeleteFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.AxDeleteFile(lpFilename);
            return retVal;
        }
        
        /// <summary>
        /// Input file then output file; a string result, not a status.
        /// </summary>
        public virtual string AxReqTimeStampEx(string filein, string fileout) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxReqTimeStampEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxReqTimeStampEx(filein, fileout);
            return retVal;
        }
        
        /// <summary>
        /// No arguments; returns the enumeration as one string.
        /// </summary>
        public virtual string AxEnumCertificate() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxEnumCertificate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxEnumCertificate();
            return retVal;
        }
        
        /// <summary>
        /// Returns a count as an int; compare AxSCcertNum.
        /// </summary>
        public virtual int AxECcertNum() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxECcertNum", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxECcertNum();
            return retVal;
        }
        
        /// <summary>
        /// Sibling of AxECcertNum with the same empty signature.
        /// </summary>
        public virtual int AxSCcertNum() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSCcertNum", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxSCcertNum();
            return retVal;
        }
        
        /// <summary>
        /// CSP name in, container name string out.
        /// </summary>
        public virtual string AxGetContName(string cspname) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetContName", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxGetContName(cspname);
            return retVal;
        }
        
        /// <summary>
        /// CSP name, PIN, serial, container name in that order; the int status is returned.
        /// </summary>
        public virtual int AxDeleteCert(string cspname, string uKeyPin, string sNstr, string cname) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxDeleteCert", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxDeleteCert(cspname, uKeyPin, sNstr, cname);
            return retVal;
        }
        
        /// <summary>
        /// No arguments; paired by name with AxFinalP1, but no order is enforced here.
        /// </summary>
        public virtual int AxInitP1() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxInitP1", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxInitP1();
            return retVal;
        }
        
        /// <summary>
        /// Data in, enveloped string out.
        /// </summary>
        public virtual string AxEnvelopP1(string indata) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxEnvelopP1", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxEnvelopP1(indata);
            return retVal;
        }
        
        /// <summary>
        /// Reverse of AxEnvelopP1.
        /// </summary>
        public virtual string AxDecodeP1(string indata) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxDecodeP1", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxDecodeP1(indata);
            return retVal;
        }
        
        /// <summary>
        /// Input path then output path; int status.
        /// </summary>
        public virtual int AxEnvelopExP1(string infilepath, string outfilepath) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxEnvelopExP1", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxEnvelopExP1(infilepath, outfilepath);
            return retVal;
        }
        
        /// <summary>
        /// File form of AxDecodeP1 with the same path order.
        /// </summary>
        public virtual int AxDecodeExP1(string infilepath, string outfilepath) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxDecodeExP1", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxDecodeExP1(infilepath, outfilepath);
            return retVal;
        }
        
        /// <summary>
        /// Data in, attached-signature string out.
        /// </summary>
        public virtual string AxAttachSignP1(string indata) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxAttachSignP1", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxAttachSignP1(indata);
            return retVal;
        }
        
        /// <summary>
        /// Signed data in, string out rather than a status code.
        /// </summary>
        public virtual string AxAttachVerifyP1(string signeddata) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxAttachVerifyP1", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxAttachVerifyP1(signeddata);
            return retVal;
        }
        
        /// <summary>
        /// Plain path then sign path; int status.
        /// </summary>
        public virtual int AxSignExP1(string plainfilepath, string signfilepath) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSignExP1", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxSignExP1(plainfilepath, signfilepath);
            return retVal;
        }
        
        /// <summary>
        /// Bool result, while AxCheckSM2ByRoot returns int for the same arguments.
        /// </summary>
        public virtual bool AxCheckByRoot(string pubCertB64, string rootCertB64) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxCheckByRoot", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.AxCheckByRoot(pubCertB64, rootCertB64);
            return retVal;
        }
        
        /// <summary>
        /// Path form of AxCheckByRoot.
        /// </summary>
        public virtual bool AxCheckByRootEx(string pubCertPath, string rootCertPath) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxCheckByRootEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.AxCheckByRootEx(pubCertPath, rootCertPath);
            return retVal;
        }
        
        /// <summary>
        /// String selector; same signature as AxGetCertInfoP1.
        /// </summary>
        public virtual string AxGetCertInfo(string infoType) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetCertInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxGetCertInfo(infoType);
            return retVal;
        }
        
        /// <summary>
        /// Serial first, then selector; compare AxGetCertInfo, which has no serial.
        /// </summary>
        public virtual string AxGetCertInfoBySn(string sn, string infoType) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetCertInfoBySn", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxGetCertInfoBySn(sn, infoType);
            return retVal;
        }
        
        /// <summary>
        /// Takes a bool, while AxSignMessage takes an int detach flag; void, so nothing is
        /// returned.
        /// </summary>
        public virtual void AxSetDetach(bool bDetach) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSetDetach", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AxSetDetach(bDetach);
        }
        
        /// <summary>
        /// Signed data then source data; the string reply comes from the control.
        /// </summary>
        public virtual string AxVerifyDetach(string indata, string srcData) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxVerifyDetach", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxVerifyDetach(indata, srcData);
            return retVal;
        }
        
        /// <summary>
        /// Three paths: signed file, source file, output file; bool result.
        /// </summary>
        public virtual bool AxVerifyDetachEx(string filepath, string srcPath, string outpath) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxVerifyDetachEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.AxVerifyDetachEx(filepath, srcPath, outpath);
            return retVal;
        }
        
        /// <summary>
        /// Bool result; this wrapper enforces no order between it and AxEnvelop2Final.
        /// </summary>
        public virtual bool AxEnvelop2Init() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxEnvelop2Init", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.AxEnvelop2Init();
            return retVal;
        }
        
        /// <summary>
        /// Same empty signature as AxEnvelop2Init; a different member of the control.
        /// </summary>
        public virtual bool AxEnvelop2InitEx() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxEnvelop2InitEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.AxEnvelop2InitEx();
            return retVal;
        }
        
        /// <summary>
        /// Data in, string out; no state check here that an Envelop2 init ran first.
        /// </summary>
        public virtual string AxEnvelop2Final(string indata) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxEnvelop2Final", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxEnvelop2Final(indata);
            return retVal;
        }
        
        /// <summary>
        /// File form: input path then output path, bool result.
        /// </summary>
        public virtual bool AxEnvelop2FinalEx(string infilepath, string outfilepath) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxEnvelop2FinalEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.AxEnvelop2FinalEx(infilepath, outfilepath);
            return retVal;
        }
        
        /// <summary>
        /// No arguments; bool result from the control.
        /// </summary>
        public virtual bool AxFinal() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxFinal", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.AxFinal();
            return retVal;
        }
        
        /// <summary>
        /// Input, output, then P7E file, whereas AxDecodeSymmEx puts the P7E file second and the
        /// output last.
        /// </summary>
        public virtual bool AxEnvelopSymmEx(string filein, string fileout, string filep7e) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxEnvelopSymmEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.AxEnvelopSymmEx(filein, fileout, filep7e);
            return retVal;
        }
        
        /// <summary>
        /// Input, P7E, then output; this middle-argument order differs from AxEnvelopSymmEx.
        /// </summary>
        public virtual bool AxDecodeSymmEx(string filein, string filep7e, string fileout) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxDecodeSymmEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.AxDecodeSymmEx(filein, filep7e, fileout);
            return retVal;
        }
        
        /// <summary>
        /// File path in, int type code out.
        /// </summary>
        public virtual int AxGetFileTypeEx(string filein) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetFileTypeEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxGetFileTypeEx(filein);
            return retVal;
        }
        
        /// <summary>
        /// Data first, key second.
        /// </summary>
        public virtual string AxEncryptSymm(string indata, string b64key) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxEncryptSymm", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxEncryptSymm(indata, b64key);
            return retVal;
        }
        
        /// <summary>
        /// Key file sits in the middle: input, key file, output.
        /// </summary>
        public virtual bool AxEncryptSymmEx(string filein, string keyfile, string fileout) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxEncryptSymmEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.AxEncryptSymmEx(filein, keyfile, fileout);
            return retVal;
        }
        
        /// <summary>
        /// Same order as AxEncryptSymm.
        /// </summary>
        public virtual string AxDecryptSymm(string indata, string b64key) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxDecryptSymm", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxDecryptSymm(indata, b64key);
            return retVal;
        }
        
        /// <summary>
        /// Same path order as AxEncryptSymmEx.
        /// </summary>
        public virtual bool AxDecryptSymmEx(string filein, string keyfile, string fileout) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxDecryptSymmEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.AxDecryptSymmEx(filein, keyfile, fileout);
            return retVal;
        }
        
        /// <summary>
        /// No arguments; returns the control's string.
        /// </summary>
        public virtual string AxGenkey() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGenkey", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxGenkey();
            return retVal;
        }
        
        /// <summary>
        /// Void, like AxSetCertFilterStrP1; the filter is held by the control.
        /// </summary>
        public virtual void AxSetCertFilterStr(string filterStr) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSetCertFilterStr", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AxSetCertFilterStr(filterStr);
        }
        
        /// <summary>
        /// Output path in, bool out.
        /// </summary>
        public virtual bool AxGenkeyEx(string outpath) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGenkeyEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.AxGenkeyEx(outpath);
            return retVal;
        }
        
        /// <summary>
        /// Base64 string in, string out.
        /// </summary>
        public virtual string AxDecode2B64(string base64Data) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxDecode2B64", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxDecode2B64(base64Data);
            return retVal;
        }
        
        /// <summary>
        /// Same argument as AxSetCSPName and AxInitP11, but a distinct member.
        /// </summary>
        public virtual int AxSetCSP(string cspname) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSetCSP", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxSetCSP(cspname);
            return retVal;
        }
        
        /// <summary>
        /// The PIN string is passed on and not stored here.
        /// </summary>
        public virtual int AxSetPin(string csppin) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSetPin", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxSetPin(csppin);
            return retVal;
        }
        
        /// <summary>
        /// The int is passed through unchecked.
        /// </summary>
        public virtual int AxSetCipher(int cipher) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSetCipher", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AxSetCipher(cipher);
            return retVal;
        }
        
        /// <summary>
        /// OID in, extension string out.
        /// </summary>
        public virtual string AxGetCertExt(string oID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetCertExt", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxGetCertExt(oID);
            return retVal;
        }
        
        /// <summary>
        /// Serial first, OID second.
        /// </summary>
        public virtual string AxGetCertExtBySn(string sn, string oID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetCertExtBySn", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxGetCertExtBySn(sn, oID);
            return retVal;
        }
        
        /// <summary>
        /// Void, taking a bool; the setting lives in the control.
        /// </summary>
        public virtual void AxSetSameSign(bool bSame) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSetSameSign", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AxSetSameSign(bSame);
        }
        
        /// <summary>
        /// CRL base64 first, root base64 second; bool result.
        /// </summary>
        public virtual bool AxCheckCrlWithRoot(string crlB64, string rootB64) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxCheckCrlWithRoot", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.AxCheckCrlWithRoot(crlB64, rootB64);
            return retVal;
        }
        
        /// <summary>
        /// Path form of AxCheckCrlWithRoot.
        /// </summary>
        public virtual bool AxCheckCrlWithRootEx(string crlFile, string rootFile) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxCheckCrlWithRootEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.AxCheckCrlWithRootEx(crlFile, rootFile);
            return retVal;
        }
        
        /// <summary>
        /// CRL base64 in, date string out.
        /// </summary>
        public virtual string AxGetCrlCreatDate(string crlB64) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetCrlCreatDate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxGetCrlCreatDate(crlB64);
            return retVal;
        }
        
        /// <summary>
        /// Bool result, no arguments.
        /// </summary>
        public virtual bool AxInit() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxInit", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.AxInit();
            return retVal;
        }
        
        /// <summary>
        /// Data and password go through; this wrapper does not hold the password.
        /// </summary>
        public virtual bool AxSetKey(string indata, string pass) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSetKey", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.AxSetKey(indata, pass);
            return retVal;
        }
        
        /// <summary>
        /// Path form of AxSetKey.
        /// </summary>
        public virtual bool AxSetKeyEx(string path, string pass) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSetKeyEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.AxSetKeyEx(path, pass);
            return retVal;
        }
        
        /// <summary>
        /// Bool result, unlike AxSetKeyStoreP1's int.
        /// </summary>
        public virtual bool AxSetKeyStore() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSetKeyStore", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.AxSetKeyStore();
            return retVal;
        }
        
        /// <summary>
        /// Certificate string in, bool out.
        /// </summary>
        public virtual bool AxSetCert(string indata) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSetCert", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.AxSetCert(indata);
            return retVal;
        }
        
        /// <summary>
        /// Path form of AxSetCert; returns bool, unlike AxSetCertExP1.
        /// </summary>
        public virtual bool AxSetCertEx(string path) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSetCertEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.AxSetCertEx(path);
            return retVal;
        }
        
        /// <summary>
        /// Bool result, no arguments.
        /// </summary>
        public virtual bool AxSetCertStore() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSetCertStore", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.AxSetCertStore();
            return retVal;
        }
        
        /// <summary>
        /// Data in, signature string out.
        /// </summary>
        public virtual string AxSign(string indata) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSign", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxSign(indata);
            return retVal;
        }
        
        /// <summary>
        /// File path then output path; bool result.
        /// </summary>
        public virtual bool AxSignEx(string filepath, string outpath) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSignEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.AxSignEx(filepath, outpath);
            return retVal;
        }
        
        /// <summary>
        /// Data in, bool out; the control, not this wrapper, carries any state through to
        /// AxSign2Final.
        /// </summary>
        public virtual bool AxSign2Init(string indata) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSign2Init", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.AxSign2Init(indata);
            return retVal;
        }
        
        /// <summary>
        /// No arguments, so it can only use state held by the control.
        /// </summary>
        public virtual string AxSign2Final() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSign2Final", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxSign2Final();
            return retVal;
        }
        
        /// <summary>
        /// File path form of AxSign2Init.
        /// </summary>
        public virtual bool AxSign2InitEx(string filepath) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSign2InitEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.AxSign2InitEx(filepath);
            return retVal;
        }
        
        /// <summary>
        /// Output path in, bool out; no arguments name the input file.
        /// </summary>
        public virtual bool AxSign2FinalEx(string outpath) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSign2FinalEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.AxSign2FinalEx(outpath);
            return retVal;
        }
        
        /// <summary>
        /// Signed data in, string out.
        /// </summary>
        public virtual string AxVerify(string indata) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxVerify", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxVerify(indata);
            return retVal;
        }
        
        /// <summary>
        /// Input path then output path; bool result.
        /// </summary>
        public virtual bool AxVerifyEx(string filepath, string outpath) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxVerifyEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.AxVerifyEx(filepath, outpath);
            return retVal;
        }
        
        /// <summary>
        /// Data in, enveloped string out.
        /// </summary>
        public virtual string AxEnvelop(string indata) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxEnvelop", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxEnvelop(indata);
            return retVal;
        }
        
        /// <summary>
        /// File form of AxEnvelop with a bool result.
        /// </summary>
        public virtual bool AxEnvelopEx(string filepath, string outpath) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxEnvelopEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.AxEnvelopEx(filepath, outpath);
            return retVal;
        }
        
        /// <summary>
        /// Reverse of AxEnvelop, taking only the data string.
        /// </summary>
        public virtual string AxDecode(string indata) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxDecode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxDecode(indata);
            return retVal;
        }
        
        /// <summary>
        /// Input path then output path, with the parameter name kept as it is.
        /// </summary>
        public virtual bool AxDecodeEx(string filepath, string outPaht) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxDecodeEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.AxDecodeEx(filepath, outPaht);
            return retVal;
        }
        
        /// <summary>
        /// Returns the code as a string, whereas AxGetTsaErrorCode returns an int.
        /// </summary>
        public virtual string AxGetErrorCode() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetErrorCode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxGetErrorCode();
            return retVal;
        }
        
        /// <summary>
        /// No arguments; returns the control's message string.
        /// </summary>
        public virtual string AxGetErrorMsg() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetErrorMsg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxGetErrorMsg();
            return retVal;
        }
        
        /// <summary>
        /// Source string in, base64 string out.
        /// </summary>
        public virtual string AxGetBase64Encode(string srcData) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetBase64Encode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxGetBase64Encode(srcData);
            return retVal;
        }
        
        /// <summary>
        /// Reverse of AxGetBase64Encode; compare AxGetBase64DecodeEx, which works on files.
        /// </summary>
        public virtual string AxGetBase64Decode(string base64Data) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetBase64Decode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxGetBase64Decode(base64Data);
            return retVal;
        }
        
        /// <summary>
        /// Data in, hash string out.
        /// </summary>
        public virtual string AxGetHash(string indata) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetHash", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxGetHash(indata);
            return retVal;
        }
        
        /// <summary>
        /// File path form of AxGetHash.
        /// </summary>
        public virtual string AxGetHashEx(string filepath) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetHashEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxGetHashEx(filepath);
            return retVal;
        }
        
        /// <summary>
        /// No arguments; returns the current certificate string.
        /// </summary>
        public virtual string AxGetCertData() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetCertData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxGetCertData();
            return retVal;
        }
        
        /// <summary>
        /// Serial in, certificate string out.
        /// </summary>
        public virtual string AxGetCertDataBySn(string sn) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetCertDataBySn", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxGetCertDataBySn(sn);
            return retVal;
        }
        
        /// <summary>
        /// Directory path in, bool out; compare AxSaveCert.
        /// </summary>
        public virtual bool AxSaveCerts(string outputDir) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxSaveCerts", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.AxSaveCerts(outputDir);
            return retVal;
        }
        
        /// <summary>
        /// Returns the DN list as one string.
        /// </summary>
        public virtual string AxGetDnList() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetDnList", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxGetDnList();
            return retVal;
        }
        
        /// <summary>
        /// A separate call from AxGetDnList; nothing here pairs their entries, so any alignment of
        /// the two lists rests with the control.
        /// </summary>
        public virtual string AxGetSnList() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxGetSnList", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.AxGetSnList();
            return retVal;
        }
        
        /// <summary>
        /// Serial first, base64 CRL second; bool result.
        /// </summary>
        public virtual bool AxCheckByCrl(string sn, string crlB64) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxCheckByCrl", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.AxCheckByCrl(sn, crlB64);
            return retVal;
        }
        
        /// <summary>
        /// Path form of AxCheckByCrl.
        /// </summary>
        public virtual bool AxCheckByCrlEx(string sn, string crlPath) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxCheckByCrlEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.AxCheckByCrlEx(sn, crlPath);
            return retVal;
        }
        
        /// <summary>
        /// AxHost calls this after AttachInterfaces so that the control's events reach the
        /// multicaster. Any exception, such as a failure to find the connection point, is
        /// swallowed, leaving the host usable with no events connected.
        /// </summary>
        protected override void CreateSink() {
            try {
                // Built first because the cookie constructor takes it as the sink; if the cookie
                // constructor then throws, eventMulticaster stays set while cookie is not
                // assigned.
                this.eventMulticaster = new AxSZCAPKIAEventMulticaster(this);
                // Passing ocx here needs AttachInterfaces to have stored it; when ocx is null this
                // throws and the empty catch below absorbs it.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(CallaLix._DSZCAPKIAEvents));
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// Stops event delivery to the multicaster. A null cookie left by a failed CreateSink
        /// throws here and is caught, so teardown carries on.
        /// </summary>
        protected override void DetachSink() {
            try {
                this.cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// GetOcx returns the underlying COM object and the cast queries it for _DSZCAPKIA. If that
        /// fails, the exception is swallowed and ocx stays null, so later calls throw
        /// InvalidActiveXStateException rather than a cast error.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                this.ocx = ((CallaLix._DSZCAPKIA)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }
    }
}
