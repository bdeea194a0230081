/*
 * Handles program startup. A named mutex blocks a second running instance. The launch argument
 * string is read from an XML start file or passed in, parsed into the shared Consts settings, and
 * saved back as StartArgs.xml in the edit folder. InitCurrentEditPath must run before the other
 * initializers, because it clears old project folders and sets Consts.EditPath, where the price
 * table index, evaluation factors, price sheet and document property files are all placed. Those
 * initializers either load an existing XML file into GlobalControl.Manager or write the manager's
 * current object out to create the file. A separate thread launches the external update program.
 */
namespace WELRITEC.InvalidClause.Common
{
    using WELRITEC.BaseLibrary;
    using WELRITEC.FrmMessageBox;
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Threading;
    using System.Xml;

    /// <summary>
    /// 工具函数
    /// </summary>
    internal sealed class Functions
    {
        #region 程序启动相关
        /// <summary>
        /// Held in a static field so the mutex object stays referenced, and its name stays claimed,
        /// for as long as the process runs.
        /// </summary>
        private static Mutex mutex;

        /// <summary>
        /// 判断有没有相同的程序在运行
        /// </summary>
        public static void SetMutexCheck()
        {
            // Requests initial ownership of the named mutex. In the first instance that request
            // succeeds, so the zero-timeout WaitOne below returns true at once, because a thread
            // may wait again on a mutex it already owns. When another process already holds the
            // name, ownership is not granted and the wait returns false.
            mutex = new Mutex(true, "WELRITEC.BiddingFileMakerV2");

            if (mutex.WaitOne(0, false) == false)
            {
                // After the message the process sleeps three seconds and then exits with code 0,
                // so the second instance does no further startup work.
                FrmMessage.Show("招标文件制作工具已经在运行！");

                System.Threading.Thread.Sleep(3000);

                System.Environment.Exit(0);
            }
        }

        /// <summary>
        /// 从启动文件中获取启动参数
        /// 启动参数文件是从更新程序传过来的
        /// </summary>
        /// <param name="StartArgsFileName"></param>
        /// <returns></returns>
        public static string GetStartArgsFromStartFile(string StartArgsFileName)
        {
            try
            {
                XmlDocument xml = new XmlDocument();
                // Clearing the resolver stops the loader from fetching external DTDs or entities
                // that the start file refers to.
                xml.XmlResolver = null;

                xml.Load(StartArgsFileName);

                // The whole argument string is the text content of the root element, which is the
                // same shape SaveStartArgs writes.
                return xml.DocumentElement.InnerText;
            }
            catch (Exception e)
            {
                // Any failure, such as a missing file or malformed XML, is logged and yields an
                // empty string instead of an exception.
                Comm.Library.LogHelper.WriteLog("从启动文件中获取启动参数失败,原因:", e);
                return "";
            }
        }


