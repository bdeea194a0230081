/*
 * Gathers device lists and works with a hardware token. GetHidDeviceList walks Windows SetupAPI
 * HID interfaces to collect device paths, and Getdevice queries WMI for USB Plug and Play IDs.
 * GetSealInfoById and SaveSealById fetch the token's data objects with a PIN, pick the one whose
 * label matches the seal ID, decrypt it (optional in GetSealInfoById) with a key built from the
 * token serial number, and write the result to a file, returning a JSON-serialized Return.
 * loginAndRemeberPin logs into a slot and stores the PIN and slot on PridevioEUkey; GetPKCS10
 * reads that PIN when none is passed. GetPKCS10 validates its arguments, tries a login, runs a
 * chain of NORLERIA_ checks and settings in a fixed order, and returns the certificate request
 * joined with the container name.
 */
using Net.Pkcs11Admin;
using Net.Pkcs11Interop.Common;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Management;
using System.Runtime.InteropServices;
using System.Text;
using Pridevio.Entities;
using Pridevio.Utils;
using Pridevio.Utils.NLog;
using UTCCrypt;
using TorbeRio;
using System.Security.Cryptography.X509Certificates;

namespace privedor
{
    public partial class Service
    {
        /// <summary>
        /// 获取所有HID设备列表
        /// </summary>
        /// <param name="deviceList">设备名称列表</param>
        public static void GetHidDeviceList(ref List<string> deviceList)
        {
            //1、HID GUID
            System.Guid HidGuid = System.Guid.Empty;
            //2、设备列表集
            IntPtr deviceInfoSet;
            SP_DEVICE_INTERFACE_DATA deviceInterfaceData;
            //3、最大支持USB设备数

            uint i = 0;
            // Cleared first, so the caller's list ends up holding only the paths found by this
            // call.
            deviceList.Clear();
            // HidD_GetHidGuid fills HidGuid with the HID interface class GUID, which both the
            // device-set query and each enumeration call below filter on.
            HidD_GetHidGuid(ref HidGuid);
            // DIGCF_PRESENT limits the set to devices currently attached, and
            // DIGCF_INTERFACEDEVICE makes the set enumerate device interfaces of the class GUID.
            deviceInfoSet = SetupDiGetClassDevs(ref HidGuid, 0, IntPtr.Zero, DIGCF.DIGCF_PRESENT | DIGCF.DIGCF_INTERFACEDEVICE);
            if (deviceInfoSet != IntPtr.Zero)
            {
                deviceInterfaceData = new SP_DEVICE_INTERFACE_DATA();
                // SetupAPI checks cbSize against the structure size it expects, so it must be set
                // before the first enumeration call; the same instance is reused for every index.
                deviceInterfaceData.cbSize = Marshal.SizeOf(deviceInterfaceData);
                // Probes interface indices 0 to 639 without stopping early; an index with no
                // interface makes SetupDiEnumDeviceInterfaces return false and is skipped, so at
                // most 640 paths can be collected.
                for (i = 0; i < 640; i++)
                {
                    if (SetupDiEnumDeviceInterfaces(deviceInfoSet, IntPtr.Zero, ref HidGuid, i, ref deviceInterfaceData))
                    {
                        int size = 0;

                        // First call of the two-call pattern passes no buffer and only reports the
                        // required byte count in size; its false return is expected and ignored.
                        SetupDiGetDeviceInterfaceDetail(
                            deviceInfoSet, ref deviceInterfaceData, IntPtr.Zero, 0, ref size, null);
                        // The buffer holds the variable-length detail structure, so it is sized
                        // from the first call and freed again for each interface.
                        IntPtr buffer = Marshal.AllocHGlobal(size);
                        // SetupAPI requires the cbSize of the fixed structure header to be written
                        // into the buffer before the second call, otherwise that call fails.
                        Marshal.StructureToPtr(new SP_DEVICE_INTERFACE_DETAIL_DATA { cbSize = Marshal.SizeOf(typeof(SP_DEVICE_INTERFACE_DETAIL_DATA)) }, buffer, false);
                        if (SetupDiGetDeviceInterfaceDetail(
                            deviceInfoSet, ref deviceInterfaceData, buffer, size, ref size, null))
                        {
                            // DevicePath follows the 4-byte cbSize field in
                            // SP_DEVICE_INTERFACE_DETAIL_DATA, so skipping 4 bytes reads the path
                            // directly as a null-terminated string in the platform character set.
                            deviceList.Add(Marshal.PtrToStringAuto(new IntPtr(buffer.ToInt64() + 4)));
                        }
                        Marshal.FreeHGlobal(buffer);
                    }
                }

            }
            // Releases the device information set created by SetupDiGetClassDevs once enumeration
            // ends.
            SetupDiDestroyDeviceInfoList(deviceInfoSet);
        }

