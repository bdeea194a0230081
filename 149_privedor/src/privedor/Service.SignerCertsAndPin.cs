/*
 * Finds certificates in the current user's personal (My) store, and reads the serial number of a
 * PKCS#11 key and checks or changes its PIN. The certificate lookups enumerate the store and keep
 * those whose CSP name, from PRIDEVIOServices.getCSPName, passes UTCEnDe.AvailableCSP
 * (GetAllWinCert skips this filter). They return a single match directly and otherwise open
 * X509Certificate2UI's single-selection dialog. The key methods share the instance fields
 * _selectedLibrary, _selectedSlot and _userType with the rest of Service, and release the key in
 * finally blocks through DisposeLibrary, after LogOutFromSlot in the PIN and seal methods. Results
 * go back as JSON-serialized TorbeRio.Return objects, with Code "0" on success or a coded error
 * built by UTCENUM.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using Net.Pkcs11Admin;
using Net.Pkcs11Interop.Common;
using System.Security.Cryptography.Pkcs;
using TorbeRio;
using Pridevio.Entities;
using System.Net.Sockets;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Pridevio.Utils.NLog;
namespace privedor
{
    public partial class Service
    {
        /// <summary>
        /// Sentinel CKR value that is not one of the codes CheckKeyPin compares against.
        /// CheckKeyPin starts rv at this value, so if Login throws before returning, rv still
        /// equals it, and that is what triggers the fallback through GetSelectedSlot.
        /// </summary>
        private const CKR LoginNotPerformed = (CKR)1000;
        /// <summary>
        /// 读取电脑中所有的证书
        /// </summary>
        /// <returns></returns>
        public static X509Certificate2Collection GetAllSignerCert()
        {
            // Result collection. It stays empty, and is returned without an error, when no
            // certificate passes the CSP filter.
            X509Certificate2Collection x5092Collection = new X509Certificate2Collection();
            try
            {

                X509Store x509Store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                x509Store.Open(OpenFlags.ReadOnly);
                X509Certificate2Collection x5092 = x509Store.Certificates;
                logger.Error("所有证书的数量：" + x5092.Count);
                foreach (X509Certificate2 x509 in x5092)
                {
                    string cspName = Pridevio.Utils.PRIDEVIOServices.getCSPName(x509);
                    logger.Error("cname的名称为：" + cspName);
                    // An empty CSP name is only logged. The certificate still goes to
                    // AvailableCSP, which alone decides whether it is kept.
                    if (cspName.Equals(""))
                    {
                        logger.Error("没有获取到cspName");
                    }
                    if (UTCEnDe.AvailableCSP(cspName))
                    {
                        x5092Collection.Add(x509);
                    }
                    else
                    {
                        logger.Error("找不到csp");
                    }
                }

            }
            catch (Exception e)
            {

                logger.Error("获取所有证书出现了异常：" + e.ToString());
                // Rethrows after logging, so callers get the caught exception object itself rather
                // than a wrapper.
                throw e;
            }
            return x5092Collection;
        }
        /// <summary>
        /// 获取当前电脑上的签名证书(获取所有用户证书)
        /// </summary>
        /// <returns></returns>
        public static X509Certificate2 GetLocalSignerCert()
        {
            // Holds xLock for the whole lookup, including the selection dialog. This method and
            // GetAllWinCert take the same lock, so they never run at the same time.
            lock (xLock)
            {
                X509Certificate2Collection x5092 = null;
                X509Certificate2 x509Certificate = null;
                try
                {
                    // When UsingCert reports false, this fails with an exception before touching
                    // the store. GetSignerCert instead returns null in the same case.
                    if (!Pridevio.Utils.UTCFn.UsingCert())
                    {
                        throw new Exception("未获取到证书信息");
                    }

                    X509Store x509Store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                    x509Store.Open(OpenFlags.ReadOnly);
                    X509Certificate2Collection x509c = x509Store.Certificates;
                    X509Certificate2Collection x5092Collection = new X509Certificate2Collection();
                    logger.Error("所有证书的数量：" + x509c.Count);
                    foreach (X509Certificate2 x509 in x509c)
                    {
                        string cspName = Pridevio.Utils.PRIDEVIOServices.getCSPName(x509);
                        logger.Error("cname的名称为：" + cspName);
                        if (cspName.Equals(""))
                        {
                            logger.Error("没有获取到cspName");
                        }
                        if (UTCEnDe.AvailableCSP(cspName))
                        {
                            x5092Collection.Add(x509);
                        }
                    }
                    // Exactly one usable certificate is returned without any UI. A count of zero
                    // also takes the else branch, so the dialog opens on an empty collection, and
                    // the empty selection then raises the exception below.
                    if (x5092Collection.Count == 1)
                    {
                        logger.Error("证书数量为1：" + x5092Collection[0].SubjectName.Name);
                        x509Certificate = x5092Collection[0];
                    }
                    else
                    {
                        //读取可选择的证书集合，本地证书存储上范围为MY的证书
                        x5092 = X509Certificate2UI.SelectFromCollection(x5092Collection, "选择数字证书", "", X509SelectionFlag.SingleSelection);
                        //没有读取到证书
                        if (x5092.Count <= 0)
                        {
                            logger.Error("钥匙证书数量：" + x5092.Count);
                            // An empty selection, for example when the dialog is cancelled, is
                            // turned into an exception, so a successful return always carries a
                            // certificate.
                            throw new Exception("没有选择的证书");
                        }
                        x509Certificate = x5092[0];
                        logger.Error("证书为：" + x509Certificate.ToString());
                    }
                }
                catch (Exception e)
                {
                    logger.Error(e);
                    throw e;
                   
                }
                return x509Certificate;
            }
        }
        /// <summary>
        /// 获取所有的证书(不检查csp)
        /// </summary>
        /// <returns></returns>
        public static X509Certificate2 GetAllWinCert()
        {
            // Works the same as GetLocalSignerCert, but skips the UsingCert check and the CSP
            // filter.
            lock (xLock)
            {
                X509Certificate2Collection x5092 = null;
                X509Certificate2 x509Certificate = null;
                try
                {
                    X509Store x509Store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                    x509Store.Open(OpenFlags.ReadOnly);
                    X509Certificate2Collection x509c = x509Store.Certificates;
                    X509Certificate2Collection x5092Collection = new X509Certificate2Collection();
                    logger.Error("所有证书的数量：" + x509c.Count);
                    foreach (X509Certificate2 x509 in x509c)
                    {
                        string cspName = Pridevio.Utils.PRIDEVIOServices.getCSPName(x509);
                        logger.Error("cname的名称为：" + cspName);
                        if (cspName.Equals(""))
                        {
                            logger.Error("没有获取到cspName");
                        }
                        // Every certificate in the store is added, whatever its CSP. The CSP name
                        // above is read only for logging.
                        x5092Collection.Add(x509);

                    }
                    if (x5092Collection.Count == 1)
                    {
                        logger.Error("证书数量为1：" + x5092Collection[0].SubjectName.Name);
                        x509Certificate = x5092Collection[0];
                    }
                    else
                    {
                        //读取可选择的证书集合，本地证书存储上范围为MY的证书
                        x5092 = X509Certificate2UI.SelectFromCollection(x5092Collection, "选择数字证书", "", X509SelectionFlag.SingleSelection);
                        //没有读取到证书
                        if (x5092.Count <= 0)
                        {
                            logger.Error("钥匙证书数量：" + x5092.Count);
                            throw new Exception("没有选择的证书");
                        }
                        x509Certificate = x5092[0];
                        logger.Error("证书为：" + x509Certificate.ToString());
                    }
                }

                catch (Exception e)
                {
                    logger.Error(e);
                    throw e;
                }
                return x509Certificate;
            }
        }
        /// <summary>
        /// 读取当前选中的签名证书
        /// </summary>
        /// <returns></returns>
        public static X509Certificate2 GetSignerCert()
        {
            // Uses xLockkey rather than xLock, so this method is not serialized against
            // GetLocalSignerCert or GetAllWinCert.
            lock (xLockkey)
            {
                X509Certificate2Collection x5092 = null;
                X509Certificate2 x509Certificate = null;
                try
                {
                    if (!Pridevio.Utils.UTCFn.UsingCert())
                    {
                        // Returns null when UsingCert reports false, so callers must handle a null
                        // certificate as well as exceptions.
                        return x509Certificate;
                    }

                    X509Store x509Store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                    // Opens the store with the highest access allowed, where the other lookups
                    // open it read-only.
                    x509Store.Open(OpenFlags.MaxAllowed);
                    logger.Error("操作改成最高权限");
                    X509Certificate2Collection x509c = x509Store.Certificates;
                    X509Certificate2Collection x5092Collection = new X509Certificate2Collection();
                    logger.Error("所有证书的数量：" + x509c.Count);
                    foreach (X509Certificate2 x509 in x509c)
                    {
                        string cspName = Pridevio.Utils.PRIDEVIOServices.getCSPName(x509);
                        logger.Error("当前的钥匙中的csp为：" + cspName);
                        if (cspName.Equals(""))
                        {
                            logger.Error("没有获取到cspName");
                        }
                        if (UTCEnDe.AvailableCSP(cspName))
                        {
                                x5092Collection.Add(x509);
                        }
                        else
                        {
                            logger.Error("找不到csp");
                        }
                    }
                    if (x5092Collection.Count == 1)
                    {
                        logger.Error("证书数量为1：" + x5092Collection[0].SubjectName.Name);
                        x509Certificate = x5092Collection[0];
                    }
                    else
                    {
                        // Unlike GetLocalSignerCert, zero matching certificates throws here before
                        // any dialog is shown.
                        if (x5092Collection.Count <= 0)
                        {
                            logger.Error("钥匙证书数量(1)：" + x5092Collection.Count);
                            throw new Exception("没有获取到电子钥匙证书");
                        }
                        else
                        {
                            //读取可选择的证书集合，本地证书存储上范围为MY的证书
                            x5092 = X509Certificate2UI.SelectFromCollection(x5092Collection, "选择数字证书", "", X509SelectionFlag.SingleSelection);
                            //没有读取到证书
                            if (x5092.Count <= 0)
                            {
                                logger.Error("钥匙证书数量：" + x5092.Count);
                                throw new Exception("没有获取到电子钥匙证书");
                            }
                            x509Certificate = x5092[0];
                            logger.Error("证书为：" + x509Certificate.ToString());
                        }
                    }
                }

                catch (Exception e)
                {
                    logger.Error(e);
                    // Callers receive a plain Exception that carries only the original message,
                    // not the original exception type.
                    throw new Exception(e.Message);
                }
                return x509Certificate;
            }
        }
        /// <summary>
        /// Returns every CSP-accepted certificate without showing any UI. An empty result is only
        /// logged, and any exception is replaced by a generic one with a fixed message.
        /// </summary>
        public static X509Certificate2Collection GetAvailableCertList()
        {
            X509Certificate2Collection x5092Collection = new X509Certificate2Collection();
            try
            {
                X509Store x509Store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                x509Store.Open(OpenFlags.ReadOnly);
                X509Certificate2Collection x5092 = x509Store.Certificates;
                logger.Error("所有证书的数量：" + x5092.Count);
                foreach (X509Certificate2 x509 in x5092)
                {
                    string cspName = Pridevio.Utils.PRIDEVIOServices.getCSPName(x509);
                    logger.Error("当前的钥匙中的csp为：" + cspName);
                    if (cspName.Equals(""))
                    {
                        logger.Error("没有获取到cspName");
                    }
                    if (UTCEnDe.AvailableCSP(cspName))
                    {
                        x5092Collection.Add(x509);

                    }
                    else
                    {
                        logger.Error("找不到csp");

                    }
                }
                if (x5092Collection.Count <= 0)
                {
                    logger.Error("钥匙证书数量(1)：" + x5092Collection.Count);

                }
            }
            catch (Exception e)
            {

                logger.Error(e);
                throw new Exception("没有获取到证书");
            }
            return x5092Collection;
        }
        /// <summary>
        /// 读取能用来签名的证书
        /// </summary>
        /// <returns></returns>
        public static X509Certificate2 GetAvailableSignerCert() {
            // Narrows GetAvailableCertList to the certificates UTCEnDe.AvailableSig accepts, then
            // picks one: directly if it is the only one, otherwise through the dialog.
            var col=new X509Certificate2Collection();
            X509Certificate2 x509Certificate = null;
            try
            {
                var x5092 = GetAvailableCertList();
                foreach (var item in x5092)
                {
                    if (UTCEnDe.AvailableSig(item))
                    {
                        col.Add(item);
                    }
                }
                if (col.Count <= 0)
                {

                    logger.Error("没有可用的证书");
                    // This exception and the one for an empty selection are caught by the catch
                    // below, which only logs. For these failures the method returns null instead
                    // of throwing.
                    throw new Exception("no availalbe cert in key");
                }
                   
                 if (col.Count == 1)
            {
                logger.Error("证书数量为1：" + col[0].SubjectName.Name);
                x509Certificate = col[0];
                return x509Certificate;
            }
            else
            {
                   //读取可选择的证书集合，本地证书存储上范围为MY的证书
                    x5092 = X509Certificate2UI.SelectFromCollection(col, "选择数字证书", "", X509SelectionFlag.SingleSelection);
                 

                //没有读取到证书
                if (x5092.Count <= 0)
                {
                    logger.Error("钥匙证书数量：" + x5092.Count);
                    throw new Exception("no selected cert from key");
                }
                x509Certificate = x5092[0];
                logger.Error("证书为：" + x509Certificate.ToString());
            }
            }
            catch (Exception e)
            {
                // Also swallows failures from GetAvailableCertList, so a caller sees null for
                // every error path of this method.
                logger.Error(e);
            }
            return x509Certificate;
        }
        /// <summary>
        /// Exceptions from GetEncCert are not caught here and reach the caller. Only a null
        /// certificate produces the E0x03000012 JSON.
        /// </summary>
        public string GetEncCertBase64()
        {
            TorbeRio.Return Return = new TorbeRio.Return();
            var x509 = GetEncCert();
            if (x509 != null)
            {
                string encCert = string.Empty;
                try
                {
                    // X509ContentType.Cert exports only the DER-encoded certificate, without a
                    // private key. If the export fails, the error is logged and Code "0" is still
                    // returned with an empty Result.
                    encCert = Convert.ToBase64String(x509.Export(X509ContentType.Cert));
                }
                catch (Exception e)
                {
                    logger.Error(e.ToString());
                }
                Return.Code = "0";
                Return.Result = encCert;
                return JsonConvert.SerializeObject(Return);
            }
            Return = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000012));
            logger.Error(JsonConvert.SerializeObject(Return));
            return JsonConvert.SerializeObject(Return);
        }
        /// <summary>
        /// Uses the same selection rules as GetSignerCert, without a lock or UsingCert check. It
        /// additionally requires UTCEnDe.AvailableEnc, so only encryption-capable certificates
        /// reach the result.
        /// </summary>
        public static X509Certificate2 GetEncCert()
        {
            X509Certificate2Collection x5092 = null;
            X509Certificate2 x509Certificate = null;
            try
            {
                X509Store x509Store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                x509Store.Open(OpenFlags.ReadOnly);
                X509Certificate2Collection x509c = x509Store.Certificates;
                X509Certificate2Collection x5092Collection = new X509Certificate2Collection();
                logger.Error("所有证书的数量：" + x509c.Count);
                foreach (X509Certificate2 x509 in x509c)
                {
                    string cspName = Pridevio.Utils.PRIDEVIOServices.getCSPName(x509);
                    logger.Error("当前的钥匙中的csp为：" + cspName);
                    if (cspName.Equals(""))
                    {
                        logger.Error("没有获取到cspName");
                    }
                    if (UTCEnDe.AvailableCSP(cspName))
                    {
                        if (UTCEnDe.AvailableEnc(x509))
                            x5092Collection.Add(x509);
                        else
                        {
                            // For a certificate that passed the CSP check but not AvailableEnc,
                            // this tries to log its key-usage flags from the extension at index 3.
                            // Any exception there, such as a cast failure or a missing index, is
                            // swallowed so the scan continues.
                            try
                            {
                                X509EnhancedKeyUsageExtension eku = new X509EnhancedKeyUsageExtension();
                                var flags = ((X509KeyUsageExtension)x509.Extensions[3]).KeyUsages;
                                logger.Error("找不到签名证书"+flags.ToString());
                            }
                            catch
                            {
                            }
                        }
                    }
                    else
                    {
                        logger.Error("找不到csp");
                    }
                }
                if (x5092Collection.Count == 1)
                {
                    logger.Error("证书数量为1：" + x5092Collection[0].SubjectName.Name);
                    x509Certificate = x5092Collection[0];
                }
                else
                {
                    // Zero encryption certificates throws before any dialog. Several go to the
                    // selection dialog, and an empty selection also throws.
                    if (x5092Collection.Count <= 0)
                    {
                        logger.Error("钥匙证书数量(1)：" + x5092Collection.Count);
                        throw new Exception("没有获取到电子钥匙证书");
                    }
                    else
                    {
                        //读取可选择的证书集合，本地证书存储上范围为MY的证书
                        x5092 = X509Certificate2UI.SelectFromCollection(x5092Collection, "选择数字证书", "", X509SelectionFlag.SingleSelection);
                        //没有读取到证书
                        if (x5092.Count <= 0)
                        {
                            logger.Error("钥匙证书数量：" + x5092.Count);
                            throw new Exception("没有获取到电子钥匙证书");
                        }
                        x509Certificate = x5092[0];
                        logger.Error("证书为：" + x509Certificate.ToString());
                    }
                }
            }

            catch (Exception e)
            {
                logger.Error(e);
                throw new Exception(e.Message);
            }
            return x509Certificate;
        }
        /// <summary>
        /// 读取电子钥匙序列号
        /// </summary>
        /// <returns></returns>
        public string GetKeyID()
        {
            // Reads token information through GetKeyInfo and uses only the first entry. An empty
            // or null list gives E0x03000034, and a null first entry gives E0x03000035.
            TorbeRio.Return Return = new TorbeRio.Return();
            Pridevio.Utils.PRIDEVIOServices services = new Pridevio.Utils.PRIDEVIOServices();
            try
            {
                List<object> uKeys = GetKeyInfo();
                if (uKeys == null || uKeys.Count <= 0)
                {
                    Return = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000034));
                    logger.Error(JsonConvert.SerializeObject(Return));
                    return JsonConvert.SerializeObject(Return);
                }
                Pkcs11TokenInfo pkcs11TokenInfo = (Pkcs11TokenInfo)uKeys[0];
                if (pkcs11TokenInfo == null)
                {
                    Return = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000035));
                    logger.Error(JsonConvert.SerializeObject(Return));
                    return JsonConvert.SerializeObject(Return);
                }
                //去除末尾的空字符
                if (pkcs11TokenInfo != null && pkcs11TokenInfo.SerialNumber != null)
                {
                    string serialNumber = "";
                    // Only a serial number that ends in a NUL triggers the cleanup, and Replace
                    // then removes every NUL in it. For example, "1234\0\0" becomes "1234".
                    if (pkcs11TokenInfo.SerialNumber.EndsWith("\0"))
                    {
                        serialNumber = pkcs11TokenInfo.SerialNumber.Replace("\0", "");
                    }
                    else
                    {
                        serialNumber = pkcs11TokenInfo.SerialNumber;
                    }
                    Return.Code = "0";
                    Return.Result = serialNumber;
                    Return.Message = null;
                    return JsonConvert.SerializeObject(Return);
                }
            }
            catch (Exception e)
            {
                return services.HandleException(e,out Return);
            }
            finally
            {
                // Runs on every path, including the early error returns above, so the library is
                // released each time.
                DisposeLibrary();
            }
            // Reached only when SerialNumber is null, and returns the default-constructed Return
            // as JSON.
            return JsonConvert.SerializeObject(Return);
        }
        /// <summary>
        /// 读取电子钥匙序列号（临时解决方式）
        /// </summary>
        /// <returns></returns>
        public string GetKeyIDForEnc()
        {
            // Same lookup as GetKeyID, but on success it returns the bare serial number, including
            // any trailing NULs, instead of JSON. Errors are still returned as JSON.
            TorbeRio.Return Return = new TorbeRio.Return();
            Pridevio.Utils.PRIDEVIOServices services =new Pridevio.Utils.PRIDEVIOServices();
            try
            {
                List<object> uKeys = GetKeyInfo();
                if (uKeys == null || uKeys.Count <= 0)
                {
                    Return = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000034));
                    logger.Error(JsonConvert.SerializeObject(Return));
                    return JsonConvert.SerializeObject(Return);
                }
                Pkcs11TokenInfo pkcs11TokenInfo = (Pkcs11TokenInfo)uKeys[0];
                if (pkcs11TokenInfo == null)
                {
                    Return = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000035));
                    logger.Error(JsonConvert.SerializeObject(Return));
                    return JsonConvert.SerializeObject(Return);
                }
                if (pkcs11TokenInfo != null && pkcs11TokenInfo.SerialNumber != null)
                {
                    string serialNumber = pkcs11TokenInfo.SerialNumber;
                    Return.Code = "0";
                    Return.Result = serialNumber;
                    Return.Message = null;
                    return serialNumber;
                }
            }
            catch (Exception e)
            {
                return services.HandleException(e, out Return);
            }
            finally
            {
                DisposeLibrary();
            }
            return JsonConvert.SerializeObject(Return);
        }
        /// <summary>
        /// 修改电子钥匙登录PIN码
        /// </summary>
        /// <returns></returns>
        public string ChangePin(string oldpin, string newpin)
        {
            // rv starts at CKR_OK, so if Login below throws, the logged exception leaves rv as
            // CKR_OK and ChangePin is still attempted.
            CKR rv = CKR.CKR_OK;
            TorbeRio.Return retRes = new TorbeRio.Return();
            Pridevio.Utils.PRIDEVIOServices services = new Pridevio.Utils.PRIDEVIOServices();
            try
            {
                // Both PINs must be non-empty. Otherwise control skips to the E0x03000001 result
                // after this block.
                if (StringOperator.isNoEmpty(oldpin, newpin))
                {
                    // The key-type list is loaded first, because LoadDllLibrary chooses the
                    // PKCS#11 library from it and the PIN-incorrect error message includes it.
                    List<string> list = services.getKeyTypeAndLoadDll();
                    _selectedLibrary = services.LoadDllLibrary(list);
                    if (_selectedLibrary == null)
                    {
                        retRes = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000009));
                        logger.Error(JsonConvert.SerializeObject(retRes));
                        return JsonConvert.SerializeObject(retRes);
                    }
                    if (_selectedLibrary.Slots.Count <= 0)
                    {
                        retRes = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000006));
                        logger.Error(JsonConvert.SerializeObject(retRes));
                        return JsonConvert.SerializeObject(retRes);
                    }

                    else
                    {
                        try
                        {
                            // Cleared first so that a slot left over from an earlier call is never
                            // used. The loop takes the first slot whose ReadTokenInfo returns a
                            // non-null value, and slots whose read throws are skipped.
                            _selectedSlot = null;
                            var allSlot = _selectedLibrary.Slots;
                            for (int i = 0; i < allSlot.Count; i++)
                            {
                                Pkcs11TokenInfo slotToken = null;
                                try
                                {
                                    slotToken = allSlot[i].ReadTokenInfo();
                                }
                                catch (Exception ex)
                                {
                                    logger.Error("获取p11key设备信息出错：" + ex.ToString());
                                }
                                if (slotToken == null)
                                {
                                    logger.Info("无可用的slot");
                                    continue;
                                }
                                else
                                {
                                    _selectedSlot = allSlot[i];
                                    logger.Info("找到可用的slot");
                                    break;
                                }

                            }
                        }
                        catch (Exception ex)
                        {

                            return services.HandleException(ex, out retRes);
                        }

                    }
                    if (_selectedSlot == null)
                    {
                        retRes = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000033));
                        logger.Error(JsonConvert.SerializeObject(retRes));
                        return JsonConvert.SerializeObject(retRes);
                    }
                    try
                    {
                        // Exceptions are only logged. The outcome is decided by rv, as described
                        // for its initial value.
                        rv = _selectedSlot.Login(_userType, oldpin);
                    }
                    catch (Exception e)
                    {
                        logger.Error(e.ToString());
                    }
                    // Only CKR_PIN_INCORRECT stops the change here. Any other Login result goes on
                    // to ChangePin, which reports its own error code.
                    if (rv == CKR.CKR_PIN_INCORRECT)
                    {
                        retRes = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000008), list);
                        logger.Error(JsonConvert.SerializeObject(retRes));
                        return JsonConvert.SerializeObject(retRes);
                    }
                    else
                    {
                        rv = _selectedSlot.ChangePin(oldpin, newpin);
                        // On success the new PIN and this slot are cached in PridevioEUkey, so later
                        // calls that read the cached PIN use the new one.
                        if (rv == CKR.CKR_OK)
                        {
                            PridevioEUkey.KeyPin = newpin;
                            PridevioEUkey.p11slot = _selectedSlot;
                            retRes.Code = "0";
                            retRes.Message = null;
                            retRes.Result = "change pin success";
                        }
                        else
                        {
                            // Every non-OK result from ChangePin maps to E0x03000005. The raw CKR
                            // value is kept only in the log.
                            retRes = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000005));
                            logger.Error(services.index(rv) + "||" + rv.ToString());
                        }
                        return JsonConvert.SerializeObject(retRes);
                    }
                }
                retRes = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                return JsonConvert.SerializeObject(retRes);
            }
            catch (Exception e)
            {
                return services.HandleException(e, out retRes);
            }
            finally
            {
                // Logs out and disposes the library on every path, including the early error
                // returns.
                LogOutFromSlot();
                DisposeLibrary();
            }
        }
        public string ChangePin(string oldpin, string newpin, string proID)
        {
            CKR rv = CKR.CKR_OK;
            TorbeRio.Return retRes = new TorbeRio.Return();
            Pridevio.Utils.PRIDEVIOServices services = new Pridevio.Utils.PRIDEVIOServices();
            // This check runs before the try, so an empty PIN returns without reaching the finally
            // block's logout and dispose.
            if ((oldpin == null || oldpin.Equals("") || (newpin == null || newpin.Equals(""))))
            {
                retRes = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                return JsonConvert.SerializeObject(retRes);
            }
            try
            {
                // The old PIN is verified together with proID by GetLisenceAndProWithLogout. The
                // ChangePin call below uses _selectedSlot, so that call must leave the slot set.
                string retRess = GetLisenceAndProWithLogout(oldpin, proID);
                
                JObject jsonObj = (JObject)JsonConvert.DeserializeObject(retRess);
                // Any result whose Result field is not "true" is passed back to the caller
                // unchanged. A missing Result field throws and is handled by the catch.
                if (!jsonObj["Result"].ToString().Equals("true"))
                {
                    return retRess;
                }
                // Unlike the two-argument overload, a successful change here does not update
                // PridevioEUkey.KeyPin or p11slot.
                rv = _selectedSlot.ChangePin(oldpin, newpin);
                if (rv == CKR.CKR_OK)
                {
                    retRes.Code = "0";
                    retRes.Message = null;
                    retRes.Result = "change pin success";
                }
                else
                {
                    retRes = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000005));
                    logger.Error(services.index(rv) + "||" + rv.ToString());
                }
                return JsonConvert.SerializeObject(retRes);
            }
            catch (Exception e)
            {
                return services.HandleException(e, out retRes);
            }
            finally
            {
                LogOutFromSlot();
                DisposeLibrary();
            }
        }
        /// <summary>
        /// 校验电子钥匙登录PIN码
        /// </summary>
        /// <returns></returns>
        public string CheckKeyPin(string pin)
        {
            // Starts at the sentinel so the catch below can tell whether Login ever returned a
            // code.
            CKR rv = LoginNotPerformed;
            TorbeRio.Return retRes = new TorbeRio.Return();
            Pridevio.Utils.PRIDEVIOServices services = new Pridevio.Utils.PRIDEVIOServices();
            try
            {
                if (StringOperator.isNoEmpty(pin))
                {
                    List<string> list = services.getKeyTypeAndLoadDll();
                    // GetSlotWithoutLogin picks the slot from the key-type list. The login attempt
                    // follows immediately.
                    _selectedSlot = GetSlotWithoutLogin(list);
                    try
                    {
                        rv = _selectedSlot.Login(_userType, pin);
                    }
                    catch (Exception e)
                    {
                        retRes = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000027));
                        logger.Error(services.index(rv) + ",登录失败" + e.ToString());
                        // The fallback runs only when Login threw before returning. If
                        // GetSelectedSlot(pin) returns without throwing, its slot replaces
                        // _selectedSlot and the PIN is treated as correct.
                        if (rv == LoginNotPerformed)
                        {
                            try
                            {
                                Pridevio.Utils.PRIDEVIOServices ser = new Pridevio.Utils.PRIDEVIOServices();
                                _selectedSlot = ser.GetSelectedSlot(pin);
                                rv = CKR.CKR_OK;
                                logger.Error(rv + ",登录失败后在来一次：" + e.ToString());
                            }
                            catch (Exception e2)
                            {
                                logger.Error(rv + ",登录失败1" + e2.ToString());
                            }
                        }
                    }
                    // An existing session is logged out and the PIN is tried again, so the result
                    // reflects this PIN rather than an earlier login.
                    if (rv == CKR.CKR_USER_ALREADY_LOGGED_IN)
                    {
                        try
                        {
                            _selectedSlot.Logout();
                            rv = _selectedSlot.Login(_userType, pin);
                        }
                        catch (Exception e3)
                        {
                            logger.Error(services.index(rv) + ",登录失败2" + e3.ToString());

                        }
                    }
                    // The cached PridevioEUkey.KeyPin is updated only on CKR_OK, so it never holds a
                    // pin the key rejected.
                    if (rv == CKR.CKR_OK)
                    {
                        retRes.Code = "0";
                        retRes.Message = null;
                        retRes.Result = "Correct pin";
                        PridevioEUkey.KeyPin = pin;
                        return JsonConvert.SerializeObject(retRes);
                    }
                    else if (rv == Net.Pkcs11Interop.Common.CKR.CKR_PIN_INCORRECT)
                    {
                        retRes = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000008), list);
                        logger.Error(JsonConvert.SerializeObject(retRes));
                    }
                    else if (rv == Net.Pkcs11Interop.Common.CKR.CKR_PIN_LOCKED)
                    {
                        retRes = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000022));
                        logger.Error(JsonConvert.SerializeObject(retRes));
                    }
                    else if (rv == Net.Pkcs11Interop.Common.CKR.CKR_PIN_LEN_RANGE)
                    {
                        retRes = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000054));
                        logger.Error(JsonConvert.SerializeObject(retRes));
                        // A PIN-length error is thrown rather than returned. The outer catch then
                        // turns it into HandleException's result, unlike the other failure codes,
                        // which return their coded JSON directly.
                        throw new Exception(retRes.Code + "UTCError" + retRes.Message);
                    }
                    else
                    {
                        // Any other CKR value, including one left by a failed fallback, maps to
                        // E0x03000031.
                        retRes = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000031));
                        logger.Error(services.index(rv) + ",电子钥匙登录失败");
                    }
                    return JsonConvert.SerializeObject(retRes);
                }
                else
                {
                    // A null or empty PIN is rejected before any library is loaded.
                    retRes = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                    return JsonConvert.SerializeObject(retRes);
                }
            }
            catch (Exception e)
            {
                return services.HandleException(e, out retRes);
            }
            finally
            {
                LogOutFromSlot();
                DisposeLibrary();
            }
        }
        /// <summary>
        /// Delegates the check to GetLisenceAndProWithLogout with proID. Unlike the one-argument
        /// overload, success here does not update PridevioEUkey.KeyPin.
        /// </summary>
        public string CheckKeyPin(string pin, string proID)
        {
            TorbeRio.Return retRes = new TorbeRio.Return();
            Pridevio.Utils.PRIDEVIOServices services = new Pridevio.Utils.PRIDEVIOServices();
            // This check runs before the try, so an empty PIN returns without the logout and
            // dispose in finally.
            if ((pin == null || pin.Equals("")))
            {
                retRes = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                return JsonConvert.SerializeObject(retRes);
            }
            try
            {
                string retRess = GetLisenceAndProWithLogout(pin, proID);
                JObject jsonObj = (JObject)JsonConvert.DeserializeObject(retRess);
                // Only a Result of exactly "true" counts as a correct PIN. Any other reply is
                // returned as it is.
                if (!jsonObj["Result"].ToString().Equals("true")) {
                    return retRess;
                }
                    retRes.Code = "0";
                retRes.Message = null;
                retRes.Result = "Correct pin";
                return JsonConvert.SerializeObject(retRes);
            }
            catch (Exception e)
            {
                return services.HandleException(e, out retRes);
            }
            finally
            {
                LogOutFromSlot();
                DisposeLibrary();
            }
        }
        /// <summary>
        /// Wraps GetSealByIdWithOutLogout and returns its result unchanged.
        /// </summary>
        public string GetSealById(string pin, string picID)
        {
            TorbeRio.Return retRes = new TorbeRio.Return();
            Pridevio.Utils.PRIDEVIOServices services = new Pridevio.Utils.PRIDEVIOServices();
            try
            {
                string result = GetSealByIdWithOutLogout(pin, picID);
                return result;
            }
            catch (Exception e)
            {
                return services.HandleException(e,out retRes);
            }
            finally
            {
                // Clears PRIDEVIOEntity, logs out of the slot and disposes the library after the
                // seal lookup, on success and on failure alike.
                PRIDEVIOEntity.CleanEntity();
                LogOutFromSlot();
                DisposeLibrary();
            }
        }
    }
}
