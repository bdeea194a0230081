/*
 * Talks to a USB key through a PKCS#11 library. Each public path asks PRIDEVIOServices for the key
 * type and loads the matching library, then picks the first slot whose token info can be read.
 * From there it either logs in with a PIN or reads directly, and returns token info, certificates,
 * data objects or a seal name. The chosen library and slot are kept in static fields shared by
 * every Service instance, and each call overwrites them. Failures are raised as exceptions whose
 * text is built as Code + "PRIDEVIOError" + Message, and outer catches pass on only that text.
 * Methods differ in whether they log out afterwards, so callers of the WithOutLogout variants must
 * end the session themselves.
 */
using TorbeRio;
using Net.Pkcs11Interop.Common;
using Net.Pkcs11Admin;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Linq;
using System.Management;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.Win32;
using Pridevio.Entities;
using Pridevio.Utils;
using System.Drawing.Imaging;
using System.Web;

namespace privedor
{
    public partial class Service
    {
        /// <summary>
        /// One logger instance shared by every method and by the static constructor.
        /// </summary>
        internal static Pridevio.Utils.NLog.NLogger logger = Pridevio.Utils.NLog.NLogger.GetInstance();
        private static string ft_vid = "";
        private static string lm_vid = "";
        private static string cc_vid = "";

        /// <summary>
        /// Static and shared by all instances: LoginKeyByp11 and both GetKeyInfo paths replace it
        /// with whatever LoadDllLibrary returns for the current key type.
        /// </summary>
        public static Pkcs11Library _selectedLibrary = null;
        /// <summary>
        /// Holds the first slot in _selectedLibrary.Slots whose ReadTokenInfo returned non-null
        /// during the most recent search; it also becomes PridevioEUkey.p11slot after a successful
        /// login.
        /// </summary>
        public static Pkcs11Slot _selectedSlot { get; set; }
        /// <summary>
        /// User role passed to every Login call below.
        /// </summary>
        public static CKU _userType = CKU.CKU_USER;
        public static CKU _soType = CKU.CKU_SO;
        /// <summary>
        /// 最大读取USBKey的数量
        /// </summary>
        private const int MAX_USB_DEVICES = 640;
        /// <summary>
        /// Full path of the interop assembly, set by the static constructor as logFile plus the
        /// file name; GetAss reads this field rather than its own argument.
        /// </summary>
        private static string interopSetCertPath = null;
        /// <summary>
        /// Type name looked up inside that interop assembly through UTCFn.GetTypeComm.
        /// </summary>
        private static string className = "CryptoKitLib.CryptoAgentClass";
        /// <summary>
        /// These three stay null when the second try block of the static constructor fails, since
        /// the exception there is only logged.
        /// </summary>
        private static Assembly ass = null;
        internal static Type getType = null;
        internal static object InstanceOB = null;