        /// <summary>
        /// 处理启动参数
        /// </summary>
        /// <param name="args"></param>
        public static void ParseUrlArgs(string[] args)
        {
            // args[0] is read before any check, so an empty array throws here. The raw first
            // argument is kept in Consts.StartArgs.
            Consts.StartArgs = args[0];

            //解析启动参数
            bool result = UrlProtocolParams.ParseUrlProtocolParams(args);

            // On a parse failure the user is told the arguments are invalid and the process exits
            // with code 0, so none of the Consts values below are set.
            if (!result)
            {
                FrmMessage.Show("启动参数无效，无法启动");
                System.Environment.Exit(0);
            }

            // Each key is optional. A missing key leaves the matching Consts value as it was, and
            // present values are copied as given, without trimming.
            if (UrlProtocolParams.Params.ContainsKey("userName"))
                Consts.UserName = UrlProtocolParams.Params["userName"];

            if (UrlProtocolParams.Params.ContainsKey("accessToken"))
                Consts.AccessToken = UrlProtocolParams.Params["accessToken"];

            if (UrlProtocolParams.Params.ContainsKey("password"))
                Consts.Password = "<PASSWORD>";

            if (UrlProtocolParams.Params.ContainsKey("stageType"))
                Consts.StageType = UrlProtocolParams.Params["stageType"];

            if (UrlProtocolParams.Params.ContainsKey("stageIds"))
                Consts.StageIds = UrlProtocolParams.Params["stageIds"];

            if (UrlProtocolParams.Params.ContainsKey("packCodes"))
                Consts.PackCodes = UrlProtocolParams.Params["packCodes"];

            if (UrlProtocolParams.Params.ContainsKey("isPack"))
            {
                var isPack = UrlProtocolParams.Params["isPack"];
                // Any other value, such as "01" or "1", sets IsPack to true.
                if (isPack == "00" || isPack == "0") // 00 和 0都表示不分包
                    Consts.IsPack = false;
                else
                    Consts.IsPack = true;
            }

            // The service URL from the arguments wins only when it is present and the app settings
            // do not ask for the configured URL. In every other case the URL selected in the
            // services configuration is used, so CurrentServiceUrl is assigned on every run that
            // gets this far.
            if (UrlProtocolParams.Params.ContainsKey("serviceUrl")
                && !SettingConfig.SystemConfigManager().GetAppSettingsUseConfigServiceUrl())
                SettingConfig.SystemConfigManager().CurrentServiceUrl = UrlProtocolParams.Params["serviceUrl"];
            else
                SettingConfig.SystemConfigManager().CurrentServiceUrl = ServicesConfig.ServicesConfigManager().GetSelectedServiceUrl();

            if (UrlProtocolParams.Params.ContainsKey("tenderNo"))
                Consts.TenderNo = UrlProtocolParams.Params["tenderNo"];

            if (UrlProtocolParams.Params.ContainsKey("tenderType"))
                Consts.TenderType = UrlProtocolParams.Params["tenderType"];

            if (UrlProtocolParams.Params.ContainsKey("mode"))
                Consts.Mode = UrlProtocolParams.Params["mode"];

            if (UrlProtocolParams.Params.ContainsKey("tenderNoNumber"))
                Consts.TenderNoNumber = UrlProtocolParams.Params["tenderNoNumber"];

            if (UrlProtocolParams.Params.ContainsKey("tenderMethod"))
                Consts.TenderMethod = UrlProtocolParams.Params["tenderMethod"];

            // Only "01" after trimming turns editing off. For example, " 01 " gives false, while
            // "02" or any other value gives true.
            if (UrlProtocolParams.Params.ContainsKey("editMode"))
                Consts.EditMode = UrlProtocolParams.Params["editMode"].Trim() == "01" ? false : true;

            if (UrlProtocolParams.Params.ContainsKey("biddingPath"))
                Consts.BiddingPath = UrlProtocolParams.Params["biddingPath"];
        }


        /// <summary>
        /// 保存当前的启动参数到StartArgs.xml中
        /// </summary>
        /// <param name="startArgs"></param>
        public static void SaveStartArgs(string startArgs)
        {
            try
            {
                // The edit folder is created if needed, so the save below has a directory to write
                // into.
                if (!Directory.Exists(Consts.EditPath))
                    Directory.CreateDirectory(Consts.EditPath);

                string file = Consts.EditPath + System.IO.Path.DirectorySeparatorChar + "StartArgs.xml";
                XmlDocument xml = new XmlDocument();
                xml.XmlResolver = null;

                // A new file starts from a document with an empty root element. An existing file
                // is reloaded, so only the root's text changes.
                if (!System.IO.File.Exists(file))
                    xml.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?><satrtArgs></satrtArgs>");
                else
                    xml.Load(file);

                XmlNode root = xml.DocumentElement;

                // Setting InnerText replaces all content of the root with this single text value,
                // overwriting any previously saved arguments.
                root.InnerText = startArgs;

                xml.Save(file);

            }
            catch (Exception e)
            {
                // Failures are only logged; the caller gets no signal that the save failed.
                Comm.Library.LogHelper.WriteLog("保存启动参数失败,原因:", e);
            }
        }

        /// <summary>
        /// 打开文件夹并选中文件
        /// </summary>
        /// <param name="fileFullName"></param>
        public static void OpenFolderAndSelectFile(string fileFullName)
        {
            // Explorer is started with /e,/select and the path wrapped in quotes, so a path
            // containing spaces reaches it as one argument and the folder opens with that file
            // selected.
            ProcessStartInfo info = new ProcessStartInfo("Explorer.exe")
            {
                Arguments = "/e,/select,\"" + fileFullName + "\""
            };
            Process.Start(info);
        }


        #endregion



        /// <summary>
        /// Static so that a later launch request can check whether the updater started earlier is
        /// still running.
        /// </summary>
        private static Process AppUpdateProcess; //版本更新进程
        private static System.Threading.Thread AppUpdateThread;

