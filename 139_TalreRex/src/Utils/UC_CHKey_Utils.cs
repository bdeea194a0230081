/*
 * Gathers the helpers the key-management UI uses to check installed add-on packages and browser
 * versions, choose a signing key's PKCS#11 slot, and read that key's auth data, seals and token
 * serial. Slot state is shared through static fields: GetSlot caches into UC_KeyInfo.slot and
 * GetSlotTokenID reads it back. GetAuth and GetSeals use PridevioEUkey.p11slot or a slot opened
 * with the PIN in UC_KeyInfo.KeyPin. For drivers whose library name contains NORLERIA, both log
 * out and unload the library first, then reopen a slot and publish it in
 * privedor.Service._selectedSlot. GetKeyDriverInfo rebuilds PridevioEUkey.Ware from the first USB
 * key, and GetCSP and the NORLERIA checks read that Ware. UC_WhiteList gates function names, and
 * PanelScrollHelper routes clicks inside a panel back to that panel.
 */
namespace TalreRex.Utils
{
    using Microsoft.Win32;
    using Net.Pkcs11Admin;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.IO.Ports;
    using System.Linq;
    using System.Management;
    using System.Security.Cryptography.X509Certificates;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml;
    using PriveDor;
    using PriveDor.Properties;
    using TalreRex;
    using static TalreRex.Controls.UC_CHKeyInfos;
    using TalreRex.Entities;
    using TalreRex.Utils;
    using Pridevio.Cores;
    using Pridevio.Entities;
    using Pridevio.Utils;

    public class UC_CHKey_Utils
    {

