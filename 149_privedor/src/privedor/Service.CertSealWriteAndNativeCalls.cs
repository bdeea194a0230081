/*
 * Authorizes a PKCS#11 USB key and writes seal images onto it in one call, and also holds
 * reflection wrappers for an external signing library. SetLicCertSealWhoutLogout checks its
 * inputs, loads the token library, picks the first readable slot and logs in with the PIN. It then
 * runs three write passes over the data objects labelled "10", decrypts the authorization code,
 * and writes each seal as an encrypted data object labelled "11" or "12". Each stage's Return
 * object is serialized to JSON, and the next stage starts only if that JSON's "Code" reads back as
 * "0". The reflection helpers share the static getType and InstanceOB fields: CommonReflect fills
 * them lazily, and the NORLERIA wrappers hand them to UTCFn.CommonReflect_NORLERIA.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Reflection;
using System.Web;
using System.Resources;
using System.Security.Cryptography.Pkcs;
using Pridevio.Cores;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TorbeRio;
using Pridevio.Utils;
using Pridevio.Utils.NLog;
using Pridevio.Entities;
using Net.Pkcs11Admin;
using Net.Pkcs11Interop.HighLevelAPI;
using Net.Pkcs11Interop.LowLevelAPI41;
using Net.Pkcs11Interop.Common;
using Net.Pkcs11Admin.Configuration;
using System.Threading;

namespace privedor
{
    public partial class Service
    {
        #region 授权接口

        /// <summary>
        /// 授权钥匙并写入印章（不登出钥匙）
        /// </summary>
        /// <param name="certInfo">证书信息 base64格式</param>
        /// <param name="startTime">{起始时间 yyyyMMddHHmmss}</param>
        /// <param name="endTime">{结束时间 yyyyMMddHHmmss}</param>
        /// <param name="proID">网上受理平台提供的授权码</param>
        /// <param name="keyPin">钥匙keyPin</param>
        /// <param name="pics">印章list 每个Dictionary中必须要有默认的三个key：1.value{公章文件。p7格式}2.name{印章名称}3.type{印章类型 seal印章、sign签名}</param>
        /// <param name="recordData">记录数据</param>
        internal string SetLicCertSealWhoutLogout(string certInfo, string startTime, string endTime, string proID, string keyPin, List<Dictionary<string, string>> pics, Dictionary<string, string> recordData)
        {
            // Every exit returns a JSON string serialized from a Return object. reclass is reused
            // across all stages, and later stages often only overwrite Code and Result on whatever
            // object it holds. Each of the five required inputs is checked before any library is
            // loaded, so a missing value returns E0x03000001 without touching a token. certInfo is
            // not checked here.
            Return reclass = new Return();
            // j receives the CKR code from Login, and both the PIN checks and the switch below
            // branch on it.
            CKR j = 0;
            PRIDEVIOServices pridevio = new PRIDEVIOServices();
            //授权起始时间为空
            if (startTime == null || startTime.Equals(String.Empty))
            {
                logger.Error("授权开始时间为空");
                reclass = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                return JsonConvert.SerializeObject(reclass);
            }
            //授权结束时间为空
            if (endTime == null || endTime.Equals(String.Empty))
            {
                logger.Error("授权结束时间为空");
                reclass = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                return JsonConvert.SerializeObject(reclass);
            }
            //经过网上受理平台进行签名过后的授权码
            if (proID == null || proID.Equals(String.Empty))
            {
                logger.Error("授权码为空");
                reclass = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                return JsonConvert.SerializeObject(reclass);
            }
            //印章列表为空
            if (pics == null || pics.Count <= 0)
            {
                logger.Error("印章ID为空");
                reclass = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                return JsonConvert.SerializeObject(reclass);
            }
            //钥匙密码为空
            if (keyPin == null || keyPin.Equals(String.Empty))
            {
                logger.Error("印章名称为空");
                reclass = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                return JsonConvert.SerializeObject(reclass);
            }
            // j1 and list1 are replaced with real data once the token is read. Until then they
            // only keep the later code from working on unassigned locals.
            List<Pkcs11DataObjectInfo> j1 = new List<Pkcs11DataObjectInfo>();
            List<Object> list1 = new List<Object>();
            string j3 = String.Empty;//钥匙序列号(唯一标识)
            string j4 = String.Empty;//服务KEY的密钥

            Pkcs11TokenInfo j21 = null;
            // resultLast is the value inspected at the very end. It is set only after every seal
            // in pics has been written, so it stays empty when any gate before the seal loop fails
            // without returning.
            string resultLast = String.Empty;
            // getKeyTypeAndLoadDll supplies the key-type list that LoadDllLibrary uses to pick a
            // library. The same list is passed into the wrong-PIN error below.
            List<string> listKeyType = pridevio.getKeyTypeAndLoadDll();
            _selectedLibrary = pridevio.LoadDllLibrary(listKeyType);
            if (_selectedLibrary == null)
            {
                reclass = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000009));
                logger.Error(JsonConvert.SerializeObject(reclass));
                return JsonConvert.SerializeObject(reclass);
            }
            // A library that loads but reports zero slots returns E0x03000006 before any token is
            // read.
            if (_selectedLibrary.Slots.Count <= 0)
            {
                reclass = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000006));
                logger.Error(JsonConvert.SerializeObject(reclass));
                return JsonConvert.SerializeObject(reclass);
            }
            try
            {
                // _selectedSlot is a shared field, so it is cleared first. Without this, a slot
                // chosen by an earlier call would survive when no slot in this scan yields token
                // info.
                _selectedSlot = null;
                var temp = _selectedLibrary.Slots;
                for (int i = 0; i < temp.Count; i++)
                {
                    Pkcs11TokenInfo t = null;
                    // A slot whose ReadTokenInfo throws is logged and skipped, the same as one
                    // that returns null. The first slot with token info is used: with slots A
                    // (throws), B (ok) and C (ok), B is selected and C is never read.
                    try
                    {
                        t = temp[i].ReadTokenInfo();
                    }
                    catch (Exception e)
                    {
                        logger.Error("查找钥匙信息出现错误：" + e);
                    }
                    if (t == null)
                    {
                        logger.Info("无可用的slot");
                        continue;
                    }
                    else
                    {
                        //找到了可用的slot
                        _selectedSlot = temp[i];
                        logger.Info("找到可用的slot");
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                // This catch covers failures while enumerating the Slots collection itself, not
                // the per-slot reads, which are caught inside the loop.
                reclass = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000000), e);
                logger.Error(e.ToString());
                return JsonConvert.SerializeObject(reclass);
            }
            if (_selectedSlot == null)
            {

                reclass = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000033));
                logger.Error(JsonConvert.SerializeObject(reclass));
                return JsonConvert.SerializeObject(reclass);
            }
            //登录
            try
            {
                // Login is attempted even when a session may already be open.
                // CKR_USER_ALREADY_LOGGED_IN is accepted below as success, and any exception Login
                // throws returns E0x03000000 with the exception attached.
                j = _selectedSlot.Login(_userType, keyPin);
            }
            catch (Exception e)
            {
                reclass = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000000), e);
                logger.Error(e.ToString());
                return JsonConvert.SerializeObject(reclass);
            }
            // The two PIN failures are separated out before the switch. A wrong PIN returns
            // E0x03000008 together with the key-type list, and a locked PIN returns E0x03000022.
            if (j == CKR.CKR_PIN_INCORRECT)//usb-key配置错误
            {
                reclass = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000008), listKeyType);
                logger.Error(JsonConvert.SerializeObject(reclass));
                return JsonConvert.SerializeObject(reclass);
            }
            else if (j == CKR.CKR_PIN_LOCKED)
            {
                reclass = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000022));
                logger.Error(JsonConvert.SerializeObject(reclass));
                return JsonConvert.SerializeObject(reclass);
            }
            switch (j)
            {
                case CKR.CKR_OK://登录成功
                case CKR.CKR_USER_ALREADY_LOGGED_IN://已登录
                    //设置用户钥匙密码和钥匙对象
                    if (j == CKR.CKR_OK)
                    {
                        // Only a fresh login (CKR_OK) stores the PIN and slot in PridevioEUkey.
                        // When the user was already logged in, those fields keep whatever an
                        // earlier login stored.
                        PridevioEUkey.KeyPin = keyPin;
                        PridevioEUkey.p11slot = _selectedSlot;
                    }
                    //策略，钥匙里面有证书：DataObjectAttributes，公钥入钥匙库条件：CertificateAttributes的证书对应pkcs11中的已经存在的私钥
                    List<Pkcs11CertificateInfo> p11list = new List<Pkcs11CertificateInfo>();
                    List<Pkcs11KeyInfo> p11keylist = new List<Pkcs11KeyInfo>();
                    // The certificates on the token are read once, before any writes, and are used
                    // only for the subject-name comparison below.
                    p11list = _selectedSlot.ReadCertificates();
                    _selectedSlot.ReadKeys();
                    bool hasSameCert = false;
                    string certSN = string.Empty;
                    try
                    {
                        logger.Error("certInfo:" + certInfo );
                        // certInfo is decoded from base64 and parsed as an X509Certificate2. If
                        // decoding or parsing fails, the error is only logged and the method
                        // carries on.
                        X509Certificate2 certN = new X509Certificate2(Convert.FromBase64String(certInfo));
                        certSN = certN.SubjectName.Name;
                    }catch (Exception ex)
                    {
                        logger.Error("证书信息"+ex.ToString());
                    }
                    // Token certificates are compared on the full subject distinguished name
                    // string only, not on serial number or issuer. Entries with a null label are
                    // skipped before their value is parsed.
                    foreach (Pkcs11CertificateInfo temp in p11list)
                    {
                        if(temp != null && temp.CkaLabel != null)
                        {
                            X509Certificate2 cert = new X509Certificate2(temp.CkaValue);
                            string certThis = cert.SubjectName.Name;
                            if(certSN != null && certSN.Equals(certThis))
                            {
                                hasSameCert = true;
                                break;
                            }
                        }
                    }
                    // A missing match does not stop the method. E0x03000043 is logged and assigned
                    // to reclass, but all three write passes below still run.
                    if (!hasSameCert)
                    {
                        reclass = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000043));
                        logger.Error("可能没刷新，还没读到钥匙：" + JsonConvert.SerializeObject(reclass));
                    }
                    //解密印章
                    string resultLastKey = string.Empty;
                    try
                    {
                        //读取P11中的信息
                        try
                        {
                            // GetKeyInfoWithOutLogout returns a list with the data objects at
                            // index 0 and the token info at index 1, and both casts depend on that
                            // order. A wrong element type throws InvalidCastException, which is
                            // handled by the catch that calls HandleException.
                            list1 = GetKeyInfoWithOutLogout(keyPin);
                            j1 = (List<Pkcs11DataObjectInfo>)list1[0];
                            if (j1 == null)
                            {
                                reclass = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                                logger.Error(JsonConvert.SerializeObject(reclass));
                                return JsonConvert.SerializeObject(reclass);
                            }
                            j21 = (Pkcs11TokenInfo)list1[1];
                            if (j21 == null)
                            {
                                reclass = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000035));
                                logger.Error(JsonConvert.SerializeObject(reclass));
                                return JsonConvert.SerializeObject(reclass);
                            }
                            j3 = j21.SerialNumber;
                            // The key for every decrypt and encrypt below is the token serial
                            // number followed by UTCKEYTAG.utckey. For a serial "0001" the key is
                            // "0001" with that tag appended, so each key is tied to its own
                            // token's serial.
                            j4 = j3 + UTCKEYTAG.utckey;
                            bool hasSame = false;
                            logger.Info("p11doi的元素个数" + j1.Count); 
                            try
                            {
                                foreach (var item in j1)
                                {
                                    string tempsting = "";
                                    tempsting = (string)(Object)item.CkaLabel;
                                    logger.Info("CkaApplication:" + item.CkaApplication+"，CkaLabel：" + tempsting);
                                    // An object qualifies when its label is null, "10", or "10"
                                    // followed by a NUL character. Every qualifying object is
                                    // processed, so with several matches reclass ends up holding
                                    // the outcome of the last one.
                                    if ((hasSame && item == null) || (tempsting == null) || (tempsting == "10\0" || tempsting.Equals("10")))
                                    {
                                        hasSame = true;
                                        //这里解密*************************************start
                                        try
                                        {
                                            string att = null;
                                            byte[] attv = null;
                                            // The stored value is read as UTF-8 text and decrypted
                                            // with j4. The result is turned back into a string
                                            // using the system default encoding, and CRLF pairs
                                            // are removed before DoAuthStr receives it. The second
                                            // and third passes repeat these same steps.
                                            _selectedSlot.ExportDataObject(item, out att, out attv);
                                            string tempdata = System.Text.Encoding.UTF8.GetString(attv);
                                            byte[] de = PRIDEVIOEnDe.PRIDEVIODecryptString(tempdata, j4);
                                            tempdata = System.Text.Encoding.Default.GetString(de);
                                            tempdata = tempdata.Replace("\r\n", "");
                                            //这里解申请证书 将证书放到钥匙库中
                                            List<ObjectAttribute> ge = DoAuthStr(item, j3, tempdata, j4, true, false, "", "", false, "", false, "", false, "", false, "", false, "");
                                            if (PRIDEVIOKey.CreateObjectToKey(_selectedSlot, ge))
                                            {
                                                reclass.Code = "0";
                                                reclass.Result = "true";
                                            }
                                            else
                                            {
                                                reclass.Code = "-1";
                                                reclass.Message = "false";
                                            }
                                            resultLastKey = JsonConvert.SerializeObject(reclass);
                                        }
                                        catch (Exception ex)
                                        {
                                            // Any exception inside a pass returns whatever
                                            // HandleException produces, and every later stage is
                                            // skipped.
                                            return pridevio.HandleException(ex, out reclass);
                                        }
                                    }

                                }
                                if (!hasSame)
                                {
                                    //该数据为空，也要往钥匙库中写
                                    List<ObjectAttribute> emptyObject = DoAuthStr(null, j3, "", j4, false, false, "", "", false, "", false, "", false, "", false, "", false, "");
                                    if (PRIDEVIOKey.CreateObjectToKey(_selectedSlot, emptyObject))
                                    {
                                        reclass.Code = "0";
                                        reclass.Result = "true";
                                    }
                                    else
                                    {
                                        reclass.Code = "-1";
                                        reclass.Message = "false";
                                    }
                                    resultLastKey = JsonConvert.SerializeObject(reclass);
                                }
                            }
                            catch (Exception e)
                            {
                                return pridevio.HandleException(e, out reclass);
                            }
                        }
                        catch (Exception e)
                        {
                            return pridevio.HandleException(e, out reclass);
                        }

                        string ret = string.Empty;
                        if (!resultLastKey.Equals(string.Empty))
                        {
                            // The pass result is round-tripped through JSON and only its Code is
                            // read: {"Code":"0",...} gives ret "0". If no pass result was
                            // produced, ret stays empty and this branch is skipped.
                            ret = ((JObject)JsonConvert.DeserializeObject(resultLastKey))["Code"].ToString();
                        }
                        else
                        {
                            logger.Error("授权失败");
                        }
                        // The stages are nested gates. Pass two runs only if pass one returned
                        // Code "0", pass three only if pass two did, and the seals only if pass
                        // three did. A non-"0" code falls through to the end with resultLast still
                        // empty, and the method then returns the empty string.
                        if (ret.Equals("0"))
                        {//返回值为0说明成功
                            //开始授权（P1.DO不需要其他字段）
                            string resultThat = string.Empty;
                            bool hasSame = false;
                            logger.Info("p11doi的元素个数" + j1.Count);
                            try
                            {
                                // Data objects are read again because pass one may have created or
                                // changed some. Each later pass works on the token's current
                                // contents, not on the list that GetKeyInfoWithOutLogout returned.
                                j1 = _selectedSlot.ReadDataObjects();
                                foreach (var item in j1)
                                {
                                    string tempsting = "";
                                    tempsting = (string)(Object)item.CkaLabel;
                                    logger.Info("CkaApplication:" + item.CkaApplication + "，CkaLabel：" + tempsting);
                                    if ((hasSame && item == null) || (tempsting == null) || (tempsting == "10\0" || tempsting.Equals("10")))
                                    {
                                        hasSame = true;
                                        //这里解密*************************************start
                                        try
                                        {
                                            string att = null;
                                            byte[] attv = null;
                                            _selectedSlot.ExportDataObject(item, out att, out attv);
                                            string tempdata = System.Text.Encoding.UTF8.GetString(attv);
                                            byte[] de = PRIDEVIOEnDe.PRIDEVIODecryptString(tempdata, j4);
                                            tempdata = System.Text.Encoding.Default.GetString(de);
                                            tempdata = tempdata.Replace("\r\n", "");
                                            //这里解申请证书 将证书放到钥匙库中
                                            List<ObjectAttribute> lastInfo = DoAuthStr(item, j3, tempdata, j4, true, true, startTime, endTime, false, "", false, "", false, "", false, "", false, "");
                                            if (PRIDEVIOKey.CreateObjectToKey(_selectedSlot, lastInfo))
                                            {
                                                reclass.Code = "0";
                                                reclass.Result = "true";
                                            }
                                            else
                                            {
                                                reclass.Code = "-1";
                                                reclass.Message = "false";
                                            }
                                            resultThat = JsonConvert.SerializeObject(reclass);
                                        }
                                        catch (Exception ex)
                                        {
                                            return pridevio.HandleException(ex, out reclass);
                                        }
                                    }

                                }
                                if (!hasSame)
                                {
                                    //该数据为空，也要往钥匙库中写
                                    List<ObjectAttribute > emptyObject = DoAuthStr(null, j3, "", j4, false, true, startTime, endTime, false, "", false, "", false, "", false, "", false, "");
                                    if (PRIDEVIOKey.CreateObjectToKey(_selectedSlot, emptyObject))
                                    {
                                        reclass.Code = "0";
                                        reclass.Result = "true";
                                    }
                                    else
                                    {
                                        reclass.Code = "-1";
                                        reclass.Message = "false";
                                    }
                                    resultThat = JsonConvert.SerializeObject(reclass);
                                }
                            }
                            catch (Exception e)
                            {
                                return pridevio.HandleException(e, out reclass);
                            }
                            string ret1 = string.Empty;
                            if (!resultThat.Equals(string.Empty))
                            {
                                ret1 = ((JObject)JsonConvert.DeserializeObject(resultThat))["Code"].ToString();
                            }
                            if (ret1.Equals("0"))
                            {//OID授权成功 写进钥匙 证书|proId
                                string resultAuth = string.Empty;
                                string admin = string.Empty;
                                string securityCode = String.Empty;
                                try
                                {
                                    if (!proID.Equals("") && proID != null)
                                    {
                                        logger.Error(proID);
                                        // The authorization code is RSA-decrypted with the key
                                        // held in the embedded resource test, and its plaintext
                                        // must contain '|'. For "abc|xyz", admin is "abc" and
                                        // securityCode is "xyz". Any text after a second '|' is
                                        // ignored.
                                        string proIDDE = PRIDEVIOCrypt.PRIDEVIOCrypt.RSADecrypt(proID, PriveDor.Properties.Resources.test, "<RSA_KEY_PASSWORD>",false);
                                        logger.Info("proID解密完成");
                                        if (!proIDDE.Contains("|"))
                                        {
                                            reclass = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000030));
                                            return JsonConvert.SerializeObject(reclass);
                                        }
                                        admin = proIDDE.Split('|')[0];
                                        securityCode = proIDDE.Split('|')[1];

                                    }
                                    else
                                    {
                                        admin = "";
                                        securityCode = "";
                                    }
                                }
                                catch (Exception e)
                                {
                                    // Any exception during decryption or splitting returns
                                    // E0x03000023. Plaintext without '|' returns E0x03000030 from
                                    // inside the try.
                                    reclass = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000023));
                                    logger.Error(e.ToString());
                                    return JsonConvert.SerializeObject(reclass);
                                }
                                //这里要读dataobject中的CkaLebal，找到对应的证书进行授权，授权操作为修改dp.DECryptString(att.Value)后面拼接的字符串，并且记录授权次数
                                //新增授权码的方式进行授权
                                hasSame = false;
                                try
                                {
                                    // Pass three re-reads the objects as well, so it sees what
                                    // pass two wrote.
                                    j1 = _selectedSlot.ReadDataObjects();
                                    foreach (var item in j1)
                                    {
                                        string tempsting = "";
                                        tempsting = (string)(Object)item.CkaLabel;
                                        logger.Info("CkaApplication:" + item.CkaApplication + "，CkaLabel：" + tempsting);
                                        if ((hasSame && item == null) || (tempsting == null) || (tempsting == "10\0" || tempsting.Equals("10")))
                                        {
                                            hasSame = true;
                                            //这里解密*************************************start
                                            try
                                            {
                                                string att = null;
                                                byte[] attv = null;
                                                _selectedSlot.ExportDataObject(item, out att, out attv);
                                                string tempdata = System.Text.Encoding.UTF8.GetString(attv);
                                                byte[] de = PRIDEVIOEnDe.PRIDEVIODecryptString(tempdata, j4);
                                                tempdata = System.Text.Encoding.Default.GetString(de);
                                                tempdata = tempdata.Replace("\r\n", "");
                                                //这里解申请证书 将证书放到钥匙库中
                                                List<ObjectAttribute> putServerF = DoAuthStr(item, j3, tempdata, j4, true, false, "", "", false, "", false, "", true, admin, false, "", true, securityCode);
                                                if (PRIDEVIOKey.CreateObjectToKey(_selectedSlot, putServerF))
                                                {
                                                    reclass.Code = "0";
                                                    reclass.Result = "true";
                                                }
                                                else
                                                {
                                                    reclass.Code = "-1";
                                                    reclass.Message = "false";
                                                }
                                                resultAuth = JsonConvert.SerializeObject(reclass);
                                            }
                                            catch (Exception ex)
                                            {
                                                return pridevio.HandleException(ex, out reclass);
                                            }
                                        }

                                    }
                                    if (!hasSame)
                                    {
                                        //该数据为空，也要往钥匙库中写
                                        List<ObjectAttribute> emptyObject = DoAuthStr(null, j3, "", j4, false, false, "", "", false, "", false, "", true, admin, false, "", true, securityCode);
                                        if (PRIDEVIOKey.CreateObjectToKey(_selectedSlot, emptyObject))
                                        {
                                            reclass.Code = "0";
                                            reclass.Result = "true";
                                        }
                                        else
                                        {
                                            reclass.Code = "-1";
                                            reclass.Message = "false";
                                        }
                                        resultAuth = JsonConvert.SerializeObject(reclass);
                                    }
                                }
                                catch (Exception e)
                                {
                                    return pridevio.HandleException(e, out reclass);
                                }
                                string ret2 = string.Empty;
                                if (!resultAuth.Equals(string.Empty))
                                {
                                    ret2 = ((JObject)JsonConvert.DeserializeObject(resultAuth))["Code"].ToString();
                                }
                                if (ret2.Equals("0"))
                                {//授权次数修改成功 写印章
                                    try
                                    {
                                        // Statistics with category 3 are recorded once
                                        // authorization is complete. A failure here is only
                                        // logged, so it cannot block the seal writes.
                                        new PRIDEVIORemote().AddStatisDetail(recordData, 3);
                                    }
                                    catch (Exception e)
                                    {
                                        logger.Error("线程执行，记录数据出现异常:" + e.ToString());
                                    }
                                    try
                                    {

                                        int success = 0;
                                        // Each seal goes through validate, delete old, encrypt,
                                        // write and register parameters before the next one
                                        // starts. success counts finished seals. The first failure
                                        // returns at once and leaves the seals already written on
                                        // the token.
                                        foreach (Dictionary<string,string> dic in pics ){

                                            string da = string.Empty;
                                            string str3;
                                            string picName = string.Empty;
                                            try
                                            {

                                                // A dictionary without "value" ends the whole call
                                                // with E0x03000001. A missing "name" is only logged
                                                // and leaves picName empty.
                                                da = dic["value"].ToString();
                                            }catch(Exception e)
                                            {
                                                logger.Error(e.ToString());
                                                reclass = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                                                return JsonConvert.SerializeObject(reclass);
                                            }
                                            str3 = string.Empty;
                                            picName = string.Empty;
                                            try
                                            {
                                                picName = dic["name"].ToString();
                                            }
                                            catch (Exception e)
                                            {
                                                logger.Error(e.ToString());
                                            }
                                            string typeSealStr = string.Empty;
                                            try
                                            {
                                                typeSealStr = dic["type"].ToString();
                                                // type is matched by substring, and "seal" is
                                                // checked first. "seal" gives label "11", "sign"
                                                // gives "12", and a value containing both gives
                                                // "11". Any other or missing type leaves str3 empty
                                                // and returns E0x03000001.
                                                if (typeSealStr.Contains("seal"))
                                                {
                                                    str3 = "11";
                                                }else if (typeSealStr.Contains("sign"))
                                                {
                                                    str3 = "12";
                                                }
                                            }
                                            catch (Exception e)
                                            {
                                                logger.Error(e.ToString());
                                            }
                                            if (str3.Equals(string.Empty))
                                            {
                                                reclass = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                                                logger.Error(JsonConvert.SerializeObject(reclass));
                                                return JsonConvert.SerializeObject(reclass);
                                            }
                                            string result = string.Empty;
                                            // 后面添加判定，如果钥匙库里有，就删除***************************************************************************
                                            j1 = _selectedSlot.ReadDataObjects();
                                            //这里要做是否已经存在的验证，如果存在就先删除
                                            foreach (var item in j1)
                                            {
                                                string tempsting = "";
                                                tempsting = (string)(Object)item.CkaLabel;
                                                logger.Info("CkaApplication:" + item.CkaApplication + "，CkaLabel：" + tempsting);
                                                // Objects with a null label are skipped. Any object
                                                // labelled str3, with or without a trailing NUL, is
                                                // deleted, so a new seal of a type replaces the old
                                                // one. With two seals of the same type in pics, the
                                                // second one replaces the first.
                                                if (item != null && tempsting != null )
                                                {
                                                    if (tempsting.Equals(str3) || tempsting.Equals(str3 + "\0"))
                                                    {
                                                        PRIDEVIOKey.DeleteObjectFormKey(_selectedSlot, item);
                                                    }
                                                }
                                            }
                                            //上面判定，如果钥匙库里有，就删除***************************************************************************
                                            try
                                            {
                                                // Token info is read again here so that
                                                // FreePrivateMemory reflects the token after the
                                                // deletions above.
                                                Pkcs11TokenInfo info = _selectedSlot.ReadTokenInfo();
                                                //加密先传进来的数据
                                                //使用原密钥全面加密图片
                                                da = da.Replace("@","+");
                                                // '@' and spaces in the image text are turned back
                                                // into '+' before base64 decoding, so "ab@c d==" is
                                                // decoded as "ab+c+d==". The decoded bytes are then
                                                // encrypted with j4.
                                                da = da.Replace(" ","+");
                                                string base1 = PRIDEVIOEnDe.PRIDEVIOEncryptString(Convert.FromBase64String(da), j4);
                                                // The size check uses the default-encoding bytes of
                                                // the encrypted string, which is the form stored as
                                                // CKA_VALUE.
                                                byte[] tempBuffer = Encoding.Default.GetBytes(base1);
                                                ulong free = info.FreePrivateMemory;
                                                // The free-memory test is strictly greater-than, so
                                                // equal sizes fail. With 2048 bytes free and a
                                                // 3000-byte buffer, the call returns E0x03000015
                                                // with "2", the free memory in kilobytes.
                                                if (free > (ulong)tempBuffer.Length)
                                                {
                                                    try
                                                    {
                                                        List<ObjectAttribute> sealAtts = new List<ObjectAttribute>();
                                                        ClassAttributesDefinition dataObjectDef = Pkcs11Admin.Instance.Config.DataObjectAttributes;
                                                        string passname = null;
                                                        string passvalue = null;
                                                        // sealValues is paired by position with the
                                                        // configured common data-object attributes, and it
                                                        // must have an entry for each one or the indexing
                                                        // throws. The label bytes come from the entry at
                                                        // CKA_LABEL's position, which must be index 4
                                                        // (str3). An attribute whose paired entry is the
                                                        // empty string is left out.
                                                        object[] sealValues = {"CKO_DATA", "True", true ,"False",str3,"pridevio","",base1};
                                                        int indexI = 0;
                                                        foreach (ClassAttribute item in dataObjectDef.CommonAttributes)
                                                        {
                                                            ObjectAttribute item1 = StringUtils.GetDefaultAttribute(item.Value, item.CreateDefaultValue);
                                                            StringUtils.GetAttributeNameAndValue(item1, out passname, out passvalue);
                                                            byte[] sealTagBytes = Encoding.Default.GetBytes(sealValues[indexI].ToString());
                                                            // Values are overridden by attribute name, whatever
                                                            // their position. The result is a token object that
                                                            // is private and not modifiable, with application
                                                            // "pridevio" and the encrypted image as its value.
                                                            if ("CKA_TOKEN".Equals(passname))
                                                            {
                                                                item1 = new ObjectAttribute(item1.Type, true);
                                                            }
                                                            if ("CKA_PRIVATE".Equals(passname))
                                                            {
                                                                item1 = new ObjectAttribute(item1.Type, true);
                                                            }
                                                            if ("CKA_MODIFIABLE".Equals(passname))
                                                            {
                                                                item1 = new ObjectAttribute(item1.Type, false);
                                                            }
                                                            if ("CKA_LABEL".Equals(passname))
                                                            {
                                                                item1 = new ObjectAttribute(item1.Type, sealTagBytes);
                                                            }
                                                            if ("CKA_VALUE".Equals(passname))
                                                            {
                                                                item1 = new ObjectAttribute(item1.Type, base1);
                                                            }
                                                            if ("CKA_APPLICATION".Equals(passname))
                                                            {
                                                                item1 = new ObjectAttribute(item1.Type, "pridevio");
                                                            }
                                                            if (!"".Equals(sealValues[indexI]))
                                                            {
                                                                sealAtts.Add(item1);
                                                            }
                                                            indexI++;
                                                        }

                                                        // The write result is held back until
                                                        // AddSealParmWithOutLogOut has run. If that call
                                                        // returns a non-"0" Code, its JSON is returned as
                                                        // is, even when the object was already written.
                                                        bool isLast = PRIDEVIOKey.CreateObjectToKey(_selectedSlot, sealAtts);
                                                        string lastResult = String.Empty;
                                                        try {
                                                            lastResult = AddSealParmWithOutLogOut(keyPin, str3, typeSealStr, picName, "");
                                                            if(!((JObject)JsonConvert.DeserializeObject(lastResult))["Code"].ToString().Equals("0"))
                                                            {
                                                                return lastResult;
                                                            }
                                                        }
                                                        catch(Exception e)
                                                        {
                                                            return pridevio.HandleException(e, out reclass);
                                                        }

                                                        if (isLast)
                                                        {
                                                            reclass.Code = "0";
                                                            reclass.Result = "success";
                                                        }
                                                        else
                                                        {
                                                            reclass.Code = "-1";
                                                            reclass.Message = "fail";
                                                        }
                                                        result = JsonConvert.SerializeObject(reclass);
                                                    }
                                                    catch (Exception e)
                                                    {
                                                        // This catch covers building the attributes and
                                                        // writing the object. Its failures go through
                                                        // HandleException, not through the generic
                                                        // E0x03000000 below.
                                                        return pridevio.HandleException(e, out reclass);
                                                    }
                                                }
                                                else
                                                {
                                                    reclass = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000015), (float)free / 1024 + "");
                                                    logger.Error("内存不足");
                                                    return JsonConvert.SerializeObject(reclass);
                                                }
                                                // result is always set by this point, because every
                                                // other path inside the block returns. A "-1" from
                                                // the write returns that JSON, and the number of
                                                // seals finished before it is logged.
                                                if (!((JObject)JsonConvert.DeserializeObject(result))["Code"].ToString().Equals("0"))
                                                {
                                                    //写印章失败
                                                    logger.Error("第几个章写入的时候出现问题："+ success);
                                                    return result;
                                                }
                                                else {
                                                    success++;
                                                    // resultLast is set only when the finished count
                                                    // equals pics.Count. For three seals, it is set
                                                    // after the third one.
                                                    if (pics.Count == success)
                                                    {
                                                        reclass.Code = "0";
                                                        reclass.Result = "success";
                                                        resultLast = JsonConvert.SerializeObject(reclass);
                                                    }
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                // Exceptions from the encrypt-and-write block, such
                                                // as invalid base64 in value or a failed token-info
                                                // read, return E0x03000000 without going through
                                                // HandleException.
                                                logger.Error(ex.ToString());
                                                reclass = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000000));
                                                return JsonConvert.SerializeObject(reclass);
                                            }
                                        }
                                        // After the loop, the counter is checked again: zero
                                        // writes give E0x03000044, and a count below pics.Count
                                        // gives E0x03000045.
                                        if (success == 0)
                                        {
                                            reclass = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000044));
                                            return JsonConvert.SerializeObject(reclass);
                                        }
                                        if (pics.Count != success)
                                        {
                                            reclass = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000045));
                                            return JsonConvert.SerializeObject(reclass);
                                        }

                                    }
                                    catch (Exception e)
                                    {
                                        // Exceptions thrown outside the per-seal try, such as from
                                        // ReadDataObjects or the deletions, end up here as
                                        // E0x03000000.
                                        logger.Error(e.ToString());
                                        reclass = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000000));
                                        return JsonConvert.SerializeObject(reclass);
                                    }
                                }
                            }
                        }

                        string ret3 = string.Empty;
                        if (!resultLast.Equals(string.Empty))
                        {
                            ret3 = ((JObject)JsonConvert.DeserializeObject(resultLast))["Code"].ToString();
                        }
                        // On success, statistics with category 4 are recorded and the last reclass
                        // (Code "0", Result "success") is returned. A failure while recording is
                        // only logged.
                        if (ret3.Equals("0"))
                        {
                            try
                            {
                                new PRIDEVIORemote().AddStatisDetail(recordData, 4);
                            }
                            catch (Exception e)
                            {
                                logger.Error("线程执行，记录数据出现异常:" + e.ToString());
                            }
                            return JsonConvert.SerializeObject(reclass);
                        }
                        return resultLast;
                    }
                    catch (Exception e)
                    {
                        // This catch covers everything after a successful login, including the
                        // JSON reads at each gate, and returns through HandleException.
                        return pridevio.HandleException(e, out reclass);
                    }
                default:
                    // Any login code other than CKR_OK and CKR_USER_ALREADY_LOGGED_IN reaches
                    // here, since the two PIN codes were already handled, and it returns
                    // E0x03000031. pridevio.index(j) supplies the text logged for the code.
                    reclass = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000031));
                    logger.Error(pridevio.index(j) + ",电子钥匙登录失败");
                    return JsonConvert.SerializeObject(reclass);
            }

        }
        #endregion
        #region 调用C++dll的接口

        /// <summary>
        /// 调用动态库的接口，无参数
        /// </summary>
        /// <param name="method">方法名</param>
        /// <returns></returns>
        [Obsolete]
        private static object CommonReflect(string method)
        {
            // getType and InstanceOB are static and filled on first use. The type is looked up in
            // ass by className, and one instance is created and then reused by every later call,
            // including the NORLERIA wrappers.
            if (getType == null)
            {
                getType = ass.GetType(className);
            }
            // GetMethod by name alone throws AmbiguousMatchException when the type has overloads
            // of that name. It returns null when no such method exists, and Invoke on that null
            // then throws NullReferenceException.
            MethodInfo method1 = getType.GetMethod(method);
            if (InstanceOB == null)
            {
                InstanceOB = Activator.CreateInstance(getType);
            }
            // Passing null arguments only suits a parameterless method. A method that takes
            // parameters makes Invoke throw TargetParameterCountException.
            return ((object)method1.Invoke(InstanceOB, null));
        }
        /// <summary>
        /// 调用动态库的接口，通用型
        /// </summary>
        /// <param name="method">方法名</param>
        /// <param name="types">参数类型</param>
        /// <param name="paras">参数值</param>
        /// <returns></returns>
        [Obsolete]
        private static object CommonReflect(string method, Type[] types, Object[] paras)
        {
            Object temp = null;
            try
            {
                if (getType == null)
                {
                    getType = ass.GetType(className);
                }
                // The method is chosen by exact parameter types, so types must match the target's
                // signature, in order.
                MethodInfo method1 = getType.GetMethod(method, types);
                if (InstanceOB == null)
                {
                    InstanceOB = Activator.CreateInstance(getType);
                }
                temp = method1.Invoke(InstanceOB, paras);
            }
            catch (Exception e)
            {
                // GetLastErrorDesc is called before the exception is rethrown, but its text is
                // neither stored nor logged here.
                GetLastErrorDesc().ToString();
                throw e;
            }
            return temp;
        }
        /// <summary>
        /// The lookup signature is built from the runtime types of the arguments, so a null csp
        /// throws NullReferenceException before any call is made. The result is unboxed with a
        /// cast, which throws if the library returns null.
        /// </summary>
        [Obsolete]
        private static bool NORLERIA_SetCSPInfo(int length,string csp)
        {
            Type[] t1 = new Type[] { length.GetType(),  csp.GetType()};
            Object[] para1 = new Object[] {length , csp };
            return (bool)UTCFn.CommonReflect_NORLERIA("NORLERIA_SetCSPInfo", getType, InstanceOB, t1, para1);
        }
        /// <summary>
        /// Same pattern as the CSP setter: alg must be non-null for its type to be read, and the
        /// boolean result is unboxed with a cast.
        /// </summary>
        [Obsolete]
        private static bool NORLERIA_SetKeyAlgorithm(string alg)
        {
            Type[] t1 = new Type[] { alg.GetType() };
            Object[] para1 = new Object[] { alg };
            return (bool)UTCFn.CommonReflect_NORLERIA("NORLERIA_SetKeyAlgorithm", getType, InstanceOB, t1, para1);
        }
        /// <summary>
        /// No argument types or values are passed. A null result from the library makes ToString
        /// throw.
        /// </summary>
        [Obsolete]
        private static string NORLERIA_GetContainer()
        {
           return UTCFn.CommonReflect_NORLERIA("NORLERIA_GetContainer", getType, InstanceOB, null, null).ToString();
        }

        /// <summary>
        /// 申请
        /// </summary>
        [Obsolete]
        private static string NORLERIA_PKCS10CertRequisition(string dn, int type,int flags)
        {
            // dn must be non-null because its runtime type is part of the lookup signature. The
            // int arguments are boxed into the object array in the same order as their types.
            Type[] t1 = new Type[] { dn.GetType(),type.GetType(),flags.GetType() };
            Object[] para1 = new Object[] {dn , type ,flags };
            return UTCFn.CommonReflect_NORLERIA("NORLERIA_PKCS10CertRequisition", getType, InstanceOB, t1, para1).ToString();
        }

        /// <summary>
        /// key申请
        /// </summary>
        [Obsolete]
        private static string NORLERIA_PKCS10CertRequisitionwithMD5(string dn, int type, int flags)
        {
            // This is the same call shape as the plain request, only naming a different library
            // method. The result is turned into a string with ToString before the cast.
            Type[] t1 = new Type[] { dn.GetType(), type.GetType(), flags.GetType() };
            Object[] para1 = new Object[] { dn, type, flags };
            return (string)UTCFn.CommonReflect_NORLERIA("NORLERIA_PKCS10CertRequisitionwithMD5", getType, InstanceOB, t1, para1).ToString();
        }

        /// <summary>
        /// 导入证书
        /// </summary>
        [Obsolete]
        private static bool NORLERIA_ImportSignCert(int type,string data, string con)
        {
            // Convert.ToBoolean turns a null result into false, unlike the cast in the setters
            // above, which throws on null. data and con must be non-null for their types to be
            // read.
            Type[] t1 = new Type[] { type.GetType(), data.GetType() , con.GetType()};
            Object[] para1 = new Object[] { type, data , con };
            return Convert.ToBoolean(UTCFn.CommonReflect_NORLERIA("NORLERIA_ImportSignCert", getType, InstanceOB, t1, para1));
        }
        /// <summary>
        /// Like the container query, this passes null types and values and calls ToString on
        /// whatever the library returns.
        /// </summary>
        [Obsolete]
        private static string NORLERIA_GetVersion()
        {
            return UTCFn.CommonReflect_NORLERIA("NORLERIA_GetVersion", getType, InstanceOB, null, null).ToString();
        }
        #endregion


        #region 外设接口
        #endregion
    }
}
