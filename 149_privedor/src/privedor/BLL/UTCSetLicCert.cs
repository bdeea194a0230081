/*
 * Writes a licence time window, a certificate and seal data onto a hardware token, in a fixed
 * order, through five SetLicCertSeal overloads. Each overload checks its required inputs first and
 * returns an error result before touching the device. It then finds the token's slot, either by
 * PIN through services.GetSelectedSlot or from the caller, and keeps it in the shared static
 * Service._selectedSlot. Next it calls auth.SetAllLic and the seal and certificate writers,
 * stopping at the first failure. The order of the seal and certificate steps differs between
 * overloads, and the internal overload writes no seal data at all. String overloads end by logging
 * out the slot and disposing the library; the slot overload instead writes its slot back to the
 * static.
 */
using System;
using System.Collections.Generic;
using TorbeRio;
using Pridevio.Utils;
using Pridevio.Cores;
using Pridevio.Entities;
using Newtonsoft.Json.Linq;
using Pridevio.Utils.NLog;
using Net.Pkcs11Admin;
using privedor;

namespace PriveDor.BLL
{

    /// <summary>
    /// Each method checks its inputs, reaches the token, then writes the licence window,
    /// certificate and seal data. A usage event is recorded after each step that succeeds. The
    /// string overloads return a serialized Return. The slot overload returns a PridevioResult and
    /// passes unexpected exceptions on to its caller.
    /// </summary>
    public class UTCSetLicCert
    {
        /// <summary>
        /// One shared logger instance for every overload; each failed check and each failed
        /// statistics call writes its message here.
        /// </summary>
        private static NLogger logger = NLogger.GetInstance();

