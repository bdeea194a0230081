/*
 * Starts the bidding-file tool. Main launches an updater on a background thread, then handles a
 * second running copy by either killing the other copy or switching to it and exiting. It sets up
 * WinForms and global exception logging, checks the license, registers assembly probing folders
 * and creates the project basic-info object. A single startup argument is then read: a URL-style
 * string is parsed into Consts, while an existing file is unzipped as an import package whose
 * contents choose online or offline mode. After loading pack naming, skin colours and the
 * Aspose.Words license, control passes to Functions.StartRun.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using License;
using Comm.Library;
using WELRITEC.BiddingFileMaker.Common;

namespace WELRITEC.BiddingFileMaker
{
    static class Program
    {
        static Mutex mutex;
        /// <summary>
        /// A Win32 call that brings a given window handle to the foreground.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SwitchToThisWindow")]
        public static extern void SwitchToThisWindow(System.IntPtr hWnd, bool fAltTab);
        [STAThread]
        static void Main(string[] args)
        {
            // Runs before the duplicate check, so the updater is started even when this copy exits
            // straight away.
            StartUpdateThread();

            // By name: Mono reads each listed process's name afterwards and throws for one that has ended
            // since (the updater just started); GetProcessesByName passes over those.
            List<Process> list = new List<Process>(Process.GetProcessesByName("WELRITEC.BiddingFileMaker"));
            // A count of two or more means at least one other copy is running besides this one.
            if (list.FindAll(x => x.ProcessName.Equals("WELRITEC.BiddingFileMaker")).Count >= 2)
            {
                DialogResult drDealExist = MessageBox.Show("招标文件制作工具已经在运行,是否重新启动工具！", "招标文件制作", MessageBoxButtons.YesNo);
                if (drDealExist == DialogResult.Yes)
                {
                    // Choosing Yes kills one other copy, and this copy carries on starting.
                    OpenFileBeforeCheck();
                }
                else
                {
                    try
                    {
                        // Choosing No brings every other copy's main window forward and then exits
                        // this copy. Errors while walking the process list are ignored.
                        Process[] processes = Process.GetProcesses();
                        Process current = Process.GetCurrentProcess();
                        foreach (Process p in processes)
                        {
                            if (p.ProcessName.Equals("WELRITEC.BiddingFileMaker"))
                            {
                                if (p.Id != current.Id)
                                {
                                    SwitchToThisWindow(p.MainWindowHandle, true);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        string ss = ex.Message;
                    }             
                    Environment.Exit(0);
                }
            }
            else
            {
                // No other copy is running, so this process's own main window is brought forward.
                Process process = Process.GetCurrentProcess();
                // user32 exists on Windows only (Mono has no SwitchToThisWindow).
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    SwitchToThisWindow(process.MainWindowHandle, true);
            }

            Application.EnableVisualStyles();
            WELRITEC.BaseLibrary.SettingConfig.ReCreateSystemConfigManager();//重建个人配置文件SystemConfigManager

            Application.SetCompatibleTextRenderingDefault(false);

            // Both handlers are attached before any form opens. Exceptions on the UI thread and
            // unhandled exceptions on any thread then reach the log.
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Comm.Library.LogHelper.AppThreadException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(Comm.Library.LogHelper.AppDomainUnhandledException);

            try
            {
                // The check runs only when the setting enables it. Without a valid license the
                // license form is shown, and a No result returns from Main before the UI starts.
                // Any exception here is logged and startup continues.
                if (WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsIsCheckLicense())
                {
                    string outprojName = "";
                    bool licenseValid = LicenseHelper.JugeIsHaveEffectiveLicense("ZBGJ", ref outprojName);
                    if (!licenseValid)
                    {
                        FrmLicense lfrm = new FrmLicense("ZBGJ");
                        if (lfrm.ShowDialog() == DialogResult.No)
                        {
                            return;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }

            // Assemblies are searched for in the startup root and its DevExpress, CA, office2010,
            // office2013 and wps subfolders. These are registered before the project basic-info
            // object is created below.
            AssemblyResolver ar = new AssemblyResolver();
            string[] probingpaths ={ WELRITEC.BaseLibrary.Application.GetZBGJStartupRootPath(),
                                     WELRITEC.BaseLibrary.Application.GetZBGJStartupRootPath()+"\\DevExpress",
                                      WELRITEC.BaseLibrary.Application.GetZBGJStartupRootPath()+"\\CA",
                                      WELRITEC.BaseLibrary.Application.GetZBGJStartupRootPath()+"\\office\\office2010",
                                    WELRITEC.BaseLibrary.Application.GetZBGJStartupRootPath()+"\\office\\office2013",
                                      WELRITEC.BaseLibrary.Application.GetZBGJStartupRootPath()+"\\office\\wps"};
            ar.Init(probingpaths);
             
            // After this call Factory.Manager.PlatformName holds the configured platform type.
            Factory.Manager.CreateProjectBasicInfo();

            // Arguments may arrive percent-encoded, so they are decoded first and File.Exists
            // below sees a real path. For example, "C%3A%5Ca.ezb" becomes "C:\a.ezb".
            for (int i = 0; i < args.Length; i++)
            {
                args[i] = Uri.UnescapeDataString(args[i]);
            }
            // Runs before any argument is interpreted; a cancelled environment check ends the
            // process.
            EnviromentCheckStart();
            
            // Exactly one argument selects URL or file handling. Zero arguments, or more than one,
            // give an offline start.
            if (args.Length == 1)
            {             
                string oriFilePath = args[0];
                LogHelper.WriteLog(">>>启动参数["+ oriFilePath +"]");  
                // An argument that is not an existing file is treated as platform start parameters
                // and parsed into Consts.
                if (!File.Exists(oriFilePath))
                {
                    Consts.StartArgs = args[0];
                    WELRITEC.BiddingFileMaker.Common.Functions.ParseUrlArgs(args);                      
                }
                else
                {
                    string fileName1 = oriFilePath;
                    // Checks the same path again. The else below is reached only if the file
                    // disappeared between the two checks.
                    if (File.Exists(fileName1))
                    {
                        // The import folder is deleted and recreated on each run, so nothing from
                        // an earlier import remains. The file is copied there as BiddingFile.zip
                        // and unpacked in place.
                        Consts.ImportEzbFilePath = WELRITEC.BaseLibrary.Application.GetApplicationResTempPath() + Path.DirectorySeparatorChar + "WELRITEC.BiddingFileMaker" + Path.DirectorySeparatorChar + "ImportFile\\";
                        string toFielPath = Consts.ImportEzbFilePath + "BiddingFile.zip";

                        if (Directory.Exists(Consts.ImportEzbFilePath))
                            Directory.Delete(Consts.ImportEzbFilePath, true);
                        Directory.CreateDirectory(Consts.ImportEzbFilePath);
                        File.Copy(fileName1, toFielPath, true);
                        if (File.Exists(toFielPath))
                        {                         
                            Comm.Library.Zip.UnZipFile unzip = new Comm.Library.Zip.UnZipFile();
                            unzip.UnZip(new string[] { toFielPath, Consts.ImportEzbFilePath + "\\" });
                            LogHelper.WriteLog("导入文件，解压完成");
                            // Factory.GetStartTypeInfomation reads this flag to choose the import
                            // template source.
                            Consts.IsImprotEzbFile = true;

                            // A StartArgs.xml inside the package switches to online mode. Its
                            // stored start string is parsed the same way as a URL argument.
                            string startArgsFile = Consts.ImportEzbFilePath + "StartArgs.xml";
                            if (File.Exists(startArgsFile))
                            {
                                Consts.StartupType = "OnLine";
                                string oriStartArg = WELRITEC.BiddingFileMaker.Common.Functions.GetStartArgsFromStartFile(startArgsFile);
                                string[] nexstargs = { oriStartArg };

                                WELRITEC.BiddingFileMaker.Common.Functions.ParseUrlArgs(nexstargs);
                                Consts.StartArgs = oriStartArg;
                            }
                            else
                            {
                                // Without StartArgs.xml the start is offline. DocProps.xml, when
                                // present, supplies the stage type and the pack flag.
                                Consts.StartupType = "OffLine";
                                WELRITEC.BaseModel.DocProps dProps = null;
                                string docPropsXml = Path.Combine(Consts.ImportEzbFilePath, @"DocProps.xml");
                                if (File.Exists(docPropsXml))
                                {
                                    dProps = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<WELRITEC.BaseModel.DocProps>(docPropsXml);
                                    Consts.StageType = dProps.StageType;
                                    // IsPack becomes true only for the text "true" in any letter
                                    // case; every other value gives false.
                                    if (dProps.IsPack.ToLower().Equals("true"))
                                    {
                                        Consts.IsPack = true;
                                    }
                                    else
                                    {
                                        Consts.IsPack = false;
                                    }
                                }
                            }

                        }

                    }
                    else
                    {
                        WELRITEC.FrmMessageBox.FrmMessage.Show("启动参数无效，无法启动");
                        Environment.Exit(0);
                    }


                }
            }
            else
            {
                // With no argument, or with more than one, the start is offline.
                Consts.StartupType = "OffLine";
            }
            LogHelper.WriteLog(Consts.StartupType == "OnLine"?">>>平台启动":">>>离线启动");

            Comm.Library.LogHelper.WriteLog(Consts.StartupType == "OnLine" ? ">>>平台启动" : ">>>离线启动");

            WELRITEC.BiddingFileMaker.Common.Functions.InitCurrentEditPath();        

            string errInfo = "";
            // Tender type "04" uses the PackName04 resource key, and any other type uses PackName.
            // The out value becomes the pack name constant only when it is non-empty.
            if (Consts.TenderType != "04")
            {
                WELRITEC.Res.LangRes.Instance().GetKeyRes("PackName", out errInfo);
            }
            else
            {
                WELRITEC.Res.LangRes.Instance().GetKeyRes("PackName04", out errInfo);
            }
            if (!string.IsNullOrEmpty(errInfo))
            {
                Consts.PackNameConstValue = errInfo;
            }
            WELRITEC.BaseLibrary.LocalizedProperty.LPC = new WELRITEC.BiddingFileMaker.Common.LangResHandlerBiddingFile();

            // A skin form is constructed and disposed straight away without being shown.
            SkinForm.FormUI.FrmSkin xx = new SkinForm.FormUI.FrmSkin();
            xx.Dispose();

            WELRITEC.Res.GlobalColors.NaviActiveBackColor = WELRITEC.BaseLibrary.Colors.SKIN_BG;
            WELRITEC.Res.GlobalColors.NaviActiveForeColor = WELRITEC.BaseLibrary.Colors.SKIN_FOREGROUND;

            // Turns off WinForms cross-thread access checks for the whole process.
            Control.CheckForIllegalCrossThreadCalls = false;

            #region Aspose.Words去水印，创建License
            // The license is loaded from a file named Aspose.Words.lic and set before StartRun
            // opens the UI.
            Aspose.Words.License lic = new Aspose.Words.License();
            lic.SetLicense("Aspose.Words.lic");
            #endregion

            // Hands over to the main UI start, with all the Consts startup settings above already
            // in place.
            WELRITEC.BiddingFileMaker.Common.Functions.StartRun();
        }
         
        /// <summary>
        /// Kills the first other process with the tool's name that it finds, then stops looking,
        /// and ignores any exceptions. With three copies running, only one of the others is killed.
        /// </summary>
        static void OpenFileBeforeCheck()
        {
            try
            {
                Process[] processes = Process.GetProcesses();
                Process current = Process.GetCurrentProcess();
                foreach (Process p in processes)
                {
                    if (p.ProcessName.Equals("WELRITEC.BiddingFileMaker"))
                    {
                        if (p.Id != current.Id)
                        {
                            p.Kill();
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string ss = ex.Message;
            }
        }

        /// <summary>
        /// The environment check is shown only until it has passed once. An OK result saves the
        /// setting so later starts skip the dialog, and any other result exits the process.
        /// </summary>
        private static void EnviromentCheckStart()
        {
            if (!WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsEnviromentIsChecked())
            {
                EnvironmentalMonitoringTool.FrmMainNew envMonitor = new EnvironmentalMonitoringTool.FrmMainNew();
                envMonitor.SuccessAutoOkClose = true;
                if (envMonitor.ShowDialog() == DialogResult.OK)
                {
                    WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().SetAppSettingsEnviromentIsChecked(true);
                }
                else
                {
                    Environment.Exit(0);
                }
            }
        }

        #region 启动升级工具线程
        /// <summary>
        /// Kept so that a second start request can see whether the earlier updater is still
        /// running.
        /// </summary>
        static System.Diagnostics.Process AppUpdateProcess = null;//启动升级主程序进程
        static System.Threading.Thread AppUpdateThread = null;//启动升级主程序线程
        /// <summary>
        /// The updater is launched from a separate thread, so Main continues at once.
        /// </summary>
        private static void StartUpdateThread()
        {
            AppUpdateThread = new System.Threading.Thread(StartAndWaitUpdateProcess);
            AppUpdateThread.Start();
        }

        private static void StartAndWaitUpdateProcess()
        {
            // Passes "2", which gives the arguments " /launchstart /2".
            bool bStarted = StartUpdateProcess("2");
        }
        /// <summary>
        /// Returns true without starting anything if an earlier updater process is still running.
        /// Otherwise it starts NetUpgrade.exe by its relative name with shell execution off. Blank
        /// args give " /launchstart", and args "x" give " /launchstart /x". A failed start is
        /// logged and returns false.
        /// </summary>
        private static bool StartUpdateProcess(string args)
        {
            bool bStarted = false;
            if (AppUpdateProcess != null)
            {
                if (AppUpdateProcess.HasExited == false)
                {
                    bStarted = true;
                    return bStarted;
                }
            }
        
            try
            {
                //启动NetUpgrade.exe进程
                System.Diagnostics.ProcessStartInfo startinfo = new System.Diagnostics.ProcessStartInfo("NetUpgrade.exe");
 
                // GetDirectoryName of a bare file name yields an empty string, so no separate
                // working folder is set.
                startinfo.WorkingDirectory = System.IO.Path.GetDirectoryName("NetUpgrade.exe");
                startinfo.UseShellExecute = false;
     
                if (args.Trim().Length > 0)
                {
                    startinfo.Arguments = " /launchstart /" + args;
                }
                else
                {
                    startinfo.Arguments = " /launchstart";
                }
                AppUpdateProcess = System.Diagnostics.Process.Start(startinfo);
                bStarted = true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                bStarted = false;
            }
            return bStarted;
        }

        #endregion
    }
}
