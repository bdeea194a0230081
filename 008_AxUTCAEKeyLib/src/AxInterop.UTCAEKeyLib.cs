/*
 * Wraps an ActiveX control so Windows Forms can host it. AxUTCAEKey derives from AxHost, which
 * creates the COM object from the class id and later calls AttachInterfaces to store the object's
 * typed interface in the ocx field. Every public method checks ocx and throws
 * InvalidActiveXStateException while it is still null; otherwise it passes its arguments through
 * unchanged and returns the COM result unchanged. Once attached, AxHost calls CreateSink, which
 * connects an AxUTCAEKeyEventMulticaster to the control's event interface through a connection
 * point cookie, and DetachSink releases that connection. Callers must therefore let the control be
 * created, for example by adding it to a form, before invoking any method.
 */
namespace AxUTCAEKeyLib
{
    /// <summary>
    /// AxHost reads this class id to find the COM class, and the base constructor below passes the
    /// same id. DesignTimeVisible lets the control appear in the designer.
    /// </summary>
    [System.Windows.Forms.AxHost.ClsidAttribute("{efd71808-f1e3-4bb6-9475-94a8ca3c13d0}")]
    [System.ComponentModel.DesignTimeVisible(true)]
    public class AxUTCAEKey : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// Typed interface of the live COM object. It is null from construction until
        /// AttachInterfaces succeeds, and the guard in every forwarding method tests exactly this
        /// field.
        /// </summary>
        private UTCAEKeyLib._DUTCAEKey ocx;

        /// <summary>
        /// Sink object handed to the connection point in CreateSink. Keeping it in a field keeps it
        /// reachable from this control while the connection is open.
        /// </summary>
        private AxUTCAEKeyEventMulticaster eventMulticaster;

        /// <summary>
        /// Connection opened by CreateSink and closed by DetachSink. It stays null if CreateSink
        /// failed before assigning it.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// The base constructor receives the class id that AxHost later uses to instantiate the
        /// control. No COM object is attached yet, so ocx is still null when this constructor
        /// finishes.
        /// </summary>
        public AxUTCAEKey()
            :
                base("efd71808-f1e3-4bb6-9475-94a8ca3c13d0")
        {
            // Registers AboutBox with AxHost so the host can offer an about command. That path
            // runs the same null guard, so it throws if used before the control is attached.
            SetAboutBoxDelegate(new System.Windows.Forms.AxHost.AboutBoxDelegate(AboutBox));
        }

