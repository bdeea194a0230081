/*
 * Detects USB signing keys and works with their PKCS#11 drivers. A WMI watcher on USB controller
 * changes triggers a rescan, and the rescan builds a list of key descriptors holding driver path,
 * vendor id, product id and stored PIN; insert, removal or change events are raised when the
 * number of keys differs. Descriptors live in returnkeyinfo, and the token data for the same key
 * sits at the same index in returnkeyinfo_tokeninfo; a rescan carries a key's PIN and token data
 * forward when its first seven fields match. Other public methods load a driver into the shared
 * _selectedLibrary, log in and read, decrypt or change token contents, then dispose the library. A
 * native auxiliary function table supplies the remaining PIN retry count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using Net.Pkcs11Interop.Common;
using Net.Pkcs11Interop.HighLevelAPI;
using Net.Pkcs11Interop.LowLevelAPI41;
using Net.Pkcs11Admin;
using System.Security.Cryptography.X509Certificates;
using System.Management;

using System.Runtime.InteropServices;

using TorbeRio;
using System.Text.RegularExpressions;
using System.Threading;
using Pridevio.Entities;
using Pridevio.Utils;

using TalreRex;
using UTCTIP;
using System.Web;
using System.Drawing.Imaging;
namespace UkeyDetector
{
    public class UkeyDetector
    {
        /// <summary>
        /// Appended to the token serial number to form the decryption key for private data objects
        /// read in GetCertInfoFromUkeyLib.
        /// </summary>
        public static string utckey = "YOUR_TOKEN_KEY_PLACEHOLDER";
        /// <summary>
        /// Folders searched for a driver DLL, filled by checkstatus: index 0 comes from
        /// special-folder id 41, index 1 is the system directory and index 2 the current directory.
        /// Index 0 also locates the UTCEKACI key-list INI file.
        /// </summary>
        string[] patharray = new string[3];
        /// <summary>
        /// Set to the current directory by checkstatus; no other shown code reads it.
        /// </summary>
        string[] patharraycfg = new string[1];
        /// <summary>
        /// Log stream written by GetCertInfoFromUkeyLib only while ifwritelog is true, so the
        /// caller must open it before turning logging on.
        /// </summary>
        public FileStream fs = null;
        public bool ifwritelog = false;
        /// <summary>
        /// One entry per detected key. The bool tells whether its driver DLL was found, and the
        /// array holds eight fields: field 3 is the driver DLL, field 4 the vendor id, field 6 the
        /// product id tag and field 7 the stored PIN or null. Indexes stay in step with
        /// returnkeyinfo_tokeninfo.
        /// </summary>
        public List<KeyValuePair<bool, string[]>> returnkeyinfo = new List<KeyValuePair<bool, string[]>>();
        /// <summary>
        /// Token data per key, at the same index as its descriptor in returnkeyinfo; it is rebuilt
        /// on each rescan by copying the previous pair when a key's descriptor still matches.
        /// </summary>
        public List<KeyValuePair<bool, List<TokenInfo>>> returnkeyinfo_tokeninfo = new List<KeyValuePair<bool, List<TokenInfo>>>();
        /// <summary>
        /// Shared PKCS#11 library, created lazily when it is null or its first slot is null. It is
        /// disposed through DisposeSelectedLibrary at the end of each token operation, so the next
        /// call loads it again.
        /// </summary>
        public Pkcs11Library _selectedLibrary;
        /// <summary>
        /// Captures the text between the first and the last backslash of a PNP device id; for
        /// example USB\VID_1234&amp;PID_5678\6&amp;1A2B&amp;0&amp;2 gives VID_1234&amp;PID_5678.
        /// Singleline lets the greedy group span any character.
        /// </summary>
        Regex rg = new Regex(@"(?<=\\)([.\S\s]*)(?=\\)", RegexOptions.Multiline | RegexOptions.Singleline);

        /// <summary>
        /// Gate for the key scans: a scan waits until it is signalled, resets it while working and
        /// sets it again when done, so overlapping scans wait for each other.
        /// </summary>
        ManualResetEvent mutgetKeydriverinfo = new ManualResetEvent(true);
        ManualResetEvent mut = new ManualResetEvent(true);
        /// <summary>
        /// Taken by USBEventHandler so that rescans triggered by the insert and remove watchers run
        /// one at a time.
        /// </summary>
        object lockobj = new object();
        /// <summary>
        /// Result of reading one token: serial number, login outcome, decrypted data objects,
        /// authorization record and certificate summaries.
        /// </summary>
        public class TokenInfo
        {
            public string TokenSerialNumber;
            public Pkcs11Slot CurrentSlot;
            /// <summary>
            /// PIN that logged in; it is set only after Login returned CKR.OK.
            /// </summary>
            public string Password;
            public int PasswordRetryCnt;
            /// <summary>
            /// Result of the last Login call, stored even when it is not OK.
            /// </summary>
            public CKR LoginCKR;
            /// <summary>
            /// Set from the data object labelled 10; AuthInfo keeps that object's dash-separated
            /// fields.
            /// </summary>
            public bool Authorized;
            public string[] AuthInfo;
            public List<TokenObjData> ListTokenDataInfo = new List<TokenObjData>();
            public TokenObjData TokenDataInfo = new TokenObjData();
            /// <summary>
            /// Decrypted content of one private data object: the label with underscores removed,
            /// the raw bytes, and the same bytes decoded with the system default encoding.
            /// </summary>
            public class TokenObjData
            {
                public string CkaLabel;
                public byte[] Data;
                public string strData;
            }

            public List<CertInfo> ListCertInfo = new List<CertInfo>();
            public CertInfo TokenCertInfo = new CertInfo(); //公钥
            /// <summary>
            /// Summary of one certificate; Expired is true when the current time lies outside the
            /// open interval from NotBefore to NotAfter.
            /// </summary>
            public class CertInfo
            {
                public string SerialNumber;
                public string AlgName;
                public DateTime NotAfter;
                public DateTime NotBefore;
                public string IssuerName;
                public string SubjectName;
                public bool Expired = false;
            }
        }
        ManagementEventWatcher insertWatcher;
        ManagementEventWatcher removeWatcher;
        /// <summary>
        /// Debounce counter for USBEventHandler: it is set to 1 after a reported change, so the
        /// next event is skipped once and the counter returns to 0.
        /// </summary>
        byte eventRunCnt = 0;
        // kernel32's profile reader in managed code (TorbeRio.IniFile), as Mono has none
        private static int GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, int nSize, string lpFileName)
        {
            // Passes the IniFile result straight through; readProfile ignores the returned count
            // and checks the buffer length instead.
            return TorbeRio.IniFile.GetPrivateProfileString(lpAppName, lpKeyName, lpDefault, lpReturnedString, nSize, lpFileName);
        }

        /// <summary>
        /// Fills lpszPath with the path of a shell special folder; checkstatus passes a
        /// 256-character buffer.
        /// </summary>
        [DllImport("shell32.dll", EntryPoint = "SHGetSpecialFolderPath")]
        public static extern bool SHGetSpecialFolderPath(System.IntPtr hwndOwner, [Out] System.Text.StringBuilder lpszPath, int nFolder, bool fCreate);
        /// <summary>
        /// Queried only for devices whose name carries a particular vendor marker; a result above
        /// zero counts as an installed package.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("NGSetup.dll", EntryPoint = "instMW_IsHaveInstalled", CallingConvention = CallingConvention.StdCall)]
        static extern uint instMW_IsHaveInstalled(string param);



        /// <summary>
        /// Imported from a fixed DLL name, independent of the path PinCnt receives. The uint
        /// parameters carry pointers, so passing 0 sends a null pointer.
        /// </summary>
        [DllImport("ngp11v211.dll", EntryPoint = "C_Initialize", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint C_Initialize(uint pInitArgs);
        /// <summary>
        /// With a null list pointer, PKCS#11 only writes the slot count into pulCount; tokenPresent
        /// 1 restricts the count to slots holding a token.
        /// </summary>
        [DllImport("ngp11v211.dll", EntryPoint = "C_GetSlotList", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint C_GetSlotList(byte tokenPresent, uint pSlotList, ref uint pulCount);
        /// <summary>
        /// Mirrors the native auxiliary function table: a 2-byte version, a count and 20 function
        /// pointers, packed to 4 bytes. Field order and count must match the native layout, because
        /// PinCnt reads pFunc7 by its position.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct AUX_FUNC_LIST
        {
            public CK_VERSION version;
            public uint ulFuncCount;
            public IntPtr pFunc0;
            public IntPtr pFunc1;
            public IntPtr pFunc2;
            public IntPtr pFunc3;
            public IntPtr pFunc4;
            public IntPtr pFunc5;
            public IntPtr pFunc6;
            public IntPtr pFunc7;
            public IntPtr pFunc8;
            public IntPtr pFunc9;
            public IntPtr pFunc10;
            public IntPtr pFunc11;
            public IntPtr pFunc12;
            public IntPtr pFunc13;
            public IntPtr pFunc14;
            public IntPtr pFunc15;
            public IntPtr pFunc16;
            public IntPtr pFunc17;
            public IntPtr pFunc18;
            public IntPtr pFunc19;
        }
        /// <summary>
        /// Two bytes, matching the version header at the start of the native table.
        /// </summary>
        public struct CK_VERSION
        {
            public Byte major;
            public Byte minor;
        }
        /// <summary>
        /// Receives the address of a pointer, which the native side may replace with its own table;
        /// callers must read through the pointer after the call.
        /// </summary>
        [DllImport("ngp11v211.dll", EntryPoint = "E_GetAuxFunctionList", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe uint E_GetAuxFunctionList(ref AUX_FUNC_LIST* auxfunlist);

        /// <summary>
        /// Cdecl signature of the table entry that PinCnt calls through pFunc7; it fills PinInfo
        /// for the given slot id and returns a PKCS#11 result code.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate uint GETPININFO(uint slotID, ref AUX_PIN_INFO PinInfo);

        /// <summary>
        /// Packed to 1 byte so the four single-byte counters precede the 32-bit flags without
        /// padding, 8 bytes in all.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct AUX_PIN_INFO
        {
            public byte bSOPinMaxRetries;
            public byte bSOPinCurCounter;
            public byte bUserPinMaxRetries;
            public byte bUserPinCurCounter;
            public uint pinflags;
        };

        public delegate void UkeyHandler(); //产生事件函数的返回类型
        public event UkeyHandler UkeyInsertEvent; //插入事件
        public event UkeyHandler UkeyPlugEvent; //拔出事件
        public event UkeyHandler UkeyChangedEvent; //监测到USB列表发生变化时触发
        public void startmonitor()
        {
            // Both watchers get the same handler, which tells insertion from removal by the event
            // class name. The one-second interval is the WMI polling period.
            AddUSBEventWatcher(USBEventHandler, USBEventHandler, TimeSpan.FromSeconds(1));
        }
        /// <summary>
        /// Fills the search folders, rescans through comparestatus and returns the shared
        /// returnkeyinfo list itself rather than a copy, so later rescans change what the caller
        /// holds. On an exception the list is returned as it stands.
        /// </summary>
        public List<KeyValuePair<bool, string[]>> checkstatus()
        {
            try
            {
                StringBuilder sbk = new StringBuilder(256);
                // 41 is passed as the folder id, and fCreate false leaves a missing folder
                // uncreated.
                SHGetSpecialFolderPath(IntPtr.Zero, sbk, 41, false); 
                patharray[0] = sbk.ToString();

                patharray[1] = System.Environment.SystemDirectory;
                patharray[2] = Environment.CurrentDirectory;

                patharraycfg[0] = Environment.CurrentDirectory;

                comparestatus();
                return returnkeyinfo;
            }
            catch (Exception ex) { Globals.logger.Error(ex); return returnkeyinfo; }
        }

        /// <summary>
        /// Reads an INI value of at most 255 characters and turns it into fields. Spaces are
        /// removed and the text is split on {" and "}, dropping empty pieces; for example {"A"}{"B
        /// c"} gives ["A","Bc"]. Returns null for an empty path, a missing file or an empty value.
        /// </summary>
        static string[] readProfile(string configstr, string keyStr, string path)
        {
            if (path.Length == 0)
            {
                return null;
            }
            var temp = new StringBuilder(256);
            string[] reval = null;
            if (File.Exists(path))
            {
                GetPrivateProfileString(configstr, keyStr, "", temp, 255, path);
                if (temp.Length > 0)
                {
                    reval = temp.ToString().Replace(" ", "").Split(new string[] { "{\"", "\"}" }, StringSplitOptions.RemoveEmptyEntries); ;
                }
            }
            return reval;
        }
        List<KeyValuePair<bool, string[]>> getKeydriverinfo()
        {//优先匹配USB路径下的加密芯片,匹配不到时再匹配c:\windows\system32下的文件.匹配到的时候返回true
            // Scans WMI USB devices against the numbered entries of the key-list INI file and
            // returns one descriptor per matched device, the bool telling whether its DLL was
            // located. Returns null on an exception.
            try
            {
                // Waits for the gate, then closes it; it is opened again just before the normal
                // return.
                mutgetKeydriverinfo.WaitOne();
                mutgetKeydriverinfo.Reset();

                // Snapshot of the previous token data, so entries can be matched back by index
                // after the shared list is cleared.
                List<KeyValuePair<bool, List<TokenInfo>>> oldkeytokeninfo = new List<KeyValuePair<bool, List<TokenInfo>>>();
                foreach (var item in returnkeyinfo_tokeninfo)
                {
                    oldkeytokeninfo.Add(item);
                }
                returnkeyinfo_tokeninfo.Clear();

                List<string> pathlist = new List<string>();
                List<string> usbpathlist = new List<string>();
                List<KeyValuePair<int, string>> driverPathlist = new List<KeyValuePair<int, string>>();
                List<KeyValuePair<bool, string[]>> returninfo = new List<KeyValuePair<bool, string[]>>();
                // Only devices whose PNP id starts with USB are examined.
                ManagementObjectSearcher Mos = new ManagementObjectSearcher("SELECT * FROM Win32_PnPEntity where PNPDeviceID like 'USB%'");
                ManagementObjectCollection Collection = Mos.Get();
                // The value cnt in section UTCAllEKey gives the number of key entries, numbered 1
                // to cnt. Without it nothing is scanned and an empty list is returned.
                string[] ekeysizestr = readProfile("UTCAllEKey", "cnt", patharray[0] + @"\UTCEKACI");
                if (ekeysizestr != null)
                {
                    string aekeysizestr = ekeysizestr[0];
                    foreach (ManagementObject mo in Collection)
                    {
                        //VID_08E6, PID_3472
                        string devid = mo.GetPropertyValue("PNPDeviceID").ToString();
                        // The text after the last ampersand of the device id serves as a slot
                        // number; for example ...\6&1A2B&0&2 gives 2, which must parse as an
                        // integer further on.
                        string pn = devid.Substring(devid.LastIndexOf('&') + 1);
                        string vidpath = rg.Match(devid).Value;
                        string classguid = "";
                        string devicestatus = "";
                        if (mo.GetPropertyValue("ClassGuid") != null)
                            classguid = mo.GetPropertyValue("ClassGuid").ToString();
                        if (mo.GetPropertyValue("Status") != null)
                            devicestatus = mo.GetPropertyValue("Status").ToString();
                        // Each device id is handled once, and only when WMI reports its status as
                        // OK.
                        if (!usbpathlist.Contains(devid) && devicestatus == "OK")
                        {
                            usbpathlist.Add(devid);
                            for (int i = 1; i <= Convert.ToInt32(aekeysizestr); i++)
                            {
                                string[] rdstr = readProfile("UTCAllEKey", i.ToString(), patharray[0] + @"\UTCEKACI");
                                bool foundit = false;
                                // An INI entry matches when it has exactly seven fields and the
                                // device's VID/PID text contains both field 4 (vendor id) and
                                // field 6 (product id).
                                if (rdstr.Length == 7 &&
                                    vidpath.Contains(rdstr[4]) &&
                                    vidpath.Contains(rdstr[6]))
                                {
                                    int pnx = Convert.ToInt32(pn);
                                    // The pair of slot number and DLL name allows one descriptor
                                    // per port and driver. The display name in field 2 gets the
                                    // slot suffix, so Key on slot 2 becomes Key_插槽2.
                                    if (!driverPathlist.Contains(new KeyValuePair<int, string>(pnx, rdstr[3])))
                                    {
                                        driverPathlist.Add(new KeyValuePair<int, string>(pnx, rdstr[3]));
                                        rdstr[2] = rdstr[2] + "_插槽" + pn;
                                        foundit = false;

                                        // Tries the folders in order; field 3 is rewritten from a
                                        // file name to a full path at the first folder that
                                        // qualifies.
                                        foreach (string dpath in patharray)
                                        {
                                            // A DLL name already resolved earlier in this scan is
                                            // reused without checking the file, joined with the
                                            // first folder of the loop.
                                            if (pathlist.Contains(rdstr[3]))
                                            {
                                                //优先从用过的路径里面找
                                                rdstr[3] = dpath + @"\" + rdstr[3];
                                                foundit = true;
                                                break;
                                            }
                                            else if (File.Exists(dpath + @"\" + rdstr[3]) && classguid != "" && devicestatus != "Error")
                                            {
                                                pathlist.Add(rdstr[3]);
                                                rdstr[3] = dpath + @"\" + rdstr[3];
                                                // For vendor-marked devices the folder only counts
                                                // when the installer check succeeds; continue leaves
                                                // foundit false unless a later folder qualifies.
                                                if (rdstr[2].Contains("飞天"))
                                                {
                                                    //飞天DLL 存在但安装包没装，返回-1，强制重装
                                                    if (instMW_IsHaveInstalled("") > 0)
                                                    {
                                                        foundit = true; break;
                                                    }//End if
                                                    else
                                                        continue;

                                                }//End
                                                else
                                                {
                                                    foundit = true; break;
                                                }//End else
                                            }
                                        }
                                        //如何查询pin码
                                        string[] returnpin = new string[1];

                                        // Key built from the first seven fields. An earlier entry
                                        // with the same key, the same found flag and a stored PIN
                                        // passes its PIN, and the token data at its index, to the
                                        // new entry.
                                        string tmp1 = rdstr[0] + rdstr[1] + rdstr[2] + rdstr[3] + rdstr[4] + rdstr[5] + rdstr[6];
                                        KeyValuePair<bool, List<TokenInfo>> atmp = new KeyValuePair<bool, List<TokenInfo>>();
                                        foreach (var item in returnkeyinfo)
                                        {
                                            string tmp3 = item.Value[0] + item.Value[1] + item.Value[2] + item.Value[3] + item.Value[4] + item.Value[5] + item.Value[6];

                                            if (foundit == item.Key
                                                && tmp3 == tmp1
                                                && item.Value[7] != null)
                                            {
                                                returnpin[0] = item.Value[7];
                                                int xe = returnkeyinfo.IndexOf(item);
                                                if (oldkeytokeninfo.Count > xe)
                                                {
                                                    atmp = oldkeytokeninfo[xe];
                                                }
                                                break;
                                            }
                                        }
                                        // Final descriptor: the seven INI fields followed by the
                                        // PIN slot, which stays null when no earlier entry
                                        // matched.
                                        string[] atmp1 = new string[rdstr.Length + returnpin.Length];
                                        rdstr.CopyTo(atmp1, 0);
                                        returnpin.CopyTo(atmp1, rdstr.Length);
                                        returninfo.Add(new KeyValuePair<bool, string[]>(foundit, atmp1));

                                        // Added even without a match, as a default pair (false,
                                        // null list), so both lists keep the same indexes.
                                        returnkeyinfo_tokeninfo.Add(atmp);
                                        // Only the first matching INI entry is used for each
                                        // device.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                mutgetKeydriverinfo.Set();
                return returninfo;
            }
            catch (Exception ex) { Globals.logger.Error(ex); return null; }
        }



        /// <summary>
        /// Asks UTCDriver for USB devices and uses only the first one. It checks that device's
        /// driver DLL, passing DriverDLL by ref so the check can fill it in, records availability
        /// and returns the device; returns null when there is no device or on an exception.
        /// </summary>
        USPnDevice GetKeyDriverInfo()
        {
            try
            {
                // Same gate as in the INI scan; the finally block opens it again on every exit,
                // including the early null return.
                mutgetKeydriverinfo.WaitOne();
                mutgetKeydriverinfo.Reset();



                var driver = new TalreRex.UTCDriver();
                var devices = driver.GetUsbDevices();
                if (devices == null || devices.Count == 0)
                {
                    return null;
                }
                var key = devices[0];
                bool foundit = driver.CheckUKeyDriverIsAvailable(key.VID, key.PID, ref key.DriverDLL);

                key.DriverIsAvailbale = foundit;
                // Side effect: replaces the shared PridevioEUkey.Ware description with this device's
                // driver data.
                PridevioEUkey.Ware = new PridevioEWare()
                {
                    VID = key.VID,
                    PID = key.PID,
                    LibraryName = key.DriverDLL,
                    DriverIsAvailable = foundit,
                    CspName = UTCFn.ReadUtcekaciIniValue("VID_" + key.VID, "CSP_" + key.PID),
                    InitTime = UTConvert.ToUnixTime(DateTime.Now)
                };

                return key;
            }
            catch (Exception ex) { Globals.logger.Error(ex); return null; }
            finally
            {
                mutgetKeydriverinfo.Set();
            }
        }
        /// <summary>
        /// Builds the descriptor list from GetKeyDriverInfo: zero or one entry, with the same
        /// eight-field layout as the INI scan. It also rebuilds returnkeyinfo_tokeninfo to match.
        /// </summary>
        List<KeyValuePair<bool, string[]>> GetKeyDriverInfo2()
        {
            List<KeyValuePair<bool, string[]>> returninfo = new List<KeyValuePair<bool, string[]>>();
            try
            {
                List<KeyValuePair<bool, List<TokenInfo>>> oldkeytokeninfo = new List<KeyValuePair<bool, List<TokenInfo>>>();
                foreach (var item in returnkeyinfo_tokeninfo)
                {
                    oldkeytokeninfo.Add(item);
                }
                returnkeyinfo_tokeninfo.Clear();



                var key = GetKeyDriverInfo();
                if (key != null)
                {
                    // Field 0 and field 2 hold the vendor name parts, field 1 is a fixed "1",
                    // field 3 the driver DLL, field 4 the vendor id, field 5 is empty and field 6
                    // is PID_ followed by the product id.
                    string[] tmp2 = new string[] { "", "1",
                    "", key.DriverDLL ,
                    key.VID , "", "PID_"+key.PID};

                    // A Vendor value such as V1|K1 puts V1 in field 0 and K1 in field 2; with
                    // fewer than two parts both fields stay empty.
                    key.Vendor = UTCFn.ReadUtcekaciIniValue("VID_" + key.VID, "Vendor");
                    if (!string.IsNullOrEmpty(key.Vendor))
                    {
                        string[] tmp4 = key.Vendor.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                        if (tmp4 != null && tmp4.Length >= 2)
                        {
                            tmp2[0] = tmp4[0];
                            tmp2[2] = tmp4[1];
                        }
                    }

                    //如何查询pin码
                    string[] returnpin = new string[1];

                    // Same carry-over as the INI scan. For example, vendor V1|K1, DLL x.dll,
                    // vendor id 1234 and product id 5678 give the key V11K1x.dll1234PID_5678,
                    // which must equal an earlier entry's seven fields, with the same found flag,
                    // for its PIN and token data to be reused.
                    string tmp1 = tmp2[0] + tmp2[1] + tmp2[2] + tmp2[3] + tmp2[4] + tmp2[5] + tmp2[6];
                    bool foundit = key.DriverIsAvailbale;
                    KeyValuePair<bool, List<TokenInfo>> atmp = new KeyValuePair<bool, List<TokenInfo>>();
                    foreach (var item in returnkeyinfo)
                    {
                        string tmp3 = item.Value[0] + item.Value[1] + item.Value[2] + item.Value[3] + item.Value[4] + item.Value[5] + item.Value[6];

                        if (foundit == item.Key
                            && tmp3 == tmp1
                            && item.Value[7] != null)
                        {
                            returnpin[0] = item.Value[7];
                            int xe = returnkeyinfo.IndexOf(item);
                            if (oldkeytokeninfo.Count > xe)
                            {
                                atmp = oldkeytokeninfo[xe];
                            }
                            break;
                        }
                    }
                    string[] atmp1 = new string[tmp2.Length + returnpin.Length];
                    tmp2.CopyTo(atmp1, 0);
                    returnpin.CopyTo(atmp1, tmp2.Length);
                    returninfo.Add(new KeyValuePair<bool, string[]>(foundit, atmp1));

                    returnkeyinfo_tokeninfo.Add(atmp);
                    mutgetKeydriverinfo.Set();
                }
                // With no device the list is empty and returnkeyinfo_tokeninfo stays cleared.
                return returninfo;
            }
            catch (System.Exception ex)
            {
                Globals.logger.Error("GetKeyDriverInfo2:" + ex);
                return returninfo;
            }
        }
        /// <summary>
        /// 返回电子签章PIN码错误的剩余次数，返回-1表示获得电子签章错误，返回-2表示驱动异常
        /// </summary>
        /// <returns></returns>
        public unsafe int PinCnt(string dll)
        {
            try
            {

                // Two wrappers over the same library: the high-level one lists the slots and the
                // low-level one reads each slot's flags. Both are disposed before the native calls
                // that follow.
                var pkcs11 = new Net.Pkcs11Interop.LowLevelAPI41.Pkcs11(dll, false);

                Net.Pkcs11Interop.HighLevelAPI.Pkcs11 pkcs11LoadLibrary = new Net.Pkcs11Interop.HighLevelAPI.Pkcs11(dll, AppType.MultiThreaded, InitType.WithFunctionList);
                List<Slot> slots = pkcs11LoadLibrary.GetSlotList(SlotsType.WithOrWithoutTokenPresent);
                uint SlotIdx = 0;
                CK_SLOT_INFO slotInfo = new CK_SLOT_INFO();
                foreach (var slot in slots)
                {
                    try
                    {
                        if (pkcs11.C_GetSlotInfo((uint)slot.SlotId, ref slotInfo) == CKR.OK)
                        {
                            // Bit 0 of the slot flags is the PKCS#11 token-present flag, so the
                            // first slot holding a token is chosen. If no slot has one, SlotIdx
                            // stays 0.
                            if (slotInfo.Flags % 2 == 1)
                            {
                                SlotIdx = (uint)slot.SlotId;
                                break;
                            }
                            else if (slotInfo.Flags % 2 == 0)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            // A failing C_GetSlotInfo ends the method with -1 after both wrappers
                            // are released.
                            Globals.logger.Error(@"电子签章异常，请拔掉电子签章后重新插入");
                            pkcs11.Dispose();
                            pkcs11LoadLibrary.Dispose();
                            return -1;
                        }
                    }
                    catch (Exception ex)
                    {
                        Globals.logger.Error(@"电子签章异常，请拔掉电子签章后重新插入:" + ex);
                        pkcs11.Dispose();
                        pkcs11LoadLibrary.Dispose();
                        return -1;
                    }
                }
                pkcs11.Dispose();
                pkcs11LoadLibrary.Dispose();
                CKR ckr = CKR.OK;
                AUX_FUNC_LIST AUX_FList = new AUX_FUNC_LIST();
                // val starts at the local struct. The native call may point it at its own table,
                // and pFunc7 is read through whatever val points to afterwards.
                AUX_FUNC_LIST* val = &AUX_FList;
                ckr = (CKR)E_GetAuxFunctionList(ref val);
                // Initializes the PKCS#11 state of ngp11v211.dll with null arguments; its return
                // value is not checked.
                C_Initialize(0);

                if (ckr == CKR.OK)
                {
                    // Entry 7 of the auxiliary table is called as GETPININFO.
                    GETPININFO getPinInfo = (GETPININFO)Marshal.GetDelegateForFunctionPointer(val->pFunc7, typeof(GETPININFO));
                    AUX_PIN_INFO PinInfo = new AUX_PIN_INFO();
                    uint a = 0;
                    // Count-only slot query made before the PIN info call; its result is
                    // overwritten by the next call.
                    ckr = (CKR)C_GetSlotList(1, 0, ref a);



                    ckr = (CKR)getPinInfo(SlotIdx, ref PinInfo);
                    if (ckr == CKR.OK)
                    {
                        Globals.logger.Error(@"登陆失败，密码剩余次数" + PinInfo.bUserPinCurCounter);
                        // Returns the user PIN counter as reported, for example 3 when three tries
                        // remain.
                        return PinInfo.bUserPinCurCounter;
                    }
                    else
                    {
                        Globals.logger.Error(@"电子签章异常，请拔掉电子签章后重新插入");
                        return -1;
                    }
                }
                else
                {
                    Globals.logger.Error(@"电子签章异常，请拔掉电子签章后重新插入");
                    return -1;
                }
            }
            catch (System.Exception ex)
            {
                // Any exception, including a failure to load either native library, gives -2.
                Globals.logger.Error(@"电子签章驱动异常，请重装电子签章驱动程序后重启电脑:" + ex);
                return -2;
            }
        }
        public bool ChangePwd(string OldPin, string NewPin, int indexkey)
        {
            // Loads the driver named in field 3 of the selected descriptor under FuncTimeout, with
            // 20000 as the limit; a null result counts as failure.
            var ctask = new FuncTimeout(param =>
            {
                if (_selectedLibrary == null || _selectedLibrary.Slots[0] == null)
                    _selectedLibrary = new Pkcs11Library(returnkeyinfo[indexkey].Value[3], null);

                return true;
            }, 20000);

            object rst;
            bool brst = false;
            rst = ctask.doAction(new object[0]);
            if (rst != null) brst = (bool)rst;
            if (brst)
            {
                // Slots whose token info cannot be read are skipped. The first readable slot
                // decides the result, because every path in the following try returns.
                foreach (Pkcs11Slot Slot in _selectedLibrary.Slots)
                {
                    try
                    {
                        var tokenSN = Slot.ReadTokenInfo().SerialNumber;
                    }
                    catch
                    {
                        continue;
                    }
                    try
                    {

                        CKR ckr = CKR.OK;
                        // Any open session is logged out first, so Login starts without an
                        // existing session.
                        if (Slot.SessionInfo != null && Slot.SessionInfo.CanLogout)
                            Slot.Logout();
                        ckr = Slot.Login(CKU.USER, OldPin);
                        if (ckr == CKR.OK)
                        {
                            ckr = Slot.ChangePin(OldPin, NewPin);
                            if (ckr == CKR.OK)
                            {
                                // Stores the new PIN in the descriptor so later rescans carry it
                                // forward.
                                returnkeyinfo[indexkey].Value[7] = NewPin;
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }


                    }
                    catch (System.Exception ex)
                    {
                        Globals.logger.Error(ex);
                        return false;
                    }
                    finally
                    {
                        // Releases the slot and the shared library on every return from the try.
                        Slot.Dispose();
                        DisposeSelectedLibrary();
                    }
                }
            }
            DisposeSelectedLibrary();
            return false;
        }

        /// <summary>
        /// Disposes and clears the shared library so the next token operation loads it again.
        /// </summary>
        private void DisposeSelectedLibrary()
        {
            if (_selectedLibrary != null)
                _selectedLibrary.Dispose();
            _selectedLibrary = null;
        }

        /// <summary>
        /// Accepts an optional sign, digits and at most one dot: "12", "-3" and "4.5" match, "A1"
        /// does not.
        /// </summary>
        public static bool IsNumeric(string value)
        {
            return Regex.IsMatch(value, @"^[+-]?\d*[.]?\d*$");
        }
        /// <summary>
        /// Returns the remaining validity of the first certificate on the first readable slot. It
        /// gives the time until NotAfter when now is within the validity period and TimeSpan.Zero
        /// when outside it. It gives TimeSpan.MinValue when the DLL is missing or no slot or
        /// certificate is read, and TimeSpan.MaxValue on an exception.
        /// </summary>
        public TimeSpan lefttimeforcert(string DLLpath)
        {
            try
            {
                if (File.Exists(DLLpath))
                {
                    var ctask = new FuncTimeout(param =>
                    {
                        if (_selectedLibrary == null || _selectedLibrary.Slots[0] == null)
                            _selectedLibrary = new Pkcs11Library(DLLpath, null);

                        return true;
                    }, 20000);

                    object rst;
                    bool brst = false;
                    rst = ctask.doAction(new object[0]);
                    if (rst != null) brst = (bool)rst;
                    if (brst)
                    {
                        foreach (Pkcs11Slot Slot in _selectedLibrary.Slots)
                        {
                            try
                            {
                                var tokenSN = Slot.ReadTokenInfo().SerialNumber;
                            }
                            catch
                            {
                                continue;
                            }
                            List<Pkcs11CertificateInfo> certs;
                            certs = Slot.ReadCertificates();

                            foreach (Pkcs11CertificateInfo item in certs)
                            {
                                X509Certificate2 x5091 = new X509Certificate2(item.CkaValue);

                                // Only the first certificate is examined; a NotAfter ten days
                                // ahead returns about ten days.
                                if ((x5091.NotBefore < System.DateTime.Now) && (System.DateTime.Now < x5091.NotAfter))
                                {
                                    Slot.Dispose();
                                    DisposeSelectedLibrary();
                                    return x5091.NotAfter - System.DateTime.Now;
                                }
                                else
                                {
                                    Slot.Dispose();
                                    DisposeSelectedLibrary();
                                    return TimeSpan.Zero;
                                }

                            }
                        }
                    }
                    DisposeSelectedLibrary();
                    return TimeSpan.MinValue;
                }
                else
                {
                    DisposeSelectedLibrary();
                    return TimeSpan.MinValue;
                }
            }
            catch (System.Exception ex)
            {
                Globals.logger.Error(ex); return TimeSpan.MaxValue;
            }
        }
        public List<TokenInfo> GetCertInfoFromUkeyLib(string DLLpath, string pin = null)
        {
            // Reads one token with a PIN and returns a list holding at most one TokenInfo: its
            // decrypted data objects, its authorization record and its certificate summaries.
            // Returns null when the DLL is missing, no slot can be read, the PIN is null or an
            // exception escapes.
            try
            {
                // Logged at error level on every call.
                Globals.logger.Error("DLLpath:" + DLLpath);
                byte[] Bytes = null;
                if (ifwritelog)
                {
                    Bytes = Encoding.UTF8.GetBytes(DateTime.Now.ToString() + "\r\n开始查找签章内对象\r\n");
                    fs.Write(Bytes, 0, Bytes.Length);
                    fs.Flush();
                }
                TokenInfo curTokenInfo = new TokenInfo();
                List<TokenInfo> ListTokenInfo = new List<TokenInfo>();

                if (File.Exists(DLLpath))
                {
                    // Reuses the shared library unless it is null or its first slot is null.
                    if (_selectedLibrary == null || _selectedLibrary.Slots[0] == null)
                        _selectedLibrary = new Pkcs11Library(DLLpath, null);

                    foreach (Pkcs11Slot Slot in _selectedLibrary.Slots)
                    {
                        try
                        {
                            if (ifwritelog)
                            {
                                Bytes = Encoding.UTF8.GetBytes("读取令牌序号成功\r\n");
                                fs.Write(Bytes, 0, Bytes.Length);
                                fs.Flush();
                            }
                            curTokenInfo.TokenSerialNumber = Slot.ReadTokenInfo().SerialNumber;
                        }
                        catch
                        {
                            continue;
                        }
                        // A null PIN ends the search at the first readable slot with null; an
                        // empty PIN skips that slot and moves on.
                        if (pin != null)
                        {
                            if (pin.Length > 0)
                            {

                                try
                                {
                                    if (Slot.SessionInfo != null && Slot.SessionInfo.CanLogout)
                                        Slot.Logout();
                                    // CurrentSlot and LoginCKR are set before the result is
                                    // checked, so a failed login still returns a TokenInfo
                                    // carrying its code.
                                    CKR ckr = Slot.Login(CKU.USER, pin);
                                    curTokenInfo.CurrentSlot = Slot;
                                    curTokenInfo.LoginCKR = ckr;
                                    if (ckr == CKR.OK)
                                    {
                                        if (ifwritelog)
                                        {
                                            Bytes = Encoding.UTF8.GetBytes("登陆成功\r\n");
                                            fs.Write(Bytes, 0, Bytes.Length);
                                            fs.Flush();
                                        }
                                        curTokenInfo.Password = pin;
                                        List<Pkcs11DataObjectInfo> pdoinfoList;
                                        pdoinfoList = Slot.ReadDataObjects();

                                        if (pdoinfoList != null)
                                        {
                                            foreach (Pkcs11DataObjectInfo item in pdoinfoList)
                                            {
                                                // Only private objects are exported.
                                                if (item.CkaPrivate)
                                                {
                                                    string Label = null;
                                                    byte[] Data = null;
                                                    string pureLabel = item.CkaLabel.Replace("\0", "");

                                                    Slot.ExportDataObject(item, out Label, out Data);

                                                    if (Data.Length > 0)
                                                    {
                                                        if (ifwritelog)
                                                        {
                                                            Bytes = Encoding.UTF8.GetBytes("导出对象成功\r\n");
                                                            fs.Write(Bytes, 0, Bytes.Length);
                                                            fs.Flush();
                                                        }
                                                        // The exported bytes are decoded with the system
                                                        // default code page before decryption.
                                                        string dstr = Encoding.Default.GetString(Data);

                                                        // Decryption key: the token serial number followed
                                                        // by utckey.
                                                        string tokenid = curTokenInfo.TokenSerialNumber + utckey;
                                                        byte[] dval = null;
                                                        // When the separator is present, only the part after
                                                        // the first separator is decrypted.
                                                        if (dstr.Contains("UTCSplit"))
                                                        {
                                                            string utcsp = "UTCSplit";
                                                            string[] dstr1 = dstr.Split(new string[] { utcsp }, StringSplitOptions.None);
                                                            //前面是用户名+增加的随机小数。也可以表达用户名唯一性，后面是随机文件名。
                                                            dval = UTCEnDe.UTCDecryptString(dstr1[1], tokenid);
                                                        }
                                                        else
                                                            dval = UTCEnDe.UTCDecryptString(dstr, tokenid);

                                                        // Label 10, after NUL characters are removed, holds
                                                        // the authorization record; every other label
                                                        // becomes a data item.
                                                        if (pureLabel != "10")
                                                        {
                                                            TokenInfo.TokenObjData tmp1 = new TokenInfo.TokenObjData();
                                                            tmp1.CkaLabel = Label.Replace("_", "");
                                                            tmp1.Data = dval;
                                                            tmp1.strData = Encoding.Default.GetString(dval);
                                                            // Keeps the smallest numeric label at index 0 by
                                                            // comparing only with the current head; it is not a
                                                            // full sort. Labels 3, 1, 5 end as 1, 3, 5, but 5,
                                                            // 3, 4 end as 3, 5, 4. A non-numeric label goes to
                                                            // the front.
                                                            if (curTokenInfo.ListTokenDataInfo.Count == 0)
                                                                curTokenInfo.ListTokenDataInfo.Add(tmp1);
                                                            else
                                                            {
                                                                if (IsNumeric(curTokenInfo.ListTokenDataInfo[0].CkaLabel) && IsNumeric(tmp1.CkaLabel))
                                                                {
                                                                    if (Convert.ToInt32(curTokenInfo.ListTokenDataInfo[0].CkaLabel) > Convert.ToInt32(tmp1.CkaLabel))
                                                                        curTokenInfo.ListTokenDataInfo.Insert(0, tmp1);
                                                                    else
                                                                        curTokenInfo.ListTokenDataInfo.Add(tmp1);
                                                                }
                                                                else
                                                                    curTokenInfo.ListTokenDataInfo.Insert(0, tmp1);
                                                            }

                                                        }
                                                        else if (pureLabel == "10")
                                                        {
                                                            // The decrypted record loses its line breaks, and
                                                            // --END-- becomes a dash so it also separates
                                                            // fields. The text is then split on dashes with
                                                            // empty pieces dropped, so A-B-C--END-- gives A, B
                                                            // and C.
                                                            dstr = Encoding.Default.GetString(dval);
                                                            dstr = dstr.Replace("\r\n", "");
                                                            dstr = dstr.Replace("--END--", "-");
                                                            char[] spe = "-".ToCharArray();
                                                            string[] authinfo = dstr.Split(spe, StringSplitOptions.RemoveEmptyEntries);
                                                            // Authorized is true only when field 0 holds a fixed
                                                            // title, field 2 fixed digits and field 1 one of two
                                                            // fixed markers; any other record sets it false, and
                                                            // AuthInfo is stored either way.
                                                            if (authinfo[0].Contains(@"优泰电子签章系统") && authinfo[2].Contains("2004"))
                                                            {
                                                                if (authinfo[1].Contains("UTCLisence") || authinfo[1].Contains(@"Wanghaoran"))
                                                                {
                                                                    curTokenInfo.Authorized = true;
                                                                }
                                                                else
                                                                    curTokenInfo.Authorized = false;
                                                            }
                                                            else
                                                                curTokenInfo.Authorized = false;
                                                            curTokenInfo.AuthInfo = authinfo;


                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (ifwritelog)
                                            {
                                                Bytes = Encoding.UTF8.GetBytes("导出对象失败\r\n");
                                                fs.Write(Bytes, 0, Bytes.Length);
                                                fs.Flush();
                                            }
                                        }

                                        // Certificates are read only after a successful login.
                                        foreach (Pkcs11CertificateInfo item in Slot.ReadCertificates())
                                        {
                                            if (ifwritelog)
                                            {
                                                Bytes = Encoding.UTF8.GetBytes("读取证书...\r\n");
                                                fs.Write(Bytes, 0, Bytes.Length);
                                                fs.Flush();
                                            }
                                            X509Certificate2 x5091 = new X509Certificate2(item.CkaValue);
                                            TokenInfo.CertInfo tmpcert = new TokenInfo.CertInfo();
                                            tmpcert.AlgName = x5091.SignatureAlgorithm.FriendlyName;
                                            tmpcert.SerialNumber = x5091.SerialNumber.Trim();
                                            tmpcert.IssuerName = x5091.IssuerName.Name.Trim();
                                            tmpcert.SubjectName = x5091.SubjectName.Name.Trim();
                                            tmpcert.NotBefore = x5091.NotBefore;
                                            tmpcert.NotAfter = x5091.NotAfter;
                                            DateTime curtime = DateTime.Now;
                                            // The comparisons are strict, so at exactly NotBefore
                                            // or NotAfter the certificate counts as expired.
                                            if ((x5091.NotBefore < curtime) && (curtime < x5091.NotAfter))
                                                tmpcert.Expired = false;
                                            else
                                                tmpcert.Expired = true;
                                            curTokenInfo.ListCertInfo.Add(tmpcert);

                                        }
                                        // Returns after the first slot where a login was
                                        // attempted, so the list never holds more than one
                                        // TokenInfo.
                                        ListTokenInfo.Add(curTokenInfo);
                                        return ListTokenInfo;
                                    }
                                    else
                                    {
                                        ListTokenInfo.Add(curTokenInfo);
                                        return ListTokenInfo;
                                    }
                                }
                                catch
                                {
                                    // An exception after login returns whatever was filled in so
                                    // far.
                                    ListTokenInfo.Add(curTokenInfo);
                                    return ListTokenInfo;
                                }
                                finally
                                {
                                    // The slot and the shared library are released on every exit
                                    // from the login block.
                                    Slot.Dispose();
                                    DisposeSelectedLibrary();
                                }
                            }
                        }
                        else
                        {
                            DisposeSelectedLibrary();
                            curTokenInfo.CurrentSlot = null;
                            return null;
                        }
                    }
                    // Reached when no slot is readable or only empty-PIN slots were skipped.
                    DisposeSelectedLibrary();
                    curTokenInfo.CurrentSlot = null;
                    return null;
                }
                else
                {
                    curTokenInfo.CurrentSlot = null;
                    return null;
                }
            }
            catch (System.Exception ex)
            {
                Globals.logger.Error("获取证书：" + ex);
                return null;
            }
            finally
            {
                // Runs on every exit and calls the slot logout and library release of
                // PRIDEVIOServices.
                Pridevio.Utils.PRIDEVIOServices.LogoutSlot();
                Pridevio.Utils.PRIDEVIOServices.DisposeLibrary();
            }
        }

        /// <summary>
        /// 当检测到的签章数量发生变化时返回True，无变化返回False 
        /// </summary>
        bool comparestatus()
        {
            try
            {
                // Rescans through the WMI-less path; this also rebuilds returnkeyinfo_tokeninfo
                // before the comparison.
                List<KeyValuePair<bool, string[]>> nnn = GetKeyDriverInfo2();

                // A null result is treated as a change.
                if (nnn == null)
                {
                    return true;
                }
                // Only the counts are compared: when they are equal, returnkeyinfo stays as it was
                // even though returnkeyinfo_tokeninfo has already been rebuilt. When they differ,
                // the new entries replace the old ones.
                if (nnn.Count != returnkeyinfo.Count)
                {
                    returnkeyinfo.Clear();
                    if (nnn.Count > 0)
                    {

                        foreach (var item in nnn)
                        {
                            returnkeyinfo.Add(item);
                        }
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                Globals.logger.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Shared handler for both WMI watchers; exceptions are logged and not rethrown.
        /// </summary>
        void USBEventHandler(object sender, EventArrivedEventArgs e)
        {
            try
            {
                //USB发生变化了
                {

                    // Skip-once debounce: after a reported change, the next arriving event only
                    // resets the counter.
                    if (eventRunCnt > 0)
                    {
                        eventRunCnt = 0;
                        return;
                    }

                    lock (lockobj)
                    {
                        // Raises an event only when the rescan reports a changed number of keys.
                        if (comparestatus())
                        {
                            eventRunCnt++;
                            if (e.NewEvent.ClassPath.ClassName == "__InstanceCreationEvent")
                            {
                                //USB插入事件
                                try
                                {
                                    // On insertion any open popup is closed before UkeyInsertEvent
                                    // is raised.
                                    if (UTCService.FrmSingleton != null)
                                    {
                                        UTCService.FrmSingleton.disopose();
                                    }
                                }
                                catch (System.Exception ex)
                                {
                                    Globals.logger.Error(ex);
                                }
                                // Events are raised without a null check, so a subscriber must be
                                // attached before monitoring starts; otherwise the
                                // NullReferenceException is logged by the outer catch.
                                this.UkeyInsertEvent();

                            }
                            else if (e.NewEvent.ClassPath.ClassName == "__InstanceDeletionEvent")
                            {
                                //USB拔出事件
                                try
                                {
                                    // The removal popup runs on its own background thread because
                                    // ShowDialog blocks; UkeyPlugEvent is raised without waiting
                                    // for it.
                                    Thread th = new Thread(PopKeyPlug);
                                    th.IsBackground = true;
                                    th.Start();
                                }
                                catch (System.Exception ex)
                                {
                                    Globals.logger.Error(ex);
                                }
                                this.UkeyPlugEvent();
                            }
                            else
                            {
                                // Any other event class is reported as a general change.
                                this.UkeyChangedEvent();
                            }
                        }
                    }

                }
            }
            catch (System.Exception ex)
            {
                Globals.logger.Error(ex);
            }
        }
        /// <summary>
        /// Replaces any existing popup with a new one showing a removal notice; ShowDialog holds
        /// the calling thread until the dialog closes.
        /// </summary>
        internal void PopKeyPlug()
        {
            try
            {
                if (UTCService.FrmSingleton != null)
                {
                    UTCService.FrmSingleton.Dispose();
                }
                UTCService.FrmSingleton = new UTCCodePop();
                UTCService.FrmSingleton.label3.Text = "签章已经拔出";
                UTCService.FrmSingleton.label1.Text = "提示";
                UTCService.FrmSingleton.ShowDialog();
            }
            catch (System.Exception ex)
            {
                Globals.logger.Error("弹出对话框的时候报错：" + ex.ToString());
            }
        }
        /// <summary>
        /// Creates watchers for creation and deletion of Win32_USBControllerDevice instances in
        /// root\CIMV2, polled at withinInterval; a null handler skips its watcher. Errors are
        /// logged and leave the watchers as far as they got.
        /// </summary>
        void AddUSBEventWatcher(EventArrivedEventHandler usbInsertHandler, EventArrivedEventHandler usbRemoveHandler, TimeSpan withinInterval)
        {
            try
            {
                ManagementScope Scope = new ManagementScope("root\\CIMV2");
                Scope.Options.EnablePrivileges = true;

                if (usbInsertHandler != null)
                {
                    // The query selects creation events whose TargetInstance is a
                    // Win32_USBControllerDevice, checked every withinInterval.
                    WqlEventQuery insertQuery = new WqlEventQuery("__InstanceCreationEvent", withinInterval, "TargetInstance isa 'Win32_USBControllerDevice'");
                    insertWatcher = new ManagementEventWatcher(Scope, insertQuery);
                    insertWatcher.EventArrived += usbInsertHandler;
                    insertWatcher.Start();
                }

                if (usbRemoveHandler != null)
                {
                    WqlEventQuery removeQuery = new WqlEventQuery("__InstanceDeletionEvent", withinInterval, "TargetInstance isa 'Win32_USBControllerDevice'");
                    removeWatcher = new ManagementEventWatcher(Scope, removeQuery);
                    removeWatcher.EventArrived += usbRemoveHandler;
                    removeWatcher.Start();
                }
            }
            catch (System.Exception ex)
            {
                Globals.logger.Error(ex);
            }
        }

        /// <summary>
        /// Stops both watchers and clears the fields so AddUSBEventWatcher can set new ones; errors
        /// are logged.
        /// </summary>
        void RemoveUSBEventWatcher()
        {
            try
            {

                if (insertWatcher != null)
                {
                    insertWatcher.Stop();
                    insertWatcher = null;
                }

                if (removeWatcher != null)
                {
                    removeWatcher.Stop();
                    removeWatcher = null;
                }
            }
            catch (System.Exception ex)
            {
                Globals.logger.Error(ex);
            }
        }

    }
}
