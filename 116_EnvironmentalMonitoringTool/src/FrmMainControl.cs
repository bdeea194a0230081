/*
 * Performs the client's individual environment checks and repairs, each returning true or false
 * and most filling an out message for display. The checks read the Windows registry, list services
 * and drives, open a TCP connection to the configured server, or launch external programs
 * (regsvr32 and an installer) and judge them by exit code. Several also change the machine: the
 * RPC service may be started, a converter key deleted, a FIPS flag cleared and browser emulation
 * values written. One shared instance comes from FrmMainControlManager. Settings come from
 * Consts.Instance and ServicesConfig, and many checks log exceptions through LogHelper and answer
 * false.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;

using Base.HtmlToPdf;

using CA.Helper;
using CA.Helper.Model;

using Microsoft.Win32;
using Microsoft.WindowsAPICodePack.Shell;
using Microsoft.WindowsAPICodePack.Shell.PropertySystem;
using Comm.Library.Log;

using WELRITEC.BaseLibrary;

using PDF.Helper;
using PDF.Helper.Model;

namespace EnvironmentalMonitoringTool
{
    /// <summary>
    /// Callers can only get an instance through FrmMainControlManager, since the constructor is
    /// private.
    /// </summary>
    public class FrmMainControl
    {
        private static FrmMainControl _instance;

        private WpsToPdf _wpsToPdf = null;
        //运行环境参数
        string CurrentStartupPath = Application.StartupPath;

        private FrmMainControl()
        {
        }
        public void CloseToPdfApp()
        {
        }

        /// <summary>
        /// Creates the shared instance on the first call and returns that same one afterwards;
        /// CurrentStartupPath is captured once at that moment.
        /// </summary>
        public static FrmMainControl FrmMainControlManager()
        {
            if (_instance == null)
                _instance = new FrmMainControl();
            return _instance;
        }

        #region 网络检测

        /// <summary>
        /// 客户端检测客户端与服务器之间的联通情况
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool CheckIsNetWorking(out string message)
        {
            try
            {
                // The URL comes from whichever service entry ServicesConfig has selected, and only
                // its host and port are used; a URL without an explicit port gets its scheme's
                // default, e.g. http gives 80.
                string url = ServicesConfig.ServicesConfigManager().GetSelectedServiceUrl();
                if (string.IsNullOrEmpty(url))
                {
                    message = "服务器地址为空";
                    return false;
                }
                // Text that is not an absolute URI makes the Uri constructor throw, and the catch
                // reports it the same way as a connection failure.
                Uri server = new Uri(url);
                // The TcpClient constructor connects synchronously, so an unreachable host throws
                // here and lands in the catch without reaching the Connected test.
                TcpClient client = new TcpClient(server.Host, server.Port);
                bool connected = client.Connected;
                client.Close();
                if (connected)
                {
                    message = "连接服务器成功";
                    return true;
                }
                message = "无法连接服务器";
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("客户端检测网络状态失败。", ex);
                message = "检测客户端联网状态中发生异常";
                return false;
            }
        }

        /// <summary>
        /// 检测客户端的RPC服务
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool CheckAndSetRPCService(out string message)
        {
            ServiceController psc;
            // Services are matched by display name after trimming and lower-casing, so "Remote
            // Procedure Call (RPC)" matches this text.
            string serviceName = "remote procedure call (rpc)";
            psc = new ServiceController(serviceName);
            ServiceController[] services = ServiceController.GetServices();
            for (int i = 0; i < services.Length; i++)
            {
                string displayName = services[i].DisplayName.Trim().ToLower();
                if (displayName == serviceName)
                {
                    // Only the Stopped and Running states are handled. A matching service in any
                    // other state, such as StartPending, breaks out and is reported as needing
                    // reinstallation, as is the case where no name matches. Start only requests
                    // the start and does not wait, so the success message means the request was
                    // sent.
                    if (psc.Status.Equals(ServiceControllerStatus.Stopped))
                    {
                        message = "重启RPC服务成功";
                        psc.Start();
                        return true;
                    }
                    else if (psc.Status.Equals(ServiceControllerStatus.Running))
                    {
                        message = "RPC服务状态正常";
                        return true;
                    }
                    break;
                }
            }
            message = "需要重新安装RPC服务";
            return false;
        }

        #endregion

        #region Ole检测
        /// <summary>
        /// 检测Office组建的完整性
        /// </summary>
        /// <returns></returns>
        public bool CheckAndSetMsWord6WpcError()
        {
            //为了更新，检测注册表写入文件消除该健
            RegistryKey localRegistryWord6WpcKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Shared Tools\Text Converters\Import\MSWord6.wpc", true);
            // Both branches return true: an absent converter key needs nothing, and a present one
            // is removed with its whole subtree through the parent Import key. Registry
            // exceptions, for example from opening with write access, are not caught here.
            if (localRegistryWord6WpcKey == null)
            {
                return true;
            }
            else
            {
                RegistryKey wordimpconverterKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Shared Tools\Text Converters\Import", true);
                wordimpconverterKey.DeleteSubKeyTree("MSWord6.wpc");
                return true;
            }
        }
        #endregion

        #region Ocx控件检测
        public bool CheckRegistredOcx(string sCLSID)
        {
            RegistryKey rKey = Registry.ClassesRoot;
            string strKey = sCLSID;
            // The argument is a path relative to HKEY_CLASSES_ROOT, used exactly as given, such as
            // the TypeLib\ constants in Consts; the answer only says whether that key exists.
            RegistryKey regSvrKey = rKey.OpenSubKey(strKey);
            if (regSvrKey == null)
                return false;
            else
                return true;
        }
        #endregion

        #region Ocx控件注册检测
        public bool CheckRegistredOcx(string sCLSID, string filePath, out string message)
        {
            // When the CLSID is absent, regsvr32 is launched silently and awaited, and its exit
            // code decides the reported result.
            RegistryKey CLSIDKey = Registry.ClassesRoot.OpenSubKey(@"CLSID\" + sCLSID + @"\");
            if (CLSIDKey == null)
            {
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                p.StartInfo.FileName = "Regsvr32.exe";
                // Embedded quotes are stripped and a null path becomes empty before the path is
                // wrapped in one pair of quotes, so a path with spaces stays a single argument.
                p.StartInfo.Arguments = "/s \"" + (filePath ?? "").Replace("\"", "") + "\"";
                p.Start();
                p.WaitForExit();
                bool registered = p.ExitCode == 0;
                p.Dispose();
                if (!registered)
                {
                    message = "控件注册失败";
                    return false;
                }
                message = "控件注册成功";
                return true;
            }
            else
            {
                message = "控件已经注册";
                return true;
            }
        }
        #endregion

        #region Ca控件检测

        /// <summary>
        /// 检测天威Ca控件的状态
        /// </summary>
        /// <param name="cti"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool CheckEvsaVelCA(CATypeInfo cti, out string message)
        {
            // Whether the CA component counts as present depends only on CAHelper's
            // CAComObjInitSuccess after construction; the message is the type's Name followed by
            // an installed or not-installed word.
            CAHelper test = new CAHelper(cti);
            if (test != null && test.CAComObjInitSuccess)
            {
                message = cti.Name + "已安装";
                return true;
            }
            else
            {
                message = cti.Name + "未安装";
                return false;
            }
        }
        #endregion

        #region PDF签章控件检测

        public bool CheckEvtaLinPDF(PDFTypeInfo pti, out string message)
        {
            // PdfHelper.GetPDF is asked for an implementation by the type's Id, and any non-null
            // result counts as installed.
            PDF.Interface.IPdf pdf = PdfHelper.GetPDF(pti.Id);
            if (pdf != null)
            {
                message = pti.Name + "已安装";
                return true;
            }
            else
            {
                message = pti.Name + "未安装";
                return false;
            }
        }

        #endregion

        #region PDF正文生成控件检测
        /// <summary>
        /// Compares the major.minor number derived from the v4 Full Release value with the required
        /// one. For example, release 4.6 and a Release of 394802 give 4.6 &gt;= 4.6, so the result
        /// is true with an empty msg. A missing key or a missing Release value counts as too old.
        /// </summary>
        public bool GetDotNetRelease(double release, out string msg)
        {
            string msgVersion = "";
            string dotNetRegLoc = @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full\";
            RegistryKey hkml = Registry.LocalMachine;
            RegistryKey regKey = hkml.OpenSubKey(dotNetRegLoc, false);
            if (regKey != null && regKey.GetValue("Release") != null)
            {
                if (CheckFor45PlusVersion(Convert.ToDouble(regKey.GetValue("Release")), out msgVersion) >= release)
                {
                    msg = "";
                    return true;
                }
                else
                {
                    msg = ".Net Framework版本过低：" + msgVersion;
                    return false;
                }
            }
            else
            {
                msg = ".Net Framework过低或未安装";
                return false;
            }
        }

        /// <summary>
        /// Maps a Release value to a version by checking thresholds in descending order, so the
        /// first threshold not above releaseKey wins. msg keeps the full version while the return
        /// value drops the last digit: 461808 gives msg "4.7.2" and returns 4.7. Anything below
        /// 378389 gives 0.0.
        /// </summary>
        private double CheckFor45PlusVersion(double releaseKey, out string msg)
        {
            if (releaseKey >= 528040)
            {
                msg = "4.8 or later";
                return 4.8;
            }
            else if (releaseKey >= 461808)
            {
                msg = "4.7.2";
                return 4.7;
            }
            else if (releaseKey >= 461308)
            {
                msg = "4.7.1";
                return 4.7;
            }
            else if (releaseKey >= 460798)
            {
                msg = "4.7";
                return 4.7;
            }
            else if (releaseKey >= 394802)
            {
                msg = "4.6.2";
                return 4.6;
            }
            else if (releaseKey >= 394254)
            {
                msg = "4.6.1";
                return 4.6;
            }
            else if (releaseKey >= 393295)
            {
                msg = "4.6";
                return 4.6;
            }
            else if (releaseKey >= 379893)
            {
                msg = "4.5.2";
                return 4.5;
            }
            else if (releaseKey >= 378675)
            {
                msg = "4.5.1";
                return 4.5;
            }
            else if (releaseKey >= 378389)
            {
                msg = "4.5";
                return 4.5;
            }
            msg = "No 4.5 or later version detected";
            return 0.0;
        }

        public bool CheckFreeDiskSpace(out string msg)
        {
            try
            {
                string miniDiskSize = "";
                // HasMinDiskSize must run first, because it is what loads
                // Consts.Instance.minDiskSize.
                if (Consts.Instance.HasMinDiskSize())
                {
                    miniDiskSize = Consts.Instance.minDiskSize;
                }
                else
                {
                    // With no configured value, or one that fails TryParse, the minimum is 2 GB.
                    miniDiskSize = "2";
                    LogHelper.WriteLog("环境检测-配置文件不存在");
                }

                long minSize;

                bool bl = false;

                minSize = 2;
                // The text is parsed as a whole number of gigabytes, so "10" gives 10, while "1.5"
                // is rejected like any other non-integer text.
                if (!(string.IsNullOrEmpty(miniDiskSize)))
                {
                    bl = long.TryParse(miniDiskSize, out minSize);
                    if (!bl)
                    {
                        minSize = 2;
                    }
                }
                else
                {
                    bl = false;
                    minSize = 2;
                    LogHelper.WriteLog("环境检测-转换配置文件中的Value值发生错误。");
                }

                string datapath = ApplicationConsts.GetApplicationNormalData();

                if (!Directory.Exists(datapath))
                {
                    msg = "检测磁盘剩余空间发生错误！";
                    LogHelper.WriteLog("环境检测-工作目录不存在");
                    return false;
                }

                // The drive letter is the text before the first colon, so "D:\Data\App" gives "D".
                // A path without a colon makes IndexOf return -1, and Substring then throws into
                // the outer catch.
                int i = datapath.IndexOf(":");
                string driveName = datapath.Substring(0, i);//获取盘符

                long hardDiskSpace = GetHardDiskSpace(driveName);

                // Both sides are whole gigabytes and GetHardDiskSpace truncates, so 2.9 GB free
                // against a minimum of 3 fails.
                if (hardDiskSpace >= minSize)
                {
                    msg = "工作目录所在磁盘(" + driveName + ")剩余空间充足";
                    return true;
                }
                else
                {

                    msg = "工作目录所在磁盘(" + driveName + ")剩余空间不足,应大于"+miniDiskSize+"GB";
                    return false;
                }
            }
            catch (Exception ex_message)
            {
                LogHelper.WriteLog("环境检测-检测环境或读取配置文件时候出现错误", ex_message);
                msg = "检测磁盘剩余空间发生错误！";
                return false;
            }
        }

        /// <summary>
        /// Drives are matched by upper-cased name against the given letter plus ":\", so "d"
        /// matches "D:\". TotalFreeSpace is divided by 1024^3 with integer division, so 1.99 GB
        /// free yields 1, and with no matching drive the result stays 0.
        /// </summary>
        public static long GetHardDiskSpace(string str_HardDiskName)
        {
            long totalSize = new long();
            System.IO.DriveInfo[] drives = System.IO.DriveInfo.GetDrives();
            foreach (System.IO.DriveInfo drive in drives.Cast<System.IO.DriveInfo>().Where(drive => drive.Name.ToUpper() == str_HardDiskName.ToUpper() + ":\\"))
            {
                totalSize = drive.TotalFreeSpace / (1024 * 1024 * 1024);
            }
            return totalSize;
        }
        #endregion

        #region 磁盘加密检测
        public bool CheckEncryption(out string msg)
        {
            try
            {
                // isFlag starts true and is cleared by any drive that is encrypted or throws.
                bool isFlag = true;
                msg = "";
                string encryptedNames = "";
                System.IO.DriveInfo[] drives = System.IO.DriveInfo.GetDrives();
                List<string> diskName = new List<string>();
                //从1开始循环是为了去除系统盘
                for (int i = 1; i < drives.Length; ++i)
                {
                    try
                    {
                        // Only fixed drives whose file system is not HFS are queried; other drives
                        // go straight to the reporting step below. Reading DriveFormat on a drive
                        // that is not ready throws, and the inner catch turns that into a warning
                        // for that drive.
                        if (drives[i].DriveType.Equals(System.IO.DriveType.Fixed) && (!drives[i].DriveFormat.ToString().Equals("HFS")))
                        {
                            //获取加密属性值
                            var gp = ShellObject.FromParsingName(drives[i].Name);
                            IShellProperty encryptionProperty = gp.Properties.GetProperty("System.Volume.BitLockerProtection");
                            // The shell property is cast to a nullable int, and a null value is
                            // treated as not encrypted.
                            var encryptionStatus = ((ShellProperty<int?>)encryptionProperty).Value;
                            //1是已加密 3是已锁定 5是加密暂停
                            if (encryptionStatus != null && (encryptionStatus == 1 || encryptionStatus == 3 || encryptionStatus == 5))
                            {
                                LogHelper.WriteLog(drives[i].Name + "该磁盘已启用bitlocker加密");
                                diskName.Add(drives[i].Name);
                            }
                        }
                        if (diskName.Count != 0)
                        {
                            foreach (var i1 in diskName)
                            {
                                encryptedNames = encryptedNames + i1;
                            }
                            // The list is cleared after each report; encryptedNames keeps every
                            // encrypted drive found so far, and msg is rebuilt from it on every hit.
                            msg = "此电脑中:" + encryptedNames + "已加密";

                            //清空list
                            diskName.Clear();

                            LogHelper.WriteLog(msg);
                            isFlag = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failing drive overwrites msg with its own warning, and a later
                        // encrypted drive overwrites it again, so msg describes only the last
                        // event while isFlag stays false.
                        msg = drives[i].Name + "可能存在问题，请检查该磁盘是否可用。";
                        LogHelper.WriteLog(msg, ex);
                        isFlag = false;
                    }
                }
                // The result is true only when no drive from index 1 onward was encrypted or
                // failed, and msg is then empty.
                if (isFlag)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex_message)
            {
                LogHelper.WriteLog("环境检测-磁盘加密检测时出现错误", ex_message);
                msg = "磁盘加密检测时出现错误";
                return false;
            }
        }
        #endregion

        #region Office及WPS版本检测
        /// <summary>
        /// 获取注册表中最大的子节点
        /// </summary>
        /// <param name="registryKey"></param>
        /// <returns></returns>
        public RegistryKey GetMaxSubKey(RegistryKey registryKey)
        {
            // Only subkeys with numeric names that also have a Common child count, and the highest
            // number is returned still open, so "12.0" and "16.0" give the 16.0 key. Earlier
            // winners are closed when replaced, and the caller owns the key that is returned. null
            // comes back when nothing qualifies, including a name equal to 0, because maxKey
            // starts at 0.
            string[] subKeys = registryKey.GetSubKeyNames();
            double maxKey = (double)0;
            RegistryKey maxSubKey = null;
            foreach (var key in subKeys)
            {
                double temp;
                if (!double.TryParse(key, out temp))
                {
                    continue;
                }
                var subKey = registryKey.OpenSubKey(key + @"\" + "Common");
                if (subKey == null)
                {
                    continue;
                }
                subKey.Close();
                double result = (double)0;
                if (double.TryParse(key, out result) && result > maxKey)
                {
                    maxKey = result;
                    if (maxSubKey != null)
                    {
                        maxSubKey.Close();
                    }
                    maxSubKey = registryKey.OpenSubKey(key);
                }
            }
            return maxSubKey;
        }

        /// <summary>
        /// 获取已安装Office的版本字符串
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool GetInstalledWordVersionName(out string message)
        {
            int ver = GetInstalledWordVersion();
            // Versions 11, 12, 14, 15 and 16 get names. 0 means nothing is installed and is the
            // only false result, while 13 and any other number fall through to the default label.
            switch (ver)
            {
                case 0:
                    message = "没有安装Office";
                    return false;
                case 11:
                    message = "Microsoft Office 2003";
                    return true;
                case 12:
                    message = "Microsoft Office 2007";
                    return true;
                case 14:
                    message = "Microsoft Office 2010";
                    return true;
                case 15:
                    message = "Microsoft Office 2013";
                    return true;
                case 16:
                    message = "Microsoft Office 2016";
                    return true;
                case 13:
                default:
                    message = "最新版Office";
                    return true;
            }
        }

        /// <summary>
        /// 获取已安装Office的版本
        /// </summary>
        /// <returns></returns>
        public int GetInstalledWordVersion()
        {
            // A name that is empty or contains "wps" returns 0. Otherwise the major version is the
            // text before the first dot, so "16.0.4266" gives 16.
            string gerName = _wpsToPdf.GetName();
            if (gerName == "" || gerName.Contains("wps"))
            {
                return 0;
            }
            else
            {
                string ver = _wpsToPdf.GetProductVersion();
                if (ver == "")
                    return 0;

                int point = ver.IndexOf(".");
                if (point > -1)
                {
                    ver = ver.Substring(0, point);
                }
                int result;
                // A major part that does not parse leaves result at 0, which reads as not
                // installed.
                int.TryParse(ver, out result);
                return result;
            }
        }
        /// <summary>
        /// 检测系统安装Office版本是否是Office2007
        /// </summary>
        /// <returns></returns>
        public bool CheckWordVersionIs2007()
        {
            return GetInstalledWordVersion().Equals(12);
        }
        /// <summary>
        /// 检测系统是否安装了Word
        /// </summary>
        /// <returns></returns>
        public bool CheckWordIsInstalled()
        {
            return GetInstalledWordVersion() > 0;
        }

        /// <summary>
        /// 检测系统安装Office版本是否是Office2007以上
        /// </summary>
        /// <returns></returns>
        public bool CheckWordVersionIsAbove2007()
        {
            // Greater than 11 includes the default-labelled numbers above 16 as well as the named
            // versions.
            return GetInstalledWordVersion() > 11;
        }

        /// <summary>
        /// 检测系统安装Office版本是否是Office2003
        /// </summary>
        /// <returns></returns>
        public bool CheckWordVersionIs2003()
        {
            return GetInstalledWordVersion().Equals(11);
        }

        public string GetPathName(string path)
        {
            string fileName = Path.GetFileName(path);
            return fileName;
        }

        /// <summary>
        /// 获取已安装Wps的版本字符串
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool GetInstalledWpsVersionName(out string message)
        {
            try
            {
                RegistryKey rKey = Registry.CurrentUser;
                // Only the current user's hive is read, so a value present only under
                // HKEY_LOCAL_MACHINE is not seen; on success message holds the raw version text.
                string strKey = @"SOFTWARE\Kingsoft\Office\6.0\common\";
                RegistryKey commonKey = rKey.OpenSubKey(strKey);
                if (commonKey != null && commonKey.GetValue(Consts.WPS_VERSION) != null)
                {
                    message = commonKey.GetValue(Consts.WPS_VERSION).ToString();
                    return true;
                }
                else
                {
                    message = "没有安装wps";
                    return false;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取WPS安装的版本字符串失败", ex);
                message = "获取WPS安装的版本异常";
                return false;
            }
        }
        /// <summary>
        /// 检测系统是否安装了Wps
        /// </summary>
        /// <returns></returns>
        public bool CheckWPSIsInstalled()
        {
            string wpsversion = "";
            // Only the boolean result is kept; the version text is discarded.
            return GetInstalledWpsVersionName(out wpsversion);
        }
        #endregion

        /// <summary>
        /// 检测并安装Office中的另存为PDF插件
        /// </summary>
        /// <returns></returns>
        public bool CheckAndInstallPDFAddin()
        {
            bool isSuc = false;
            // StartProcessAndWait blocks until the installer exits, so it runs on a separate
            // thread, which writes isSuc when it finishes.
            Thread task = new Thread(() =>
            {
                // The installer path is fixed relative to the startup directory captured when the
                // singleton was created.
                string path = CurrentStartupPath + @"\Data\PDFAddin\SaveAsPDFandXPS.exe";
                isSuc = StartProcessAndWait(path);
            });
            task.Start();
            return isSuc;
        }

        private bool StartProcessAndWait(string processName)
        {
            Process p = new Process();
            p.StartInfo.FileName = processName;
            p.EnableRaisingEvents = true;
            try
            {
                // Start throws when the file cannot be run, for example when it is missing, and
                // the catch turns that into false; otherwise the call blocks until the process
                // exits.
                p.Start();
                p.WaitForExit();
                // A zero exit code is treated as success and any other as failure.
                if (p.ExitCode == 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
            
        }

        /// <summary>
        /// wps兼容性检测
        /// </summary>
        /// <returns></returns>
        public bool CheckIsWpsCompatiable()
        {
            RegistryKey rKey = Registry.ClassesRoot;
            // The default value, read with an empty name, of this class's LocalServer32 key holds
            // the registered server executable; the result is true only when that path contains
            // "wps.exe".
            string strKey = @"CLSID\{000209FF-0000-0000-C000-000000000046}\LocalServer32";
            RegistryKey regSvrKey = rKey.OpenSubKey(strKey);
            if (regSvrKey == null)
                return false;
            string wpsAddress = regSvrKey.GetValue("").ToString();
            return wpsAddress.Contains("wps.exe");
        }


        /// <summary>
        /// 检测FIPS，不适用
        /// </summary>
        /// <returns></returns>
        public bool CheckFIPS()
        {
            try
            {
                RegistryKey localRegistryRootKey = Registry.LocalMachine;
                string regPath = @"SYSTEM\CurrentControlSet\Control\Lsa\FipsAlgorithmPolicy";
                // The key is opened writable because an Enabled value of "1" is reset to 0. The
                // result is true whenever the key and its Enabled value exist, whether or not a
                // change was made. It is false when either is missing or an exception is logged.
                RegistryKey localRegistryRootLsaKey = localRegistryRootKey.OpenSubKey(regPath, true);
                if (localRegistryRootLsaKey == null)
                {
                    return false;
                }
                else
                {
                    object enabledObject = localRegistryRootLsaKey.GetValue("Enabled");
                    if (enabledObject == null)
                    {
                        return false;
                    }
                    string enabled = enabledObject.ToString();

                    if (enabled == "1")
                    {
                        localRegistryRootLsaKey.SetValue("Enabled", 0);
                    }
                    localRegistryRootLsaKey.Flush();
                    localRegistryRootLsaKey.Close();
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
            return false;
        }

        /// <summary>
        /// 设置IE浏览器为最新大版本以处于兼容模式
        /// </summary>
        public bool CheckIECompatiable()
        {
            try
            {
                RegistryKey hklm = Registry.LocalMachine;
                string str = @"SOFTWARE\Microsoft\Internet Explorer";
                RegistryKey IEKey = hklm.OpenSubKey(str);
                if (IEKey == null) return false;
                string svcVersion = "";
                // A missing svcVersion value makes ToString throw, and the catch then returns
                // false.
                svcVersion = IEKey.GetValue("svcVersion").ToString();
                if (!string.IsNullOrEmpty(svcVersion))
                {
                    //解析出版本大版本
                    int key = svcVersion.IndexOf(".");
                    // The major version is the text before the first dot, so "11.0.9600.19000"
                    // gives 11, which maps to 10001 below; a version without a dot makes Substring
                    // throw into the catch.
                    int bigVer = int.Parse(svcVersion.Substring(0, key));
                    int verKey;
                    //根据版本确定ie兼容下的版本
                    switch (bigVer)
                    {
                        case 11:
                        case 10:
                            verKey = 10001;
                            break;
                        case 9:
                            verKey = 9999;
                            break;
                        case 8:
                            verKey = 8888;
                            break;
                        case 7:
                            verKey = 7000;
                            break;
                        default:
                            verKey = 11001;
                            break;
                    }
                    // The same five executable names get the same value, first under
                    // HKEY_LOCAL_MACHINE and then under HKEY_CURRENT_USER; if the machine key is
                    // missing, the method returns false before touching the user key.
                    hklm = Registry.LocalMachine;
                    str = @"SOFTWARE\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION";
                    RegistryKey ggConfigKey = hklm.OpenSubKey(str, true);
                    if (ggConfigKey == null) return false;
                    ggConfigKey.SetValue("WELRITEC.Main.exe", verKey);
                    ggConfigKey.SetValue("WELRITEC.BidFileMaker.exe", verKey);
                    ggConfigKey.SetValue("WELRITEC.BiddingFileMaker.exe", verKey);
                    ggConfigKey.SetValue("WELRITEC.BidOpeningGuide.exe", verKey);
                    ggConfigKey.SetValue("WebEditor.exe", verKey);
                    ggConfigKey.Flush();
                    ggConfigKey.Close();

                    hklm = Registry.CurrentUser;
                    str = @"SOFTWARE\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION";
                    ggConfigKey = hklm.OpenSubKey(str, true);
                    // A missing user key returns false even though the machine values were already
                    // written and flushed.
                    if (ggConfigKey == null) return false;
                    ggConfigKey.SetValue("WELRITEC.Main.exe", verKey);
                    ggConfigKey.SetValue("WELRITEC.BidFileMaker.exe", verKey);
                    ggConfigKey.SetValue("WELRITEC.BiddingFileMaker.exe", verKey);
                    ggConfigKey.SetValue("WELRITEC.BidOpeningGuide.exe", verKey);
                    ggConfigKey.SetValue("WebEditor.exe", verKey);
                    ggConfigKey.Flush();
                    ggConfigKey.Close();
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
            // An empty svcVersion also ends here with false, without writing any value.
            return false;
        }
    }
}