        /// <summary>
        /// This shows the pattern for every forwarding method below. The null check turns a call
        /// made before attachment into an InvalidActiveXStateException that names the member and
        /// gives MethodInvoke as the kind of access, instead of a NullReferenceException. The
        /// method is virtual, so a subclass can intercept the call.
        /// </summary>
        public virtual string GetSealBase64(string strFilePath)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSealBase64", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The path string is passed on untouched, and any checking of it happens inside the
            // control. An error result from the control reaches the caller as an exception from
            // the COM interop layer, not as a return value from this wrapper.
            return ocx.GetSealBase64(strFilePath);
        }

        /// <summary>
        /// Takes no arguments and returns whatever string the control produces. The wrapper adds
        /// nothing beyond the attachment check.
        /// </summary>
        public virtual string GetTmpFilePath()
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetTmpFilePath", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetTmpFilePath();
        }

        /// <summary>
        /// Unlike most members this returns nothing, so the wrapper gives the caller no status.
        /// Only an exception can signal a problem.
        /// </summary>
        public virtual void DeleteTmpFile(string strFilePath)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeleteTmpFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.DeleteTmpFile(strFilePath);
        }

        /// <summary>
        /// The three strings are forwarded in the same order. The wrapper neither inspects nor
        /// alters the password or any other argument.
        /// </summary>
        public virtual string SignString(string strSourceString, string strPassword, string strCN)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SignString", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.SignString(strSourceString, strPassword, strCN);
        }

        public virtual string VerifyString(string strSourceString, string strSignedString)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VerifyString", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.VerifyString(strSourceString, strSignedString);
        }

        public virtual string GetCertListFullNameFromIE()
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCertListFullNameFromIE", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetCertListFullNameFromIE();
        }

        public virtual string GetAEKeyCertListFullName()
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetAEKeyCertListFullName", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetAEKeyCertListFullName();
        }

        /// <summary>
        /// The int mode is forwarded as is. This wrapper defines no set of allowed values, so any
        /// range checking is left to the control.
        /// </summary>
        public virtual string GetEKeyPic(string sPassword, int lMode)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetEKeyPic", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetEKeyPic(sPassword, lMode);
        }

        public virtual string WriteEKeyPic(string sPassword, string sPic)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("WriteEKeyPic", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.WriteEKeyPic(sPassword, sPic);
        }

        public virtual string DeleteEKeyFile(string strPsw, int nType)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeleteEKeyFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.DeleteEKeyFile(strPsw, nType);
        }

        public virtual string DeleteAllEKeyFile(string strPsw)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeleteAllEKeyFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.DeleteAllEKeyFile(strPsw);
        }

        public virtual string WriteEKeyFile(string strPsw, int nType, string strFile)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("WriteEKeyFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.WriteEKeyFile(strPsw, nType, strFile);
        }

        public virtual string GetEKeyRemarkTime(string strPsw)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetEKeyRemarkTime", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetEKeyRemarkTime(strPsw);
        }

        public virtual string DoWebSealByEKey(string sDN, string sPsw, string sBoundId, string sBoundVal, string sDataId)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DoWebSealByEKey", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.DoWebSealByEKey(sDN, sPsw, sBoundId, sBoundVal, sDataId);
        }

        /// <summary>
        /// Returns the control's bool directly. Ink2Png below is the same shape but takes no width
        /// argument.
        /// </summary>
        public virtual bool Ink2Png2(string inkFileName, int nWidth, string pngFileName)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Ink2Png2", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.Ink2Png2(inkFileName, nWidth, pngFileName);
        }

        public virtual string DoWebSealGetBoundId(string sSealInfo)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DoWebSealGetBoundId", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.DoWebSealGetBoundId(sSealInfo);
        }

        public virtual string DoWebSealVerify(string sValue, string sSealInfo)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DoWebSealVerify", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.DoWebSealVerify(sValue, sSealInfo);
        }

        public virtual string GetCertListDetailFromIE()
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCertListDetailFromIE", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetCertListDetailFromIE();
        }

        public virtual string GetAEKeyCertListDetail()
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetAEKeyCertListDetail", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetAEKeyCertListDetail();
        }

        public virtual string DeleteAEKeyCert(string sCert, string sPsw)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeleteAEKeyCert", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.DeleteAEKeyCert(sCert, sPsw);
        }

        public virtual string GetCertBitLength(string strCertName)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCertBitLength", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetCertBitLength(strCertName);
        }

        public virtual string GetAEKeyCSPName()
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetAEKeyCSPName", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetAEKeyCSPName();
        }

        /// <summary>
        /// Also the target of the delegate registered in the constructor. It forwards to the
        /// control's own AboutBox.
        /// </summary>
        public virtual void AboutBox()
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.AboutBox();
        }

        public virtual string GetAEKeyID()
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetAEKeyID", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetAEKeyID();
        }

        /// <summary>
        /// GetSignDataWithCSP below takes similar values in a different order: there lEntityShow is
        /// the fifth argument, here it is the second. Arguments cannot be moved between the two
        /// calls position by position.
        /// </summary>
        public virtual string GetSignData(string sDigest, int lEntityShow, string sUsername, string sAccessEKeyPassword, int lSealIndex)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSignData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetSignData(sDigest, lEntityShow, sUsername, sAccessEKeyPassword, lSealIndex);
        }

        public virtual string GetAEKeyCertList()
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetAEKeyCertList", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetAEKeyCertList();
        }

        /// <summary>
        /// One of the few members that return an int. The value is passed back uninterpreted.
        /// </summary>
        public virtual int GetAEKeySealFile(string sKeyPassword, int lMode, string sFileOut)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetAEKeySealFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetAEKeySealFile(sKeyPassword, lMode, sFileOut);
        }

        public virtual bool Ink2Png(string inkFileName, string pngFile)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Ink2Png", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.Ink2Png(inkFileName, pngFile);
        }

        public virtual bool VerifyWithCSP(string sKeyBlob, string sDigest, string sSignature)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VerifyWithCSP", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.VerifyWithCSP(sKeyBlob, sDigest, sSignature);
        }

        public virtual string GetCertListFromIE()
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCertListFromIE", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetCertListFromIE();
        }

        public virtual string GetSignDataWithCSP(string strDigest, string strUsername, string strPassword, string strSealPath, int lEntityShow, int lIndexSel)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSignDataWithCSP", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetSignDataWithCSP(strDigest, strUsername, strPassword, strSealPath, lEntityShow, lIndexSel);
        }

        public virtual string GetVersion()
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetVersion", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetVersion();
        }

        public virtual bool UnlockPIN()
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UnlockPIN", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.UnlockPIN();
        }

        /// <summary>
        /// The password, file path and mode go to the control exactly as given, and its bool result
        /// comes back as is.
        /// </summary>
        public virtual bool WriteDataToEKey(string sPassword, string sSealFile, int lMode)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("WriteDataToEKey", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.WriteDataToEKey(sPassword, sSealFile, lMode);
        }

        public virtual string GetAEKeyDN(string sPassword)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetAEKeyDN", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetAEKeyDN(sPassword);
        }

        public virtual bool DeleteAllCert(string sPassword)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeleteAllCert", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.DeleteAllCert(sPassword);
        }

        public virtual string GetSignDataOnline(string sPassword, string hashdata)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSignDataOnline", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetSignDataOnline(sPassword, hashdata);
        }

        public virtual string ChangeAuth(string sPassword, int lType, int lProType)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ChangeAuth", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.ChangeAuth(sPassword, lType, lProType);
        }

        public virtual bool WordToPDF(string sSourceFile, string sDestFile)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("WordToPDF", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.WordToPDF(sSourceFile, sDestFile);
        }

        public virtual string GetEKeyRemark(string sPassword)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetEKeyRemark", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetEKeyRemark(sPassword);
        }

        public virtual string VerifyAllowData(string sPassword, int lType, int lProType)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VerifyAllowData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.VerifyAllowData(sPassword, lType, lProType);
        }

        public virtual bool ChangePIN(string sOldPassword, string sNewPassword)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ChangePIN", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.ChangePIN(sOldPassword, sNewPassword);
        }

        public virtual bool SetLicence(string sPassword, int lAllowDate, int lMode)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetLicence", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.SetLicence(sPassword, lAllowDate, lMode);
        }

        public virtual string OpenEKey(string password)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OpenEKey", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.OpenEKey(password);
        }

        public virtual string GetAEKeyCertListWithExpireDate()
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetAEKeyCertListWithExpireDate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetAEKeyCertListWithExpireDate();
        }

        /// <summary>
        /// All eleven arguments are forwarded by position. Because most are strings, two swapped
        /// strings would still compile and would silently reach the control in the wrong slots.
        /// </summary>
        public virtual string CreateAsn1Seal(string sPassword, string sEsID, int nSealType, string sSealName, string sCertList, string sValidStart, string sValidEnd, string sPictureType, string sPictureData, int nPicWidth, int nPicHeight)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CreateAsn1Seal", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.CreateAsn1Seal(sPassword, sEsID, nSealType, sSealName, sCertList, sValidStart, sValidEnd, sPictureType, sPictureData, nPicWidth, nPicHeight);
        }

        public virtual string TestDemo()
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TestDemo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TestDemo();
        }

        /// <summary>
        /// The order differs from CreateAsn1Seal: here sCertList comes before sSealName, while
        /// CreateAsn1Seal takes sSealName first. A call copied between the two needs those
        /// arguments reordered.
        /// </summary>
        public virtual string CreateAsn1SealPfx(string sPfx, string sPfxPass, string sEsID, int nSealType, string sCertList, string sSealName, string sValidStart, string sValidEnd, string sPictureType, string sPictureData, int nPicWidth, int nPicHeight)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CreateAsn1SealPfx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.CreateAsn1SealPfx(sPfx, sPfxPass, sEsID, nSealType, sCertList, sSealName, sValidStart, sValidEnd, sPictureType, sPictureData, nPicWidth, nPicHeight);
        }

        public virtual string GetSignDataOnlineGM(string sCertName, string sPassword, string hashdata)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSignDataOnlineGM", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetSignDataOnlineGM(sCertName, sPassword, hashdata);
        }

        /// <summary>
        /// Has the same parameter list as WriteDataToEKey but forwards to a different member of the
        /// control.
        /// </summary>
        public virtual bool WriteLocalDataToEKeyGM(string sPassword, string sSealFile, int lMode)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("WriteLocalDataToEKeyGM", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.WriteLocalDataToEKeyGM(sPassword, sSealFile, lMode);
        }

        /// <summary>
        /// Differs from SetLicence above: the allow date and the mode are strings here rather than
        /// ints. Both are forwarded without conversion.
        /// </summary>
        public virtual bool SetLicenceGM(string sPassword, string sAllowDate, string lMode)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetLicenceGM", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.SetLicenceGM(sPassword, sAllowDate, lMode);
        }

        /// <summary>
        /// sHashs travels to the control as a single string, and the result comes back as one
        /// string too.
        /// </summary>
        public virtual string GetSignDataOnlineBatch(string sCertName, string sPassword, string sHashs)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSignDataOnlineBatch", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetSignDataOnlineBatch(sCertName, sPassword, sHashs);
        }

        public virtual string GetSignDataOnlineBatchGM(string sCertName, string sPassword, string sHashs)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSignDataOnlineBatchGM", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetSignDataOnlineBatchGM(sCertName, sPassword, sHashs);
        }

        /// <summary>
        /// The last forwarding member, guarded like all the others.
        /// </summary>
        public virtual string GetLocalFilePath()
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetLocalFilePath", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetLocalFilePath();
        }

        /// <summary>
        /// AxHost calls this after attachment so control events can reach managed code. Any
        /// exception is swallowed, which leaves the control usable for method calls but with no
        /// event connection.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                // The multicaster must exist first, because the cookie needs it as the sink
                // object.
                eventMulticaster = new AxUTCAEKeyEventMulticaster(this);
                // ConnectionPointCookie finds the connection point for _DUTCAEKeyEvents on ocx and
                // registers the sink with it. Any exception from this, for example when the object
                // offers no such connection point, is absorbed by the catch.
                cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(UTCAEKeyLib._DUTCAEKeyEvents));
            }
            catch(System.Exception) { }
        }

        /// <summary>
        /// AxHost calls this to undo CreateSink. Disconnecting stops callbacks into the
        /// multicaster.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                // If cookie is still null the call throws, and the empty catch absorbs it. As a
                // result, detaching never lets an exception escape to AxHost.
                cookie.Disconnect();
            }
            catch(System.Exception) { }
        }

        /// <summary>
        /// AxHost calls this once the COM object exists. In this class it is the only place ocx is
        /// assigned.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                // GetOcx returns the underlying object, and the cast asks it for the typed
                // interface. If the cast fails, the exception is dropped and ocx stays null, so
                // every forwarding method keeps throwing InvalidActiveXStateException.
                this.ocx = ((UTCAEKeyLib._DUTCAEKey)(this.GetOcx()));
            }
            catch(System.Exception) { }
        }
    }

    /// <summary>
    /// ClassInterfaceType.None stops a class interface from being generated for COM. COM then sees
    /// this object only through _DUTCAEKeyEvents, the interface the connection point in CreateSink
    /// is opened for.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxUTCAEKeyEventMulticaster : UTCAEKeyLib._DUTCAEKeyEvents
    {
        /// <summary>
        /// Reference to the hosting control. It is set once by the constructor and nothing else in
        /// this class reads it.
        /// </summary>
        private AxUTCAEKey parent;

        /// <summary>
        /// Only stores the given control. It is called from CreateSink with the AxUTCAEKey that
        /// owns the connection.
        /// </summary>
        public AxUTCAEKeyEventMulticaster(AxUTCAEKey parent)
        {
            this.parent = parent;
        }
    }
}
