/*
 * Replaces a certificate on a PKCS#11 token. Each method checks the Cert/NeedSetCert profile value
 * and its arguments, sets the authorization start and end times, and refuses a certificate whose
 * subject is already on the token. It then writes the new certificate with UTCert.SetCert, records
 * statistics and finally deletes the old certificate found by dn. The two AlterLicSealCert
 * overloads also write seal data from jarrs between the duplicate check and the certificate write.
 * AlterCert and the string-returning AlterLicSealCert log in with the PIN themselves, publish the
 * slot in the static Service._selectedSlot, and log out and unload the library in finally; the
 * slot overload works on the caller's session and does neither.
 */
using Net.Pkcs11Admin;
using TorbeRio;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using Pridevio.Entities;
using Pridevio.Cores;
using Pridevio.Utils;
using Pridevio.Utils.NLog;
using Newtonsoft.Json;
using privedor;

namespace Pridevio.BLL
{
    /// <summary>
    /// Holds no state of its own apart from the shared static logger; the methods also read and
    /// write the static Service._selectedSlot, and each call builds its own helper objects.
    /// </summary>
    public class UTChangeCert
    {
        /// <summary>
        /// A single logger from NLogger.GetInstance, shared by every instance of the class.
        /// </summary>
        private static NLogger logger = NLogger.GetInstance();

