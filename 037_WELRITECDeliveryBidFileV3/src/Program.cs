/*
 * Starts the bid tool and routes it to a bid or a withdraw window. A named mutex detects another
 * running instance, and the user can choose to have every other process with the tool's name
 * killed. The URL-protocol arguments are parsed, and each recognised key is copied into static
 * settings on Consts and Consts.StartParaInfo. When configuration asks for it, TenderStruct.xml
 * under the edit path is read to set Consts.IsNeedBidFileStruct. Arguments must be applied before
 * that file path is built and before the access token is handed to the global timer.
 */
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.DeliveryBidFileV3.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;

namespace WELRITEC.DeliveryBidFileV3
{
    static class Program
    {
        /// <summary>
        /// 用来表示是投标还是撤销,投标：01，撤销：00
        /// </summary>
        private static string ReceiptType = "01";

        /// <summary>
        /// Held in a static field so the mutex object stays referenced for the whole of Main,
        /// including the message loop run at the end.
        /// </summary>
        private static System.Threading.Mutex mutex;

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Initial ownership is granted only if this call creates the name; if another process
            // already made it, this thread does not own it, so ownership is checked again below
            // without blocking.
            mutex = new System.Threading.Mutex(true, "DeliveryBidFileV3");
            bool isOwned;
            try
            {
                // A zero timeout returns at once: true if this thread owns or can take the mutex,
                // false if another process holds it.
                isOwned = mutex.WaitOne(0, false);
            }
            catch (System.Threading.AbandonedMutexException)
            {
                // An abandoned mutex means the previous owner ended without releasing it; the wait
                // still hands ownership to this thread, so startup proceeds as the sole instance.
                isOwned = true;
            }
            if (!isOwned)
            {
                // Answering No ends this launch. Yes kills the other instances and then carries on
                // with normal startup in this process.
                if (System.Windows.Forms.MessageBox.Show("投标工具已经在运行，是否关闭重新启动？", "提示", System.Windows.Forms.MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    System.Windows.Forms.Application.Exit();
                    return;
                }
                else
                {
                    System.Diagnostics.Process[] procs = System.Diagnostics.Process.GetProcesses();
                    var myId = System.Diagnostics.Process.GetCurrentProcess().Id;

                    foreach (System.Diagnostics.Process t in procs)
                    {
                        // ProcessName carries no ".exe" extension, so the match is on the bare
                        // name; the Id check below keeps this process alive.
                        if (t.ProcessName.ToString() == "WELRITEC.DeliveryBidFileV3")
                        {
                            if (t.Id != myId)//不结束本身的进程
                            {
                                t.Kill();
                            }
                        }

                    }
                }
            }

            // Registered before argument parsing so that failures from here on reach the log
            // handlers.
            System.Windows.Forms.Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Comm.Library.Log.LogHelper.AppThreadException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(Comm.Library.Log.LogHelper.AppDomainUnhandledException);

            if (args.Length > 0)
            {
                // Masks the values of password and of any key beginning with accessToken before
                // logging. For example, "password=abc&accessToken_AppService=xyz" is logged as
                // "password=***&accessToken_AppService=***". Only args[0] is logged.
                string logArg = System.Text.RegularExpressions.Regex.Replace(args[0] ?? "", "(password|accessToken[^=&]*)=[^&]*", "$1=***", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                Comm.Library.Log.LogHelper.WriteLog(">>>启动参数[" + logArg + "]");

                //解析参数
                bool isSuccessAnalyze = UrlProtocolParams.ParseUrlProtocolParams(args);

                // A parse failure stops startup before any window or timer is created.
                if (!isSuccessAnalyze)
                {
                    MessageBox.Show("启动投标工具失败，解析参数失败");
                    return;
                }

                // Every key is optional; a missing key leaves the matching Consts value as it was.
                if (UrlProtocolParams.Params.ContainsKey("userName"))
                {
                    Common.Consts.UserName = UrlProtocolParams.Params["userName"];

                }
                if (UrlProtocolParams.Params.ContainsKey("password"))
                {
                    Common.Consts.Password = UrlProtocolParams.Params["password"];
                }

                if (UrlProtocolParams.Params.ContainsKey("accessToken"))
                {
                    Common.Consts.AccessToken = UrlProtocolParams.Params["accessToken"];

                }
                if (UrlProtocolParams.Params.ContainsKey("editPath"))
                {
                    Consts.BidEditPath = UrlProtocolParams.Params["editPath"];
                }

                // operateType replaces the "01" default and later decides which form runs.
                if (UrlProtocolParams.Params.ContainsKey("operateType"))
                {
                    ReceiptType = UrlProtocolParams.Params["operateType"];
                }
                if (UrlProtocolParams.Params.ContainsKey("isIncludeNotPublicBid"))
                {
                    Consts.isIncludeNotPublicBid = UrlProtocolParams.Params["isIncludeNotPublicBid"];
                }
                if (UrlProtocolParams.Params.ContainsKey("orgCode"))
                {
                    Consts.orgCode = UrlProtocolParams.Params["orgCode"];
                }
                if (UrlProtocolParams.Params.ContainsKey("decMethod"))
                {
                    Consts.decMethod = UrlProtocolParams.Params["decMethod"];
                }
                if (UrlProtocolParams.Params.ContainsKey("roundID"))
                {
                    Consts.roundID = UrlProtocolParams.Params["roundID"];
                }
                if (UrlProtocolParams.Params.ContainsKey("unifiedTransactionCode"))
                {
                    Consts.UnifiedTransactionCode = UrlProtocolParams.Params["unifiedTransactionCode"];
                }
                if (UrlProtocolParams.Params.ContainsKey("caOrgType"))
                {
                    Consts.CaOrgType = UrlProtocolParams.Params["caOrgType"];
                }
                if (UrlProtocolParams.Params.ContainsKey("platformCode"))
                {
                    Consts.PlatformCode = UrlProtocolParams.Params["platformCode"];
                }
                if (UrlProtocolParams.Params.ContainsKey("accessToken_AppService"))
                {
                    Consts.AccessToken_AppService = UrlProtocolParams.Params["accessToken_AppService"];
                }
                if (UrlProtocolParams.Params.ContainsKey("loginUserType"))
                {
                    Consts.LoginUserType = UrlProtocolParams.Params["loginUserType"];
                }
                //招标类型
                if (UrlProtocolParams.Params.ContainsKey("bidType"))
                {
                    Consts.BidType = UrlProtocolParams.Params["bidType"];
                }
                if (UrlProtocolParams.Params.ContainsKey("stageId"))
                {
                    Consts.StageId = UrlProtocolParams.Params["stageId"];
                }
                if (UrlProtocolParams.Params.ContainsKey("stageType"))
                {
                    Consts.StageType = UrlProtocolParams.Params["stageType"];
                }
                //手机号
                if (UrlProtocolParams.Params.ContainsKey("mobilePhone"))
                {
                    Consts.MobilePhone = UrlProtocolParams.Params["mobilePhone"];
                }
                //招标阶段
                if (UrlProtocolParams.Params.ContainsKey("bidStage"))
                {
                    Consts.BidStage = UrlProtocolParams.Params["bidStage"];
                }
                    

                // Created only when absent, so any values already on an existing instance survive
                // unless a key below overwrites them.
                if (Consts.StartParaInfo == null)
                {
                    Consts.StartParaInfo = new DeliveryBidStartParaInfo();

                }
                if (UrlProtocolParams.Params.ContainsKey("tenderNo"))
                {
                    Consts.StartParaInfo.TenderNo = UrlProtocolParams.Params["tenderNo"];
                }
                if (UrlProtocolParams.Params.ContainsKey("tenderNoNumber"))
                {
                    Consts.StartParaInfo.TenderNoNumber = UrlProtocolParams.Params["tenderNoNumber"];
                }
                if (UrlProtocolParams.Params.ContainsKey("tenderName"))
                {
                    Consts.StartParaInfo.TenderName = UrlProtocolParams.Params["tenderName"];
                }
                if (UrlProtocolParams.Params.ContainsKey("deliveryerMan"))
                {
                    Consts.StartParaInfo.DeliveryerMan = UrlProtocolParams.Params["deliveryerMan"];
                }
                // Copied unconditionally from Consts.orgCode, so this must follow the orgCode
                // assignment above; without that key it receives whatever Consts.orgCode already
                // held.
                Consts.StartParaInfo.DeliveryerOrgCode = Consts.orgCode;
                if (UrlProtocolParams.Params.ContainsKey("packNo"))
                {
                    Consts.StartParaInfo.PackCode = UrlProtocolParams.Params["packNo"];
                }
                if (UrlProtocolParams.Params.ContainsKey("packName"))
                {
                    Consts.StartParaInfo.PackName = UrlProtocolParams.Params["packName"];
                }
                // Likewise depends on Consts.StageId having been set from stageId earlier in this
                // method.
                Consts.StartParaInfo.StageId = Consts.StageId;
                if (UrlProtocolParams.Params.ContainsKey("platCode"))
                {
                    Consts.StartParaInfo.PlatCode = UrlProtocolParams.Params["platCode"];
                }
                if (UrlProtocolParams.Params.ContainsKey("bidOpeningTime"))
                {
                    Consts.StartParaInfo.BidOpeningTime = UrlProtocolParams.Params["bidOpeningTime"];
                }
                if (UrlProtocolParams.Params.ContainsKey("limitPrice"))
                {
                    Consts.StartParaInfo.LimitPrice = UrlProtocolParams.Params["limitPrice"];
                }
                if (UrlProtocolParams.Params.ContainsKey("submitStartTime"))
                {
                    Consts.StartParaInfo.SubmitStartTime = UrlProtocolParams.Params["submitStartTime"];
                }
                if (UrlProtocolParams.Params.ContainsKey("submitEndTime"))
                {
                    Consts.StartParaInfo.SubmitEndTime = UrlProtocolParams.Params["submitEndTime"];
                }
                // stageType is written to both Consts.StageType and StartParaInfo.StageType.
                if (UrlProtocolParams.Params.ContainsKey("stageType"))
                {
                    Consts.StartParaInfo.StageType = UrlProtocolParams.Params["stageType"];
                }
                if (UrlProtocolParams.Params.ContainsKey("iSNoCaTender"))
                {
                    Consts.StartParaInfo.ISNoCaTender = UrlProtocolParams.Params["iSNoCaTender"];
                }
                // Always "bid", even when operateType selects the withdraw window.
                Consts.StartParaInfo.BidOrWithdraw = "bid";

                


                //判断是否需要使用文件一体化
                   bool isReadTenderStruct = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsIsReadForTenderStruct();
                // When this setting is off, IsNeedBidFileStruct is not assigned here at all.
                if (isReadTenderStruct)
                {                    
                   // The edit path is joined with a backslash. If editPath was not supplied, the
                   // existing Consts.BidEditPath value is used.
                   string _tenderStruct = Consts.BidEditPath + "\\TenderStruct.xml";

                    List<WELRITEC.BaseModel.BidFileIndexItem> _structArray = null;
                    // A read or parse error is shown as an auto-hiding message and logged. Startup
                    // then continues with _structArray still null.
                    try
                    {
                        //判断是否存在标书结构数据文件
                        if (File.Exists(_tenderStruct))
                        {
                            _structArray = AnalysisTenderStruct(_tenderStruct);
                        }
                    }
                    catch (Exception ex)
                    {
                        WELRITEC.FrmMessageBox.FrmMessage.ShowAutoHideMessageBox("读取结构化信息异常" + "\n" + ex.Message);
                        Comm.Library.Log.LogHelper.WriteLog("读取结构化信息异常！", ex);
                    }
                    // Structure is needed only if at least one chapter requiring a response was
                    // found; a missing file, a failed read or an empty result all give false.
                    if (_structArray != null && _structArray.Count > 0)
                    {
                        Consts.IsNeedBidFileStruct = true;
                    }
                    else
                    {
                        Consts.IsNeedBidFileStruct = false;
                    }
                }
            }
            else
            {
                // No arguments at all means no settings can be loaded, so the tool stops here.
                MessageBox.Show("缺少启动参数，投标工具启动失败！");
                return;
            }

            // The token must be set before StartServerTime is called.
            WELRITEC.GlobalTimer.GlobalTimer.AccessToken = Consts.AccessToken;
            WELRITEC.GlobalTimer.GlobalTimer.StartServerTime();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // "01" and "02" open FrmMain, while "00" and "03" open FrmWithdraw with that code. Any
            // other value runs no form, so Main returns and the process ends.
            if (ReceiptType == "01" || ReceiptType == "02")
            {
                Application.Run(new FrmMain());
            }
            else if (ReceiptType == "00" || ReceiptType == "03")
            {
                Application.Run(new FrmWithdraw(ReceiptType));
            }
        }

        /// <summary>
        /// 解析招标文件结构化数据
        /// </summary>
        /// <param name="_structsFile">标书结构数据文件全路径</param>
        /// <returns></returns>
        private static List<WELRITEC.BaseModel.BidFileIndexItem> AnalysisTenderStruct(string _structsFile)
        {

            // Builds the bid-file index from the tender structure. Each TenderStruct in the file,
            // read with "chapterList" passed alongside the path, is filtered and mapped to a
            // BidFileIndexItem. The enterprise-qualification chapter is then handled specially.
            List<WELRITEC.BaseModel.TenderStruct> TenderStructList = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<List<WELRITEC.BaseModel.TenderStruct>>(_structsFile, "chapterList");
            List<WELRITEC.BaseModel.BidFileIndexItem> _structArray = new List<WELRITEC.BaseModel.BidFileIndexItem>();
            //企业资质章
            WELRITEC.BaseModel.BidFileIndexItem enterpriseQualificationBidFileIndexItem = null;
            //企业资质对应的父章ID
            string enterpriseQualificationPid = "";

            //读取结构化数据文件，根据是否需要响应标记，写到标书索引变量中
            foreach (WELRITEC.BaseModel.TenderStruct item in TenderStructList)
            {
                #region 获取企业资质对应的pId
                // Records the id of the chapter typed EnterpriseQualification whether or not it
                // needs a response; the else-if branch after the loop relies on this. It runs
                // before the empty-type default is applied, and if several match, the last one
                // wins.
                if (item.RelChapterType == "EnterpriseQualification")
                {
                    enterpriseQualificationPid = item.id;
                }
                #endregion

                // Only chapters flagged "Y" become index items; all others are skipped entirely.
                if (item.IsNeedResponse == "Y")
                {
                    WELRITEC.BaseModel.BidFileIndexItem _structModel = new WELRITEC.BaseModel.BidFileIndexItem();
                    _structModel.Id = item.id;
                    // Level "1" chapters become roots with an empty PId; the others keep their
                    // ParentId.
                    if (item.Level == "1")
                        _structModel.PId = "";
                    else
                        _structModel.PId = item.ParentId;
                    _structModel.Name = item.Name;
                    _structModel.FileName = item.fileName;

                    //兼容旧版本
                    item.RelChapterType = string.IsNullOrEmpty(item.RelChapterType) ? Common.Consts.DefaultTypeName : item.RelChapterType;
                    // An empty RelChapterType has already been replaced with
                    // Consts.DefaultTypeName, and that value is written back onto the source item
                    // as well.
                    _structModel.ChapterType = item.RelChapterType;
                    // "01" maps to the business type and "02" to the technology type. Only a
                    // business chapter can become the tracked enterprise-qualification item. Any
                    // other code is logged, and the item is still added with Type unset.
                    if (item.ChapterType == "01")
                    {
                        _structModel.Type = Common.Consts.BusinessTypeName;
                        if (_structModel.ChapterType == "EnterpriseQualification")
                        {
                            enterpriseQualificationBidFileIndexItem = _structModel;
                        }
                    }
                    else if (item.ChapterType == "02")
                    {
                        _structModel.Type = Common.Consts.TechnologyTypeName;

                    }
                    else
                    {
                        Comm.Library.Log.LogHelper.WriteLog("招标文件数据错误！" + item.Name + " RelChapterType属性错误！");
                    }
                    _structArray.Add(_structModel);
                }
            }
            //企业资质不存在应答子节点时，将其ChapterType标记为EmptyEnterpriseQualification
            if (enterpriseQualificationBidFileIndexItem != null)
            {
                // Only items that made it into _structArray can count as children here, so
                // non-responding sub-chapters are ignored.
                bool hasChild = false;
                foreach (WELRITEC.BaseModel.BidFileIndexItem bidFileIndex in _structArray)
                {
                    if (bidFileIndex.PId == enterpriseQualificationBidFileIndexItem.Id)
                    {
                        hasChild = true;
                        break;
                    }
                }
                if (!hasChild)
                {
                    // The chapter stays in the index but is marked as having no responding
                    // sub-chapters.
                    enterpriseQualificationBidFileIndexItem.ChapterType = "EmptyEnterpriseQualification";
                }
            }
            else if (!string.IsNullOrEmpty(enterpriseQualificationPid))
            {
                // Reached when the qualification chapter itself was not added but its id is known;
                // its direct children are then removed. The loop walks backwards so removals do
                // not shift unvisited entries. For example, with [A(PId ""), B(PId E), C(PId E)],
                // i=2 removes C, i=1 removes B, and i=0 keeps A.
                for (int i = _structArray.Count - 1; i >= 0; i--)
                {
                    if (_structArray[i].PId == enterpriseQualificationPid)
                    {
                        _structArray.Remove(_structArray[i]);
                    }
                }
            }

            // May be empty; Main treats an empty list the same as no structure file.
            return _structArray;
        }
    }
}