        public List<string> Getdevice()
        {
            List<string> iii = new List<string>();
            // The WQL LIKE pattern 'USB%' keeps only Plug and Play entities whose device ID begins
            // with USB; entities with other prefixes are excluded.
            using (ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher("SELECT * FROM Win32_PnPEntity where PNPDeviceID like 'USB%'"))
            using (ManagementObjectCollection managementObjects = managementObjectSearcher.Get())
            {
                foreach (ManagementObject managementObject in managementObjects)
                {
                    // Each ManagementObject is disposed right after its PNPDeviceID is read,
                    // releasing its WMI object inside the loop rather than after it.
                    using (managementObject)
                    {
                        object propertyValue = managementObject.GetPropertyValue("PNPDeviceID");
                        iii.Add(propertyValue.ToString());
                    }
                }
            }
            return iii;
        }

        /// <summary>
        /// 读取p11印章图片
        /// </summary>
        /// <param name="sealPath"></param>印章路径
        /// <param name="sealID"></param>印章ID（现场）
        /// <param name="pin"></param>PIN码
        /// <param name="enable">是否加密</param>
        /// <returns></returns>
        public string GetSealInfoById(string sealPath, string sealID, string pin, bool enable)
        {
            // Logged at Error level before any validation, so every call leaves this entry.
            Pridevio.Utils.Globals.logger.Error("sealPath:" + sealPath + "sealID:" + sealID);


            // Any ID other than "11" or "12" is replaced with "11"; because this runs before the
            // empty-argument check, a null or empty sealID also becomes "11" and is never rejected
            // below.
            if (sealID != "11" && sealID != "12")
            {
                sealID = "11";
            }
            Return ret = new Return { };


            PRIDEVIOServices utcS = new PRIDEVIOServices();

            // Only sealPath and pin can still fail this check; either one null or empty returns
            // the E0x03000001 result without touching the token.
            if (sealPath == null || sealID == null || pin == null || sealPath.Equals("") || sealID.Equals("") || pin.Equals(""))
            {
                ret = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                return JsonConvert.SerializeObject(ret);
            }

            try
            {
                // Index 0 of the returned list is cast to the data object list and index 1 to the
                // token info; these casts have to match the order GetKeyInfoWithOutLogout uses.
                List<object> info_and_slot = GetKeyInfoWithOutLogout(pin);
                List<Pkcs11DataObjectInfo> p11doi = (List<Pkcs11DataObjectInfo>)info_and_slot[0];
                if (p11doi == null)
                {
                    ret = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                    logger.Error(JsonConvert.SerializeObject(ret));
                    return JsonConvert.SerializeObject(ret);
                }
                Pkcs11TokenInfo p11TI = (Pkcs11TokenInfo)info_and_slot[1];
                if (p11TI == null)
                {
                    ret = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000035));
                    logger.Error(JsonConvert.SerializeObject(ret));
                    return JsonConvert.SerializeObject(ret);
                }
                string objectName = null;
                byte[] objectValue = null;
                bool isFind = false;

