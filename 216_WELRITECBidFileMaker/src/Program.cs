/*
 * Starts the bid-file tool and prepares its working folders before the main form opens. Main keeps
 * one copy of the tool running through a named mutex. It then picks one of two start paths from
 * the arguments: a single existing file path, or a URL-protocol string whose parameters go into
 * Consts. For a project start, StartBidFileMaker copies template XML into the pack and edit
 * folders and rebuilds BidFileIndex.xml. It also reads TenderStruct.xml through
 * AnalysisTenderStruct and refreshes the qualification library under the work path. Every step
 * writes shared static state in Consts, which FrmMain reads once Application.Run starts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BidFileMaker.Common;
using WELRITEC.BidFileMaker.Model;
using SkinForm.FormUI;
using Comm.Library;
using Comm.Library.XML;
using Comm.Library.AsposeHelper;
using WELRITEC.Res;
using System.Diagnostics;
using System.Text;
using System.Xml;
using WELRITEC.FillBidFile.Model;
using Application = System.Windows.Forms.Application;

namespace WELRITEC.BidFileMaker
{
    /// <summary>
    /// All members are static. Values passed between steps travel through Consts and
    /// UrlProtocolParams.Params rather than through return values, so the order of calls in Main
    /// and StartBidFileMaker matters.
    /// </summary>
    static class Program
    {
        #region 变量

        /// <summary>
        /// Held in a static field so the process-wide mutex stays reachable for the whole run. The
        /// one-instance check in Main depends on the named mutex existing while this process lives.
        /// </summary>
        private static System.Threading.Mutex mutex;

        #endregion

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Asks for initial ownership of the named mutex. If another process already holds it,
            // this process does not get ownership, and the zero-timeout WaitOne below reports
            // that.
            mutex = new System.Threading.Mutex(true, "BidFileMaker");

            bool isOwned;
            try
            {
                // WaitOne(0) returns at once. It is true when this thread already owns the mutex,
                // including when the constructor above gave it initial ownership, and false when
                // another live process holds it.
                isOwned = mutex.WaitOne(0, false);
            }
            catch (System.Threading.AbandonedMutexException)
            {
                // An abandoned mutex means the earlier holder ended without releasing it, and this
                // thread now owns it. It counts as a normal start.
                isOwned = true;
            }
            // Another instance holds the mutex. The user can either quit this launch or have every
            // other process named WELRITEC.BidFileMaker killed, after which start-up goes on.
            if (!isOwned)
            {
                if (MessageBox.Show("投标文件制作工具已经在运行，是否关闭重新启动？", "提示", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    Environment.Exit(0);
                    return;
                }
                else
                {
                    // Every process on the machine is scanned. Matching is by exact process name,
                    // and the current process id is skipped so the tool does not kill itself.
                    System.Diagnostics.Process[] theProcesses = System.Diagnostics.Process.GetProcesses();
                    int id = Process.GetCurrentProcess().Id;

                    for (int i = 0; i < theProcesses.Length; i++)
                    {
                        if (theProcesses[i].ProcessName.ToString() == "WELRITEC.BidFileMaker" && theProcesses[i].Id != id)
                        {
                            theProcesses[i].Kill();
                        }
                    }
                }
            }

            
            // These visual-style and text-rendering settings have to be applied before any form or
            // message box window is created on this thread for them to take effect.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Both handlers are attached before any form is built. Exceptions on the UI thread and
            // unhandled exceptions on other threads then go through LogHelper.
            Application.ThreadException += LogHelper.AppThreadException;
            AppDomain.CurrentDomain.UnhandledException += LogHelper.AppDomainUnhandledException;

            // With no arguments, nothing in this branch runs. Main returns without showing any
            // form, so the process ends at once.
            if (args == null || args.Length == 0)
            {
            }
            else
            {
                //启动皮肤
                using (FrmSkin frm = new FrmSkin())
                { }
                // The FrmSkin instance above is created and disposed at once. Only the static skin
                // colours read here are used from it, and they feed the navigation colours in
                // GlobalColors.
                GlobalColors.NaviActiveBackColor = FrmSkin.StaticSkinPrimaryColor;
                GlobalColors.NaviActiveForeColor = FrmSkin.StaticSkinPrimaryForeColor;


                // The splash screen is shown before the slower file and XML work so the user sees
                // progress during start-up.
                FrmSplash.StartShow();

                // A single argument that names an existing file means the tool was opened on a
                // file. Anything else is treated as URL-protocol parameters.
                bool isByFile = IsByFileStart(args);

                if (isByFile)
                {
                    StartBidFileMakerByCommond(args);
                }
                else
                {
                    // The arguments are joined with spaces because a protocol string holding
                    // spaces may arrive split into several arguments. For example, ["a=1", "b=2"]
                    // becomes "a=1 b=2".
                    StringBuilder sbStr = new StringBuilder();
                    foreach (string str in args)
                    {
                        sbStr.Append(str);
                        sbStr.Append(" ");
                    }
                    string msxy = sbStr.ToString().Trim();
                    if (!string.IsNullOrEmpty(msxy))
                    {
                        msxy = "gxtbm://" + msxy;
                        args[0] = msxy;
                    }
                    LogHelper.WriteLog(">>>启动参数长度：" + args.Length);
                    // The parser fills UrlProtocolParams.Params. Everything after this reads the
                    // start parameters from that dictionary rather than from args.
                    bool exec = UrlProtocolParams.ParseUrlProtocolParams(args);
                    System.Threading.Mutex sbm = null;
                    if (!string.IsNullOrEmpty(msxy))
                    {
                        // A second named mutex, keyed by project, lets different projects open in
                        // separate instances but stops the same project from opening twice.
                        bool createdNewMutex = true;
                        // Trailing separators are trimmed first so the last path segment is the
                        // folder name. For example, "D:\Bids\ab-12\" gives "D:\Bids\ab-12", then
                        // the segment "ab-12", then the mutex name "ab12" once dashes are removed.
                        string bidPathForId = UrlProtocolParams.Params["BidPath"].TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                        int strIndex = bidPathForId.LastIndexOf(Path.DirectorySeparatorChar) + 1;
                        string projectId = bidPathForId.Substring(strIndex).Replace("-", "");

                        // The out argument overwrites createdNewMutex. It is false when a mutex
                        // with this project name already exists, that is, when another instance
                        // has this project open.
                        sbm = new System.Threading.Mutex(createdNewMutex, projectId, out createdNewMutex);
                        if (!createdNewMutex)
                        {
                            // The handle is closed and the process exits with code 1, so a second
                            // window on the same project never opens.
                            sbm.Close();
                            Environment.Exit(1);
                        }
                    }

                    //防止制作软件未正常退出，启动时强制关闭
                    WordHelper.CloseWordProcess();
                    // StartBidFileMaker blocks inside Application.Run until the main form closes,
                    // so the code below runs only at shutdown.
                    StartBidFileMaker(args);
                    // Keeps the per-project mutex reachable until the message loop ends. Otherwise
                    // the garbage collector could free it while the form is open, and a second
                    // launch on the same project would no longer be stopped.
                    GC.KeepAlive(sbm);
                }
            }
        }

        /// <summary>
        /// 从启动参数中启动
        /// </summary>
        /// <param name="args"></param>
        private static void StartBidFileMaker(string[] args)
        {
            // The arguments are joined only to test for an empty start. The parameter values
            // themselves come from UrlProtocolParams.Params.
            StringBuilder sbStr = new StringBuilder();
            foreach (string str in args)
            {
                sbStr.Append(str);
                sbStr.Append(" ");
            }
            // Arguments that are only whitespace start nothing: the method returns before
            // Application.Run, and no form opens.
            if (string.IsNullOrEmpty(sbStr.ToString().Trim())) return;

            string bidPath = string.Empty;
            string packCode_New = string.Empty;
            string packId = string.Empty;
            string packCode = string.Empty;
            string packName = string.Empty;
            string userId = string.Empty;
            string password = string.Empty;
            string tenderName = string.Empty;
            string accessToken = string.Empty;
            string stageType = string.Empty;
            string tenderNoNumber = string.Empty;
            string tenderNo = string.Empty;
            string tenderNoOld = string.Empty;

            // Exactly two parameters is treated as a plain local project. Only BidPath is used
            // from them, and the pack and edit folders are the same directory.
            if (UrlProtocolParams.Params.Count == 2)
            {
                // This indexer assumes a BidPath key is present whenever there are two parameters.
                bidPath = UrlProtocolParams.Params["BidPath"].Trim();

                Consts.BidPath = bidPath;
                Consts.BidEditPath = bidPath;

                if (!Directory.Exists(Consts.BidEditPath))
                {
                    Directory.CreateDirectory(Consts.BidEditPath);
                }

                // Template files are copied into the edit folder without overwriting existing
                // ones, so files already edited in an earlier session are kept.
                CopyMouldFiles(Consts.BidEditPath);
                EvalFactorHelper.GetEvalFactorXmlData();

                // Marks the project as local and not downloaded. Later code can read this flag
                // from Consts to tell the two start modes apart.
                Consts.IsCreateByDownLoadProject = false;
            }
            else
            {
                // In the full parameter set, every key is optional. Locals that stay empty are
                // still written to Consts below, while values assigned straight to Consts keep
                // their earlier values when the key is missing.
                if (UrlProtocolParams.Params.ContainsKey("BidPath"))
                {
                    bidPath = UrlProtocolParams.Params["BidPath"].Trim();
                }
                if (UrlProtocolParams.Params.ContainsKey("PackCode"))
                {
                    // PackCode is stored twice: trimmed for matching, and untouched as
                    // PackCode_Old, so the value as it was passed in is still available.
                    packCode = UrlProtocolParams.Params["PackCode"].Trim();
                    packCode_New = UrlProtocolParams.Params["PackCode"];
                }
                if (UrlProtocolParams.Params.ContainsKey("PackName"))
                {
                    packName = UrlProtocolParams.Params["PackName"].Trim();
                }
                if (UrlProtocolParams.Params.ContainsKey("TenderName"))
                {
                    tenderName = UrlProtocolParams.Params["TenderName"].Trim();
                }

                //登录用户信息
                if (UrlProtocolParams.Params.ContainsKey("UserId"))
                {
                    userId = UrlProtocolParams.Params["UserId"].Trim();
                    Consts.UserId = userId;
                    LogHelper.WriteLog("获取启动参数userId:" + userId);
                }
                else
                    LogHelper.WriteLog("未获取启动参数userId");

                // Password and token values are copied without trimming, unlike the pack and
                // tender fields.
                if (UrlProtocolParams.Params.ContainsKey("UserPassword"))
                {
                    Consts.Password = UrlProtocolParams.Params["UserPassword"];
                }
                if (UrlProtocolParams.Params.ContainsKey("AccessToken"))
                {
                    Consts.AccessToken = UrlProtocolParams.Params["AccessToken"];
                }

                //招标项目信息
                if (UrlProtocolParams.Params.ContainsKey("StageType"))
                {
                    // The tender fields from here on are copied as-is into Consts for the forms to
                    // read. None of them is checked or converted here.
                    Consts.StageType = UrlProtocolParams.Params["StageType"];
                }
                if (UrlProtocolParams.Params.ContainsKey("TenderMethord"))
                {
                    Consts.TenderMethord = UrlProtocolParams.Params["TenderMethord"];
                }
                if (UrlProtocolParams.Params.ContainsKey("HasBill"))
                {
                    Consts.HasBill = UrlProtocolParams.Params["HasBill"];
                }
                if (UrlProtocolParams.Params.ContainsKey("LimitPrice"))
                {
                    Consts.LimitPrice = UrlProtocolParams.Params["LimitPrice"];
                }
                if (UrlProtocolParams.Params.ContainsKey("IsNeedBidServiceFee"))
                {
                    Consts.IsNeedBidServiceFee = UrlProtocolParams.Params["IsNeedBidServiceFee"];
                }
                if (UrlProtocolParams.Params.ContainsKey("BidServiceFeeStatus"))
                {
                    Consts.BidServiceFeeStatus = UrlProtocolParams.Params["BidServiceFeeStatus"];
                }
                if (UrlProtocolParams.Params.ContainsKey("orgCode"))
                {
                    Consts.OrgCode = UrlProtocolParams.Params["orgCode"];
                }
                if (UrlProtocolParams.Params.ContainsKey("decMethod"))
                {
                    Consts.decMethod = UrlProtocolParams.Params["decMethod"];
                }
                if (UrlProtocolParams.Params.ContainsKey("IsIncludeNotPublicBid"))
                {
                    Consts.IsIncludeNotPublicBid = UrlProtocolParams.Params["IsIncludeNotPublicBid"];
                }
                if (UrlProtocolParams.Params.ContainsKey("IsGiveUpBid"))
                {
                    Consts.IsGiveUpBid = UrlProtocolParams.Params["IsGiveUpBid"];
                }
                if (UrlProtocolParams.Params.ContainsKey("OrganizationName"))
                {
                    Consts.OrganizationName = UrlProtocolParams.Params["OrganizationName"];
                }
                if (UrlProtocolParams.Params.ContainsKey("BidStartTime"))
                {
                    Consts.BidStartTime = UrlProtocolParams.Params["BidStartTime"];
                }
                if (UrlProtocolParams.Params.ContainsKey("BidEndTime"))
                {
                    Consts.BidEndTime = UrlProtocolParams.Params["BidEndTime"];
                }
                if (UrlProtocolParams.Params.ContainsKey("bidDocumentType"))
                {
                    Consts.bidDocumentType = UrlProtocolParams.Params["bidDocumentType"];
                }
                if (UrlProtocolParams.Params.ContainsKey("currentRoundsCode"))
                {
                    Consts.currentRoundsCode = UrlProtocolParams.Params["currentRoundsCode"];
                }

                // The key names differ in case, for example "packId" and "tenderNoNumber" against
                // "PackCode". Lookups use these exact spellings.
                if (UrlProtocolParams.Params.ContainsKey("packId"))
                {
                    packId = UrlProtocolParams.Params["packId"].Trim();
                }
                if (UrlProtocolParams.Params.ContainsKey("tenderNoNumber"))
                {
                    tenderNoNumber = UrlProtocolParams.Params["tenderNoNumber"].Trim();
                }
                if (UrlProtocolParams.Params.ContainsKey("TenderNo"))
                {
                    // As with PackCode, TenderNo is kept trimmed in TenderNo and untouched in
                    // TenderNo_Old.
                    tenderNo = UrlProtocolParams.Params["TenderNo"].Trim();
                    tenderNoOld = UrlProtocolParams.Params["TenderNo"];
                }
                if (UrlProtocolParams.Params.ContainsKey("biddingBudget"))
                {
                    Consts.BiddingBudget = UrlProtocolParams.Params["biddingBudget"];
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
                //用户类型
                if (UrlProtocolParams.Params.ContainsKey("loginUserType"))
                {
                    Consts.LoginUserType = UrlProtocolParams.Params["loginUserType"];
                }

                // The gathered locals are published to Consts in one place. Keys that were missing
                // become empty strings here.
                Consts.TenderNoNumber = tenderNoNumber;
                Consts.TenderNo = tenderNo;
                Consts.TenderName = tenderName;
                Consts.PackId = packId;
                Consts.PackCode = packCode;
                Consts.PackName = packName;
                Consts.BidPath = bidPath;
                Consts.TenderNo_Old = tenderNoOld;
                Consts.PackCode_Old = packCode_New;
                // Marks that this start came from a downloaded project and not from a plain local
                // folder.
                Consts.IsCreateByDownLoadProject = true;

                // If the project folder does not exist, the else branch shows a message and
                // returns, so the main form never opens.
                if (Directory.Exists(Consts.BidPath))
                {
                    if (Consts.IsMultipleRounds)
                    {
                        // With several rounds, the round code is appended straight to the edit
                        // directory name with no separator, so each round gets its own edit folder
                        // under BidPath.
                        Consts.BidEditPath = Path.Combine(Consts.BidPath, Consts.BidEditDirectory + Consts.currentRoundsCode);
                    }
                    else
                    {
                        Consts.BidEditPath = Path.Combine(Consts.BidPath, Consts.BidEditDirectory);
                    }

                    if (!Directory.Exists(Consts.BidEditPath))
                    {
                        Directory.CreateDirectory(Consts.BidEditPath);
                    }

                    // Only files directly in BidPath are counted. A BidPath holding just
                    // subfolders, such as the edit folder, makes its parent the pack folder.
                    string[] filePaths = Directory.GetFiles(Consts.BidPath);
                    string PackPath = String.Empty;
                    if (filePaths == null || filePaths.Length == 0)
                    {
                        // Trailing separators are trimmed first because Directory.GetParent on a
                        // path ending in a separator would return the same folder rather than its
                        // parent.
                        DirectoryInfo directory = Directory.GetParent(Consts.BidPath.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));
                        PackPath = directory.FullName;
                    }
                    else
                    {
                        PackPath = Consts.BidPath;
                    }
                    string tempFilepathnew = Path.Combine(PackPath, "BidFileIndex.xml");
                    string evalfactortempFilepath = Path.Combine(PackPath, "EvaluationFactors.xml");
                    string BidPricetempFilepath = Path.Combine(PackPath, "BidPrice.xml");
                    LogHelper.WriteLog(tempFilepathnew);
                    // Each of the three pack files is copied from the template only when missing.
                    // CopyMouldFile does not overwrite, so this check is needed to keep File.Copy
                    // from throwing on an existing file.
                    if (!File.Exists(tempFilepathnew))
                    {
                        CopyMouldFile("BidFileIndex.xml", PackPath);
                    }
                    LogHelper.WriteLog(BidPricetempFilepath);
                    if (!File.Exists(BidPricetempFilepath))
                    {
                        CopyMouldFile("BidPrice.xml", PackPath);
                    }
                    // Records whether EvaluationFactors.xml came from the template. Only factors
                    // that were already present, and so came with the tender data, are parsed
                    // below.
                    bool isNeedEvalFactorItemXml = false;
                    if (!File.Exists(evalfactortempFilepath))
                    {
                        isNeedEvalFactorItemXml = true;
                        CopyMouldFile("EvaluationFactors.xml", PackPath);
                    }

                    // An empty edit folder means a first open for this pack or round. The whole
                    // set-up below runs only then, while the else branch handles reopening.
                    string[] filePaths1 = Directory.GetFiles(Consts.BidEditPath);
                    if (filePaths1 == null || filePaths1.Length == 0)
                    {
                        // Copies the pack files into the edit folder. Price tables of other packs
                        // and technology-standard files are filtered out, as set by
                        // Consts.PackCode and Consts.PackId above.
                        CopyMouldFiles(PackPath, Consts.BidEditPath);

                        // Factor data is parsed only when EvaluationFactors.xml was already in the
                        // pack folder. A freshly copied template file is not parsed.
                        if (!isNeedEvalFactorItemXml)
                        {
                            EvalFactorHelper.GetEvalFactorXmlData();

                            LogHelper.WriteLog("如果指标不是从模板复制，而是来源与实际招标文件，则从中解析出需要的指标  ——   完成");
                        }

                        try
                        {
                            string bidFileIndexFile = Consts.BidEditPath + "\\BidFileIndex.xml";

                            if (File.Exists(bidFileIndexFile))
                            {
                                // The index is read from the edit-folder copy just made. That
                                // copy, and not the pack original, is rewritten below.
                                List<BidFileIndexItem> items = XmlSerializerHelper.DeserializerFromFile<List<BidFileIndexItem>>(bidFileIndexFile, "bidFileItemList");
                                // The loop walks backwards so RemoveAt does not shift items that
                                // have not been visited yet. Only entries of type "BidPrice" stay.
                                for (int i = items.Count - 1; i >= 0; i--)
                                {
                                    if (items[i].Type == "BidPrice")
                                    {
                                        // Price entries point at a PDF named after the entry. For
                                        // example, an item named "Quote" gets the FileName
                                        // "Quote.pdf".
                                        items[i].FileName = items[i].Name + ".pdf";
                                    }
                                    else
                                    {
                                        items.RemoveAt(i);
                                    }
                                }

                                // Reading TenderStruct.xml is controlled by an application
                                // setting. When it is off, IsNeedBidFileStruct is left unchanged
                                // and only the price entries are written.
                                bool isReadStruct = SettingConfig.SystemConfigManager().GetAppSettingsIsReadForTenderStruct();
                                if (isReadStruct)
                                {
                                    string structsFile = Consts.BidEditPath + "\\TenderStruct.xml";
                                    List<BidFileIndexItem> tempChapters = null;
                                    try
                                    {
                                        if (File.Exists(structsFile))
                                        {
                                            // AnalysisTenderStruct also copies chapter documents
                                            // into the edit folder and may write
                                            // BidFileDataItem.xml. The qualification library is
                                            // then refreshed, but only when a TenderStruct.xml
                                            // exists.
                                            tempChapters = AnalysisTenderStruct(structsFile, PackPath);
                                            InitQualifications();
                                        }
                                    }
                                    catch (Exception ex)
                                    {

                                        FrmMessage.ShowAutoHideMessageBox("读取结构化信息异常\n" + ex.Message);
                                        LogHelper.WriteLog("读取结构化信息异常！", ex);
                                    }

                                    // Structured chapters are appended after the price entries, so
                                    // the rebuilt index lists price items first.
                                    if (tempChapters != null && tempChapters.Count > 0)
                                    {
                                        //有结构化审查项，需要投标文件编制
                                        Consts.IsNeedBidFileStruct = true;

                                        items.AddRange(tempChapters);
                                    }
                                    else
                                    {
                                        //无结构化审查项，无需投标文件编制
                                        Consts.IsNeedBidFileStruct = false;
                                    }
                                }

                                //生成新的BidFileIndex.xml
                                try
                                {
                                    // A failed write is logged only. The backup step below can
                                    // then restore the index from BidFileIndexBackup.xml when the
                                    // written file lacks the expected header.
                                    XmlSerializerHelper.SerializerToFile<List<BidFileIndexItem>>(items, "bidFileItemList", bidFileIndexFile);
                                }
                                catch (Exception ex)
                                {
                                    LogHelper.WriteLog("生产索引文件失败：" + ex);
                                }

                                // Runs after every rewrite. A valid index is copied to the backup,
                                // and an invalid one is replaced from a valid backup.
                                BackUpBidIndexFile(bidFileIndexFile);
                            }
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog("重新生成BidFileIndex.xml 去掉非报价的其他节点 错误：", ex);
                        }
                        LogHelper.WriteLog("重新生成BidFileIndex.xml 去掉非报价的其他节点  ——   完成");

                        //修改DocProps.xml BidFileGuid和AppVersion
                        string docPropsFile = Consts.BidEditPath + "\\DocProps.xml";
                        // DocProps.xml is rewritten only when present. A template without it gets
                        // no new identifier.
                        if (File.Exists(docPropsFile))
                        {
                            DocProps item = XmlSerializerHelper.DeserializerFromFile<DocProps>(docPropsFile);
                            // Each first open gets a fresh identifier. The "N" format gives 32 hex
                            // digits without hyphens.
                            item.BidFileGuid = Guid.NewGuid().ToString("N");
                            item.AppVersion = GetLocalVersion();

                            XmlSerializerHelper.SerializerToFile<DocProps>(item, docPropsFile);
                        }

                        LogHelper.WriteLog(" 重新生成BidFileIndex.xml 去掉非报价的其他节点  ——   完成");
                    }
                    else
                    {
                        //是否需要投标文件编制
                        bool isReadStruct = SettingConfig.SystemConfigManager().GetAppSettingsIsReadForTenderStruct();
                        // On a reopen, the structure is read again only to set
                        // IsNeedBidFileStruct. The index file is not rebuilt, but
                        // AnalysisTenderStruct still overwrites the chapter documents it copies
                        // into the edit folder.
                        if (isReadStruct)
                        {
                            string structsFile = Consts.BidEditPath + "\\TenderStruct.xml";
                            List<BidFileIndexItem> tempChapters = null;
                            try
                            {
                                // As on first open, both the chapter analysis and the
                                // qualification refresh depend on TenderStruct.xml existing in the
                                // edit folder.
                                if (File.Exists(structsFile))
                                {
                                    tempChapters = AnalysisTenderStruct(structsFile, PackPath);
                                    InitQualifications();
                                }
                            }
                            catch (Exception ex)
                            {

                                FrmMessage.ShowAutoHideMessageBox("读取结构化信息异常\n" + ex.Message);
                                LogHelper.WriteLog("读取结构化信息异常！", ex);
                            }

                            if (tempChapters != null && tempChapters.Count > 0)
                            {
                                //有结构化审查项，需要投标文件编制
                                Consts.IsNeedBidFileStruct = true;
                            }
                            else
                            {
                                //无结构化审查项，无需投标文件编制
                                Consts.IsNeedBidFileStruct = false;
                            }

                        }
                        //财务审计报告xml模板是否需要复制覆盖
                        CopyFinaceFrmXML();
                    }
                }
                else
                {
                    // BidPath is shown in the message so the user can see which folder was
                    // missing.
                    string content = string.Format("无法正常启动，原因：{0}不存在", Consts.BidPath);
                    MessageBox.Show(content, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    return;
                }
            }

            // The main form starts only after all Consts values and edit-folder files are ready,
            // because it reads them while loading.
            Application.Run(new FrmMain());
        }

        /// <summary>
        /// 分析结构数据
        /// </summary>
        /// <param name="_structsFile">文件路劲</param>
        /// <param name="tempDirectory">临时目录</param>
        /// <returns></returns>
        private static List<BidFileIndexItem> AnalysisTenderStruct(string _structsFile, string tempDirectory)
        {
            // Chapters are read from the "chapterList" root. Each chapter with IsNeedResponse "Y"
            // becomes one index item, and the rest only feed the qualification check.
            List<TenderStruct> chapters = XmlSerializerHelper.DeserializerFromFile<List<TenderStruct>>(_structsFile, "chapterList");

            List<BidFileIndexItem> chapters_tempTndxItem = new List<BidFileIndexItem>();
            List<BidFileDataItem> bidFileDataItems = new List<BidFileDataItem>();

            // Holds the responding business chapter of type EnterpriseQualification when there is
            // one. It decides which clean-up runs after the loop.
            BidFileIndexItem EnterpriseQualification = null;
            // Holds the id of any EnterpriseQualification chapter, whether it responds or not. If
            // several chapters have that type, the last one read wins.
            string enableQualification = "";

            foreach (TenderStruct chapter in chapters)
            {
                // This test runs before the response filter, so a non-responding qualification
                // chapter is still recorded.
                if (chapter.RelChapterType == "EnterpriseQualification")
                {
                    enableQualification = chapter.id;
                }

                if (chapter.IsNeedResponse == "Y")
                {
                    BidFileIndexItem indexItem = new BidFileIndexItem();
                    indexItem.Id = chapter.id;

                    // Level "1" chapters become roots with an empty parent id. Deeper chapters
                    // keep the parent id from the file.
                    if (chapter.Level == "1")
                        indexItem.PId = "";
                    else
                        indexItem.PId = chapter.ParentId;

                    indexItem.Name = chapter.Name;
                    indexItem.FileName = chapter.fileName;

                    // An empty related type is replaced with Consts.DefaultTypeName on the chapter
                    // itself, and the same value is copied to the index item.
                    chapter.RelChapterType = string.IsNullOrEmpty(chapter.RelChapterType) ? Consts.DefaultTypeName : chapter.RelChapterType;
                    indexItem.ChapterType = chapter.RelChapterType;

                    indexItem.FilePath = chapter.FilePath;
                    // "01" marks business chapters and "02" technical ones. Any other code is
                    // logged, and the item is still added with its Type left unset.
                    if (chapter.ChapterType == "01")
                    {
                        indexItem.Type = Consts.BusinessTypeName;
                        if (indexItem.ChapterType == "EnterpriseQualification")
                        {
                            EnterpriseQualification = indexItem;
                        }
                    }
                    else if (chapter.ChapterType == "02")
                    {
                        indexItem.Type = Consts.TechnologyTypeName;
                    }
                    else
                    {
                        LogHelper.WriteLog("招标文件数据错误！" + chapter.Name + " RelChapterType属性错误！");
                    }

                    // The relative FilePath must stay inside both the source folder and the edit
                    // folder after combining. A rooted path or a "..\" path that resolves outside
                    // either one is skipped, so no file is read or written outside them.
                    if (!string.IsNullOrEmpty(indexItem.FilePath)
                        && IsInsideFolder(tempDirectory, Path.Combine(tempDirectory, indexItem.FilePath))
                        && IsInsideFolder(Consts.BidEditPath, Path.Combine(Consts.BidEditPath, indexItem.FilePath)))
                    {
                        // Only chapters whose template document exists become data items and have
                        // their file copied. Others are still listed in the index without OperType
                        // set.
                        if (File.Exists(Path.Combine(tempDirectory, indexItem.FilePath)))
                        {
                            BidFileDataItem item = new BidFileDataItem();
                            item.DocId = indexItem.Id;
                            item.DocName = indexItem.Name;
                            item.IsComplete = false;
                            item.IsEdited = false;
                            item.DocPath = indexItem.FilePath;
                            bidFileDataItems.Add(item);
                            // The chapter is filled in its Word file (244's fill form shows its fields for "01").
                            indexItem.OperType = "01";
                            CopyChaptersTempDoc(Path.Combine(tempDirectory, indexItem.FilePath), Path.Combine(Consts.BidEditPath, indexItem.FilePath));
                        }
                    }

                    chapters_tempTndxItem.Add(indexItem);
                }
            }
            if (bidFileDataItems.Count > 0)
            {
                string configFile = Path.Combine(Consts.BidEditPath, Path.Combine(Path.GetDirectoryName(bidFileDataItems[0].DocPath), "BidFileDataItem.xml"));
                if (!File.Exists(configFile))
                {
                    // An existing data-item file is never overwritten, so completion flags saved
                    // earlier survive a reopen.
                    XmlSerializerHelper.SerializerToFile<List<BidFileDataItem>>(bidFileDataItems, "ListBidFileDataItem", configFile);
                }
                // The path is published even when the file already existed, so later code always
                // finds the data-item list.
                Consts.BidFileDataItemFilePath = configFile;
            }
            // If the qualification chapter is among the responding business items, it is checked
            // for children. If it exists only as a non-responding chapter, the items under it are
            // removed instead.
            if (EnterpriseQualification != null)
            {
                //企业资格(子节点全为非主要情况)
                bool isokQ = false;
                // Children are found by matching PId against the qualification item's id. Only
                // items that passed the response filter count.
                foreach (BidFileIndexItem item in chapters_tempTndxItem)
                {
                    if (item.PId == EnterpriseQualification.Id)
                    {
                        isokQ = true;
                        break;
                    }
                }
                if (!isokQ)
                {
                    // A qualification chapter with no responding children is given a distinct
                    // chapter type, so it can be told apart from one that has sub-items.
                    EnterpriseQualification.ChapterType = "EmptyEnterpriseQualification";
                }
            }
            else if (!string.IsNullOrEmpty(enableQualification))
            {
                // The loop runs backwards because items are removed while it goes. Only direct
                // children of the qualification chapter are removed; deeper descendants stay.
                for (int i = chapters_tempTndxItem.Count - 1; i >= 0; i--)
                {
                    if (chapters_tempTndxItem[i].PId == enableQualification)
                    {
                        chapters_tempTndxItem.Remove(chapters_tempTndxItem[i]);
                    }
                }
            }

            return chapters_tempTndxItem;
        }

        /// <summary>
        /// 判断路径是否位于指定目录之内
        /// </summary>
        private static bool IsInsideFolder(string baseFolder, string path)
        {
            // Both paths are made absolute, and the base ends with one separator. Without that
            // separator, "C:\a" would match "C:\ab\x". An empty base stands for the current
            // directory.
            string fullBase = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(path);
            // The prefix test ignores case, matching Windows path rules. A path equal to the base
            // itself, without a trailing separator, does not count as inside.
            return fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
        }

        //备份索引文件
        private static void BackUpBidIndexFile(string bidIndexFile)
        {
            // The backup sits next to the index in the edit folder. Which way the copy goes
            // depends on which file has the expected header.
            string bidIndexBackupFile = Consts.BidEditPath + "\\BidFileIndexBackup.xml";
            // A file counts as valid only when it starts with this exact XML declaration, CRLF and
            // root element with its namespace. Any difference in spacing or line ending counts as
            // invalid.
            string startStr = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<bidFileItemList xmlns=\"http://www.e-bidding.org\">";     //文件起始符
            if (File.Exists(bidIndexFile))
            {
                string content = File.ReadAllText(bidIndexFile);
                // A valid index refreshes the backup with overwrite. An invalid index is left
                // alone unless a valid backup can replace it.
                if (content.StartsWith(startStr))
                {
                    File.Copy(bidIndexFile, bidIndexBackupFile, true);
                }
                else
                {
                    if (File.Exists(bidIndexBackupFile))
                    {
                        string content1 = File.ReadAllText(bidIndexBackupFile);
                        if (content1.StartsWith(startStr))
                        {
                            File.Copy(bidIndexBackupFile, bidIndexFile, true);
                        }
                    }
                }
            }
            else
            {
                // A missing index is rebuilt from the backup, but only when the backup passes the
                // same header test.
                if (File.Exists(bidIndexBackupFile))
                {
                    string content1 = File.ReadAllText(bidIndexBackupFile);
                    if (content1.StartsWith(startStr))
                    {
                        File.Copy(bidIndexBackupFile, bidIndexFile, true);
                    }
                }
            }
        }

        #region 获取本地版本

        /// <summary>
        /// Returns the text of the Version/Local node from the version.client file in the start-up
        /// folder, or an empty string on any failure.
        /// </summary>
        private static string GetLocalVersion()
        {
            string localResult = string.Empty;
            XmlDocument doc = new XmlDocument();
            try
            {
                string startUpPath = WELRITEC.BaseLibrary.Application.GetApplicationStartupRootPath();
                // A separator is appended before combining. Path.Combine still gives a
                // single-separator path because the left side already ends with one.
                string clientVersionFile = Path.Combine(startUpPath + System.IO.Path.DirectorySeparatorChar, "version.client");
                doc.Load(clientVersionFile);
                if (!string.IsNullOrEmpty(doc.InnerXml))
                {
                    // If the node is missing, the access on the next line throws, the catch below
                    // handles it, and the method returns an empty string.
                    XmlNode node = doc.SelectSingleNode("//Version/Local");
                    localResult = node.InnerXml;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so a bad version file leaves AppVersion in
                // DocProps.xml empty instead of stopping start-up.
                LogHelper.WriteLog(ex.Message, ex);

                localResult = string.Empty;
            }

            return localResult;
        }

        #endregion

        /// <summary>
        /// 打开文件方式启动
        /// </summary>
        /// <param name="args"></param>
        private static void StartBidFileMakerByCommond(string[] args)
        {
            // The control object does the unzipping and opening. It has to exist before the edit
            // folder is cleared and the file is extracted.
            FrmMainControl control = new FrmMainControl();

            //设置项目路劲
            Consts.BidPath = WELRITEC.BaseLibrary.Application.GetApplicationProjectDataPath();

            //编辑文件路径
            string editPathRoot = Path.Combine(Consts.BidPath, Consts.BidEditDirectory);

            // A new GUID folder under the edit root gives each opened file its own edit folder, so
            // opening files one after another does not mix their contents.
            string guid = Guid.NewGuid().ToString("N");
            Consts.BidEditPath = Path.Combine(editPathRoot, guid);
            if (!Directory.Exists(Consts.BidEditPath))
            {
                Directory.CreateDirectory(Consts.BidEditPath);
            }
            // A file start is not a downloaded project, just as in the two-parameter local start.
            Consts.IsCreateByDownLoadProject = false;

            //先删除所有附件文件
            control.ClearEtbPath();

            //解压ETB文件
            if (args.Length == 1)
            {
                //解压文件
                if (!control.UnZipAndUnEncEtbFile(args[0]))
                {
                    // On failure, the method returns before Application.Run, so no main form
                    // opens.
                    FrmMessage.Show("解压或解密投标文件失败！");
                    return;
                }

                //打开解压后的文件
                control.OpenEtbFile(args[0]);
            }

            // The main form opens whether or not the argument check above passed. IsByFileStart
            // only sends exactly one argument here, so in this flow that check always holds.
            Application.Run(new FrmMain());
        }

        /// <summary>
        /// 文件(.etb/BidFileMaker.exe)方式启动
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        private static bool IsByFileStart(string[] args)
        {
            // Returns true only for exactly one argument naming an existing file after trimming.
            // Two or more arguments always go the protocol way, even if the first names a file.
            bool result = false;

            if (args != null && args.Length > 0)
            {
                if (args.Length == 1 && File.Exists(args[0].Trim()))
                {
                    LogHelper.WriteLog(args[0]);

                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// 从指定目录复制模板文件至指定目录
        /// </summary>
        /// <param name="destPath"></param>
        private static void CopyMouldFiles(string destPath)
        {
            // Only files directly in the template folder are copied. Subfolders are not visited.
            string mouldPath = WELRITEC.BaseLibrary.Application.GetBidMakerTemplatePath();

            string[] filePaths = Directory.GetFiles(mouldPath);
            foreach (string path in filePaths)
            {
                // The name filters below use Contains and not an extension check, so any name with
                // ".zip" or ".bak" anywhere in it is skipped.
                FileInfo file = new FileInfo(path);

                //去掉压缩文件
                if (file.Name.Contains(".zip")) continue;
                //去掉备份文件
                if (file.Name.Contains(".bak")) continue;

                string destFileName = Path.Combine(destPath, file.Name);

                // Existing files in the destination are kept, so repeated starts never overwrite
                // edited copies.
                if (!File.Exists(destFileName))
                    File.Copy(path, destFileName);
            }
        }

        /// <summary>
        /// 复制模板文件 
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <param name="destDirectory">复制目标路径</param>
        private static void CopyMouldFile(string fileName, string destDirectory)
        {
            // File.Copy below does not overwrite and throws if the target exists. Callers check
            // that the target is missing first. A missing template file is skipped without a
            // message.
            string strPath = WELRITEC.BaseLibrary.Application.GetBidMakerTemplatePath() + System.IO.Path.DirectorySeparatorChar + fileName;
            if (File.Exists(strPath))
            {
                File.Copy(strPath, Path.Combine(destDirectory, fileName));
            }
        }

        /// <summary>
        /// 从指定目录复制模板文件至指定目录
        /// </summary>
        /// <param name="sourcePath"></param>
        /// <param name="destPath"></param>
        private static void CopyMouldFiles(string sourcePath, string destPath)
        {
            // Holds the PackIds of price tables belonging to other packs. It stays null, so
            // nothing is excluded, when there is no current PackCode or when the price-table index
            // lists one pack or fewer.
            List<string> packCodes = null;//需要进行排除的报价表packCode
            if (!string.IsNullOrEmpty(Consts.PackCode))
            {
                string bidPriceTableIndexFile = sourcePath + @"\BidPriceTableIndex.xml";
                if (File.Exists(bidPriceTableIndexFile))
                {
                    List<BidPriceTableItemInfo> items = XmlSerializerHelper.DeserializerFromFile<List<BidPriceTableItemInfo>>(bidPriceTableIndexFile, "BidPriceTableInfoList");
                    // With a single entry there is nothing to exclude, so only lists with more
                    // than one pack build the exclusion list.
                    if (items != null && items.Count > 1)
                    {
                        packCodes = new List<string>();
                        foreach (BidPriceTableItemInfo item in items)
                        {
                            // A pack is excluded only when both its code and its id differ from
                            // the current ones. Its PackId is then matched against file names. For
                            // example, with packs P1 and P2 and current P1, files whose names
                            // contain P2's id are skipped.
                            if (item.PackCode.Trim() != Consts.PackCode && item.PackId.Trim() != Consts.PackId)
                            {
                                packCodes.Add(item.PackId.Trim());
                            }
                        }
                    }
                }
            }

            // Lower-cased names of technology-standard files, plus the index file itself, that are
            // not copied into the edit folder.
            List<string> tsi = null;//需要进行排除的技术标准
            string tervsi = Path.Combine(sourcePath, "TechnologyStandardIndex.xml");
            // When the index file is absent or empty, tsi stays null and no standard files are
            // excluded.
            if (File.Exists(tervsi))
            {
                var tis = XmlSerializerHelper.DeserializerFromFile<List<TechnologyStandardIndex>>(tervsi, "TechnologyStandardList");
                if (tis != null && tis.Count > 0) //有技术标准引用
                {
                    tsi = new List<string>();
                    tsi.Add("technologystandardindex.xml");
                    foreach (var ts in tis)
                    {
                        // Names are stored in lower case and compared with the lower-cased file
                        // name below, so the match ignores case.
                        tsi.Add(ts.ActualFileName.ToLower());//技术标准文件名(不区分大小写)
                    }
                }
            }

            // Only top-level files of the source folder are considered. The edit folder itself, a
            // subfolder of BidPath, is never copied into itself.
            string[] filePaths = Directory.GetFiles(sourcePath);
            try
            {
                foreach (string path in filePaths)
                {
                    FileInfo file = new FileInfo(path);

                    //去掉压缩文件
                    if (file.Name.Contains(".zip")) continue;
                    //去掉备份文件
                    if (file.Name.Contains(".bak")) continue;

                    string destFileName = Path.Combine(destPath, file.Name);

                    // Files already in the destination are skipped before the filters run, so
                    // overwrite=true in the copy below only matters if a file appears between the
                    // check and the copy.
                    if (!File.Exists(destFileName))
                    {
                        bool isok;

                        //不拷贝当前报价不会参与的报价表
                        isok = false;
                        // A file is skipped when its name contains any excluded PackId.
                        if (packCodes != null)
                        {
                            foreach (string packCode in packCodes)
                            {
                                if (file.Name.Contains(packCode))
                                {
                                    isok = true;
                                    break;
                                }
                            }
                        }
                        if (isok) continue;

                        //不拷贝技术标准文件
                        isok = false;
                        // Technology-standard files are skipped by exact file name, ignoring case.
                        if (tsi != null && tsi.Contains(file.Name.ToLower()))
                        {
                            isok = true;
                        }
                        if (isok) continue;

                        //可以拷贝模板文件
                        File.Copy(path, destFileName, true);
                    }
                }

                LogHelper.WriteLog("复制指定模板目录中的文件到指定目录  ——   完成");
            }
            catch (Exception ex)
            {
                // One failure stops the rest of the loop. Files after the failing one are not
                // copied, and the error is only logged.
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// 复制文件至目标文件
        /// </summary>
        /// <param name="sourcefileName">源文件</param>
        /// <param name="destfileName">目标文件</param>
        private static void CopyChaptersTempDoc(string sourcefileName, string destfileName)
        {
            // The target folder is created first because chapter paths may point into subfolders
            // that are not yet in the edit folder.
            string destFileDir = Path.GetDirectoryName(destfileName);
            if (!Directory.Exists(destFileDir))
            {
                Directory.CreateDirectory(destFileDir);
            }

            try
            {
                // Overwrites on purpose, so the chapter template always replaces the edit copy. A
                // copy error is logged and the caller goes on.
                File.Copy(sourcefileName, destfileName, true);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("拷贝小范本文件时出错：", ex);
            }
        }
        #region 更新数据文件

        /// <summary>
        /// 初始化资质库
        /// </summary>
        public static void InitQualifications()
        {
            // The template library sits under the application start-up root, and the user's copy
            // under the configured work path. The three steps below keep the copy in step with the
            // template.
            string bidLibraryTemplatePath = Path.Combine(WELRITEC.BaseLibrary.Application.GetApplicationStartupRootPath(), "Template\\BidLibrary\\Qualifications");
            string bidLibraryPath = SettingConfig.SystemConfigManager().GetWorkPath() + @"\Qualifications";
            string bidLibraryTnXmlPath = bidLibraryPath + "\\BidFileCategory.xml";

            //1.验证数据文件是否存在，如不存在则从模板复制
            InitDirectory(bidLibraryTemplatePath, bidLibraryPath, bidLibraryTnXmlPath);

            //2.读取标书库模板文件版本信息与本地目录结构信息，更新数据文件
            UpdateXMLByTempVersion(bidLibraryTemplatePath, bidLibraryPath);
            //3.检查数据
            CheckDataFile(bidLibraryTemplatePath, bidLibraryPath);
        }

        /// <summary>
        /// 初始化资质库及目录XML文件 
        /// </summary>
        /// <param name="bidLibraryTemplatePath"></param>
        /// <param name="bidLibraryPath"></param>
        /// <param name="bidLibraryTnXmlPath"></param>
        public static void InitDirectory(string bidLibraryTemplatePath, string bidLibraryPath, string bidLibraryTnXmlPath)
        {
            // A missing library gets a full copy. An existing one only has missing categories
            // filled in, so user data in present folders is kept.
            if (!Directory.Exists(bidLibraryPath))
            {
                CopyDirectory(bidLibraryTemplatePath, bidLibraryPath);
            }
            else
            {
                // The category list is restored from the template when absent, because the loop
                // below reads it.
                if (!File.Exists(bidLibraryTnXmlPath))
                {
                    File.Copy(Path.Combine(bidLibraryTemplatePath, "BidFileCategory.xml"), Path.Combine(bidLibraryPath, "BidFileCategory.xml"));
                }

                // Each category's FilePath is a folder under the library. Every one that is
                // missing locally is copied whole from the template.
                List<BidFileCategory> bidFileCategories = XmlSerializerHelper.DeserializerFromFile<List<BidFileCategory>>(bidLibraryTnXmlPath, "BidFileCategorys");

                foreach (BidFileCategory item in bidFileCategories)
                {
                    if (!Directory.Exists(Path.Combine(bidLibraryPath, item.FilePath)))
                    {
                        CopyDirectory(Path.Combine(bidLibraryTemplatePath, item.FilePath), Path.Combine(bidLibraryPath, item.FilePath));
                    }
                }
            }
        }

        /// <summary>
        /// 客户端启动时检测财务审计报告是否需要更新
        /// </summary>
        public static void CopyFinaceFrmXML()
        {
            // Uses the same template and library paths as InitQualifications, but touches only the
            // finance form files.
            string bidLibraryTemplatePath = Path.Combine(WELRITEC.BaseLibrary.Application.GetApplicationStartupRootPath(), "Template\\BidLibrary\\Qualifications");
            string bidLibraryPath = SettingConfig.SystemConfigManager().GetWorkPath() + @"\Qualifications";
            string bidLibraryTnXmlPath = bidLibraryPath + "\\BidFileCategory.xml";
            // When the local category list is missing, nothing is copied. The library is assumed
            // not to have been set up yet.
            if (File.Exists(bidLibraryTnXmlPath))
            {
                List<BidFileCategory> bidFileCategories = XmlSerializerHelper.DeserializerFromFile<List<BidFileCategory>>(bidLibraryTnXmlPath, "BidFileCategorys");
                foreach (BidFileCategory item in bidFileCategories)
                {
                    // Only the category whose FilePath is exactly "Finance" is refreshed, and the
                    // loop stops at the first one.
                    if (item.FilePath == "Finance")
                    {
                        if (File.Exists(Path.Combine(bidLibraryTemplatePath, item.FilePath) + @"\FinanceFrm.xml"))
                        {
                            // Unlike the other copies here, the finance form files are overwritten
                            // on every start, so the template version always replaces the local
                            // one.
                            File.Copy(Path.Combine(bidLibraryTemplatePath, item.FilePath) + @"\FinanceFrm.xml", Path.Combine(bidLibraryPath, item.FilePath) + @"\FinanceFrm.xml", true);
                        }
                        if (File.Exists(Path.Combine(bidLibraryTemplatePath, item.FilePath) + @"\FinanceFrm.en-US.xml"))
                        {
                            File.Copy(Path.Combine(bidLibraryTemplatePath, item.FilePath) + @"\FinanceFrm.en-US.xml", Path.Combine(bidLibraryPath, item.FilePath) + @"\FinanceFrm.en-US.xml", true);
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 复制文件
        /// </summary>
        /// <param name="sourceDirPath"></param>
        /// <param name="saveDirPath"></param>
        public static void CopyDirectory(string sourceDirPath, string saveDirPath)
        {
            // Copies a folder tree recursively, adding only files that are missing and never
            // replacing existing ones.
            try
            {
                if (!Directory.Exists(saveDirPath))
                {
                    Directory.CreateDirectory(saveDirPath);
                }

                string[] files = Directory.GetFiles(sourceDirPath);
                foreach (string file in files)
                {
                    string pFilePath = Path.Combine(saveDirPath, Path.GetFileName(file));
                    // Existing files are kept even when their content differs, so user-edited
                    // library data survives.
                    if (File.Exists(pFilePath))
                    {
                        //只复制不存在
                        continue;
                    }
                    else
                        File.Copy(file, pFilePath, true);
                }
                // Each subfolder is copied by recursion. Each level catches and logs its own
                // errors, so one failing subfolder does not stop its siblings.
                string[] dirs = Directory.GetDirectories(sourceDirPath);
                foreach (string dir in dirs)
                {
                    CopyDirectory(dir, Path.Combine(saveDirPath, Path.GetFileName(dir)));
                }
            }
            catch (Exception ex)
            {
                // An error at this level stops the rest of this folder's files and subfolders, and
                // is only logged.
                LogHelper.WriteLog("复制文件出错", ex);
            }
        }

        /// <summary>
        /// 根据数据文件版本信息更新
        /// </summary>
        /// <param name="bidLibraryTemplatePath">标书库模板路径</param>
        /// <param name="bidLibraryPath">标书库路径</param>
        public static void UpdateXMLByTempVersion(string bidLibraryTemplatePath, string bidLibraryPath)
        {
            // Both BidFileVersion.xml files list entries with a Type, a Version and a FilePath.
            // Entries are matched by Type, and template files replace local ones when the template
            // version is newer.
            if (File.Exists(Path.Combine(bidLibraryTemplatePath, "BidFileVersion.xml")))
            {
                // Without a local version file, the else branch copies the template version file
                // and every listed file.
                if (File.Exists(Path.Combine(bidLibraryPath, "BidFileVersion.xml")))
                {
                    List<WELRITEC.QualificationModels.BidFileModel.BidFileVersion> tempBidFileVersions = new List<WELRITEC.QualificationModels.BidFileModel.BidFileVersion>();
                    List<WELRITEC.QualificationModels.BidFileModel.BidFileVersion> tarBidFileVersions = new List<WELRITEC.QualificationModels.BidFileModel.BidFileVersion>();
                    // If either file cannot be read, the local version file is replaced by the
                    // template's and read again. Every entry then matches at an equal version, so
                    // only entries new to the template are copied.
                    try
                    {
                        tempBidFileVersions = BidLibrary.OperationData.GetBidFileConfigVersion(Path.Combine(bidLibraryTemplatePath, "BidFileVersion.xml"));
                        tarBidFileVersions = BidLibrary.OperationData.GetBidFileConfigVersion(Path.Combine(bidLibraryPath, "BidFileVersion.xml"));
                    }
                    catch
                    {
                        File.Copy(Path.Combine(bidLibraryTemplatePath, "BidFileVersion.xml"), Path.Combine(bidLibraryPath, "BidFileVersion.xml"), true);
                        tarBidFileVersions = BidLibrary.OperationData.GetBidFileConfigVersion(Path.Combine(bidLibraryPath, "BidFileVersion.xml"));
                    }

                    // Each template entry is looked up in the local list by Type. At most one
                    // local entry is updated, because the loop breaks on the first match.
                    foreach (WELRITEC.QualificationModels.BidFileModel.BidFileVersion temp in tempBidFileVersions)
                    {
                        WELRITEC.QualificationModels.BidFileModel.BidFileVersion temp_1 = temp;
                        bool isEx = false;
                        foreach (WELRITEC.QualificationModels.BidFileModel.BidFileVersion tar in tarBidFileVersions)
                        {
                            if (temp_1.Type == tar.Type)
                            {
                                isEx = true;
                                // Compares only the text after the first dot of each version,
                                // segment by segment, numerically where possible. For example,
                                // local "1.2" against template "1.3" compares "2" with "3", which
                                // is less, so the template file overwrites the local copy.
                                if (CompareVersionText(tar.Version, temp_1.Version) < 0)
                                {
                                    // The copy goes to the local entry's FilePath, not the
                                    // template's. If the two paths differ, the local path is the
                                    // one overwritten.
                                    File.Copy(Path.Combine(bidLibraryTemplatePath, temp_1.FilePath), Path.Combine(bidLibraryPath, tar.FilePath), true);
                                    // The in-memory version is raised so the list saved after the
                                    // loop records the update.
                                    tar.Version = temp_1.Version;
                                }
                                break;
                            }
                        }
                        // A Type missing locally is added to the local list, and its file is
                        // brought in.
                        if (!isEx)
                        {
                            tarBidFileVersions.Add(temp_1);

                            // For a path with a backslash, its first segment is the category
                            // folder. If that folder is missing locally, the whole template folder
                            // is copied. For example, "Finance\a.xml" with no local "Finance"
                            // folder copies the entire template Finance folder.
                            if (temp_1.FilePath.IndexOf('\\') > -1)
                            {
                                string[] tempStringArray = temp_1.FilePath.Split('\\');
                                string rootPath = tempStringArray[0];
                                //资源路径存在更新文件
                                if (Directory.Exists(Path.Combine(bidLibraryPath, rootPath)))
                                {
                                    // The folder exists, so only this one file is copied, with
                                    // overwrite.
                                    File.Copy(Path.Combine(bidLibraryTemplatePath, temp_1.FilePath), Path.Combine(bidLibraryPath, temp_1.FilePath), true);
                                }
                                else //新增了第一版的材料,则复制整个目录
                                {
                                    // The first segment is taken again with Substring, which gives
                                    // the same text as rootPath.
                                    CopyDirectory(Path.Combine(bidLibraryTemplatePath, temp_1.FilePath.Substring(0, temp_1.FilePath.IndexOf('\\'))), Path.Combine(bidLibraryPath, rootPath));
                                }
                            }
                            else
                            {
                                File.Copy(Path.Combine(bidLibraryTemplatePath, temp_1.FilePath), Path.Combine(bidLibraryPath, temp_1.FilePath), true);
                            }
                        }
                    }
                    // The merged list is written back once, after every template entry has been
                    // handled, so added entries and raised versions are saved together.
                    BidLibrary.OperationData.SaveBidFileConfigVersion(tarBidFileVersions, Path.Combine(bidLibraryPath, "BidFileVersion.xml"));
                }
                else
                {
                    // The template version file is copied first, and every entry it lists is then
                    // copied with the same folder-or-file rule as above.
                    File.Copy(Path.Combine(bidLibraryTemplatePath, "BidFileVersion.xml"), Path.Combine(bidLibraryPath, "BidFileVersion.xml"), true);
                    List<WELRITEC.QualificationModels.BidFileModel.BidFileVersion> tempBidFileVersions = BidLibrary.OperationData.GetBidFileConfigVersion(Path.Combine(bidLibraryTemplatePath, "BidFileVersion.xml"));
                    // With no local version list, every template entry counts as new, so each
                    // listed file is copied, with overwrite.
                    foreach (WELRITEC.QualificationModels.BidFileModel.BidFileVersion temp in tempBidFileVersions)
                    {
                        WELRITEC.QualificationModels.BidFileModel.BidFileVersion temp_1 = temp;
                        if (temp_1.FilePath.IndexOf('\\') > -1)
                        {
                            string[] tempStringArray = temp_1.FilePath.Split('\\');
                            string rootPath = tempStringArray[0];
                            //资源路径存在更新文件
                            if (Directory.Exists(Path.Combine(bidLibraryPath, rootPath)))
                            {
                                File.Copy(Path.Combine(bidLibraryTemplatePath, temp_1.FilePath), Path.Combine(bidLibraryPath, temp_1.FilePath), true);
                            }
                            else
                            {
                                CopyDirectory(Path.Combine(bidLibraryTemplatePath, temp_1.FilePath.Substring(0, temp_1.FilePath.IndexOf('\\'))), Path.Combine(bidLibraryPath, rootPath));
                            }
                        }
                        else
                        {
                            File.Copy(Path.Combine(bidLibraryTemplatePath, temp_1.FilePath), Path.Combine(bidLibraryPath, temp_1.FilePath), true);
                        }
                    }
                }
            }
            else
            {
                // Without a template version file, nothing is updated and a warning is shown.
                // Which button the user presses is not checked.
                MessageBox.Show("资质类型版本文件丢失,请联系项目经理！", "", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Returns a negative, zero or positive number when a is lower, equal or higher than b. For
        /// example, "1.2.10" against "1.2.9" compares "2" with "2", then 10 with 9, and returns a
        /// positive number.
        /// </summary>
        private static int CompareVersionText(string a, string b)
        {
            // Text up to and including the first dot is dropped. A version with no dot gets
            // IndexOf -1, so Substring(0) keeps the whole string.
            string[] pa = a.Substring(a.IndexOf('.') + 1).Split('.');
            string[] pb = b.Substring(b.IndexOf('.') + 1).Split('.');
            for (int i = 0; i < Math.Max(pa.Length, pb.Length); i++)
            {
                // A missing segment counts as an empty string. For example, "1.2" against "1.2.1"
                // reaches "" against "1", which is not numeric, so the string comparison puts ""
                // first.
                string sa = i < pa.Length ? pa[i] : "";
                string sb = i < pb.Length ? pb[i] : "";
                long na, nb;
                // The comparison is numeric only when both segments parse as long. Otherwise it
                // falls back to culture-sensitive string comparison, so "10" against "9a" compares
                // as text.
                int c = (long.TryParse(sa, out na) && long.TryParse(sb, out nb)) ? na.CompareTo(nb) : string.Compare(sa, sb);
                if (c != 0) return c;
            }
            return 0;
        }

        /// <summary>
        /// 检查并复制数据文件
        /// </summary>
        /// <param name="bidLibraryTemplatePath"></param>
        /// <param name="bidLibraryPath"></param>
        public static void CheckDataFile(string bidLibraryTemplatePath, string bidLibraryPath)
        {
            // Recursively makes sure every template file exists in the library and is not empty.
            // Only missing or zero-length files are copied.
            try
            {
                if (!Directory.Exists(bidLibraryPath))
                {
                    Directory.CreateDirectory(bidLibraryPath);
                }

                // Non-empty local files are never replaced, even when their content differs from
                // the template.
                string[] files = Directory.GetFiles(bidLibraryTemplatePath);
                foreach (string file in files)
                {
                    string pFilePath = Path.Combine(bidLibraryPath, Path.GetFileName(file));
                    if (File.Exists(pFilePath))
                    {
                        System.IO.FileInfo fileinfo = new FileInfo(pFilePath);
                        // FileInfo.Length is zero for an empty file. Such a file is treated as
                        // damaged and overwritten from the template.
                        if (fileinfo.Length <= 0)
                        {
                            LogHelper.WriteLog("复制数据文件" + file + "到" + pFilePath);
                            File.Copy(file, pFilePath, true);
                        }
                        else
                            continue;
                    }
                    else
                    {
                        LogHelper.WriteLog("没有文件 复制数据文件" + file + "到" + pFilePath);
                        File.Copy(file, pFilePath, true);
                    }
                }
                // Each template subfolder is checked by recursion against the local folder with
                // the same name, which the recursive call creates if needed.
                string[] dirs = Directory.GetDirectories(bidLibraryTemplatePath);
                foreach (string dir in dirs)
                {
                    CheckDataFile(dir, Path.Combine(bidLibraryPath, Path.GetFileName(dir)));
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("拷贝标书库数据文件异常", ex);
            }
        }
        #endregion
    }
}
