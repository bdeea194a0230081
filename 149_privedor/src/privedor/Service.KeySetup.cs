/*
 * Prepares signing keys on USB tokens and writes certificates and seals to them, returning every
 * outcome as a JSON-serialized TorbeRio.Return. GetPKCS10_Test validates the request parameters
 * and confirms that a token driver loaded. It then logs in with a PIN and runs an ordered chain of
 * NORLERIA_ checks, mapping each failure to its own CODECLA code. getKeyType classifies the
 * attached devices by vendor ID, and InitPin sets a user PIN through a slot opened without login.
 * The SetLicCertSeal family hands off to UTCSetLicCert or SetLicCertSealWhoutLogout, and the
 * slot-touching wrappers release the slot and library in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorbeRio;
using Pridevio.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UTCCrypt;
using Pridevio.Cores;
using Net.Pkcs11Admin;
using Net.Pkcs11Interop.Common;
using PriveDor.BLL;
using Pridevio.Entities;
using Pridevio.Utils.NLog;
using Net.Pkcs11Interop.LowLevelAPI41;

namespace privedor
{
    public partial class Service
    {
        /// <summary>
        /// test0702
        /// </summary>
        /// <param name="certType">证书种类</param>
        /// <param name="dn">证书主题项（dn）</param>
        /// <param name="cspName">介质类型：ft（1024/2048），lm（1024/2048），cc（1024/2048）</param>
        /// <param name="keyLength">密钥长度</param>
        /// <param name="keyAlgorithm">算法rsa/sm2</param>
        /// <param name="hashAlg">hash算法</param>
        /// <param name="keyPin">key用户口令（可不填）</param>
        /// <returns>返回：pkcs10请求||证书标示</returns>
        public string GetPKCS10_Test(int certType, string dn, string cspName, int keyLength, string keyAlgorithm, string hashAlg, string keyPin = "")
        {
            // returnData is reused for every exit, and each error path replaces it with
            // UTCENUM.codeStr(...) before serializing it.
            TorbeRio.Return returnData = new TorbeRio.Return();
            bool _setup = false;

            string containerName = string.Empty;

            certType = 1;

            string needSetCert = string.Empty;

            PRIDEVIOServices service = new PRIDEVIOServices();
            try
            {
                // Index 0 takes the first value read for Cert/NeedSetCert. Any failure, including
                // a missing entry, falls to the catch, which defaults to "true", so a
                // configuration problem never triggers the fixed-result branch below.
                needSetCert = UTCEnDe.readProfile("Cert", "NeedSetCert")[0];
            }
            catch(Exception ex)
            {
                logger.Error("读取配置文件失败：" + ex.ToString());
                needSetCert = "true";
            }

            // Contains rather than Equals, so any value that includes "false" takes this branch.
            // It returns code "0" and a fixed request||identifier string without touching a device
            // or checking any parameter.
            if (needSetCert.Contains("false"))
            {
                returnData.Code = "0";
                returnData.Result = "MIIB4zCCAUwCAQAwgaQxCzAJBgNVBAYTAkNOMRIwEAYDVQQIDAnlhoXokpnlj6Qx\r\nGDAWBgNVBAcMD+WRvOWSjOa1qeeJueW4gjEnMCUGA1UECgwe5YaF6JKZ5Y+k55S1\r\n5Yqb5YuY5rWL6K6+6K6h6ZmiMRUwEwYDVQQLDAzkv6Hmga/kuK3lv4MxJzAlBgNV\r\nBAMMHuWGheiSmeWPpOeUteWKm+WLmOa1i+iuvuiuoemZojCBnzANBgkqhkiG9w0B\r\nAQEFAAOBjQAwgYkCgYEAuTll0u5I3AGNGDKtiu+TY+N0J/k4aH5DIx5s2Z4plRbb\r\nFzewWolceDxG9LI6NydquLgENXJbeNBYdR2pIfO0bj+c4MwUW7MSZWD68KIaAJUQ\r\nyQQlPmlG8UQXkpP0kRy2TCC2ad35KXuKssMindBUWDlUMo3BrOnBzLnSSsmZONsC\r\nAwEAATANBgkqhkiG9w0BAQUFAAOBgQBZl+7wLRKnVs7CPgVNpUReGmLQ/bHeJmRh\r\nT1VfTmibN2GwHLywuN1j1zQPZqJl+HCnEoSKoA6ESQgAG5/R78KG66DhyTUINa8n\r\nfbtIm/BtTFrpk9pUlh1F/JXnqBFmf5ASv1IWVSlP6w2onCu7OkmzggLwV1+QJB1J\r\nb/8KXSPdww==||{627E51F1-B16D-412C-B0CC-9C10AB42A752}";
                return JsonConvert.SerializeObject(returnData);
            }

            // Logs the incoming parameters at Error level; keyPin is left out of the line.
            logger.Error("certType:" + certType + "dn:" + dn + "cspName:" + cspName + "keyLength:" + keyLength + "keyAlgorithm:" + keyAlgorithm + "hashAlg:" + hashAlg);

            if (dn == null || dn.Equals(string.Empty))
            {
                logger.Error("dn不能为空");
                returnData = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));

                return JsonConvert.SerializeObject(returnData);
            }

            // Accepted lengths are 1024, 2048 and 4096, plus 256 through the default branch. For
            // example, 512 reaches default, fails the 256 test and returns E0x03000001. The length
            // is not checked against keyAlgorithm here.
            switch (keyLength)
            {
                case 1024:
                    break;
                case 2048:
                    break;
                case 4096:
                    break;
                default:
                    if (keyLength != 256)
                    {
                        logger.Error("密钥长度不正确:" + keyLength);
                        returnData = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));

                        return JsonConvert.SerializeObject(returnData);
                    }
                    break;
            }

            // Every empty-parameter check returns the same E0x03000001, so callers cannot tell
            // which input was rejected; only the log message differs.
            if (keyAlgorithm == null || keyAlgorithm.Equals(string.Empty))
            {
                logger.Error("算法内容为空");
                returnData = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));

                return JsonConvert.SerializeObject(returnData);
            }

            if (cspName == null || cspName.Equals(string.Empty))
            {
                logger.Error("csp名字为空");
                returnData = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));

                return JsonConvert.SerializeObject(returnData);
            }

            if (hashAlg == null || hashAlg.Equals(string.Empty))
            {
                logger.Error("has算法不能为空");
                returnData = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));

                return JsonConvert.SerializeObject(returnData);
            }

            // Only types 1 and 2 pass.
            if (certType != 1 && certType != 2)
            {
                logger.Error("证书类型不能为空:" + certType);
                returnData = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));

                return JsonConvert.SerializeObject(returnData);
            }

            // An empty result means no supported token library was found. Unlike the other
            // failures, this one throws instead of returning JSON, with the message built as Code
            // + "UTCError" + Message, so callers must catch it.
            if (service.getKeyTypeAndLoadDll().Count <= 0)
            {
                returnData = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000006));
                logger.Error(JsonConvert.SerializeObject(returnData));
                throw new Exception(returnData.Code + "UTCError" + returnData.Message);
            }
            else
            {
                //设置PIN
                try
                {
                    // An empty keyPin falls back to the remembered PridevioEUkey.KeyPin. The login
                    // result is only logged, and any exception is swallowed, so generation
                    // continues even if login fails.
                    if (string.IsNullOrEmpty(keyPin))
                    {
                        keyPin = PridevioEUkey.KeyPin;
                    }

                    if (!string.IsNullOrEmpty(keyPin))
                    {
                        TorbeRio.Return returnData1 = PRIDEVIOKey.LoginKey(keyPin);
                        Globals.logger.Error("使用记住的密码:" + returnData1.Message);
                    }
                }
                catch
                { }
            }

            try
            {
                // The version is only logged. An exception whose message contains the localized
                // null-reference text returns E0x03000049, and any other exception is logged and
                // ignored. The text match depends on the runtime's UI language.
                string nn = NORLERIA_GetVersion();
                logger.Error("当前使用版本：" + nn);
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                if (ex.Message.Contains("未将对象引用设置到"))
                {
                    returnData = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000049));
                    return JsonConvert.SerializeObject(returnData);
                }
            }

            try
            {
                // Any exception while checking permission logs GetLastErrorDesc and returns the
                // general code E0x03000000.
                _setup = NORLERIA_HavePermissiontoGenerateKeyPair();
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString() + "||" + GetLastErrorDesc());
                returnData = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000000));
                return JsonConvert.SerializeObject(returnData);
            }

            try
            {
                // The checks run in a fixed order: permission, certificate chain, CSP and length,
                // algorithm, then container. Each false result returns its own code (46, 47, 42,
                // 41), and later steps are never reached.
                if (!_setup)//私钥的生成环境检查
                {
                    returnData = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000046));
                    return JsonConvert.SerializeObject(returnData);
                }

                bool _ck = NORLERIA_CheckCertificateChain();//对根证书和证书的完整性进行验证 
                if (!_ck)
                {
                    returnData = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000047));
                    return JsonConvert.SerializeObject(returnData);
                }

                // keyLength and cspName are applied together here, so both must be valid for the
                // same provider before the algorithm is set.
                bool _setCSP = NORLERIA_SetCSPInfo(keyLength, cspName);//设置生成私钥的秘钥长度及用哪个软加密卡厂商的CSP
                if (!_setCSP)
                {
                    returnData = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000042));
                    return JsonConvert.SerializeObject(returnData);
                }

                bool _key = NORLERIA_SetKeyAlgorithm(keyAlgorithm);
                string shengcheng = "";
                var errrr = !_key;
                if (errrr)
                {
                    returnData = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000041));
                    return JsonConvert.SerializeObject(returnData);
                }

                try
                {

                    if (keyAlgorithm.ToLower().Equals("rsa"))
                    {
                        hashAlg.ToLower().Equals("md5");
                    }
                }
                catch (Exception ex)
                {
                    logger.Error(ex.ToString());
                    if (ex.Message.Contains("未将对象引用设置到"))
                    {
                        returnData = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000034));
                        return JsonConvert.SerializeObject(returnData);
                    }
                }

                try
                {
                    // The container is requested only after the CSP and algorithm are set. An
                    // exception returns E0x03000048, and a null or empty name returns E0x03000052.
                    containerName = NORLERIA_GetContainer();
                }
                catch (Exception ex)
                {
                    logger.Error(ex.ToString() + "||" + GetLastErrorDesc());
                    returnData = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000048));
                    return JsonConvert.SerializeObject(returnData);
                }

                if (containerName == null || containerName.Equals(string.Empty))
                {
                    returnData = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000052));
                    return JsonConvert.SerializeObject(returnData);
                }

                if (shengcheng == null || shengcheng.Equals(""))
                {
                    returnData = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000051));
                    return JsonConvert.SerializeObject(returnData);
                }

                returnData.Code = "0";
                // The result has the form request||container, the same shape as the fixed string
                // returned when NeedSetCert contains "false".
                returnData.Result = shengcheng + "||" + containerName;
                return JsonConvert.SerializeObject(returnData);

            }
            catch (Exception ex)
            {
                // The outer catch covers every step inside this try and passes the exception
                // itself to codeStr along with the general code.
                logger.Error(ex.ToString() + "||" + GetLastErrorDesc());
                returnData = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000000), ex);
                return JsonConvert.SerializeObject(returnData);
            }
        }

        /// <summary>
        /// The three vendor-ID fields are reset on each call, then every Getdevice entry is tested
        /// for each ID as a substring. The method returns "0", "1" or "2" when exactly one vendor
        /// is present and "-1" when none is. If two or more vendors are seen, for example entries
        /// containing 096E and 055C, it returns null. Several devices from one vendor still count
        /// once.
        /// </summary>
        public string getKeyType()
        {
            ft_vid = "096E";
            lm_vid = "055C";
            cc_vid = "287F";

            List<string> _list = Getdevice();

            bool _ft = false;
            bool _lm = false;
            bool _cc = false;

            foreach (string id in _list)
            {
                var _str = id.Contains(ft_vid);
                var _sstr = id.Contains(lm_vid);
                var _sss = id.Contains(cc_vid);

                if (_str == true)
                {
                    _ft = _str;
                }

                if (_sstr == true)
                {
                    _lm = _sstr;
                }

                if (_sss == true)
                {
                    _cc = _sss;
                }
            }

            // True exactly when at most one flag is set; the all-three term is already implied by
            // the pair terms.
            if (!(_ft == true && _lm == true) && !(_cc == true && _lm == true) && !(_ft == true && _cc == true) && !(_ft == true && _lm == true && _cc == true))
            {
                if (_ft == true)
                {
                    return "0";
                }
                else if (_lm == true)
                {
                    return "1";
                }
                else if (_cc == true)
                {
                    return "2";
                }
                else if (_ft == false && _lm == false && _cc == false)
                {
                    return "-1";
                }
            }

            return null;
        }

        public string InitPin(string pin)
        {
            CKR rrr = (CKR)1000;

            TorbeRio.Return returnData = new TorbeRio.Return();

            PRIDEVIOServices service = new PRIDEVIOServices();

            // A null or empty pin returns before the try, so DisposeLibrary is not called on this
            // path.
            if (pin == null || pin.Equals(""))
            {
                returnData = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                return JsonConvert.SerializeObject(returnData);
            }

            try
            {
                // The slot is stored in the shared _selectedSlot field, which other methods of
                // this class read.
                _selectedSlot = GetSlotWithoutLogin();

                rrr = _selectedSlot.InitPin(pin);

                if (rrr == CKR.CKR_OK)
                {
                    returnData.Code = "0";
                    returnData.Message = "init success";
                    return JsonConvert.SerializeObject(returnData);
                }
                else
                {
                    // A non-OK CKR value is turned into the Code string by service.index, and the
                    // message stays generic.
                    returnData.Code = service.index(rrr);
                    returnData.Message = "init failed";
                    return JsonConvert.SerializeObject(returnData);
                }
            }
            catch (Exception ex)
            {
                // HandleException builds the returned JSON and also fills returnData through its
                // out parameter.
                return service.HandleException(ex, out returnData);
            }
            finally
            {
                // Runs on both the success and failure returns inside the try, so the library is
                // released after every attempted PIN change.
                DisposeLibrary();
            }
        }

        /// <summary>
        /// cspName, keyAlgorithm, keyLength, containerName and certType are accepted but not
        /// forwarded; only certificate, validity, proID, PIN, seal and record data go on.
        /// </summary>
        public string SetLicCertSealNoCer(string certInfo, string cspName, string keyAlgorithm, int keyLength, string containerName, int certType
            , string startTime, string endTime, string proID, string keyPin, List<Dictionary<string, string>> sealInfos, Dictionary<string, string> jsonRecord)
        {
            TorbeRio.Return returnData = new TorbeRio.Return();

            PRIDEVIOServices service = new PRIDEVIOServices();

            try
            {
                return SetLicCertSealWhoutLogout(certInfo, startTime, endTime, proID, keyPin, sealInfos, jsonRecord);
            }
            catch (Exception ex)
            {
                return service.HandleException(ex, out returnData);
            }
            finally
            {
                // Logout comes before DisposeLibrary, and both run whether the inner call returns
                // or throws, so the slot left logged in by SetLicCertSealWhoutLogout is closed
                // here.
                LogOutFromSlot();
                DisposeLibrary();
            }
        }


        public string SetLicCertSeal(string certInfo, string cspName, string keyAlgorithm, int keyLength, string containerName, int certType
            , string startTime, string endTime, string proID, string keyPin, List<Dictionary<string, string>> sealInfos, Dictionary<string, string> recordData)
        {
            // Pins the seal signing type to NoEncSealStr and the interface to P11. Cleanup is left
            // to UTCSetLicCert, since this wrapper has no finally block.
            PriveDor.BLL.UTCSetLicCert setLicCert = new PriveDor.BLL.UTCSetLicCert();
            return setLicCert.SetLicCertSeal(certInfo, cspName, keyAlgorithm, keyLength, containerName, certType, startTime,
                endTime, proID, keyPin, sealInfos, recordData, Pridevio.Entities.UtcEnums.SealSignType.NoEncSealStr, Pridevio.Entities.UtcEnums.InterFaceType.P11);
        }

        public string SetLicCertSeal(string certInfo, string cspName, string keyAlgorithm, int keyLength, string containerName, int certType
            , string startTime, string endTime, string proID, string keyPin, Dictionary<string, string> recordData)
        {
            // Takes UTCSetLicCert's shorter overload, which takes no seal list or signing type.
            PriveDor.BLL.UTCSetLicCert setLicCert = new PriveDor.BLL.UTCSetLicCert();
            return setLicCert.SetLicCertSeal(certInfo, cspName, keyAlgorithm, keyLength, containerName, certType, startTime,
                endTime, proID, keyPin, recordData);
        }

        [Obsolete]
        public string SetLicCertSealObslote(string certInfo, string cspName, string keyAlgorithm, int keyLength, string containerName, int certType
            , string startTime, string endTime, string proID, string keyPin, List<Dictionary<string, string>> sealInfos, Dictionary<string, string> recordData)
        {
            TorbeRio.Return returnData = new TorbeRio.Return();

            // certType is overwritten with 1 regardless of the argument.
            certType = 1;

            PRIDEVIOServices service = new PRIDEVIOServices();

            try
            {
                // Here NeedSetCert must contain "true" to run SetCertInfo. A read failure is
                // caught below and skips certificate writing, whereas GetPKCS10_Test treats a read
                // failure as "true".
                string needSetCert = UTCEnDe.readProfile("Cert", "NeedSetCert")[0];
                string setCertResult = string.Empty;
                if (needSetCert.Contains("true"))
                {
                    setCertResult = SetCertInfo(certInfo, cspName, keyAlgorithm, keyLength, containerName, certType, recordData);
                    JObject lastErrorResult = (JObject)JsonConvert.DeserializeObject(setCertResult);

                    // A Code other than "0" returns SetCertInfo's JSON unchanged. If the JSON has
                    // no Code, the resulting exception is caught below and the method goes on to
                    // the seal step.
                    if (!lastErrorResult["Code"].ToString().Equals("0"))
                    {
                        logger.Error(setCertResult);
                        return setCertResult;
                    }
                    logger.Error("制证完成");
                }
            }
            catch (Exception exx)
            {
                logger.Error(exx.ToString());
            }

            try
            {
                // Seal writing runs whether or not the certificate step ran. The finally block
                // then logs out and disposes the library, as SetLicCertSealNoCer does.
                var _r = SetLicCertSealWhoutLogout(certInfo, startTime, endTime, proID, keyPin, sealInfos, recordData);
                logger.Error("制KEY结果：" + _r);
                return _r;
            }
            catch (Exception ex)
            {
                return service.HandleException(ex, out returnData);
            }
            finally
            {
                LogOutFromSlot();
                DisposeLibrary();
            }
        }
    }
}