                logger.Info("p11doi的元素个数" + p11doi.Count);
                foreach (Pkcs11DataObjectInfo p11 in p11doi)
                {
                    string value = "";

                    value = p11.CkaLabel;
                    logger.Info("CkaApplication:" + p11.CkaApplication + "，CkaLabel：" + value);

                    isFind = false;
                    if (value.Equals(sealID) || value.Equals(sealID+"\u0000"))
                    {
                        // Reads the matched object's contents through the shared _selectedSlot; a
                        // null value ends the call with E0x03000007.
                        _selectedSlot.ExportDataObject(p11, out objectName, out objectValue);
                        if (objectValue == null)
                        {
                            ret = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000007));
                            return JsonConvert.SerializeObject(ret);
                        }
                        // Encoding.Default depends on the system code page, whereas SaveSealById
                        // decodes the same kind of object with UTF-8.
                        string enStr = Encoding.Default.GetString(objectValue);
                        // The decryption key is the token serial number followed by
                        // UTCKEYTAG.utckey, so the key differs per token serial number.
                        string key = p11TI.SerialNumber + UTCKEYTAG.utckey;
                        if (enable)
                        {
                            //解密
                            byte[] razz = UTCEnDe.UTCDecryptString(enStr, key);
                            //判断是否为电子签章内容，为电子签章内容进行签章生成图片
                            if (value.Equals("12"))
                            {
                                string dygzzd = System.Text.Encoding.Default.GetString(razz);
                                if (dygzzd.ToLower().StartsWith("utcink") || dygzzd.ToLower().StartsWith("zycink"))
                                {
                                    var tin = new UTCInk();
                                    if (tin.StreamIn(dygzzd))
                                    {
                                        razz = tin.draw(100);
                                    }
                                }
                            }
                            // FileMode.Create overwrites any existing file at sealPath.
                            using (FileStream fs = new FileStream(sealPath, FileMode.Create))
                            {
                                fs.Write(razz, 0, razz.Length);
                            }
                        }
                        else
                        {
                            // With enable false, the exported bytes are written as stored on the
                            // token, without decryption.
                            using (FileStream fs = new FileStream(sealPath, FileMode.Create))
                            {
                                fs.Write(objectValue, 0, objectValue.Length);
                            }
                        }