        /// <summary>
        /// 启动更新任务线程
        /// </summary>
        public static void StartUpdateThread()
        {
            // The launch runs on its own thread, so starting the updater does not hold up the
            // caller.
            AppUpdateThread = new System.Threading.Thread(new System.Threading.ThreadStart(StartAndWaitUpdateProcess));
            AppUpdateThread.Start();
        }


        /// <summary>
        /// 启动和控制更新程序的运行
        /// </summary>
        private static void StartAndWaitUpdateProcess()
        {
            // Passes "2", which the parameter description of StartUpdateProcess gives as the
            // service-mode start.
            bool isStart = StartUpdateProcess("2");
        }

        /// <summary>
        /// 启动更新程序
        /// <param name="args">参数说明，现做双启动方式，传0表示启动方式不固定，1表示以客户端方式启动，2表示以服务方式启动</param>
        /// </summary>
        private static bool StartUpdateProcess(string args)
        {
            bool startResult = false;
            // If an updater process from an earlier call has not exited, success is reported
            // without launching a second copy. A process that has exited, or one never started,
            // falls through to a new launch.
            if (AppUpdateProcess != null)
            {
                if (AppUpdateProcess.HasExited == false)
                {
                    startResult = true;
                    return startResult;
                }
            }

            try
            {
                ProcessStartInfo processInfo = new ProcessStartInfo("NetUpgrade.exe");
                processInfo.WorkingDirectory = Path.GetDirectoryName("NetUpgrade.exe");
                processInfo.UseShellExecute = false;
                // Blank or whitespace-only args give just " /launchstart". Otherwise the mode is
                // appended, for example "2" gives " /launchstart /2".
                if (args.Trim().Length > 0)
                {
                    processInfo.Arguments = " /launchstart /" + args;
                }
                else
                {
                    processInfo.Arguments = " /launchstart";
                }
                // The process is stored so the next call can check HasExited.
                AppUpdateProcess = Process.Start(processInfo);
                startResult = true;

            }
            catch (Exception ex)
            {
                // Launch errors, such as the executable not being found, are logged and reported
                // as false.
                Comm.Library.LogHelper.WriteLog("异常", ex);
                startResult = false;
            }
            return startResult;
        }


        /// <summary>
        /// 初始化当前编辑的项目编辑路径
        /// </summary>
        /// <returns></returns>
        public static bool InitCurrentEditPath()
        {
            try
            {
                bool result = false;
                Comm.Library.LogHelper.WriteLog(">>>当前进度： 执行当前项目编辑路径的创建操作");
                // The working root is the application's resource temp folder plus a fixed
                // subfolder. Only the exact value "OnLine" selects the online subfolder; any other
                // startup type uses the offline one.
                string tempPath = BaseLibrary.Application.GetApplicationResTempPath() + System.IO.Path.DirectorySeparatorChar + "WELRITEC.BiddingFileMakerV2";

                if (Consts.StartupType == "OnLine")
                    tempPath = Path.Combine(tempPath, "OnLineBidding"); //在线模式
                else
                    tempPath = Path.Combine(tempPath, "OffLineBidding"); //脱机模式

                if (!Directory.Exists(tempPath))
                    Directory.CreateDirectory(tempPath);

                // Every existing project folder under the mode folder is deleted recursively, so
                // only the folder created below remains. A failure here is logged and does not
                // stop the setup.
                try //清理之前的项目文件夹
                {
                    DirectoryInfo dirs = new DirectoryInfo(tempPath);

                    DirectoryInfo[] prjList = dirs.GetDirectories();

                    for (int i = prjList.Length - 1; i >= 0; i--)
                    {
                        prjList[i].Delete(true);
                    }
                }
                catch (Exception ee)
                {
                    Comm.Library.LogHelper.WriteLog(ee.Message);
                }

                // Each run gets a fresh folder named by a GUID in "N" format, 32 hex digits
                // without hyphens, which sets the EditPath that all later initializers rely on.
                Consts.EditPath = System.IO.Path.Combine(tempPath, Guid.NewGuid().ToString("N"));

                Directory.CreateDirectory(Consts.EditPath);

                if (!Directory.Exists(tempPath))
                    return false;


                // Only files at the top level of the import folder are copied, overwriting
                // same-named files; subfolders are not copied.
                if (Consts.IsImprotEzbFile)  //导入Ezb模式,将导入的工程文件夹内容拷贝到编辑目录下
                {
                    var epath = Consts.ImportEzbFilePath;
                    var prjFiles = Directory.GetFiles(epath);

                    foreach (var s in prjFiles)
                    {
                        System.IO.File.Copy(s, Consts.EditPath + System.IO.Path.DirectorySeparatorChar + System.IO.Path.GetFileName(s),true);
                    }
                }

                // Any exception outside the cleanup step, including one during the import copy, is
                // caught below and turns into false.
                result = true;
                Comm.Library.LogHelper.WriteLog(">>>当前进度： 完成当前项目编辑路径的创建操作");
                return result;
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
                return false;
            }
        }


