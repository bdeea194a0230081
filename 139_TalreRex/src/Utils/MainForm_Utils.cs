/*
 * Static helpers for the client's main form. They check a licence code stored in an INI file,
 * detect token-driver processes and vendor tool executables, and query the OS, its bitness and
 * installed .NET versions. They also adjust SCHANNEL protocol keys in the registry, build signed
 * requests for an access token, and decide whether the client must be upgraded. The string-keyed
 * CacheUtil store is shared state: a passed licence check and a fetched access token are kept
 * there so later calls skip the work. The request helpers run in a fixed order: SetCommRequestPars
 * builds the parameters, SignMsgByMD5 hashes their values, SetCommRequestParsForm writes the query
 * string, and GetTokenFromServer posts it. Most methods catch their own exceptions and report
 * failure as false, an empty string, null or an error code rather than throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using Pridevio.Entities;
using System.IO;
using System.Threading;
using PriveDor.Properties;
using Pridevio.Utils;
using UTCCrypt;
using Resources = PriveDor.Properties.Resources;
using TalreRex.Entities;
using PriveDor;
using System.Diagnostics.Eventing.Reader;
using System.Management;
using System.Drawing;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Security.Cryptography;
using UTCSeal;
using PriveDor.Utils;
using TorbeRio;
using UTCTIP;
using Microsoft.Win32;

namespace TalreRex.Utils
{
    /// <summary>
    /// Holds the form helpers; apart from Restart, run and the tooltip map, every member is static
    /// and keeps no per-instance state.
    /// </summary>
    internal class MainForm_Utils
    {
        /// <summary>
        /// Key XML passed to EnDeUtil.RsaDecrypt to recover the appid and the signing secret
        /// embedded as ciphertext in SetCommRequestParsForm's callers below.
        /// </summary>
        private const string RsaKeyXml = "<RSA_PRIVATE_KEY_XML>";

        /// <summary>
        /// 检查使用产商授权码
        /// </summary>
        /// <returns></returns>
        internal static bool CheckAuthCode()
        {
            // The result is inverted: it starts as true and becomes false only once a matching
            // code is found, so true means no valid licence code was confirmed.
            bool b = true;
            try
            {
                // A cached code from an earlier passing call skips the INI read and the RSA
                // decryption entirely.
                if (CacheUtil.Get("UTCAuthChk.AuthCode") == null)
                {
                    string authStr = UTCFn.ReadUtcekaciIniValue("UTCAuthChk", "AuthCode");
                    if (!string.IsNullOrEmpty(authStr))
                    {
                        // The INI value is ciphertext; it is decrypted with the key held in the
                        // embedded resource and that key's password, and the plain text must equal
                        // the expected code exactly.
                        string decrtpstr = UTCService.RSADecrypt(authStr, Resources.test, "<KEY_PASSWORD>", false);

                        if (!string.IsNullOrEmpty(decrtpstr) && decrtpstr == "<AUTH_CODE>")
                        {
                            // Caches the decrypted code with a lifetime argument of 8, as
                            // CacheUtil interprets it, so checks inside that window go straight to
                            // the else branch.
                            CacheUtil.Set("UTCAuthChk.AuthCode", decrtpstr, 8);
                            b = false;
                        }
                    }
                }
                else
                {
                    b = false;
                }

            }
            catch 
            {
            }
            // Any exception while reading or decrypting is swallowed, leaving the result true,
            // which callers read as failed.
            return b;
        }

        //重启主程序
        internal void Restart()
        {
            // Starts a new copy of the running executable on a separate thread; this method does
            // not close the current instance, so the caller must exit it.
            System.Threading.Thread t = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(run));
            object o = Application.ExecutablePath.ToString();
            // The two-second sleep blocks the calling thread before the new process is launched,
            // so the new instance starts about two seconds after the call.
            System.Threading.Thread.Sleep(2000);
            t.Start(o);
        }

        /// <summary>
        /// 获取绿色颜色
        /// </summary>
        /// <returns></returns>
        internal static Color GetOKColor()
        {
            // The "OK" green used by the form, RGB (0, 201, 82).
            return Color.FromArgb(0, 201, 82);
        }

        /// <summary>
        /// 拷贝中间文件信息
        /// </summary>
        /// <param name="newfile">中间文件</param>
        /// <param name="sourcefile">源文件</param>
        /// <returns></returns>
        internal static void changefile(string newfile, string sourcefile)
        {
            // Tracks whether the copy finished, so the finally block deletes the intermediate file
            // only on success; after a failed copy the file is left for inspection.
            bool changed = false;
            try
            {
                UTCEnDe.ChangeFile(newfile, sourcefile);
                changed = true;
            }
            catch (Exception err)
            {
                Globals.logger.Error("拷贝中间文件失败：" + err);
                // Returning here still runs the finally block, but changed is false, so nothing is
                // deleted.
                return;
            }
            finally
            {
                try
                {
                    // A failed delete is ignored; the copy has already succeeded at this point.
                    if (changed) File.Delete(newfile);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Thread entry for Restart; obj is the executable path that Restart passes in.
        /// </summary>
        private void run(object obj)
        {
            Process ps = new Process();
            ps.StartInfo.FileName = obj.ToString();
            ps.Start();
        }

        /// <summary>
        /// 检测进程
        /// </summary>
        /// <param name="dllName"></param>
        /// <returns></returns>
        internal static bool IsKeyProcessRuning(string dllName)
        {
            bool processRuning = false;
            // Maps a PKCS#11 module file name to the monitor process(es) its token needs; an
            // unknown module name returns false.
            switch (dllName)
            {
                case "gm3000_pkcs11.dll":
                    processRuning = IsProcessRuning("GM3000Mon");
                    break;
                case "GM3000NJYT_P11.dll":
                    processRuning = IsProcessRuning("UTC_GM3000Mon");
                    break;
                // This module needs two processes; if the first is missing the check stops there
                // with false, otherwise the result is whether the second one is running.
                case "ngp11v211.dll":
                    processRuning = IsProcessRuning("epsng_certd");
                    if (processRuning == false)
                    {
                        break;
                    }
                    processRuning = IsProcessRuning("ngslotd");
                    break;
                case "NORLERIA_UKEY_P11.dll":
                    processRuning = IsProcessRuning("NORLERIA_UKeyTool");
                    break;
                case "usk21808_p11.dll":
                    processRuning = IsProcessRuning("USKManager");
                    break;
            }
            return processRuning;
        }

        /// <summary>
        /// 获取证书工具程序路径
        /// </summary>
        /// <param name="cspname"></param>
        /// <returns></returns>
        internal static string GetAppName(string cspname, string toolsPath)
        {
            // Returns an empty string when the folder is missing, is empty, the CSP name is
            // unknown, or no file matches; callers treat empty as "no tool".
            if (!Directory.Exists(toolsPath))
            {
                return string.Empty;
            }
            DirectoryInfo toolsDir = new DirectoryInfo(toolsPath);

            FileInfo[] fileInfos = toolsDir.GetFiles();
            List<FileVersionInfo> FileVersionInfos = new List<FileVersionInfo>();

            if (fileInfos.Length == 0)
            {
                return string.Empty;
            }
            string chkKeyModDescription = string.Empty;
            // Maps a CSP name to the ProductName that the matching tool carries in its file
            // version resource.
            switch (cspname)
            {
                case "FEITIAN ePassNG RSA Cryptographic Service Provider":
                    chkKeyModDescription = "USB Token 3000";
                    break;
                case "NJYT CSP for GM3000 V1.0":
                    chkKeyModDescription = "GM3000 UTC PKI Installer file";
                    break;
                case "NORLERIA FOR UKEY CSP v1.1.0":
                    chkKeyModDescription = "NORLERIA_UKTool";
                    break;
                case "Longmai GM3000 for NORLERIA CSP V1.1":
                    chkKeyModDescription = "GM3000 PKI Installer file";
                    break;
                default:
                    chkKeyModDescription = "";
                    break;
            }

            if (string.IsNullOrEmpty(chkKeyModDescription))
            {
                return string.Empty;
            }
            else
            {
                foreach (FileInfo file in fileInfos)
                {
                    // Every file in the folder is probed; files without a version resource give a
                    // null ProductName and are skipped by the next check.
                    FileVersionInfo fileVersion = FileVersionInfo.GetVersionInfo(file.FullName.TrimEnd());
                    // TrimEnd allows trailing spaces in the stored ProductName to still match.
                    if (fileVersion.ProductName != null && fileVersion.ProductName.TrimEnd() == chkKeyModDescription)
                    { FileVersionInfos.Add(fileVersion); }
                }

                if (FileVersionInfos.Count > 0)
                {
                    if (FileVersionInfos.Count == 1)
                    {
                        return FileVersionInfos[0].FileName.TrimEnd();
                    }
                    else
                    {
                        /*多个取最高版本*/
                        Version ver = null;
                        FileVersionInfo ff = null;
                        for (int i = 0; i < FileVersionInfos.Count; i++)
                        {
                            Version temp_ver = new Version(FileVersionInfos[i].FileMajorPart, FileVersionInfos[i].FileMinorPart, FileVersionInfos[i].FileBuildPart, FileVersionInfos[i].FilePrivatePart);

                            if ((ver == null) || (ver < temp_ver))
                            {
                                ver = temp_ver;
                                ff = FileVersionInfos[i];
                            }
                        }
                        return ff.FileName.TrimEnd();
                    }
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// 程序是否正在运行
        /// </summary>
        /// <param name="pname"></param>
        /// <returns></returns>
        internal static bool IsProcessRuning(string pname)
        {
            // The name is matched without the ".exe" extension; any failure to enumerate processes
            // is treated as not running.
            try
            {
                Process[] processList = Process.GetProcessesByName(pname);
                if (processList.Length > 0)
                {
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// 提示信息
        /// </summary>
        /// <param name="ctl"></param>
        /// <param name="text"></param>
        internal static void TipShow(Control ctl, string text)
        {
            ToolTip toolTip;
            // Keeps one ToolTip per control, so repeated calls only change the text instead of
            // stacking new ToolTip objects.
            if (!tipMap.TryGetValue(ctl, out toolTip))
            {
                // The tip appears after 500 ms, stays for 5 s, and is shown even when the form is
                // inactive.
                toolTip = new ToolTip
                {
                    AutoPopDelay = 5000,
                    InitialDelay = 500,
                    ReshowDelay = 500,
                    ShowAlways = true
                };
                tipMap[ctl] = toolTip;
                // When the control is disposed, its entry leaves the static map and its ToolTip is
                // disposed, so the map does not keep dead controls alive.
                ctl.Disposed += (s, e) => { tipMap.Remove(ctl); toolTip.Dispose(); };
            }
            toolTip.SetToolTip(ctl, text);
        }

        /// <summary>
        /// Shared by every TipShow call for the life of the process; entries are removed only by
        /// the Disposed handler above.
        /// </summary>
        private static readonly Dictionary<Control, ToolTip> tipMap = new Dictionary<Control, ToolTip>();

        /// <summary>
        /// 获取系统版本
        /// </summary>
        /// <returns></returns>
        internal static string ChkOSversion()
        {
            string osShortName = "";
            // Reads the OS caption through WMI, for example "Microsoft Windows 10 Pro"; it returns
            // an empty string if the query yields no instance.
            using (var s = new ManagementObjectSearcher("select * from Win32_OperatingSystem"))
            {
                foreach (var o in s.Get())
                {
                    osShortName = o["Caption"].ToString();
                    var osArchitecture = o["OSArchitecture"].ToString();

                    // Only the first instance is read.
                    break;
                }
            }
            return osShortName;
        }


        internal static bool ChkOSversionIsValid(string osver)
        {
            string win10 = "Windows 10";
            string win7 = "Windows 7";
            string win8 = "Windows 8";

            // Matches by substring, so "Windows 8.1" passes as "Windows 8", while a caption with
            // none of the three names returns false; a null osver throws.
            if (osver.Contains(win10) || osver.Contains(win7) || osver.Contains(win8))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 检测系统位数
        /// </summary>
        /// <returns></returns>
        internal static string GetOSDigit()
        {
            try
            {
                string systemType = "";

                ManagementClass mc = new ManagementClass("Win32_ComputerSystem");

                // If several instances exist, the last one's SystemType wins.
                foreach (ManagementObject mo in mc.GetInstances())
                {

                    systemType = mo["SystemType"].ToString();

                }
                // For example, "x64-based PC" gives "x64"; any other text, including empty, gives
                // "x86", and a WMI failure gives "unknow".
                if (systemType.ToLower().Contains("x64"))
                    return "x64";
                else
                    return "x86";
            }
            catch
            {
                return "unknow";
            }
        }

        /// <summary>
        /// 检测是否.NetFrameWork 版本号
        /// </summary>
        /// <returns></returns>
        internal static bool GetVersionFromRegistryForNET(string destVersion)
        {
            ArrayList arrayList = new ArrayList();
            // An empty machine name opens the local HKLM hive. Errors here are not caught, so
            // registry failures reach the caller.
            using (RegistryKey baseKey = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, ""))
            using (RegistryKey registryKey = baseKey.OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\"))
            {
                string[] subKeyNames = registryKey.GetSubKeyNames();
                foreach (string keyName in subKeyNames)
                {
                    // Only version subkeys such as "v2.0.50727" or "v4" are read; other subkeys
                    // under NDP are ignored.
                    if (keyName.StartsWith("v"))
                    {
                        RegistryKey registryKey2 = registryKey.OpenSubKey(keyName);
                        string version = (string)registryKey2.GetValue("Version", "");
                        string sp = registryKey2.GetValue("SP", "").ToString();
                        string install = registryKey2.GetValue("Install", "").ToString();
                        // A version counts when the key has no Install value, or has a service
                        // pack and Install is "1".
                        if (install == "")
                        {
                            arrayList.Add(version);
                        }
                        else if (sp != "" && install == "1")
                        {
                            arrayList.Add(version);
                        }

                        // A key without its own Version, such as "v4", keeps its versions in child
                        // keys like "Client" or "Full", so those are scanned instead.
                        if (version == "")
                        {
                            string[] subKeyNames2 = registryKey2.GetSubKeyNames();
                            foreach (string keyName2 in subKeyNames2)
                            {
                                RegistryKey registryKey3 = registryKey2.OpenSubKey(keyName2);
                                version = (string)registryKey3.GetValue("Version", "");
                                // SP is refreshed only when the child has a version; otherwise the
                                // parent's SP is reused for the test below.
                                if (version != "")
                                {
                                    sp = registryKey3.GetValue("SP", "").ToString();
                                }

                                install = registryKey3.GetValue("Install", "").ToString();
                                // For child keys, the three branches together accept any child
                                // with no Install value or with Install equal to "1".
                                if (install == "")
                                {
                                    arrayList.Add(version);
                                }
                                else if (sp != "" && install == "1")
                                {
                                    arrayList.Add(version);
                                }
                                else if (install == "1")
                                {
                                    arrayList.Add(version);
                                }
                                registryKey3.Close();
                            }
                        }
                        registryKey2.Close();
                    }
                }

                foreach (object obj in arrayList.ToArray())
                {
                    string s = obj.ToString();
                    Version version2;
                    // An empty collected version is treated as 1.0, so it passes only a target of
                    // 1.0 or lower.
                    if (s == "")
                    {
                        version2 = new Version("1.0");
                    }
                    else
                    {
                        version2 = new Version(s);
                    }
                    // Returns at the first version at or above the target; for example,
                    // "4.8.03761" parses as 4.8.3761 and passes a target of "4.0".
                    if (version2 >= new Version(destVersion))
                    {
                        return true;
                    }
                }
            }
            return false;
        }


        internal static bool NeedUpdateTls()
        {
            try
            {
                string[] bln;
                // Reads the browser uninstall entry under the current user; if the key is absent,
                // the method falls through to false.
                RegistryKey registryKey = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\Google Chrome", true);

                if (registryKey != null)
                {
                    bln = registryKey.GetValueNames();
                    // An entry with fewer than two values is treated as not needing the update.
                    if (bln.Length >= 2)
                    {
                        foreach (string path in bln)
                        {
                            object val = registryKey.GetValue(path);
                            // Any value name containing "Version" is tested, which also covers
                            // "DisplayVersion".
                            if ((path.Contains("Version") || path.Contains("DisplayVersion")))
                            {
                                System.Version ver = new System.Version(val.ToString());
                                System.Version tlsVersion = new System.Version("72.0.0.0");
                                if (tlsVersion < ver)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception err)
            {
                Globals.logger.Error("注册表：" + err);
                return false;
            }
            return false;
        }
        /// <summary>
        /// 检测注册表是否开启TLS 
        /// </summary>
        /// <returns></returns>
        internal static bool WriteTlsReg()
        {
            try
            {
                // Registry changes are made only when the OS caption contains "Windows 7"; every
                // other OS returns false without writing anything.
                if (ChkOSversion().Contains("Windows 7"))
                {
                    // IsRegeditItemExist can itself rewrite the two values while checking; it
                    // returns true only when both values are found under the key.
                    bool SSL20_Client = IsRegeditItemExist(@"SYSTEM\CurrentControlSet\Control\SecurityProviders\SCHANNEL\Protocols\TLS 1.2\Client");
                    bool SSL20_Server = IsRegeditItemExist(@"SYSTEM\CurrentControlSet\Control\SecurityProviders\SCHANNEL\Protocols\TLS 1.2\Server");
                    // If either TLS 1.2 key fails the check, the full set of SCHANNEL keys below
                    // is created and written.
                    if (!SSL20_Client || !SSL20_Server)
                    {
                        try
                        {

                            #region SSL20_Client
                            //SCHANNEL下的Protocols项中，创建SSL 2.0—>Client
                            using (Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Control\SecurityProviders\SCHANNEL\Protocols")) { }

                            //创建SSL 2.0
                            using (Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Control\SecurityProviders\SCHANNEL\Protocols\SSL 2.0")) { }

                            // CreateSubKey makes the path if needed; it is then reopened writable
                            // for SetValue. Writing under HKLM needs administrator rights, and a
                            // refusal lands in the catch and returns false.
                            using (Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Control\SecurityProviders\SCHANNEL\Protocols\SSL 2.0\Client")) { }
                            using (Microsoft.Win32.RegistryKey sub = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\SecurityProviders\SCHANNEL\Protocols\SSL 2.0\Client", true))
                            {
                                //设置键值对
                                sub.SetValue("DisabledByDefault", "00000000", Microsoft.Win32.RegistryValueKind.DWord);
                                // With RegistryValueKind.DWord the strings are converted to
                                // numbers, so "00000000" stores 0 and "00000001" stores 1; here
                                // the SSL 2.0 client ends with Enabled 0.
                                sub.SetValue("Enabled", "00000000", Microsoft.Win32.RegistryValueKind.DWord);
                                sub.Close();
                            }
                            #endregion
                            #region TLS12_Client
                            //创建TLS 1.2
                            using (Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Control\SecurityProviders\SCHANNEL\Protocols\TLS 1.2")) { }

                            using (Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Control\SecurityProviders\SCHANNEL\Protocols\TLS 1.2\Client")) { }
                            using (Microsoft.Win32.RegistryKey FTP_Client = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\SecurityProviders\SCHANNEL\Protocols\TLS 1.2\Client", true))
                            {
                                //设置键值对
                                FTP_Client.SetValue("DisabledByDefault", "00000000", Microsoft.Win32.RegistryValueKind.DWord);
                                // TLS 1.2 client: DisabledByDefault 0 and Enabled 1.
                                FTP_Client.SetValue("Enabled", "00000001", Microsoft.Win32.RegistryValueKind.DWord);
                                FTP_Client.Close();
                            }
                            #endregion

                            #region TLS12_Server

                            using (Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Control\SecurityProviders\SCHANNEL\Protocols\TLS 1.2\Server")) { }
                            using (Microsoft.Win32.RegistryKey FTP_Server = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\SecurityProviders\SCHANNEL\Protocols\TLS 1.2\Server", true))
                            {
                                //设置键值对
                                FTP_Server.SetValue("DisabledByDefault", "00000000", Microsoft.Win32.RegistryValueKind.DWord);
                                // TLS 1.2 server gets the same pair as the client.
                                FTP_Server.SetValue("Enabled", "00000001", Microsoft.Win32.RegistryValueKind.DWord);
                                FTP_Server.Close();
                            }
                            #endregion


                            #region 根TLS 1.1
                            using (Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Control\SecurityProviders\SCHANNEL\Protocols\TLS 1.1")) { }

                            using (Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Control\SecurityProviders\SCHANNEL\Protocols\TLS 1.1\Client")) { }
                            using (Microsoft.Win32.RegistryKey TLS11Client = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\SecurityProviders\SCHANNEL\Protocols\TLS 1.1\Client", true))
                            {
                                //设置键值对
                                TLS11Client.SetValue("DisabledByDefault", "00000000", Microsoft.Win32.RegistryValueKind.DWord);
                                // TLS 1.1 client and server get DisabledByDefault 0 and Enabled 1,
                                // the same as TLS 1.2.
                                TLS11Client.SetValue("Enabled", "00000001", Microsoft.Win32.RegistryValueKind.DWord);
                                TLS11Client.Close();
                            }

                            using (Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Control\SecurityProviders\SCHANNEL\Protocols\TLS 1.1\Server")) { }
                            using (Microsoft.Win32.RegistryKey TLS11Server = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\SecurityProviders\SCHANNEL\Protocols\TLS 1.1\Server", true))
                            {
                                //设置键值对
                                TLS11Server.SetValue("DisabledByDefault", "00000000", Microsoft.Win32.RegistryValueKind.DWord);
                                TLS11Server.SetValue("Enabled", "00000001", Microsoft.Win32.RegistryValueKind.DWord);
                                TLS11Server.Close();
                            }
                            #endregion
                        }
                        catch (Exception err)
                        {
                            Globals.logger.Error("注册表操作失败：" + err);
                            return false;
                        }

                        // True means keys were written in this call; a later call finds them in
                        // place and returns false from the branch below.
                        return true;
                    }

                    // Both TLS 1.2 keys already had their values, so nothing was written.
                    return false;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception err)
            {
                Globals.logger.Error("注册表：" + err);
                return false;
            }
        }

        private static bool IsRegeditItemExist(string path)
        {
            try
            {
                string[] bln;
                // Opened writable because values that do not match are corrected in place while
                // being counted.
                using (RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(path, true))
                {

                if (registryKey != null)
                {
                    bln = registryKey.GetValueNames();
                    // A key with fewer than two values counts as not set up.
                    if (bln.Length >= 2)
                    {
                        int i = 0;
                        foreach (string path1 in bln)
                        {
                            object val = registryKey.GetValue(path1);
                            // A DisabledByDefault other than 0 is overwritten with 0 and still
                            // counted, so the count reflects values present rather than values
                            // that were correct.
                            if (path1.Contains("DisabledByDefault"))
                            {
                                if (val.ToString() == "0")
                                {
                                    i++;
                                }
                                else
                                {
                                    registryKey.SetValue("DisabledByDefault", 0);
                                    i++;
                                }

                            }
                            // An Enabled value other than 1 is set to 1 and counted the same way;
                            // for example, DisabledByDefault=1 and Enabled=0 are rewritten to 0
                            // and 1 and the method returns true.
                            if (path1.Contains("Enabled") || path1.Contains("Enable"))
                            {
                                if (val.ToString() == "1")
                                {
                                    i++;
                                }
                                else
                                {
                                    registryKey.SetValue("Enabled", 1);
                                    i++;
                                }
                            }

                        }
                        // Exactly two matching names are required; an extra value whose name
                        // contains "Enable" raises the count to 3 and gives false.
                        if (i == 2)
                        {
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
                else
                {
                    return false;
                }
                }
            }
            catch (Exception err)
            {
                Globals.logger.Error("注册表：" + err);
                return false;
            }
        }

        internal static string ChkBindStatus()
        {
            string bindStatus;
            try
            {
                // Returns the server's Code, "-1" when the bind query gives no response object,
                // and "-2" when it throws.
                var jsonData = UTCFn.ChkISBindDevice(PridevioEUkey.KeyId);
                if (jsonData == null)
                {
                    bindStatus = "-1";
                }
                else
                {
                    bindStatus = jsonData.Code;
                }
            }
            catch
            {
                bindStatus = "-2";
            }
            return bindStatus;
        }

        internal static Dictionary<string, object> SetCommRequestPars(string version)
        {
            // Insertion order matters: SignMsgByMD5 and SetCommRequestParsForm both walk the
            // entries in this order, and the server must rebuild the same sequence.
            var result = new Dictionary<string, object>()
            {
                {"version", version },
                {"appid", EnDeUtil.RsaDecrypt("sWWNzxu3maUB7HSnap2lGN+U3W6Aff5PGI8Qxzw1jzsT9QTltd8dmvtUR+65uaYLDk8PtPcB3RlrUOnSXiFzKJuFJfGMhZe6Wpzf6tfNQaPF7WjyFXHj85wq+4ZyPs0bW5fpNvwhPPbZBcwefRz9GAya6J+GOvlIPFa3a+cWJRA=", RsaKeyXml, "")},
                { "timestamp", DateUtil.GetUnixTime() }
            };
            return result;
        }

        /// <summary>
        /// The signature is the MD5 of every value concatenated in enumeration order, with no keys
        /// or separators, plus the decrypted secret when hasappcert is true.
        /// </summary>
        internal static string SignMsgByMD5(Dictionary<string, object> pams, bool hasappcert = true)
        {
            string signMsg = string.Empty;
            foreach (var item in pams)
            {
                // For example, version "10", appid A and timestamp T give "10"+A+T before the
                // secret is appended.
                signMsg += item.Value;
            }
            if (hasappcert)
            {
                signMsg += EnDeUtil.RsaDecrypt("qwlu3UJn+3GTpfJbRqcQ22wge4oilM6XTa5fKFHJH8Q4T76uWBZ261f0qJSOZXxrP4MFX3HehjvMwRZPHoy5mgNgFNCjQ7ftmn7FlhaXAKvZgbf43AtiCo3oeWfwwR/TLKshafoJGwhNCbpcxwhIi7gCKbLQbbVUNfwj3Ny58Gs=", RsaKeyXml, "");
            }
            return MD5Crypto.GetMD5(signMsg);
        }

        /// <summary>
        /// Builds "key=value&amp;..." from at most the first 15 entries, skipping empty values, and
        /// stops after entry number breakid.
        /// </summary>
        internal static string SetCommRequestParsForm(Dictionary<string, object> pars, int breakid)
        {
            var retForm = string.Empty;
            int i = 0;
            foreach (KeyValuePair<string, object> item in pars)
            {
                i++;

                if (i <= 15 && i >= 1)
                {
                    if (!string.IsNullOrEmpty(item.Value.ToString()))
                    {
                        retForm += item.Key + "=" + item.Value + "&";
                    }
                }

                if (i == breakid)
                {
                    // Drops the trailing "&" before returning early at breakid; with breakid 3 and
                    // the three common parameters, the result is
                    // "version=10&appid=...&timestamp=...".
                    return retForm.Substring(0, retForm.Length - 1);
                }
            }
            // Reached when breakid is 0 or larger than the entry count; an empty form is returned
            // unchanged, otherwise the last "&" is removed.
            if (string.IsNullOrEmpty(retForm))
            {
                return retForm;
            }
            return retForm.Substring(0, retForm.Length - 1);
        }

        internal static string GetTokenFromServer()
        {
            string result = string.Empty;
            string token = string.Empty;

            try
            {
                // A cache miss returns null, so ToString throws; the catch leaves token empty and
                // a new token is requested.
                token = CacheUtil.Get("access_token").ToString();
            }
            catch
            {
            }

            if (!string.IsNullOrEmpty(token))
            {
                return token;
            }
        
            try
            {
                // Builds the three common parameters with version "10", signs them including the
                // secret, and encodes all three (breakid 3) before appending the sign.
                var forms1 = SetCommRequestPars("10");
                var signMsg1 = SignMsgByMD5(forms1);
                string reqStrs1 = SetCommRequestParsForm(forms1, 3);
                reqStrs1 += "&sign=" + signMsg1;
                // A POST failure is logged and returns null, not an empty string; callers must
                // check for null.
                result = HttpUtil.HttpPost(PriveDor.PriveDor.Default.HostName + "/utcbpc/api/access_token", reqStrs1);
            }
            catch (Exception err)
            {
                Globals.logger.Error(err);
                return null;
            }
            if (!string.IsNullOrEmpty(result))
            {
                var jsonData = JsonUtil.DeserializeJson<TalreRex.Entities.ResultToken>(result);
                // Code "0" is success; the token is cached with a lifetime argument of 2, so calls
                // inside that window return it without a request.
                if (jsonData.Code == "0")
                {
                    string accessToken = jsonData.Data.access_token;
                    CacheUtil.Set("access_token", accessToken, 2);
                    return accessToken;
                }
                else
                {
                    // Any other code is logged and returns null without caching, so the next call
                    // asks the server again.
                    Globals.logger.Error("返回值：" + jsonData.Code);
                    return null;
                }

            }
            else
            {
                return null;
            }
        }

        internal static void LisThread()
        {
            try
            {
                // Runs the HTTP listener on a background thread, so the listener does not keep the
                // process alive after the main form exits.
                Thread _Thread = new Thread(new ThreadStart(UTCListener.ListenerHttp));
                _Thread.IsBackground = true;
                _Thread.Start();
                Globals.logger.Info("Listener，Listener1" +
                                    "线程已启动");
            }
            catch (Exception err)
            {
                Globals.logger.Error("启动监听失败" + err);
            }
        }

        //检测当前是不是测试版本
        internal static void ChkIsBetaVersion()
        {
            string isReleaseVer = string.Empty;
            try
            {
                // Stores the release-flag string in PridevioEUkey.VInfo; if the lookup throws,
                // VInfo keeps its previous value and only a log entry is written.
                isReleaseVer = UTCStringOperator.isReleaseVer();

                PridevioEUkey.VInfo = new Pridevio.Entities.VerInfo
                {
                    IsRleaseVer = isReleaseVer
                };
            }
            catch(Exception e)
            {
                Globals.logger.Error("搜索版本版本："+e.ToString());
            }
        }

        internal static void AboutUS()
        {
            try
            {
                // Gathers the three version strings first, so a failure in any of them stops
                // before the popup is shown.
                string ClientVer = "客户端版本：" + UTCFn.GetAuxCtlVer();
                string FileVer = "文件版本号：" + UTCInfo.GetFileVer();
                string AssemblyVer = "程序集版本号：" + UTCInfo.GetAssemblyVer();
                // The popup is shown first and its labels are filled in afterwards; the body text
                // is three left-aligned lines separated by CRLF.
                UTCTIP.UTCCodePop p = new UTCCodePop();
                                p.Show();
                                p.label1.TextAlign =
                                ContentAlignment.MiddleLeft;
                                p.label3.TextAlign =
                                    ContentAlignment.MiddleLeft;
                                p.label1.Text = "关于";
                                p.label3.Text = ClientVer
                                    + "\r\n" + FileVer
                                    + "\r\n" + AssemblyVer;
            }
            catch (Exception err)
            {
                Globals.logger.Error("启动监听失败" + err);
            }
        }

        public void InitTimer()
        {
        }

        private void CheckNetWork(object obj)
        {
        }

        internal static void StartDaemon()
        {
            try
            {
                string fileDir = string.Empty;
                // The install folder comes from the InstallPath value under
                // HKCU\SOFTWARE\<compname>; a missing key or an empty value logs and aborts.
                RegistryKey uCenterModuleKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\" + UTChkUpdate.compname, true);
                if (uCenterModuleKey != null)
                {
                    fileDir = (string)uCenterModuleKey.GetValue("InstallPath", "");
                }

                if (string.IsNullOrEmpty(fileDir))
                {
                    Globals.logger.Error("安装路径为空");
                    return;
                }
                // Launches TalreRex.exe from that folder through the shell; launch errors are
                // logged, not thrown.
                Process.Start(new ProcessStartInfo() { UseShellExecute=true,FileName = @fileDir + @"\TalreRex.exe" });
            }
            catch (Exception err)
            {
                Globals.logger.Error(err);
            }
        }

        /// <summary>
        /// Checks whether this client version is allowed, with one of three paths. Offline always
        /// passes with code "0". When the update server is reachable, the updater is restarted and
        /// the update XML decides. When only the network is up, the version is fetched from the
        /// origin's getVer endpoint.
        /// </summary>
        internal static Result ChkECP20NetWork()
        {
            Result retRet = new Result();
            string copyAuxName = string.Empty;
            string copyDir = string.Empty;
            try
            {
                PriveDor.Utils.UTChkUpdate chkUpdate = new UTChkUpdate();

                string ECP20IP = UTCORGN.OriginNameID;

                // With no network at all, the method skips every check and returns success below,
                // so an offline client is never blocked.
                if (FenraLio.GlobalVars.IsConnectNetwork)
                {
                    Globals.logger.Error("网络是通的");
                    if (FenraLio.GlobalVars.IsConnectUtcServer)
                    {
                        
                        Globals.logger.Error("外网");
                        try
                        {
                            // The updater is stopped and then started again unless the kill
                            // reports "-2"; failures here are logged and do not stop the version
                            // check below.
                            string result1 = chkUpdate.killPRIDEVIOUpdate();
                            Globals.logger.Error("结束进程:" + result1);
                            if (!result1.Equals("-2"))
                            {
                                chkUpdate.startUpdate();
                            }
                        }
                        catch (Exception ex)
                        { 
                            Globals.logger.Error(ex);
                        }

                        try
                        {
                            string xml = chkUpdate.GetXmlContents();
                            string xmlname = UTCFn.ReadUTCNameFromUpdateXML();
                            // True from CanUpdate means the versions differ; the two out values
                            // are put into the message as the current and the latest version, with
                            // code E0x06000010.
                            if (chkUpdate.CanUpdate(xml, xmlname, out copyAuxName, out copyDir))
                            {
                                string retMsg = string.Format("版本不正确" + "\r\n" +
                                                              "当前版本为：{0}，请升级到最新版本：{1}", copyAuxName,
                                    copyDir);
                                retRet =
                                    (UTConvert.ToFormattedJson(Pridevio.Utils.UTConvert.ToErrRet(PRIDEVIOErrs.ErrCode.E0x06000010, retMsg)));
                                return retRet;
                            }
                            else
                            {
                                // Matching versions return a Result whose only set field is code
                                // "0".
                                retRet.code = "0";
                                return retRet;
                            }
                        }
                        catch (Exception err)
                        {
                            Globals.logger.Error("检测升级程序失败" + err);
                            retRet =
                                (UTConvert.ToFormattedJson(Pridevio.Utils.UTConvert.ToErrRet(PRIDEVIOErrs.ErrCode.E0x06000013, "")));
                            return retRet;
                        }
                    }
                    else
                    {
                        Globals.logger.Error("内网");
                        try
                        {                                              
                            // Without a configured origin, the internal-network check cannot run
                            // and returns E0x06000014.
                            if (string.IsNullOrEmpty(ECP20IP))
                            {
                                Globals.logger.Error("域名为空");
                                retRet =
                        (UTConvert.ToFormattedJson(Pridevio.Utils.UTConvert.ToErrRet(PRIDEVIOErrs.ErrCode.E0x06000014, "")));
                                return retRet;
                            }
                            // The reply is JSON whose "result" is "success" with the payload in
                            // "data", or "failed" with it in "errors"; any other result leaves
                            // valueMsg empty.
                            JObject jsonData = (JObject)JsonConvert.DeserializeObject(UTCStringOperator.CreateGetHttpResponse(ECP20IP + "/isc/api/client/getVer/YT001"));
                            string resultMsg = jsonData["result"].ToString();
                            string valueMsg = string.Empty;
                            string versionNum = string.Empty;
                            if (string.IsNullOrEmpty(resultMsg) == false)
                            {
                                if (resultMsg.Equals("success") == true)
                                {
                                    valueMsg = jsonData["data"].ToString();                                 
                                }
                                else if (resultMsg.Equals("failed") == true)
                                {
                                    valueMsg = jsonData["errors"].ToString();
                                }
                            }
                            else
                            {
                                Globals.logger.Error("请求异常，result为空");
                            }

                            if (string.IsNullOrEmpty(valueMsg) == false)
                            {
                                // The payload is itself a JSON string and is parsed a second time;
                                // code "YT001" carries "version", and "ECP_CLI_002" carries a text
                                // "message" that is stored as the version.
                                JObject jsonDataResult = (JObject)JsonConvert.DeserializeObject(valueMsg);
                                string codeMsg = jsonDataResult["code"].ToString();
                                if (codeMsg.Equals("YT001") == true)
                                {
                                    versionNum = jsonDataResult["version"].ToString();
                                }
                                else if (codeMsg.Equals("ECP_CLI_002") == true)
                                { 
                                    versionNum = jsonDataResult["message"].ToString();
                                }
                            }
                            else
                            {
                                Globals.logger.Error("result有值，但是value没有");
                            }

                            
                            if (!string.IsNullOrEmpty(versionNum))
                            {
                                // That exact message, carried through from the "ECP_CLI_002"
                                // branch, means the server has no record of this offline client,
                                // reported as E0x06000012.
                                if (versionNum.Equals("离线客户端信息不存在"))
                                {
                                    Globals.logger.Error("离线客户端信息不存在");
                                    retRet =
                        (UTConvert.ToFormattedJson(Pridevio.Utils.UTConvert.ToErrRet(PRIDEVIOErrs.ErrCode.E0x06000012, "")));
                                    return retRet;
                                }
                                // The same rule as the external path: true means an upgrade is
                                // required and returns E0x06000010 with both versions in the
                                // message.
                                if (chkUpdate.CanUpdate(versionNum, out copyAuxName, out copyDir))
                                {
                                    string retMsg = string.Format("版本不正确" + "\r\n" +
                                                       "当前版本为：{0}，请升级到最新版本：{1}", copyAuxName, copyDir);
                                    retRet =
                        (UTConvert.ToFormattedJson(Pridevio.Utils.UTConvert.ToErrRet(PRIDEVIOErrs.ErrCode.E0x06000010, retMsg)));
                                    return retRet;
                                }
                                else
                                {
                                    retRet.code = "0";
                                    return retRet;
                                }
                            }
                            else
                            {
                                Globals.logger.Error("版本号为空");
                                // No version could be read from the reply, so the check fails with
                                // E0x06000013, the same code used for exceptions.
                                retRet =
                        (UTConvert.ToFormattedJson(Pridevio.Utils.UTConvert.ToErrRet(PRIDEVIOErrs.ErrCode.E0x06000013, "")));
                                return retRet;
                            }
                        }
                        catch (Exception ex)
                        {
                            Globals.logger.Error("内网判断错误"+ex.ToString());
                            retRet =
                        (UTConvert.ToFormattedJson(Pridevio.Utils.UTConvert.ToErrRet(PRIDEVIOErrs.ErrCode.E0x06000013, "")));
                            return retRet;
                        }


                    }

                }
                else
                {
                    Globals.logger.Error("判断成断网了");
                    // Offline is reported as success, so callers cannot tell a skipped check from
                    // a passed one by the code alone.
                    retRet.code = "0";
                    return retRet;
                }
            }
            catch (Exception err)
            {
                Globals.logger.Error("检测升级程序失败" + err);
                // Any failure outside the inner handlers, such as constructing UTChkUpdate, also
                // returns E0x06000013.
                retRet =
                        (UTConvert.ToFormattedJson(Pridevio.Utils.UTConvert.ToErrRet(PRIDEVIOErrs.ErrCode.E0x06000013, "")));
                return retRet;
            }
        }
    }
}