                        // The file is checked by path to confirm a non-empty write; an empty
                        // object or empty drawing yields E0x03000003 instead of success.
                        FileInfo f = new FileInfo(sealPath);
                        if (f.Length == 0)
                        {
                            ret = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000003));
                            return JsonConvert.SerializeObject(ret);
                        }
                        else
                        {
                            // The first matching label ends the method; Code "0" with the file
                            // path in Result is the only success result.
                            isFind = true;
                            ret.Code = "0";
                            ret.Message = null;
                            ret.Result = sealPath;
                            return JsonConvert.SerializeObject(ret);
                        }
                    }
                }
                // Reached only when no label matched, including an empty object list, because
                // every match returns inside the loop.
                if (!isFind)
                {
                    ret = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000002));
                    return JsonConvert.SerializeObject(ret);
                }
            }
            catch (Exception e)
            {
                // Every exception from the token, decryption or file writes is passed to
                // HandleException, whose returned string becomes the response.
                return utcS.HandleException(e, out ret);
            }
            finally
            {
                // Runs on every exit from the try, including early returns and the catch, so the
                // slot is logged out and the library disposed after success as well.
                LogOutFromSlot();
                DisposeLibrary();
            }
            return JsonConvert.SerializeObject(ret);
        }
        /// <summary>
        /// 从p11保存印章图片
        /// </summary>
        /// <param name="sealPath"></param>
        /// <param name="sealID"></param>
        /// <param name="pin"></param>
        /// <returns></returns>
        public string SaveSealById(string sealPath, string sealID, string pin)
        {
            Return ret = new Return { };

            PRIDEVIOServices utcS = new PRIDEVIOServices();

            // Unlike GetSealInfoById, sealID is not normalized here, so any non-empty label can be
            // requested.
            if (sealPath == null || sealID == null || pin == null || sealPath.Equals("") || sealID.Equals("") || pin.Equals(""))
            {
                ret = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                return JsonConvert.SerializeObject(ret);
            }
            try
            {
                List<object> info_and_slot = GetKeyInfoWithOutLogout(pin);
                List<Pkcs11DataObjectInfo> p11doi = (List<Pkcs11DataObjectInfo>)info_and_slot[0];
                if (p11doi == null)
                {
                    ret = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                    logger.Error(JsonConvert.SerializeObject(ret));
                    return JsonConvert.SerializeObject(ret);
                }
                //获取token信息
                Pkcs11TokenInfo p11TI = (Pkcs11TokenInfo)info_and_slot[1];
                if (p11TI == null)
                {
                    ret = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000035));
                    logger.Error(JsonConvert.SerializeObject(ret));
                    return JsonConvert.SerializeObject(ret);
                }
                string objectName = null;
                byte[] objectValue = null;
                bool isFind = false;

                logger.Info("p11doi的元素个数" + p11doi.Count);
                foreach (Pkcs11DataObjectInfo p11 in p11doi)
                {
                    isFind = false;
                    string value = "";

                    value = p11.CkaLabel;
                    logger.Info("CkaApplication:" + p11.CkaApplication + "，CkaLabel：" + value);
                    // Same label match as GetSealInfoById, including the trailing-NUL form.
                    if (value.Equals(sealID) || value.Equals(sealID + "\u0000"))
                    {
                        _selectedSlot.ExportDataObject(p11, out objectName, out objectValue);
                        if (objectValue == null)
                        {
                            ret = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000007));
                            return JsonConvert.SerializeObject(ret);
                        }
                        // The object is read as UTF-8 text and always decrypted with the
                        // serial-number key; there is no pass-through mode here.
                        string enStr = Encoding.UTF8.GetString(objectValue);
                        string key = p11TI.SerialNumber + UTCKEYTAG.utckey;
                        //解密
                        byte[] razz = UTCEnDe.UTCDecryptString(enStr, key);
                        //判断是否为电子签章内容，为电子签章内容进行签章生成图片
                        if (value.Equals("12"))
                        {
                            // Same ink handling as GetSealInfoById for the label "12".
                            string dygzzd = System.Text.Encoding.Default.GetString(razz);
                            if (dygzzd.ToLower().StartsWith("utcink") || dygzzd.ToLower().StartsWith("zycink"))
                            {
                                var tin = new UTCInk();
                                if (tin.StreamIn(dygzzd))
                                {
                                    razz = tin.draw(100);
                                }
                            }
                        }
                        //加密
                        byte[] objValue = Convert.FromBase64String(UTCEnDe.UTCEncryptBytes(razz).Replace("@", "+").Replace(" ", "+"));
                        // objValue is the re-encrypted seal, with '@' and spaces turned into '+'
                        // so Convert.FromBase64String accepts the text; the decoded binary is what
                        // gets written, replacing any existing file.
                        using (FileStream fs = new FileStream(sealPath, FileMode.Create))
                        {
                            fs.Write(objValue, 0, objValue.Length);
                        }

                        FileInfo f = new FileInfo(sealPath);
                        // An empty output file is reported as E0x03000003 rather than success.
                        if (f.Length == 0)
                        {
                            ret = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000003));
                            return JsonConvert.SerializeObject(ret);
                        }
                        else
                        {
                            isFind = true;
                            ret.Code = "0";
                            ret.Message = null;
                            ret.Result = sealPath;
                            return JsonConvert.SerializeObject(ret);
                        }
                    }
                }
                // Reached only when no label matched, since each match returns inside the loop.
                if (!isFind)
                {
                    ret = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000002));
                    return JsonConvert.SerializeObject(ret);
                }
            }
            catch (Exception e)
            {
                return utcS.HandleException(e, out ret);
            }
            finally
            {
                // Same cleanup as GetSealInfoById, on every exit path.
                LogOutFromSlot();
                DisposeLibrary();
            }
            return JsonConvert.SerializeObject(ret);
        }


        /// <summary>
        /// 登录并记住pin
        /// </summary>
        /// <param name="pin"></param>
        /// <returns></returns>
        public string loginAndRemeberPin(string pin)
        {
            // ckr starts at a placeholder value, so the log line in the inner catch has a code to
            // print when Login throws before assigning it.
            CKR ckr = (CKR)1000;
            Return ret = new Return { };

            PRIDEVIOServices utcS = new PRIDEVIOServices();
            try
            {
                if (StringOperator.isNoEmpty(pin))
                {

                    // Library lists what getKeyTypeAndLoadDll found; it is passed to slot
                    // selection and included in the incorrect-PIN result.
                    List<string> Library = utcS.getKeyTypeAndLoadDll();

                    // Replaces the shared _selectedSlot field that the seal methods also read.
                    _selectedSlot = GetSlotWithoutLogin(Library);
                    try
                    {
                        // A Login exception returns E0x03000027 here instead of reaching the outer
                        // catch, so the two failure kinds get different codes.
                        ckr = _selectedSlot.Login(_userType, pin);
                    }
                    catch (Exception e)
                    {
                        ret = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000027));
                        logger.Error(utcS.index(ckr) + ",登录失败" + e.ToString());
                        return JsonConvert.SerializeObject(ret);
                    }

                    if (ckr == CKR.CKR_PIN_INCORRECT)
                    {
                        ret = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000008), Library);
                        logger.Error(JsonConvert.SerializeObject(ret));
                        return JsonConvert.SerializeObject(ret);
                    }
                    // An already-logged-in session counts as success; the PIN and slot are stored
                    // on PridevioEUkey, where GetPKCS10 picks up the PIN when called without one.
                    if (ckr == CKR.CKR_OK || ckr == CKR.CKR_USER_ALREADY_LOGGED_IN)
                    {
                        PridevioEUkey.KeyPin = pin;
                        PridevioEUkey.p11slot = _selectedSlot;
                        // Success returns the bare string "0", not a serialized Return, so callers
                        // must handle both shapes.
                        return "0";
                    }
                    // Any other return value is reported with the code from utcS.index and the CKR
                    // enum name as the message.
                    ret.Code = utcS.index(ckr);
                    ret.Message = ckr.ToString();
                    return JsonConvert.SerializeObject(ret);
                }
                // Reached when StringOperator.isNoEmpty rejects the PIN.
                ret = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                return JsonConvert.SerializeObject(ret);

            }
            catch (Exception e)
            {
                logger.Error(e.ToString());
                ret = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000000), e);
                return JsonConvert.SerializeObject(ret);
            }
        }

        /// <summary>
        /// 生成证书请求包PKCS10
        /// </summary>
        /// <param name="certType">
        /// 证书类型   1 SIGN  2 ENC
        /// </param>
        /// <param name="dn"></param>
        /// <param name="cspName"></param>
        /// <param name="keyLength">密钥长度</param>
        /// <param name="keyAlgorithm">算法</param>
        /// <param name="hashAlg">算法</param>
        /// <returns></returns>
        public string GetPKCS10(int certType, string dn, string cspName, int keyLength, string keyAlgorithm, string hashAlg, string keyPin = "")
        {

            Return ret = new Return { };

            bool flag = false;
            string containerName = string.Empty;
            // The certType argument is overwritten with 1 here, so every request is built as type
            // 1 and the certType check below never fails.
            certType = 1;   //1 SIGN  2 ENC



            PRIDEVIOServices utcS = new PRIDEVIOServices();

            // Logs all inputs at Error level before validation.
            logger.Error("certType:" + certType + "dn:" + dn + "cspName:" + cspName + "keyLength:" + keyLength + "keyAlgorithm:" + keyAlgorithm + "hashAlg:" + hashAlg);

            if (string.IsNullOrEmpty(dn))
            {
                logger.Error("dn不能为空");
                ret = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                return JsonConvert.SerializeObject(ret);
            }

            // Only 1024, 2048, 4096 and 256 pass; e.g. 3072 is logged and rejected with
            // E0x03000001. The value is later handed to NORLERIA_SetCSPInfo.
            switch (keyLength)
            {
                case 1024:
                    break;
                case 2048:
                    break;
                case 4096:
                    break;
                case 256:
                    break;
                default:
                    logger.Error("密钥长度不正确:" + keyLength);
                    ret = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                    return JsonConvert.SerializeObject(ret);
            }


            // keyAlgorithm, cspName and hashAlg must each be non-empty; their contents are not
            // checked here.
            if (string.IsNullOrEmpty(keyAlgorithm))
            {
                logger.Error("算法内容为空");
                ret = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                return JsonConvert.SerializeObject(ret);

            }
            if (string.IsNullOrEmpty(cspName))
            {
                logger.Error("csp名字为空");
                ret = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                return JsonConvert.SerializeObject(ret);
            }
            if (string.IsNullOrEmpty(hashAlg))
            {
                logger.Error("has算法不能为空");
                ret = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                return JsonConvert.SerializeObject(ret);
            }
            if (certType != 1 && certType != 2)
            {
                logger.Error("证书类型不能为空:" + certType);
                ret = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));
                return JsonConvert.SerializeObject(ret);
            }

            // With no key type or library found, this path throws instead of returning a JSON
            // result, and because it sits outside any try, the caller receives the exception.
            if (utcS.getKeyTypeAndLoadDll().Count <= 0)
            {
                ret = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000006));
                logger.Error(JsonConvert.SerializeObject(ret));
                throw new Exception(ret.Code + "UTCError" + ret.Message);
            }

            try
            {
                // An explicit keyPin wins; otherwise the PIN remembered by loginAndRemeberPin is
                // used, and with neither, no login is tried.
                if (string.IsNullOrEmpty(keyPin))
                {
                    keyPin = Pridevio.Entities.PridevioEUkey.KeyPin;
                }
                if (!string.IsNullOrEmpty(keyPin))
                {
                    // The login result is only logged and any exception is swallowed, so
                    // generation continues whether or not login succeeded.
                    var ret_1 = Pridevio.Cores.PRIDEVIOKey.LoginKey(keyPin);
                    Pridevio.Utils.Globals.logger.Error("使用记住的密码" + ":" + ret_1.Message);
                }
            }
            catch
            {
            }

            // Reads the NORLERIA version for the log; only an exception whose message contains the
            // Chinese-locale NullReferenceException text aborts with E0x03000049, and other
            // exceptions are logged and ignored.
            try
            {
                //检查版本
                string version = NORLERIA_GetVersion();
                logger.Error("当前使用版本：" + version);
            }
            catch (Exception e)
            {
                logger.Error(e.ToString());
                if (e.Message.Contains("未将对象引用设置到"))
                {
                    ret = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000049));
                    return JsonConvert.SerializeObject(ret);
                }
            }

            //是否有key操作
            try
            {

                // An exception while querying key-generation permission returns E0x03000000, with
                // GetLastErrorDesc added to the log.
                flag = NORLERIA_HavePermissiontoGenerateKeyPair();
            }
            catch (Exception e)
            {
                logger.Error(e.ToString() + "||" + GetLastErrorDesc());
                ret = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000000));
                return JsonConvert.SerializeObject(ret);
            }
            try
            {
                // The steps run in a fixed order and stop at the first failure: permission
                // (E0x03000046), certificate chain (E0x03000047), CSP settings with key length and
                // name (E0x03000042), then key algorithm (E0x03000041).
                if (!flag)
                {
                    ret = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000046));
                    return JsonConvert.SerializeObject(ret);
                }
                else
                {

                    bool flagCertChain = NORLERIA_CheckCertificateChain();

                    if (!flagCertChain)
                    {
                        ret = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000047));
                        return JsonConvert.SerializeObject(ret);
                    }
                    else
                    {
                        //rsa lenth 密钥长度
                        //hash算法  sha1  sha256 
                        //有key操作的情况下证书链是对的
                        bool flagCSP = NORLERIA_SetCSPInfo(keyLength, cspName);
                        if (!flagCSP)
                        {
                            ret = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000042));
                            return JsonConvert.SerializeObject(ret);
                        }
                        //密钥算法" RSA
                        bool flag_1 = NORLERIA_SetKeyAlgorithm(keyAlgorithm);
                        string pkcs = "";
                        if (!flag_1)
                        {
                            ret = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000041));
                            return JsonConvert.SerializeObject(ret);
                        }

                        // Only RSA with MD5 uses the MD5 variant, compared case-insensitively, so
                        // "RSA" with "Md5" selects it; any other pairing, such as RSA with sha256
                        // or a non-RSA algorithm, calls NORLERIA_PKCS10CertRequisition, and
                        // hashAlg is not passed on.
                        try
                        {
                            //1代表签名 2 代表加密 
                            if (keyAlgorithm.ToLower().Equals("rsa"))
                            {
                                if (hashAlg.ToLower().Equals("md5"))
                                {
                                    pkcs = NORLERIA_PKCS10CertRequisitionwithMD5(dn, certType, 0);
                                }
                                else
                                {
                                    pkcs = NORLERIA_PKCS10CertRequisition(dn, certType, 0);
                                }

                            }
                            else
                            {
                                pkcs = NORLERIA_PKCS10CertRequisition(dn, certType, 0);
                            }
                        }
                        catch (Exception e)
                        {
                            // Other exceptions here are only logged; pkcs stays empty and is
                            // rejected as E0x03000051 after the container check.
                            logger.Error(e.ToString());
                            if (e.Message.Contains("未将对象引用设置到"))
                            {
                                ret = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000034));
                                return JsonConvert.SerializeObject(ret);
                            }
                        }

                        try
                        {
                            // The container name is fetched even when request generation failed,
                            // so a container error takes precedence over an empty request.
                            containerName = NORLERIA_GetContainer();
                        }
                        catch (Exception e)
                        {
                            logger.Error(e.ToString() + "||" + GetLastErrorDesc()); ;
                            ret = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000048));
                            return JsonConvert.SerializeObject(ret);
                        }


                        // A null or empty container gives E0x03000052, checked before the request
                        // itself.
                        if (containerName == null || containerName.Equals(""))
                        {
                            ret = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000052));
                            return JsonConvert.SerializeObject(ret);
                        }
                        if (pkcs == null || pkcs.Equals(""))
                        {
                            ret = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000051));
                            return JsonConvert.SerializeObject(ret);
                        }
                        // Result joins the request and container with "||"; e.g. request R and
                        // container C give "R||C".
                        ret.Code = "0";
                        ret.Result = pkcs + "||" + containerName;
                        return JsonConvert.SerializeObject(ret);
                    }

                }


            }
            catch (Exception e)
            {
                // Any exception not handled above, including ones from the chain, CSP or algorithm
                // calls, is returned as E0x03000000 with the exception attached.
                logger.Error(e.ToString() + "||" + GetLastErrorDesc());
                ret = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000000), e);
                return JsonConvert.SerializeObject(ret);
            }
        }
    }
}