        /// <summary>
        /// 初始化价格表索引文件
        /// </summary>
        public static void InitBidPriceTableIndex()
        {
            try
            {
                // The file lives in Consts.EditPath, so InitCurrentEditPath must have set that
                // path before this runs.
                string file = System.IO.Path.Combine(Consts.EditPath, "BidPriceTableIndex.xml");

                // An existing index is loaded into the global manager. Otherwise the manager's
                // current list, created empty on first access, is written out so the file exists
                // from then on.
                if (System.IO.File.Exists(file))
                    GlobalControl.Manager.BidPriceTableInfos =
                        Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<Models.BidPriceTableInfoList>(file);
                else
                    Comm.Library.XML.XmlSerializerHelper.SerializerToFile<Models.BidPriceTableInfoList>(
                        GlobalControl.Manager.BidPriceTableInfos, file);
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 初始化评标信息文档
        /// </summary>
        public static void InitEvaluationFactors()
        {
            try
            {
                string file = System.IO.Path.Combine(Consts.EditPath, "EvaluationFactors.xml");

                // Same load-or-create pattern as the price table index, with "PrjEvalFactors" also
                // passed to the deserializer. Errors are only logged.
                if (System.IO.File.Exists(file))
                    GlobalControl.Manager.EvaluationFactors = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<WELRITEC.BaseModel.EvaluationFactors.PrjEvalFactors>(file, "PrjEvalFactors");
                else
                    Comm.Library.XML.XmlSerializerHelper.SerializerToFile<WELRITEC.BaseModel.EvaluationFactors.PrjEvalFactors>(GlobalControl.Manager.EvaluationFactors, file);
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
            }
        }
        /// <summary>
        /// 初始化最高限价表数据
        /// </summary>
        public static void InitBidPrice()
        {
            // There is no try block here, so a missing template under Consts.PriceTemplatePath
            // makes File.Copy throw to the caller. An existing BidPrice.xml in the edit folder is
            // left untouched.
            string file = Path.Combine(Consts.EditPath, "BidPrice.xml");

            if (!File.Exists(file))
            {
                string TempFile = Path.Combine(Consts.PriceTemplatePath, "BidPrice.xml");
                File.Copy(TempFile, file);
            }
        }

        /// <summary>
        /// Builds document properties from the parsed start values plus the isUrlStart flag and
        /// writes them to DocProps.xml in the edit folder. IsPack is stored as the bool's text,
        /// "True" or "False".
        /// </summary>
        public static void InitDocPropsFile(bool isUrlStart)
        {
            try
            {
                WELRITEC.BaseModel.DocProps docPropsInfo = new WELRITEC.BaseModel.DocProps();
                string filePath = Path.Combine(WELRITEC.InvalidClause.Common.Consts.EditPath, "DocProps.xml");
                docPropsInfo.PrjCode = WELRITEC.InvalidClause.Common.Consts.TenderNo;
                docPropsInfo.PackCode = WELRITEC.InvalidClause.Common.Consts.PackCodes;
                docPropsInfo.AppVersion = WELRITEC.InvalidClause.Common.Consts.AssemblyVersion;
                docPropsInfo.UrlStart = isUrlStart;
                docPropsInfo.StageType = WELRITEC.InvalidClause.Common.Consts.StageType;
                docPropsInfo.IsPack = WELRITEC.InvalidClause.Common.Consts.IsPack.ToString();
                Comm.Library.XML.XmlSerializerHelper.SerializerToFile<WELRITEC.BaseModel.DocProps>(docPropsInfo, filePath);
            }
            catch (Exception e)
            {
                Comm.Library.LogHelper.WriteLog("初始化文档属性文件失败,原因:", e);
            }
        }
    }
}
