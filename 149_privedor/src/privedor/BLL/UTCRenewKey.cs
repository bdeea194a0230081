/*
 * Renews a certificate on the token in five steps: it validates the request, sets the licence time
 * window, writes the new certificate through UTCert.SetCert, records a statistics entry, and then
 * deletes the old certificate with DelOldCert. Both overloads share these steps. The first opens
 * the slot itself from a PIN, publishes it in the shared privedor.Service._selectedSlot, returns
 * JSON, and logs out and disposes the library when done. The second works on a slot the caller has
 * already opened, returns a PridevioResult, leaves the session open, and writes the slot back to
 * privedor.Service._selectedSlot when it exits.
 */
using System;
using System.Collections.Generic;
using Net.Pkcs11Admin;
using Pridevio.Entities;
using Pridevio.Utils;
using Pridevio.Cores;
using Pridevio.Utils.NLog;

namespace PriveDor.BLL
{
    public class UTCRenewKey
    {
        private static NLogger logger = NLogger.GetInstance();

        /// <summary>
        /// JSON-returning overload. Every outcome, validation errors included, is a serialized
        /// TorbeRio.Return. Exceptions from opening the slot, setting the licence or deleting the
        /// old certificate go through factory.HandleException, and the string it yields is
        /// returned.
        /// </summary>
        public string RenewCert(string certInfo, string cspName, string keyAlgorithm, int keyLength, string containerName, int certType, Dictionary<string, string> recordData, string dn, string pin, string startTime, string endTime)
        {
            var rtn = new TorbeRio.Return();
            PRIDEVIOServices factory = new PRIDEVIOServices();
            PRIDEVIORemote utcremote = new PRIDEVIORemote();
            PRIDEVIOAuth auth = new PRIDEVIOAuth();
            UTCert utCert = new UTCert();
            // The caller's certType is replaced with 1 before anything else, so SetCert always
            // receives type 1.
            certType = 1;
            Pkcs11Slot _selectedSlot = privedor.Service._selectedSlot;
            PridevioResult utcResult = new PridevioResult();
            // When the profile entry Cert/NeedSetCert contains "false", renewal is switched off
            // and the method reports success at once. This happens before any argument is checked,
            // so even a null certInfo yields code 0.
            if (TorbeRio.UTCEnDe.readProfile("Cert", "NeedSetCert")[0].Contains("false"))
            {
                rtn.Code = "0";
                rtn.Result = "success";
                return UTCFn.SerializeToJson(rtn);
            }
            if (certInfo == null || certInfo.Equals(string.Empty))
            {
                logger.Error("证书内容为空");
                rtn = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000001, "");
                return UTCFn.SerializeToJson(rtn);
            }
            if (cspName == null || cspName.Equals(string.Empty))
            {
                logger.Error("csp内容为空");
                rtn = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000001, "");
                return UTCFn.SerializeToJson(rtn);
            }
            if (keyAlgorithm == null || keyAlgorithm.Equals(string.Empty))
            {
                logger.Error("算法内容为空");
                rtn = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000001, "");
                return UTCFn.SerializeToJson(rtn);
            }
            // Only 256, 1024, 2048 and 4096 are accepted. For example, 3072 falls to default and
            // returns E0x03000001, like every other invalid argument.
            switch (keyLength)
            {
                case 1024:
                case 2048:
                case 4096:
                case 256:
                    break;
                default:
                    {
                        logger.Error("密钥长度不正确:" + keyLength);
                        rtn = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000001, ""); 
                        return UTCFn.SerializeToJson(rtn);
                    }
            }
            if (containerName == null || containerName.Equals(string.Empty))
            {
                logger.Error("证书容器为空");
                rtn = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000001, "");
                return UTCFn.SerializeToJson(rtn);
            }
            if (certType != 1 && certType != 2)
            {
                logger.Error("证书类型不能为空:" + certType);
                rtn = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000001, "");
                return UTCFn.SerializeToJson(rtn);
            }
            // Argument failures above return before this try, so they skip the logout and library
            // disposal in finally. Every return from here on runs them.
            try
            {
                #region
                try
                {
                    // The opened slot is also stored in the shared privedor.Service._selectedSlot,
                    // which UTCSealCfg reads.
                    _selectedSlot = factory.GetSelectedSlot(pin);
                    privedor.Service._selectedSlot = _selectedSlot;
                }
                catch (Exception e)
                {
                    return factory.HandleException(e, out rtn);
                }
                bool bRel = false;
                try
                {
                    // The licence window is set before SetCert is reached. A false result stops
                    // the renewal with E0x03000058.
                    bRel = auth.SetLicTime(startTime, endTime, PRIDEVIOAuth.compname);
                }
                catch (Exception e)
                {
                    return factory.HandleException(e, out rtn);
                }
                if (!bRel)
                {
                    rtn = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000058, "");
                    return UTCFn.SerializeToJson(rtn);
                }

                // SetCert also receives the PIN. Any non-zero code is returned unchanged, so the
                // caller sees SetCert's own error.
                TorbeRio.Return r_set = utCert.SetCert(certInfo, cspName, keyAlgorithm, keyLength, containerName, certType, pin);
                if (r_set.Code != "0")
                {
                    return UTCFn.SerializeToJson(r_set);
                }
                //记录发证日志
                utcremote.AddStatisDetail(recordData, 5);
                //发证成功后，删除外证，如果删除失败，提示错误信息，删除证书成功后直接返回'success'

                bool delResult = false;
                try
                {
                    // The old certificate is removed only after SetCert has succeeded and the
                    // statistics entry has been recorded, using the slot opened above. True maps
                    // to success and false to E0x03000019.
                    delResult = utCert.DelOldCert(_selectedSlot);
                }
                catch (Exception e)
                {
                    return factory.HandleException(e, out rtn);
                }
                if (delResult == true)
                {
                    return UTCFn.SerializeToJson(UTConvert.ToSuccessRet("success", ""));
                }
                logger.Error("删除证书：" + delResult);
                rtn = UTConvert.ToFormatRet(PridevioErrs.ErrCode.E0x03000019, "");
                return UTCFn.SerializeToJson(rtn);
                #endregion
            }
            catch (Exception e)
            {
                // The factory object itself is logged before the exception is converted.
                logger.Error(factory);
                return factory.HandleException(e, out rtn);
            }
            finally
            {
                // LogoutSlot and DisposeLibrary are static calls, so they end the shared session
                // and library whichever instance opened them.
                PRIDEVIOServices.LogoutSlot();
                PRIDEVIOServices.DisposeLibrary();
            }
        }

        /// <summary>
        /// Slot-based overload with the same checks and steps as the JSON one. Here the slot comes
        /// from the caller, no PIN is involved and results are PridevioResult objects. Exceptions
        /// become E0x03000000 carrying the exception message.
        /// </summary>
        public PridevioResult RenewCert(Pkcs11Slot _slot, string certInfo, string cspName, string keyAlgorithm, int keyLength, string containerName, int certType, Dictionary<string, string> recordData, string dn, string startTime, string endTime)
        {
            PRIDEVIOServices factory = new PRIDEVIOServices();
            PRIDEVIORemote utcremote = new PRIDEVIORemote();
            PRIDEVIOAuth auth = new PRIDEVIOAuth();
            UTCert utCert = new UTCert();
            certType = 1;
            PridevioResult utcResult = new PridevioResult();
            // Same NeedSetCert switch as above, answered here with a success PridevioResult.
            if (TorbeRio.UTCEnDe.readProfile("Cert", "NeedSetCert")[0].Contains("false"))
            {
                utcResult.Code = "0";
                utcResult.Result = "success";
                return utcResult;
            }
            if (certInfo == null || certInfo.Equals(string.Empty))
            {
                logger.Error("证书内容为空");
                utcResult = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001, "");
                return utcResult;
            }
            if (cspName == null || cspName.Equals(string.Empty))
            {
                logger.Error("csp内容为空");
                utcResult = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001, "");
                return utcResult;
            }
            if (keyAlgorithm == null || keyAlgorithm.Equals(string.Empty))
            {
                logger.Error("算法内容为空");
                utcResult = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001, "");
                return utcResult;
            }
            switch (keyLength)
            {
                case 1024:
                case 2048:
                case 4096:
                case 256:
                    break;
                default:
                    {
                        logger.Error("密钥长度不正确:" + keyLength);
                        utcResult = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001, "");
                        return utcResult;
                    }
            }
            if (containerName == null || containerName.Equals(string.Empty))
            {
                logger.Error("证书容器为空");
                utcResult = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001, "");
                return utcResult;
            }
            if (certType != 1 && certType != 2)
            {
                logger.Error("证书类型不能为空:" + certType);
                utcResult = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001, "");
                return utcResult;
            }
            try
            {
                #region
                bool bRel = false;
                try
                {
                    // This SetLicTime overload takes the caller's slot explicitly.
                    bRel = auth.SetLicTime(_slot, startTime, endTime, PRIDEVIOAuth.compname);
                }
                catch (Exception e)
                {
                    Globals.logger.Error(e);
                    return UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000000, e.Message);
                }
                if (!bRel)
                {
                    utcResult = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000058, "");
                    return utcResult;
                }

                // The PIN argument is empty here. A non-zero code is converted with ToFormatRet
                // into a PridevioResult.
                TorbeRio.Return r_set = utCert.SetCert(certInfo, cspName, keyAlgorithm, keyLength, containerName, certType,"");
                if (r_set.Code != "0")
                {
                    return UTConvert.ToFormatRet(r_set);
                }
                //记录发证日志
                utcremote.AddStatisDetail(recordData, 5);
                //发证成功后，删除外证，如果删除失败，提示错误信息，删除证书成功后直接返回'success'

                bool delResult = false;
                try
                {
                    // DelOldCert runs on the caller's slot. True maps to success and false to
                    // E0x03000019.
                    delResult = utCert.DelOldCert(_slot);
                }
                catch (Exception e)
                {
                    Globals.logger.Error(e);
                    return UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000000, e.Message);
                }
                if (delResult == true)
                {
                    return UTConvert.ToSuccessRet("success", "");
                }
                logger.Error("删除证书：" + delResult);
                utcResult = UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000019, "");
                return utcResult;
                #endregion
            }
            catch (Exception e)
            {
                Globals.logger.Error(e);
                return UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000000, e.Message);
            }
            finally
            {
                // On every exit after validation, errors included, the caller's slot is written
                // back to the shared privedor.Service._selectedSlot, where UTCSealCfg reads it. No
                // logout happens here.
                privedor.Service._selectedSlot = _slot;
            }
        }
    }
}