		/// <summary>
		/// Cdecl imports from vendor DLLs; GetKeySN writes into the StringBuilder and takes its
		/// length by ref, so the buffer must be allocated before the call.
		/// </summary>
		[DllImport("NORLERIA_UKEY_GMAPI.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern ulong SKF_WaitForDevEvent(out string szDevName,ref int pulDevNameLen,out int pulEvent);
        [DllImport("GetUkeyTokeyInfor.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint GetKeySN(StringBuilder pszKeySN, ref int pulKeySNLen);

        #region DLLコール
        //INI读写

        [DllImport("kernel32", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName);

        // kernel32's profile reader in managed code (TorbeRio.IniFile), as Mono has none
        private static int GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, int nSize, string lpFileName)
        {
            // Only reading goes through managed code; WritePrivateProfileString above still goes
            // straight to kernel32.
            return TorbeRio.IniFile.GetPrivateProfileString(lpAppName, lpKeyName, lpDefault, lpReturnedString, nSize, lpFileName);
        }

        //USBKEY

        [DllImport("hid.dll")]

        private static extern void HidD_GetHidGuid(ref Guid HidGuid);



        /// <summary>
        /// Setup API imports for enumerating device interfaces of a class GUID; a list returned by
        /// SetupDiGetClassDevs is meant to be released with SetupDiDestroyDeviceInfoList.
        /// </summary>
        [DllImport("setupapi.dll", SetLastError = true)]
        private static extern IntPtr SetupDiGetClassDevs(ref Guid ClassGuid, uint Enumerator, IntPtr HwndParent, DIGCF Flags);
        [DllImport("setupapi.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool SetupDiDestroyDeviceInfoList(IntPtr deviceInfoSet);
        [DllImport("setupapi.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool SetupDiEnumDeviceInterfaces(IntPtr deviceInfoSet, IntPtr deviceInfoData, ref Guid interfaceClassGuid, uint memberIndex, ref SP_DEVICE_INTERFACE_DATA deviceInterfaceData);
        [DllImport("setupapi.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool SetupDiGetDeviceInterfaceDetail(IntPtr deviceInfoSet, ref SP_DEVICE_INTERFACE_DATA deviceInterfaceData, IntPtr deviceInterfaceDetailData, int deviceInterfaceDetailDataSize, ref int requiredSize, SP_DEVINFO_DATA deviceInfoData);
        /// <summary>
        /// HID imports: preparsed data obtained from HidD_GetPreparsedData is what HidP_GetCaps
        /// reads, and it has to be returned with HidD_FreePreparsedData.
        /// </summary>
        [DllImport("hid.dll")]
        private static extern bool HidD_GetAttributes(IntPtr hidDeviceObject, out HIDD_ATTRIBUTES attributes);
        [DllImport("hid.dll")]
        private static extern bool HidD_GetSerialNumberString(IntPtr hidDeviceObject, IntPtr buffer, int bufferLength);
        [DllImport("hid.dll")]
        private static extern bool HidD_GetPreparsedData(IntPtr hidDeviceObject, out IntPtr PreparsedData);
        [DllImport("hid.dll")]
        private static extern bool HidD_FreePreparsedData(IntPtr PreparsedData);
        [DllImport("hid.dll")]
        private static extern uint HidP_GetCaps(IntPtr PreparsedData, out HIDP_CAPS Capabilities);

        /// <summary>
        /// securityAttributes and templateFile are declared as uint rather than pointers, so the
        /// only value a caller can express for them is a number such as 0.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern IntPtr CreateFile(
        string fileName,						// file name
        uint desiredAccess,						// access mode
        uint shareMode,							// share mode
        uint securityAttributes,				// SD
        uint creationDisposition,				// how to create
        uint flagsAndAttributes,				// file attributes
        uint templateFile);						// handle to template file

        /// <summary>
        /// Closes handles opened by CreateFile.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern int CloseHandle(IntPtr hObject);

        /// <summary>
        /// lpOverlapped is an IntPtr, so synchronous reads and writes pass IntPtr.Zero; the buffers
        /// are managed byte arrays pinned for the call.
        /// </summary>
        [DllImport("Kernel32.dll", SetLastError = true)]
        private static extern bool ReadFile(
        IntPtr file,							// Handle to file to read
        byte[] buffer,								// pointer to buffer that receives data
        uint numberOfBytesToRead,				// number of bytes to read
        out uint numberOfBytesRead,				// pointer to number of bytes read
        IntPtr lpOverlapped);					// pointer to structure for overlapped I/O

        [DllImport("Kernel32.dll", SetLastError = true)]
        private static extern bool WriteFile(
        IntPtr file,							// Handle to file to read
        byte[] buffer,								// pointer to buffer to supply data
        uint numberOfBytesToWrite,				// number of bytes to write
        out uint numberOfBytesWritten,			// pointer to number of bytes written
        IntPtr lpOverlapped);					// pointer to structure for overlapped I/O
        #endregion

        /// <summary>
        /// The filter is a raw IntPtr, so the caller marshals the notification structure itself;
        /// the returned handle is later released through UnregisterDeviceNotification.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "RegisterDeviceNotification", SetLastError = true)]
        private static extern IntPtr RegisterDeviceNotification(IntPtr recipient, IntPtr notificationFilter, Int32 flags);

        [DllImport("user32.dll", EntryPoint = "UnregisterDeviceNotification", SetLastError = true)]
        internal static extern bool UnregisterDeviceNotification(IntPtr handle);

        /// <summary>
        /// pvData and pcbData follow the usual two-call pattern: a call with IntPtr.Zero reports
        /// the size in pcbData, and a second call fills a buffer of that size.
        /// </summary>
        [DllImport("CRYPT32.DLL", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern bool CertGetCertificateContextProperty(IntPtr pCertContext, int dwPropId, [In, Out] IntPtr pvData, ref int pcbData);

        /// <summary>
        /// Despite its name this holds a directory ending in a backslash, and the interop DLL path
        /// is built from it.
        /// </summary>
        internal static string logFile = string.Empty;
        /// <summary>
        /// Opened with write access under HKEY_CURRENT_USER; stays null when the subkey does not
        /// exist.
        /// </summary>
        internal static Microsoft.Win32.RegistryKey vRegistryKey = null;
        /// <summary>
        /// Subkey name under SOFTWARE where the install path is looked up.
        /// </summary>
        internal static string compname = "优泰科技发展有限公司";
        private static object xLock = new object();
        private static object xLockkey = new object();

        /// <summary>
        /// Runs once before the first use of Service. The first block works out the working
        /// directory; the second loads the interop assembly and creates its instance. Neither block
        /// lets an exception escape, so type initialization does not fail because of them.
        /// </summary>
        static Service()
        {
            try
            {
                // OpenSubKey returns null instead of throwing for a missing key. In that case
                // logFile stays empty and interopSetCertPath becomes the bare relative name
                // "Interop.CryptoKitLib.dll".
                vRegistryKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\" + compname, true);
                if (vRegistryKey != null)
                {
                    // For an InstallPath of C:\App this gives
                    // C:\App\CryptoKit.CertEnrollment.Pro\; a missing value yields
                    // "\CryptoKit.CertEnrollment.Pro\".
                    logFile = (string)vRegistryKey.GetValue("InstallPath", string.Empty) + "\\CryptoKit.CertEnrollment.Pro\\";
                }
            }
            catch (Exception ex)
            {
                // The application base directory is used only when the registry access throws, not
                // when the key is simply absent.
                try
                {
                    logger.Error(ex);
                    logFile = AppDomain.CurrentDomain.BaseDirectory + "CryptoKit.CertEnrollment.Pro\\";
                }
                catch (Exception ex1)
                {
                    logger.Error(ex1);
                    // Last fallback: a path relative to the current directory.
                    logFile = "CryptoKit.CertEnrollment.Pro\\";
                }
            }
            // Any failure here is logged and swallowed, leaving ass, getType and InstanceOB null
            // for later users.
            try
            {
                interopSetCertPath = logFile + "Interop.CryptoKitLib.dll";
                // The assembly, its type and the instance are obtained separately, all from the
                // same path.
                ass = GetAss(interopSetCertPath);
                getType = UTCFn.GetTypeComm(interopSetCertPath, className);
                InstanceOB = UTCFn.GetInstanceComm(getType);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Loading from a byte array keeps the file on disk from being held open; the path comes
        /// from interopSetCertPath, not from inerPath.
        /// </summary>
        private static Assembly GetAss(string inerPath)
        {
            return Assembly.Load(File.ReadAllBytes(interopSetCertPath));
        }

        /// <summary>
        /// Looks up the seal name for sealID on the key, then checks the certificate found under
        /// that name. It returns "-1" for expired, "0" when the name contains the certificate
        /// subject, and "1" otherwise. GetSealNameById has already logged out and disposed the
        /// library before the certificate check starts.
        /// </summary>
        public string ChkPicName(string pin, string sealID)
        {
            string picName = GetSealNameById(pin, sealID);

            // GetSealNameById as shown returns string.Empty when no sealID matches, so that case
            // ends at the "no name" exception below rather than this branch.
            if (!picName.Equals("Notings"))
            {
                logger.Info("取到了印章名称");
                if (!picName.Equals("") && picName != null)
                {
                    logger.Info("图片名称不是none");
                    return ChkPicName(picName);
                }
                else
                    //没有图片
                    throw new Exception("印章没有名称");
            }
            else
                //钥匙没有印章
                throw new Exception("无印章数据");
        }

        /// <summary>
        /// 检查Dn对应证书的名称
        /// </summary>
        /// <param name="picName"></param>
        /// <returns></returns>
        private string ChkPicName(string picName)
        {
            // Treats the seal name as a distinguished name for the certificate lookup; a null
            // result throws with the name in the message.
            X509Certificate2 cert = GetSignerCertByDN(picName);
            string temDn = "";

            if (cert != null)
            {
                try
                {
                    temDn = cert.SubjectName.Name;
                }
                catch (Exception ex)
                {
                    logger.Error(ex.ToString());
                    throw new Exception("获取证书DN异常");
                }
            }
            else
            {
                string mess = "找不到证书对应的印章图片:" + picName;
                logger.Error(mess);
                throw new Exception(mess);
            }


            // Expiry is tested before the name match, so an expired certificate returns "-1"
            // whatever its subject is.
            DateTime ttime = cert.NotAfter;
            DateTime ntime = System.DateTime.Now;

            // Compare below zero means NotAfter is earlier than the current local time;
            // X509Certificate2.NotAfter is also in local time.
            if (DateTime.Compare(ttime, ntime) < 0)
            {
                return "-1";
            }

            // Substring test. For example, picName "CN=Seal, O=Org" with subject "CN=Seal, O=Org"
            // gives "0", while a subject of "CN=Other" gives "1".
            if (picName.Contains(temDn))
            {
                return "0";
            }
            else
            {
                return "1";
            }
        }

        /// <summary>
        /// 加载电子钥匙到缓存使用
        /// </summary>
        /// <param name="keyPin"></param>
        public void LoginKeyByp11(string keyPin)
        {
            // Loads the library for the detected key type, picks the first readable slot and logs
            // in. On success the PIN and slot are cached in PridevioEUkey. The session is left
            // open.
            var retMess = new Return();
            var pridevioSev = new PRIDEVIOServices();
            var retCode = CKR.CKR_OK;
            List<SealValue> g_SealValues = new List<SealValue>();
            List<object> list = new List<object>();

            // A null or empty PIN is rejected before any library is loaded; this exception is
            // outside the try, so it keeps its code prefix.
            if (keyPin == null || keyPin.Equals(""))
            {
                retMess = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));//请输入PIN码
                throw new Exception(retMess.Code + "PRIDEVIOError" + retMess.Message);
            }

            try
            {
                // keyType selects the library and is also passed into the wrong-PIN message below.
                var keyType = pridevioSev.getKeyTypeAndLoadDll();

                _selectedLibrary = pridevioSev.LoadDllLibrary(keyType);

                if (_selectedLibrary == null)
                {
                    retMess = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000009));//Pkcs11库加载失败，可能是默认库名称与厂商库不匹配或者不存在厂商库！
                    logger.Error(JsonConvert.SerializeObject(retMess));
                    throw new Exception(retMess.Code + "PRIDEVIOError" + retMess.Message);
                }

                // A loaded library with zero slots is reported as no device present.
                if (_selectedLibrary.Slots.Count <= 0)
                {
                    retMess = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000006));//未监测到USB设备插入或驱动异常
                    logger.Error(JsonConvert.SerializeObject(retMess));
                    throw new Exception(retMess.Code + "PRIDEVIOError" + retMess.Message);
                }

                //确定钥匙可能出现的多种情况category
                //② 1个不为0的slotid，信息区存在完整信息的第一槽有内容
                //③ 1个不为0的slotid，信息区存在不完整信息的第一槽有内容
                //④ 1个不为0的slotid，信息区不存在信息的第一槽无内容
                //⑤ 2个不为0的slotid，信息区存在完整信息的第一槽有内容

                try
                {
                    _selectedSlot = null;
                    List<Pkcs11Slot> slot1 = _selectedLibrary.Slots;

                    //可能遇到9号（列满了，电子钥匙最多16个UTC）信息槽是空的情况，需遍历获取可用的slot。
                    for (int i = 0; i < slot1.Count; i++)
                    {
                        Pkcs11TokenInfo tokenInfo = null;
                        try
                        {
                            // A slot whose token read throws is logged and skipped like a slot
                            // with no token. For slots [throws, null, ok] the search settles on
                            // index 2.
                            tokenInfo = slot1[i].ReadTokenInfo();
                        }
                        catch (Exception ex)
                        {
                            logger.Error("查找钥匙信息出现错误：" + ex);
                        }
                        if (tokenInfo != null)
                        {
                            _selectedSlot = slot1[i];
                            logger.Info("找到可用的slot");
                            break;
                        }
                        else
                        {
                            logger.Info("无可用的slot");
                            continue;
                        }
                    }
                }
                catch (Exception ex)
                {
                    retMess = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000000), ex);
                    logger.Error(ex.ToString());
                    throw new Exception(retMess.Code + "PRIDEVIOError" + retMess.Message);
                }

                /***********************调用登陆的方法***********/

                if (_selectedSlot == null)
                {
                    // _selectedSlot is static and is cleared before the slot search, so it is
                    // null here when no slot answers in this call.
                    retMess = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000033));//钥匙信息区为空无法取到钥匙信息
                    logger.Error(JsonConvert.SerializeObject(retMess));
                    throw new Exception(retMess.Code + "PRIDEVIOError" + retMess.Message);
                }

                try
                {
                    // Exceptions from Login are wrapped with the generic code; return codes are
                    // handled next.
                    retCode = _selectedSlot.Login(_userType, keyPin);
                }
                catch (Exception ex)
                {
                    retMess = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000000), ex);
                    logger.Error(ex.ToString());
                    throw new Exception(retMess.Code + "PRIDEVIOError" + retMess.Message);
                }

                // Wrong and locked PINs get their own error codes before the switch. Every other
                // non-success code, such as a PIN length error, lands in the switch default.
                if ((int)retCode == (int)CKR.CKR_PIN_INCORRECT)
                {
                    retMess = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000008), keyType); //请检查USB钥匙和驱动，钥匙的PIN码是否正确
                    logger.Error(JsonConvert.SerializeObject(retMess));
                    throw new Exception(retMess.Code + "PRIDEVIOError" + retMess.Message);
                }
                else if ((int)retCode == (int)CKR.CKR_PIN_LOCKED)
                {
                    retMess = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000022));//钥匙被锁定
                    logger.Error(JsonConvert.SerializeObject(retMess));
                    throw new Exception(retMess.Code + "PRIDEVIOError" + retMess.Message);
                }

