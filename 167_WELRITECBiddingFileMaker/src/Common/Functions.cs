/*
 * Static helpers for application start-up and session state: they parse launch arguments into
 * Consts, create a fresh per-run edit folder, show a splash screen while start-up data is
 * prepared, and maintain the cached project list file. ParseUrlArgs sets Consts.StartupType, which
 * InitCurrentEditPath reads to choose the online or offline folder, so arguments must be parsed
 * before the edit path is created. The Consts.EditPath set here is the folder other code joins
 * with file names. Every method except ParseUrlArgs catches exceptions, logs them, and returns a
 * fallback value or nothing.
 */
using WELRITEC.BaseLibrary;
using WELRITEC.BiddingFileMaker.BusinessLogic.StartType;
using WELRITEC.BiddingFileMaker.Common.Enums;
using WELRITEC.BiddingFileMaker.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Comm.Library;
using Comm.Library.XML;

namespace WELRITEC.BiddingFileMaker.Common
{
    internal sealed class Functions
    {
        #region 启动相关方法函数

        /// <summary>
        /// Shows the splash screen, waits for start-up preprocessing to report completion, closes
        /// the splash, and then opens the main form.
        /// </summary>
        public static void StartRun()
        {
            try
            {
                //显示启动窗口
                FrmStartSplash.StartShow();
                // The flag is cleared only inside the completion callback. If preprocessing runs
                // on another thread, the callback is what ends the wait loop below.
                bool isNotDone = true;
                StartTypeBase startType = Factory.Manager.GetStartTypeInfomation(null);
                startType.PreProcessData(delegate(object sender, EventArgs e)
                {
                    //在预处理数据完成之后,激发完成标志,通知登录窗口已完成工作
                    isNotDone = false;
                });
                // The calling thread blocks, polling once per second, until the callback fires.
                // The main form can therefore open up to about a second after preprocessing
                // finishes.
                while (isNotDone)
                {
                    Thread.Sleep(1000);
                }
                //预选登录之后,关闭启动窗口
                FrmStartSplash.StopShow();
                // The start type is fetched from the factory again, not reused from the variable
                // above, and its StartMainForm is called.
                Factory.Manager.GetStartTypeInfomation(null).StartMainForm();
            }
            catch (Exception ex)
            {    //如果发生任何异常,都要捕获到并且写入到日志中
                // Any failure while showing the splash, preprocessing or opening the main form
                // ends up here and is logged; nothing is rethrown.
                LogHelper.WriteLog("打开招标文件主窗体失败,原因:", ex);
            }
        }

        /// <summary>
        /// 得到启动参数（从启动文件中）
        /// </summary>
        /// <returns></returns>
        public static string GetStartArgsFromStartFile(string StartArgsFileName)
        {
            try
            {
                XmlDocument xdoc = new XmlDocument();
                xdoc.Load(StartArgsFileName);
                // InnerText of the root joins the text of all its descendants, so a file shaped
                // like <args>a=1&b=2</args> returns "a=1&b=2".
                return xdoc.DocumentElement.InnerText;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("从启动文件中获取启动参数失败,原因:", ex);
                // A missing file, malformed XML or any other failure is logged and turns into an
                // empty string, not an exception.
                return "";
            }
        }
        #endregion

