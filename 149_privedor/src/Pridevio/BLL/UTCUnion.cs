/*
 * Runs operations against a PKCS#11 key slot and reports each outcome as a PridevioResult whose
 * Code is "0" on success. The operations are a combined registration routine that can reset the
 * PIN, write license data, write seal information and install or delete certificates, plus reading
 * one certificate as base64, listing certificates and an expiry check. The authenticated slot is
 * cached in the static Service._selectedSlot and reused between calls. The routine, the listing
 * and the post-reset path log the slot out and dispose the library, so the slot has to be acquired
 * again for the next call.
 */
using System;
using System.Collections.Generic;
using Net.Pkcs11Admin;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.Xml;
using Pridevio.Utils;
using Pridevio.Entities;
using Pridevio.Cores;
using PriveDor.BLL;
using privedor;

namespace Pridevio.BLL
{
    /// <summary>
    /// Instance methods acquire a slot, do their work in order and map failures to error codes
    /// through UTConvert.ToErrRet; IsOverTimeCert is a static helper that does not touch any slot.
    /// </summary>
    class UTCUnion
    {
        /// <summary>
        /// 注册功能
        /// </summary>
        /// <returns></returns>
        public PridevioResult Synth_CertContain(int isSetPin,
                                                       int isSetCert,
                                                       int isClearCert,
                                                       int needCoverSeal,
                                                       int isSetCSeal,
                                                       int isSetLSeal,
                                                       int isSetAuthProj,
                                                       int isSetAuthTime,
                                                       string keyPin,
                                                       string serialNo,
                                                       string newPin,
                                                       string certInfo,
                                                       string cspName,
                                                       string keyAlgorithm,
                                                       int keyLength,
                                                       string containerName,
                                                       int certType,
                                                       string startTime,
                                                       string endTime,
                                                       string proID,
                                                       List<Dictionary<string, string>> sealInfos,
                                                       Dictionary<string, string> recordData,
            UtcEnums.SealSignType sealType = UtcEnums.SealSignType.NoEncSealStr)
        {
            // Only the PIN, seal and certificate steps reassign ret. The check before the final
            // return turns a still-empty Code into a generic failure.
            PridevioResult ret = new PridevioResult();

            Pridevio.Utils.PRIDEVIOServices utcservices = new Pridevio.Utils.PRIDEVIOServices();

            Pkcs11Slot slot = null;

            PRIDEVIORemote remote = new PRIDEVIORemote();
            // Each flag counts as set only when it equals 1, and needCoverSeal is not part of this
            // check. A call with every operation flag at 0 is rejected with E0x03000001 before any
            // slot is opened.
            if (isSetPin == 0
                && isSetCert == 0
                && isClearCert == 0
                && isSetCSeal == 0
                && isSetLSeal == 0
                && isSetAuthProj == 0
                && isSetAuthTime == 0)
            {
                return Pridevio.Utils.UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000001);
            }

