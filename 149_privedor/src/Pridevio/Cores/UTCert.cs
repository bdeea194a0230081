/*
 * Finds, filters, selects, imports and deletes digital certificates, and builds certificate
 * requests. It reads certificates either from the current user's personal Windows store or from a
 * PKCS#11 slot, and both listing paths return an empty collection when UTCFn.UsingCert() is false.
 * The deletion methods read a slot's certificates and private keys, delete one certificate matched
 * by subject name or serial number, and then delete the private keys whose CKA_ID equals that
 * certificate's. GetPKCS10 and SetCert call PRIDEVIOWinApiAndComR functions in a fixed order,
 * passing privedor.Service.getType and privedor.Service.InstanceOB on every call, and turn most
 * failures into formatted error codes.
 */
namespace Pridevio.Cores
{
    using Net.Pkcs11Admin;
    using Net.Pkcs11Interop.Common;
    using Net.Pkcs11Interop.HighLevelAPI;
    using TorbeRio;
    using Newtonsoft.Json;
    using NLog;
    using System;
    using System.Collections.Generic;
    using System.Security.Cryptography.X509Certificates;
    using System.Text;
    using Pridevio.Entities;
    using Pridevio.Utils;
    using Pridevio.Utils.NLog;

    /// <summary>
    /// 证书业务
    /// </summary>
    public class UTCert
    {
        /// <summary>
        /// Shared by every method of the class; all messages here, including counts and progress
        /// notes, are written at Error level.
        /// </summary>
        private static NLogger logger = NLogger.GetInstance();
        /// <summary>
        /// 检查指定名称和编号的数字证书是否已安装
        /// </summary>
        ///
        /// <returns>是否已安装</returns>
        public static bool CheckCertIsExist(String Cname, String SNo)
        {
            // Searches only the list from GetAvailableCertList(), so the result is false whenever
            // that list is empty, including when UTCFn.UsingCert() is false.
            X509Certificate2Enumerator enum2 = GetAvailableCertList().GetEnumerator();
            while (enum2.MoveNext())
            {
                String dn = enum2.Current.SubjectName.Name;
                // Both values are matched as substrings of the whole subject DN string, anywhere
                // in it; e.g. a DN "CN=Test01, SERIALNUMBER=123" matches Cname "Test01" with SNo
                // "12".
                if (dn.Contains(Cname) && dn.Contains(SNo))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 从数字证书集合中筛选可签名的证书
        /// </summary>
        ///
        /// <param name="certs">X509集合</param>
        ///
        /// <returns>可签名的证书的集合</returns>
        public static X509Certificate2Collection GetSignCert(X509Certificate2Collection certs)
        {
            // The input collection is left as it is; qualifying certificates go into a new
            // collection in input order.
            X509Certificate2Collection available = new X509Certificate2Collection();
            X509Certificate2Enumerator certEnum = certs.GetEnumerator();
            while (certEnum.MoveNext())
            {
                X509Certificate2 c = certEnum.Current;
                X509ExtensionEnumerator extEnum = c.Extensions.GetEnumerator();
                while (extEnum.MoveNext())
                {
                    X509Extension ext = extEnum.Current;
                    // Only the key usage extension decides, so a certificate without one is never
                    // added.
                    if (ext is X509KeyUsageExtension)
                    {
                        X509KeyUsageExtension e = ((X509KeyUsageExtension)ext);
                        X509KeyUsageFlags f = e.KeyUsages;
                        // ToString on a flags value names every set flag, separated by commas, so
                        // the test passes whenever the DigitalSignature bit is among them; e.g.
                        // DigitalSignature|NonRepudiation gives a string naming both, which
                        // contains "DigitalSignature".
                        if (f.ToString().Contains(X509KeyUsageFlags.DigitalSignature.ToString()))
                        {
                            available.Add(c);
                            // Leaving the extension loop after a match adds each certificate at
                            // most once.
                            break;
                        }
                    }
                }
            }
            return available;
        }

        /// <summary>
        /// 获取当前可用的数字证书集合
        /// </summary>
        ///
        /// <returns>X509集合</returns>
        public static X509Certificate2Collection GetAvailableCertList()
        {
            // When the gate below fails, callers get this empty collection, not null.
            X509Certificate2Collection col = new X509Certificate2Collection();
            //判断是用的软证书还是硬证书
            if (!UTCFn.UsingCert())
            {
                return col;
            }
            try
            {
                // Only the current user's personal ("My") store is read, in read-only mode;
                // machine-wide stores are not searched.
                X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                store.Open(OpenFlags.ReadOnly);
                col = store.Certificates;
                store.Close();
            }
            catch (Exception e)
            {
                // A failure is logged and the collection is returned as it stands instead of
                // passing the exception on.
                logger.Error("GetAvailableCertList Fail " + e.Message);
            }
            return col;
        }

        /// <summary>
        /// 使用(p11)获取当前可用的数字证书集合
        /// </summary>
        ///
        /// <returns>X509集合</returns>
        public static X509Certificate2Collection GetAvailableCertList(Pkcs11Slot solt)
        {
            // Same gate as the store overload: an empty collection when UTCFn.UsingCert() is false
            // or when the slot is null.
            X509Certificate2Collection cols = new X509Certificate2Collection();
            //判断是用的软证书还是硬证书
            if (!UTCFn.UsingCert())
            {
                return cols;
            }
            try
            {
                if (solt != null)
                {
                    List<Pkcs11CertificateInfo> certInfo = null;
                    // For a NORLERIA library the cached certificate list is used first, and the slot
                    // is read only when that cache is null or empty.
                    if (PridevioEUkey.Ware.LibraryName.ToLower().Contains("norleria"))//cfca的读取
                    {
                        // PridevioEUkey.x509cers is a static list held outside this class; the
                        // slot is read again only when it is null or empty.
                        certInfo = PridevioEUkey.x509cers;
                        if (certInfo == null || certInfo.Count <= 0)
                        {
                            certInfo = solt.ReadCertificates();
                        }
                    }
                    else
                    {
                        certInfo = solt.ReadCertificates();
                    }
                    // Each CKA_VALUE is parsed into an X509Certificate2; if any entry fails to
                    // parse, the catch ends the loop and the certificates added so far are
                    // returned.
                    foreach (Pkcs11CertificateInfo certobj in certInfo)
                    {
                        X509Certificate2 cert = new X509Certificate2(certobj.CkaValue);
                        if (cert != null)
                        {
                            cols.Add(cert);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error("GetAvailableCertList by P11 Error " + e.ToString());
            }
            return cols;
        }

        /// <summary>
        /// X509Cert(X509证书) => UTC X509Cert
        /// </summary>
        ///
        /// <param name="xc2">X509证书</param>
        ///
        /// <returns></returns>
        public static PridevioEX509Cert ToUtcX509Cert(X509Certificate2 xc2)
        {
            // Null in gives null out; otherwise the serial number, the issuer and subject DNs and
            // both validity times are copied, the times formatted by UTConvert.FormatTime with "/"
            // as its second argument.
            if (xc2 == null)
            {
                return null;
            }
            else
            {
                return new PridevioEX509Cert
                {
                    SerialNumber = xc2.SerialNumber,
                    IssuerName = xc2.IssuerName.Name,
                    SubjectName = xc2.SubjectName.Name,
                    NotBefore = UTConvert.FormatTime(xc2.NotBefore, "/"),
                    NotAfter = UTConvert.FormatTime(xc2.NotAfter, "/")
                };
            }
        }

        /// <summary>
        /// 显示证书选择框,并获取证书
        /// </summary>
        ///
        /// <param name="certs">X509集合</param>
        ///
        /// <returns></returns>
        public static X509Certificate2 SelectSingleCert(X509Certificate2Collection certs)
        {
            X509Certificate2 cert = null;
            try
            {
                // Null or empty input returns null without showing any dialog.
                if (certs == null || certs.Count == 0)
                {
                    return cert;
                }
                // A single certificate is returned directly, so the user sees no dialog.
                if (certs.Count == 1)
                {
                    cert = certs[0];
                }
                else
                {
                    // The Windows picker allows one selection; if the user cancels it returns an
                    // empty collection, cols[0] throws, the empty catch swallows it and null is
                    // returned.
                    X509Certificate2Collection cols = X509Certificate2UI.SelectFromCollection(certs, "选择数字证书", "", X509SelectionFlag.SingleSelection);
                    cert = cols[0];
                }
            }
            catch
            {
            }
            return cert;
        }

        /// <summary>
        /// 获取当前可用的数字证书
        /// </summary>
        ///
        /// <returns>X509集合</returns>
        public static PridevioECert GetAvailableLatestCert()
        {
            // Returned as constructed when no certificate qualifies or when reading the store
            // fails.
            PridevioECert info = new PridevioECert();
            try
            {
                X509Certificate2Collection certs = GetAvailableCertList();
                if (certs.Count > 0)
                {
                    X509Certificate2Enumerator certEnum = certs.GetEnumerator();
                    while (certEnum.MoveNext())
                    {
                        X509Certificate2 cert = certEnum.Current;
                        int start = UTConvert.ToUnixTime(cert.NotBefore);
                        int end = UTConvert.ToUnixTime(cert.NotAfter);
                        int Now = UTConvert.ToUnixTime(DateTime.Now);
                        // Keeps the not-yet-expired certificate with the latest NotAfter, and a
                        // tie keeps the earlier one because of the strict comparison; e.g. end
                        // times 100, 300 and 200 with now at 150: 100 is skipped as expired, 300
                        // is taken and 200 is not greater, so the result ends at 300.
                        if (end >= Now && end > info.ExpireUnixTime)
                        {
                            info.ExpireUnixTime = end;
                            info.StartUnixTime = start;
                            info.CertDN = cert.SubjectName.Name;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error("GetAvailableLatestCert Fail " + e.Message);
            }
            return info;
        }

        /// <summary>
        /// 删除旧证书
        /// </summary>
        internal bool DelOldCert(Pkcs11Slot _selectedSlot)
        {
            // Holds the serial number string chosen below, which is passed on to DelCertBySN.
            var strDN = string.Empty;
            List<Pkcs11CertificateInfo> x509cers = null;
            string serialNo = string.Empty;
            // A null slot falls back to privedor.Service._selectedSlot.
            if (_selectedSlot == null)
            {
                _selectedSlot = privedor.Service._selectedSlot;
            }
            try
            {
                //读取所有的数字证书
                x509cers = _selectedSlot.ReadCertificates();
                // With no certificates this block is skipped, strDN stays empty, and the method
                // logs that and returns false below.
                if (x509cers.Count>0)
                {
                    logger.Error("所有证书的数量：" + x509cers.Count);
                    //获取当前待处理的证书的截止日期
                    if (x509cers != null && x509cers.Count > 0)
                    {
                        // Keyed by NotAfter; Dictionary.Add throws when two certificates share the
                        // same NotAfter, and the catch turns that into a false result.
                        Dictionary<DateTime, string> keyValuePairs = new Dictionary<DateTime, string>();
                        foreach (Pkcs11CertificateInfo certObj in x509cers)
                        {
                            // Objects without a label are ignored and never chosen for deletion.
                            if (certObj != null && certObj.CkaLabel != null)
                            {
                                X509Certificate2 cert = new X509Certificate2(certObj.CkaValue);
                                // GetSerialNumberString gives the same hex string as the
                                // SerialNumber property, which DelCertBySN compares against.
                                var DN的SerialNumber = cert.GetSerialNumberString();//获取证书序列号
                                var certExpiration = cert.NotAfter;//获取证书到期时间
                                keyValuePairs.Add(certExpiration, DN的SerialNumber);
                            }
                        }
                        List<KeyValuePair<DateTime, string>> list = null;
                        // With a single labelled certificate nothing is deleted and true is
                        // returned.
                        if (keyValuePairs.Count==1)
                        {
                            return true;
                        }
                        else
                        {
                            //获取按日期排序的数据
                            list = UTCFn.SortDics(keyValuePairs);
                            logger.Error("搜索出来的所有的证书DN以及有效截止日期：" + list);
                            if (list != null)
                            {
                                //取排序后的最后一个
                                KeyValuePair<DateTime, string> oldkeyValuePair = list[list.Count - 1];
                                //拿到数据里面的序列号
                                strDN = oldkeyValuePair.Value;
                                logger.Error("要删除的dn名称被搜索出来了:" + strDN);
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                    else
                    {
                        logger.Error("没有证书");
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error("删除证书报错：" + e.ToString());
                return false;
            }
            //删除证书
            if (!string.IsNullOrEmpty(strDN))
            {
                // The deletion itself, including removal of private keys with the same CKA_ID, is
                // done by DelCertBySN, whose result becomes this method's result.
                return DelCertBySN(_selectedSlot, strDN);
            }
            else
            {
                logger.Error("DN获取出来为空" );
                return false;
            }
        }

        /// <summary>
        /// 根据证书DN名称删除证书
        /// </summary>
        /// <param name="dn"></param>
        /// <returns></returns>
        internal bool DelCertByDN(Pkcs11Slot _selectedSlot, string dn)
        {
            CKR ret;
            PridevioResult utcRet = new PridevioResult();
            try
            {
                // Certificates and keys are both read before any deletion, so the key list
                // reflects the slot before the certificate is removed.
                List<Pkcs11CertificateInfo> x509cers = _selectedSlot.ReadCertificates();
                //获取私钥
                var privateKeys = _selectedSlot.ReadKeys();
                logger.Error("所有证书的数量：" + x509cers.Count);
                // Deleting the only certificate on a NORLERIA key fails, so a single certificate is
                // left in place and reported as success.
                if (x509cers != null && x509cers.Count == 1)//只有一个证书删除的话如果是cfca就会报错
                {
                    logger.Error("就一个证书不用删除了");
                    return true;
                }
                else if (x509cers != null && x509cers.Count > 1)
                {
                    // Only the first certificate whose subject name equals dn exactly
                    // (case-sensitive) is handled; if none matches, the loop ends and false is
                    // returned.
                    foreach (Pkcs11CertificateInfo certObj in x509cers)
                    {
                        if (certObj != null && certObj.CkaLabel != null)
                        {
                            X509Certificate2 cert = new X509Certificate2(certObj.CkaValue);
                            var DNName = cert.SubjectName.Name;
                            if (dn.Equals(DNName))
                            {
                                // The certificate is deleted first, and private keys are looked at
                                // only when that succeeds.
                                ret = _selectedSlot.DeleteObject(certObj);
                                if (ret == CKR.CKR_OK)
                                {
                                    // CKA_ID bytes are decoded with Encoding.Default and compared
                                    // as strings; every private key with the same ID is deleted.
                                    var certID = Encoding.Default.GetString(certObj.CkaId);
                                    foreach (var privateKey in privateKeys)
                                    {
                                        var tmpKeyid = Encoding.Default.GetString( privateKey.CkaId);
                                        if (certID.Equals(tmpKeyid))
                                        {
                                            ret = _selectedSlot.DeleteObject(privateKey);
                                        }
                                    }
                                }
                                // ret holds the result of the last DeleteObject call made: the
                                // certificate delete when no key matched, otherwise the delete of
                                // the last matching key.
                                if (ret == CKR.CKR_OK)
                                {
                                    return true;
                                }
                                // A failed delete becomes E0x03000019 and is thrown; the outer
                                // catch logs it, so callers only see false.
                                utcRet = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000019, "");
                                logger.Error(JsonConvert.SerializeObject(utcRet) + '|' + ret.ToString());
                                throw new Exception(utcRet.Code + "UTCError" + (String)utcRet.Message);
                            }
                        }
                    }
                }
                else
                {
                    logger.Error("证书数量为0");
                    // An empty slot throws E0x03000037, which is caught the same way and ends in
                    // false.
                    utcRet = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000037, "");
                    throw new Exception(utcRet.Code + "UTCError" + (String)utcRet.Message);
                }
            }
            catch (Exception e)
            {
                logger.Error("删除证书报错：" + e.ToString());
            }
            return false;
        }
        /// <summary>
        /// Reports whether the slot holds at least one certificate: Code "0" with Result true or
        /// false, or an E0x03000000 error carrying the exception message when reading the slot
        /// throws.
        /// </summary>
        internal PridevioResult HashECert(Pkcs11Slot _selectedSlot)
        {
            PridevioResult jsonObj = new PridevioResult();
            try
            {
                List<Pkcs11CertificateInfo> x509cers = _selectedSlot.ReadCertificates();
                logger.Error("所有证书的数量：" + x509cers.Count);
                if (x509cers != null && x509cers.Count >= 1)
                {
                    jsonObj.Code = "0";
                    jsonObj.Result = true;
                    return jsonObj;
                }
                else
                {
                    jsonObj.Code = "0";
                    jsonObj.Result = false;
                    return jsonObj;
                }
            }
            catch (Exception e)
            {
                logger.Error(e.ToString());
                return UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000000, e.Message);
            }
        }
        /// <summary>
        /// 根据证书SN删除和DN删除一样的逻辑
        /// </summary>
        /// <param name="_selectedSlot"></param>
        /// <param name="serialNo"></param>
        /// <returns></returns>
        internal bool DelCertBySN(Pkcs11Slot _selectedSlot, string serialNo)
        {
            CKR ret;
            PridevioResult utcRet = new PridevioResult();
            try
            {
                // Follows the same flow as DelCertByDN, but matches on the certificate's serial
                // number and, unlike that method, goes on to delete even when the slot holds only
                // one certificate.
                List<Pkcs11CertificateInfo> x509cers = _selectedSlot.ReadCertificates();
                //获取私钥
                var privateKeys = _selectedSlot.ReadKeys();
                logger.Error("所有证书的数量：" + x509cers.Count);
                if (x509cers != null && x509cers.Count >= 1)
                {
                    foreach (Pkcs11CertificateInfo certObj in x509cers)
                    {
                        if (certObj != null && certObj.CkaLabel != null)
                        {
                            X509Certificate2 cert = new X509Certificate2(certObj.CkaValue);
                            var DNName = cert.SerialNumber;
                            // String equality is case-sensitive, so serialNo must use the same hex
                            // letters and case as SerialNumber.
                            if (serialNo == DNName)
                            {
                                ret = _selectedSlot.DeleteObject(certObj);
                                if (ret == CKR.CKR_OK)
                                {
                                    var certID = Encoding.Default.GetString(certObj.CkaId);
                                    foreach (var privateKey in privateKeys)
                                    {
                                        var tmpKeyid = Encoding.Default.GetString(privateKey.CkaId);
                                        if (certID.Equals(tmpKeyid))
                                        {
                                            ret = _selectedSlot.DeleteObject(privateKey);
                                        }
                                    }
                                }
                                if (ret == CKR.CKR_OK)
                                {
                                    return true;
                                }
                                // Same error path as DelCertByDN: the thrown E0x03000019 is caught
                                // below and the method returns false.
                                utcRet = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000019, "");
                                logger.Error(JsonConvert.SerializeObject(utcRet) + '|' + ret.ToString());
                                throw new Exception(utcRet.Code + "UTCError" + (String)utcRet.Message);
                            }
                        }
                    }
                }
                else//证书为空就不用删除
                {
                    // An empty slot counts as success because there is nothing to delete.
                    return true;
                }
            }
            catch (Exception e)
            {
                logger.Error("删除证书报错：" + e.ToString());
            }
            return false;
        }
        /// <summary>
        /// 导入证书
        /// </summary>
        /// <param name="certInfo"></param>
        /// <returns></returns>
        public TorbeRio.Return SetCert(string certInfo, string cspName, string keyAlgorithm, int keyLength,string containerName, int certType, string keyPin = "")
        {
            // The steps run in order (key algorithm, CSP info, optional key login, import); a
            // failing step returns its own formatted code and skips every later step.
            Return re = new Return();
            var flag = false;
            var flag2 = false;
            try
            {
                try
                {
                    flag = PRIDEVIOWinApiAndComR.NORLERIA_SetKeyAlgorithm(keyAlgorithm, privedor.Service.getType, privedor.Service.InstanceOB);
                }
                catch (Exception e)
                {
                    logger.Error(e.ToString());
                    // Matches the Chinese-language text of a null-reference exception, which maps
                    // to E0x03000049; any other exception gives E0x03000041 after the library's
                    // last error description is logged.
                    if (e.Message.Contains("未将对象引用设置到"))
                    {
                        re = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000049, "");
                        return re;
                    }
                    logger.Error(e.ToString() + PRIDEVIOWinApiAndComR.GetLastErrorDesc(privedor.Service.getType, privedor.Service.InstanceOB));
                    re = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000041, "");
                    return re;
                }
                // A false result from setting the algorithm returns E0x03000042, the same code a
                // CSP failure returns.
                if (flag)//如果成功
                {
                    try
                    {
                        // Key length and CSP name are applied only after the algorithm call
                        // succeeded.
                        flag2 = PRIDEVIOWinApiAndComR.NORLERIA_SetCSPInfo(keyLength, cspName, privedor.Service.getType, privedor.Service.InstanceOB);
                    }
                    catch (Exception e)
                    {
                        logger.Error(e.ToString() + PRIDEVIOWinApiAndComR.GetLastErrorDesc(privedor.Service.getType, privedor.Service.InstanceOB));
                        re = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000042, "");
                        return re;
                    }
                }
                else
                {
                    logger.Error("设置CSP失败，返回了flse");
                    re = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000042, "");
                    return re;
                }
                // The import runs only for certType 1; any other type, or a false CSP result,
                // returns E0x03000059.
                if (flag2 && certType == 1)//如果设置cps成功
                {
                    //登录密钥
                    try
                    {
                        // With no pin given, the stored PridevioEUkey.KeyPin is used; with
                        // neither, no login is tried, and any login exception is swallowed so the
                        // import is still attempted.
                        if (string.IsNullOrEmpty(keyPin))
                        {
                            keyPin = PridevioEUkey.KeyPin;
                        }
                        if (!string.IsNullOrEmpty(keyPin))
                        {
                            var logKey = PRIDEVIOKey.LoginKey(keyPin);
                            Globals.logger.Error("使用记住的密码:" + logKey.Message);
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        // A true result returns a fresh Return with Code "0" and Result "Success".
                        if (PRIDEVIOWinApiAndComR.NORLERIA_ImportSignCert(certType, certInfo, containerName, privedor.Service.getType, privedor.Service.InstanceOB))//如果成功
                        {
                            Return re1 = new Return();
                            re1.Code = "0";
                            re1.Result = "Success";
                            return re1;
                        }
                        // On a false result the library's last error description is logged and
                        // E0x03000043 is returned.
                        string cmr = PRIDEVIOWinApiAndComR.GetLastErrorDesc(privedor.Service.getType, privedor.Service.InstanceOB);
                        logger.Error("接口返回false：" + cmr);
                        re = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000043, "");
                        return re;
                    }
                    catch (Exception e)
                    {
                        logger.Error("单证：" + e.ToString() + PRIDEVIOWinApiAndComR.GetLastErrorDesc(privedor.Service.getType, privedor.Service.InstanceOB));
                        re = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000043, "");
                        return re;
                    }
                }
                else//设置CSP失败或不是单证书
                {
                    re = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000059, "");
                    return re;
                }
            }
            catch (Exception e)
            {
                logger.Error(e.ToString());
                // Anything not handled by the inner catches returns E0x03000000 carrying the
                // exception message.
                re = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000000, e.Message);
                return re;
            }
        }
        /// <summary>
        /// 生成密钥对，返回PKCS10请求和容器名
        /// </summary>
        /// <param name="certType">数字证书类型</param>
        /// <param name="dn">DN</param>
        /// <param name="cspName">Csp名称</param>
        /// <param name="keyLength">密钥长度</param>
        /// <param name="keyAlgorithm">算法系列</param>
        /// <param name="hashAlg">单向散列算法</param>
        /// <returns></returns>
        public TorbeRio.Return GetPKCS10(int certType, string dn, string cspName, int keyLength, string keyAlgorithm, string hashAlg, string keyPin = "")
        {
            Return re = new Return();
            bool flag1 = false;
            string strA = string.Empty;
            // The caller's certType is replaced with 1, so every request below is made with type
            // 1.
            certType = 1;//证书类型为认证证书
            PRIDEVIOServices services = new PRIDEVIOServices();
            logger.Error("certType:" + certType + "dn:" + dn + "cspName:" + cspName + "keyLength:" + keyLength + "keyAlgorithm:" + keyAlgorithm + "hashAlg:" + hashAlg);
            // Each input check fails with E0x03000001 before the library is touched.
            if (string.IsNullOrEmpty(dn))
            {
                logger.Error("dn不能为空");
                re = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000001, "");
                return re;
            }
            // Only 1024, 2048, 4096 and 256 are accepted; e.g. 3072 is rejected here.
            if (keyLength != 1024 && keyLength != 2048 && keyLength != 4096 && keyLength != 256)
            {
                logger.Error("密钥长度不正确:" + keyLength);
                re = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000001, "");
                return re;
            }
            if (string.IsNullOrEmpty(keyAlgorithm))
            {
                logger.Error("算法内容为空");
                re = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000001, "");
                return re;
            }
            if (string.IsNullOrEmpty(cspName))
            {
                logger.Error("csp名字为空");
                re = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000001, "");
                return re;
            }
            if (string.IsNullOrEmpty(hashAlg))
            {
                logger.Error("has算法不能为空");
                re = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000001, "");
                return re;
            }
            if (certType != 1 && certType != 2)
            {
                logger.Error("证书类型不能为空:" + certType);
                re = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000001, "");
                return re;
            }
            // Exactly one entry must come back; zero or more than one throws with E0x03000006, and
            // because this throw is outside any try it reaches the caller instead of becoming a
            // Return.
            var load = services.getKeyTypeAndLoadDll();
            if (load.Count > 0 && load.Count <= 1)
            {

            }
            else
            {
                re = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000006, "");
                logger.Error(JsonConvert.SerializeObject(re));
                throw new Exception(re.Code + "UTCError" + re.Message);
            }
            try
            {
                // The version is only logged; a null-reference exception returns E0x03000049, and
                // any other exception is logged and the flow continues.
                var version = PRIDEVIOWinApiAndComR.NORLERIA_GetVersion(privedor.Service.getType, privedor.Service.InstanceOB);

                logger.Error("当前使用版本：" + version);
            }
            catch (Exception e)
            {
                logger.Error(e.ToString());
                if (e.Message.Contains("未将对象引用设置到"))
                {
                    re = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000049, "");
                    return re;
                }
            }
            try
            {
                // An exception here returns E0x03000000; a false result leads to E0x03000046 in
                // the final else branch.
                flag1 = PRIDEVIOWinApiAndComR.NORLERIA_HavePermissiontoGenerateKeyPair(privedor.Service.getType, privedor.Service.InstanceOB);
            }
            catch (Exception e)
            {
                logger.Error(e.ToString() + "||" + PRIDEVIOWinApiAndComR.GetLastErrorDesc(privedor.Service.getType, privedor.Service.InstanceOB));
                re = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000000, "");
                return re;
            }
            try
            {
                //鉴权关键点
                if (flag1)
                {
                    // The certificate chain check must pass before any CSP setting; failure
                    // returns E0x03000047.
                    if (!(PRIDEVIOWinApiAndComR.NORLERIA_CheckCertificateChain(privedor.Service.getType, privedor.Service.InstanceOB)))
                    {
                        re = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000047, "");
                        return re;
                    }
                    // CSP info is set before the key algorithm, the opposite order to SetCert;
                    // failure returns E0x03000042.
                    if (!(PRIDEVIOWinApiAndComR.NORLERIA_SetCSPInfo(keyLength, cspName, privedor.Service.getType, privedor.Service.InstanceOB)))
                    {
                        re = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000042, "");
                        return re;
                    }
                    bool flag3 = PRIDEVIOWinApiAndComR.NORLERIA_SetKeyAlgorithm(keyAlgorithm, privedor.Service.getType, privedor.Service.InstanceOB);
                    string str = "";
                    // A false result from setting the algorithm returns E0x03000041 and no request
                    // is made.
                    if (flag3)
                    {
                        try
                        {
                            //使用rsa算法时需要先登录密钥，不然会报错
                            if (keyAlgorithm.ToLower().Equals("rsa"))
                            {
                                //登录密钥
                                try
                                {
                                    // Same pin fallback as SetCert; login errors are swallowed so
                                    // the request is still attempted.
                                    if (string.IsNullOrEmpty(keyPin))
                                    {
                                        keyPin = PridevioEUkey.KeyPin;
                                    }
                                    if (!string.IsNullOrEmpty(keyPin))
                                    {
                                        var logKey = PRIDEVIOKey.LoginKey(keyPin);
                                        Globals.logger.Error("使用记住的密码:" + logKey.Message);
                                    }
                                }
                                catch
                                {
                                }
                                // Only RSA with hash "md5" (in any case) uses the MD5 request
                                // call; other hash names, and every non-RSA algorithm, use the
                                // standard call, so hashAlg otherwise only has to be non-empty.
                                if (hashAlg.ToLower().Equals("md5"))
                                {
                                    str = PRIDEVIOWinApiAndComR.NORLERIA_PKCS10CertRequisitionwithMD5(dn, certType, 0, privedor.Service.getType, privedor.Service.InstanceOB);
                                }
                                else
                                {
                                    str = PRIDEVIOWinApiAndComR.NORLERIA_PKCS10CertRequisition(dn, certType, 0, privedor.Service.getType, privedor.Service.InstanceOB);
                                }
                            }
                            else
                            {
                                str = PRIDEVIOWinApiAndComR.NORLERIA_PKCS10CertRequisition(dn, certType, 0, privedor.Service.getType, privedor.Service.InstanceOB);
                            }
                        }
                        catch (Exception e)
                        {
                            logger.Error(e.ToString());
                            // A null-reference exception returns E0x03000034; other exceptions are
                            // logged and swallowed, leaving str empty so the request is later
                            // reported as E0x03000051 unless the container check fails first.
                            if(e.Message.Contains("未将对象引用设置到"))
                            {
                                re = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000034, "");
                                return re;
                            }
                        }

                        try
                        {
                            // The container name is read after the request is made; an exception
                            // here returns E0x03000048.
                            strA = PRIDEVIOWinApiAndComR.NORLERIA_GetContainer(privedor.Service.getType, privedor.Service.InstanceOB);
                        }
                        catch (Exception e)
                        {
                            logger.Error(e.ToString() + "||" + PRIDEVIOWinApiAndComR.GetLastErrorDesc(privedor.Service.getType, privedor.Service.InstanceOB));
                            re = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000048, "");
                            return re;
                        }
                        // The container is checked before the request, so when both are empty the
                        // result is E0x03000052.
                        if (string.IsNullOrEmpty(strA))
                        {
                            re = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000052, "");
                            return re;
                        }
                        else if (string.IsNullOrEmpty(str))
                        {
                            re = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000051, "");
                            return re;
                        }
                        else
                        {
                            re.Code = "0";
                            // Request and container are joined with "||"; e.g. request "REQ" and
                            // container "C1" give "REQ||C1".
                            re.Result = str + "||" + strA;
                            return re;
                        }
                    }
                    else
                    {
                        re = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000041, "");
                        return re;
                    }
                }
                else
                {
                    re = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000046, "");
                    return re;
                }

            }
            catch (Exception e)
            {
                logger.Error(e.ToString() + "||" + PRIDEVIOWinApiAndComR.GetLastErrorDesc(privedor.Service.getType, privedor.Service.InstanceOB));
                // Unhandled exceptions return E0x03000000 with the full e.ToString() text as the
                // message.
                re = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000000,e.ToString());
                return re;
            }
        }
    }
}