        #region 得到当前项目编辑路径
        /// <summary>
        /// 得到当前项目编辑路径
        /// </summary>
        /// <returns></returns>
        public static bool InitCurrentEditPath()
        {
            try
            {
                bool result = false;
                LogHelper.WriteLog(">>>当前进度： 执行当前项目编辑路径的创建操作");
                //需要在这里初始化得到当前项目编辑路径
                string path = WELRITEC.BaseLibrary.Application.GetApplicationResTempPath();
                // For example, a temp root of R gives R, then the application folder name, then
                // OnLineBidding\ or OffLineBidding\ depending on the startup type.
                string currPath = path + Path.DirectorySeparatorChar + "WELRITEC.BiddingFileMaker";
                // Only the exact value "OnLine" selects the online folder; any other value,
                // including an unset one, falls through to the offline folder.
                if (Consts.StartupType == "OnLine")
                {
                    currPath = Path.Combine(currPath, "OnLineBidding\\");
                    LogHelper.WriteLog(">>>当前进度：编辑路径：" + currPath);
                }
                else
                {
                    currPath = Path.Combine(currPath, "OffLineBidding\\");
                    LogHelper.WriteLog(">>>当前进度：编辑路径：" + currPath);
                }
                if (!Directory.Exists(currPath)) Directory.CreateDirectory(currPath);

                //开始创建一个子目录
                Consts.EditPath = Path.Combine(currPath, Guid.NewGuid().ToString("N"));
                // Consts.EditPath now points to a new subfolder named by a GUID in "N" format (32
                // hex digits, no hyphens). Each call therefore creates a fresh, empty folder and
                // replaces the previous EditPath.
                Directory.CreateDirectory(Consts.EditPath);
                if (!Directory.Exists(currPath))
                {
                    return false;
                }
                //执行导入ezb文件的操作
                if (Consts.IsImprotEzbFile)
                {
                    string ezbEditPath = Consts.ImportEzbFilePath;
                    // Only top-level files are copied from the import folder; subfolders are not.
                    // Files with the same name already in the edit folder are overwritten.
                    var ezbEditPathFiles = Directory.GetFiles(ezbEditPath);
                    foreach (var item in ezbEditPathFiles)
                    {
                        File.Copy(item, Consts.EditPath + Path.DirectorySeparatorChar + Path.GetFileName(item), true);
                    }
                }
                result = true;
                LogHelper.WriteLog(">>>当前进度： 完成当前项目编辑路径的创建操作");
                return result;
            }
            catch (Exception ex)
            {
                // On failure only the message is logged and false is returned. Consts.EditPath may
                // already have been changed by then.
                LogHelper.WriteLog(ex.Message);
                return false;
            }
        }
        #endregion