                switch ((int)retCode)
                {
                    // Only a fresh login updates the cached PIN and slot.
                    case (int)CKR.CKR_OK:
                        if ((int)retCode == (int)CKR.CKR_OK)
                        {
                            PridevioEUkey.KeyPin = keyPin;
                            PridevioEUkey.p11slot = _selectedSlot;
                        }
                        break;
                    // An already-logged-in session is accepted without touching PridevioEUkey, so
                    // the PIN and slot cached by the earlier successful login stay in place.
                    case (int)CKR.CKR_USER_ALREADY_LOGGED_IN:
                        break;
                    default:
                        retMess = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000031));
                        // The log line renders retCode through pridevioSev.index alongside the
                        // failure text.
                        logger.Error(pridevioSev.index(retCode) + ",电子钥匙登录失败");
                        throw new Exception(retMess.Code + "PRIDEVIOError" + retMess.Message);
                }

            }
            catch (Exception ex)
            {
                //不间断异常抛出
                retMess.Code = "0x0300000";
                retMess.Message = ex.ToString();
                retMess.Result = null;
                logger.Error(JsonConvert.SerializeObject(retMess));
                // Only the message text is passed on; the inner exception's type and stack trace
                // are dropped. Inner messages are built as Code + "PRIDEVIOError" + Message, so
                // callers can split on that marker to recover the code.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Returns "-1" when the certificate found for Dn has expired and "0" otherwise. It throws
        /// when no certificate is found or its expiry cannot be read.
        /// </summary>
        private string ChkCertTime(string Dn)
        {
            X509Certificate2 cert = GetSignerCertByDN(Dn);
            DateTime ttime, ntime;

            if (cert != null)
            {
                try
                {
                    ttime = cert.NotAfter;
                }
                catch (Exception ex)
                {
                    logger.Error(ex.ToString());
                    throw new Exception("不能取到对应的证书有效期");
                }
            }
            else
            {
                throw new Exception("证书为空");
            }

            ntime = System.DateTime.Now;

            if (DateTime.Compare(ttime, ntime) < 0)
            {
                return "-1";
            }

            return "0";
        }


        /// <summary>
        /// 查询指定印章名称
        /// </summary>
        /// <param name="pin"></param>
        /// <param name="sealID"></param>
        /// <returns></returns>
        private string GetSealNameById(string pin, string sealID)
        {
            // Reads the seal list with the PIN and returns the sealName of the element whose
            // sealID matches, or string.Empty when none match or the response code is not "0".
            List<SealValue> g_SealValues = new List<SealValue>();
            Return retMess = new Return();

            //钥匙里印章中的sealid标识
            string sealIDAttribue = "sealID";
            //钥匙里印章中的sealname标识
            string sealNameAttribue = "sealName";

            string jsonReturn = string.Empty;

            try
            {
                // The response is JSON with Code and Result. Result is itself a JSON string
                // holding an array of seal objects, which is why it is parsed a second time below.
                string retKeyAndSealMess = GetSealParmWithOutLogOut(pin);

                JObject keyAndsealMess = (JObject)JsonConvert.DeserializeObject(retKeyAndSealMess);

                // Code is compared as the text "0". Any other code is only logged, and the method
                // returns the empty string.
                if (keyAndsealMess["Code"].ToString().Equals("0"))
                {
                    string sealsMess = ((JObject)keyAndsealMess)["Result"].ToString();//Result返回的字符串
                    JArray arrayObj = (JArray)JsonConvert.DeserializeObject(sealsMess);//转JArray
                    foreach (JToken content in arrayObj.Children())
                    {
                        // Each array element is expected to carry a sealID; SelectToken yields
                        // null for a missing one, and the ToString call then throws out of the
                        // method.
                        string sealidTemp = content.SelectToken(sealIDAttribue).ToString();
                        // This is an exact match, and the loop never breaks. Every element whose
                        // sealID equals the requested id overwrites jsonReturn, so the last match
                        // wins.
                        if (sealidTemp.Equals(sealID))
                            jsonReturn = content.SelectToken(sealNameAttribue).ToString();
                    }
                }
                else
                {
                    logger.Error(retKeyAndSealMess);
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The finally runs on success too, so every call ends logged out with the library
                // disposed. The next key operation has to load the library again.
                LogOutFromSlot();
                DisposeLibrary();
            }

            return jsonReturn;
        }

        /// <summary>
        /// Parses the second comma-separated field of GetSlotId's result and discards it. Input
        /// without a comma throws IndexOutOfRangeException, and a non-numeric field throws
        /// FormatException. Otherwise the result is an empty string.
        /// </summary>
        private string ChkKeyNums()
        {
            var pridevioSev = new PRIDEVIOServices();
            var keyType = pridevioSev.getKeyTypeAndLoadDll();
            Convert.ToInt32(GetSlotId(keyType).Split(',')[1]);
            return "";
        }

        /// <summary>
        /// 读取Pin码剩余数量
        /// </summary>
        /// <returns></returns>
        public unsafe int ReadPinCount()
        {
            // Both the counter and error codes come back as the same int, so a caller separates
            // them only by value.
            var pridevioSev = new PRIDEVIOServices();
            var retCode = CKR.CKR_OK;

            TorbeRio.GetPinCount.AUX_FUNC_LIST* aux_func_list = null;

            // Fills aux_func_list with a pointer to the vendor's function table; a non-OK code is
            // returned as-is.
            retCode = (CKR)TorbeRio.GetPinCount.E_GetAuxFunctionList(ref aux_func_list);
            if ((int)retCode == (int)CKR.CKR_OK)
            {
                // The table's pFunc7 entry is wrapped as a GETPININFO delegate.
                TorbeRio.GetPinCount.GETPININFO getData = (TorbeRio.GetPinCount.GETPININFO)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(aux_func_list->pFunc7, typeof(TorbeRio.GetPinCount.GETPININFO));// 操作PIN
                TorbeRio.GetPinCount.AUX_PIN_INFO aux_pin_info = new TorbeRio.GetPinCount.AUX_PIN_INFO();

                uint pulCount = 0;
                var keyType = pridevioSev.getKeyTypeAndLoadDll();
                // Uses the first comma-separated field of GetSlotId as the slot id; for "1,2" that
                // is slot 1.
                int i = Convert.ToInt32(GetSlotId(keyType).Split(',')[0]);
                // retCode from this call is replaced by the next assignment before anything reads
                // it.
                retCode = (CKR)TorbeRio.GetPinCount.C_GetSlotList(1, 0, ref pulCount);
                retCode = (CKR)getData((uint)i, ref aux_pin_info);
                if ((int)retCode == (int)CKR.CKR_OK)
                {
                    // bUserPinCurCounter is the counter the PIN info call reports for the user
                    // PIN.
                    return aux_pin_info.bUserPinCurCounter;
                }
                else
                {
                    return (int)retCode;
                }
            }
            else
            {
                return (int)retCode;
            }
        }

        /// <summary>
        /// 获取其中的信息
        /// 返回钥匙信息对象，证书对象
        /// </summary>
        /// <returns></returns>
        public List<Object> GetKeyInfo()
        {
            // Reads token info and certificates from the first readable slot without logging in.
            // It returns [tokenInfo, certs] in that order and logs out in the finally.
            Return retMess = new Return();
            // retCode is never reassigned in this method, so the error log in the inner catch
            // always renders this initial value.
            var retCode = (CKR)1000;

            List<SealValue> g_SealValues = new List<SealValue>();
            List<Object> list = new List<Object>();
            // slotNum stays -2 when no slot answers in this call.
            int slotNum = -2;


            //② 1个不为0的slotid，信息区存在完整信息的第一槽有内容
            //③ 1个不为0的slotid，信息区存在不完整信息的第一槽有内容
            //④ 1个不为0的slotid，信息区不存在信息的第一槽无内容
            //⑤ 2个不为0的slotid，信息区存在完整信息的第一槽有内容

            var pridevioSev = new PRIDEVIOServices();
            try
            {
                // Same library load and slot checks as LoginKeyByp11.
                var keyType = pridevioSev.getKeyTypeAndLoadDll();

                _selectedLibrary = pridevioSev.LoadDllLibrary(keyType);

                if (_selectedLibrary == null)
                {
                    retMess = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000009));//Pkcs11库加载失败，可能是默认库名称与厂商库不匹配或者不存在厂商库！
                    logger.Error(JsonConvert.SerializeObject(retMess));
                    throw new Exception(retMess.Code + "PRIDEVIOError" + retMess.Message);
                }

                if (_selectedLibrary.Slots.Count <= 0)
                {
                    retMess = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000006));//未监测到USB设备插入或驱动异常
                    logger.Error(JsonConvert.SerializeObject(retMess));
                    throw new Exception(retMess.Code + "PRIDEVIOError" + retMess.Message);
                }

                try
                {
                    _selectedSlot = null;
                    List<Pkcs11Slot> slot1 = _selectedLibrary.Slots;

                    //可能遇到9号（列满了，电子钥匙最多16个UTC）信息槽是空的情况，需遍历获取可用的slot。
                    for (int i = 0; i < slot1.Count; i++)
                    {
                        Pkcs11TokenInfo tokenInfo = null;
                        try
                        {
                            tokenInfo = slot1[i].ReadTokenInfo();
                        }
                        catch (Exception ex)
                        {
                            logger.Error("查找钥匙信息出现错误：" + ex);
                        }
                        if (tokenInfo != null)
                        {
                            _selectedSlot = slot1[i];//取得工作槽
                            // slotNum records the chosen index only for the log line after
                            // reading; for a key whose first readable slot is index 1 the log
                            // shows 1.
                            slotNum = i;
                            logger.Info("找到可用的slot");
                            break;
                        }
                        else
                        {
                            logger.Info("无可用的slot");
                            continue;
                        }
                    }
                }
                catch (Exception ex)
                {
                    retMess = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000000), ex);
                    logger.Error(ex.ToString());
                    throw new Exception(retMess.Code + "PRIDEVIOError" + retMess.Message);
                }
                if (_selectedSlot == null)
                {
                    // A missing slot uses a PridevioErrs code here, unlike the E0x03000033 used by
                    // the login paths.
                    retMess = UTCENUM.codeStr(UTCENUM.DES(PridevioErrs.ErrCode.E03300002));//获取钥匙Slot槽失败
                    logger.Error(JsonConvert.SerializeObject(retMess));
                    throw new Exception(retMess.Code + "PRIDEVIOError" + retMess.Message);
                }
                //取钥匙信息
                Pkcs11TokenInfo tokenInfo1 = null;
                List<Pkcs11CertificateInfo> certs = null;
                try
                {
                    // Token info is read a second time from the chosen slot; a null here throws
                    // the update-key error.
                    tokenInfo1 = _selectedSlot.ReadTokenInfo();
                    if (tokenInfo1 != null)
                    {
                        list.Add(tokenInfo1);
                    }
                    else
                    {
                        retMess = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000035));//请更新钥匙！
                        logger.Error(JsonConvert.SerializeObject(retMess));
                        throw new Exception(retMess.Code + "PRIDEVIOError" + retMess.Message);
                    }

                    // A null certificate list is only logged. The list then holds one item, and
                    // the count check below throws.
                    certs = _selectedSlot.ReadCertificates();
                    if (certs != null)
                    {
                        list.Add(certs);
                    }
                    else
                    {
                        retMess = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000037));//请联系管理更换证书
                        logger.Error(JsonConvert.SerializeObject(retMess));
                    }

                    logger.Info("该数据在在第几个曹中发现：" + slotNum);

                    // Exactly two items means both token info and certificates were added.
                    if (list != null && list.Count == 2)
                    {
                        logger.Info("信息全部获取");
                        return list;
                    }
                    else
                    {
                        retMess = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000032));//获取全部信息失败
                        logger.Error(JsonConvert.SerializeObject(retMess));
                        throw new Exception(retMess.Code + "PRIDEVIOError" + retMess.Message);
                    }
                }
                catch (Exception ex)
                {
                    retMess = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000026));
                    logger.Error(pridevioSev.index(retCode) + "：读取对象出现异常：" + ex.ToString());
                    //读取某个证书信息，印章名等信息发生异常
                    throw new Exception(retMess.Message);
                }
            }
            catch (Exception ex)
            {
                // Rethrows message text only.
                logger.Error(ex.ToString());
                throw new Exception(ex.Message);
            }
            finally
            {
                // Logs out even though this method never logged in.
                LogOutFromSlot();
            }
        }

        /// <summary>
        /// 获取其中的信息
        /// 根据电子钥匙的pin，返回数据对象，钥匙信息对象
        /// </summary>
        /// <returns></returns>
        public List<Object> GetKeyInfo(string pin)
        {
            // Reads data objects and token info after a PIN login, then logs out in the finally.
            Return retMess = new Return();

            // The same check runs again inside GetKeyInfoWithOutLogout; this one fires first and
            // keeps its code prefix.
            if (pin == null || pin.Equals(""))
            {
                retMess = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));//请输入PIN码
                throw new Exception(retMess.Code + "PRIDEVIOError" + retMess.Message);
            }

            List<Object> list = new List<Object>();

            try
            {
                list = GetKeyInfoWithOutLogout(pin);
            }
            catch (Exception ex)
            {
                // Any failure from the callee, whatever its code, comes out as E0x03000000's
                // message.
                retMess = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000000), ex);
                logger.Error(ex.ToString());
                throw new Exception(retMess.Message);
            }
            finally
            {
                // Ends the session that GetKeyInfoWithOutLogout leaves open.
                LogOutFromSlot();
            }

            return list;
        }

        /// <summary>
        /// 登录后获取钥匙中所有信息
        /// </summary>
        /// <param name="pin"></param>
        /// <returns></returns>
        public List<Object> GetKeyInfoWithOutLogout(string pin)
        {
            // Same load, slot search and login steps as LoginKeyByp11, with an extra PIN length
            // check, followed by reading data objects and token info. On success the session stays
            // logged in, so the caller must call LogOutFromSlot.
            Return retMess = new Return();
            var pridevioSev = new PRIDEVIOServices();
            var retCode = CKR.CKR_OK;

            List<SealValue> g_SealValues = new List<SealValue>();
            List<Object> list = new List<Object>();

            if (pin == null || pin.Equals(""))
            {
                retMess = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));//请输入PIN码
                throw new Exception(retMess.Code + "PRIDEVIOError" + retMess.Message);
            }

            try
            {
                var keyType = pridevioSev.getKeyTypeAndLoadDll();

                _selectedLibrary = pridevioSev.LoadDllLibrary(keyType);

                if (_selectedLibrary == null)
                {
                    retMess = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000009));//Pkcs11库加载失败，可能是默认库名称与厂商库不匹配或者不存在厂商库！
                    logger.Error(JsonConvert.SerializeObject(retMess));
                    throw new Exception(retMess.Code + "PRIDEVIOError" + retMess.Message);
                }

                if (_selectedLibrary.Slots.Count <= 0)
                {
                    retMess = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000006));//未监测到USB设备插入或驱动异常
                    logger.Error(JsonConvert.SerializeObject(retMess));
                    throw new Exception(retMess.Code + "PRIDEVIOError" + retMess.Message);
                }

                //确定钥匙可能出现的多种情况根据RO记录判断
                //① 出现一个最基础的情况——0x0000000F，1个slotid连一个key信息都读不出来
                //② 1个slotid，信息区存在完整信息的第一槽有内容
                //③ 1个slotid，信息区存在不完整信息的第一槽有内容
                //④ 1个slotid，信息区不存在信息的第一槽无内容
                //⑤ 2个slotid，信息区存在完整信息的第一槽有内容

                try
                {
                    // Cleared so a slot from an earlier call cannot be used when no slot answers
                    // now.
                    _selectedSlot = null;
                    List<Pkcs11Slot> slot1 = _selectedLibrary.Slots;
                    
                    //可能遇到9号（列满了，电子钥匙最多16个UTC）信息槽是空的情况，需遍历获取可用的slot。
                    for (int i = 0; i < slot1.Count; i++)
                    {
                        Pkcs11TokenInfo tokenInfo = null;
                        try
                        {
                            tokenInfo = slot1[i].ReadTokenInfo();
                        }
                        catch (Exception ex)
                        {
                            logger.Error("查找钥匙信息出现错误：" + ex);
                        }
                        if (tokenInfo != null)
                        {
                            _selectedSlot = slot1[i];
                            logger.Info("找到可用的slot");
                            break;
                        }
                        else
                        {
                            logger.Info("无可用的slot");
                            continue;
                        }
                    }
                }
                catch (Exception ex)
                {
                    retMess = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000000), ex);
                    logger.Error(ex.ToString());
                    throw new Exception(retMess.Code + "PRIDEVIOError" + retMess.Message);
                }

                /***********************调用登陆的方法***********/

                if (_selectedSlot == null)
                {
                    retMess = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000033));//钥匙信息槽为空
                    logger.Error(JsonConvert.SerializeObject(retMess));
                    throw new Exception(retMess.Code + "PRIDEVIOError" + retMess.Message);
                }

                try
                {
                    // Login exceptions are wrapped with the generic code; return codes are checked
                    // after it.
                    retCode = _selectedSlot.Login(_userType, pin);
                }
                catch (Exception ex)
                {
                    retMess = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000000), ex);
                    logger.Error(ex.ToString());
                    throw new Exception(retMess.Code + "PRIDEVIOError" + retMess.Message);
                }

                // Incorrect, locked and wrong-length PINs each map to their own code; the
                // remaining failures fall through to the switch default.
                if ((int)retCode == (int)CKR.CKR_PIN_INCORRECT)
                {
                    retMess = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000008), keyType);//请检查USB钥匙和驱动，钥匙的PIN码是否正确
                    logger.Error(JsonConvert.SerializeObject(retMess));
                    throw new Exception(retMess.Code + "PRIDEVIOError" + retMess.Message);
                }
                else if ((int)retCode == (int)CKR.CKR_PIN_LOCKED)
                {
                    retMess = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000022));//钥匙被锁定
                    logger.Error(JsonConvert.SerializeObject(retMess));
                    throw new Exception(retMess.Code + "PRIDEVIOError" + retMess.Message);
                }

                else if ((int)retCode == (int)CKR.CKR_PIN_LEN_RANGE)
                {
                    retMess = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000054));//Pin码长度错误
                    logger.Error(JsonConvert.SerializeObject(retMess));
                    throw new Exception(retMess.Code + "PRIDEVIOError" + retMess.Message);
                }

                switch ((int)retCode)
                {
                    // Both a fresh login and an existing session go on to read the key. Only a
                    // fresh login refreshes the cached PIN and slot.
                    case (int)CKR.CKR_OK:
                    case (int)CKR.CKR_USER_ALREADY_LOGGED_IN:
                        if ((int)retCode == (int)CKR.CKR_OK)
                        {
                            PridevioEUkey.KeyPin = pin;
                            PridevioEUkey.p11slot = _selectedSlot;
                        }
                        //读内容
                        List<Pkcs11DataObjectInfo> obj = null;
                        Pkcs11TokenInfo tokenInfo1 = null;
                        try
                        {
                            // Data objects are added first and token info second, so the list is
                            // [dataObjects, tokenInfo], the reverse kind of order from
                            // GetKeyInfo().
                            obj = _selectedSlot.ReadDataObjects();
                            if (obj != null)
                            {
                                list.Add(obj);
                            }
                            else
                            {
                                // A null object list only logs a message, reusing the empty-PIN
                                // code; the count check then fails because one item is missing.
                                retMess = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000001));//PIN为空
                                logger.Error(JsonConvert.SerializeObject(retMess));
                            }

                            tokenInfo1 = _selectedSlot.ReadTokenInfo();
                            if (tokenInfo1 != null)
                            {
                                list.Add(tokenInfo1);
                            }
                            else
                            {
                                retMess = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000035));//请更新钥匙！
                                logger.Error(JsonConvert.SerializeObject(retMess));
                            }

                            // Two items means both reads succeeded; anything less throws
                            // E0x03000032, which the catch below turns into E0x03000026.
                            if (list != null && list.Count == 2)
                            {
                                logger.Info("信息全部获取");
                                return list;
                            }
                            else
                            {
                                retMess = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000032));//获取全部信息失败
                                logger.Error(JsonConvert.SerializeObject(retMess));
                                throw new Exception(retMess.Code + "PRIDEVIOError" + retMess.Message);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Reduces any read failure to E0x03000026's message alone, dropping
                            // the code prefix.
                            retMess = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000026));
                            logger.Error(pridevioSev.index(retCode) + "：读取对象出现异常：" + ex.ToString());
                            //读取某个证书信息，印章名等信息发生异常
                            throw new Exception(retMess.Message);
                        }
                    default:
                        // Any login result not handled above, for example a token-not-present
                        // code, ends here with E0x03000031.
                        retMess = UTCENUM.codeStr(UTCENUM.DES(CODECLA.E0x03000031));//钥匙登录失败，返回码：
                        logger.Error(pridevioSev.index(retCode) + ",电子钥匙登录失败");
                        throw new Exception(retMess.Code + "PRIDEVIOError" + retMess.Message);
                }
            }
            catch (Exception ex)
            {
                //不间断异常抛出
                retMess.Code = "0x0300000";
                retMess.Message = ex.ToString();
                retMess.Result = null;
                logger.Error(JsonConvert.SerializeObject(retMess));
                throw new Exception(ex.Message);
            }
        }
    }
}
