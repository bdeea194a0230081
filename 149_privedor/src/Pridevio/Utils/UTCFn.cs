/*
 * Gathers helpers for a client that works with USB electronic keys and certificates. Settings come
 * from an INI profile in the system directory. USB devices are listed through WMI and matched
 * against configured vendor and product IDs, and machine certificates are checked and pruned by
 * expiry. The HTTP helpers wrap each request in an envelope of version, Unix timestamp, an MD5
 * "sig" and a body, which the authorization checks RC4-encrypt. Those checks cache server codes
 * for two hours under key ID plus project code, so every writer and reader must agree on that key
 * and value format. Other helpers fetch a trusted time from a timestamp service, invoke methods by
 * reflection on assemblies loaded from bytes, render images to Base64 PNG and wrap detached
 * message signing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Net;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Pkcs;
using Newtonsoft.Json.Linq;
using System.Management;
using Pridevio.Entities;
using Newtonsoft.Json;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Xml;
using TorbeRio;
using PriveDor;
using PriveDor.Utils;
using Microsoft.Win32;

namespace Pridevio.Utils
{
    /// <summary>
    /// Holds no instance state; GetKeyCSPName, GetUsbDevices and GetPnDevices need an instance only
    /// because they are declared non-static.
    /// </summary>
    public class UTCFn
    {
        /// <summary>
        /// Native sequential-UUID generator from the Windows RPC runtime; NewUuid treats any
        /// non-zero status as failure and falls back to a random Guid.
        /// </summary>
        [DllImport("rpcrt4.dll", SetLastError = true)]
        static extern int UuidCreateSequential(out Guid guid);
        // kernel32's profile reader in managed code (TorbeRio.IniFile), as Mono has none
        private static int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath)
        {
            // Keeps the kernel32 signature so ReadIniValue can call it unchanged; ReadIniValue
            // ignores the returned count and reads only the buffer.
            return TorbeRio.IniFile.GetPrivateProfileString(section, key, def, retVal, size, filePath);
        }

        // 获取证书
        public static X509Certificate2 GetOnlineCert()
        {
            // Downloads a PKCS#12 bundle from the configured ServiceCert URL and opens it with its
            // private key in the machine key set, exportable and persisted. Any download or parse
            // error is logged and the method returns null, so callers must check for null.
            X509Certificate2 cert = null;
            try
            {
                string url = PriveDor.PriveDor.Default.ServiceCert;
                using (WebClient client = new WebClient())
                {
                    Byte[] x2 = client.DownloadData(url);
                    // PersistKeySet keeps the imported private key in the machine key store after
                    // this X509Certificate2 object is gone.
                    cert = new X509Certificate2(x2, "YOUR_CERT_PASSWORD",
                               X509KeyStorageFlags.MachineKeySet
                               | X509KeyStorageFlags.Exportable
                               | X509KeyStorageFlags.PersistKeySet);
                }
            }
            catch(Exception ex)
            {
                Globals.logger.Error("下载证书：" + ex);
                return null;
            }
            return cert;
        }

        /// <summary>
        /// 获取优先级最高的P11电子钥匙
        /// </summary>
        /// <returns></returns>
        public string GetKeyCSPName()
        {
            // Any failure, from missing settings to no plugged-in key, is logged and gives
            // string.Empty rather than an exception.
            try
            {
                // Takes the first device in WMI enumeration order. A null list from GetUsbDevices
                // throws NullReferenceException and an empty list throws
                // ArgumentOutOfRangeException, and the catch handles both. The CSP name is then
                // read from section VID_<vid>, key CSP_<pid>; for example VID 1234 and PID ABCD
                // read section VID_1234, key CSP_ABCD.
                USPnDevice usbDevice = GetUsbDevices()[0];
                return ReadUtcekaciIniValue("VID_" + usbDevice.VID, "CSP_" + usbDevice.PID);
            }
            catch (Exception e)
            {
                Globals.logger.Error("获取电子钥匙失败：" + e);
                return string.Empty;
            }
        }


        /// <summary>
        /// 此进程中是否快速安全通
        /// </summary>
        /// <returns></returns>
        internal static bool UsingP11()
        {
            // Answers from the cache first. A cached "P11" returns true and any other cached value
            // returns false, without touching the profile.
            string inum = string.Empty;
            const string okStr = "P11";
            try
            {
                object oFlag = CacheUtil.Get("usingp11");
                if (oFlag != null && oFlag.ToString() == okStr)
                {
                    return true;
                }
                else if (oFlag != null && oFlag.ToString() != okStr)
                {
                    return false;
                }
                string systemPath = Environment.SystemDirectory;
                char dSystem = System.IO.Path.DirectorySeparatorChar;
                // The profile is read only when the UTCEKACI file exists in the system directory.
                // Without it, inum stays empty and the result is false.
                FileInfo nF = new FileInfo(systemPath + dSystem + "UTCEKACI");
                if (nF.Exists)
                {
                    inum = TorbeRio.UTCEnDe.readProfile("certSelect", "certLanType")[0];
                }

                if (inum == okStr)
                {
                    // Only a positive answer is cached; the third argument, 2, is a lifetime whose
                    // unit CacheUtil defines. A false answer is worked out again on every call, so
                    // the profile keeps being reread until it says P11.
                    CacheUtil.Set("usingp11", inum, 2);
                    return true;
                }
            }
            catch
            {

            }
            // Any exception ends here as false, including an empty array from readProfile, where
            // [0] throws.
            return false;
        }

        /// <summary>
        /// 是否是证书
        /// </summary>
        /// <returns></returns>
        internal static bool UsingCert()
        {
            // Defaults to true. Only a value of "4" under certSelect/cert, whether cached or
            // freshly read, makes it false. A missing file, an empty value or an exception all
            // leave it true.
            string inum = string.Empty;
            bool b = true;
            try
            {
                object oFlag = CacheUtil.Get("SELECTCERT");
                if (oFlag != null)
                {
                    inum = oFlag.ToString();
                }
                else
                {
                    string systemPath = Environment.SystemDirectory;
                    char dSystem = System.IO.Path.DirectorySeparatorChar;
                    FileInfo nF = new FileInfo(systemPath + dSystem + "UTCEKACI");
                    if (nF.Exists)
                    {
                        inum = TorbeRio.UTCEnDe.readProfile("certSelect", "cert")[0];
                    }
                    // An empty value is not cached, so later calls go back to the profile until a
                    // value appears.
                    if (!string.IsNullOrEmpty(inum))
                    {
                        // 设置缓存
                        CacheUtil.Set("SELECTCERT", inum, 2);
                    }
                }
                // Cached and freshly read values are both the same string, so this one comparison
                // covers both paths.
                if (inum == "4")
                {
                    b = false;
                }
            }
            catch(Exception ex)
            {
                Globals.logger.Error(ex.ToString());
            }
            return b;
        }

        // 获取配置中的USB电子钥匙设备
        public List<USPnDevice> GetUsbDevices()
        {
            // vids and pids are each a single string from the EKeyDriver section. The filter below
            // uses substring Contains, so any configured text that contains a device's ID counts
            // as a match; the list is never split into items.
            string vids = ReadUtcekaciIniValue("EKeyDriver", "vids");
            string pids = ReadUtcekaciIniValue("EKeyDriver", "pids");

            // Returns null, not an empty list, when either setting is missing or no USB PnP entity
            // is found. An empty list is returned only when devices exist but none match.
            if (string.IsNullOrEmpty(vids) || string.IsNullOrEmpty(pids))
            {
                Globals.logger.Error("GetUsbDevices:读取配置文件失败");
            }
            else
            {
                // Guid.Empty adds no device-class filter, so every PnP entity whose ID starts with
                // USB is examined.
                List<USPnDevice> usbDevices = GetPnDevices(Guid.Empty);
                if (usbDevices != null && usbDevices.Count > 0)
                {
                    return usbDevices.FindAll(p => vids.Contains(p.VID) && pids.Contains(p.PID));
                }
            }
            return null;
        }

        // 获取所有PnP接口设备
        private List<USPnDevice> GetPnDevices(Guid classGuid)
        {
            // Builds the WMI query for Win32_PnPEntity. It keeps only USB-prefixed IDs, and can be
            // narrowed to one device class.
            List<USPnDevice> pnpDevices = new List<USPnDevice>();
            string sqlStr = "SELECT * FROM Win32_PnPEntity WHERE PNPDeviceID LIKE 'USB%' ";
            if (classGuid != Guid.Empty)
            {
                // Format "B" renders the GUID in braces, the text form compared against the
                // ClassGuid property.
                sqlStr += " AND ClassGuid='" + classGuid.ToString("B") + "'";
            }

            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(sqlStr))
            using (ManagementObjectCollection collection = searcher.Get())
            if (collection != null)
            {
                foreach (ManagementObject mo in collection)
                {
                    try
                    {
                        // A null PNPDeviceID makes Regex.Match throw ArgumentNullException, which
                        // the catch logs before moving to the next entity.
                        string pnPDeviceId = mo["PNPDeviceID"] as string;

                        // Pulls out the VID/PID pair, each at least four uppercase hex digits. For
                        // USB\VID_1234&PID_ABCD\5&1 the match is VID_1234&PID_ABCD; entities
                        // without such a pair are skipped.
                        Match m = Regex.Match(pnPDeviceId, @"VID_[0-9|A-F]{4,}&PID_[0-9|A-F]{4,}");
                        if (m.Success)
                        {
                            // Splitting on "&" gives ["VID_1234", "PID_ABCD"]. Substring(4) then
                            // strips the four-character prefixes, giving VID 1234 and PID ABCD.
                            string[] usb_info = m.Value.Split(new string[] { "&" }, StringSplitOptions.RemoveEmptyEntries);

                            USPnDevice device = new USPnDevice();
                            device.PNPDeviceID = pnPDeviceId;

                            device.Name = mo["Name"] as string;
                            device.Description = mo["Description"] as string;
                            device.Service = mo["Service"] as string;
                            device.Status = mo["Status"] as string;
                            device.VID = usb_info[0].Substring(4);
                            device.PID = usb_info[1].Substring(4);
                            // ClassGuid is parsed only when present. A string the Guid constructor
                            // rejects throws before Add, so that device is dropped and the error
                            // is logged.
                            if (mo.GetPropertyValue("ClassGuid") != null)
                            {
                                device.ClassGuid = new Guid(mo["ClassGuid"] as string);
                            }

                            pnpDevices.Add(device);
                        }
                    }
                    catch (Exception ex)
                    {
                        Globals.logger.Error("获取USB设备异常：" + ex.Message);
                    }
                    finally
                    {
                        // Each ManagementObject is disposed in finally, so its COM wrapper is
                        // released whether parsing succeeded or not.
                        mo.Dispose();
                    }
                }
            }
            return pnpDevices;
        }

        /// <summary>
        /// Delegates entirely to ValidateUtil.IsNumberAndLitter; the accepted character set is
        /// defined there.
        /// </summary>
        public static bool ISRigntDriverID(string keyid)
        {
            bool res = false;
            res = ValidateUtil.IsNumberAndLitter(keyid);
            return res;
        }
        /// <summary>
        /// Classifies by a case-sensitive prefix only. An ID starting with "UTC" is not P11;
        /// anything else, including an empty string, is P11. A null argument throws.
        /// </summary>
        public static bool UsingP11(string usingID)
        {
            if (usingID.StartsWith("UTC"))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 检查证书有效期
        /// </summary>
        /// <returns></returns>
        public static int CheckCertDateTime(X509Certificate2 cert)
        {
            // Return codes: 0 means usable, 1 means expired or matching the serial in
            // ServiceCert2018_NO, 2 means it expires within chktime days, and 3 means an
            // exception, such as a null certificate. Example: if NotAfter is five days from now,
            // it passes the expiry test, but now plus 10 days is later, so the result is 2.
            try
            {
                DateTime dt = DateTime.Now;
                DateTime notAfter = cert.NotAfter;
                if (DateTime.Compare(dt, notAfter) > 0)
                {
                    return 1;
                }
                // The serial is lowercased before comparison, so the configured ServiceCert2018_NO
                // value must be lowercase hex to ever match.
                string SerialNumber = cert.SerialNumber.ToLower();
                if(SerialNumber== PriveDor.PriveDor.Default.ServiceCert2018_NO)//检查到ca是老的机构
                {
                    return 1;
                }

                // The warning window is in days; raising it marks certificates as near-expiry
                // (code 2) earlier.
                int chktime = 10;
                if (DateTime.Compare(dt.AddDays(chktime), notAfter) > 0)
                {
                    return 2;
                }
            }
            catch (Exception ex)
            {
                Globals.logger.Error("时间检验：" + ex);
                return 3;
            }
            return 0;
        }

        /// <summary>
        /// Looks through LocalMachine\My, considering only certificates whose subject name contains
        /// a fixed domain suffix. Those rated 1 by CheckCertDateTime are deleted from the store.
        /// Returns true if any matching certificate was kept, including ones rated 2 or 3.
        /// </summary>
        public static bool GetAvailableCertListIsInLine(out X509Certificate2 certnow)
        {
            certnow = null;
            X509Store storeuser = null;
            try
            {
                X509Certificate2Collection userCert = new X509Certificate2Collection();
                storeuser = new X509Store(StoreName.My, StoreLocation.LocalMachine);
                try
                {
                    // ReadWrite is needed because Remove below deletes from the machine store. If
                    // the open fails, for instance for lack of rights on that store, the method
                    // logs and returns false.
                    storeuser.Open(OpenFlags.ReadWrite);
                    // Certificates returns its own collection, so removing entries from the store
                    // inside the loop does not disturb this enumeration.
                    userCert = storeuser.Certificates;
                }
                catch (Exception ex)
                {
                    Globals.logger.Error("服务器证书查询：" + ex);
                    return false;
                }
                if (userCert.Count <= 0)
                {
                    return false;
                }
                int nowcnt = 0;
                foreach (X509Certificate2 cert in userCert)
                {
                    if (!cert.SubjectName.Name.Contains(".braderex.example"))
                    {
                        continue;
                    }
                    int v = CheckCertDateTime(cert);
                    if (v == 1)//删除不能使用的证书
                    {
                        storeuser.Remove(cert);
                    }
                    if (v != 1)
                    {
                        nowcnt++;
                        // certnow ends up as the last kept certificate in store order, not the one
                        // with the latest expiry.
                        certnow = cert;
                    }
                }
                if (nowcnt > 0)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                Globals.logger.Error("服务器证书：" + ex);
            }
            finally
            {
                // Close runs on every path, including the early returns inside the try.
                if (storeuser != null)
                {
                    storeuser.Close();
                }
            }
            return false;
        }

        #region Http Tool 

        /// <summary>
        /// Encrypted envelope used by ChkISBindDevice. dics is serialized to JSON and RC4-encrypted
        /// with MD5(shared key + timestamp), then posted with ver, tsp and sig = MD5(sigMd5val).
        /// Example: timestamp 1000 makes the RC4 key MD5(shared key + "1000"), so the server must
        /// use the same tsp to decrypt.
        /// </summary>
        internal static string BaseChk(Dictionary<string, string> dics, string url, string sigMd5val, string version, int timestamp)
        {
            string strBefore = JsonUtil.Serialize(dics);
            string key = "YOUR_SHARED_KEY" + timestamp;
            string strEncry = EnDeUtil.Rc4Encrypt(strBefore, MD5Crypto.GetMD5(key));
            Dictionary<string, object> dicPars = new Dictionary<string, object>();
            dicPars.Add("ver", version);
            dicPars.Add("tsp", timestamp);
            dicPars.Add("sig", MD5Crypto.GetMD5(sigMd5val));
            dicPars.Add("body", strEncry);
            // The true and 0 arguments pass straight through to HttpUtil.HttpPost, which defines
            // their meaning; the raw response text is returned without parsing.
            string jsonS = HttpUtil.HttpPost(url, JsonUtil.Serialize(dicPars), true, 0);
            return jsonS;
        }

        /// <summary>
        /// Unlike BaseChk, the body is plain JSON, not encrypted. sig is the MD5 of version,
        /// timestamp and shared key concatenated, for example "10" + "1000" + key. Network or
        /// serialization failures are logged and return null.
        /// </summary>
        public static string GetFileAbs(string sigCode, string sealData)
        {
            try
            {
                string url = PriveDor.PriveDor.Default.UTCSSC_Host + "/api/sig/XMQ3001";
                string version = "10";
                int timestamp = DateUtil.GetUnixTime();
                Dictionary<string, string> dic = new Dictionary<string, string>()
                {
                    {"sigCode",sigCode},
                    {"sealData",sealData }
                };
                string bpStr = JsonUtil.Serialize(dic);
                string keyAb = "YOUR_SHARED_KEY";
                Dictionary<string, object> requestDic = new Dictionary<string, object>();
                requestDic.Add("ver", version);
                requestDic.Add("tsp", timestamp);
                requestDic.Add("sig", MD5Crypto.GetMD5(version + timestamp + keyAb));
                requestDic.Add("body", bpStr);
                return HttpUtil.HttpPost(url, JsonUtil.Serialize(requestDic), true, 0);
            }
            catch (Exception ex)
            {
                Globals.logger.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Same envelope as GetFileAbs, with five body fields; keyid travels under the name sigBy.
        /// The endpoint differs only in its last path segment.
        /// </summary>
        public static string GetFileSigData(string qrId, string sigData, string keyid, string sigCertDn, string sealData)
        {
            try
            {
                string url = PriveDor.PriveDor.Default.UTCSSC_Host + "/api/sig/XMQ3002";
                // 这里是10代表版本
                string version = "10";
                int timestamp = DateUtil.GetUnixTime();
                Dictionary<string, object> dic = new Dictionary<string, object>()
                {
                    {"qrId",qrId},
                    {"sigData",sigData },
                    {"sigBy",keyid },
                    {"sigCertDn",sigCertDn },
                    {"sealData",sealData }
                };
                string bpStr = JsonUtil.Serialize(dic);
                string keyAb = "YOUR_SHARED_KEY";
                Dictionary<string, object> requestDic = new Dictionary<string, object>();
                requestDic.Add("ver", version);
                requestDic.Add("tsp", timestamp);
                requestDic.Add("sig", MD5Crypto.GetMD5(version + timestamp + keyAb));
                requestDic.Add("body", bpStr);
                return HttpUtil.HttpPost(url, JsonUtil.Serialize(requestDic), true, 0);
            }
            catch (Exception ex)
            {
                Globals.logger.Error(ex);
                return null;
            }
        }
        /// <summary>
        /// 检查是否绑定
        /// </summary>
        public static JsonData<object> ChkISBindDevice(string keyid)
        {
            // The fixed uuid and src values go into both the body and the signature string, and
            // nickname also makes up the cache key suffix.
            string nickname = "nickname";
            string src = "indeamon";
            object checkCache = null;
            try
            {
                // Cache read errors are swallowed and treated as a miss.
                checkCache = CacheUtil.Get(keyid + nickname);
            }
            catch
            {

            }
            if (checkCache != null)
            {
                // The cast assumes this key holds a JsonData<object>. Only this method writes it,
                // so the type holds unless another writer uses the same key.
                return (JsonData<object>)checkCache;
            }
            try
            {
                string strHost = PriveDor.PriveDor.Default.HostName;
                string url = strHost + "/utcbpc/api/organ/check.keyowner";
                string version = "10";
                int timestamp = DateUtil.GetUnixTime();
                // Signature input is version, timestamp, uuid, key ID and source concatenated, for
                // example "10" + "1000" + "nickname" + keyid + "indeamon". BaseChk then hashes it
                // with MD5.
                string sigStr = version + timestamp + nickname + keyid + src;
                string strJson = BaseChk(
                    new Dictionary<string, string>() { { "keyId", keyid }, { "uuid", nickname }, { "src", src } },
                    url, sigStr, version, timestamp
                    );
                JsonData<object> data = JsonUtil.DeserializeJson<object>(strJson);
                // The parsed reply is cached for two hours whatever its code, so a negative answer
                // is also reused until it expires.
                CacheUtil.Set(keyid + nickname, data, new TimeSpan(2, 0, 0));
                return data;
            }
            catch (Exception ex)
            {
                Globals.logger.Error(ex);
            }
            // Network or parse errors are logged and give null, and nothing is cached, so the next
            // call tries the server again.
            return null;
        }



        /// <summary>
        /// Registers a key–project authorization at add.keyprojauth, sending the key ID, project
        /// code and the certificate's expiry Unix time. A cached code of "0" for keyid + procode
        /// returns Code "0" without a request. Any other cached value is ignored and the server is
        /// asked again. Errors are logged and rethrown.
        /// </summary>
        public static JsonData<AuthStatusChk> GetChkOutDKey(string procode)
        {
            object ochk = null;
            try
            {
                JsonData<AuthStatusChk> jd = new JsonData<AuthStatusChk>();
                string keyid = PridevioEUkey.KeyId;
                PridevioECert cert = PridevioEUkey.Cert;
                // Both branches throw, reporting a missing key ID separately from a missing
                // certificate. Past this point cert is non-null with a DN.
                if (cert == null || string.IsNullOrEmpty(cert.CertDN))//这个地方有可能会得到证书信息为null
                {
                    if (string.IsNullOrEmpty(keyid))
                    {
                        throw new Exception("电子钥匙信息读取失败了");
                    }
                    throw new Exception("证书获取失败了");
                }
                string version = "10";
                int timestamp = DateUtil.GetUnixTime();
                Dictionary<string, object> dic = new Dictionary<string, object>() { { "keyId", keyid }, { "projCode", procode }, };
                try
                {
                    ochk = CacheUtil.Get(keyid + procode);
                }
                catch
                {

                }
                // Only success is short-circuited. A cached failure code still leads to a new
                // server call, which overwrites the cache.
                if (ochk != null && ochk.ToString() == "0")
                {
                    jd.Code = "0";
                    return jd;
                }
                if (cert != null)
                {
                    // 这里边就是传输过去的数据
                    dic.Add("certExpTime", cert.ExpireUnixTime);
                }
                else
                {
                    dic.Add("certExpTime", "");
                }
                string strBefore = JsonUtil.Serialize(dic);
                string key = "YOUR_SHARED_KEY" + timestamp;
                // 经过Rc4加密后的json数据
                string strEncry = EnDeUtil.Rc4Encrypt(strBefore, MD5Crypto.GetMD5(key));
                Dictionary<string, object> dicPars = new Dictionary<string, object>();
                dicPars.Add("ver", version);
                dicPars.Add("tsp", timestamp);
                // Here sig is the MD5 of the timestamp alone, unlike BaseChk, which hashes a
                // string supplied by the caller.
                dicPars.Add("sig", MD5Crypto.GetMD5(timestamp + ""));
                dicPars.Add("body", strEncry);
                string strHost = PriveDor.PriveDor.Default.HostName;
                string url = strHost + "/utcbpc/key/add.keyprojauth";
                string jsonS = HttpUtil.HttpPost(url, JsonUtil.Serialize(dicPars), true, 0);
                // 解析返回的json数据
                JsonData<AuthStatusChk> data = JsonUtil.DeserializeJson<AuthStatusChk>(jsonS);
                // Only the Code string is cached, under the same keyid + procode key that
                // GetChkLic and SaveChkLic read. A "0" stored by any of the three short-circuits
                // the others for two hours. A null deserialization result throws here and is
                // rethrown.
                CacheUtil.Set(keyid + procode, data.Code, new TimeSpan(2, 0, 0));
                Globals.logger.Error("检查授权：" + jsonS);
                return data;
            }
            catch (Exception ex)
            {
                Globals.logger.Error(ex);
                throw ex;
            }

        }

        /// <summary>
        /// 检查授权
        /// </summary>
        /// <param name="procode"></param>
        /// <returns></returns>
        public static JsonData<AuthStatusChk> GetChkLic(string procode)
        {
            // 缓存
            object ochk = null;
            // Checks an existing authorization at check.keyprojauth. Unlike GetChkOutDKey, a
            // missing certificate or DN returns Code "0" at once without a request. A missing key
            // ID or empty project code throws instead.
            try
            {
                JsonData<AuthStatusChk> jd = new JsonData<AuthStatusChk>();
                if (string.IsNullOrEmpty(PridevioEUkey.KeyId))
                {
                    throw new Exception("没有读取到电子钥匙");
                }
                // 读取电子钥匙的唯一标识
                string keyid = PridevioEUkey.KeyId.Trim();
                // 去掉多余的空字符
                keyid = keyid.Replace("\0", "");
                // This key ID has been trimmed and stripped of NUL characters. GetChkOutDKey and
                // SaveChkLic use the raw PridevioEUkey.KeyId, so their cache keys differ from this
                // one when the raw ID carries padding.
                PridevioECert cert = PridevioEUkey.Cert;
                if (cert == null || string.IsNullOrEmpty(cert.CertDN))
                {
                    jd.Code = "0";
                    return jd;
                }
                string version = "10";
                int timestamp = DateUtil.GetUnixTime();
                Dictionary<string, string> dic = new Dictionary<string, string>() { { "keyId", keyid } };
                // This check runs after the certificate check. With no certificate, an empty
                // project code still returns Code "0" rather than throwing.
                if (string.IsNullOrEmpty(procode))
                {
                    throw new Exception("项目码为空");
                }
                dic.Add("projCode", procode);
                try
                {
                    ochk = CacheUtil.Get(keyid + procode);
                }
                catch
                {

                }
                if (ochk != null && ochk.ToString() == "0")
                {
                    jd.Code = "0";
                    return jd;
                }
                if (cert != null)
                {
                    dic.Add("certDn", cert.CertDN);
                }
                else
                {
                    dic.Add("certDn", "");
                }
                string strBefore = JsonUtil.Serialize(dic);
                string key = "YOUR_SHARED_KEY" + timestamp;
                string strEncry = EnDeUtil.Rc4Encrypt(strBefore, MD5Crypto.GetMD5(key));
                Dictionary<string, object> dicPars = new Dictionary<string, object>();
                dicPars.Add("ver", version);
                dicPars.Add("tsp", timestamp);
                dicPars.Add("sig", MD5Crypto.GetMD5(timestamp + ""));
                dicPars.Add("body", strEncry);
                string strHost = PriveDor.PriveDor.Default.HostName;
                string url = strHost + "/utcbpc/key/check.keyprojauth";
                string jsonS = HttpUtil.HttpPost(url, JsonUtil.Serialize(dicPars), true, 0);
                JsonData<AuthStatusChk> data = JsonUtil.DeserializeJson<AuthStatusChk>(jsonS);
                // Stores the server's code as a string, so a later "0" hit in any of the three
                // authorization methods returns without a request.
                CacheUtil.Set(keyid + procode, data.Code, new TimeSpan(2, 0, 0));
                Globals.logger.Error("检查授权：" + jsonS);
                return data;
            }
            catch (Exception ex)
            {
                Globals.logger.Error(ex);
                throw ex;
            }
        }

        /// <summary>
        /// 检查授权并保存授权
        /// </summary>
        /// <param name="procode"></param>
        /// <returns></returns>
        public static JsonData<AuthStatusChk> SaveChkLic(string procode, string kauCode, int expTime)
        {
            // Logs procode and kauCode on every call, before any validation.
            Globals.logger.Error("procode:" + procode + ",kauCode:" + kauCode);
            object ochk = null;
            try
            {
                JsonData<AuthStatusChk> jd = new JsonData<AuthStatusChk>();
                string keyid = PridevioEUkey.KeyId;
                PridevioECert cert = PridevioEUkey.Cert;
                // Same guards as GetChkOutDKey: both branches throw, and the key ID check only
                // picks the message.
                if (cert == null || string.IsNullOrEmpty(cert.CertDN))//这个地方有可能会得到证书信息为null
                {
                    if (string.IsNullOrEmpty(keyid))
                    {
                        throw new Exception("电子钥匙信息读取失败了");
                    }
                    throw new Exception("证书获取失败了");
                }
                string version = "10";
                int timestamp = DateUtil.GetUnixTime();
                // expTime is sent as a JSON number and kauCode exactly as given; the certificate
                // DN is added after the cache check.
                Dictionary<string, object> dic = new Dictionary<string, object>() { { "keyId", keyid }, { "projCode", procode }, { "kauCode", kauCode }, { "expTime", expTime } };
                try
                {
                    ochk = CacheUtil.Get(keyid + procode);
                }
                catch
                {

                }
                if (ochk != null && ochk.ToString() == "0")
                {
                    jd.Code = "0";
                    return jd;
                }
                if (cert != null)
                {
                    dic.Add("certDn", cert.CertDN);
                }
                else
                {
                    dic.Add("certDn", "");
                }
                string strBefore = JsonUtil.Serialize(dic);
                string key = "YOUR_SHARED_KEY" + timestamp;
                // 加密
                string strEncry = EnDeUtil.Rc4Encrypt(strBefore, MD5Crypto.GetMD5(key));
                Dictionary<string, object> dicPars = new Dictionary<string, object>();
                dicPars.Add("ver", version);
                dicPars.Add("tsp", timestamp);
                dicPars.Add("sig", MD5Crypto.GetMD5(timestamp + ""));
                dicPars.Add("body", strEncry);
                string strHost = PriveDor.PriveDor.Default.HostName;
                // Same envelope, cache key and two-hour lifetime as GetChkLic; only the endpoint
                // and the body fields differ.
                string url = strHost + "/utcbpc/key/check.keyprojplatauth";
                string jsonS = HttpUtil.HttpPost(url, JsonUtil.Serialize(dicPars), true, 0);
                // 解析数据Code, 状态码
                JsonData<AuthStatusChk> data = JsonUtil.DeserializeJson<AuthStatusChk>(jsonS);
                CacheUtil.Set(keyid + procode, data.Code, new TimeSpan(2, 0, 0));
                Globals.logger.Error("检查授权：" + jsonS);
                return data;
            }
            catch (Exception ex)
            {
                Globals.logger.Error(ex);
                throw ex;
            }
        }

        #endregion



        /// <summary>
        /// Linear scan returning the value for key, or "" when the key is absent. The result is the
        /// same as TryGetValue with a "" default, and a null dictionary throws.
        /// </summary>
        public static string GetValueByKey(Dictionary<int, string> dic, int key)
        {
            string re = "";
            foreach (KeyValuePair<int, string> kd in dic)
            {
                if (kd.Key.Equals(key))
                {
                    re = kd.Value;
                    break;
                }
            }
            return re;
        }

        /// <summary>
        /// Generation is serialized by locking the UTCFn Type object, and each caller sleeps 1 ms
        /// while holding the lock, so concurrent callers obtain UUIDs at least a millisecond apart.
        /// </summary>
        public static Guid NewUuid()
        {
            Guid guid;
            Type type = typeof(UTCFn);
            lock (type)
            {
                if (UuidCreateSequential(out guid) != 0)
                    guid = Guid.NewGuid();

                System.Threading.Thread.Sleep(1);
            }
            return guid;
        }

        /// <summary>
        /// Reverses the 16 bytes of the Guid's array by swapping index i with 15 - i for i from 0
        /// to 7. Bytes 00 01 … 0F become 0F 0E … 00 before being rebuilt into a Guid and formatted.
        /// </summary>
        public static string NewUuidString()
        {
            var guid = NewUuid();
            byte[] guidArray = guid.ToByteArray();
            for (int i = 0; i < 8; i++)
            {
                byte tmp = guidArray[15 - i];
                guidArray[15 - i] = guidArray[i];
                guidArray[i] = tmp;
            }
            Guid sequentialGuid = new Guid(guidArray);
            return sequentialGuid.ToString();
        }

        /// <summary>
        /// 转为二维码
        /// </summary>
        /// <param name="w"></param>
        /// <param name="fgcolor"></param>
        /// <param name="m"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        public static System.Drawing.Image GetQRCodeBase64(string w, string fgcolor, string m, string text)
        {
            // w is converted to int and used for both size arguments of BarcodeQRCode. A
            // non-numeric w or any encoding error returns null instead of throwing.
            try
            {
                return new iTextSharp.text.pdf.BarcodeQRCode(text, Convert.ToInt32(w), Convert.ToInt32(w), null).GetAImage();
            }
            catch (Exception)
            {
                return null;
            }
        }




        /// <summary>
        /// 获取版本并获取操作系统状态
        /// </summary>
        /// <returns></returns>
        internal static PridevioResult GetVerType()
        {
            // Always returns Code "0". Digit is the OsType value from verInfo, or "32" if the
            // profile read fails. Version comes from GetAuxCtlVer and can be null.
            Dictionary<string, string> b = new Dictionary<string, string>();
            string Digit = string.Empty;
            PridevioResult jd = new PridevioResult();
            string Version = GetAuxCtlVer();
            try
            {
                string[] outp = UTCEnDe.readProfile("verInfo", "OsType");
                Digit = outp[0];
            }
            catch(Exception ex)
            {
                Globals.logger.Error("读取配置文件失败"+ex);
                // The fallback is used only when readProfile throws; an empty string at index 0 is
                // passed through as is.
                Digit = "32";
            }
            b.Add("Digit", Digit);
            b.Add("Version", Version);
            jd.Code = "0";
            jd.Result = b;
            return jd;
        }

        /// <summary>
        /// Posts a form-encoded statistics record to the UTCHOST hostName plus
        /// UTCKEYTAG.addStatisUrl, using PriveDor.HttpRequest's poster. All failures, including the
        /// POST, are logged and swallowed.
        /// </summary>
        internal static void RecordDataToSerRenew()
        {
            try
            {
                string[] outp1 = UTCEnDe.readProfile("UTCHOST", "hostName");
                string surl = outp1[0] + UTCKEYTAG.addStatisUrl;
                string requestdata = "";
                Dictionary<string, string> uKDicCfg = PridevioECfg.obJson;
                // Each field is read in its own try, so a missing or non-numeric value becomes 0
                // or empty without affecting the others. With no config dictionary at all, the
                // body stays empty and an empty POST is still sent.
                if (uKDicCfg != null)
                {
                    int busid = 0;
                    try
                    {
                        busid = Convert.ToInt32(uKDicCfg["businessid"]);
                    }
                    catch
                    {
                        
                    }
                    int chnid = 0;
                    try
                    {
                        chnid = Convert.ToInt32(uKDicCfg["channelid"]);
                    }
                    catch
                    {

                    }
                    int prjid = 0;
                    try
                    {
                        prjid = Convert.ToInt32(uKDicCfg["projectid"]);
                    }
                    catch
                    {

                    }
                    string ordsn = string.Empty;
                    try
                    {
                        ordsn = uKDicCfg["ordsn"].ToString();
                    }
                    catch
                    {

                    }
                    // Example: businessid 7, channelid missing, projectid 3 and ordsn A1 give
                    // type=2&busid=7&chnid=0&ordsn=A1&prjid=3.
                    requestdata = requestdata + "type=" + 2 + "&busid=" + busid + "&chnid=" + chnid + "&ordsn=" + ordsn + "&prjid=" + prjid;
                }
                Globals.logger.Error(requestdata);
                PriveDor.HttpRequest.CreatePostHttpResponse(surl, requestdata, null);
            }
            catch(Exception ex)
            {
                Globals.logger.Error("数据统计：" + ex.ToString());
            }
        }

        /// <summary>
        /// Builds the same body as RecordDataToSerRenew, including type=2, but posts through this
        /// class's own CreatePostHttpResponse.
        /// </summary>
        internal static void RecordDataToSer()
        {
            try
            {
                string[] outp1 = UTCEnDe.readProfile("UTCHOST", "hostName");
                string surl = outp1[0] + UTCKEYTAG.addStatisUrl;
                string requestdata = "";
                Dictionary<string, string> uKDicCfg = PridevioECfg.obJson;
                if (uKDicCfg != null)
                {
                    int busid = 0;
                    try
                    {
                        busid = Convert.ToInt32(uKDicCfg["businessid"]);
                    }
                    catch
                    {

                    }
                    int chnid = 0;
                    try
                    {
                        chnid = Convert.ToInt32(uKDicCfg["channelid"]);
                    }
                    catch
                    {

                    }
                    int prjid = 0;
                    try
                    {
                        prjid = Convert.ToInt32(uKDicCfg["projectid"]);
                    }
                    catch
                    {

                    }
                    string ordsn = string.Empty;
                    try
                    {
                        ordsn = uKDicCfg["ordsn"].ToString();
                    }
                    catch
                    {

                    }
                    requestdata = requestdata + "type=" + 2 + "&busid=" + busid + "&chnid=" + chnid + "&ordsn=" + ordsn + "&prjid=" + prjid;
                }
                Globals.logger.Error(requestdata);
                // Any error thrown by that method, including WebException for non-success
                // statuses, is caught below and only logged.
                CreatePostHttpResponse(surl, requestdata, null);
            }
            catch(Exception ex)
            {
                Globals.logger.Error("数据统计：" + ex.ToString());
            }
        }
        //传输的URL要求统一为Http流，常规为HTTPS
        public static string CreatePostHttpResponse(string url, string parameters, CookieCollection cookies)
        {
            // Sets the process-wide ServicePointManager protocol to TLS 1.0 on every call, which
            // affects every later HTTPS connection in the process, not just this request.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls;
            HttpWebRequest request = null;
            //HTTPSQ请求
            if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase))
            {
                request = WebRequest.Create(url) as HttpWebRequest;
            }
            else
            {
                request = WebRequest.Create(url) as HttpWebRequest;
            }
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            // Timeout is in milliseconds, so 6,000,000 is 100 minutes.
            request.Timeout = 6000000;
            if (cookies != null)
            {
                request.CookieContainer = new CookieContainer();
                request.CookieContainer.Add(cookies);
            }
            //如果需要POST数据  
            if (!(parameters == null))
            {
                // The body is encoded as ASCII, so any non-ASCII character is sent as "?"; callers
                // must pre-encode such text.
                byte[] data = Encoding.ASCII.GetBytes(parameters.ToString());
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
            }
            // Error statuses surface as a WebException from GetResponse, not as an empty string,
            // so callers must catch it.
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            string responseValue = "";
            // Only status 200 yields a body; other success codes such as 204 return "".
            if (response.StatusCode == HttpStatusCode.OK)
            {
                StreamReader reader = new StreamReader(response.GetResponseStream());
                responseValue = reader.ReadToEnd();
            }
            response.Close();
            return responseValue;
        }
        #region 获取图像

        /// <summary>
        /// Draws a fixed watermark word into the caller's bitmap, changing it in place, and returns
        /// the result as Base64 PNG. Any drawing error is rethrown.
        /// </summary>
        public static string AndStrToPic(Bitmap bit)
        {
            try
            {
                using (Graphics g = Graphics.FromImage(bit))
                using (Font sf = new Font("Calibri", 25))
                using (StringFormat fm = new StringFormat())
                {
                    // Height / 2 is integer division; height 101 gives y = 50. LineAlignment
                    // Center centres the text vertically on that line, and Near starts it at the
                    // left edge.
                    PointF pf = new PointF(0, bit.Height / 2);
                    fm.LineAlignment = StringAlignment.Center;
                    fm.Alignment = StringAlignment.Near;
                    g.DrawString("BRADEREX", sf, Brushes.DarkGray, pf, fm);
                    g.Flush();
                    return GetBase64FromImage(bit);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Convert System.Drawing.Image to string  
        /// </summary>    
        public static string GetBase64FromImage(Bitmap image)
        {
            // Any save or read error is replaced by a generic exception, so the original cause is
            // not passed on.
            string imgString = "";
            try
            {
                Bitmap b = image;
                //创建内存流对象  
                MemoryStream stream = new MemoryStream();
                //将图片保存到内存流  
                b.Save(stream, ImageFormat.Png);
                byte[] arr = new byte[stream.Length];
                // Save leaves the stream position at the end. It must be rewound to 0, or Read
                // would copy nothing and the result would be empty Base64.
                stream.Position = 0;
                stream.Read(arr, 0, (int)stream.Length);
                stream.Close();
                imgString = Convert.ToBase64String(arr);
            }
            catch (System.Exception)
            {
                throw new System.Exception("Something wrong during convert!");
            }
            return imgString;
        }

        #endregion
        // 获取本地时间
        public static DateTime GetLocalStampTime()
        {
            // Local machine clock; GetStampTime returns this same kind of value when the timestamp
            // service fails.
            return System.DateTime.Now;
        }
        /// <summary>
        /// Returns true only when every name in msgs is a key of json. It stops at the first
        /// missing name, and an empty msgs gives true. With string arguments this overload is
        /// chosen over the object[] one.
        /// </summary>
        public static bool checkParams(Dictionary<string, string> json, params string[] msgs)
        {
            bool ck = true;
            foreach (string m in msgs)
            {
                // Dictionary's ToString prints only its type name, so these logs show which name
                // was checked, not the contents.
                Globals.logger.Info("json：" + json.ToString());
                Globals.logger.Info("参数名字为：" + m);
                if (!json.ContainsKey(m))
                {
                    return false;
                }
            }
            return ck;
        }
        
        public static bool checkParams(Dictionary<string, string> json, params object[] msgs)
        {
            // m.ToString() is used as the key, so a null entry in msgs throws
            // NullReferenceException.
            bool ck = true;
            foreach (object m in msgs)
            {
                Globals.logger.Info("json：" + json.ToString());
                Globals.logger.Info("参数名字为：" + m);
                if (!json.ContainsKey(m.ToString()))
                {
                    return false;
                }
            }
            return ck;
        }

        public static bool checkParams(Dictionary<string, object> json, params object[] msgs)
        {
            // Same check for dictionaries with object values; a null key name also throws here.
            bool ck = true;
            foreach (object m in msgs)
            {
                Globals.logger.Info("json：" + json.ToString());
                Globals.logger.Info("参数名字为：" + m);
                if (!json.ContainsKey(m.ToString()))
                {
                    return false;
                }
            }
            return ck;
        }

        public static bool checkParamsWithoutSealType(Dictionary<string, object> json, params object[] msgs)
        {
            // Behaves exactly like the preceding overload; callers pick it by name only.
            bool ck = true;
            foreach (object m in msgs)
            {
                Globals.logger.Info("json：" + json.ToString());
                Globals.logger.Info("参数名字为：" + m);
                if (!json.ContainsKey(m.ToString()))
                {
                    return false;
                }
            }
            return ck;
        }

        /// <summary>
        /// 获取时间戳
        /// </summary>
        public static DateTime GetStampTime()
        {
            // Asks a timestamp service for the current time through the native TimeStamp library.
            // The steps are: initialise an environment, load a business certificate and a trust
            // certificate with CRL from the system directory, build a request over a fixed string,
            // POST it to NORLERIA_TimeStamp, check the reply matches, then read the time detail.
            // Each native call has an x86 twin chosen when IntPtr.Size is not 8. Any failure is
            // logged and the local clock is returned instead.
            DateTime serStm = new DateTime();
            IntPtr fStampEnvPointer = (IntPtr)1;
            // envReady marks an environment that still needs clearing. finally clears it only
            // after a successful init and only if the normal clear below was not reached.
            bool envReady = false;

            //创建环境，并获取环境指针fStampEnvPointer
            try
            {
                string systemPath = Environment.SystemDirectory;
                char dSystem = System.IO.Path.DirectorySeparatorChar;
                string temp = systemPath + dSystem;
                fStampEnvPointer = (IntPtr)1;
                // Every STF_ call returns 0 on success; the string comparisons below test exactly
                // that.
                uint result = IntPtr.Size == 8 ? TimeStamp.STF_InitEnvironment(out fStampEnvPointer) : TimeStamp.STF_InitEnvironment86(out fStampEnvPointer);
                if (!result.ToString().Equals("0"))
                {
                    throw new Exception("初始化时间戳服务环境失败：" + result);
                }
                envReady = true;
                //设置时间戳商业证书
                result = IntPtr.Size == 8 ? TimeStamp.STF_SetBusinessCert(fStampEnvPointer, "RSA", temp + "UTCUser.pfx", "YOUR_BUSINESS_CERT_PASSWORD") : TimeStamp.STF_SetBusinessCert86(fStampEnvPointer, "RSA", temp + "UTCUser.pfx", "YOUR_BUSINESS_CERT_PASSWORD");
                if (!result.ToString().Equals("0"))
                {
                    throw new Exception("设置商业证书失败：" + result);
                }
                //设置时间戳授信证书
                result = IntPtr.Size == 8 ? TimeStamp.STF_SetTSTrustCert(fStampEnvPointer, temp + "UTCServerRoot.cer", temp + "UTCServer.crl") : TimeStamp.STF_SetTSTrustCert86(fStampEnvPointer, temp + "UTCServerRoot.cer", temp + "UTCServer.crl");
                if (!result.ToString().Equals("0"))
                {
                    throw new Exception("设置授信证书失败" + result);
                }
                //创建时间戳请求数据包
                string TmdateSrc = "UTC";    //待盖戳的数据
                byte[] tData = System.Text.Encoding.UTF8.GetBytes(TmdateSrc);
                // The request buffer is 2048 bytes. nReqBufLen passes that capacity in by ref, so
                // the native call can update it.
                byte[] fRequestData = new byte[2048];      //请求包缓冲区
                int nReqBufLen = fRequestData.Length;
                byte[] bytetimestr = System.Text.Encoding.Default.GetBytes("yyyy-MM-dd hh:mm:ss.hh");
                // This function create new version file stamp request data
                result = IntPtr.Size == 8 ? TimeStamp.STF_CreateTSRequest(fStampEnvPointer, tData, tData.Length, 0, bytetimestr, 0, 2, fRequestData, ref nReqBufLen) : TimeStamp.STF_CreateTSRequest86(fStampEnvPointer, tData, tData.Length, 0, bytetimestr, 0, 2, fRequestData, ref nReqBufLen);
                if (!result.ToString().Equals("0"))
                {
                    throw new Exception("生成时间戳请求包失败：" + result);
                }
                string norleria_timestamp = PriveDor.PriveDor.Default.NORLERIA_TimeStamp;
                byte[] respData = null;
                try
                {
                    // A network failure surfaces here as WebException and is handled by the first
                    // catch below, which also falls back to local time.
                    respData = TimeStamp.CreatePostHttpResponse(norleria_timestamp, fRequestData);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                // Confirms the reply belongs to this request before any time is read from it.
                result = IntPtr.Size == 8 ? TimeStamp.STF_CheckIdentical(fRequestData, fRequestData.Length, respData, respData.Length) : TimeStamp.STF_CheckIdentical86(fRequestData, fRequestData.Length, respData, respData.Length);
                if (!result.ToString().Equals("0"))
                {
                    throw new Exception("检查请求包与响应包发现不匹配：" + result);
                }
                // The time text is read into a 128-byte buffer, then decoded as UTF-8 with its NUL
                // padding removed.
                byte[] fTmdate = new byte[128];
                int fTmdateLen = fTmdate.Length;
                result = IntPtr.Size == 8 ? TimeStamp.STF_GetTSDetail(fStampEnvPointer, respData, respData.Length, 1, fTmdate, ref fTmdateLen) : TimeStamp.STF_GetTSDetail86(fStampEnvPointer, respData, respData.Length, 1, fTmdate, ref fTmdateLen);
                if (!result.ToString().Equals("0"))
                {
                    throw new Exception("获取响应数据失败：" + result);
                }
                string fTmdateStr = System.Text.Encoding.UTF8.GetString(fTmdate);
                fTmdateStr = fTmdateStr.Replace("\0", "");
                try
                {
                    // Expects English day and month abbreviations, day, 24-hour time and
                    // four-digit year. Any other text throws and falls back to local time.
                    serStm = DateTime.ParseExact(fTmdateStr, "ddd MMM dd HH:mm:ss yyyy", System.Globalization.CultureInfo.CreateSpecificCulture("en-us"));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                //销毁（清除）环境
                result = IntPtr.Size == 8 ? TimeStamp.STF_ClearEnvironment(fStampEnvPointer) : TimeStamp.STF_ClearEnvironment86(fStampEnvPointer);
                envReady = false;
                if (!result.ToString().Equals("0"))
                {
                    try
                    {
                        result = IntPtr.Size == 8 ? TimeStamp.STF_ClearEnvironment(fStampEnvPointer) : TimeStamp.STF_ClearEnvironment86(fStampEnvPointer);
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
            }
            catch (WebException e)
            {
                Globals.logger.Error(e.ToString());
                serStm = System.DateTime.Now;
            }
            catch (Exception e)
            {
                Globals.logger.Error(e.ToString());
                serStm = System.DateTime.Now;
            }
            finally
            {
                // Runs only when an error happened after a successful init, so the native
                // environment is released on failure paths too.
                if (envReady)
                {
                    try
                    {
                        uint cleared = IntPtr.Size == 8 ? TimeStamp.STF_ClearEnvironment(fStampEnvPointer) : TimeStamp.STF_ClearEnvironment86(fStampEnvPointer);
                    }
                    catch (Exception ex)
                    {
                        Globals.logger.Error(ex.ToString());
                    }
                }
            }
            return serStm;
        }


        /// <summary>
        /// 反射包装器方法,如果只有一个参数可以直接用，若多个参数需要使用GetInstanceComm和CommonReflect搭配使用
        /// </summary>
        /// <param name="assemblyFilePath">DLL路径</param>
        /// <param name="className">命名空间.类名</param>
        /// <param name="method">方法名</param>
        /// <param name="types">参数类型数组,默认null</param>
        /// <param name="paras">参数数组,默认null</param>
        /// <returns>对应方法的返回值</returns>
        public static object CommonReflect(string assemblyFilePath, string className, string method, Type[] types = null, object[] paras = null)
        {
            // Loads the assembly from the file's bytes, so the file stays unlocked but every call
            // loads a new copy. It creates the class with its parameterless constructor and
            // invokes the named public method. types must not be null here, because
            // GetMethod(name, null) throws.
            object result = null;
            try
            {
                //1、动态加载binary文件
                Assembly assembly = System.Reflection.Assembly.Load(System.IO.File.ReadAllBytes(assemblyFilePath));
                //2、反射类
                Type func = assembly.GetType(className);
                var fuc = func.GetMethod(method, types);
                //3、初始化该类实例
                var ids = System.Activator.CreateInstance(func);
                // For a static method the instance is ignored, but the class still needs a
                // parameterless constructor for CreateInstance above.
                result = fuc.Invoke(ids, paras);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Loads once; the Type can then be reused with GetInstanceComm and the
        /// CommonReflect(method, type, …) overload, avoiding a fresh assembly load per call.
        /// </summary>
        internal static Type GetTypeComm(string assemblyFilePath, string className)
        {
            //1、动态加载binary文件
            Assembly assembly = System.Reflection.Assembly.Load(System.IO.File.ReadAllBytes(assemblyFilePath));
            //2、反射类
            return assembly.GetType(className);
        }

        /// <summary>
        /// Requires a public parameterless constructor; the instance is meant to be passed as
        /// InstanceOB to the CommonReflect overloads.
        /// </summary>
        internal static object GetInstanceComm(Type assType)
        {

            //3、初始化该类实例
            return System.Activator.CreateInstance(assType);
        }

        /// <summary>
        /// With null types, GetMethod(name) throws AmbiguousMatchException if the name is
        /// overloaded. Otherwise the exact signature is picked. A method that is not found leaves
        /// fuc null, and the Invoke call then throws.
        /// </summary>
        internal static object CommonReflect(string method, Type assType, object InstanceOB, Type[] types = null, object[] paras = null)
        {
            object result = null;
            MethodInfo fuc = null;
            try
            {
                if (types == null)
                {
                    fuc = assType.GetMethod(method);
                }
                else
                {
                    fuc = assType.GetMethod(method, types);
                }
                result = fuc.Invoke(InstanceOB, paras);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }


        /// <summary>
        /// Appends the file name directly, so assemblyFilePath must end with a directory separator.
        /// Errors go to the console, not the logger, and give null, which callers cannot tell apart
        /// from a method that returned null.
        /// </summary>
        public static object CommonReflect_NORLERIA(string assemblyFilePath, string method, Type[] types = null, object[] paras = null)
        {
            object result = null;
            try
            {
                string filepath = assemblyFilePath + "Interop.CryptoKitLib.dll";
                string usbKeyName = "CryptoKitLib.CryptoAgentClass";//该方法所属的命名空间.类名称
                result = CommonReflect(filepath, usbKeyName, method, types, paras);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
            return result;
        }

        /// <summary>
        /// Wraps the cached-type overload: errors are written to the console and yield null instead
        /// of throwing.
        /// </summary>
        public static object CommonReflect_NORLERIA(string method, Type assType, object InstanceOB, Type[] types = null, object[] paras = null)
        {
            object result = null;
            try
            {
                result = CommonReflect(method, assType, InstanceOB, types, paras);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
            return result;
        }

        /// <summary>
        /// Identical wrapper to the one above under another name: console logging and a null result
        /// on error.
        /// </summary>
        public static object CommonReflect_Adapt(string method, Type assType, object InstanceOB, Type[] types = null, object[] paras = null)
        {
            object result = null;
            try
            {
                result = CommonReflect(method, assType, InstanceOB, types, paras);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
            return result;
        }


        #region read && convert & write

        /// <summary>
        /// Example: an enum value of 26 gives Code "0x1A". When desc is empty, the message comes
        /// from the enum field's first custom attribute, read as a DescriptionAttribute. A null
        /// value gives code 0x00000000 with a fixed message.
        /// </summary>
        [Obsolete]
        public static PridevioResult FormatErrorCode(Enum value, string desc = "")
        {
            PridevioResult ret = new PridevioResult();
            ret.Message = desc;
            if (value == null)
            {
                ret.Code = "0x00000000";
                ret.Message = "未知错误";
                return ret;
            }

            if (string.IsNullOrEmpty(desc))
            {
                Object[] objs = value.GetType().GetField(value.ToString()).GetCustomAttributes(false);
                if (objs != null && objs.Length > 0)
                    ret.Message = (objs[0] as DescriptionAttribute).Description;
            }

            // Convert.ToInt32 requires the enum's underlying value to fit in int.
            ret.Code = string.Format("0x{0:X}", Convert.ToInt32(value));
            return ret;
        }

        /// <summary>
        /// 从配置文件读取参数
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="defaultText"></param>
        /// <param name="iniFilePath"></param>
        /// <returns></returns>
        public static string ReadIniValue(string section, string key, string defaultText, string iniFilePath)
        {
            // A missing file or any exception returns string.Empty, not defaultText; defaultText
            // reaches only the profile reader. Values longer than the 1024-character buffer are
            // cut to fit.
            try
            {
                if (File.Exists(iniFilePath))
                {
                    int maxLength = 1024;
                    StringBuilder stringBuilder = new StringBuilder(maxLength);
                    GetPrivateProfileString(section, key, defaultText, stringBuilder, maxLength, iniFilePath);
                    return stringBuilder.ToString();
                }
            }
            catch
            {
            }
            return string.Empty;
        }

        /// <summary>
        /// Both branches build the same path, SystemDirectory\UTCEKACI, so OS bitness does not
        /// change which file is read. The separator is a literal backslash rather than
        /// DirectorySeparatorChar.
        /// </summary>
        public static string ReadUtcekaciIniValue(string section, string key)
        {
            string systemPath = Environment.SystemDirectory;
            int OSPlat = System.Environment.Is64BitOperatingSystem ? 1 : 2;
            if (OSPlat == 2)
            {
                systemPath = Environment.SystemDirectory + "\\UTCEKACI";
            }
            else
            {
                systemPath = Environment.SystemDirectory + "\\UTCEKACI";
            }
            return ReadIniValue(section, key, string.Empty, systemPath);
        }


        /// <summary>
        /// Reads the host name only while PridevioECfg.HostName is empty; a value already set is
        /// kept.
        /// </summary>
        public static void GetGlobalVarsInCfg()
        {
            if (string.IsNullOrEmpty(PridevioECfg.HostName))
            {
                PridevioECfg.HostName = ReadUtcekaciIniValue("UTCHOST", "hostName");
            }
        }

        /// <summary>
        /// Stores through UTCache, not CacheUtil, and returns obj so a caller can cache and return
        /// in one expression.
        /// </summary>
        public static T SetCache<T>(string cachename, T obj, TimeSpan span)
        {
            UTCache.Set(cachename, obj, span);
            return obj;
        }

        public static string SerializeToJson(Object data)
        {
            return JsonConvert.SerializeObject(data);
        }

        /// <summary>
        /// Parse errors, including a null input, are logged and give default(T), which is null for
        /// reference types.
        /// </summary>
        public static T DeserializeJson<T>(string data)
        {
            try
            {
                return JsonConvert.DeserializeObject<T>(data);
            }
            catch (Exception ex)
            {
                Globals.logger.Error(ex);
                return default(T);
            }
        }

        /// <summary>
        /// True only for exactly "0"; null and any other code give false.
        /// </summary>
        public static bool ValidRetCode(string code)
        {
            {
                try
                {
                    bool isok = code == "0" ? true : false;
                    return isok;
                }
                catch
                { }
                return false;
            }
        }

        /// <summary>
        /// 校验code
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public static bool CheckResult(string json)
        {
            // A null result from DeserializeJson makes res.Code throw, which the catch turns into
            // false; so malformed JSON also gives false.
            bool chk = false;
            try
            {
                PridevioResult res = UTCFn.DeserializeJson<PridevioResult>(json);
                chk = ValidRetCode(res.Code);
            }
            catch
            { }
            return chk;
        }

        /// <summary>
        /// Same as o == null.
        /// </summary>
        public static bool IsObjectNull(Object o)
        {

            if (o != null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Every part is optional, so "", "+" and "." match as well as "-12.5"; exponent forms such
        /// as "1e3" do not.
        /// </summary>
        public static bool IsNumeric(string value)
        {
            return Regex.IsMatch(value, @"^[+-]?\d*[.]?\d*$");
        }

        /// <summary>
        /// Digits with an optional sign; "" and a lone "+" also match.
        /// </summary>
        public static bool IsInt(string value)
        {
            return Regex.IsMatch(value, @"^[+-]?\d*$");
        }

        #endregion

        #region Http

        /// <summary>
        /// Returns the body on status 200 and "" for any other outcome. Errors are written to the
        /// console, not the logger. The body is UTF-8 here, unlike the ASCII encoding in
        /// CreatePostHttpResponse.
        /// </summary>
        public static string HttpRequest(string url, string pars, string method, string contentType)
        {
            string strResult = "";
            try
            {
                HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
                request.Method = method;
                request.ContentType = contentType;
                if (!string.IsNullOrEmpty(pars))
                {
                    byte[] data = Encoding.UTF8.GetBytes(pars);
                    using (Stream stream = request.GetRequestStream())
                    {
                        stream.Write(data, 0, data.Length);

                    }
                }
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    strResult = new StreamReader(response.GetResponseStream()).ReadToEnd();
                }

                response.Close();

                return strResult;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("HttpRequest Error:" + ex.Message);
            }
            return strResult;
        }

        /// <summary>
        /// Joins with "&amp;" when the URL already has a query, otherwise with "?". For example,
        /// a?x=1 plus y=2 gives a?x=1&amp;y=2.
        /// </summary>
        public static string HttpGet(string url, string pars)
        {
            return HttpRequest(string.IsNullOrEmpty(pars) ? url : url + (url.Contains("?") ? "&" : "?") + pars, null, "GET", "application/x-www-form-urlencoded");
        }

        /// <summary>
        /// Plain GET with no body and a text/html content type.
        /// </summary>
        public static string HttpGet(string url)
        {
            return HttpRequest(url, null, "GET", "text/html");
        }

        /// <summary>
        /// isJsonType chooses between a JSON and a form-encoded content type; pars is sent
        /// unchanged either way.
        /// </summary>
        public static string HttpPost(string url, string pars,bool isJsonType =true)
        {
            string contetType = isJsonType ? "application/json" : "application/x-www-form-urlencoded";
            return HttpRequest(url, pars, "POST", contetType);
        }

        #endregion

        /// <summary>
        /// Makes a detached SHA1 signature through EvteNo, optionally picking the certificate by
        /// DN. Result is returned only when Code is "0". Any other code or exception gives "".
        /// </summary>
        public static string GetMsgSign(string msg, string dn = "")
        {
            string signValue = "";
            try
            {
                PridevioResult signDetRes = DeserializeJson<PridevioResult>(new EvteNo.EvteNo().SignMsgDetached(msg, dn, EvteNo.EvteNo.SHA1));
                if (ValidRetCode(signDetRes.Code))
                {
                    signValue = signDetRes.Result.ToString();
                }
            }
            catch
            { }
            return signValue;
        }

        /// <summary>
        /// True only when the verifier's JSON reply has Code "0". The signature comes first and the
        /// message second in the VerifyMsgDetached call.
        /// </summary>
        public static bool ValidMsgSign(string msg, string signVal)
        {
            bool ret = false;
            try
            {
                ret = CheckResult(new EvteNo.EvteNo().VerifyMsgDetached(signVal, msg));
            }
            catch
            { }
            return ret;
        }

        /// <summary>
        /// 按照时间降序排序
        /// </summary>
        /// <param name="dis"></param>
        /// <returns></returns>
        internal static List<KeyValuePair<DateTime, string>> SortDics(Dictionary<DateTime, string> dis)
        {
            // Copies into a list and sorts newest first, because s2 is compared with s1. It then
            // clears the caller's dictionary, so the input is emptied.
            List<KeyValuePair<DateTime, string>> list = new List<KeyValuePair<DateTime, string>>(dis);

            //按照时间进行降序排序
            list.Sort(delegate (KeyValuePair<DateTime, string> s1,
                            KeyValuePair<DateTime, string> s2)
            {
                return s2.Key.CompareTo(s1.Key);
            }
            );
            dis.Clear();
            return list;
        }

        /// <summary>
        /// Appends an object with id, name, value and type to jarr and returns the same array
        /// instance.
        /// </summary>
        internal static JArray PostJArray(JArray jarr, string seal, string sealnum, string sealName, string sealtype)
        {
            JObject jb = new JObject();
            jb.Add("id", sealnum);
            jb.Add("name", sealName);
            jb.Add("value", seal);
            jb.Add("type", sealtype);
            jarr.Add(jb);
            return jarr;
        }

        /// <summary>
        /// Reads Version from HKCU\SOFTWARE\&lt;name&gt;, with the name taken from node 4 of the
        /// update config XML. A missing key leaves regKey null, the access throws, and the catch
        /// returns null. A missing value also gives null.
        /// </summary>
        public static string GetAuxCtlVer()
        {
            object inum = null;
            try
            {
                // 从注册表读取版本号
                using (RegistryKey regKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\" + UTCFn.ReadUTCNameFromUpdateXML(4), false))
                {
                    inum = regKey.GetValue("Version");
                }
            }
            catch(Exception ex)
            {
                Globals.logger.Error("读取注册表："+ex.ToString());
                return null;
            }
            return inum == null ? null : inum.ToString();
        }

        /// <summary>
        /// 请求出错时是否弹出提示：请求参数 isPop 为 "0" 时不弹，其他（含没有该参数）弹
        /// </summary>
        public static bool needPopCode(string reqValue)
        {
            try
            {
                Dictionary<string, object> pars = JsonUtil.DeserializeDict<object>(reqValue);
                object isPop;
                // {"isPop":"0"} gives false. {"isPop":"1"}, {} and input that fails to parse give
                // true.
                return !(pars != null && pars.TryGetValue("isPop", out isPop) && isPop != null && isPop.ToString() == "0");
            }
            catch
            {
                return true;
            }
        }

        /// <summary>
        /// 错误信息换成用户看得懂的话：含 PKCS#11 返回值（CKR_…）的信息换成钥匙的提示（PridevioErrs.GetLoginError），其他不变
        /// </summary>
        public static string ConvertToVernacular(string msg)
        {
            if (string.IsNullOrEmpty(msg))
            {
                return msg;
            }
            // Only the first CKR_ token counts. A token that parses into the CKR enum replaces the
            // whole message with GetLoginError's text. Unknown tokens leave the message unchanged.
            Match m = Regex.Match(msg, @"CKR_[A-Z_]+");
            Net.Pkcs11Interop.Common.CKR rv;
            if (m.Success && Enum.TryParse(m.Value, out rv))
            {
                return PridevioErrs.GetLoginError(rv, (List<string>)null);
            }
            return msg;
        }

        /// <summary>
        /// Name used by other code for the update program; the config file name below is joined
        /// with the install path.
        /// </summary>
        internal static string UpdateName = "UTCupdate";
        internal static string UpdateNameConfig = "UTCUpdate.exe.config";
        /// <summary>
        /// InstallPath comes from the registry key held by privedor.Service. A missing value gives
        /// "", so the path becomes just the separator and the config file name.
        /// </summary>
        private static string GetUTCupdateCfg()
        {
            string systemPath = (string)privedor.Service.vRegistryKey.GetValue("InstallPath", "");
            char dSystem = System.IO.Path.DirectorySeparatorChar;
            return systemPath + dSystem + UpdateNameConfig;
        }

        /// <summary>
        /// Walks the XML by position. It takes the tag name of the first child of the document
        /// element's last child, finds the first element with that tag, and returns the text of the
        /// first child of its child node at index nodeint. Any shape mismatch is logged and returns
        /// "". XmlResolver is null so external resources are not fetched.
        /// </summary>
        public static string ReadUTCNameFromUpdateXML(int nodeint = 4)
        {
            string ctlName = "";
            string file = GetUTCupdateCfg();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(file);
                string g = doc.DocumentElement.LastChild.FirstChild.Name;
                ctlName = doc.GetElementsByTagName(g)[0].ChildNodes[nodeint].FirstChild.InnerText;
            }
            catch (Exception ex)
            {
                Globals.logger.Error("读取XML文件出现错误了：" + ex.ToString());
            }
            return ctlName;
        }
    }

}