        /// <summary>
        /// 更加新缓存项目列表数据
        /// </summary>
        /// <param name="Path"></param>
        public static void UpdateProjectCacheInfo(string Path)
        {
            // The parameter named Path hides System.IO.Path inside this method, which is why the
            // paths here are built by string concatenation.
            try
            {
                List<CacheProject> list = new List<CacheProject>();
                string templateName = string.Empty;
                if (FrmMainControl.Manager.TemplateProperty != null)
                {
                    templateName = FrmMainControl.Manager.TemplateProperty.name;
                }
                // The project list is read relative to the parent of the given folder; a null
                // result is handled below.
                list = FileAndPathHelper.GetCurrUserProject(Path + "\\..\\");
                CacheProject project = new CacheProject
                {
                    TenderNo = Consts.TenderNo,
                    TenderNoNumber = Consts.TenderNoNumber,
                    IsPack = Consts.IsPack.ToString(),
                    StageId = Consts.StageIds,
                    StageType = Consts.StageType,
                    PackCodes = Consts.PackCodes,
                    TenderName = Consts.TenderName,
                    StartArgs = Consts.StartArgs,
                    Time = DateTime.Now.ToString("g"),
                    FileFullPath = Path,
                    TemplateFileName = templateName
                };
                bool exited = false;
                if (list != null)
                {
                    // An entry matches only when both the template file name and the full path are
                    // equal. Every matching entry is refreshed, not just the first, and nothing
                    // stops duplicates that were already in the list.
                    foreach (var item in list)
                    {
                        //增加模板文件名的判断,解决如果修改了模板文件但是没有本地刷新.打开时候会得到项目的LastModefiedTime被应用
                        if (item.TemplateFileName == project.TemplateFileName && item.FileFullPath == project.FileFullPath)
                        {
                            exited = true;
                            // The "g" format is the general short date and short time of the
                            // current culture, so the stored text depends on the machine's
                            // regional settings.
                            item.Time = DateTime.Now.ToString("g");
                            //更新项目名称.方便后续的sourceTransaction上传标识
                            if (!string.IsNullOrEmpty(Consts.TenderName))
                            {
                                item.TenderName = Consts.TenderName;
                            }
                        }
                    }
                }
                // With Path = C:\X\Proj this becomes C:\X\Proj\..\MyProject.xml, which resolves to
                // C:\X\MyProject.xml.
                var configFile = Path + "\\..\\MyProject.xml";
                // A new entry is added only when no existing entry matched. A null list from the
                // lookup is replaced by a new one so the add cannot fail.
                if (!exited)
                {
                    if (list == null)
                    {
                        list = new List<CacheProject>();
                    }
                    list.Add(project);
                }
                // The whole list is written back under the root name tenderProjectList, so the
                // file holds the existing entries plus any new one.
                XmlSerializerHelper.SerializerToFile(list, "tenderProjectList", configFile);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 保存工程缓存 
        /// </summary>
        /// <param name="list"></param>
        public static void SaveProjectCacheInfo(List<CacheProject> list)
        {
            try
            {
                string fileName = Consts.OfflineTempPath;
                var configFile = Path.Combine(fileName, "MyProject.xml");
                // This writes to the same file name, with the same root name, as
                // UpdateProjectCacheInfo, but under Consts.OfflineTempPath, and it uses exactly
                // the list passed in.
                XmlSerializerHelper.SerializerToFile(list, "tenderProjectList", configFile);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        #region 解析传入的参数
        /// <summary>
        /// 解析传入的参数
        /// </summary>
        /// <param name="args"></param>
        public static void ParseUrlArgs(string[] args)
        {
            // The result chooses the branch: false means offline start-up with parameters taken
            // from args[0], true means online start-up.
            bool blnIsParseComposeProtocol = UrlProtocolParams.ParseUrlProtocolParams(args);
            if (!blnIsParseComposeProtocol)
            {
                Consts.StartupType = "OffLine";
                if (!(args.Length < 1))
                {
                    // Offline arguments are read only from the first element, as key=value pairs
                    // joined by '&'.
                    string[] argss = args[0].Split('&');
                    foreach (string item in argss)
                    {
                        // The split happens at the first '=', so "mode=a=b" gives key "mode" and
                        // value "a=b". Items with no '=', or with '=' in first place (index 0),
                        // are skipped.
                        int index = item.IndexOf("=");
                        if (index > 0)
                        {
                            string key = item.Substring(0, index);
                            string value = item.Substring(index + 1);
                            // When a key repeats, the first occurrence wins, as does any value
                            // already in Params.
                            if (!UrlProtocolParams.Params.ContainsKey(key))
                            {
                                UrlProtocolParams.Params.Add(key, value);
                            }
                        }
                    }
                }
                if (UrlProtocolParams.Params.ContainsKey("userName"))
                {
                    Consts.UserName = UrlProtocolParams.Params["userName"];
                }
                if (UrlProtocolParams.Params.ContainsKey("passWord"))
                {
                    Consts.Password = UrlProtocolParams.Params["passWord"];
                }
                if (UrlProtocolParams.Params.ContainsKey("accessToken"))
                {
                    Consts.AccessToken = UrlProtocolParams.Params["accessToken"];
                }
                // The serviceUrl argument is used only when it is present and the app settings do
                // not ask for the configured URL; otherwise the selected service URL from the
                // services configuration is used.
                if (UrlProtocolParams.Params.ContainsKey("serviceUrl") && !SettingConfig.SystemConfigManager().GetAppSettingsUseConfigServiceUrl())
                    WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().CurrentServiceUrl = UrlProtocolParams.Params["serviceUrl"];
                else
                    WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().CurrentServiceUrl = WELRITEC.BaseLibrary.ServicesConfig.ServicesConfigManager().GetSelectedServiceUrl();
                if (UrlProtocolParams.Params.ContainsKey("StageType"))
                {
                    Consts.StageType = UrlProtocolParams.Params["StageType"];
                }
                if (UrlProtocolParams.Params.ContainsKey("tenderProjectType"))
                {
                    // "01" maps to FirstStage; any other value, including an empty one, maps to
                    // SecondStage.
                    Consts.TenderProjectType = UrlProtocolParams.Params["tenderProjectType"] == "01" ? Enums.TenderProjectTypeEnum.FirstStage : Enums.TenderProjectTypeEnum.SecondStage;
                }
            }
            else
            {
                //离线->在线
                Consts.StartupType = "OnLine";
            }
            // This block runs in both modes, so in offline mode values set above can be assigned
            // again here. Keys not present leave the matching Consts value unchanged.
            if (UrlProtocolParams.Params.ContainsKey("userName"))
                Consts.UserName = UrlProtocolParams.Params["userName"];
            if (UrlProtocolParams.Params.ContainsKey("accessToken"))
                Consts.AccessToken = UrlProtocolParams.Params["accessToken"];
            if (UrlProtocolParams.Params.ContainsKey("password"))
                Consts.Password = UrlProtocolParams.Params["password"];
            if (UrlProtocolParams.Params.ContainsKey("stageType"))
                Consts.StageType = UrlProtocolParams.Params["stageType"];
            if (UrlProtocolParams.Params.ContainsKey("stageIds"))
                Consts.StageIds = UrlProtocolParams.Params["stageIds"];
            if (UrlProtocolParams.Params.ContainsKey("packCodes"))
                Consts.PackCodes = UrlProtocolParams.Params["packCodes"];
            if (UrlProtocolParams.Params.ContainsKey("isPack"))
            {
                string tmpIsPack = UrlProtocolParams.Params["isPack"];
                // Only "00" or "0" turn IsPack off; every other value turns it on.
                if (tmpIsPack == "00" || tmpIsPack == "0")
                    Consts.IsPack = false;
                else
                    Consts.IsPack = true;
            }
            // The service URL is resolved again with the same rule, so it is always set whichever
            // branch ran.
            if (UrlProtocolParams.Params.ContainsKey("serviceUrl") && !SettingConfig.SystemConfigManager().GetAppSettingsUseConfigServiceUrl())
                WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().CurrentServiceUrl = UrlProtocolParams.Params["serviceUrl"];
            else
                WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().CurrentServiceUrl = WELRITEC.BaseLibrary.ServicesConfig.ServicesConfigManager().GetSelectedServiceUrl();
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
            // After trimming, "01" sets EditMode to false and any other value sets it to true.
            if (UrlProtocolParams.Params.ContainsKey("editMode"))
                Consts.EditMode = UrlProtocolParams.Params["editMode"].Trim() == "01" ? false : true;
            if (UrlProtocolParams.Params.ContainsKey("timeStamp"))
            {
                Consts.TimeStamp = UrlProtocolParams.Params["timeStamp"];
            }
            if (UrlProtocolParams.Params.ContainsKey("industryType"))
            {
                Consts.IndustryType = UrlProtocolParams.Params["industryType"];
            }
            if (UrlProtocolParams.Params.ContainsKey("needBulletin"))
            {
                // Only "01" selects need; any other value selects noNeed.
                if (UrlProtocolParams.Params["needBulletin"].ToString() == "01")
                {
                    Consts.NeedBulletin = NeedBulletinEnum.need;
                }
                else
                {
                    Consts.NeedBulletin = NeedBulletinEnum.noNeed;
                }
            }
            if (UrlProtocolParams.Params.ContainsKey("batchNo"))
            {
                Consts.BatchNo = UrlProtocolParams.Params["batchNo"];
            }
            if (UrlProtocolParams.Params.ContainsKey("tenderProjectType"))
            {
                Consts.TenderProjectType = UrlProtocolParams.Params["tenderProjectType"] == "01" ? Enums.TenderProjectTypeEnum.FirstStage : Enums.TenderProjectTypeEnum.SecondStage;
            }
            if (UrlProtocolParams.Params.ContainsKey("bizId"))
                Consts.BizId = UrlProtocolParams.Params["bizId"];
            if (UrlProtocolParams.Params.ContainsKey("focusType"))
                Consts.FocusType = UrlProtocolParams.Params["focusType"];
            if (UrlProtocolParams.Params.ContainsKey("generalFileType"))
                Consts.GeneralFileType = UrlProtocolParams.Params["generalFileType"];
            if (UrlProtocolParams.Params.ContainsKey("fileType"))
                Consts.FileType = UrlProtocolParams.Params["fileType"];
        }
        #endregion
    }
}
