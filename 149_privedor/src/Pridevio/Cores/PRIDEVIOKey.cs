/*
 * Logs in to a hardware key, logs out, checks and changes its PIN, reads its ID and keeps its
 * authorization record in line with its certificate. The key is reached either through a CryptoAPI
 * provider or through a PKCS#11 library. LoginKey picks the path from the provider name and leaves
 * shared static state behind: the CSP handle in hProv, the PIN, certificate, authorization and
 * slot in PridevioEUkey, and the selected slot in privedor.Service._selectedSlot. PIN checks and
 * PIN changes unload the PKCS#11 library and clear the cached slot in their finally blocks, so the
 * next call looks the slot up again. LogoutKey undoes what a successful LoginKey set up.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization.Json;

using Net.Pkcs11Admin;
using Net.Pkcs11Interop.Common;
using TorbeRio;
using Pridevio.Entities;
using Net.Pkcs11Interop.HighLevelAPI;
using PriveDor.Utils;
using Pridevio.Utils.NLog;
using Pridevio.Utils;

namespace Pridevio.Cores
{
    public class PRIDEVIOKey
    {

        /// <summary>
        /// Shared logger; errors and some progress messages are written at error level.
        /// </summary>
        private static NLogger logger = NLogger.GetInstance();

        /// <summary>
        /// Marks a result that no PKCS#11 call has set yet; ChangeKeyPin and DeleteObjectFormKey
        /// return it when the real call never completes.
        /// </summary>
        private const CKR UnsetResult = (CKR)1000;

        /// <summary>
        /// Provider handle kept open after a CSP login so later calls can use it; IntPtr.Zero means
        /// no CSP session is held.
        /// </summary>
        public static IntPtr hProv = IntPtr.Zero;

        /// <summary>
        /// Get CSP name by Vid And Pid
        /// </summary>
        /// <param name="vid"></param>
        /// <param name="pid"></param>
        /// <returns></returns>
        public static string GetKeyCspName(string vid, string pid)
        { 
            // The CSP name is looked up per VID/PID and also cached in PridevioEUkey.KeyCsp.
            string strWareName = UTCFn.ReadUtcekaciIniValue("VID_" + vid, "CSP_" + pid);
            PridevioEUkey.KeyCsp = strWareName;
            return strWareName;
        }

        /// <summary>
        /// Returns Code "0" on success; on any exception it returns error E0x03000000 and clears
        /// the cached PIN.
        /// </summary>
        public static TorbeRio.Return LoginKey(string pin)
        { 
            IntPtr hSession = IntPtr.Zero;
            TorbeRio.Return r = new TorbeRio.Return();
            try
            {
                string cspName = new UTCFn().GetKeyCSPName();
                // Providers whose name contains the CSP_1_FT3000 setting go through the service's
                // own login, which also stores the PIN. Other providers go through CryptoAPI.
                if (cspName.Contains(PriveDor.PriveDor.Default.CSP_1_FT3000))
                {
                    privedor.Service ser = new privedor.Service();
                    var login = ser.loginAndRemeberPin(pin);
                    // The service returns the string "0" on success; anything else is treated as a
                    // JSON-encoded Return and passed back as the result.
                    if (!login.Equals("0"))
                    {
                        return Pridevio.Utils.JsonUtil.Deserialize<Return>(login);
                    }
                    r.Code = "0";
                    r.Result = "login success";
                    return r;
                }
                else {
                    logger.Error("CSP接口调用：" + cspName);
                    // Opens a verify-only context, then hands the PIN to the provider as the
                    // key-exchange PIN. The PIN check happens in CryptSetProvParam, not here.
                    PriveDor.Utils.CSP.CryptAcquireContext(ref hSession, null, cspName, PriveDor.Utils.CSP.PROV_RSA_FULL, PriveDor.Utils.CSP.CRYPT_VERIFYCONTEXT);

                    StringBuilder sb = new StringBuilder(pin);
                    if (!PriveDor.Utils.CSP.CryptSetProvParam(hSession, PriveDor.Utils.CSP.PP_KEYEXCHANGE_PIN, sb, 0xF0000000))
                    {
                        // The system error text is read before the handle is released so it still
                        // describes the failed PIN call.
                        string getXerr = PriveDor.Utils.CSP.GetSysErrMsg();
                        if (hSession != IntPtr.Zero)
                        {
                            PriveDor.Utils.CSP.CryptReleaseContext(hSession, 0);
                        }
                        return UTConvert.ToFormatRet(UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000031,  getXerr));
                    }
                    // The handle stays open on success and is released only by LogoutKey.
                    PRIDEVIOKey.hProv = hSession;
                    PridevioEUkey.KeyPin = pin;
                    r.Code = "0";
                    r.Result = "login success";
                    return r;
                }

            }
            catch (Exception e)
            {
                logger.Error(e);
                r = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000000, e.Message);
                PridevioEUkey.KeyPin = "";
                return r;
            }
        }

        public static TorbeRio.Return LogoutKey()
        {
            try
            {
                // hProv is set back to zero whether or not the release succeeds, so a second
                // logout does not release the same handle again.
                if (PRIDEVIOKey.hProv != IntPtr.Zero)
                {
                    uint flags = 0;
                    bool releaseRet = PriveDor.Utils.CSP.CryptReleaseContext(PRIDEVIOKey.hProv, flags);
                    PRIDEVIOKey.hProv = IntPtr.Zero;
                    if (releaseRet)
                    {
                        logger.Error("释放CSP");
                    }
                }
            }
            catch {
                //ignor
            }
            // The PKCS#11 teardown runs even when the CSP release throws, because that exception
            // is swallowed above. The method returns success in every case.
            PRIDEVIOServices.LogoutSlot();
            PRIDEVIOServices.DisposeLibrary();
            privedor.Service._selectedSlot = null;
            GC.Collect();
            return new Return() { Code = "0", Result = "Logout success" };
        }
        #region Pkcs11
        /// <summary>
        /// Verifies a PIN by performing a full login. The finally block then unloads the PKCS#11
        /// library and clears the cached slot, leaving no PKCS#11 session behind.
        /// </summary>
        public TorbeRio.Return ChecKeyPin(string pin)
        { 
            TorbeRio.Return r = new TorbeRio.Return();
            try
            {
                r = LoginKey(pin);
                return r;                
            }
            catch (Exception ex)
            {
                return r;
            }
            finally
            {                
                PRIDEVIOServices.LogoutSlot();
                PRIDEVIOServices.DisposeLibrary();
                privedor.Service._selectedSlot = null;
            }
        }

        /// <summary>
        /// rv reports the last PKCS#11 result (UnsetResult if none ran). keys is filled only when
        /// the slot has to be looked up with the old PIN.
        /// </summary>
        public TorbeRio.Return ChangeKeyPin(string oldpin, string newpin, out CKR rv, out List<string> keys)
        {
            rv = UnsetResult;
            PRIDEVIOServices serv = new PRIDEVIOServices();
            Pkcs11Slot tempSelectedSlot = privedor.Service._selectedSlot;
            TorbeRio.Return r = new TorbeRio.Return();
            keys = new List<string>();
            // Both PINs must be non-empty; otherwise error E0x03000001 is returned before any key
            // access.
            if (!privedor.StringOperator.isNoEmpty(new string[] { oldpin, newpin}))
            {
                r = TorbeRio.UTCENUM.codeStr(TorbeRio.UTCENUM.DES(PridevioErrs.ErrCode.E0x03000001));
                return r;
            }
            try
            {
                if (tempSelectedSlot == null)
                {
                    // With no cached slot, one is selected by logging in with the old PIN. It is
                    // cached so code called from here sees the same slot.
                    tempSelectedSlot = serv.GetSelectedSlot(oldpin, out rv, out keys);
                    privedor.Service._selectedSlot = tempSelectedSlot;
                }
                try
                {
                    // A throwing login is only logged. rv then keeps its earlier value and the PIN
                    // change is still attempted.
                    rv = tempSelectedSlot.Login(privedor.Service._userType, oldpin);
                }
                catch (Exception e)
                {
                    logger.Error(e.ToString());
                }
                // A wrong old PIN stops here with E0x03000008 and passes back any keys collected
                // during slot selection.
                if (rv == CKR.CKR_PIN_INCORRECT)
                {
                    r = TorbeRio.UTCENUM.codeStr(TorbeRio.UTCENUM.DES(PridevioErrs.ErrCode.E0x03000008), keys);
                    return r;
                }
                rv = tempSelectedSlot.ChangePin(oldpin, newpin);
                if (rv == CKR.CKR_OK)
                {
                    r.Code = "0";
                    r.Result = "change pin success";
                    return r;
                }
                // Any result other than CKR_OK becomes E0x03000005; the raw CKR and its index are
                // logged.
                r = TorbeRio.UTCENUM.codeStr(TorbeRio.UTCENUM.DES(PridevioErrs.ErrCode.E0x03000005));
                logger.Error(serv.index(rv) + "||" + rv);
                return r;
            }
            catch (Exception e)
            {
                logger.Error(e);
                r = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000000, e.Message);
                return r;
            }
            finally
            {
                // Runs on every exit path, including the early returns above, so each PIN change
                // ends with the library unloaded and no cached slot.
                PRIDEVIOServices.LogoutSlot();
                PRIDEVIOServices.DisposeLibrary();
                tempSelectedSlot = null;
                privedor.Service._selectedSlot = null;
            }           
        }

        /// <summary>
        /// Always returns a JSON string; on an exception it is the serialized default
        /// PridevioResult.
        /// </summary>
        public static string ChkEkey(string pin)
        { 
            PridevioResult r = new PridevioResult();
            try
            {
                string uBaseId = PridevioEUkey.KeyId;
                // The certificate and authorization are read only when they are not cached or not
                // authorized. Both are kept in PridevioEUkey for later calls.
                if (PridevioEUkey.Cert == null)
                {
                    PridevioEUkey.Cert = UTCert.GetAvailableLatestCert();
                }
                if (PridevioEUkey.Auth == null || !PridevioEUkey.Auth.IsAuth)
                {
                    PridevioEUkey.Auth = PRIDEVIOAuth.GetKeyAuth(pin);
                }
                // The PIN is passed on because ChkAuth may need to rewrite the authorization on
                // the key.
                r = PRIDEVIOKey.ChkAuth(uBaseId, pin, PridevioEUkey.Auth, PridevioEUkey.Cert);
            }
            catch (Exception ex)
            {                
                logger.Error("ChkEkey:" + ex.Message);
            }
            return Pridevio.Utils.UTCFn.SerializeToJson(r);
        }

        /// <summary>
        /// Uses the cached authorization and certificate without reloading them. The slot argument
        /// is replaced inside ChkAuth by the cached or freshly selected slot.
        /// </summary>
        public static string ChkEkey(string pin,Pkcs11Slot _slot)
        {
            PridevioResult r = new PridevioResult();
            try
            {
                r = PRIDEVIOKey.ChkAuth(PridevioEUkey.KeyId, pin, _slot,PridevioEUkey.Auth, PridevioEUkey.Cert);
                logger.Error("更新签章数据时间：" + r);
            }
            catch (Exception ex)
            {
                logger.Error("ChkEkey更新SQ:" + ex.Message);                
            }
            return Pridevio.Utils.UTCFn.SerializeToJson(r);
        }

        /// <summary>
        /// Accepts only an empty token: any certificate or data object gives E03300006. The token
        /// serial number must then be non-empty and pass IsNumberAndLitter to be returned as the
        /// key ID.
        /// </summary>
        public PridevioResult GetKeyIDForPridevioSoft(string keyPin)
        { 
            Pkcs11Slot _slot = PridevioEUkey.p11slot;
            if (_slot == null)
            {
                PRIDEVIOServices service = new PRIDEVIOServices();
                // Falls back to selecting a slot with the PIN when PridevioEUkey.p11slot is null.
                // The slot found here is not stored back into that field.
                _slot = service.GetSelectedSlot(keyPin);
            }
            List<Pkcs11CertificateInfo> certificates = _slot.ReadCertificates();
            List<Pkcs11DataObjectInfo> dataObjects = _slot.ReadDataObjects();
            if (certificates.Count > 0 || dataObjects.Count > 0)
            {
                return UTConvert.ToErrRet(PridevioErrs.ErrCode.E03300006, "");
            }
            string kid = _slot.ReadTokenInfo().SerialNumber;
            if (!String.IsNullOrEmpty(kid))
            {
                if (Pridevio.Utils.ValidateUtil.IsNumberAndLitter(kid))
                {
                    return UTConvert.ToSuccessRet(kid,"Success");
                }
                else {
                    return UTConvert.ToErrRet(PridevioErrs.ErrCode.E03300007, "");
                }
            }            
            // Reached only when the serial number is null or empty.
            return UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000009, "");
        }

        /// <summary>
        /// Returns UnsetResult if DeleteObject throws, so callers can tell "not attempted" from a
        /// real PKCS#11 error.
        /// </summary>
        public static  Net.Pkcs11Interop.Common.CKR DeleteObjectFormKey(Pkcs11Slot slot, Pkcs11DataObjectInfo pdi)
        { 
            Net.Pkcs11Interop.Common.CKR ret = UnsetResult;
            try
            {
                ret = slot.DeleteObject(pdi);
            }
            catch (Exception ex)
            {
                logger.Error("导入数据错误：" + ret.ToString() + "|" + ex);
            }
            return ret;
        }
        public static bool CreateObjectToKey(Pkcs11Slot slot, List<ObjectAttribute> objectAttributes)
        {
            try
            {
                // Any exception is logged and reported as false, the same as a failed create.
                return slot.CreateObject(objectAttributes);
            }
            catch (Exception ex)
            {
                logger.Error("导入数据错误：" + ex);
                return false;
            }
        }
        /// <summary>
        /// 获取Pkcs11Slot
        /// </summary>
        /// <returns></returns>
        public static Pkcs11Slot GetPkcs11Slot()
        {
            Pkcs11Slot ret = null;
            if (PridevioEUkey.Ware != null)
            {
                PridevioEWare ware = PridevioEUkey.Ware;
                Pkcs11Library library = null;
                try
                {
                    library = new Pkcs11Library(ware.LibraryName, null);
                }
                catch (Exception ex)
                {
                    logger.Error("获取LIBRARY" + ex);
                    // After a failed load, the library is disposed and loaded once more; a second
                    // failure leaves library null and no slot is returned.
                    try
                    {
                        library.Dispose();
                        library.DisposeLibrary();
                    }
                    catch (Exception e)
                    {
                        logger.Error("销毁" + e);
                    }
                    try
                    {
                        library = new Pkcs11Library(ware.LibraryName, null);
                    }
                    catch (Exception e)
                    {
                        logger.Error("重新生成library:" + e);
                    }
                }
                if (library != null)
                {
                    List<Pkcs11Slot> tempslots = library.Slots;
                    for (int i = 0; i < tempslots.Count; i++)
                    {
                        try
                        {
                            // Takes the first slot in library order whose token info can be read.
                            // Slots that throw are skipped.
                            if (tempslots[i].ReadTokenInfo() != null)
                            {
                                ret = tempslots[i];
                                break;
                            }
                        }
                        catch (Exception e)
                        {
                            logger.Error("GetPkcs11Slot Error：" + e);
                            continue;
                        }
                    }
                    if (ret == null)
                    {
                        // The library is unloaded only when no usable slot was found.
                        library.Dispose();
                    }
                }
            }
            
            return ret;
        }
        #endregion

        #region Util

        /// <summary>
        /// The returned result keeps its default values when no rewrite is needed.
        /// </summary>
        private static PridevioResult ChkAuth(string ukeyId, string pin, PridevioEAuth auth, PridevioECert cert)
        { 
            PridevioResult r = new PridevioResult();
            // A missing certificate, or one with expiry 0, returns code 0x32000000 without
            // touching the authorization.
            if (cert == null || cert.ExpireUnixTime == 0)
            {
                r.Code = "0x32000000";
                r.Message = "没有获取到证书";
                return r;
            }
            // Rewrites only a valid authorization that ends more than one day (86400 s) before the
            // certificate. Example: certificate expiry 1,000,000 and authorization expiry 900,000
            // give a gap of 100,000, so it is rewritten; a gap of 50,000 is left alone.
            if (auth != null && auth.IsAuth && auth.ExpireUnixTime < cert.ExpireUnixTime)
            { 
                if (cert.ExpireUnixTime - auth.ExpireUnixTime > 86400)
                {
                    r = PRIDEVIOAuth.WriteKeyAuth(pin, null, cert.StartUnixTime + "", cert.ExpireUnixTime + "");
                    if (UTCFn.ValidRetCode(r.Code))
                    {
                        // The remote record gets the old and new expiry times only after the write
                        // reports a valid code.
                        PRIDEVIORemote.RecdAuthTimeAtChk(ukeyId, auth.ExpireUnixTime, cert.ExpireUnixTime, cert.CertDN);
                    }
                }
            }
            return r;
        }


        /// <summary>
        /// Unlike the other overload, this one writes to a slot and mutates the authorization
        /// object it is given, which is the cached PridevioEUkey.Auth when called from ChkEkey.
        /// </summary>
        private static PridevioResult ChkAuth(string ukeyId, string pin, Pkcs11Slot _slot, PridevioEAuth auth, PridevioECert cert)
        {
            PridevioResult r = new PridevioResult();
            try
            {
                // A failed lookup is only logged, and _slot keeps the value passed in.
                if (privedor.Service._selectedSlot != null)
                {
                    _slot = privedor.Service._selectedSlot;
                }
                else {
                    PRIDEVIOServices serv = new PRIDEVIOServices();
                    _slot = serv.GetSelectedSlot(pin);
                }
            }
            catch (Exception e)
            {
                logger.Error("获取slot：" + e);
            }
            logger.Error("获取到slot定位问题");
            if (auth != null)
            {
                if (cert != null)
                {
                    // Realigns the authorization when the certificate expires more than a week
                    // (604,800 s) after it, or when the authorization starts later than the
                    // certificate. Example: certificate expiry 2,000,000 and authorization expiry
                    // 1,000,000 trigger it.
                    if ((cert.ExpireUnixTime - auth.ExpireUnixTime > 7 * 24 * 3600) || auth.StartUnixTime > cert.StartUnixTime)
                    {
                        auth.ExpireUnixTime = cert.ExpireUnixTime;
                        auth.StartUnixTime = cert.StartUnixTime;
                        auth.isNeedRewrite = true;
                    }
                }
                // isNeedRewrite may also already be set on the object from before this call, in
                // which case it is written even when the dates were not changed here.
                if (auth.isNeedRewrite)
                {
                    r = PRIDEVIOAuth.WriteKeyAuth(_slot, auth);
                    UTCFn.ValidRetCode(r.Code);
                }
            }
            return r;
        }
        #endregion
    }
}