        #region 批量设政授证和签名密钥对信息、单个设印章章数据
        /// <summary>
        /// 批量设政授证和签名密钥对信息、章数据（带事件日志）
        /// </summary>
        /// <param name="certInfo"></param>
        /// <param name="cspName"></param>
        /// <param name="keyAlgorithm"></param>
        /// <param name="keyLength"></param>
        /// <param name="containerName"></param>
        /// <param name="certType"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="proID"></param>
        /// <param name="keyPin"></param>
        /// <param name="sealInfo">[文件印章ID,印章数据TAG,印章数据] Base64</param>
        /// <param name="recordData"></param>
        /// <returns></returns>
        public string SetLicCertSeal(string saveType, string certInfo, string cspName, string keyAlgorithm, int keyLength, string containerName, int certType, string startTime, string endTime, string proID, string keyPin, JArray sealInfos, Dictionary<string, string> recordData)
        {
            // ret stays a plain Return until a check or a step replaces it; on success its Code
            // and Result are set in place to "0" and "success".
            Return ret = new Return();
            PRIDEVIOServices services = new PRIDEVIOServices();
            PRIDEVIORemote remote = new PRIDEVIORemote();
            PRIDEVIOAuth auth = new PRIDEVIOAuth();
            UTCert uca = new UTCert();
            // The seal type is fixed to NoEncSealStr here, while the List-based overloads take it
            // as a parameter.
            PRIDEVIOSeal seal = new PRIDEVIOSeal(UtcEnums.SealSignType.NoEncSealStr);
            // slotID starts as whatever slot the static Service._selectedSlot already holds and is
            // replaced by the PIN lookup only once every check has passed.
            Pkcs11Slot slotID = Service._selectedSlot;

            Service._selectedSlot = slotID;
            // Checks run in the order startTime, endTime, proID, sealInfos, keyPin, and the first
            // one that fails decides the result. Every one of them reports the same E0x03000001,
            // so only the log line tells which input was missing. These returns come before the
            // try block, so the finally that logs out the slot and disposes the library does not
            // run for them.
            if (startTime == null || startTime.Equals(string.Empty))
            {
                logger.Error("授权开始时间为空");
                ret = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000001);
                return UTCFn.SerializeToJson(ret);
            }
            if (endTime == null || endTime.Equals(string.Empty))
            {
                logger.Error("授权结束时间为空");
                ret = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000001);
                return UTCFn.SerializeToJson(ret);
            }
            if (proID == null || proID.Equals(string.Empty))
            {
                logger.Error("授权码为空");
                ret = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000001);
                return UTCFn.SerializeToJson(ret);
            }
            // An empty JArray is rejected the same way as null, so at least one seal entry is
            // needed before the token is opened.
            if (sealInfos == null || sealInfos.Count <= 0)
            {
                logger.Error("印章ID为空");
                ret = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000001);
                return UTCFn.SerializeToJson(ret);
            }
            // keyPin is required because it is used both for the slot lookup and for SetCert
            // below.
            if (keyPin == null || keyPin.Equals(string.Empty))
            {
                logger.Error("印章名称为空");
                ret = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000001);
                return UTCFn.SerializeToJson(ret);
            }
            // Once past the checks, every return inside this block, including the early error
            // returns, goes through the finally at the end.
            try
            {
                Return CertRet;
                try
                {
                    // The slot found for this PIN goes into both the local and the shared static.
                    // The seal step below passes the local value explicitly.
                    slotID = services.GetSelectedSlot(keyPin);
                    Service._selectedSlot = slotID;
                }
                catch (System.Exception x)
                {
                    // Each step has its own catch that turns the exception into a serialized
                    // Return through HandleException. The outer catch therefore only sees
                    // exceptions raised outside these inner blocks.
                    return services.HandleException(x, out ret);
                }
                try
                {
                    // Only this overload forwards saveType to SetAllLic; the other P11 overloads
                    // pass an empty string in that position.
                    if (auth.SetAllLic(proID, startTime, endTime, PRIDEVIOAuth.compname, saveType))
                    {
                        //事件日志
                        try { remote.AddStatisDetail(recordData, (int)UtcEnums.StatisEventNum.PretreatAuth); }
                        catch (System.Exception e) { logger.Error(e.ToString()); };
                    }
                    else
                    {
                        // A false result from SetAllLic counts as a write failure with
                        // E0x03000003, which is separate from the E0x03000001 used for missing
                        // inputs. The PretreatAuth event above is recorded only when SetAllLic
                        // returns true. A failing AddStatisDetail is only logged and never changes
                        // the result.
                        logger.Error("写入预处理数据失败");
                        ret = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000003);
                        return UTCFn.SerializeToJson(ret);
                    }
                }
                catch (System.Exception z)
                {
                    return services.HandleException(z, out ret);
                }
                // SetCert receives the same keyPin used for the slot lookup and returns its own
                // Return. Its Code string is checked rather than relying on an exception.
                CertRet = new Return();
                try
                {
                    CertRet = uca.SetCert(certInfo, cspName, keyAlgorithm, keyLength, containerName, certType, keyPin);
                }
                catch (System.Exception y)
                {
                    return services.HandleException(y, out ret);
                }
                // Any Code other than "0" goes back to the caller unchanged, so the certificate's
                // own error code is reported. Nothing here undoes the licence window already
                // written.
                if (CertRet.Code != "0")
                {
                    return UTCFn.SerializeToJson(CertRet);
                }
                //事件日志
                try { remote.AddStatisDetail(recordData, (int)UtcEnums.StatisEventNum.ImportCert); }
                catch (System.Exception e) { logger.Error(e.ToString()); };

                try
                {
                    // In this overload the seal is written after the certificate, through
                    // SaveSealOrSign, which also receives the slot and certInfo. A certificate
                    // failure therefore means no seal data is written.
                    if (seal.SaveSealOrSign(slotID, sealInfos, certInfo))
                    {
                        //事件日志
                        try { remote.AddStatisDetail(recordData, (int)UtcEnums.StatisEventNum.ImportSeal); }
                        catch (System.Exception e) { logger.Error(e.ToString()); };
                        ret.Code = "0";
                        ret.Result = "success";
                        return UTCFn.SerializeToJson(ret);
                    }
                    else
                    {
                        // A false result from the seal writer is reported as E0x03000003, like the
                        // licence step. The licence and certificate written before it stay in
                        // place.
                        logger.Error("写入章数据失败");
                        ret = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000003);
                        return UTCFn.SerializeToJson(ret);
                    }
                }
                catch (System.Exception x)
                {
                    return services.HandleException(x, out ret);
                }
            }
            catch (System.Exception x)
            {
                // The services object itself is logged before HandleException converts the
                // exception into the serialized result.
                logger.Error(services);
                return services.HandleException(x, out ret);
            }
            finally
            {
                // These static calls run on every path that got past the checks, whether it ended
                // in success, an error return or an exception.
                PRIDEVIOServices.LogoutSlot();
                PRIDEVIOServices.DisposeLibrary();
            }
        }

        /// <summary>
        /// 批量设置政授证和签名密钥对信息（带事件日志）
        /// </summary>
        /// <param name="certInfo"></param>
        /// <param name="cspName"></param>
        /// <param name="keyAlgorithm"></param>
        /// <param name="keyLength"></param>
        /// <param name="containerName"></param>
        /// <param name="certType"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="proID"></param>
        /// <param name="keyPin"></param>
        /// <param name="recordData"></param>
        /// <returns></returns>
        internal string SetLicCertSeal(string certInfo, string cspName, string keyAlgorithm, int keyLength, string containerName, int certType, string startTime, string endTime, string proID, string keyPin, Dictionary<string, string> recordData)
        {
            // This overload writes the licence window and certificate only. No seal data is
            // written, so the ImportSeal event is never recorded here.
            Return ret = new Return();
            PRIDEVIOServices services = new PRIDEVIOServices();
            PRIDEVIORemote remote = new PRIDEVIORemote();
            PRIDEVIOAuth auth = new PRIDEVIOAuth();
            UTCert uca = new UTCert();
            PRIDEVIOSeal seal = new PRIDEVIOSeal(UtcEnums.SealSignType.NoEncSealStr);

            //保存操作前的设备，为了做并发控制
            Net.Pkcs11Admin.Pkcs11Slot slotID = Service._selectedSlot;
            Service._selectedSlot = slotID;
            // The same null-or-empty checks as above apply, minus the seal list, and all of them
            // return E0x03000001 before any device work.
            if (startTime == null || startTime.Equals(string.Empty))
            {
                logger.Error("授权开始时间为空");
                ret = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000001);
                return UTCFn.SerializeToJson(ret);
            }
            if (endTime == null || endTime.Equals(string.Empty))
            {
                logger.Error("授权结束时间为空");
                ret = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000001);
                return UTCFn.SerializeToJson(ret);
            }
            if (proID == null || proID.Equals(string.Empty))
            {
                logger.Error("授权码为空");
                ret = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000001);
                return UTCFn.SerializeToJson(ret);
            }
            if (keyPin == null || keyPin.Equals(string.Empty))
            {
                logger.Error("密码为空");
                ret = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000001);
                return UTCFn.SerializeToJson(ret);
            }
            try
            {
                Return CertRet;
                // The slot found here is only stored into the shared static; no later step in this
                // overload takes a slot argument.
                Net.Pkcs11Admin.Pkcs11Slot slot;
                try
                {
                    slot = services.GetSelectedSlot(keyPin);
                    Service._selectedSlot = slot;
                }
                catch (System.Exception x)
                {
                    return services.HandleException(x, out ret);
                }
                // An empty string is passed as the save-type argument of SetAllLic.
                try
                {
                    //数据预处理
                    if (auth.SetAllLic(proID, startTime, endTime, PRIDEVIOAuth.compname,""))
                    {
                        //事件日志
                        try { remote.AddStatisDetail(recordData, (int)UtcEnums.StatisEventNum.PretreatAuth); }
                        catch (System.Exception e) { logger.Error(e.ToString()); };
                    }
                    else
                    {
                        logger.Error("写入预处理数据失败");
                        ret = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000003);
                        return UTCFn.SerializeToJson(ret);
                    }
                }
                catch (System.Exception x)
                {
                    return services.HandleException(x, out ret);
                }
                CertRet = new Return();
                try
                {
                    CertRet = uca.SetCert(certInfo, cspName, keyAlgorithm, keyLength, containerName, certType, keyPin);
                }
                catch (System.Exception x)
                {
                    return services.HandleException(x, out ret);
                }
                if (CertRet.Code != "0")
                {
                    return UTCFn.SerializeToJson(CertRet);
                }
                //事件日志
                try { remote.AddStatisDetail(recordData, (int)UtcEnums.StatisEventNum.ImportCert); }
                catch (System.Exception e) { logger.Error(e.ToString()); };

                // Success is reported as soon as the certificate is written and its ImportCert
                // event is attempted.
                ret.Code = "0";
                ret.Result = "success";
                return UTCFn.SerializeToJson(ret);
            }
            catch (System.Exception x)
            {
                // Reached only for exceptions outside the per-step catches; the services object is
                // logged and HandleException builds the reply.
                logger.Error(services);
                return services.HandleException(x, out ret);
            }
            finally
            {
                PRIDEVIOServices.LogoutSlot();
                PRIDEVIOServices.DisposeLibrary();
            }
        }


        /// <summary>
        /// 批量设政授证和签名密钥对信息、章数据（带事件日志）
        /// </summary>
        /// <param name="certInfo"></param>
        /// <param name="cspName"></param>
        /// <param name="keyAlgorithm"></param>
        /// <param name="keyLength"></param>
        /// <param name="containerName"></param>
        /// <param name="certType"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="proID"></param>
        /// <param name="keyPin"></param>
        /// <param name="sealInfo">[文件印章ID,印章数据TAG,印章数据] Base64</param>
        /// <param name="recordData"></param>
        /// <returns></returns>
        public string SetLicCertSeal(string certInfo, string cspName, string keyAlgorithm, int keyLength, string containerName, int certType, string startTime, string endTime, string proID, string keyPin, List<Dictionary<string, string>> sealInfos, Dictionary<string, string> recordData,UtcEnums.SealSignType sealType = UtcEnums.SealSignType.NoEncSealStr )
        {
            // This overload writes the seal before the certificate and takes the seal entries as a
            // list of string dictionaries. A call that passes sealType but no InterfaceType binds
            // here rather than to the next overload, because C# prefers the candidate that needs
            // no default value filled in.
            Return ret = new Return();
            PRIDEVIOServices services = new PRIDEVIOServices();
            PRIDEVIORemote remote = new PRIDEVIORemote();
            PRIDEVIOAuth auth = new PRIDEVIOAuth();
            UTCert uca = new UTCert();
            // The seal writer uses the caller's sealType, which defaults to NoEncSealStr.
            PRIDEVIOSeal seal = new PRIDEVIOSeal(sealType);
            Pkcs11Slot slotID = Service._selectedSlot;

            Service._selectedSlot = slotID;
            if (startTime == null || startTime.Equals(string.Empty))
            {
                logger.Error("授权开始时间为空");
                ret = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000001);
                return UTCFn.SerializeToJson(ret);
            }
            if (endTime == null || endTime.Equals(string.Empty))
            {
                logger.Error("授权结束时间为空");
                ret = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000001);
                return UTCFn.SerializeToJson(ret);
            }
            if (proID == null || proID.Equals(string.Empty))
            {
                logger.Error("授权码为空");
                ret = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000001);
                return UTCFn.SerializeToJson(ret);
            }
            // An empty list is rejected like null, with E0x03000001.
            if (sealInfos == null || sealInfos.Count <= 0)
            {
                logger.Error("印章ID为空");
                ret = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000001);
                return UTCFn.SerializeToJson(ret);
            }
            if (keyPin == null || keyPin.Equals(string.Empty))
            {
                logger.Error("印章名称为空");
                ret = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000001);
                return UTCFn.SerializeToJson(ret);
            }
            try
            {
                Return CertRet;
                try
                {
                    // The PIN lookup happens only after every check has passed, so an invalid
                    // request never opens the token.
                    slotID = services.GetSelectedSlot(keyPin);
                    Service._selectedSlot = slotID;
                }
                catch (System.Exception x)
                {
                    return services.HandleException(x, out ret);
                }
                try
                {
                    // The licence window must be written before the seal step runs. A false result
                    // stops the method with E0x03000003.
                    if (auth.SetAllLic(proID, startTime, endTime, PRIDEVIOAuth.compname, ""))
                    {
                        //事件日志
                        try { remote.AddStatisDetail(recordData, (int)UtcEnums.StatisEventNum.PretreatAuth); }
                        catch (System.Exception e) { logger.Error(e.ToString()); };
                    }
                    else
                    {
                        logger.Error("写入预处理数据失败");
                        ret = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000003);
                        return UTCFn.SerializeToJson(ret);
                    }
                }
                catch (System.Exception x)
                {
                    return services.HandleException(x, out ret);
                }
                try
                {
                    // SetSealOrSign takes no slot argument and is called with false. Because the
                    // seal goes in before the certificate, a later certificate failure leaves the
                    // licence and seal data on the token.
                    if (seal.SetSealOrSign(sealInfos, false))
                    {
                        //事件日志
                        try { remote.AddStatisDetail(recordData, (int)UtcEnums.StatisEventNum.ImportSeal); }
                        catch (System.Exception e) { logger.Error(e.ToString()); };
                    }
                    else
                    {
                        logger.Error("写入章数据失败");
                        ret = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000003);
                        return UTCFn.SerializeToJson(ret);
                    }
                }
                catch (System.Exception x)
                {
                    return services.HandleException(x, out ret);
                }
                CertRet = new Return();
                try
                {
                    // The certificate is written last; the same keyPin used for the lookup is
                    // passed to SetCert.
                    CertRet = uca.SetCert(certInfo, cspName, keyAlgorithm, keyLength, containerName, certType, keyPin);
                }
                catch (System.Exception x)
                {
                    return services.HandleException(x, out ret);
                }
                // A failed certificate returns SetCert's own Return, not E0x03000003.
                if (CertRet.Code != "0")
                {
                    return UTCFn.SerializeToJson(CertRet);
                }
                //事件日志
                try { remote.AddStatisDetail(recordData, (int)UtcEnums.StatisEventNum.ImportCert); }
                catch (System.Exception e) { logger.Error(e.ToString()); };

                // Success needs all three writes to succeed. The statistics events are attempted
                // but do not affect the result.
                ret.Code = "0";
                ret.Result = "success";
                return UTCFn.SerializeToJson(ret);
            }
            catch (System.Exception x)
            {
                logger.Error(services);
                return services.HandleException(x, out ret);
            }
            finally
            {
                // These static calls run on every path that got past the checks, in this overload
                // as in the others.
                PRIDEVIOServices.LogoutSlot();
                PRIDEVIOServices.DisposeLibrary();
            }
        }
        /// <summary>
        /// 批量设政授证和签名密钥对信息、章数据（带事件日志）
        /// </summary>
        /// <param name="certInfo"></param>
        /// <param name="cspName"></param>
        /// <param name="keyAlgorithm"></param>
        /// <param name="keyLength"></param>
        /// <param name="containerName"></param>
        /// <param name="certType"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="proID"></param>
        /// <param name="keyPin"></param>
        /// <param name="sealInfo">[文件印章ID,印章数据TAG,印章数据] Base64</param>
        /// <param name="recordData"></param>
        /// <param name="InterfaceType">设备接口类型，P11或SKF</param>
        /// <returns></returns>
        public string SetLicCertSeal(string certInfo, string cspName, string keyAlgorithm, int keyLength, string containerName, int certType, string startTime, string endTime, string proID, string keyPin, List<Dictionary<string, string>> sealInfos, Dictionary<string, string> recordData, UtcEnums.SealSignType sealType = UtcEnums.SealSignType.NoEncSealStr, UtcEnums.InterFaceType InterfaceType =  UtcEnums.InterFaceType.P11)
        {
            // This overload adds InterfaceType. SKF handles the whole request in its own branch,
            // and P11, the default, follows the same steps as the overload above.
            Return ret = new Return();
            PRIDEVIOServices services = new PRIDEVIOServices();
            PRIDEVIORemote remote = new PRIDEVIORemote();
            PRIDEVIOAuth auth = new PRIDEVIOAuth();
            UTCert uca = new UTCert();
            PRIDEVIOSeal seal = new PRIDEVIOSeal(sealType);

            // string.IsNullOrEmpty covers the same null and empty cases as the explicit checks in
            // the other overloads.
            if (string.IsNullOrEmpty(startTime))
            {
                logger.Error("授权开始时间为空");
                ret = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000001);
                return UTCFn.SerializeToJson(ret);
            }
            if (string.IsNullOrEmpty(endTime))
            {
                logger.Error("授权结束时间为空");
                ret = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000001);
                return UTCFn.SerializeToJson(ret);
            }
            if (string.IsNullOrEmpty(proID))
            {
                logger.Error("授权码为空");
                ret = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000001);
                return UTCFn.SerializeToJson(ret);
            }
            if (sealInfos == null || sealInfos.Count <= 0)
            {
                logger.Error("印章ID为空");
                ret = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000001);
                return UTCFn.SerializeToJson(ret);
            }
            if (string.IsNullOrEmpty(keyPin))
            {
                logger.Error("印章名称为空");
                ret = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000001);
                return UTCFn.SerializeToJson(ret);
            }
            // Every path through the SKF branch returns from inside it. The P11 code below and its
            // LogoutSlot/DisposeLibrary finally never run for an SKF request.
            if (InterfaceType == UtcEnums.InterFaceType.SKF)
            {
                // skfImport is still null if the constructor throws; the empty catch in the
                // finally also absorbs the failed EndInitKey call on null.
                global::PriveDor.Skf.API.CoreApi skfImport = null;
                try
                {
                    // A PIN already stored on SKF_APP takes precedence. keyPin is used only when
                    // that stored value is null or empty; for example, with an empty stored PIN
                    // and keyPin "1234", the device is opened with "1234".
                    string skfPin = global::PriveDor.Skf.SEntity.SKF_APP.KeyPin;
                    if (string.IsNullOrEmpty(skfPin))
                    {
                        skfPin = keyPin;
                    }
                    // The SKF API object is built from the phdev and ppapp values held on SKF_APP
                    // together with the chosen PIN.
                    skfImport = new global::PriveDor.Skf.API.CoreApi(global::PriveDor.Skf.SEntity.SKF_APP.phdev, global::PriveDor.Skf.SEntity.SKF_APP.ppapp, skfPin);
                    try
                    {
                        // A non-zero rtn after construction means initialisation failed. The
                        // method returns E0x03000066 and logs the raw rtn through Globals.logger.
                        if (skfImport.rtn != 0)
                        {
                            ret = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000066);
                            Globals.logger.Error("初始化失败：" + skfImport.rtn);
                            return UTCFn.SerializeToJson(ret);
                        }
                    }
                    catch (System.Exception x)
                    {
                        return services.HandleException(x, out ret);
                    }
                    // The SKF licence write takes no save type and no slot; a false result gives
                    // E0x03000003, as on the P11 path.
                    try
                    {
                        //数据预处理
                        if (auth.SetAllLic_Skf(proID, startTime, endTime, PRIDEVIOAuth.compname))
                        {
                            //事件日志
                            try { remote.AddStatisDetail(recordData, (int)UtcEnums.StatisEventNum.PretreatAuth); }
                            catch (System.Exception e) { logger.Error(e.ToString()); };
                        }
                        else
                        {
                            logger.Error("写入预处理数据失败");
                            ret = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000003);
                            return UTCFn.SerializeToJson(ret);
                        }
                    }
                    catch (System.Exception x)
                    {
                        return services.HandleException(x, out ret);
                    }
                    try
                    {
                        // The SKF seal writer is called with true, where the P11 path passes
                        // false. Its false result also maps to E0x03000003.
                        if (seal.SetSealOrSign_Skf(sealInfos, true))
                        {
                            //事件日志
                            try { remote.AddStatisDetail(recordData, (int)UtcEnums.StatisEventNum.ImportSeal); }
                            catch (System.Exception e) { logger.Error(e.ToString()); };
                        }
                        else
                        {
                            logger.Error("写入章数据失败");
                            ret = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000003);
                            return UTCFn.SerializeToJson(ret);
                        }
                    }
                    catch (System.Exception x)
                    {
                        return services.HandleException(x, out ret);
                    }
                    Return CertRet = new Return();
                    try
                    {
                        // SetCert receives keyPin, not skfPin, even when the SKF PIN came from
                        // SKF_APP.
                        CertRet = uca.SetCert(certInfo, cspName, keyAlgorithm, keyLength, containerName, certType, keyPin);
                    }
                    catch (System.Exception x)
                    {
                        return services.HandleException(x, out ret);
                    }
                    if (CertRet.Code != "0")
                    {
                        return UTCFn.SerializeToJson(CertRet);
                    }
                    //事件日志
                    try { remote.AddStatisDetail(recordData, (int)UtcEnums.StatisEventNum.ImportCert); }
                    catch (System.Exception e) { logger.Error(e.ToString()); };

                    ret.Code = "0";
                    ret.Result = "success";
                    return UTCFn.SerializeToJson(ret);
                }
                catch (System.Exception x)
                {
                    // Exceptions that escape the per-step catches in the SKF branch are handled
                    // the same way as on the P11 path.
                    logger.Error(services);
                    return services.HandleException(x, out ret);
                }
                finally
                {
                    // EndInitKey runs on every exit from the SKF branch, and any exception it
                    // raises is ignored.
                    try { skfImport.EndInitKey(); } catch { }
                }
            }
            try
            {
                Return CertRet;
                Pkcs11Slot slotID;
                try
                {
                    // If the first lookup throws, it is retried once with the same PIN. The first
                    // exception is dropped without logging, and only a second failure becomes the
                    // reply.
                    slotID = services.GetSelectedSlot(keyPin);
                    Service._selectedSlot = slotID;
                }
                catch (System.Exception)
                {
                    try
                    {
                        slotID = services.GetSelectedSlot(keyPin);
                        Service._selectedSlot = slotID;
                    }
                    catch (System.Exception x)
                    {
                        return services.HandleException(x, out ret);
                    }
                }
                try
                {
                    // From here the P11 path matches the overload above: licence, then seal, then
                    // certificate, each stopping at its first failure.
                    if (auth.SetAllLic(proID, startTime, endTime, PRIDEVIOAuth.compname, ""))
                    {
                        //事件日志
                        try { remote.AddStatisDetail(recordData, (int)UtcEnums.StatisEventNum.PretreatAuth); }
                        catch (System.Exception e) { logger.Error(e.ToString()); };
                    }
                    else
                    {
                        logger.Error("写入预处理数据失败");
                        ret = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000003);
                        return UTCFn.SerializeToJson(ret);
                    }
                }
                catch (System.Exception x)
                {
                    return services.HandleException(x, out ret);
                }
                try
                {
                    // The seal is written before the certificate, so a later certificate failure
                    // leaves the seal data on the token.
                    if (seal.SetSealOrSign(sealInfos, false))
                    {
                        //事件日志
                        try { remote.AddStatisDetail(recordData, (int)UtcEnums.StatisEventNum.ImportSeal); }
                        catch (System.Exception e) { logger.Error(e.ToString()); };
                    }
                    else
                    {
                        logger.Error("写入章数据失败");
                        ret = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000003);
                        return UTCFn.SerializeToJson(ret);
                    }
                }
                catch (System.Exception x)
                {
                    return services.HandleException(x, out ret);
                }
                CertRet = new Return();
                try
                {
                    // As in the other P11 overloads, SetCert receives the same keyPin that opened
                    // the slot.
                    CertRet = uca.SetCert(certInfo, cspName, keyAlgorithm, keyLength, containerName, certType, keyPin);
                }
                catch (System.Exception x)
                {
                    return services.HandleException(x, out ret);
                }
                if (CertRet.Code != "0")
                {
                    return UTCFn.SerializeToJson(CertRet);
                }
                //事件日志
                try { remote.AddStatisDetail(recordData, (int)UtcEnums.StatisEventNum.ImportCert); }
                catch (System.Exception e) { logger.Error(e.ToString()); };

                // Success needs the licence, seal and certificate writes to succeed; the
                // statistics calls never decide the result.
                ret.Code = "0";
                ret.Result = "success";
                return UTCFn.SerializeToJson(ret);
            }
            catch (System.Exception x)
            {
                logger.Error(services);
                return services.HandleException(x, out ret);
            }
            finally
            {
                // This finally covers only the P11 path; the SKF branch has already returned
                // through its own finally.
                PRIDEVIOServices.LogoutSlot();
                PRIDEVIOServices.DisposeLibrary();
            }
        }
        /// <summary>
        /// 批量设政授证和签名密钥对信息、章数据（带事件日志）
        /// </summary>
        /// <param name="certInfo"></param>
        /// <param name="cspName"></param>
        /// <param name="keyAlgorithm"></param>
        /// <param name="keyLength"></param>
        /// <param name="containerName"></param>
        /// <param name="certType"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="proID"></param>
        /// <param name="sealInfo">[文件印章ID,印章数据TAG,印章数据] Base64</param>
        /// <param name="recordData"></param>
        /// <returns></returns>
        public PridevioResult SetLicCertSeal(Net.Pkcs11Admin.Pkcs11Slot _slot, string certInfo, string cspName, string keyAlgorithm, int keyLength, string containerName, int certType, string startTime, string endTime, string proID, List<Dictionary<string, string>> sealInfos, Dictionary<string, string> recordData, UtcEnums.SealSignType sealType = UtcEnums.SealSignType.NoEncSealStr)
        {
            // The slot comes from the caller, so there is no slot lookup and no PIN check.
            // Validation errors come back as a PridevioResult built by ToErrRet rather than as JSON.
            PridevioResult ret = new PridevioResult();
            // Unlike the string overloads, inner exceptions here are rethrown to the outer catch,
            // which logs the services object and throws again, so they reach the caller.
            PRIDEVIOServices services = new PRIDEVIOServices();
            PRIDEVIORemote remote = new PRIDEVIORemote();
            PRIDEVIOAuth auth = new PRIDEVIOAuth();
            UTCert uca = new UTCert();
            PRIDEVIOSeal seal = new PRIDEVIOSeal(sealType);
            // keyPin is not a parameter of this overload, so only the time window, proID and seal
            // list are checked.
            if (startTime == null || startTime.Equals(string.Empty))
            {
                logger.Error("授权开始时间为空");
                ret = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001);
                return ret;
            }
            if (endTime == null || endTime.Equals(string.Empty))
            {
                logger.Error("授权结束时间为空");
                ret = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001);
                return ret;
            }
            if (proID == null || proID.Equals(string.Empty))
            {
                logger.Error("授权码为空");
                ret = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001);
                return ret;
            }
            if (sealInfos == null || sealInfos.Count <= 0)
            {
                logger.Error("印章ID为空");
                ret = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001);
                return ret;
            }
            try
            {
                Return CertRet;
                try
                {
                    //数据预处理
                    if (auth.SetAllLic(_slot, proID, startTime, endTime, PRIDEVIOAuth.compname, ""))
                    {
                        //事件日志
                        try { remote.AddStatisDetail(recordData, (int)UtcEnums.StatisEventNum.PretreatAuth); }
                        catch (System.Exception e) { logger.Error(e.ToString()); };
                    }
                    else
                    {
                        logger.Error("写入预处理数据失败");
                        ret = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000003);
                        return ret;
                    }
                }
                catch (System.Exception t)
                {
                    throw t;
                }
                finally
                {
                    // After the licence step, whether it succeeded or not, _slot is replaced with
                    // whatever Service._selectedSlot holds at that point. For example, if the
                    // caller passes slot A while the static holds B and SetAllLic leaves it
                    // unchanged, the seal and certificate steps use B.
                    _slot = Service._selectedSlot;
                }
                PridevioResult seal_set = new PridevioResult();
                try
                {
                    // SetSealOrSignInfo returns a PridevioResult, and only Code "0" counts as
                    // success. Any other code is replaced by E0x03000003, so the seal writer's own
                    // code is not returned.
                    seal_set = seal.SetSealOrSignInfo(_slot, sealInfos, true);
                    if (seal_set.Code == "0")
                    {
                        //事件日志
                        try { remote.AddStatisDetail(recordData, (int)UtcEnums.StatisEventNum.ImportSeal); }
                        catch (System.Exception e) { logger.Error(e.ToString()); };
                    }
                    else
                    {
                        logger.Error("写入章数据失败");
                        ret = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000003);
                        return ret;
                    }
                }
                catch (System.Exception t)
                {
                    throw t;
                }
                CertRet = new Return();
                try
                {
                    // SetCert is called with an empty PIN, since this overload never receives one.
                    CertRet = uca.SetCert(certInfo, cspName, keyAlgorithm, keyLength, containerName, certType, "");
                }
                catch (System.Exception t)
                {
                    throw t;
                }
                if (CertRet.Code != "0")
                {
                    // The certificate Return is converted to the PridevioResult shape, so its code
                    // passes through rather than becoming E0x03000003.
                    return UTConvert.ToFormatRet(CertRet);
                }
                //事件日志
                try { remote.AddStatisDetail(recordData, (int)UtcEnums.StatisEventNum.ImportCert); }
                catch (System.Exception e) { logger.Error(e.ToString()); };

                // ret is still the fresh PridevioResult created at the top; it is filled in only
                // here, on success.
                ret.Code = "0";
                ret.Result = "success";
                return ret;
            }
            catch (System.Exception x)
            {
                logger.Error(services);
                throw x;
            }
            finally
            {
                // The finally writes _slot, as replaced after the licence step, back into the
                // shared static and forces a garbage collection. It neither logs out the slot nor
                // disposes the library.
                Service._selectedSlot = _slot;
                GC.Collect();
            }
        }
        #endregion

    }
}
