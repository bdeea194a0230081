/*
 * Starts a locally installed tool or, when its executable is missing, downloads and runs its
 * installer. StartTool first reuses a running process, then looks for the exe in the install
 * directory read from the registry, and otherwise calls DownloadTool. DownloadTool reads update
 * settings from version.client into static fields, asks the update service for a VersionInfo, and
 * starts a multi-connection download into a subfolder named after the version. Download events are
 * forwarded through the static events. A static flag is set before the transfer and cleared on
 * completion or failure, and while it is set StartTool refuses to start anything.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Xml;
using Comm.Library.FileTransferV3;
using Comm.Library.Log;
using WELRITEC.HttpWebRequestUtils; 
using WELRITEC.JsonHelper; 

using WELRITEC.StartOrDownloadTool.Model;
using ProcessHelper; 

namespace WELRITEC.StartOrDownloadTool
{
    public class StartToolHelper
    {
        /// <summary>
        /// These signatures carry the same arguments the static handlers below receive from the
        /// transfer library, so subscribers see them unchanged.
        /// </summary>
        public delegate void OnTimeChanged(object sender, double totalBytes, double transBytes, double speed);
        public delegate void FileProgress(object sender, double totalBytes, double transBytes, double progressPercentage, double speed);
        public delegate void FileTranOver(object sender, string fileName, string url, ref object responseData);
        public delegate void FileTransferException(object sender, Exception exception, ref bool abort);

        public static event OnTimeChanged OnDownloadTimeChanged;
        public static event FileProgress OnFileProgress;
        public static event FileTranOver OnFileTranOver;
        public static event FileTransferException OnFileTransferException;

        /// <summary>
        /// True from just before DownFile until the completion or exception handler runs; StartTool
        /// checks it, DownloadTool does not.
        /// </summary>
        private static bool isDownloadingFZTool = false;
        /// <summary>
        /// Filled by GetUpdateInfo from version.client; these are static, so if a later read fails
        /// they keep the values of an earlier one.
        /// </summary>
        private static string serviceId = "";
        private static string updateUrl = "";

        /// <summary>
        /// Returns true only when an existing process was brought forward or a new one was started;
        /// every other path, including one that begins a download, returns false with info possibly
        /// set. processName is matched both as a process name and, with .exe appended, as a file
        /// name in the install directory.
        /// </summary>
        public static bool StartTool(string toolTyp, string processName, Object  loginInfo, ref string info)
        {
            try
            {
                // Refuses while a download is in progress so the installer is not fetched twice.
                if (isDownloadingFZTool)
                {
                    info = "正在下载工具中，请稍等！";
                    return false;
                }

                Process p = ProcessHelper.ProcessHelper.HasProcess(processName, ref info);

                if (p != null)
                {
                    ProcessHelper.ProcessHelper.BringWindowToFront(p);
                    int num = ProcessHelper.ProcessHelper.ShowWindowMax(p);
                    return true;
                }

                // A missing registry key or value yields an empty path, which makes
                // Directory.GetFiles throw; the catch below turns that into a failure message.
                string IntallPath = GetVersion();
                string updateInfo = GetExePath(IntallPath, processName + ".exe");

                // GetExePath returns an empty string when nothing matches, so File.Exists fails
                // and the download branch runs.
                if (File.Exists(updateInfo))
                {
                    ProcessStartInfo startProcessInfo = new ProcessStartInfo();
                    startProcessInfo.FileName = updateInfo;

                    Process p2 = Process.Start(startProcessInfo);
                    if (p2 != null)
                    {
                        return true;
                    }
                }
                else
                {
                    //开始下载工具
                    DownloadTool(IntallPath, ref info);
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("启动" + toolTyp + "工具失败", ex);
                info = "启动工具失败" + ex.Message;
            }
            return false;
        }

        /// <summary>
        /// Returns false on every path; a finished transfer is reported through OnFileTranOver
        /// instead. The installer goes to saveDirectory, then NewVersion, then WELRITECSetup plus
        /// the identification setting plus .exe; for example identification X and version 2.1 give
        /// a file WELRITECSetupX.exe in a 2.1 subfolder.
        /// </summary>
        public static bool DownloadTool(string saveDirectory, ref string info)
        {
            // Refreshes serviceId and updateUrl from the version.client file in the same directory
            // the installer will be saved under.
            GetUpdateInfo(saveDirectory);
            if (string.IsNullOrEmpty(serviceId) || string.IsNullOrEmpty(updateUrl))
            {
                info = "下载工具失败，请重新安装投标管家后再试" + Environment.NewLine + "(关闭360电脑管家以及其他杀毒软件）";
                return false;
            }

            string fileName = string.Format("WELRITECSetup{0}.exe", ConfigurationManager.AppSettings["identification"]);

            string message = "";
            VersionInfo versionJSON = GetTBGJVersionFromRENTENO(updateUrl, ref message);

            if (versionJSON == null)
            {
                info = "下载工具失败，获取工具下载信息失败";
                return false;
            }

            string saveDir = Path.Combine(saveDirectory, versionJSON.NewVersion);
            string downloadUrl = versionJSON.DownUrl;

            // Rejects a version string such as a parent-directory step or a rooted path, which
            // Path.Combine would let point outside saveDirectory.
            if (!IsInsideDirectory(saveDirectory, saveDir))
            {
                LogHelper.WriteLog("版本号无效：" + versionJSON.NewVersion);
                info = "下载工具失败，获取工具下载信息失败";
                return false;
            }

            if (!Directory.Exists(saveDir))
            {
                Directory.CreateDirectory(saveDir);
            }

            var savePath = Path.Combine(saveDir, fileName);
            LogHelper.WriteLog(downloadUrl);
        
            if (!string.IsNullOrEmpty(downloadUrl))
            {
                try
                {
                     IDownloadFile fileDownload = StartToolHelper.GetDownloadBiddingFileInf( downloadUrl, savePath);

                        // Removing before adding keeps each handler attached at most once to this
                        // instance.
                        fileDownload.ProgressChanged -= new ProgressChangedEventHandler(fileDownload_FileProgress);
                        fileDownload.FileTranOver -= new Comm.Library.FileTransferV3.FileTranOver(fileDownload_FileTranOver);
                        fileDownload.FileTransferException -= new Comm.Library.FileTransferV3.FileTransferException(fileDownload_FileTransferException);
                        fileDownload.OnTimeChanged -= new OnTimeChangedEventHandler(fileDownload_OnTimeChanged);

                        fileDownload.ProgressChanged += new ProgressChangedEventHandler(fileDownload_FileProgress);
                        fileDownload.FileTranOver += new Comm.Library.FileTransferV3.FileTranOver(fileDownload_FileTranOver);
                        fileDownload.FileTransferException += new Comm.Library.FileTransferV3.FileTransferException(fileDownload_FileTransferException);
                        fileDownload.OnTimeChanged += new OnTimeChangedEventHandler(fileDownload_OnTimeChanged);

                        // Set only after the handlers are attached, immediately before the
                        // transfer begins.
                        StartToolHelper.isDownloadingFZTool = true;
                        fileDownload.DownFile();
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("下载文件失败");
                    LogHelper.WriteLog("异常", ex);
                }
            }
            return false;
        }

        /// <summary>
        /// 获取工具升级信息
        /// </summary>
        /// <param name="saveDirectory"></param>
        private static void GetUpdateInfo(string saveDirectory)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // A null resolver stops Load from fetching external DTDs or entities.
            xmlDoc.XmlResolver = null;
            try
            {
                string deployFilePath = Path.Combine(saveDirectory, "version.client");
                xmlDoc.Load(deployFilePath);
                string IsCheckVersionFromToolService = "";
                // A missing node makes SelectSingleNode return null and the InnerXml access throw;
                // the catch only logs, so updateUrl and serviceId keep their previous values.
                if (!string.IsNullOrEmpty(xmlDoc.InnerXml))
                {
                    XmlNode versionNode = xmlDoc.SelectSingleNode("//Version/IsCheckVersionFromToolService");
                    IsCheckVersionFromToolService = versionNode.InnerXml;

                    // Only the text true, in any letter case, selects the tool service URL;
                    // anything else, including an empty value, falls back to UpdateUrl. The
                    // configured base URL is joined to the endpoint as it stands, so it needs its
                    // own trailing slash.
                    if (!string.IsNullOrEmpty(IsCheckVersionFromToolService) && IsCheckVersionFromToolService.ToLower() == "true")
                    {
                        XmlNode updateUrlNode = xmlDoc.SelectSingleNode("//Version/ToolServiceUpdateUrl");
                        updateUrl = updateUrlNode.InnerXml + "toolVersionUpdateController.do?getToolUpdateVersionInfo";
                    }
                    else
                    {
                        XmlNode updateUrlNode = xmlDoc.SelectSingleNode("//Version/UpdateUrl");
                        updateUrl = updateUrlNode.InnerXml + "baseHS.do?getToolUpdateVersionInfo";
                    }
                    XmlNode serviceIdNode = xmlDoc.SelectSingleNode("//Version/ServiceId");
                    serviceId = serviceIdNode.InnerXml;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("启动采购平台获取采购工具升级信息失败", ex);
            }
        }

        /// <summary>
        /// Forwards timing updates unchanged; nothing is raised when no one subscribes.
        /// </summary>
        static void fileDownload_OnTimeChanged(object sender, double totalBytes, double transBytes, double speed)
        {
            if (OnDownloadTimeChanged != null)
            {
                OnDownloadTimeChanged(sender, totalBytes, transBytes, speed);
            }
        }

        /// <summary>
        /// 下载速度
        /// </summary>
        /// <param name="Size"></param>
        /// <returns></returns>
        public static string GetFileSizeString(double Size)
        {
            // Picks the largest 1024-based unit not exceeding the size and formats it with two
            // decimals; for example 1536 gives 1536/1024 = 1.50 KB and 500 gives 500.00 Byte. Zero
            // or negative sizes return 0Byte, with no space.
            double K = 1024;
            double M = K * 1024;
            double G = M * 1024;
            double T = G * 1024;
            if (Size <= 0)
                return "0Byte";
            string strRet = "";
            double fSize = 0;
            fSize = Size;

            if (fSize < K)
                strRet = fSize.ToString("F2") + " Byte";
            else if (fSize >= K && fSize < M)
                strRet = (fSize / K).ToString("F2") + " KB";
            else if (fSize >= M && fSize < G)
                strRet = (fSize / M).ToString("F2") + " MB";
            else if (fSize >= G && fSize < T)
                strRet = (fSize / G).ToString("F2") + " GB";
            else if (fSize >= T)
                strRet = (fSize / T).ToString("F2") + " TB";
            return strRet;
        }

        /// <summary>
        /// Clears the busy flag first so StartTool works again after a failure. Logging and
        /// forwarding happen only when a subscriber exists, and abort is then forced to true
        /// whatever the subscriber set.
        /// </summary>
        static void fileDownload_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            isDownloadingFZTool = false;
            if (OnFileTransferException != null)
            {
                LogHelper.WriteLog("下载文件失败");
                LogHelper.WriteLog("异常", exception);

                OnFileTransferException(sender, exception, ref abort);
            }

            abort = true;
        }

        /// <summary>
        /// Clears the busy flag, lets subscribers see the result, then starts the file the event
        /// names.
        /// </summary>
        static void fileDownload_FileTranOver(object sender, string fileName, string url, ref Object responseData)
        {
            isDownloadingFZTool = false;
            if (OnFileTranOver != null)
            {
                OnFileTranOver(sender, fileName, url, ref responseData);
            }
            Process.Start(fileName);
        }

        static void fileDownload_FileProgress(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            if (OnFileProgress != null)
            {
                OnFileProgress(sender, totalBytes, transBytes, progressPercentage, speed);
            }
        }

        /// <summary>
        /// 获取下载文件实例
        /// </summary>
        /// <param name="downloadUrl"></param>
        /// <param name="savePath"></param>
        /// <returns></returns>
        public static IDownloadFile GetDownloadBiddingFileInf(string downloadUrl, string savePath)
        {
            // Up to five parallel connections are requested from the transfer library.
            int MaxTranNum = 5;//最大网络连接数
            int socketTimeout = 99;
            var fileDownload = Comm.Library.FileTransferV3.FileTransferFactory.GetDownloadFileIntf(savePath, downloadUrl, MaxTranNum, socketTimeout);
            //删除文件
            if (File.Exists(savePath))
            {
                // The existing file is removed after the downloader object is created but before
                // DownFile runs, so no earlier copy remains at savePath when the transfer starts.
                File.Delete(savePath);
            }

            return fileDownload;
        }

        /// <summary>
        /// Asks the update service for the TBGJwin tool's version, sending an empty current version
        /// and the platform id from version.client, so GetUpdateInfo must have run first. Returns
        /// null on a request failure (lInfo gets the error), on a reply that is not ok (lInfo gets
        /// the server message) or on a parse exception (lInfo unchanged).
        /// </summary>
        public static VersionInfo GetTBGJVersionFromRENTENO(string requestUrl, ref string lInfo)
        {
            LogHelper.WriteLog(requestUrl);
            string posPars = string.Format("&toolType={0}&version={1}&platformId={2}", "TBGJwin", "", serviceId);
            LogHelper.WriteLog(posPars);
            string jsonString;
            string error;
            bool result = HttpWebRequestUtils.HttpWebRequestUtils.RequestString(requestUrl, posPars, out jsonString, out error);

            if (result)
            {
                try
                {
                    if (JsonResultPack.GetInstance(jsonString).RetIsOk())
                    {
                        // The version details sit under the versionInfo key of the response data
                        // and are deserialized separately.
                        string strDataJE = JsonResultPack.GetInstance(jsonString).GetDataKeyValue("versionInfo");

                        VersionInfo versionInfo = JsonResolveTool.Deserialize<VersionInfo>(strDataJE);
                        lInfo = JsonResultPack.GetInstance(jsonString).Msg;
                        return versionInfo;
                    }
                    else
                    {
                        LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                        LogHelper.WriteLog(jsonString);
                        lInfo = JsonResultPack.GetInstance(jsonString).Msg;
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            else
            {
                lInfo = error;
                return null;
            }

        }

        /// <summary>
        /// Compares full paths with trailing separators trimmed, ignoring case. The separator added
        /// to the prefix rules out sibling folders: with base C:\Tool, the path C:\Tool\2.1 is
        /// inside but C:\Tool2 is not. An empty base means the current directory.
        /// </summary>
        private static bool IsInsideDirectory(string baseDirectory, string path)
        {
            char[] separators = new char[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };
            string basePath = Path.GetFullPath(string.IsNullOrEmpty(baseDirectory) ? "." : baseDirectory).TrimEnd(separators);
            string fullPath = Path.GetFullPath(path).TrimEnd(separators);
            return fullPath.Equals(basePath, StringComparison.OrdinalIgnoreCase)
                || fullPath.StartsWith(basePath + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Lists only the top level of installPath and compares file names exactly, letter case
        /// included; returns an empty string when none matches.
        /// </summary>
        private static string GetExePath(string installPath, string exeName)
        {
            string[] files = Directory.GetFiles(installPath);
            foreach (string s in files)
            {
                if (Path.GetFileName(s) == exeName)
                    return s;
            }
            return "";
        }

        /// <summary>
        /// Reads InstallLocation from the HKLM subkey named by the regLocation setting; returns an
        /// empty string when the key or the value is missing.
        /// </summary>
        private static string GetVersion()
        {
            string strRegPath = ConfigurationManager.AppSettings["regLocation"];
            string value = string.Empty;
            Microsoft.Win32.RegistryKey retkey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(strRegPath);
            if (retkey != null)
            {
                object obj = retkey.GetValue("InstallLocation");
                if (obj != null)
                {
                    value = obj.ToString();
                }
            }
            else
                Console.WriteLine("No value");

            return value;
        }
    }
}