        /// <summary>
        /// Returns the CSP name recorded for the key detected by GetKeyDriverInfo, or an empty
        /// string when no key hardware has been recorded or reading it throws.
        /// </summary>
        internal static string GetCSP()
        {
            try
            {
                if (PridevioEUkey.Ware == null)
                    return "";
                return PridevioEUkey.Ware.CspName;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// True only when the named file exists under the tools folder beside the executable and is
        /// non-empty, so a zero-byte file counts as absent.
        /// </summary>
        internal static bool IsAdaptPackageExit(string type)
        {
             

            string packageName = Application.StartupPath + @"\tools\" + type;

            //判断是否存在文件
            if (File.Exists(packageName))
            {
                if (new FileInfo(packageName).Length > 0)
                { return true; }
            }

            return false;


        }

        /// <summary>
        /// Probes four folders in order and returns the first that exists: pdfdirName under the
        /// startup directory, pdfdirName inside utcdirName under Program Files, utcdirName itself,
        /// then the startup directory; the result is empty only if even the startup directory is
        /// missing.
        /// </summary>
        internal static string GetPDFPath()
        {
            string _path = string.Empty;
            string utcdirName = @"\UTC ESeal Middle";
           
            string pdfdirName = @"\UTC PDF";
            
            string programfile = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);

            //如果是32位的
            if (!programfile.Contains("Program Files (x86)")&&programfile.Contains("Program Files"))
            { programfile = programfile.Replace("Program Files", "Program Files (x86)"); }

            //如果电子签章安装目录存在
            string utcinstallpathCur = Application.StartupPath + pdfdirName;

            Globals.logger.Error("当前运行环境：" + utcinstallpathCur);
            //判断PDF位于当前安装目录下
            if (Directory.Exists(utcinstallpathCur)) return utcinstallpathCur;

            //判断PDF位于64的UTC目录下
            else if (Directory.Exists(programfile + utcdirName + pdfdirName))
                return programfile + utcdirName + pdfdirName;

            //判断PDF位于64的UTC目录下
            else if (Directory.Exists(programfile + utcdirName))
                return programfile + utcdirName;

            //判断PDF位于位于当前安装目录
            else if (Directory.Exists(Application.StartupPath)) return Application.StartupPath;

            return string.Empty;

        }

        /// <summary>
        /// Needs both DLLs in the Windows system directory, plus the viewer executable either in
        /// the folder GetPDFPath picks or in the fixed subfolder of the startup directory.
        /// </summary>
        internal static bool PDF_IsInstalledPack()
        {
            string seltalixSysRegPath = Environment.SystemDirectory;
            string PDFView = seltalixSysRegPath + @"\PDFView.dll";
            string pdfium = seltalixSysRegPath + @"\pdfium.dll";
            string pkgUTCPDF = GetPDFPath() + @"\\UTCPDF.exe";
            string pkgUTCPDF2 = Application.StartupPath + @"\\UTC PDF\\UTCPDF.exe";
            //判断PDF位于用安装目录下的，或者是安装到当前目录下的
            if (File.Exists(PDFView) && File.Exists(pdfium) &&
                (File.Exists(pkgUTCPDF) || File.Exists(pkgUTCPDF2)))
            {
                return true;
            }
            return false;
           
        }

        /// <summary>
        /// Checks only for the batch-signing executable in the folder GetPDFPath chooses; since
        /// that choice can fall back to the startup directory, a copy there also counts.
        /// </summary>
        internal static bool PDFSignBactch_IsInstalledPack()
        {

            string pkgUTCPDFbatch = GetPDFPath() + @"\\UTCBatchSign.exe";
            //判断PDF位于用安装目录下的，或者是安装到当前目录下的
            if (File.Exists(pkgUTCPDFbatch))
            {
                return true;
            }

            return false;

        }

        /// <summary>
        /// Reports the Office add-in as installed when its certificate file exists at a fixed path
        /// under the startup directory; nothing else about Office is checked.
        /// </summary>
        internal static bool Office_IsInstalledPack()
        {
            string seltalixSysRegPath = Environment.SystemDirectory;
            string office2013pack = Application.StartupPath + @"\UTC Office\UTC ESign AddIn 2016\braderex_addin.pfx";
            //可能有些机器版本不符合
            if (File.Exists(office2013pack))
            {
                return true;
            }

            return false;

        }
        public static bool IsECP20Client(string ver)
        {
            Version v = new Version(ver);
            if (v.Major == 10)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Looks first for the browser executable in the per-user LocalApplicationData install,
        /// then under the 32-bit Program Files, and otherwise assumes the 64-bit Program Files
        /// path. version receives the file version, and the result is false when that version is
        /// empty or its major part is below 71.
        /// </summary>
        internal static bool IsChromeInstall(out string version)
        {
            version = string.Empty;
            string path=string.Empty;
            try
            {
                string program32 = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)
                    + @"\Google\Chrome\Application\chrome.exe";
                //win7
                string program64 =Environment.GetEnvironmentVariable("ProgramFiles") + @"\Google\Chrome\Application\chrome.exe";

                if (!program64.Contains("Program Files (x86)") && program64.Contains("Program Files"))
                { program64 = program64.Replace("Program Files", "Program Files (x86)"); }
              
                if (File.Exists(program32))
                {
                    path = program32;
                }
                else if(File.Exists(program64))
                    {
                    path = program64;
                    }
                else
                {
                    //64位
                    path = Environment.GetEnvironmentVariable("ProgramFiles").Replace("Program Files (x86)", "Program Files")
                    + @"\Google\Chrome\Application\chrome.exe";

                }
                version = GetEXEVersion(path);
                if (string.IsNullOrEmpty(version))
                {
                    return false;
                }
                if (IsLowerChrome(version))
                {
                    //过低的chrome版本
                    return false;
                }

                return true;
            }
            catch
            {
                version = "";
                return false;
            }

        }
        /// <summary>
        /// Returns FileVersionInfo.FileVersion, which is null for a file with no version resource;
        /// IsChromeInstall treats null and empty alike as not installed.
        /// </summary>
        private static string GetEXEVersion(string path)
        {
            string ver = string.Empty;
           FileVersionInfo info= FileVersionInfo.GetVersionInfo(path);
            return info.FileVersion;
        }

        internal static bool IsLowerChrome(string ver)
        {
            Version v = new Version(ver);
            if (v.Major < 71)
                return true;
            return false;
        }

        /// <summary>
        /// Each call creates a new ToolTip component and attaches the text to the control, so
        /// calling it again for the same control adds another tooltip instead of replacing the
        /// first.
        /// </summary>
        internal static void TipTool(Control trl, string text)
        {
            ToolTip tooltip = new System.Windows.Forms.ToolTip();
            //5000毫秒 = 5秒
            tooltip.AutoPopDelay = 5000;
            //鼠标停留0.5秒后提示自动出现
            tooltip.InitialDelay = 500;
            //跳出条件： tooltip.ReshowDelay
            tooltip.ReshowDelay = 500;
            //不管鼠标指针是否在控件上，都显示提示信息, 这一句非常重要
            tooltip.ShowAlways = true;
            tooltip.SetToolTip(trl, text);
        }

        /// <summary>
        /// Launches the path through the shell, so a document or installer opens with its
        /// associated program. It returns true as soon as the process starts, without waiting, and
        /// false on any exception, such as a missing file.
        /// </summary>
        internal static bool RunKeyDriver(string keyexe)
        {
            try
            {
                 ProcessStartInfo startinfo = new ProcessStartInfo();
                startinfo.UseShellExecute = true;
                //设定需要执行的命令
                startinfo.FileName = keyexe;
                //创建进程并赋予process
                Process fixProcess = Process.Start(startinfo);
                return true;

            }
            catch
            {

            }

            return false;

        }

       
        /// <summary>
        /// Returns the SoftName setting from the updater's .config file, whose folder comes from
        /// the InstallPath value under HKCU\SOFTWARE\&lt;compname&gt;; returns null when the file
        /// is missing, the setting is absent, or the lookup throws.
        /// </summary>
        internal string xmlUpdate()
        {
            string filepath = string.Empty;
            try
            {
                RegistryKey key_installed = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\" + global::PriveDor.Utils.UTChkUpdate.compname, true);
                if (key_installed != null)
                {

                    filepath = (string)key_installed.GetValue("InstallPath", "");

                }
                // With no registry key or value the path is only a backslash and the file name,
                // which resolves against the root of the current drive.
                filepath += @"\UTCUpdate.exe.config";
            }
            catch(Exception ex)
            {
                Globals.logger.Error(@"读取文件：" + ex); }

            if (File.Exists(filepath))
            {

                string text = File.ReadAllText(filepath);
                string csp = string.Empty;
                XmlDocument doc = new XmlDocument();
                // Clearing XmlResolver stops the parser from fetching any external DTD or entity.
                doc.XmlResolver = null;
                try
                {
                    UTCFn.ReadUTCNameFromUpdateXML(4);
                    doc.LoadXml(text);
   
                }
                catch(System.Exception x)
                { Globals.logger.Error(x); }
                // Walks configuration/applicationSettings/UTCUpdate.UTCUpdate, whose children
                // follow the applicationSettings layout of setting elements carrying a name
                // attribute and a value child.
                XmlNode root = doc.SelectSingleNode("configuration").SelectSingleNode("applicationSettings").SelectSingleNode("UTCUpdate.UTCUpdate");
                Console.WriteLine(root);
                try
                {
                    foreach (XmlNode node in root)
                    {
                        // The name match ignores case. Only the first child of the matching
                        // setting is examined, and if that child is not a value element the method
                        // returns null at once.
                        if (node.Name == "setting" && node.Attributes["name"].Value.ToLower() == "SoftName".ToLower())
                        {
                            foreach (XmlNode snode in node)
                            {
                                if (snode.Name == "value")
                                {
                                    return snode.InnerText;

                                }
                                else return null;

                            }

                        }
                        else continue;
                    }
                }
                catch (System.Exception ex)
                {
                    Globals.logger.Error(ex.ToString());
                    return null;
                }
            }
            else return null;

            return null;
        }

        /// <summary>
        /// Static name tables that decide which function names a caller may invoke; each check
        /// returns the name's index in its table, or a negative number when the call is not
        /// allowed.
        /// </summary>
        public class UC_WhiteList
        {

            static string[] WhiteList = new string[]{"ChkUKeyPin","ChkUKeyPin2","ChkKeyPin","ChangePin","ResetPwd",
            "GetKeyCount", "GetAuxCtlVer","GetKeyHWInfos","GetHeardWareID",
            "SetProInfo", "DelProInfo", "AddProInfo", "DelAuthInfo","GetPKCS10",
            "SetCertInfo", "SetLicCertSeal", "SetLicCert",
            "AlterCert", "AlterLicSealCert", "RenewCert"};

            static string [] WhiteList_ForUtcsign={   "GetPKCS10",
            "SetCertInfo", "SetLicCertSeal", "SetLicCert",
            "AlterCert", "AlterLicSealCert", "RenewCert","GetSealImage"};

            static string[] MakeKeylist = new string[]{
                "SetCertInfo", "SetLicCertSeal", "SetLicCert"};


            /// <summary>
            /// Index of the name in WhiteList; for example, "ChangePin" gives 3, while unknown
            /// names and null give -1.
            /// </summary>
            internal static int ISFunctionInList(string functionname)
            {
                int code = Array.IndexOf(WhiteList, functionname);
                return code;
            }
            /// <summary>
            /// Allows the shorter WhiteList_ForUtcsign set only when the configured HostName
            /// contains allowHost as a substring; an empty allowHost or a non-matching host gives
            /// -1.
            /// </summary>
            internal static int ISFunctionInUTCHostList(string allowHost, string functionname)
            {
                if (string.IsNullOrEmpty(allowHost)) return -1;
                if (global::PriveDor.PriveDor.Default.HostName.ToString().Contains(allowHost))
                {
                    int code = Array.IndexOf(WhiteList_ForUtcsign, functionname);
                    return code;
                }
                return -1;
            }
            /// <summary>
            /// Applies only to the key-making calls SetCertInfo, SetLicCertSeal and SetLicCert. It
            /// returns -1 for any other name and -2 when the current key already holds a
            /// certificate with a DN; otherwise it returns the index, so "SetLicCert" on a blank
            /// key gives 2.
            /// </summary>
            internal static int ISMakeyList(string functionname)
            {
                int code = Array.IndexOf(MakeKeylist, functionname);
                if (code < 0) return code;
                 PridevioECert cert1 = PridevioEUkey.Cert;
                if (cert1 != null && !string.IsNullOrEmpty(cert1.CertDN)) return -2;
                if (code >= 0)
                {
                    if(cert1 ==null|| string.IsNullOrEmpty(cert1.CertDN))
                    return code;
                }
                return -1;

            }

            /// <summary>
            /// 驱动ID是否符合要求
            /// </summary>
            /// <returns></returns>
            internal static bool IsRightDriverID()
            {
                return UTCFn.ISRigntDriverID(PridevioEUkey.KeyId);

            }
        }
        /// <summary>
        /// Portal pages opened by Load_NewHandle, Load_Renewal, Load_Alter, Load_Unlock and
        /// Load_More through Load_Browser.
        /// </summary>
        String newhandle = "https://portal.example/utcbpc/service/newkey.html?q=ecp20";
        String renewal = "https://portal.example/utcbpc/service/renewal_1.html?q=official";
        String alter = "https://portal.example/utcbpc/service/alterkey_1.html?q=official";
        String unlock = "https://portal.example/utcbpc/service/unlockkey.html?q=official";
        String more = "https://portal.example/utcbpc/service/business.html?q=official";
        /// <summary>
        /// Rounds to Length decimals, with a negative Length clamped to 0. Math.Round's default
        /// midpoint rule rounds to even, so 2.5 with Length 0 gives 2 and 3.5 gives 4.
        /// </summary>
        internal double ManagerDoubleValue(double _value, int Length)
        {
            if (Length < 0)
                Length = 0;

            return System.Math.Round(_value, Length);
        }

        /// <summary>
        /// 获取磁盘信息
        /// </summary>
        /// <returns></returns>
        internal WinHardWare GetDiskInfo()
        {
            // Finds the fixed logical disk whose DeviceID appears in the system directory path and
            // returns its free and total size. The result stays null when no disk matches or WMI
            // throws.
            WinHardWare hdw = null;

            try
            {
                ManagementObjectSearcher objSearcher =
                         new ManagementObjectSearcher(new SelectQuery(
                             "select * from win32_logicaldisk"));

                ManagementObjectCollection objCollection = objSearcher.Get();

                if (objCollection != null && objCollection.Count > 0)
                {
                    foreach (ManagementObject obj in objSearcher.Get())
                    {
                        // Win32_LogicalDisk's DriveType uses the same numbers as the DriveType
                        // enum, so Fixed (3) selects local disks; the system drive is then picked
                        // because "C:\Windows" contains "C:".
                        if (Convert.ToInt32(obj["DriveType"]) == Convert.ToInt32(DriveType.Fixed))
                        {
                            string partitionName = obj["DeviceID"].ToString();
                            if (Environment.SystemDirectory.Contains(partitionName))
                            {
                                hdw = new WinHardWare();

                                // Converts bytes to GiB; for example, 53687091200 / 1073741824 =
                                // 50.
                                hdw.FreeSpace = Convert.ToDouble(obj["FreeSpace"]) / (1024 * 1024 * 1024);

                                hdw.SumSpace = Convert.ToDouble(obj["Size"]) / (1024 * 1024 * 1024);

                                hdw.PartitionName = partitionName;
                            }

                        }

                    }
                }

            }
            catch (Exception ex)
            {

            }
            return hdw;
        }
        internal void Load_NewHandle()
        {
            Load_Browser(newhandle);
        }
        internal void Load_Renewal()
        {
            Load_Browser(renewal);
        }
        internal void Load_Alter()
        {
            Load_Browser(alter);
        }
        internal void Load_Unlock()
        {
            Load_Browser(unlock);
        }
        internal void Load_More()
        {
            Load_Browser(more);
        }
        /// <summary>
        /// Opens the slot with the PIN stored in UC_KeyInfo.KeyPin and caches it in
        /// UC_KeyInfo.slot, where GetSlotTokenID reads it. Without a stored PIN it returns null and
        /// never touches the key.
        /// </summary>
        internal Pkcs11Slot GetSlot()
        {
            Pkcs11Slot slot = null;
            if (UC_KeyInfo.KeyPin == null)
            {
                Globals.logger.Error("电子签章密码为空，程序没存储下来");
                return null;
            }
            slot = new PRIDEVIOServices().GetSelectedSlot(UC_KeyInfo.KeyPin);
            UC_KeyInfo.slot = slot;
            return slot;
        }
        /// <summary>
        /// Works like GetSlot but calls the GetSelectedSlot overload that also reports a return
        /// code and an info list; both are discarded, and the slot is logged and cached.
        /// </summary>
        internal Pkcs11Slot GetSlot(string LoadSecond)
        {
            Pkcs11Slot slot = null;
            if (UC_KeyInfo.KeyPin == null)
            {
                Globals.logger.Error("电子签章密码为空，程序没存储下来");
                return null;
            }
            PRIDEVIOServices uTCServices = new PRIDEVIOServices();
           
            Net.Pkcs11Interop.Common.CKR rv;

            List<string> info = new List<string>();
            slot = uTCServices.GetSelectedSlot(UC_KeyInfo.KeyPin,out rv, out info);
            Globals.logger.Error("已经获取到slot" + slot.ToString());
            
            UC_KeyInfo.slot = slot;
            return slot;
        }
        /// <summary>
        /// Hands the address straight to Process.Start; nothing waits on or tracks the started
        /// process.
        /// </summary>
        internal void Load_Browser(string url)
        {
            Process.Start(url);
        }
        /// <summary>
        /// Splits keyCode as "old|new" and builds the query address on HostName: "A1|B2" yields
        /// pOldCode=A1&amp;pCode=B2, and "|B2" yields only pCode=B2. A code with no '|' throws
        /// before the try, and null or empty input returns an empty string.
        /// </summary>
        internal static string GetUrl(string keyCode)
        {
            if (!string.IsNullOrEmpty(keyCode))
            {
                string mystatus = string.Empty;
                string code = keyCode.Split('|')[1];
                string oldcode = keyCode.Split('|')[0];
                mystatus = global::PriveDor.PriveDor.Default.HostName + "/utcbpc/project/queryplatform?";
                try
                {
                    if (!string.IsNullOrEmpty(oldcode))
                        mystatus += UTCBPCURL.pOldCode + "=" + oldcode;
                    if (!string.IsNullOrEmpty(code))
                    {
                        // Joins with '?' or '&' depending on whether the old code was already
                        // appended.
                        if (mystatus.EndsWith("?"))
                            mystatus += UTCBPCURL.pCode + "=" + code;
                        else
                            mystatus += "&" + UTCBPCURL.pCode + "=" + code;
                    }

                }
                catch (Exception ex)
                {
                    Globals.logger.Error("访问后台查询数据出现异常：" + ex);
                }

                return mystatus;
            }
            return string.Empty;
        }
        /// <summary>
        /// Reads the key's auth data and sets res1 to "OK" or "-1". On the PKCS path, outslot is
        /// assigned in finally, so it holds the slot used on every exit; the SKF path leaves it
        /// null.
        /// </summary>
        internal Pridevio.Entities.PridevioEAuth GetAuth(out string res1,out Pkcs11Slot outslot, UtcEnums.InterFaceType inter = UtcEnums.InterFaceType.PKCS)
        {
            outslot = null;
            Pkcs11Slot slot = null;
            PRIDEVIOServices utcs = new PRIDEVIOServices();
            if (inter != UtcEnums.InterFaceType.SKF)
            {
               
                try
                {
                    // Libraries other than NORLERIA reuse PridevioEUkey.p11slot when it is set,
                    // and only otherwise open a slot through GetSlot.
                    if(PridevioEUkey.Ware!=null&&PridevioEUkey.Ware.LibraryName.Contains("NORLERIA"))
                    {
                        // For NORLERIA libraries the session is logged out and the library unloaded
                        // before every fresh read, and a new slot is opened with the stored PIN.
                        PRIDEVIOServices.LogoutSlot();
                        PRIDEVIOServices.DisposeLibrary();

                        // Auth data is cached per KeyID, so after one successful read later calls
                        // return the cached object without reopening a slot; outslot is then null
                        // because slot is never assigned on that path.
                        var obj = CacheUtil.Get("PRIDEVIOAuth" + UC_KeyInfo.KeyID);
                        if (obj == null || string.IsNullOrEmpty(obj.ToString()))
                        {
                            slot = utcs.GetSelectedSlot(UC_KeyInfo.KeyPin);
                            privedor.Service._selectedSlot = slot;
                            Pridevio.Entities.PridevioEAuth Pro = new Pridevio.Entities.PridevioEAuth();
                            Pridevio.Entities.PridevioResult ret2 = Pridevio.Cores.PRIDEVIOAuth.GetProIDNoLogOut(privedor.Service._selectedSlot, out Pro);
                            if (!string.IsNullOrEmpty(ret2.Code) && ret2.Code.Equals("0"))
                            {
                                res1 = "OK";
                                // Caches the result under the same key with argument 8. A failed
                                // read is not cached, so the next call tries the key again.
                                CacheUtil.Set("PRIDEVIOAuth" + UC_KeyInfo.KeyID, Pro, 8);
                                return Pro;
                            }
                            else
                            {
                                Globals.logger.Error(ret2.Message);
                                res1 = "-1";
                                return null;
                            }
                        }
                        else
                        {
                            res1 = "OK";
                            return (Pridevio.Entities.PridevioEAuth)obj;
                        }

                    }
                    else if (PridevioEUkey.p11slot != null)
                        slot = PridevioEUkey.p11slot;
                    else
                        slot = GetSlot();

                    Pridevio.Entities.PridevioEAuth Pro2 = new Pridevio.Entities.PridevioEAuth();
                    
                    if(slot !=null )                    
                    {
                        Pridevio.Entities.PridevioResult ret = Pridevio.Cores.PRIDEVIOAuth.GetProIDNoLogOut(slot, out Pro2);
                        if (!string.IsNullOrEmpty(ret.Code) && ret.Code.Equals("0"))
                        {
                            res1 = "OK";
                            return Pro2;
                        }
                        else
                        {
                            Globals.logger.Error(ret.Message);
                            res1 = "-1";
                            return null;
                        }
                    }
                    else
                    {
                        // A null slot means no PIN was stored or opening failed; clearing
                        // PridevioEUkey.KeyPin also removes the fallback PIN that GetSeals would
                        // use.
                        PridevioEUkey.KeyPin = string.Empty;
                        res1 = "-1";
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    Globals.logger.Error(ex);
                    res1 = "-1";
                    return null;
                }
                finally
                {
                    outslot = slot;
                }
            }
            else
            {
                try
                {
                    PridevioEAuth auth = new PridevioEAuth();
                    // The SKF interface reads the auth data directly, without any slot or PIN from
                    // this class.
                    Pridevio.Entities.PridevioResult ret = PRIDEVIOAuth.GetProID_Skf(out auth);
                    if (!string.IsNullOrEmpty(ret.Code) && ret.Code.Equals("0"))
                    {
                        res1 = "OK";
                        return auth;
                    }
                    else
                    {
                        Globals.logger.Error(ret.Message);
                        res1 = "-1";
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    Globals.logger.Error(ex);
                    res1 = "-1";
                    return null;
                }
            }

        }

        internal X509Certificate2Collection GetCerts(Pkcs11Slot slot)
        {
            return UTCert.GetAvailableCertList(slot);
        }
        /// <summary>
        /// Falls back to PRIDEVIOKey.GetPkcs11Slot when no slot is cached. NUL characters are stripped
        /// from the token serial.
        /// </summary>
        internal string GetSlotTokenID()
        {
            Pkcs11Slot slot = UC_KeyInfo.slot;
            if (slot == null)
            {
                Globals.logger.Error("slot为空需要重新获取一下");
                UC_KeyInfo.slot = PRIDEVIOKey.GetPkcs11Slot();
                slot = UC_KeyInfo.slot;
            }
           
            string tokenid= slot.ReadTokenInfo().SerialNumber.Replace("\0", "");
            return tokenid;
        }
        /// <summary>
        /// Converts the untyped Result into a seal list by serialising it to JSON and deserialising
        /// that as List&lt;PridevioESeal&gt;; a null Result or a failed conversion gives null.
        /// </summary>
        internal List<PridevioESeal> SealFN(PridevioResult seals)
        {
            if (seals.Result == null) return null;

            object obj = seals.Result;

            var myseal = new List<PridevioESeal>();
            try
            {
                myseal = UTCFn.DeserializeJson<List<PridevioESeal>>(UTCFn.SerializeToJson(obj));
                return myseal;
            }
            catch (Exception ex)
            {
                Globals.logger.Error(ex);
                return null;
            }
        }
        /// <summary>
        /// The PIN comes from UC_KeyInfo first, then PridevioEUkey. With neither set, an empty result is
        /// returned without touching the key. An exception returns whatever ret held so far.
        /// </summary>
        internal PridevioResult GetSeals(Pkcs11Slot _selectedSlot,UtcEnums.InterFaceType face = UtcEnums.InterFaceType.PKCS)
        {
            PridevioResult ret = new PridevioResult();
            string pin = UC_KeyInfo.KeyPin;
            if (string.IsNullOrEmpty(pin))
            {
                pin = PridevioEUkey.KeyPin;
                if (string.IsNullOrEmpty(pin))
                {
                    Globals.logger.Error("登录失败,PIN为保存");
                    return ret;
                }

            }
            try
            {
                // The SKF read takes only the PIN, so the given slot plays no part on this path.
                if (face == UtcEnums.InterFaceType.SKF)
                {
                    ret = new Pridevio.Cores.PRIDEVIOSeal(Pridevio.Entities.UtcEnums.SealSignType.Default).GetSealImage_Skf(pin);
                    return ret;

                }
                else
                {
                    Pridevio.Cores.PRIDEVIOSeal utcs = new Pridevio.Cores.PRIDEVIOSeal(Pridevio.Entities.UtcEnums.SealSignType.Default);
                    // For NORLERIA libraries the passed slot is replaced. The library is unloaded,
                    // a new slot is opened with UC_KeyInfo.KeyPin and shared through
                    // privedor.Service._selectedSlot, and the seal read still uses pin, which may
                    // have come from PridevioEUkey.
                    if( PridevioEUkey.Ware!=null&&PridevioEUkey.Ware.LibraryName.Contains("NORLERIA"))
                    {
                            PRIDEVIOServices.LogoutSlot();
                            PRIDEVIOServices.DisposeLibrary();

                        _selectedSlot = new PRIDEVIOServices().GetSelectedSlot(UC_KeyInfo.KeyPin);
                        privedor.Service._selectedSlot  = _selectedSlot;
                        ret = utcs.GetSealImageNoLogOut(pin,_selectedSlot);
                        
                    }
                    else
                        ret = utcs.GetSealImageNoLogOut(pin,_selectedSlot);

                    return ret;

                }
            }
            catch (Exception ex)
            {
                Globals.logger.Error(ex + ret.Message);
                return ret;
            }
        }




        

        /// <summary>
        /// Starts signalled. GetKeyDriverInfo waits on it, resets it while detecting the key and
        /// sets it again in finally, so an early return or an exception still reopens the gate.
        /// </summary>
        ManualResetEvent mutgetKeydriverinfo = new System.Threading.ManualResetEvent(true);
        /// <summary>
        /// Only the first USB device in the list is used. PridevioEUkey.Ware is rebuilt from it, with
        /// the CSP read from INI section "VID_&lt;vid&gt;", key "CSP_&lt;pid&gt;" (VID 1234, PID
        /// 5678 gives "VID_1234" / "CSP_5678"). Returns null when there is no device or on error.
        /// </summary>
        internal USPnDevice GetKeyDriverInfo()
        {
            try
            {
                mutgetKeydriverinfo.WaitOne();
                mutgetKeydriverinfo.Reset();
                UTCDriver driver1 = new UTCDriver();

                List<USPnDevice> list1 = driver1.GetUsbDevices();

                if (list1 == null || list1.Count == 0)
                {

                    return null;
                }
                else
                {
                    USPnDevice myDevice = list1[0];

                    // Fills myDevice.DriverDLL through ref with the driver library found for this
                    // VID/PID. The same name becomes Ware.LibraryName, which the NORLERIA checks
                    // in GetAuth and GetSeals read.
                    bool isAvailable = driver1.CheckUKeyDriverIsAvailable(myDevice.VID, myDevice.PID, ref myDevice.DriverDLL);

                    myDevice.DriverIsAvailbale = isAvailable;

                    PridevioEUkey.Ware = new PridevioEWare()
                    {
                        VID = myDevice.VID,
                        PID = myDevice.PID,
                        LibraryName = myDevice.DriverDLL,
                        DriverIsAvailable = isAvailable,
                        CspName = UTCFn.ReadUtcekaciIniValue("VID_" + myDevice.VID, "CSP_" + myDevice.PID),
                        InitTime = Pridevio.Utils.UTConvert.ToUnixTime(DateTime.Now),
                    };
                    // InitTime is the current Unix time, logged to show that Ware was stored.
                    Globals.logger.Error("是否存储了数据：" + PridevioEUkey.Ware.InitTime);
                    return myDevice;
                }
                
            }
            catch (Exception ex) { 
            Globals.logger.Error(ex); return null;
            
            }
            finally {
                mutgetKeydriverinfo.Set();
            }


        }
    }





    /// <summary>
    /// Makes clicks on a panel, on its nested containers and on their labels select the root panel,
    /// so focus returns to that panel instead of staying on a child.
    /// </summary>
    internal class PanelScrollHelper
    {
        public static void InitializePanelScroll(Panel panel)
        {
            panel.Click += (obj, arg) =>
            {
                panel.Select();
            };
            // Each call adds new Click handlers, so calling it twice for the same panel attaches
            // every handler twice.
            InitializePanelScroll(panel, panel);
        }

        /// <summary>
        /// 递归设置控件
        /// </summary>
        /// <param name="container"></param>
        /// <param name="panelRoot"></param>
        private static void InitializePanelScroll(Control container, Control panelRoot)
        {
            foreach (Control ctrl in container.Controls)
            {
                // Panels, group boxes, split containers, tab controls and user controls get the
                // handler and are searched recursively. Labels get the handler without recursion,
                // and any other control, such as a text box, is left alone and keeps its own click
                // behaviour.
                if((ctrl is Panel )||(ctrl is GroupBox)||(ctrl is SplitContainer) || (ctrl is TabControl) || (ctrl is UserControl))
                {
                    ctrl.Click += (obj, arg) =>
                    {
                        panelRoot.Select();
                    };
                    InitializePanelScroll(ctrl, panelRoot);

                }
                else if(ctrl is Label)
                {
                    ctrl.Click += (obj, arg) =>
                    {
                        panelRoot.Select();
                    };
                }

            }
        }
    }
}