        #region 修改证书
        /// <summary>
        /// 修改证书
        /// </summary>
        /// <param name="certInfo">颁发的证书</param>
        /// <param name="cspName">证书密钥容器csp名称</param>
        /// <param name="keyAlgorithm">证书密钥容器使用算法RSA/ECC</param>
        /// <param name="keyLength">证书密钥容器使用长度1024/2048/4096/256</param>
        /// <param name="containerName">证书密钥容器名称（注意：不能包含符号\）</param>
        /// <param name="certType">证书类型</param>
        /// <param name="recordData">统计数据</param>
        /// <param name="dn">需要替换证书的dn</param>
        /// <param name="pin">PIN码</param>
        /// <returns></returns>
        public string AlterCert(string certInfo, string cspName, string keyAlgorithm, int keyLength, string containerName, int certType,Dictionary<string, string> recordData,string dn, string pin,string startTime,string endTime)
        {
            // Fresh helpers for this call: cs logs in, looks up existing certificates and turns
            // exceptions into JSON; cA sets the authorization times; cH records statistics; cct
            // writes and deletes certificates.
            PRIDEVIOServices cs = new PRIDEVIOServices();
            PRIDEVIORemote cH = new PRIDEVIORemote();
            PRIDEVIOAuth cA = new PRIDEVIOAuth();
            UTCert cct = new UTCert();

            // Starts from the globally selected slot, but the PIN login below replaces it before
            // any use; if the login fails, the method returns before the slot is read.
            Pkcs11Slot slot = Service._selectedSlot;

            // Holds whatever result is serialized on the current return path; HandleException
            // fills it through its out parameter.
            PridevioResult _iResult = new PridevioResult();
            // 修改证书只用双证书
            certType = 1;
            try
            {
                #region 1.入参数校验
                // Only the first value of the Cert/NeedSetCert profile entry is used. An empty
                // value ends the call with E0x03000056 before any argument is checked.
                string ss = PRIDEVIOEnDe.readProfile("Cert", "NeedSetCert")[0];
                Boolean resultcode = false;
                if (string.IsNullOrEmpty(ss))
                {
                    _iResult = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000056);
                    return UTCFn.SerializeToJson(_iResult);
                }
                // This is a case-sensitive substring test: any value containing "false" skips the
                // whole replacement and reports success with Code "0". The finally block still
                // logs out and unloads the library on this path.
                if (ss.Contains("false"))
                {
                    _iResult.Code = "0";
                    _iResult.Result = "success";
                    return UTCFn.SerializeToJson(_iResult);
                }
                // The required arguments are checked in this order. The first missing one returns
                // E0x03000001 with a log line naming it; null and empty both count as missing, but
                // a string of spaces passes.
                if (startTime == null || startTime.Equals(string.Empty))
                {
                    logger.Error("授权开始时间为空");
                    _iResult = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001);
                    return UTCFn.SerializeToJson(_iResult);
                }
                if (pin == null || pin.Equals(string.Empty))
                {
                    logger.Error("PIN为空");
                    _iResult = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001);
                    return UTCFn.SerializeToJson(_iResult);
                }
                if (endTime == null || endTime.Equals(string.Empty))
                {
                    logger.Error("授权结束时间为空");
                    _iResult = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001);
                    return UTCFn.SerializeToJson(_iResult);
                }

                if (certInfo == null || certInfo.Equals(string.Empty))
                {
                    logger.Error("证书内容为空");
                    _iResult = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001);
                    return UTCFn.SerializeToJson(_iResult);
                }
                if (cspName == null || cspName.Equals(string.Empty))
                {
                    logger.Error("csp内容为空");
                    _iResult = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001);
                    return UTCFn.SerializeToJson(_iResult);
                }
                if (keyAlgorithm == null || keyAlgorithm.Equals(string.Empty))
                {
                    logger.Error("算法内容为空");
                    _iResult = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001);
                    return UTCFn.SerializeToJson(_iResult);
                }

                // Only these four lengths pass, and the length is not matched to keyAlgorithm
                // here, so RSA with 256 or ECC with 2048 gets past this check and goes on to
                // SetCert.
                switch (keyLength)
                {
                    case 1024: break;
                    case 2048: break;
                    case 4096: break;
                    case 256: break;
                    default:
                        {
                            logger.Error("密钥长度不正确:" + keyLength);
                            _iResult = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001);
                            return UTCFn.SerializeToJson(_iResult);
                        }
                }
                if (containerName == null || containerName.Equals(string.Empty))
                {
                    logger.Error("证书容器为空");
                    _iResult = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001);
                    return UTCFn.SerializeToJson(_iResult);
                }
                if (certType != 1 && certType != 2)
                {
                    logger.Error("证书类型不能为空:" + certType);
                    _iResult = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001);
                    return UTCFn.SerializeToJson(_iResult);
                }
                // dn identifies the certificate that is deleted at the end; unlike the other
                // checks, this one writes no log line.
                if (dn == null || dn.Equals(""))
                {
                    _iResult = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001);
                    return UTCFn.SerializeToJson(_iResult);
                }
                #endregion
                #region 判断设备是否登录
                try
                {
                    // Logging in with the PIN produces the slot that the deletion step uses later.
                    // If login throws, HandleException supplies the JSON that is returned, and no
                    // authorization or write happens.
                    slot = cs.GetSelectedSlot(pin);
                    //将slot保存，作为Service._selectedSlot
                    Service._selectedSlot = slot;
                }
                catch (Exception ex)
                {
                    return cs.HandleException(ex, out _iResult);
                }
                #endregion

                #region 授权操作
                try
                {
                    // The authorization window is set after login and before anything is written
                    // to the token; a false result stops the call with E0x03000058.
                    resultcode = cA.SetLicTime(startTime, endTime, PRIDEVIOAuth.compname);
                }
                catch (Exception e)
                {
                    return cs.HandleException(e, out _iResult);
                }

                if (!resultcode)
                {
                    _iResult = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000058);
                    return UTCFn.SerializeToJson(_iResult);
                }
                #endregion

                #region 写入证书
                try
                {
                    logger.Error("certinfo:" + certInfo);
                    // certInfo must be Base64 of an encoded certificate, since bad Base64 or
                    // certificate data throws into the catch below. The parsed subject name is
                    // only used to look for an existing signer certificate with the same subject,
                    // and a match returns E0x03000053 before SetCert runs.
                    X509Certificate2 cert = new X509Certificate2(Convert.FromBase64String(certInfo));

                    //判断证书是否已存在
                    if (PRIDEVIOServices.GetSignerCertByDN(cert.SubjectName.Name) != null)
                    {
                        _iResult = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000053);
                        return UTCFn.SerializeToJson(_iResult);
                    }

                    // If SetCert returns a Code other than "0", its own Return object is
                    // serialized and passed back unchanged instead of a PridevioErrs code.
                    Return setcertRet = cct.SetCert(certInfo, cspName, keyAlgorithm, keyLength,
                         containerName, certType, pin);
                    if (setcertRet.Code != "0")
                    {
                        return UTCFn.SerializeToJson(setcertRet);
                    }
                    // Statistics kind 5 is recorded inside this try. If it throws, the call
                    // reports an error through HandleException even though the new certificate has
                    // already been written and the old one has not been deleted.
                    cH.AddStatisDetail(recordData, 5);
                }
                catch (Exception e2)
                {
                    logger.Error("制作证书：" + e2.ToString());
                    return cs.HandleException(e2, out _iResult);
                }
                #endregion
                #region 删除证书，替换
                // The old certificate is removed only after the new one is in place. An exception
                // from DelCertByDN is only logged and treated like a false result, giving
                // E0x03000019, and this method does not remove the certificate that SetCert
                // already wrote.
                bool resultreplace = false;

                try
                {
                    resultreplace = cct.DelCertByDN(slot, dn);
                }
                catch (Exception e2)
                {
                    logger.Error(e2.ToString());
                }
                if (!resultreplace)
                {
                    _iResult = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000019);
                    return UTCFn.SerializeToJson(_iResult);
                }
                #endregion
                _iResult = UTConvert.ToSuccessRet("success");
                return UTCFn.SerializeToJson(_iResult);
            }
            catch (Exception e)
            {
                // Catches anything the inner blocks do not handle, such as a throw from
                // readProfile or from taking its first element.
                logger.Error("制作证书：" + e.ToString());
                return cs.HandleException(e, out _iResult);

            }
            finally
            {
                // Runs on every return path, including the early success when NeedSetCert contains
                // "false" and a failed login, so the session and the loaded library end with the
                // call.
                PRIDEVIOServices.LogoutSlot();
                PRIDEVIOServices.DisposeLibrary();
            }
        }
        #endregion
        #region 修改证书 调健版
        /// <summary>
        /// 修改证书
        /// </summary>
        /// <param name="certInfo">颁发的证书</param>
        /// <param name="cspName">证书密钥容器csp名称</param>
        /// <param name="keyAlgorithm">证书密钥容器使用算法RSA/ECC</param>
        /// <param name="keyLength">证书密钥容器使用长度1024/2048/4096/256</param>
        /// <param name="containerName">证书密钥容器名称（注意：不能包含符号\）</param>
        /// <param name="certType">证书类型</param>
        /// <param name="recordData">统计数据</param>
        /// <param name="dn">需要替换证书的dn</param>
        /// <param name="pin">PIN码</param>
        /// <returns></returns>
        public string AlterLicSealCert(string certInfo, string cspName, string keyAlgorithm, int keyLength, string containerName, int certType, Dictionary<string, string> recordData, string dn, string pin, string startTime,string endTime, List<Dictionary<string, string>> jarrs, PridevioEnums.SealSignType sealType = PridevioEnums.SealSignType.NoEncSealStr)
        {
            // Setup, gate and argument checks match AlterCert; the difference is that seal data
            // from jarrs is written before the certificate.
            PRIDEVIOServices cs = new PRIDEVIOServices();
            PRIDEVIORemote cH = new PRIDEVIORemote();
            PRIDEVIOAuth cA = new PRIDEVIOAuth();
            UTCert cct = new UTCert();

            Pkcs11Slot slot = Service._selectedSlot;

            PridevioResult _iResult = new PridevioResult();
            // 修改证书只用双证书
            certType = 1;
            try
            {
                #region 1.入参数校验
                string ss = PRIDEVIOEnDe.readProfile("Cert", "NeedSetCert")[0];
                Boolean resultcode = false;
                if (string.IsNullOrEmpty(ss))
                {
                    _iResult = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000056);
                    return UTCFn.SerializeToJson(_iResult);
                }
                if (ss.Contains("false"))
                {
                    // Here the early success is built with ToSuccessRet instead of setting Code
                    // and Result by hand as AlterCert does.
                    _iResult = UTConvert.ToSuccessRet("success");
                    return UTCFn.SerializeToJson(_iResult);
                }
                // Same checks in the same order as AlterCert, each failing with E0x03000001.
                if (startTime == null || startTime.Equals(string.Empty))
                {
                    logger.Error("授权开始时间为空");
                    _iResult = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001);
                    return UTCFn.SerializeToJson(_iResult);
                }
                if (pin == null || pin.Equals(string.Empty))
                {
                    logger.Error("PIN为空");
                    _iResult = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001);
                    return UTCFn.SerializeToJson(_iResult);
                }
                if (endTime == null || endTime.Equals(string.Empty))
                {
                    logger.Error("授权结束时间为空");
                    _iResult = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001);
                    return UTCFn.SerializeToJson(_iResult);
                }

                if (certInfo == null || certInfo.Equals(string.Empty))
                {
                    logger.Error("证书内容为空");
                    _iResult = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001);
                    return UTCFn.SerializeToJson(_iResult);
                }
                if (cspName == null || cspName.Equals(string.Empty))
                {
                    logger.Error("csp内容为空");
                    _iResult = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001);
                    return UTCFn.SerializeToJson(_iResult);
                }
                if (keyAlgorithm == null || keyAlgorithm.Equals(string.Empty))
                {
                    logger.Error("算法内容为空");
                    _iResult = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001);
                    return UTCFn.SerializeToJson(_iResult);
                }

                // Same four accepted key lengths as AlterCert, again not matched to keyAlgorithm.
                switch (keyLength)
                {
                    case 1024: break;
                    case 2048: break;
                    case 4096: break;
                    case 256: break;
                    default:
                        {
                            logger.Error("密钥长度不正确:" + keyLength);
                            _iResult = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001);
                            return UTCFn.SerializeToJson(_iResult);
                        }
                }
                if (containerName == null || containerName.Equals(string.Empty))
                {
                    logger.Error("证书容器为空");
                    _iResult = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001);
                    return UTCFn.SerializeToJson(_iResult);
                }
                if (certType != 1 && certType != 2)
                {
                    logger.Error("证书类型不能为空:" + certType);
                    _iResult = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001);
                    return UTCFn.SerializeToJson(_iResult);
                }
                if (dn == null || dn.Equals(""))
                {
                    _iResult = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001);
                    return UTCFn.SerializeToJson(_iResult);
                }
                #endregion
                #region 判断设备是否登录
                try
                {
                    // Login and publishing the slot work as in AlterCert; the slot is used later
                    // by DelCertByDN.
                    slot = cs.GetSelectedSlot(pin);
                    //将slot保存，作为Service._selectedSlot
                    Service._selectedSlot = slot;
                }
                catch (Exception ex)
                {
                    return cs.HandleException(ex, out _iResult);
                }
                #endregion

                #region 授权操作
                try
                {
                    // A false result from SetLicTime stops the call with E0x03000058 before any
                    // seal or certificate is written.
                    resultcode = cA.SetLicTime(startTime, endTime, PRIDEVIOAuth.compname);
                }
                catch (Exception e)
                {
                    return cs.HandleException(e, out _iResult);
                }

                if (!resultcode)
                {
                    _iResult = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000058);
                    return UTCFn.SerializeToJson(_iResult);
                }
                #endregion

                #region 写入证书
                try
                {
                    logger.Error("certinfo:" + certInfo);
                    // The duplicate check runs by itself here, before the seal step. An existing
                    // subject returns E0x03000053, and an unparsable certificate goes to
                    // HandleException; in both cases this happens before any seal data is written.
                    X509Certificate2 cert = new X509Certificate2(Convert.FromBase64String(certInfo));

                    //判断证书是否已存在
                    if (PRIDEVIOServices.GetSignerCertByDN(cert.SubjectName.Name) != null)
                    {
                        _iResult = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000053);
                        return UTCFn.SerializeToJson(_iResult);
                    }
                }
                catch (Exception e3)
                {
                    logger.Error("解析证书的时候出错了");
                    return cs.HandleException(e3, out _iResult);
                }

                #endregion
                #region 签章
                //1.签章
                PRIDEVIOSeal pridevioSeal = new PRIDEVIOSeal(sealType);
                bool resultseal = false;
                try
                {
                    // SetSealOrSign takes the seal entries in jarrs plus a false flag and reports
                    // only success or failure; a false result becomes E0x03000003.
                    resultseal = pridevioSeal.SetSealOrSign(jarrs, false);

                }
                catch (Exception e1)
                {
                    return cs.HandleException(e1, out _iResult);
                }
                // The seal statistics (kind 4) are best effort: an exception there is only logged,
                // and the call goes on to the certificate step.
                if (resultseal)
                {
                    try
                    {
                        //记录统计
                        cH.AddStatisDetail(recordData, 4);
                    }
                    catch (Exception e2)
                    {
                        logger.Error(e2.ToString());
                    }
                }
                else
                {
                    logger.Error("写入章数据失败");
                    _iResult = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000003);
                    return UTCFn.SerializeToJson(_iResult);
                }
                #endregion

                logger.Error("制章成功，下面操作证书");
                try
                {
                    // If SetCert fails or throws at this point, this method does not remove the
                    // seal data written above. A non-"0" Code is passed back as that Return's
                    // JSON.
                    Return setcertRet = cct.SetCert(certInfo, cspName, keyAlgorithm, keyLength,
                        containerName, certType, pin);
                    if (setcertRet.Code != "0")
                    {
                        return UTCFn.SerializeToJson(setcertRet);
                    }
                    cH.AddStatisDetail(recordData, 5);
                }
                catch (Exception e2)
                {
                    logger.Error("制作证书：" + e2.ToString());
                    return cs.HandleException(e2, out _iResult);
                }
                #region 删除证书，替换
                bool resultreplace = false;

                try
                {
                    // Deletion uses the slot obtained by the PIN login. As in AlterCert, an
                    // exception is only logged and then reported as E0x03000019.
                    resultreplace = cct.DelCertByDN(slot, dn);
                }
                catch (Exception e2)
                {
                    logger.Error(e2.ToString());
                }
                if (!resultreplace)
                {
                    _iResult = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000019);
                    return UTCFn.SerializeToJson(_iResult);
                }
                #endregion
                _iResult = UTConvert.ToSuccessRet("success");
                return UTCFn.SerializeToJson(_iResult);
            }
            catch (Exception e)
            {
                logger.Error("制作证书：" + e.ToString());
                return cs.HandleException(e, out _iResult);

            }
            finally
            {
                // Logs out and unloads the library on every path, including the early returns.
                PRIDEVIOServices.LogoutSlot();
                PRIDEVIOServices.DisposeLibrary();
            }
        }
        #endregion

        /// <summary>
        /// Overload for a caller that has already logged in. There is no PIN and no login, and
        /// SetCert gets an empty PIN. It returns a PridevioResult instead of JSON, and every
        /// exception becomes E0x03000000 with the exception message.
        /// </summary>
        public PridevioResult AlterLicSealCert(Pkcs11Slot _slot , string certInfo, string cspName, string keyAlgorithm, int keyLength, string containerName, int certType, Dictionary<string, string> recordData, string dn, string startTime, string endTime, List<Dictionary<string, string>> jarrs, PridevioEnums.SealSignType sealType = PridevioEnums.SealSignType.NoEncSealStr)
        {
            // No login or logout happens in this overload; the authorization, seal and deletion
            // steps run on the session behind _slot.
            PRIDEVIOServices cs = new PRIDEVIOServices();
            PRIDEVIORemote cH = new PRIDEVIORemote();
            PRIDEVIOAuth cA = new PRIDEVIOAuth();
            UTCert cct = new UTCert();

            PridevioResult _iResult = new PridevioResult();
            // 修改证书只用双证书
            certType = 1;
            try
            {
                #region 1.入参数校验
                // Same NeedSetCert gate as the JSON versions. Here the early success and every
                // error are returned as PridevioResult objects.
                string ss = PRIDEVIOEnDe.readProfile("Cert", "NeedSetCert")[0];
                Boolean resultcode = false;
                if (string.IsNullOrEmpty(ss))
                {
                    return UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000056);
                }
                if (ss.Contains("false"))
                {
                    return UTConvert.ToSuccessRet("success");
                }
                // The remaining checks follow AlterCert's order without the PIN, each returning
                // E0x03000001.
                if (startTime == null || startTime.Equals(string.Empty))
                {
                    logger.Error("授权开始时间为空");
                    return UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001);
                }
                if (endTime == null || endTime.Equals(string.Empty))
                {
                    logger.Error("授权结束时间为空");
                    return UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001);
                }

                if (certInfo == null || certInfo.Equals(string.Empty))
                {
                    logger.Error("证书内容为空");
                    return UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001);
                }
                if (cspName == null || cspName.Equals(string.Empty))
                {
                    logger.Error("csp内容为空");
                    return UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001);
                }
                if (keyAlgorithm == null || keyAlgorithm.Equals(string.Empty))
                {
                    logger.Error("算法内容为空");
                    return UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001);
                }

                switch (keyLength)
                {
                    case 1024: break;
                    case 2048: break;
                    case 4096: break;
                    case 256: break;
                    default:
                        {
                            logger.Error("密钥长度不正确:" + keyLength);
                            return UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001);
                        }
                }
                if (containerName == null || containerName.Equals(string.Empty))
                {
                    logger.Error("证书容器为空");
                    return UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001);
                }
                if (certType != 1 && certType != 2)
                {
                    logger.Error("证书类型不能为空:" + certType);
                    return UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001);
                }
                if (dn == null || dn.Equals(""))
                {
                    return UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001);
                }
                #endregion
                #region 授权操作
                // SetLicTime receives _slot exactly as passed. The null fallback comes later, so a
                // null slot reaches it unchanged.
                try
                {
                    //开启授权
                    resultcode = cA.SetLicTime(_slot, startTime, endTime, PRIDEVIOAuth.compname);
                }
                catch (Exception e)
                {
                    return UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000000, e.Message);
                }

                if (!resultcode)
                {
                    return UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000058);
                }
                #endregion

                #region 写入证书

                try
                {
                    logger.Error("certinfo:" + certInfo);
                    // The duplicate check runs before the seal step. An existing subject returns
                    // E0x03000053, and a parse failure returns E0x03000000 with the exception
                    // message.
                    X509Certificate2 cert = new X509Certificate2(Convert.FromBase64String(certInfo));

                    //判断证书是否已存在
                    if (PRIDEVIOServices.GetSignerCertByDN(cert.SubjectName.Name) != null)
                    {
                        return UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000053);
                    }
                }
                catch (Exception e3)
                {
                    logger.Error("解析证书的时候出错了");
                    return UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000000, e3.Message);
                }

                #endregion
                #region 签章
                //1.签章
                PRIDEVIOSeal pridevioSeal = new PRIDEVIOSeal(sealType);
                // A null _slot falls back to the globally selected slot for the seal, the deletion
                // and the final write-back.
                if (_slot == null)
                {
                    _slot = Service._selectedSlot;
                }
                PridevioResult resultseal = new PridevioResult();
                try
                {
                    // SetSealOrSignInfo returns a PridevioResult, and only Code "0" counts as a
                    // written seal. Any other result is replaced by E0x03000003 rather than passed
                    // on.
                    resultseal= pridevioSeal.SetSealOrSignInfo(_slot, jarrs, false);

                }
                catch (Exception e1)
                {
                    return UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000000, e1.Message);
                }
                // Seal statistics (kind 4) stay best effort here too: a failure is logged and the
                // certificate step still runs.
                if (resultseal.Code == "0")
                {
                    try
                    {
                        //记录统计
                        cH.AddStatisDetail(recordData, 4);
                    }
                    catch (Exception e2)
                    {
                        logger.Error(e2.ToString());
                    }
                }
                else
                {
                    logger.Error("写入章数据失败");
                    return UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000003);
                }
                #endregion

                logger.Error("制章成功，下面操作证书");
                try
                {
                    Return setcertRet = cct.SetCert(certInfo, cspName, keyAlgorithm, keyLength,
                        containerName, certType, "");
                    if (setcertRet.Code != "0")
                    {
                        // Converts SetCert's Return into this overload's PridevioResult type.
                        return UTConvert.ToFormatRet(setcertRet);
                    }
                    // Statistics kind 5 is inside the try, so a failure there returns E0x03000000
                    // with its message even though SetCert has already written the certificate.
                    cH.AddStatisDetail(recordData, 5);
                }
                catch (Exception e2)
                {
                    logger.Error("制作证书：" + e2.ToString());
                    return UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000000, e2.Message);
                }

                #region 删除证书，替换
                bool resultreplace = false;
                try
                {
                    // An exception during deletion is logged and reported as E0x03000019, the same
                    // as a false result.
                    resultreplace = cct.DelCertByDN(_slot, dn);
                }
                catch (Exception e2)
                {
                    logger.Error(e2.ToString());
                }
                if (!resultreplace)
                {
                    return UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000019);
                }
                #endregion
                return UTConvert.ToSuccessRet("success");
            }
            catch (Exception e)
            {
                logger.Error("制作证书：" + e.ToString());
                return UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000000, e.Message);

            }
            finally
            {
                // Instead of logging out, the slot used here is stored back as the global
                // selection. If _slot is still null, because of an early return before the
                // fallback or because no slot was selected, the current selection is kept.
                Service._selectedSlot = _slot ?? Service._selectedSlot;
            }
        }
    }
}