            //1、获取槽句柄
            try
            {
                //如果设置口令,获取默认挂载的槽（每次设置口令不能切换槽）
                if (isSetPin == 1)
                {
                    // The PIN path takes the slot from PRIDEVIOKey first and falls back to
                    // GetSelectedSlot without a PIN, since the old PIN may not be the one to
                    // authenticate with.
                    slot = PRIDEVIOKey.GetPkcs11Slot();
                    if (slot == null)
                    {
                        slot = utcservices.GetSelectedSlot();
                        if (slot == null)
                        {
                            return Pridevio.Utils.UTConvert.ToErrRet(PridevioErrs.ErrCode.E03300002);
                        }
                    }
                }
                //若需要修改准入证书，通过初始的口令认证槽
                else if (isSetCert == 1 || isClearCert == 1 || isSetCSeal == 1 || isSetLSeal == 1 || isSetAuthProj == 1 || isSetAuthTime == 1)
                {
                    // Non-PIN operations reuse the cached slot when one exists, otherwise
                    // authenticate with keyPin. The result is written back to the cache so later
                    // calls skip re-authentication.
                    slot = Service._selectedSlot;
                    if (slot == null)
                    {
                        slot = utcservices.GetSelectedSlot(keyPin);
                    }
                    Service._selectedSlot = slot;
                }
            }
            catch (Exception e)
            {
                // This try has no finally, so a failure while acquiring the slot returns without
                // the logout and dispose that the second block performs.
                Globals.logger.Error(e);
                return Pridevio.Utils.UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000000, e.Message);
            }
            try
            {
                //如果设置口令修改新口令，口令认证槽
                if (isSetPin == 1)
                {
                    // A failed PIN reset is returned as is, and the finally block below still logs
                    // out and disposes.
                    ret = UTCResetKey.InitKeyPin(slot, newPin);
                    if (ret.Code != "0")
                    {
                        return ret;
                    }
                    // With only the PIN flag set, the routine ends here with the reset result.
                    if (isSetCert == 0
                        && isClearCert == 0
                        && isSetCSeal == 0
                        && isSetLSeal == 0
                        && isSetAuthProj == 0
                        && isSetAuthTime == 0)
                    {
                        return ret;
                    }
                    // The session opened under the old PIN is closed and the library released
                    // before re-authenticating with newPin. The cache is replaced, so every later
                    // step and later call uses the new login.
                    PRIDEVIOServices.LogoutSlot();
                    PRIDEVIOServices.DisposeLibrary();
                    //重新获取认证槽
                    slot = utcservices.GetSelectedSlot(newPin);
                    Service._selectedSlot = slot;
                }

                //hash原始印章，如果没有被改写过，可以读取
                try
                {
                    // A seal check runs only when a seal is being written and needCoverSeal is 0,
                    // meaning existing seal data must not be overwritten.
                    if (isSetCSeal == 1 || isSetLSeal == 1)
                    {
                        if (needCoverSeal == 0)
                        {
                            // If HashESeal returns Code "0" with Result true, the write is refused
                            // with E0x03000029. A non-zero Code is passed straight back, and
                            // Result false lets the routine continue.
                            PridevioResult resultHashSeal = new PRIDEVIOSeal(sealType).HashESeal(slot);
                            if (resultHashSeal.Code == "0" && Convert.ToBoolean(resultHashSeal.Result))
                            {
                                return Pridevio.Utils.UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000029);
                            }
                            else if (resultHashSeal.Code != "0")
                            {
                                return resultHashSeal;
                            }
                        }
                    }
                    // The certificate check is skipped when clearing, because the old certificate
                    // is about to be deleted anyway. Otherwise a true result blocks the write with
                    // E0x03000065.
                    if (isClearCert == 0)
                    {
                        PridevioResult resultHashCert = new UTCert().HashECert(slot);
                        if (resultHashCert.Code == "0" && Convert.ToBoolean(resultHashCert.Result))
                        {
                            return Pridevio.Utils.UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000065);
                        }
                        else if (resultHashCert.Code != "0")
                        {
                            return resultHashCert;
                        }
                    }
                }
                catch (Exception e)
                {
                    // Exceptions from either hash check end the routine with the exception message
                    // before any data is written.
                    Globals.logger.Error(e);
                    return Pridevio.Utils.UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000000, e.Message);
                }
                // The two auth flags pick exactly one writer. Both set uses SetAllLic with project
                // and time, project only uses SetProLic, and time only uses SetLicTime. Each
                // success records statistics category 3.
                if (isSetAuthProj == 1 && isSetAuthTime == 1)
                {
                    if (!new PRIDEVIOAuth().SetAllLic(slot, proID, startTime, endTime, PRIDEVIOAuth.compname, ""))
                    {
                        return Pridevio.Utils.UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000000, "写入sq数据更新失败");
                    }
                    remote.AddStatisDetail(recordData, 3);
                }
                if (isSetAuthProj == 1 && isSetAuthTime == 0)
                {
                    //不能Add，不然无法根据ProID改写
                    if (!new PRIDEVIOAuth().SetProLic(slot, proID, PRIDEVIOAuth.compname))
                    {
                        return Pridevio.Utils.UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000000, "写入sq数据更新失败");
                    }
                    remote.AddStatisDetail(recordData, 3);
                }
                if (isSetAuthProj == 0 && isSetAuthTime == 1)
                {
                    //不能Add，不然无法根据ProID改写
                    if (!new PRIDEVIOAuth().SetLicTime(slot, startTime, endTime, PRIDEVIOAuth.compname))
                    {
                        return Pridevio.Utils.UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000000, "写入sq数据更新失败");
                    }
                    remote.AddStatisDetail(recordData, 3);
                }
                if (isSetCSeal == 1 || isSetLSeal == 1)
                {
                    // Seal writing records statistics category 4 whatever SetSealOrSignInfo
                    // returns. Its result stays in ret and is returned unless the certificate step
                    // later replaces it.
                    PRIDEVIOSeal uTCSeal = new PRIDEVIOSeal(sealType);

                    // needCoverSeal 0 passes true and any other value passes false. For example,
                    // needCoverSeal 1 gives isignal false.
                    bool isignal = false;
                    if (needCoverSeal == 0)
                    {
                        isignal = true;
                    }
                    ret = uTCSeal.SetSealOrSignInfo(slot, sealInfos, isignal);

                    remote.AddStatisDetail(recordData, 4);
                }
                if (isSetCert == 1)
                {
                    // SetCert is given keyPin and the certificate parameters but not the slot. Its
                    // raw result is normalised through ToFormatRet, and only a success records
                    // statistics category 5.
                    ret = Pridevio.Utils.UTConvert.ToFormatRet(new UTCert().SetCert(certInfo, cspName, keyAlgorithm, keyLength, containerName, certType, keyPin));
                    if (ret.Code != "0")
                    {
                        return ret;
                    }
                    remote.AddStatisDetail(recordData, 5);
                }
                // Deletion by serialNo runs after any new certificate has been installed, so the
                // old certificate is removed only once the replacement step has succeeded or was
                // not requested.
                if (isClearCert == 1 && !new UTCert().DelCertBySN(slot, serialNo))
                {
                    return Pridevio.Utils.UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000000, "删除老证书失败");
                }
                // This catches the case where, for example, only auth or clear flags were set and
                // ret was never reassigned from its initial instance.
                if (string.IsNullOrEmpty(ret.Code))
                {
                    return Pridevio.Utils.UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000000, "操作失败");
                }

                return ret;
            }
            catch (Exception e)
            {
                Globals.logger.Error(e);
                return Pridevio.Utils.UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000000, e.Message);
            }
            finally
            {
                // This finally runs on every return inside the outer try, including early error
                // returns, leaving no slot logged in afterwards.
                PRIDEVIOServices.LogoutSlot();
                //释放当前句柄
                PRIDEVIOServices.DisposeLibrary();
            }
        }

        /// <summary>
        /// 获取base64编码格式的证书数据，弹出框选择
        /// </summary>
        /// <returns></returns>
        public PridevioResult GetCertRawData(bool isnotkey = false)
        {
            //获取选择的槽，
            Pkcs11Slot slot = new PRIDEVIOServices().GetSelectedSlot();
            // The slot is required even when isnotkey is true, although in that case it is only
            // used as a presence check.
            if (slot == null)
            {
                return Pridevio.Utils.UTConvert.ToErrRet(PridevioErrs.ErrCode.E03300002);
            }
            X509Certificate2Collection filteredCerts = null;
            try
            {
                //读取证书，去准入、有效期过滤
                if (isnotkey)
                {
                    // With isnotkey true, certificates are gathered by the no-argument overload
                    // instead of from the slot.
                    filteredCerts = UTCert.GetAvailableCertList();
                }
                else
                {
                    filteredCerts = UTCert.GetAvailableCertList(slot);
                }

            }
            catch (Exception e)
            {
                // Read failures are logged with the full exception, but the caller receives only
                // E03300004 without the message.
                Globals.logger.Error("证书读取：" + e);
                return Pridevio.Utils.UTConvert.ToErrRet(PridevioErrs.ErrCode.E03300004);
            }
            // An empty or null filtered list is reported as E0x03000012, the same code used when
            // the user cancels the dialog.
            if (filteredCerts == null || filteredCerts.Count <= 0)
            {
                return Pridevio.Utils.UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000012);
            }
            X509Certificate2 singleCert = null;
            // A single candidate is returned without showing the dialog, so the selection window
            // appears only when two or more certificates remain.
            if (filteredCerts.Count == 1)
            {
                singleCert = filteredCerts[0];
            }
            else
            {
                //弹出框，让用户选择
                // Select a certificate.  
                X509Certificate2Collection selectedCerts = X509Certificate2UI.SelectFromCollection(filteredCerts, "选择数字证书", "", X509SelectionFlag.SingleSelection);
                // Closing the dialog without a choice yields an empty collection, which is
                // reported as no certificate.
                if (selectedCerts == null || selectedCerts.Count == 0)
                {
                    return Pridevio.Utils.UTConvert.ToErrRet(PridevioErrs.ErrCode.E0x03000012);
                }
                singleCert = selectedCerts[0];
            }
            // RawData holds the DER-encoded certificate bytes, and the result carries them as a
            // base64 string in Result.
            string base64certdata = Convert.ToBase64String(singleCert.RawData);
            return new PridevioResult()
            {
                Code = "0",
                Result = base64certdata,
                Message = null
            };
        }
        /// <summary>
        /// 获取X509证书列表
        /// </summary>
        /// <returns></returns>
        public PridevioResult GetX509CertList()
        {
            PridevioResult ret;
            try
            {
                // Without a loaded Ware object the key is treated as absent and no slot is opened.
                if (PridevioEUkey.Ware == null)
                {
                    ret = Pridevio.Utils.UTConvert.ToErrRet(PridevioErrs.ErrCode.E03300001);
                    return ret;
                }
                int now = Pridevio.Utils.UTConvert.ToUnixTime(DateTime.Now);
                int initTime = PridevioEUkey.Ware.InitTime;
                //读取证书
                Pkcs11Slot slot = PRIDEVIOKey.GetPkcs11Slot();
                if (slot == null)
                {
                    ret = Pridevio.Utils.UTConvert.ToErrRet(PridevioErrs.ErrCode.E03300002);
                    return ret;
                }
                X509Certificate2Collection collection = UTCert.GetAvailableCertList(slot);
                if (collection == null || collection.Count == 0)
                {
                    // An empty list gives E03300003, while E03300004 is kept for exceptions.
                    ret = Pridevio.Utils.UTConvert.ToErrRet(PridevioErrs.ErrCode.E03300003);
                    return ret;
                }
                List<PridevioEX509Cert> list = new List<PridevioEX509Cert>();
                // Every available certificate is converted with UTCert.ToUtcX509Cert, and the list
                // keeps the collection's order.
                foreach (X509Certificate2 v in collection)
                {
                    PridevioEX509Cert certinfo = Pridevio.Cores.UTCert.ToUtcX509Cert(v);
                    list.Add(certinfo);
                }
                ret = Pridevio.Utils.UTConvert.ToSuccessRet(list);
                return ret;
            }
            catch (Exception e)
            {
                Globals.logger.Error("GetX509Cert Error:" + e.Message);
                ret = Pridevio.Utils.UTConvert.ToErrRet(PridevioErrs.ErrCode.E03300004);
                return ret;
            }
            finally
            {
                // The slot is logged out and the library disposed on both success and failure, so
                // the next call must acquire the slot again.
                PRIDEVIOServices.LogoutSlot();
                //释放当前句柄
                PRIDEVIOServices.DisposeLibrary();

            }
        }

        /// <summary>
        /// The certificate counts as expired only when certAfter is strictly earlier than the stamp
        /// time. With a stamp time of 10:00, a certAfter of 09:59 returns true, while a certAfter
        /// of exactly 10:00 returns false.
        /// </summary>
        public static bool IsOverTimeCert(DateTime certAfter)
        {
            DateTime now = Pridevio.Utils.UTCFn.GetStampTime();
            if (DateTime.Compare(certAfter, now) < 0)
            {
                return true;
            }
            return false;
        }

    }
}
