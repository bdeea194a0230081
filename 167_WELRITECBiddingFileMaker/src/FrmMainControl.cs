/*
 * Acts as one shared controller for a bidding-document editor. It keeps the state of the document
 * being edited in memory: data items, work packs, evaluation factors and the price-table index. It
 * reads and writes that state as XML files in the edit folder given by Consts.EditPath. Chapter
 * Word files listed in the navigation XML get data-item values, are merged with Aspose.Words
 * helpers into one bidding file, and are exported to PDF and HTML before being zipped with their
 * index files. Remote services supply pack, project, evaluation and announcement data. Many
 * methods depend on Consts values and files that other methods write first, so the order
 * initialise, edit, generate, zip matters.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Reflection;
using System.Diagnostics;
using System.Runtime.InteropServices;

using Aspose.Words;
using Comm.Controls.Office;
using Comm.Library;
using Comm.Library.FileTransfer;
using Comm.Library.XML;
using Comm.Library.Zip;
using WELRITEC.BiddingFileMaker.BidOpeningList.BusinessLogic.BidPriceTableType;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.BaseLibrary;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.BiddingFileMaker.Common;
using WELRITEC.BiddingService;
using WELRITEC.BiddingFileMaker.Common.Enums;
using WELRITEC.BiddingFileMaker.Model;
using PackInfo = WELRITEC.BiddingFileMaker.Model.PackInfo;
using WELRITEC.BiddingService.Model;
using WELRITEC.GeneralFileService;
using WELRITEC.ProjectService;
using WELRITEC.PublicBiddingInfoService;
using WELRITEC.PublicBiddingInfoService.Model;
using WELRITEC.StructuralIndicators;
using WELRITEC.TenderStructure.Model;
using RecentFileInfo = WELRITEC.GeneralFileMaker.Model.RecentFileInfo;
namespace WELRITEC.BiddingFileMaker
{

    /// <summary>
    /// Holds editor-wide state in public fields and properties. Callers reach the one instance
    /// through Manager, and several methods here also call back through Manager instead of this.
    /// </summary>
    public class FrmMainControl
    {
        /// <summary>
        /// Win32 import that returns the handle of the window now in the foreground, as an IntPtr.
        /// </summary>
        [DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
        public static extern IntPtr GetForegroundWindow();

        /// <summary>
        /// Win32 import that asks Windows to bring the window with the given handle to the
        /// foreground; the bool reports whether it did.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Backing field for the lazily created instance that Manager returns.
        /// </summary>
        private static FrmMainControl _instance;
        /// <summary>
        /// Private, so the Manager property is the only way to obtain an instance.
        /// </summary>
        private FrmMainControl()
        {
        }

        /// <summary>
        /// 单一实例
        /// </summary>
        public static FrmMainControl Manager
        {
            get
            {
                // The instance is created on the first read, and every later read returns that
                // same object.
                if (_instance == null)
                    _instance = new FrmMainControl();

                return _instance;
            }
        }

        /// <summary>
        /// 将窗体嵌入面板
        /// </summary>
        /// <param name="p"></param>
        /// <param name="f"></param>
        public void PanelAddForm(Panel p, Form f)
        {
            // Turning off TopLevel is what lets a Form be added as a child control. The panel's
            // existing controls are removed first, so the form becomes its only content and fills
            // it.
            f.TopLevel = false;
            f.Visible = true;
            f.Dock = DockStyle.Fill;
            f.FormBorderStyle = FormBorderStyle.None;
            p.Controls.Clear();
            p.Controls.Add(f);
        }

        /// <summary>
        /// 将控件嵌入父控件（清空父控件原有内容）
        /// </summary>
        /// <param name="control"></param>
        /// <param name="parentControl"></param>
        public void EmbedControl(Control control, Control parentControl)
        {
            // A Form must stop being top-level before it can be given a Parent. It is hidden while
            // its border is removed and shown again once it is docked below.
            if (control is Form)
            {
                Form form = (Form)control;
                form.TopLevel = false;
                form.FormBorderStyle = FormBorderStyle.None;
                control.Visible = false;
            }
            // Clearing first leaves the embedded control as the parent's only child;
            // EmbedControlNoClear skips this step.
            parentControl.Controls.Clear();
            control.Parent = parentControl;
            control.Dock = DockStyle.Fill;
            control.Visible = true;
        }

        /// <summary>
        /// 将控件嵌入父控件（保留父控件原有内容）
        /// </summary>
        /// <param name="control"></param>
        /// <param name="parentControl"></param>
        /// <param name="ds"></param>
        public void EmbedControlNoClear(Control control, Control parentControl, DockStyle ds)
        {
            // Prepares a Form the same way as EmbedControl, but keeps the parent's existing
            // children and lets the caller choose the dock style, so several controls can share
            // one parent.
            if (control is Form)
            {
                Form form = (Form)control;
                form.TopLevel = false;
                form.FormBorderStyle = FormBorderStyle.None;
                control.Visible = false;
            }
            control.Parent = parentControl;
            control.Dock = ds;
            control.Visible = true;
        }

        #region 范本
        /// <summary>
        /// Public backing field of TemplateProperty. Reading the field directly skips the lazy load
        /// from SingleFileBaseInfo.xml that the property performs.
        /// </summary>
        public WELRITEC.MaterialsManager.Models.TemplateCategoryItem templateProperty;
        public WELRITEC.MaterialsManager.Models.TemplateCategoryItem TemplateProperty
        {
            get
            {
                // Loads lazily from SingleFileBaseInfo.xml in the edit folder and takes the first
                // entry of its templateList. When the file is missing or the list is empty, the
                // property stays null and the load is tried again on the next read.
                if (templateProperty == null)
                {
                    string workPath = Path.Combine(Consts.EditPath, "SingleFileBaseInfo.xml");
                    System.Collections.Generic.List<WELRITEC.MaterialsManager.Models.TemplateCategoryItem> ls = null;
                    if (File.Exists(workPath))
                    {
                        ls = XmlSerializerHelper.DeserializerFromFile<List<WELRITEC.MaterialsManager.Models.TemplateCategoryItem>>(workPath, "templateList");
                    }
                    if (ls != null && ls.Count > 0)
                    {
                        // Assigns through the setter, which only stores the value in the field.
                        TemplateProperty = ls[0];
                    }
                }
                return templateProperty;
            }
            set
            {
                templateProperty = value;
            }
        }
        #endregion

        /// <summary>
        /// 当前编辑文件名，完整路径
        /// </summary>
        public string CurrentFileFullName { get; set; }

        /// <summary>
        /// 获取下载文件接口
        /// </summary>
        private IDownloadFile _fileDownload;

        /// <summary>
        /// 上传文件接口
        /// </summary>
        private IUploadFile _fileUpload;

        /// <summary>
        /// 项目信息列表
        /// </summary>
        public DataItemList DataItemList
        {
            get
            {
                // Shares _dataItemList with GetProjectInfos, ModifyDataItame and
                // UpdateAllBookmarksByDataItemList. Setting it to null lets the next
                // GetProjectInfos call load the list again.
                return _dataItemList;
            }
            set
            {
                _dataItemList = value;
            }
        }

        /// <summary>
        /// 审批流程定义Key
        /// </summary>
        public string processDefinitionKey;

        /// <summary>
        /// 工作包 列表
        /// </summary>
        private System.Collections.Generic.List<PackInfo> _packList = new System.Collections.Generic.List<PackInfo>();

        /// <summary>
        /// 工作包 列表
        /// </summary>
        public System.Collections.Generic.List<PackInfo> PackList
        {
            get
            {
                // Read by SetDocProps, GetIntelligentEvalByPackIds, CreatePackListFile and the
                // pack-table insertion, so replacing the list here changes what all of them see.
                return _packList;
            }
            set
            {
                _packList = value;
            }
        }

        #region 公告插入表格辅助变量
        /// <summary>
        /// 资格要求
        /// </summary>
        public List<QueryAllBulletinPackInfoVo> BidderQualificationList;
        /// <summary>
        /// Starts as an empty list, so readers get a list, not null, until a caller assigns null
        /// through the setter.
        /// </summary>
        private List<QueryAllBulletinPackInfoVo> bulletinPackInfo = new List<QueryAllBulletinPackInfoVo>();
        public List<QueryAllBulletinPackInfoVo> BulletinPackInfo
        {
            get
            {
                return bulletinPackInfo;
            }
            set
            {
                bulletinPackInfo = value;
            }
        }
        #endregion

        /// <summary>
        ///  导航列表
        /// </summary>
        public ChapterList NavChapterItemList = new ChapterList();

        //单位文件结构文件变化跟踪容器
        List<ChangedEntity> _changedList = null;

        /// <summary>
        /// 变化评审指标类表。
        /// </summary>
        public List<ChangedEntity> ChangedList
        {
            get
            {
                // Created on first read, so the getter returns a list even if the setter stored
                // null earlier.
                if (_changedList == null) _changedList = new List<ChangedEntity>();
                return _changedList;
            }
            set { _changedList = value; }
        }
        /// <summary>
        /// 获取当前程序版本
        /// </summary>
        public string AssemblyVersion
        {
            get
            {
                // Version of the assembly running this code. GetVersionClient falls back to it
                // when version.client is absent or cannot be read.
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        /// <summary>
        /// Null until GetProjectInfos or the DataItemList setter fills it. GetProjectInfos returns
        /// early while it is non-null.
        /// </summary>
        private DataItemList _dataItemList = null;

        /// <summary>
        /// 所有标段评审因素表
        /// </summary>
        public WELRITEC.BaseModel.EvaluationFactors.PrjEvalFactors EvaluationFactors = new WELRITEC.BaseModel.EvaluationFactors.PrjEvalFactors();



        /// <summary>
        /// 当前工作包选择的范本文件信息，如文件名称，文件大小等
        /// </summary>
        private string currentTemplateFile = string.Empty;
        private string evalMethodTemplateFile = string.Empty;

        /// <summary>
        /// 当前编辑文档的元属性
        /// </summary>
        private DocProps docPropsInfo = null;

        public List<DataItem> scheduleDataItems = new List<DataItem>();

        /// <summary>
        /// Set by each exit of the completion and exception handlers of the announcement download.
        /// </summary>
        readonly ManualResetEvent _processingDone = new ManualResetEvent(false);
        /// <summary>
        /// The service objects are created by their factories when the single instance is
        /// constructed, and are reused for the remote calls below.
        /// </summary>
        private IGeneralFileService _generalFileService = GeneralFileServiceFactory.GetGeneralFileService();
        /// <summary>
        /// Outcome and message of the announcement download, written by the download event handlers
        /// and returned by DownloadGeneralFile.
        /// </summary>
        private bool _generalFileDownloadResult = false;//公告文件下载结果
        private string _generalFileDownloadMsg = "";//公告文件下载结果

        //标段和报价表配置信息
        public BidPriceTableInfoList _bidPriceTableInfoList = new BidPriceTableInfoList();
        public ExOffice OfficeEditor = null;

        /// <summary>
        /// MergeFilesToBiddingFile sets this back to true after each merge.
        /// </summary>
        public bool IsDocFileChanged = true;//标识范本是否已修改
        public bool IsNeedToEdited = true; //标识是否已编辑公告

        /// <summary>
        /// Service used for most remote calls in this class: data items, submissions, evaluation
        /// queries, clarifications and configuration.
        /// </summary>
        private IBiddingService _biddingMakerService = BiddingServiceFactory.GetBiddingService();
        private IProjectService _projectService = ProjectServiceFactory.GetProjectService();
        /// <summary>
        /// 存放所有空数据项bookMark
        /// </summary>
        public List<string> _emptyBookmarkList = new List<string>();

        /// <summary>
        /// GetMyProjectList replaces this instance with a new one from the factory on every call.
        /// </summary>
        private IPublicBiddingInfoService _tenderService = PublicBiddingInfoServiceFactory.GetProjectService();

        /// <summary>
        /// 执行审批人信息
        /// </summary>
        public ApproverInfo approverInfo = new ApproverInfo();

        /// <summary>
        /// Paths of chapter files whose bookmarks still hold old data-item values. The merge and
        /// purchase-file generation remove a path when they reach it, and refresh that file's
        /// bookmarks only if the path was in the list.
        /// </summary>
        public List<string> noUpdateDateItem = new List<string>();
        /// <summary>
        /// 当前工作包选择的范本文件信息，如文件名称，文件大小等
        /// </summary>
        public string CurrentTemplateFile
        {
            get
            {
                return currentTemplateFile;
            }
            set
            {
                currentTemplateFile = value;
            }
        }
        public string EvalMethodTemplateFile
        {
            get
            {
                return evalMethodTemplateFile;
            }
            set
            {
                evalMethodTemplateFile = value;
            }
        }


        /// <summary>
        /// 当前工作包选择的范本模板信息，如模板名称，专业类别代码等
        /// </summary>
        public WELRITEC.ProjectManage.Model.TemplateInfo CurrentTemplate { get; set; }

        /// <summary>
        /// 当前编辑文档的元属性
        /// </summary>
        public DocProps DocPropsInfo
        {
            get
            {
                // Every read reloads DocProps.xml from the edit folder. A value stored through the
                // setter is therefore replaced on the next read, and the getter returns null while
                // the file is absent.
                docPropsInfo = GetDocProps();
                return docPropsInfo;
            }
            set
            {
                docPropsInfo = value;
            }
        }





        /// <summary>
        /// 获取当前标书编辑状态
        /// </summary>
        public EditStatus CurrentEditStatus { get; set; }

        /// <summary>
        /// 获取当前标书是否有数据改变
        /// </summary>
        public bool IsChangedBusinessFile { get; set; }

        #region 写入文档元属性
        /// <summary>
        /// Builds the DocProps.xml path only to take its folder back, which is Consts.EditPath, and
        /// then calls the overload with that folder.
        /// </summary>
        public DocProps GetDocProps()
        {
            string fileName = Path.Combine(Consts.EditPath, "DocProps.xml");

            return GetDocProps(Path.GetDirectoryName(fileName));
        }

        public DocProps GetDocProps(string path)
        {
            // Returns null when the given folder has no DocProps.xml.
            DocProps docProps = null;
            string fileName = Path.Combine(path, "DocProps.xml");
            if (File.Exists(fileName))
            {
                docProps = XmlSerializerHelper.DeserializerFromFile<DocProps>(fileName);
            }
            return docProps;
        }
        #endregion
        #region 工作包相关
        /// <summary>
        /// 添加独立工作包评审指标表
        /// </summary>
        /// <param name="packId"></param>
        /// <param name="packCode"></param>
        /// <param name="packName"></param>
        public void AddProjectEvaluationFactors(string packId, string packCode, string packName)
        {
            // Sets up the single-tender (non-pack) case. The tender number and name are always
            // updated. The factor list is reset to exactly one entry for this pack only when the
            // project was in pack mode or had no entries yet. Calling it twice in non-pack mode
            // therefore keeps the first pack entry and only renames the tender.
            try
            {
                EvaluationFactors.TenderNo = packCode;
                EvaluationFactors.TenderName = packName;
                // Equivalent to IsPack, or a null or empty list. In non-pack mode with entries
                // already present, nothing below runs.
                if (EvaluationFactors.IsPack || (!EvaluationFactors.IsPack && (EvaluationFactors.PackEvalFactorList == null || EvaluationFactors.PackEvalFactorList.Count == 0)))
                {
                    // Switching to non-pack mode before the rebuild makes a repeated call take the
                    // keep-existing path.
                    EvaluationFactors.IsPack = false;
                    if (EvaluationFactors.PackEvalFactorList == null)
                        EvaluationFactors.PackEvalFactorList = new List<WELRITEC.BaseModel.EvaluationFactors.PackEvalFactors>();
                    EvaluationFactors.PackEvalFactorList.Clear();
                    WELRITEC.BaseModel.EvaluationFactors.PackEvalFactors prjItem = new WELRITEC.BaseModel.EvaluationFactors.PackEvalFactors();
                    prjItem.PackId = packId;
                    prjItem.PackCode = packCode;
                    prjItem.PackName = packName;
                    EvaluationFactors.PackEvalFactorList.Add(prjItem);
                }
            }
            catch (Exception)
            {
                // The catch only rethrows, so exceptions reach the caller with their original
                // stack.
                throw;
            }
        }

        /// <summary>
        /// 添加包评审指标表
        /// </summary>
        /// <param name="packId"></param>
        /// <param name="packCode"></param>
        /// <param name="packName"></param>
        public void AddPackEvaluationFactors(string packId, string packCode, string packName)
        {
            try
            {
                // Appends one entry without checking for an existing PackId, so two calls for the
                // same pack leave two entries. DeleteEvaluationFactors then removes only the first
                // of them.
                if (EvaluationFactors.PackEvalFactorList == null) EvaluationFactors.PackEvalFactorList = new List<WELRITEC.BaseModel.EvaluationFactors.PackEvalFactors>();
                WELRITEC.BaseModel.EvaluationFactors.PackEvalFactors prjItem = new WELRITEC.BaseModel.EvaluationFactors.PackEvalFactors();
                prjItem.PackId = packId;
                prjItem.PackCode = packCode;
                prjItem.PackName = packName;
                EvaluationFactors.PackEvalFactorList.Add(prjItem);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// 删除工作包评审指标表
        /// </summary>
        /// <param name="packId"></param>
        public void DeleteEvaluationFactors(string packId)
        {
            try
            {
                // Removes the first entry whose PackId matches and stops there. A null list or an
                // unknown id leaves the factors unchanged.
                if (EvaluationFactors.PackEvalFactorList == null) return;
                for (int i = 0; i < EvaluationFactors.PackEvalFactorList.Count; i++)
                {
                    if (EvaluationFactors.PackEvalFactorList[i].PackId == packId)
                    {
                        EvaluationFactors.PackEvalFactorList.Remove(EvaluationFactors.PackEvalFactorList[i]);
                        return;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void ClearEvaluationFactors()
        {
            // Returns the factors to pack mode with no entries, the state in which
            // AddProjectEvaluationFactors rebuilds its single entry.
            EvaluationFactors.IsPack = true;
            EvaluationFactors.PackEvalFactorList.Clear();
        }

        /// <summary>
        /// 更新项目评审指标表
        /// </summary>
        /// <param name="tenderNo"></param>
        /// <param name="tenderName"></param>
        public void UpdateProjectEvaluationFactors(string tenderNo, string tenderName, bool isPack, string packId)
        {
            try
            {
                // The tender number, name and mode are stored before the null check, so they
                // change even when PackEvalFactorList is null. Only in non-pack mode is the
                // matching pack entry renamed: tenderNo becomes its PackCode and tenderName its
                // PackName.
                EvaluationFactors.TenderNo = tenderNo;
                EvaluationFactors.TenderName = tenderName;
                EvaluationFactors.IsPack = isPack;

                if (EvaluationFactors.PackEvalFactorList == null) return;

                if (!isPack) //独立工作包更新
                {
                    for (int i = 0; i < EvaluationFactors.PackEvalFactorList.Count; i++)
                    {
                        if (EvaluationFactors.PackEvalFactorList[i].PackId == packId)
                        {
                            EvaluationFactors.PackEvalFactorList[i].PackCode = tenderNo;
                            EvaluationFactors.PackEvalFactorList[i].PackName = tenderName;
                            return;
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 更新工作包评审指标表
        /// </summary>
        /// <param name="packId"></param>
        /// <param name="packCode"></param>
        /// <param name="packName"></param>
        public void UpdatePackEvaluationFactors(string packId, string packCode, string packName)
        {
            // Renames the first entry that matches packId; a pack not in the list is ignored.
            if (EvaluationFactors.PackEvalFactorList == null) return;
            for (int i = 0; i < EvaluationFactors.PackEvalFactorList.Count; i++)
            {
                if (EvaluationFactors.PackEvalFactorList[i].PackId == packId)
                {
                    EvaluationFactors.PackEvalFactorList[i].PackCode = packCode;
                    EvaluationFactors.PackEvalFactorList[i].PackName = packName;
                    return;
                }
            }
        }

        /// <summary>
        /// 保存xml
        /// </summary>
        public void SaveEvaluationFactors()
        {
            try
            {
                // Writes the whole in-memory EvaluationFactors object to EvaluationFactors.xml.
                // Failures are logged instead of thrown.
                string evalFactorsFileName = Path.Combine(Consts.EditPath, "EvaluationFactors.xml");
                XmlSerializerHelper.SerializerToFile<WELRITEC.BaseModel.EvaluationFactors.PrjEvalFactors>(EvaluationFactors, evalFactorsFileName);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        #region 报价表类型
        /// <summary>
        /// 添加独立工作包报价表配置信息
        /// </summary>
        /// <param name="packId"></param>
        /// <param name="packCode"></param>
        /// <param name="packName"></param>
        public void AddPackBidPriceTableInfo(string packId, string packCode, string packName)
        {
            // Works like AddPackEvaluationFactors for the price-table index. Each call appends one
            // entry, with Name and PackName both set to the pack name, and there is no duplicate
            // check.
            if (_bidPriceTableInfoList.ItemList == null) _bidPriceTableInfoList.ItemList = new List<BidPriceTableItemInfo>();
            BidPriceTableItemInfo prjItem = new BidPriceTableItemInfo();
            prjItem.Name = packName;
            prjItem.PackId = packId;
            prjItem.PackCode = packCode;
            prjItem.PackName = packName;
            _bidPriceTableInfoList.ItemList.Add(prjItem);
        }

        /// <summary>
        /// 添加独立包报价表配置信息
        /// </summary>
        /// <param name="packId"></param>
        /// <param name="packCode"></param>
        /// <param name="packName"></param>
        public void AddProjectBidPriceTableInfo(string packId, string packCode, string packName)
        {
            // Same decision as AddProjectEvaluationFactors, but it reads the global Consts.IsPack
            // instead of a stored flag. In pack mode, or when the list is empty, the list is reset
            // to a single entry; otherwise the existing entries are kept untouched.
            if (Consts.IsPack || (!Consts.IsPack && (_bidPriceTableInfoList.ItemList == null || _bidPriceTableInfoList.ItemList.Count == 0)))
            {
                if (_bidPriceTableInfoList.ItemList == null) _bidPriceTableInfoList.ItemList = new List<BidPriceTableItemInfo>();
                _bidPriceTableInfoList.ItemList.Clear();

                BidPriceTableItemInfo prjItem = new BidPriceTableItemInfo();
                prjItem.Name = packName;
                prjItem.PackId = packId;
                prjItem.PackCode = packCode;
                prjItem.PackName = packName;
                // HasLoadingData is set to "00" only in this single-entry case;
                // AddPackBidPriceTableInfo leaves it at its default.
                prjItem.HasLoadingData = "00";
                _bidPriceTableInfoList.ItemList.Add(prjItem);
            }
        }
        /// <summary>
        /// 删除工作包报价表配置信息
        /// </summary>
        /// <param name="packId"></param>
        public void DeletePackBidPriceTableInfos(string packId)
        {
            // Removes the first entry whose PackId matches. A null list or an unknown id changes
            // nothing.
            if (_bidPriceTableInfoList.ItemList == null) return;
            for (int i = 0; i < _bidPriceTableInfoList.ItemList.Count; i++)
            {
                if (_bidPriceTableInfoList.ItemList[i].PackId == packId)
                {
                    _bidPriceTableInfoList.ItemList.Remove(_bidPriceTableInfoList.ItemList[i]);
                    return;
                }
            }
        }

        public void ClearBidPriceTableInfos()
        {
            // Empties the price-table entries without changing any mode flag. ItemList must be
            // non-null here.
            _bidPriceTableInfoList.ItemList.Clear();
        }
        /// <summary>
        /// 更新项目(独立包)报价表配置信息
        /// </summary>
        /// <param name="tenderNo"></param>
        /// <param name="tenderName"></param>
        public void UpdateProjectBidPriceTableInfo(string tenderNo, string tenderName, bool isPack, string packId)
        {
            // In non-pack mode, the matching entry gets the tender name as both Name and PackName
            // and keeps its PackCode. In pack mode nothing changes.
            if (_bidPriceTableInfoList.ItemList == null) return;

            if (!isPack) //独立工作包更新
            {
                for (int i = 0; i < _bidPriceTableInfoList.ItemList.Count; i++)
                {
                    if (_bidPriceTableInfoList.ItemList[i].PackId == packId)
                    {
                        _bidPriceTableInfoList.ItemList[i].Name = tenderName;
                        _bidPriceTableInfoList.ItemList[i].PackName = tenderName;
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// 更新工作包配置信息
        /// </summary>
        /// <param name="packId"></param>
        /// <param name="packCode"></param>
        /// <param name="packName"></param>
        public void UpdatePackBidPriceTableInfo(string packId, string packCode, string packName)
        {
            // Updates Name, PackCode and PackName of the matching entry together.
            // SaveBidPriceTableIndex rebuilds Name again in the copy it saves.
            if (_bidPriceTableInfoList.ItemList == null) return;
            for (int i = 0; i < _bidPriceTableInfoList.ItemList.Count; i++)
            {
                if (_bidPriceTableInfoList.ItemList[i].PackId == packId)
                {
                    _bidPriceTableInfoList.ItemList[i].Name = packName;
                    _bidPriceTableInfoList.ItemList[i].PackCode = packCode;
                    _bidPriceTableInfoList.ItemList[i].PackName = packName;
                    return;
                }
            }
        }

        /// <summary>
        /// 是否包含标段包报价表文件（编辑目录的开标一览表文件夹下）
        /// </summary>
        public bool HasBidPriceTalbeXMlFile(BidPriceTableItemInfo bidPriceTableItemInfo)
        {
            // Looks in the bid-opening edit folder, not the main edit folder. A null
            // PriceTableHtmlFileName makes Path.Combine throw.
            return File.Exists(Path.Combine(Consts.BidOpeningEditPath, bidPriceTableItemInfo.PriceTableHtmlFileName));
        }

        public void UpdatePackBidPriceTableTypeInfo(string packId, string tableType)
        {
            // Sets PriceTableType on the first matching entry. CheckBidPriceHtmlFormat and the
            // IsFillPrices overloads branch on this code, for example "01", "02" or "03".
            if (_bidPriceTableInfoList.ItemList == null) return;
            for (int i = 0; i < _bidPriceTableInfoList.ItemList.Count; i++)
            {
                if (_bidPriceTableInfoList.ItemList[i].PackId == packId)
                {
                    _bidPriceTableInfoList.ItemList[i].PriceTableType = tableType;
                    return;
                }
            }
        }




        /// <summary>
        /// 保存xml
        /// </summary>
        public void SaveBidPriceTableIndex()
        {
            string fileName = Path.Combine(Consts.EditPath, "BidPriceTableIndex.xml");
            // Display names are written on the object that Clone returns before saving. For
            // example, PackCode 001 and PackName Lot A give the saved Name "[001]Lot A".
            BidPriceTableInfoList cl = (BidPriceTableInfoList)_bidPriceTableInfoList.Clone();
            foreach (BidPriceTableItemInfo item in cl.ItemList)
            {
                item.Name = string.Format("[{0}]{1}", item.PackCode, item.PackName);
            }

            XmlSerializerHelper.SerializerToFile<WELRITEC.BidPriceLibrary.Model.BidPriceTableInfoList>(cl, fileName);
        }
        #endregion

        #endregion






        #region 文件转换和流程处理

        /// <summary>
        /// 下载文件
        /// </summary>
        /// <returns></returns>
        public IDownloadFile GetDownloadBiddingFileInf(string downloadUrl, string savePath)
        {
            try
            {
                // Thread count and retry limit come from the system settings. The downloader is
                // created first, and then any earlier file at savePath is deleted, so no old copy
                // is left there when the download starts.
                int maxFileTransferThreadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
                int maxExceptionCount = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
                _fileDownload = FileTransferFactory.GetDownloadFileIntf(savePath, downloadUrl, maxFileTransferThreadCount, maxExceptionCount);
                if (File.Exists(savePath))
                    File.Delete(savePath);
                return _fileDownload;
            }
            catch (Exception ex)
            {
                // Any failure, including one while reading the settings, is logged and null is
                // returned.
                LogHelper.WriteLog("下载招标书失败,原因:", ex);
                return null;
            }
        }

        /// <summary>
        /// 上传文件
        /// </summary>
        /// <returns></returns>
        public IUploadFile GetUploadBiddingFileInf(string fileName)
        {
            int maxExceptionCount = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            int maxFileTransferThreadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            string uploadUrl = string.Empty;
            // Consts.FileType picks the endpoint. "commonBiddingFile" uploads to the configured
            // upload service with fileType bidingFile; any other value uses the clarification
            // endpoint with fileType clarificationProcfileFile. Both send the same session query
            // parameters with useStatus 01 and extension ezb.
            if (Consts.FileType == "commonBiddingFile")
            {
                uploadUrl = SettingConfig.SystemConfigManager().GetUploadFileServiceUrl();
                uploadUrl += String.Format("?fileType={0}&accessToken={1}&userName={2}&tenderNo={3}&stageType={4}&mode={5}&tenderNoNumber={6}&fileRelationId={7}&stageIds={8}&useStatus={9}&fileExt={10}",
                                            "bidingFile", Consts.AccessToken, Consts.UserName, Consts.TenderNo, Consts.StageType,
                                            Consts.Mode, Consts.TenderNoNumber, Consts.FileRelationId, Consts.StageIds, "01", "ezb");  //useStatus 00=未被使用 01=正在被使用
            }
            else
            {
                uploadUrl = SettingConfig.SystemConfigManager().GetClarificationServiceUrl() + "/tenderClarification/toolsUploadFile";
                uploadUrl += String.Format("?fileType={0}&accessToken={1}&userName={2}&tenderNo={3}&stageType={4}&mode={5}&tenderNoNumber={6}&fileRelationId={7}&stageIds={8}&useStatus={9}&fileExt={10}",
                           "clarificationProcfileFile", Consts.AccessToken, Consts.UserName, Consts.TenderNo, Consts.StageType,
                           Consts.Mode, Consts.TenderNoNumber, Consts.FileRelationId, Consts.StageIds, "01", "ezb");  //useStatus 00=未被使用 01=正在被使用
            }
            // Stores the uploader in _fileUpload as well as returning it.
            _fileUpload = FileTransferFactory.GetFileUploadIntf(fileName, uploadUrl, maxFileTransferThreadCount, maxExceptionCount, "");
            return _fileUpload;
        }
        #endregion

        /// <summary>
        /// 初始化范本文件夹
        /// </summary>
        public bool InitCurrentEditPath()
        {
            bool result = false;
            // Delegates folder setup to the file-and-path helper from Factory.Manager and passes
            // its result through.
            result = Factory.Manager.CreateFileAndPathHelper().InitCurrentEditPath();
            return result;
        }
        /// <summary>
        /// 初始化docProp
        /// </summary>
        public void InitDocPropsFile(bool isUrlStart)
        {
            Factory.Manager.CreateFileAndPathHelper().InitDocPropsFile(isUrlStart);
        }

        /// <summary>
        /// 获取项目信息列表
        /// </summary>
        public void GetProjectInfos(bool isOnLine)
        {
            // Loads the data-item list only once. While _dataItemList is non-null the call does
            // nothing, so a different isOnLine value takes effect only after the list is cleared
            // through the DataItemList setter. The builder chosen here decides where
            // GetProjectInfo reads from.
            if (_dataItemList != null)
            {
                return;
            }

            IProjectBasicInfo pbi = Factory.Manager.CreateProjectBasicInfo();

            ProjectInfoBuilderBase builder = null;

            if (isOnLine)
            {
                builder = new ProjectInfoBuilderByOnline();
                _dataItemList = pbi.GetProjectInfo(builder);
            }
            else
            {
                builder = new ProjectInfoBuilderByOffLine();
                _dataItemList = pbi.GetProjectInfo(builder);
            }
        }

        /// <summary>
        /// 加载数据项列表
        /// </summary>
        public void LoadDataIemList()
        {
            IProjectBasicInfo pbi = Factory.Manager.CreateProjectBasicInfo();
            // Runs GetProjectInfo with a template-based builder. The returned list is not stored,
            // so _dataItemList is not changed by this call.
            pbi.GetProjectInfo(new GetDataItemListByBiddingTemplate());
        }
        #region 分发文件
        /// <summary>
        /// 添加文件
        /// </summary>
        /// <param name="path"></param>
        public bool ImportDocument(string path, string docId)
        {
            // Copies into the edit folder with docId as the file name and overwrites any existing
            // file. The return value only confirms that the copy is present.
            string destinationFile = Path.Combine(Consts.EditPath, docId);

            File.Copy(path, destinationFile,true);

            return File.Exists(destinationFile);
        }
        #endregion



        /// <summary>
        /// 项目信息导出pdf
        /// </summary>
        /// <param name="sourceFileName"></param>
        /// <param name="targetFileName"></param>
        public bool ExportToPdf(string sourceFileName, string targetFileName)
        {
            // Returns the helper's success flag. GenerateBiddingPDFFile and the merge check for
            // the PDF file itself instead of using this value.
            return Factory.Manager.CreateWordAndPdfHelper().ExportToPdf(sourceFileName, targetFileName);
        }

        /// <summary>
        /// 插入评审指标表
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="bookMarkName"></param>
        /// <param name="dfilePath"></param>
        public void InsertEvaluationTable(string filePath, string bookMarkName, string dfilePath)
        {
            // Inserts the document at filePath into dfilePath at the named bookmark. Problems come
            // back in msg and are only logged.
            string msg = string.Empty;
            AsposeWordEx.InsertDocumentAtBookmark(filePath, dfilePath, bookMarkName, ref msg);
            if (!string.IsNullOrEmpty(msg))
            {
                LogHelper.WriteLog(msg);
            }
        }

        /// <summary>
        /// 插入开标一览表
        /// </summary>
        /// <param name="bookMarkName"></param>
        /// <param name="dfilePath"></param>
        public void InsertPriceLocationTable(string bookMarkName, string dfilePath)
        {
            Factory.Manager.CreateWordAndPdfHelper().InsertFilesToTable(bookMarkName, dfilePath);
        }

        /// <summary>
        /// 插入项目信息表或工作包信息表
        /// </summary>
        /// <param name="bookMarkName"></param>
        /// <param name="currentFileFullName"></param>
        public void InsertProjectTableOrPackInfoTable(string bookMarkName, string currentFileFullName)
        {
            // Only the two bookmark names below are handled; any other name does nothing. Each
            // branch copies a fresh HTML table template into the edit folder, lets the
            // project-info object fill it, and inserts it at the bookmark only when the fill
            // succeeded.
            if (String.Equals(bookMarkName, "gxebdItem_projectInfoTable"))
            {
                string htmFileFullPath = Path.Combine(Consts.ProjectTableTemplatesPath, "ProjectInfo.htm");
                string cloneProjectTableFileName = Path.Combine(Consts.EditPath, "ProjectInfo.htm");
                // The old copy is deleted first because File.Copy without the overwrite flag
                // throws when the target exists.
                if (File.Exists(cloneProjectTableFileName))
                {
                    File.Delete(cloneProjectTableFileName);
                }
                File.Copy(htmFileFullPath, cloneProjectTableFileName);

                bool isSerializerProjectTable = Factory.Manager.CreateProjectBasicInfo().SerializerProjectTableToFile(cloneProjectTableFileName);
                if (isSerializerProjectTable)
                {
                    Factory.Manager.CreateProjectBasicInfo().InsertProjectOrPackInfoTableToBiddingFile(bookMarkName,
                        currentFileFullName, cloneProjectTableFileName);
                }
            }
            else if (String.Equals(bookMarkName, "gxebdItem_packInfoTable"))
            {
                string htmFileFullPath = Path.Combine(Consts.PackTableTemplatesPath, "PackInfo.htm");
                string packTableFileName = Path.Combine(Consts.EditPath, "PackInfo.htm");
                if (File.Exists(packTableFileName))
                {
                    File.Delete(packTableFileName);
                }

                File.Copy(htmFileFullPath, packTableFileName);

                // The pack table is filled from the in-memory PackList, so PackList must be set
                // before this runs.
                bool isSerializerPackTable = Factory.Manager.CreateProjectBasicInfo().SerializerPackTableToFile(this.PackList, packTableFileName);

                if (isSerializerPackTable)
                {
                    Factory.Manager.CreateProjectBasicInfo().InsertProjectOrPackInfoTableToBiddingFile(bookMarkName,
                        currentFileFullName, packTableFileName);
                }
            }
        }

        /// <summary>
        /// 插入文件
        /// </summary>
        /// <param name="bookMarkName"></param>
        /// <param name="targetFileFullPath"></param>
        /// <param name="sourceFileFullPath"></param>
        public void InsertFileToBiddingFile(string bookMarkName, string targetFileFullPath, string sourceFileFullPath)
        {
            // Both files must exist; if either is missing, that is logged and nothing is inserted.
            // Note the order: InsertWordFile takes the source first, then the target, then the
            // bookmark.
            if (!File.Exists(targetFileFullPath))
            {
                LogHelper.WriteLog(string.Format("文件{0}不存在", targetFileFullPath));
                return;
            }

            if (!File.Exists(sourceFileFullPath))
            {
                LogHelper.WriteLog(string.Format("文件{0}不存在", sourceFileFullPath));
                return;
            }


            string msg = string.Empty;
            AsposeWordEx.InsertWordFile(sourceFileFullPath, targetFileFullPath, bookMarkName, ref msg);
            if (!string.IsNullOrEmpty(msg))
            {
                LogHelper.WriteLog(msg);
            }
        }



        /// <summary>
        /// 获取附表索引表
        /// </summary>
        /// <returns>索引表</returns>
        public List<FileIndexItemInfo> GetAppendixIndexList()
        {
            // Returns an empty list instead of null when the index file is absent, so callers can
            // iterate without a check.
            string path = Path.Combine(Consts.EditPath, "BiddingAppendixIndex.xml");
            if (!File.Exists(path))
                return new List<FileIndexItemInfo>();
            return XmlSerializerHelper.DeserializerFromFile<List<FileIndexItemInfo>>(path, "fileItemList");
        }



        /// <summary>
        /// 获取文件索引列表
        /// </summary>
        /// <returns></returns>
        public List<FileIndexItemInfo> GetBiddingFileIndexList()
        {
            // When the index is missing, a default one-entry list for BiddingFile with
            // Consts.BiddingFileNameExt is written to disk and returned. Reading therefore also
            // creates the file.
            if (File.Exists(Consts.EditPath + "\\BiddingFileIndex.xml"))
            {
                return XmlSerializerHelper.DeserializerFromFile<List<FileIndexItemInfo>>(Consts.EditPath + "\\BiddingFileIndex.xml", "biddingFileItemList");
            }
            else
            {
                var list = new List<FileIndexItemInfo>();
                list.Add(new FileIndexItemInfo() { FileID = "BiddingFile", FileName = "BiddingFile" + Consts.BiddingFileNameExt, Name = "BiddingFile", SignatureType = Consts.Bidding_FileSignType, Type = "BiddingFile" });
                XmlSerializerHelper.SerializerToFile<List<FileIndexItemInfo>>(list, "biddingFileItemList", Consts.EditPath + "\\BiddingFileIndex.xml");
                return list;
            }
        }

        /// <summary>
        /// 保存招标文件索引
        /// </summary>
        /// <param name="list"></param>
        public void SaveBiddingFileIndexList(List<FileIndexItemInfo> list)
        {
            // Uses the same biddingFileItemList root name that GetBiddingFileIndexList reads back.
            string _fileName = Path.Combine(Consts.EditPath, "BiddingFileIndex.xml");
            XmlSerializerHelper.SerializerToFile<List<FileIndexItemInfo>>(list, "biddingFileItemList", _fileName);
        }

        /// <summary>
        /// Works in a fresh GUID-named folder under Consts.BufferPath. The chapters are first
        /// merged into the bidding file and its PDF. If an announcement is required, a NoticeFile
        /// copy without headers and footers is then exported to PDF and HTML, and the results are
        /// copied back to the edit folder. Returns false only when an exception escapes; a failed
        /// merge is logged inside MergeFilesToBiddingFile and this method still returns true.
        /// </summary>
        public bool GenerateBiddingPDFFile(EventHandler updatemsgEventHandler)
        {
            try
            {
                // Consts.BufferPath is joined to the GUID by plain concatenation, so it must end
                // with a path separator for the folder to be created inside it.
                string tempBufferPath = Consts.BufferPath + Guid.NewGuid().ToString("N");
                if (Directory.Exists(tempBufferPath))
                {
                    Directory.Delete(tempBufferPath);
                }
                Directory.CreateDirectory(tempBufferPath);

                if (updatemsgEventHandler != null)
                {
                    updatemsgEventHandler(("开始生成招标文件..."), null);
                }

                MergeFilesToBiddingFile(tempBufferPath, updatemsgEventHandler);

                // NoticeFile with the announcement extension must already be in the edit folder.
                // MergeFilesToBiddingFile writes it there from the announcement chapter during the
                // merge above.
                if (Consts.NeedBulletin == NeedBulletinEnum.need)//生成公告文件PDF
                {
                    updatemsgEventHandler("正在生成公告文件...", null);
                    string noticeFileName = "NoticeFile" + Consts.BulletinFileExt;
                    File.Copy(Path.Combine(Consts.EditPath, noticeFileName), Path.Combine(tempBufferPath, noticeFileName), true);
                    updatemsgEventHandler("正在生成公告PDF文件...", null);
                    string pdfFileName = "NoticeFile" + Consts.PurchasePDFFileNameExt;
                    // Headers and footers are cleared on the buffer copy only, so the NoticeFile
                    // in the edit folder keeps them.
                    AsposeWordEx.ClearHeadersFooters(Path.Combine(tempBufferPath, noticeFileName));
                    ExportToPdf(Path.Combine(tempBufferPath, noticeFileName), Path.Combine(tempBufferPath, pdfFileName));
                    if (File.Exists(Path.Combine(tempBufferPath, pdfFileName)))
                    {
                        File.Copy(Path.Combine(tempBufferPath, pdfFileName), Path.Combine(Consts.EditPath, pdfFileName), true);
                    }
                    if (updatemsgEventHandler != null)
                    {
                        updatemsgEventHandler("正在生成公告htm文件...", null);
                    }
                    string msg = "";
                    AsposeWordEx.SaveAs(Path.Combine(tempBufferPath, noticeFileName),
                        Path.Combine(tempBufferPath, "NoticeFile.htm"), ref msg);
                    if (File.Exists(Path.Combine(tempBufferPath, "NoticeFile.htm")))
                    {
                        File.Copy(Path.Combine(tempBufferPath, "NoticeFile.htm"), Path.Combine(Consts.EditPath, "NoticeFile.htm"), true);
                    }
                }

                // Removes the buffer folder and everything in it. When an exception jumps to the
                // catch, the folder is not removed.
                Directory.Delete(tempBufferPath, true);
                return true;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("异常", e);
                return false;
            }
        }

        #region 采购文件生成
        public bool GeneratePurchasePDFFile(EventHandler updatemsgEventHandler)
        {
            // Unlike GenerateBiddingPDFFile, no chapters are merged here. The chapter named
            // ProcurementDoc is copied to BiddingFile with its own extension and exported to PDF.
            // Announcement chapters are copied to NoticeFile, cleaned and exported to PDF and
            // HTML. The exported files go to the buffer folder first and are then copied into the
            // edit folder.
            try
            {
                string tempBufferPath = Consts.BufferPath + Guid.NewGuid().ToString("N");
                if (Directory.Exists(tempBufferPath))
                {
                    Directory.Delete(tempBufferPath);
                }
                Directory.CreateDirectory(tempBufferPath);

                if (updatemsgEventHandler != null)
                {
                    updatemsgEventHandler(("开始生成采购文件..."), null);
                }

                ChapterList cl = Manager.GetChapterDataFromNavigationFile();
                // Without chapter data nothing can be generated, so the failure is logged and
                // false is returned.
                if (!(cl != null && cl.ChapterItems != null && cl.ChapterItems.Count > 0))
                {
                    LogHelper.WriteLog(string.Format("获取该范本数据项失败，失败原因：获取章节信息失败"));
                    return false;
                }

                foreach (ChapterItem item in cl.ChapterItems)
                {
                    // A chapter type that contains "docx" also contains "doc", so the first test
                    // alone decides this condition. Both tests ignore case.
                    if (item.ChapterType.ToLower().Contains("doc") || item.ChapterType.ToLower().Contains("docx"))
                    {
                        string wordFileName = Path.Combine(Consts.EditPath, item.FilePath);
                        // Only the chapter whose Name is ProcurementDoc, ignoring case, becomes
                        // the purchase file. Its extension is stored in
                        // Consts.BiddingFileWordNameExt for later steps such as
                        // CreateTendDocumentXMLWithNoBookmarks.
                        if (item.Name.ToLower().Equals("ProcurementDoc".ToLower()))
                        {
                            updatemsgEventHandler(string.Format("正在生成{0}...", item.Title), null);
                            Consts.BiddingFileWordNameExt = Path.GetExtension(wordFileName);
                            string tempWordFileName = Path.Combine(Consts.EditPath, "BiddingFile" + Consts.BiddingFileWordNameExt);
                            // A chapter not opened since the data items changed gets them now, as in the bidding file's merge.
                            if (noUpdateDateItem.Remove(wordFileName))
                            {
                                UpdateAllBookmarksByDataItemList(wordFileName);
                            }
                            File.Copy(wordFileName, tempWordFileName, true);

                            // Page numbers are refreshed and editable ranges removed on the
                            // BiddingFile copy; the chapter file itself is not changed.
                            AsposeWordEx.UpdatePageNo(tempWordFileName);
                            AsposeWordEx.DeleteEditableRange(tempWordFileName);

                            string purchasePdfFileName = "BiddingFile" + Consts.PurchasePDFFileNameExt;
                            string purchasePdfFileFullName = Path.Combine(tempBufferPath, purchasePdfFileName);
                            ExportToPdf(tempWordFileName, purchasePdfFileFullName);
                            // The old PDF is deleted first because the File.Copy that follows has
                            // no overwrite flag.
                            if (File.Exists(Path.Combine(Consts.EditPath, purchasePdfFileName)))
                            {
                                File.Delete(Path.Combine(Consts.EditPath, purchasePdfFileName));
                            }
                            File.Copy(purchasePdfFileFullName, Path.Combine(Consts.EditPath, purchasePdfFileName));
                        }

                        // Every chapter whose name contains bidAnnouncement, ignoring case,
                        // produces the notice files, but only when an announcement is required. If
                        // several chapters match, each one overwrites the same NoticeFile outputs.
                        if (item.Name.ToLower().Contains("bidAnnouncement".ToLower()) && Consts.NeedBulletin == NeedBulletinEnum.need)
                        {
                            Consts.BulletinFileExt = Path.GetExtension(wordFileName);
                            string wordName = "NoticeFile" + Consts.BulletinFileExt;
                            string tempWordFileName = Path.Combine(Consts.EditPath, wordName);
                            string tempWordFileName2 = Path.Combine(tempBufferPath, wordName);
                            File.Copy(wordFileName, tempWordFileName, true);

                            //去除批注
                            string msg = string.Empty;
                            // Comments are removed from the NoticeFile in the edit folder. A
                            // regular expression then strips the chapter-one heading, allowing
                            // whitespace between its characters, before the buffer copy is made.
                            AsposeWordEx.DeletWordFileComment(tempWordFileName);

                            //去除“第XXX章”等字符
                            AsposeWordEx.ReplaceAllText(tempWordFileName, @"第\s*一\s*章", "", ref msg);

                            updatemsgEventHandler(string.Format("正在生成{0}...", item.Title), null);

                            File.Copy(tempWordFileName, tempWordFileName2, true);
                            string noticePdfFileName = "NoticeFile" + Consts.PurchasePDFFileNameExt;
                            string noticePdfFileName2 = Path.Combine(Consts.EditPath, noticePdfFileName);
                            string noticePdfFileFullName = Path.Combine(tempBufferPath, noticePdfFileName);

                            // The PDF and HTML are produced from the buffer copy and then copied
                            // over the versions in the edit folder.
                            ExportToPdf(tempWordFileName2, noticePdfFileFullName);
                            if (File.Exists(Path.Combine(Consts.EditPath, noticePdfFileName)))
                            {
                                File.Delete(Path.Combine(Consts.EditPath, noticePdfFileName));
                            }

                            File.Copy(noticePdfFileFullName, noticePdfFileName2, true);

                            //生成htm文件
                            string noticeHtmFileFullPath = Path.Combine(Consts.EditPath, @"NoticeFile.htm");
                            string noticeHtmFileFullPath2 = Path.Combine(tempBufferPath, @"NoticeFile.htm");
                            string result = "";
                            AsposeWordEx.SaveAs(tempWordFileName2, noticeHtmFileFullPath2, ref result);

                            if (File.Exists(noticeHtmFileFullPath2))
                            {
                                File.Copy(noticeHtmFileFullPath2, noticeHtmFileFullPath, true);
                            }
                        }
                    }
                }

                //清除缓冲文件
                Directory.Delete(tempBufferPath, true);
                return true;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("异常", e);
                return false;
            }
        }
        #endregion

        /// <summary>
        /// 将单一材料进行合并
        /// </summary>
        public void MergeFilesToBiddingFile(string currentBufferPath, EventHandler updatemsgEventHandler)
        {
            try
            {
                // Builds the full bidding document by appending each Word chapter, then its Word
                // sub-chapters, to one merge file in the buffer folder, in navigation order.
                // Afterwards, unless the template is a blank one, page numbers, styles, editable
                // ranges, inserted tables and comments are processed. The result replaces
                // BiddingFile in the edit folder and is exported to PDF there. Errors are caught
                // and logged here instead of thrown.
                ChapterList cl = Manager.GetChapterDataFromNavigationFile();

                if (!(cl != null && cl.ChapterItems != null && cl.ChapterItems.Count > 0))
                {
                    LogHelper.WriteLog(string.Format("获取该范本数据项失败，失败原因：获取章节信息失败"));
                    return;
                }

                // Both target names start with the current Consts.BiddingFileWordNameExt. They are
                // switched to the extension of the BiddingFile chapter when that chapter is
                // reached.
                string tempWordFileName = Consts.EditPath + "\\" + "BiddingFile" + Consts.BiddingFileWordNameExt;
                string tempMergeFileName = Path.Combine(currentBufferPath, "temp_BiddingFile" + Consts.BiddingFileWordNameExt);
                // Removes any leftover merge file with this name before the first chapter is
                // appended.
                if (File.Exists(tempMergeFileName))
                {
                    File.Delete(tempMergeFileName);
                }

                foreach (ChapterItem item in cl.ChapterItems)
                {
                    if (item.ChapterType.ToLower().Contains("doc") || item.ChapterType.ToLower().Contains("docx"))
                    {
                        updatemsgEventHandler(String.Format("正在合并{0}文件...", item.Title), null);
                        string wordFileName = Path.Combine(Consts.EditPath, item.FilePath);
                        ////说明：评标办法章节优先使用单独的评标办法文件
                        if (item.Name.ToLower() == "BidEvaluation".ToLower())
                        {
                            string evalMethod = Path.Combine(Consts.EditPath, "Chapters\\EvaluationFile.doc");
                            if (File.Exists(evalMethod))
                            {
                                // The extension fallback, the bookmark refresh and the merge below
                                // all use this substitute path instead of the chapter's own file.
                                wordFileName = evalMethod;
                            }
                        }

                        int index = wordFileName.LastIndexOf('.');//获取文件扩展名'.'的索引位置
                        // When the listed file is missing, the other Word extension is tried: .doc
                        // becomes .docx and .docx becomes .doc. For example, Chapters\A.doc is
                        // retried as Chapters\A.docx. If neither file exists, the chapter is
                        // skipped.
                        if (!File.Exists(wordFileName))
                        {
                            index = wordFileName.LastIndexOf('.');
                            string fileNameExt = Path.GetExtension(wordFileName);
                            //变更报价文档类型
                            if (!fileNameExt.ToLower().Contains("docx"))
                            {
                                wordFileName = wordFileName.Substring(0, index) + ".docx";
                            }
                            else
                            {
                                wordFileName = wordFileName.Substring(0, index) + ".doc";
                            }
                            //变更报价文档类型
                            if (!File.Exists(wordFileName))
                            {
                                LogHelper.WriteLog(string.Format("文件不存在：{0}", wordFileName));
                                continue;
                            }
                        }

                        ////说明：获取章节文档名称，如果是文本章节文件，则更改临时文件的为后缀
                        if (item.Name.ToLower() == "BiddingFile".ToLower())
                        {
                            // The BiddingFile chapter fixes the output extension. If it is a
                            // .docx, BiddingFile and the merge file both switch to .docx; for
                            // example, temp_BiddingFile.doc becomes temp_BiddingFile.docx.
                            Consts.BiddingFileWordNameExt = Path.GetExtension(wordFileName);
                            index = tempWordFileName.LastIndexOf('.');
                            tempWordFileName = tempWordFileName.Substring(0, index) + Consts.BiddingFileWordNameExt;
                            index = tempMergeFileName.LastIndexOf('.');
                            tempMergeFileName = tempMergeFileName.Substring(0, index) + Consts.BiddingFileWordNameExt;
                        }

                        // A chapter not opened since the data items changed still holds the template's values: its
                        // bookmarks are updated now, as opening it in the editor does.
                        if (noUpdateDateItem.Remove(wordFileName) && !(!Consts.IsUpdateBidAnnouncementDataItem && item.Name == "BidAnnouncement_Bid" && templateProperty.name.Contains("空白模板")))
                        {
                            // The refresh is skipped for the BidAnnouncement_Bid chapter of a
                            // blank template once a downloaded announcement has cleared
                            // Consts.IsUpdateBidAnnouncementDataItem. The path leaves the pending
                            // list either way.
                            UpdateAllBookmarksByDataItemList(wordFileName);
                        }

                        // Chapters are merged from a buffer copy, so the chapter in the edit
                        // folder stays as it was. The copy overwrites, so two chapters with the
                        // same file name share one buffer file.
                        string copyToBufferFile = Path.Combine(currentBufferPath, Path.GetFileName(wordFileName));
                        File.Copy(wordFileName, copyToBufferFile, true);

                        //生成去除批注的公告文件
                        if (item.Name.ToLower().Contains("bidAnnouncement".ToLower()) && Consts.NeedBulletin == NeedBulletinEnum.need)
                        {
                            // NoticeFile is refreshed from the announcement chapter on every
                            // merge, with comments removed, for GenerateBiddingPDFFile to export
                            // afterwards.
                            Consts.BulletinFileExt = Path.GetExtension(wordFileName);
                            string wordName = "NoticeFile" + Consts.BulletinFileExt;
                            string tempWordFileName2 = Path.Combine(Consts.EditPath, wordName);
                            File.Copy(wordFileName, tempWordFileName2, true);

                            string msg = string.Empty;
                            AsposeWordEx.DeletWordFileComment(tempWordFileName2);
                        }

                        ////说明：合并章节
                        string result = string.Empty;
                        result = String.Empty;
                        // MergeWordFile appends the buffer copy to the merge file.
                        // MergeWordVariables then carries this chapter's document variables into
                        // the merge file.
                        AsposeWordEx.MergeWordFile(copyToBufferFile, tempMergeFileName, ref result);

                        result = String.Empty;
                        //合并各个文件中的自定义变量
                        AsposeWordEx.MergeWordVariables(copyToBufferFile, tempMergeFileName, ref result);

                        ////说明：合并子章节
                        if (item.SubItemList != null && item.SubItemList.Count > 0)
                        {
                            // Sub-chapters follow their parent in list order and get the same
                            // extension fallback, but no bookmark refresh and no variable merge.
                            foreach (var subjectItem in item.SubItemList)
                            {
                                if (subjectItem.ChapterType.ToLower().Contains("doc") || subjectItem.ChapterType.ToLower().Contains("docx"))
                                {
                                    updatemsgEventHandler(String.Format("正在合并{0}文件...", subjectItem.Title), null);

                                    wordFileName = Path.Combine(Consts.EditPath, subjectItem.FilePath);

                                    if (!File.Exists(wordFileName))
                                    {
                                        index = wordFileName.LastIndexOf('.');
                                        string fileNameExt = Path.GetExtension(wordFileName);
                                        //变更报价文档类型
                                        if (!fileNameExt.ToLower().Contains("docx"))
                                        {
                                            wordFileName = wordFileName.Substring(0, index) + ".docx";
                                        }
                                        else
                                        {
                                            wordFileName = wordFileName.Substring(0, index) + ".doc";
                                        }
                                        //变更报价文档类型
                                        if (!File.Exists(wordFileName))
                                        {
                                            LogHelper.WriteLog(string.Format("文件不存在：{0}", wordFileName));
                                            continue;
                                        }
                                    }

                                    copyToBufferFile = Path.Combine(currentBufferPath, Path.GetFileName(wordFileName));
                                    // This copy has no overwrite flag, so it throws when the
                                    // buffer folder already holds a file with that name. The
                                    // exception then ends the whole merge in the outer catch.
                                    File.Copy(wordFileName, copyToBufferFile);
                                    result = string.Empty;
                                    AsposeWordEx.MergeWordFile(copyToBufferFile, tempMergeFileName, ref result);
                                    // For sub-chapters of the Cover chapter, a contents template
                                    // from the application's DirectoryTemplate folder is appended
                                    // after each one, if that template exists.
                                    if (item.Name.ToLower() == "Cover".ToLower())
                                    {
                                        string docsFileFullPath = Path.Combine(WELRITEC.BaseLibrary.Application.GetBiddingFileMakerTemplatePath(), @"DirectoryTemplate\目录.docx");
                                        if (File.Exists(docsFileFullPath))
                                        {
                                            AsposeWordEx.MergeWordFile(docsFileFullPath, tempMergeFileName, ref result);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }


                bool isEntireText = false; //是否是全文本范本。是的情况下无需表格化。
                // The blank-template test reads templateProperty.introduction, while the
                // bookmark-refresh test above reads templateProperty.name for the same marker
                // text.
                isEntireText = templateProperty.introduction.Contains("空白模板");

                // For a blank template the merged text is left as it is: no page renumbering,
                // style fix, editable-range removal, table insertion or comment removal.
                if (!isEntireText)
                {
                    ////说明：更新页码及目录
                    AsposeWordEx.UpdatePageNo(tempMergeFileName);

                    ////说明：微软文件格式如果目录不对齐，则采用以下方法对齐
                    AsposeWordEx.UpdateWordFileStyle(tempMergeFileName);

                    ////说明：清除所有的可编辑区域
                    AsposeWordEx.DeleteEditableRange(tempMergeFileName);

                    ////说明：将评审办法，报价表，采购需求转换成表格
                    InsertTableToTemplate(tempMergeFileName, updatemsgEventHandler);//表格化

                    ////说明：去除批注
                    AsposeWordEx.DeletWordFileComment(tempMergeFileName);
                }

                // The merge result overwrites BiddingFile in the edit folder; the PDF is then made
                // from the buffer copy.
                File.Copy(tempMergeFileName, tempWordFileName, true);//合并文件替换为BiddingFile文件
                string tempPdfFName = "BiddingFile" + Consts.PurchasePDFFileNameExt;  //招标文件PDF名称
                string tempPdfFileFullPath = Path.Combine(currentBufferPath, tempPdfFName);
                ExportToPdf(tempMergeFileName, tempPdfFileFullPath); //生成PDF

                if (updatemsgEventHandler != null)
                {
                    updatemsgEventHandler("正在生成PDF格式招标文件...", null);
                }

                // The old PDF is removed first because the copy below does not overwrite.
                if (File.Exists(Path.Combine(Consts.EditPath, tempPdfFName)))
                {
                    File.Delete(Path.Combine(Consts.EditPath, tempPdfFName));
                }
                File.Copy(tempPdfFileFullPath, Path.Combine(Consts.EditPath, tempPdfFName));

                // Marks the document as changed once the new outputs are in place.
                IsDocFileChanged = true;

                LogHelper.WriteLog("章节文件合并招标文件完成！");
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("异常", e);
            }
        }

        /// <summary>
        /// 判断报价表验证同步过
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool CheckBidOpenList(ref string msg)
        {
            // Returns false without setting msg when the price index is missing. Also returns
            // false, with msg set, at the first entry whose IsVerify is null or "00". True means
            // every entry has some other IsVerify value; an index with no entries passes.
            string priceTableDefineFile = Path.Combine(Consts.EditPath, "BidPriceTableIndex.xml");
            if (!File.Exists(priceTableDefineFile))
            {
                return false;
            }
            BidPriceTableInfoList bidOpenList = XmlSerializerHelper.DeserializerFromFile<WELRITEC.BidPriceLibrary.Model.BidPriceTableInfoList>(priceTableDefineFile);
            foreach (BidPriceTableItemInfo item in bidOpenList.ItemList)
            {
                if (item.IsVerify == null || item.IsVerify == "00")
                {
                    msg = String.Format("报价项已设置，但未验证。请手动点击右测'自检设置'按钮验证", item.PackCode);
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// 将评审办法、价格表、采购需求转为表格
        /// </summary>
        /// <param name="currentFileFullName"></param>
        /// <param name="updatemsgEventHandler"></param>
        public void InsertTableToTemplate(string currentFileFullName, EventHandler updatemsgEventHandler)
        {
            try
            {
                // Looks for the evaluation bookmark under two names and prefers
                // gxebdItem_evaluationLocation over gxebdItem_evalMethod. The price table and the
                // evaluation table are inserted only when IsShowBidOpening and IsShowAssessment
                // allow. Each insertion has its own catch, so a failing price table does not stop
                // the evaluation table.
                bool isExist = false;
                string bookmark = string.Empty;
                bool isExistBidPriceTable = false;

                isExist = AsposeWordEx.IsExistBookMark(currentFileFullName, @"gxebdItem_evaluationLocation");
                if (isExist)
                {
                    bookmark = @"gxebdItem_evaluationLocation";
                }
                else
                {
                    isExist = AsposeWordEx.IsExistBookMark(currentFileFullName, @"gxebdItem_evalMethod");
                    if (isExist)
                    {
                        bookmark = @"gxebdItem_evalMethod";
                    }
                }

                isExistBidPriceTable = AsposeWordEx.IsExistBookMark(currentFileFullName, @"gxebdItem_bidPriceLocation");
                if (isExistBidPriceTable && Factory.Manager.CreateProjectBasicInfo().IsShowBidOpening)
                {
                    try
                    {
                        Manager.InsertPriceLocationTable("gxebdItem_bidPriceLocation", currentFileFullName); //插入开标一览表
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("插入开标一览表出错！", ex);
                    }
                }

                if (isExist && Factory.Manager.CreateProjectBasicInfo().IsShowAssessment)
                {
                    try
                    {
                        // EvaluationFactors.doc is regenerated from the XML in the edit folder on
                        // every run, after the old copy is deleted.
                        string evaluationFactorsFileName = Path.Combine(Consts.EditPath,
                            "EvaluationFactors.doc");

                        if (File.Exists(evaluationFactorsFileName))
                        {
                            File.Delete(evaluationFactorsFileName);
                        }

                        TurnXmlToHtmlTable turnXmlToHtmlTable = new TurnXmlToHtmlTable(Consts.EditPath, evaluationFactorsFileName);
                        turnXmlToHtmlTable.ExecuteTransformByTree();

                        // bookmark is non-empty whenever isExist is true, because both are set in
                        // the same branch that found the bookmark.
                        if (!String.IsNullOrEmpty(bookmark))
                        {
                            //插入评审指标表
                            Manager.InsertEvaluationTable(evaluationFactorsFileName,
                                bookmark, currentFileFullName);
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("插入指标出错！", ex);
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("插入文件失败！", e);
            }
        }

        /// <summary>
        /// 检查文件是否合法
        /// </summary>
        /// <returns></returns>
        public bool CheckFiles()
        {
            // Only the evaluation-factors XML is checked. When it is missing, the user sees an
            // error dialog and false is returned.
            if (!File.Exists(Consts.EditPath + @"\EvaluationFactors.xml"))
            {
                FrmMessage.Show("没有找到评审指标，请检查文件是否正确设置评审指标", WELRITEC.BaseLibrary.FrmMessageType.Error);
                return false;
            }

            return true;
        }
        /// <summary>
        /// 打包招标文件
        /// </summary>
        /// <returns></returns>
        public string Zipfiles(string destFileName)
        {
            try
            {
                // Collects the paths the package needs from the Add helpers and a few fixed files,
                // copies them into a new GUID-named buffer folder, and zips them there under
                // destFileName. Some helpers also write side files into Chapters: the price index,
                // the bid-opening folder and the evaluation index. Those files therefore exist by
                // the time CopyFiles copies the Chapters folder.
                LogHelper.WriteLog(">>>当前进度：开始压缩招标文件");

                System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();

                list.AddRange(AddTenderFileIndex()); //投标资料结构信息文件
                list.AddRange(AddBiddingFileIndex());//招标文件索引信息文件
                list.AddRange(BiddingAppenddixFile()); //附表及其附属文件
                list.AddRange(AddBillFile());  //清单文件
                list.AddRange(AddBidPriceFile());//开标一览表列表
                list.AddRange(AddItemPriceFile());//报价表列表
                list.AddRange(AddEvalFactorsXmlFile());//评标办法文件列表
                list.AddRange(AddMSICFile()); //范本文件
                list.Add(Path.Combine(Consts.EditPath, "DocProps.xml"));
                list.Add(Path.Combine(Consts.EditPath, "SingleFileBaseInfo.xml"));
                list.Add(Path.Combine(Consts.EditPath, Consts.FileNavigation_XmlFileName));
                list.Add(Path.Combine(Consts.EditPath, "Chapters"));

                // The buffer folder is published through Consts.FilesBufferPath, and the returned
                // zip path lies inside it.
                Consts.FilesBufferPath = Consts.BufferPath + Guid.NewGuid().ToString("N");//压缩文件路径
                string copyToPath = Consts.FilesBufferPath;
                //复制文件到压缩目录路径
                if (Directory.Exists(copyToPath))
                {
                    Directory.Delete(copyToPath);
                }
                Directory.CreateDirectory(copyToPath);
                List<string> fileFullNameList = Factory.Manager.CreateFileAndPathHelper().CopyFiles(list, copyToPath);//批量复制文件到压缩目录

                string zipFileName = copyToPath + "\\" + destFileName;

                Factory.Manager.CreateFileAndPathHelper().ZipBiddingFiles(zipFileName, fileFullNameList);

                // Returns the full zip path. An exception returns an empty string instead, and the
                // finally logs completion in both cases.
                return zipFileName;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("压缩文件方法Zipfiles报错！", ex);
                return string.Empty;
            }
            finally
            {
                LogHelper.WriteLog(">>>当前进度：压缩招标文件完成");
            }
        }

        /// <summary>
        /// 添加分项报价文件
        /// </summary>
        /// <returns></returns>
        private System.Collections.Generic.List<string> AddItemPriceFile()
        {
            try
            {
                // Lists ItemizedPriceTableIndex.xml and, for each entry in it,
                // ItemPrice_<PackId>.xml when that file exists; for PackId 7 that is
                // ItemPrice_7.xml. Without the index file nothing is listed.
                System.Collections.Generic.List<string> result = new System.Collections.Generic.List<string>();
                string itemPriceTableIndexFileName = Path.Combine(Consts.EditPath, "ItemizedPriceTableIndex.xml");
                if (!File.Exists(itemPriceTableIndexFileName))
                {
                    return new System.Collections.Generic.List<string>();
                }
                result.Add(itemPriceTableIndexFileName);

                BidPriceTableInfoList itemList = XmlSerializerHelper.DeserializerFromFile<BidPriceTableInfoList>(itemPriceTableIndexFileName);

                foreach (BidPriceTableItemInfo item in itemList.ItemList)
                {
                    string fileFullPath = Path.Combine(Consts.EditPath, "ItemPrice_" + item.PackId + ".xml");
                    if (File.Exists(fileFullPath))
                    {
                        result.Add(fileFullPath);
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                return new System.Collections.Generic.List<string>();
            }

        }

        /// <summary>
        /// 添加投标文件索引
        /// </summary>
        /// <returns></returns>
        private System.Collections.Generic.List<string> AddTenderFileIndex()
        {
            try
            {
                System.Collections.Generic.List<string> result = new System.Collections.Generic.List<string>();

                // BidFileIndex.xml is listed even when it does not exist. Every DocFileName it
                // names is listed without an existence check.
                result.Add(Path.Combine(Consts.EditPath, "BidFileIndex.xml"));
                string fileName = Path.Combine(Consts.EditPath, "BidFileIndex.xml");
                if (File.Exists(fileName))
                {

                    List<BidFileIndexItem> list = XmlSerializerHelper.DeserializerFromFile<List<BidFileIndexItem>>(fileName, "bidFileItemList");
                    foreach (BidFileIndexItem item in list)
                    {
                        fileName = Path.Combine(Consts.EditPath, item.DocFileName);
                        result.Add(fileName);
                    }
                }
                if (File.Exists(Path.Combine(Consts.EditPath, "Chapters\\TenderStruct.xml")))
                {
                    string fileFullPath = Path.Combine(Consts.EditPath, "Chapters\\TenderStruct.xml");
                    result.Add(fileFullPath);
                }
                else
                {
                    // A missing TenderStruct.xml shows a modal message, but packing goes on
                    // without it.
                    WELRITEC.FrmMessageBox.FrmMessage.ShowModal("未找到投标文档结构文件！");
                }
                return result;

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                return new System.Collections.Generic.List<string>();
            }
        }

        private System.Collections.Generic.List<string> BiddingAppenddixFile()
        {
            // Lists the appendix index plus one file per entry, named from the entry's FileID and
            // the extension of its FileName; FileID abc with FileName list.xlsx gives abc.xlsx.
            // For a bill entry, bill.mdb and <FileID>.pdf are added when present, so bill.mdb can
            // also appear a second time through AddBillFile.
            try
            {
                System.Collections.Generic.List<string> result = new System.Collections.Generic.List<string>();
                string appFileName = Path.Combine(Consts.EditPath, "BiddingAppendixIndex.xml");
                if (File.Exists(appFileName))
                {
                    result.Add(appFileName);
                    // GetAppendixIndexList reads the same file again and returns an empty list if
                    // it has gone.
                    List<FileIndexItemInfo> list = Manager.GetAppendixIndexList();
                    if (list != null)
                    {
                        foreach (FileIndexItemInfo item in list)
                        {
                            string name = item.FileID + Path.GetExtension(item.FileName);
                            result.Add(Path.Combine(Consts.EditPath, name));
                            //如果是清单文件，要添加mdb文件
                            if (item.IsBillFile)
                            {
                                string mdbFileName = Path.Combine(Consts.EditPath, "bill.mdb");
                                if (File.Exists(mdbFileName))
                                    result.Add(mdbFileName);

                                string billPdfFileName = Path.Combine(Consts.EditPath, item.FileID + ".pdf");
                                if (File.Exists(billPdfFileName))
                                    result.Add(billPdfFileName);
                            }
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                return new System.Collections.Generic.List<string>();
            }
        }

        private System.Collections.Generic.List<string> AddBillFile()
        {
            // Lists bill.mdb together with each Excel file recorded in it, then bill.xml when
            // present. There is no try/catch here, so an error from the bill database adapter
            // reaches Zipfiles and ends the packing there.
            System.Collections.Generic.List<string> result = new System.Collections.Generic.List<string>();
            string mdbFile = Path.Combine(Consts.EditPath, "bill.mdb");
            if (File.Exists(mdbFile))
            {
                result.Add(mdbFile);

                WELRITEC.Bill.HB.DBAdapter.HBZTBAdapter bill =
                new WELRITEC.Bill.HB.DBAdapter.HBZTBAdapter(mdbFile, "01", Consts.EditPath);
                System.Collections.Generic.List<WELRITEC.BillProject.DataModel.ObeConstructProject> list = bill.GetObeConstructProjectList(string.Empty, "03");
                foreach (WELRITEC.BillProject.DataModel.ObeConstructProject item in list)
                {
                    // Projects without an Excel_FILE value add nothing.
                    if (!string.IsNullOrEmpty(item.Excel_FILE))//EXCEL文件
                    {
                        string excelFileName = Path.Combine(Consts.EditPath, item.Excel_FILE);
                        result.Add(excelFileName);
                    }
                }
            }
            string billFile = Path.Combine(Consts.EditPath, "bill.xml");
            if (File.Exists(billFile))
            {
                result.Add(billFile);
            }

            return result;
        }

        /// <summary>
        /// 添加开标一览表文件
        /// </summary>
        /// <returns></returns>
        private System.Collections.Generic.List<string> AddBidPriceFile()
        {
            // Besides listing files, this rewrites the Chapters copy of BidPriceTableIndex.xml and
            // replaces Chapters\BidOpeningList with a fresh copy of the bid-opening edit folder.
            // Each entry is handed to the price-table object for its type, and that object's
            // AddBidPriceFile is called. The returned list holds only the index file and the
            // bid-opening folder.
            FileAndPathHelper helper = new FileAndPathHelper();

            System.Collections.Generic.List<string> result = new System.Collections.Generic.List<string>();
            string priceTableDefineFile = Path.Combine(Consts.EditPath, "BidPriceTableIndex.xml");
            if (!File.Exists(priceTableDefineFile))
            {
                // A missing index shows a modal message and lists nothing; the Chapters copies are
                // then not refreshed either.
                FrmMessage.ShowModal("报价索引文件不存在！");
                return new System.Collections.Generic.List<string>();
            }
            System.Collections.Generic.List<string> itemList = new System.Collections.Generic.List<string>();
            BidPriceTableInfoList bidOpenList = XmlSerializerHelper.DeserializerFromFile<BidPriceTableInfoList>(priceTableDefineFile);
            if (bidOpenList != null && bidOpenList.ItemList != null && bidOpenList.ItemList.Count > 0)
            {
                foreach (BidPriceTableItemInfo item in bidOpenList.ItemList)
                {
                    if (item.PriceTableType != "03")
                    {
                        // The sub-item fields are cleared only on this deserialised copy, which is
                        // not saved back here.
                        item.SubjectSubItem = null;
                        item.SubjectPriceTableType = null;
                        item.SubjectItemPriceTableType = null;
                    }

                    PriceTableMethodBase priceTable = Factory.Manager.CreatePriceTableType(item);
                    itemList.AddRange(priceTable.AddBidPriceFile());
                }
            }
            result.Add(priceTableDefineFile);

            //报价数据文件夹也在应打包文件中
            string copyToTenderStructure = Path.Combine(Consts.EditPath, "Chapters\\BidPriceTableIndex.xml");
            if (File.Exists(copyToTenderStructure))
            {
                File.Delete(copyToTenderStructure);
            }
            // This copy of the index in Chapters is packed along with the Chapters folder that
            // Zipfiles adds.
            File.Copy(priceTableDefineFile, copyToTenderStructure, true);


            result.Add(Consts.BidOpeningEditPath);
            string folderPath = Path.Combine(Consts.EditPath, "Chapters\\BidOpeningList");
            if (Directory.Exists(folderPath))
            {
                // The old Chapters\BidOpeningList is removed with its contents, so files deleted
                // from the edit folder do not remain in the package.
                Directory.Delete(folderPath, true);
            }
            Directory.CreateDirectory(folderPath);

            helper.CopyDirectory(Consts.BidOpeningEditPath, folderPath);

            return result;
        }

        /// <summary>
        /// 添加评标办法文件
        /// </summary>
        /// <returns></returns>
        private System.Collections.Generic.List<string> AddEvalFactorsXmlFile()
        {
            try
            {
                // EvaluationFactors.xml and EvaluationSteps.xml are listed whether or not they
                // exist. When the factors file exists, it is also copied to
                // Chapters\EvaluationIndex.xml for the packed Chapters folder.
                System.Collections.Generic.List<string> result = new System.Collections.Generic.List<string>();

                string evalFactorsFileName = Path.Combine(Consts.EditPath, "EvaluationFactors.xml");
                result.Add(evalFactorsFileName);

                string copyToTenderStructure = Path.Combine(Consts.EditPath, "Chapters\\EvaluationIndex.xml");

                if (File.Exists(evalFactorsFileName))
                {
                    if (File.Exists(copyToTenderStructure))
                    {
                        File.Delete(copyToTenderStructure);
                    }
                    File.Copy(evalFactorsFileName, copyToTenderStructure);
                }

                string evalStepsFileName = Path.Combine(Consts.EditPath, "EvaluationSteps.xml");
                result.Add(evalStepsFileName);


                return result;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                return new System.Collections.Generic.List<string>();
            }
        }

        internal void UpdateValidateState()
        {
            // Carries the verified state from the TBOL copy of the price index to the main index.
            // Only when every TBOL entry has IsVerify set to something other than "00" are all
            // main entries marked "01" and saved. A missing file on either side, or any unverified
            // TBOL entry, leaves the main index untouched.
            try
            {
                string priceTableIndexFile = Path.Combine(Consts.EditPath + "\\TBOL", "BidPriceTableIndex.xml");
                if (!File.Exists(priceTableIndexFile))
                {
                    return;
                }
                BidPriceTableInfoList bidOpenList = XmlSerializerHelper.DeserializerFromFile<BidPriceTableInfoList>(priceTableIndexFile);

                foreach (BidPriceTableItemInfo item in bidOpenList.ItemList)
                {
                    if (item.IsVerify == null || item.IsVerify == "00")
                    {
                        //不执行同步报价表验证
                        return;
                    }
                }

                string fileFullName = Path.Combine(Consts.EditPath + "", "BidPriceTableIndex.xml");
                if (!File.Exists(fileFullName))
                {
                    return;
                }
                BidPriceTableInfoList list = XmlSerializerHelper.DeserializerFromFile<BidPriceTableInfoList>(fileFullName);
                foreach (BidPriceTableItemInfo info in list.ItemList)
                {
                    info.IsVerify = "01";
                }
                XmlSerializerHelper.SerializerToFile<BidPriceTableInfoList>(list, fileFullName);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 添加招标文件索引
        /// </summary>
        /// <returns></returns>
        private System.Collections.Generic.List<string> AddBiddingFileIndex()
        {
            try
            {
                // Lists the bidding file with Consts.BiddingFileNameExt, its PDF, the HTML notice
                // when it is required and present, the index file, and every FileNameWithExt named
                // in the index. CreateBiddingFileIndexFile runs first, so GetBiddingFileIndexList
                // reads an index that exists.
                System.Collections.Generic.List<string> result = new System.Collections.Generic.List<string>();
                string docFileName = "BiddingFile" + Consts.BiddingFileNameExt;
                result.Add(Path.Combine(Consts.EditPath, docFileName));

                string pdfFileName = "BiddingFile" + Consts.PurchasePDFFileNameExt;
                result.Add(Path.Combine(Consts.EditPath, pdfFileName));

                if (Consts.NeedBulletin == NeedBulletinEnum.need)
                {
                    var noticeFileFullPath = Path.Combine(Consts.EditPath, "NoticeFile.htm");
                    // The Find guard skips a path that is already listed. Paths added later from
                    // the index entries are not filtered this way.
                    if (File.Exists(noticeFileFullPath) && result.Find(p => p.Equals(noticeFileFullPath)) == null)
                        result.Add(noticeFileFullPath);
                }
                CreateBiddingFileIndexFile();
                result.Add(Path.Combine(Consts.EditPath, "BiddingFileIndex.xml"));

                List<FileIndexItemInfo> list = GetBiddingFileIndexList();

                if (list != null)
                {
                    foreach (FileIndexItemInfo item in list)
                    {
                        result.Add(Path.Combine(Consts.EditPath, item.FileNameWithExt));
                    }
                }

                return result;

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                return new System.Collections.Generic.List<string>();
            }
        }

        private System.Collections.Generic.List<string> AddMSICFile()
        {
            try
            {
                // Lists PackInfoList.xml when present, the bid price file named by
                // BidPriceInfoList.BidPriceFileName when Consts.IsHavePrice is set, and
                // DataItems.xml and StartArgs.xml without any check.
                System.Collections.Generic.List<string> result = new System.Collections.Generic.List<string>();
                string packListFile = Path.Combine(Consts.EditPath, "PackInfoList.xml");
                if (File.Exists(packListFile))
                {
                    result.Add(packListFile);
                }
                if (Consts.IsHavePrice)
                {
                    result.Add(Path.Combine(Consts.EditPath, WELRITEC.PriceModels.BidPriceInfoList.BidPriceFileName));
                }

                result.Add(Path.Combine(Consts.EditPath, "DataItems.xml")); //投标资料数据文件信息
                result.Add(Path.Combine(Consts.EditPath, "StartArgs.xml"));  //启动参数文件信息

                return result;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message);
                return new System.Collections.Generic.List<string>();
            }
        }

        /// <summary>
        /// 创建招标文件索引文件名
        /// </summary>
        public void CreateBiddingFileIndexFile()
        {
            // Writes the index only when none exists, so this method never updates an existing
            // index. The default lists BiddingFile with the Word extension and, when an
            // announcement is required, NoticeFile.pdf, both with Consts.Bidding_FileSignType.
            if (!File.Exists(Consts.EditPath + "\\BiddingFileIndex.xml"))
            {
                var list = new System.Collections.Generic.List<FileIndexItemInfo>();
                list.Add(new FileIndexItemInfo() { FileID = "BiddingFile", FileName = "BiddingFile" + Consts.BiddingFileWordNameExt, Name = "BiddingFile", SignatureType = Consts.Bidding_FileSignType, Type = "BiddingFile" });
                //需要公告时，公告文件一并加入索引
                if (Consts.NeedBulletin == NeedBulletinEnum.need)
                {
                    list.Add(new FileIndexItemInfo() { FileID = "NoticeFile", FileName = "NoticeFile.pdf", Name = "NoticeFile", SignatureType = Consts.Bidding_FileSignType, Type = "NoticeFile" });
                }
                XmlSerializerHelper.SerializerToFile<System.Collections.Generic.List<FileIndexItemInfo>>(list, "biddingFileItemList", Consts.EditPath + "\\BiddingFileIndex.xml");
            }
        }

        /// <summary>
        /// 保存附表索引表
        /// </summary>
        /// <param name="list"></param>
        public void SaveAppendixIndexList(System.Collections.Generic.List<FileIndexItemInfo> list)
        {
            // Uses the fileItemList root name that GetAppendixIndexList and ReadAppendixIndexList
            // read.
            string path = Path.Combine(Consts.EditPath, "BiddingAppendixIndex.xml");
            XmlSerializerHelper.SerializerToFile<System.Collections.Generic.List<FileIndexItemInfo>>(list, "fileItemList", path);
        }

        /// <summary>
        /// 删除附表
        /// </summary>
        /// <param name="_fileNameWithExt"></param>
        public void DeleteAppendixIndexList(string _fileNameWithExt)
        {
            try
            {
                // Deletes only the file in the edit folder; removing its index entry is left to
                // SaveAppendixIndexList. I/O errors are caught and dropped.
                string path = Path.Combine(Consts.EditPath, _fileNameWithExt);
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }
            catch (Exception e)
            {
                string s = e.Message;
            }
        }

        /// <summary>
        /// 创建投标资料结构文件
        /// </summary>
        public bool CreateTendDocumentXMLWithNoBookmarks()
        {
            try
            {
                // Writes BidFileIndex.xml describing up to two documents, each copied into the
                // edit folder under a new GUID name. The first is the bid-opening table, only when
                // IsShowBidOpening is set; the second is a copy of the current BiddingFile.
                // Display file names are fixed, and FileId holds the GUID that locates each copy.
                LogHelper.WriteLog("开始投标文档结构文件(无书签)");
                System.Collections.Generic.List<BidFileIndexItem> list = new System.Collections.Generic.List<BidFileIndexItem>();

                BidFileIndexItem item = new BidFileIndexItem();

                if (Factory.Manager.CreateProjectBasicInfo().IsShowBidOpening)
                {
                    //生成开标一览表
                    string bidFileId = Guid.NewGuid().ToString("N");
                    string bidFileFullPath = Consts.EditPath + "\\" + bidFileId + ".doc";
                    if (File.Exists(bidFileFullPath))
                    {
                        File.Delete(bidFileFullPath);
                    }
                    string bidPriceDoc = "";
                    // Consts.IsMulPrice chooses MulPrice.doc instead of BidPrice.doc. If the
                    // chosen source is absent, the entry is still indexed with no file behind it.
                    if (!Consts.IsMulPrice)
                        bidPriceDoc = Path.Combine(Consts.EditPath, "BidPrice.doc");
                    else
                        bidPriceDoc = Path.Combine(Consts.EditPath, "MulPrice.doc");
                    if (File.Exists(bidPriceDoc))
                        File.Copy(bidPriceDoc,
                            bidFileFullPath, true);

                    // Only the single-price layout also gets an HTML copy, with the same GUID name
                    // as the .doc copy but ending in .htm.
                    if (!Consts.IsMulPrice)
                    {
                        string ht = Path.ChangeExtension(bidFileFullPath.ToString(), ".htm");
                        string bidPriceHtm = Path.Combine(Consts.EditPath, "BidPrice.htm");
                        if (File.Exists(bidPriceHtm))
                            File.Copy(bidPriceHtm,
                                ht, true);
                    }


                    item = new BidFileIndexItem();
                    item.Name = "开标一览表";
                    item.Type = "BidPrice";
                    item.FileName = "开标一览表.doc";
                    item.FileId = bidFileId;
                    list.Add(item);
                }

                //生成投标文件
                string tempBidFileId = Guid.NewGuid().ToString("N");
                // The structure copy keeps BiddingFile's current Word extension, for example .docx
                // when the BiddingFile chapter was a .docx.
                string tempBidFileFullPath = Consts.EditPath + "\\" + tempBidFileId + Consts.BiddingFileWordNameExt;
                string tempBidFile = Path.Combine(Consts.EditPath, "BiddingFile" + Consts.BiddingFileWordNameExt);
                if (File.Exists(tempBidFile))
                    File.Copy(tempBidFile,
                        tempBidFileFullPath, true);

                item = new BidFileIndexItem();
                item.Name = "标书结构";
                item.FileName = "标书结构" + Consts.BiddingFileWordNameExt;
                item.FileId = tempBidFileId;
                list.Add(item);

                string fileFullPath = Path.Combine(Consts.EditPath, "BidFileIndex.xml");
                XmlSerializerHelper.SerializerToFile<System.Collections.Generic.List<BidFileIndexItem>>(list, "bidFileItemList", fileFullPath);
                return true;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("创建投标文档结构表失败（无书签）", e);
                return false;
            }
        }

        /// <summary>
        /// 获取导航菜单
        /// </summary>
        private ChapterList NavChapterList { get; set; }

        /// <summary>
        /// 获取当前编辑文件的导航菜单
        /// </summary>
        public ChapterList GetChapterDataFromNavigationFile()
        {
            try
            {
                // Each call reads the navigation XML again and stores it in NavChapterList. When
                // the file is missing or fails to load, an empty ChapterList is returned and
                // NavChapterList keeps its previous value.
                string fileNameWithPath = Path.Combine(Consts.EditPath, Consts.FileNavigation_XmlFileName);

                if (!File.Exists(fileNameWithPath))
                {
                    return new ChapterList();
                }
                NavChapterList = XmlSerializerHelper.DeserializerFromFile<ChapterList>(fileNameWithPath, "chapterList");

                return NavChapterList;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message);
                return new ChapterList();
            }

        }

        /// <summary>
        /// 适配器修改章节数据类型
        /// </summary>
        /// <param name="tenderStructList"></param>
        /// <returns></returns>
        public System.Collections.Generic.List<ChapterItem> ChapterDataListAdapater(System.Collections.Generic.List<ChapterItem> tenderStructList)
        {

            try
            {
                // Turns a flat list into two levels. Level-1 items become the result. Every other
                // item is attached under the first level-1 item whose ParentId equals its own
                // ParentId, and is then re-pointed to that item's id. Items with no such level-1
                // match are dropped. If an exception occurs, the flat input is returned unchanged.
                System.Collections.Generic.List<ChapterItem> result = new System.Collections.Generic.List<ChapterItem>();
                result = tenderStructList.FindAll(delegate(ChapterItem item)
                  {
                      if (item.Level == "1") return true;
                      return false;
                  });
                //解析子章节
                foreach (ChapterItem item in tenderStructList)
                {
                    if (item.Level == "1") continue;

                    ChapterItem rItem = result.Find(delegate(ChapterItem delegateItem)
                    {
                        if (delegateItem.ParentId == item.ParentId && delegateItem.Level == "1") return true;
                        return false;
                    });
                    if (rItem != null)
                    {
                        item.ParentNode = rItem;
                        item.ParentId = rItem.id;
                        rItem.SubItemList.Add(item);
                    }

                }
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                return tenderStructList;
            }
        }

        /// <summary>
        /// 文件转换成html
        /// </summary>
        /// <param name="docFileName"></param>
        /// <param name="htmlFileName"></param>
        public void WordToHtml(string docFileName, string htmlFileName)
        {
            try
            {
                // Conversion failures are logged, not thrown.
                Factory.Manager.CreateWordAndPdfHelper().WordToHtml(docFileName, htmlFileName);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("转换htm报价文件失败！", ex);
            }
        }

        public bool CheckBidPriceHtmlFormat()
        {
            // Checks and normalises the price files of each entry in BidPriceTableIndex.xml, then
            // saves the index back. Type "01" entries need an HTML file containing the price
            // bookmark. For the other types, "02" entries lose their sub-items, "03" grids get
            // their IsSummary flags recomputed, and colons are stripped from the first column of
            // the total grid. False comes back only for a missing index or a failed bookmark
            // check.
            if (!Factory.Manager.CreateProjectBasicInfo().IsShowBidOpening)
            {
                return true;
            }


            bool result = true;
            string path = Path.Combine(Consts.EditPath, "BidOpeningList");
            string fileFullPath = Path.Combine(Consts.EditPath, "BidPriceTableIndex.xml");
            if (!File.Exists(fileFullPath))
            {
                LogHelper.WriteLog(String.Format("文件{0}不存在，请检查", Path.GetFileName(fileFullPath)));
                return false;
            }
            BidPriceTableInfoList list = XmlSerializerHelper.DeserializerFromFile<BidPriceTableInfoList>(fileFullPath);
            if (list != null && list.ItemList != null && list.ItemList.Count > 0)
            {
                foreach (BidPriceTableItemInfo item in list.ItemList)
                {
                    // A null type is accepted without any file check.
                    if (item.PriceTableType == null)
                    { }
                    else if (item.PriceTableType.Equals("01"))
                    {
                        string fFullPath = Path.Combine(path, item.PriceTableHtmlFileName);
                        // A missing HTML file is logged and the entry skipped; it does not fail
                        // the check.
                        if (!File.Exists(fFullPath))
                        {
                            LogHelper.WriteLog(String.Format("文件{0}不存在，请检查", fileFullPath));
                            continue;
                        }
                        string msg = String.Empty;
                        if (!CheckBookmarkNameExistInHtml(fFullPath, "gxebdItem_price", ref msg))
                        {
                            LogHelper.WriteLog(String.Format("标段{0}，{1}", item.Name, msg));
                            return false;
                        }
                    }
                    else //多包
                    {
                        //包括多包单项和详细
                        if (item.PriceTableType.Equals("02"))
                        {
                            item.SubjectSubItem = null;
                        }

                        if (item.PriceTableType.Equals("03"))
                        {
                            // For each non-title row with a SubjectTableID, IsSummary becomes true
                            // when the sub-table MulTotalPriceGrid_<id>.xml has a row of type
                            // totalPrice; id 5 reads MulTotalPriceGrid_5.xml. Rows without a
                            // sub-table end up false.
                            string fFullPath = Path.Combine(path, item.MulPriceGridXMLFileName);
                            SourceGridTable table = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(fFullPath);
                            foreach (SourceGridRow row in table.SourceGridRows)
                            {
                                if (row.IsTitle == "true") continue;
                                row.IsSummary = false;
                                if (!String.IsNullOrEmpty(row.SubjectTableID))
                                {
                                    string subTableFile = Path.Combine(path, "MulTotalPriceGrid_" + row.SubjectTableID + ".xml");
                                    if (File.Exists(subTableFile))
                                    {
                                        SourceGridTable subTable = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(subTableFile);
                                        foreach (SourceGridRow subtableRow in subTable.SourceGridRows)
                                        {
                                            if (subtableRow.RowType.Equals("totalPrice"))
                                            {
                                                row.IsSummary = true;
                                            }
                                        }
                                    }
                                }
                                // The grid file is written once per processed row, so the last
                                // write carries the flags of all rows.
                                XmlSerializerHelper.SerializerToFile<SourceGridTable>(table, "table", fFullPath);
                            }
                        }

                        string fFullPath1 = Path.Combine(path, item.MulTotalPriceGridXMLFileName);
                        if (!File.Exists(fFullPath1))
                        {
                            LogHelper.WriteLog(String.Format("文件{0}不存在，请检查", fileFullPath));
                            continue;
                        }
                        SourceGridTable xml = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(fFullPath1);
                        bool isChanged = false;
                        foreach (SourceGridRow row in xml.SourceGridRows)
                        {
                            if (row.SourceGridColumns != null && row.SourceGridColumns.Count > 0)
                            {
                                // Both the ASCII and the full-width colon are removed from the
                                // first cell, so "Total:" becomes "Total". The file is rewritten
                                // only when some cell changed.
                                if (row.SourceGridColumns[0].ContentValue != null && (row.SourceGridColumns[0].ContentValue.Contains(":") || row.SourceGridColumns[0].ContentValue.Contains("：")))
                                {
                                    row.SourceGridColumns[0].ContentValue = row.SourceGridColumns[0].ContentValue.Replace(":", "").Replace("：", "");
                                    isChanged = true;
                                }
                            }
                        }
                        if (isChanged)
                        {
                            XmlSerializerHelper.SerializerToFile<SourceGridTable>(xml, "table", fFullPath1);
                        }
                    }

                }
            }
            else
            {
                LogHelper.WriteLog(String.Format("文件{0}反序列化失败，请检查", Path.GetFileName(fileFullPath)));
            }
            // The index is written back after the loop, including the cleared sub-items of "02"
            // entries.
            XmlSerializerHelper.SerializerToFile<BidPriceTableInfoList>(list, fileFullPath);
            return result;
        }

        /// <summary>
        /// 检查报价索引文件与文档元属性中的包信息是否一致
        /// </summary>
        /// <returns></returns>
        internal bool CheckConsistentBetweenIndexAndDocProps()
        {
            try
            {
                // Compares the price index with DocProps.xml. In non-pack mode, the first entry's
                // PackId must equal DocProps.PackID. In pack mode, every entry's PackId must
                // appear inside the comma-joined PackID string, tested as a plain substring; for
                // example, "a1,b2" contains b2.
                if (!Factory.Manager.CreateProjectBasicInfo().IsShowBidOpening)
                {
                    return true;
                }

                string fileName = Path.Combine(Consts.EditPath, "BidPriceTableIndex.xml");
                if (!File.Exists(fileName))
                {
                    LogHelper.WriteLog(String.Format("文件{0}不存在，请检查", Path.GetFileName(fileName)));
                    return false;
                }
                BidPriceTableInfoList list = XmlSerializerHelper.DeserializerFromFile<BidPriceTableInfoList>(fileName);
                if (list != null && list.ItemList != null && list.ItemList.Count > 0)
                { }
                else
                {
                    LogHelper.WriteLog(String.Format("文件{0}反序列化失败，请检查", Path.GetFileName(fileName)));
                    return false;
                }
                // Each read of DocPropsInfo loads the file again, so the check below and the
                // comparisons read it more than once.
                if (DocPropsInfo == null)
                {
                    return false;
                }
                if (DocPropsInfo.IsPack.ToLower() == "false")
                {
                    if (DocPropsInfo.PackID != list.ItemList[0].PackId)
                    {
                        LogHelper.WriteLog(String.Format("索引文件，包编号生成失败：{0}，请检查", Path.GetFileName(fileName)));
                        return false;
                    }
                }
                else
                {
                    foreach (BidPriceTableItemInfo item in list.ItemList)
                    {
                        if (!DocPropsInfo.PackID.Contains(item.PackId))
                        {
                            LogHelper.WriteLog(String.Format("索引文件，包编号没有在‘{0}’查找到，请检查", Path.GetFileName(fileName)));
                            return false;
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 检查html文件中是否存在指定书签
        /// </summary>
        /// <param name="sourceFileNameWithPath"></param>
        /// <param name="bookmarkName"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        private bool CheckBookmarkNameExistInHtml(string sourceFileNameWithPath, string bookmarkName, ref string msg)
        {
            try
            {
                // Reads the whole HTML with the encoding detected for the file, then requires two
                // things: the text gxebdItem_price anywhere, ignoring case, and a table that
                // contains an anchor named gxebdItem_price_Vertical. The name searched for is
                // fixed in the code; the only caller passes that same name.
                bool result = true;
                string content = "";
                Encoding encoding = EncodingType.GetTypeByFile(sourceFileNameWithPath);

                FileStream fs = new FileStream(sourceFileNameWithPath, FileMode.OpenOrCreate, FileAccess.Read);
                StreamReader sr = new StreamReader(fs, encoding);

                content = sr.ReadToEnd();

                sr.Close();
                fs.Close();
                int start = content.IndexOf(@"gxebdItem_price", StringComparison.CurrentCultureIgnoreCase);
                if (start == -1)
                {
                    msg = "开标一览表格式不正确：缺少书签gxebdItem_price，请重新制作！";
                    return false;
                }

                result = true;

                // Matches across lines a <table> whose body contains an <a> tag with name
                // gxebdItem_price_Vertical, quoted or not. A table built without that anchor fails
                // the check.
                string Gxebd_PARTITION = "<table[^>]*?>(.*?)<a[^>]*?name=['\"]?gxebdItem_price_Vertical['\"]?[^>]*?>(.*?)</a>(.*?)</table>";
                Regex regAnchors = new Regex(Gxebd_PARTITION,
                RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline);
                if (regAnchors.IsMatch(content))
                {
                    result = true;
                }
                else
                {
                    msg = "开标一览表格式不正确：表格生成不成功，请重新制作！";
                    return false;
                }

                return result;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                return false;
            }


        }

        /// <summary>
        /// 设置招标文件元属性
        /// </summary>
        public void SetDocProps()
        {
            // Rebuilds DocProps.xml from the current Consts values. Pack codes and ids are joined
            // with commas in pack mode, or taken from the tender otherwise, and are also stored
            // back into Consts.PackCodes and Consts.PackIds. An existing file keeps its Guid and
            // other fields; a new file gets a fresh Guid.
            DocProps docProps;
            string fileName = Path.Combine(Consts.EditPath, "DocProps.xml");
            string template = Path.GetFileNameWithoutExtension(Manager.CurrentTemplateFile);
            string templateMD5 = string.Empty;
            try
            {
                // The template MD5 is computed only when the template file exists, and any hashing
                // error leaves it empty. An empty hash keeps the Template and TemplateMD5 already
                // in the file.
                if (File.Exists(Manager.CurrentTemplateFile))
                    templateMD5 = WELRITEC.BaseLibrary.FileUtil.CretaeMD5(Manager.CurrentTemplateFile);
            }
            catch (Exception)
            {
            }

            Consts.PackCodes = string.Empty;
            Consts.PackIds = String.Empty;
            if (Consts.IsPack)
            {
                // A comma follows every pack except the last, so packs 001 and 002 give "001,002".
                // An empty PackList gives empty strings.
                for (int i = 0; i < Manager.PackList.Count; i++)
                {
                    if (i < Manager.PackList.Count - 1)
                    {
                        Consts.PackCodes = Consts.PackCodes + Manager.PackList[i].PackCode + ",";
                        Consts.PackIds = Consts.PackIds + Manager.PackList[i].PackId + ",";
                    }
                    else
                    {
                        Consts.PackCodes += Manager.PackList[i].PackCode;
                        Consts.PackIds += Manager.PackList[i].PackId;
                    }
                }
            }
            else
            {
                Consts.PackCodes = Consts.TenderNo;
                Consts.PackIds = Consts.TenderId;
            }

            if (!File.Exists(fileName))
            {
                docProps = new DocProps();
                docProps.Guid = System.Guid.NewGuid().ToString("N");
                docProps.PrjCode = Consts.TenderNo;
                docProps.Tenderid = Consts.TenderId;
                docProps.PackCode = Consts.PackCodes;
                docProps.PackID = Consts.PackIds;
                docProps.AppVersion = GetVersionClient();
                docProps.Template = template;
                docProps.TemplateMD5 = templateMD5;
                //清单
                if (Consts.IsQDForm && Consts.PlatformFormType == PlatformType.HBZBT)
                {
                    docProps.BillType = "01";//1.0本地
                }
                else if (Consts.IsQDForm && Consts.PlatformFormType == PlatformType.RALVOBEX)
                {
                    docProps.BillType = "02";//2.0
                }
                else if (Consts.IsQDForm && Consts.PlatformFormType == PlatformType.HN)
                {
                    docProps.BillType = "10";//河南省
                }
                else
                {
                    docProps.BillType = "00";//不执行流程
                }
            }
            else
            {
                docProps = XmlSerializerHelper.DeserializerFromFile<DocProps>(fileName);
                docProps.PrjCode = Consts.TenderNo;
                docProps.Tenderid = Consts.TenderId;
                docProps.PackCode = Consts.PackCodes;
                docProps.PackID = Consts.PackIds;
                docProps.AppVersion = GetVersionClient(); //应用程序的版本

                //判断范本未修改过方可设置Template属性！
                if (!string.IsNullOrEmpty(templateMD5))
                {
                    docProps.Template = template;
                    docProps.TemplateMD5 = templateMD5;
                }

                //清单
                if (Consts.IsQDForm && Consts.PlatformFormType == PlatformType.HBZBT)
                {
                    // The inner test repeats the outer one, so this branch gives "01", the same as
                    // the new-file branch.
                    docProps.BillType = Consts.PlatformFormType == PlatformType.HBZBT ? "01" : "00";
                } //1.0本地
                else if (Consts.IsQDForm && Consts.PlatformFormType == PlatformType.RALVOBEX)
                {
                    docProps.BillType = "02";
                } //2.0
                else if (Consts.IsQDForm && Consts.PlatformFormType == PlatformType.HN)
                {
                    docProps.BillType = "10";
                } //河南省
                else
                {
                    docProps.BillType = "00";//不执行流程
                }

            }

            // These fields are overwritten on every save, whichever branch ran above.
            docProps.IsPack = Consts.IsPack.ToString();
            docProps.StageType = Consts.StageType;
            docProps.IsTemplate = Consts.IsTemplateDocument ? "true" : "false";
            docProps.BiddingFileChangedTime = Consts.BiddingFileChangedTime;
            XmlSerializerHelper.SerializerToFile<DocProps>(docProps, fileName);
        }

        /// <summary>
        /// 打开文件所在目录，并高亮显示
        /// </summary>
        /// <param name="fileFullName"></param>
        public void OpenFolderAndSelectFile(string fileFullName)
        {
            // Explorer's /select switch opens the containing folder with the file highlighted. The
            // path is quoted so that spaces in it survive.
            ProcessStartInfo pai = new ProcessStartInfo("Explorer.exe");
            pai.Arguments = "/e,/select,\"" + fileFullName + "\"";
            Process.Start(pai);
        }

        /// <summary>
        /// 获取文档中的数据项结构
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public string GetDataItemSchema(string fileName)
        {

            StringBuilder sb = new StringBuilder();
            string msg = string.Empty;
            // Reads the document variable named DataItemList from the Word file; the helper's msg
            // is not checked.
            string schema = AsposeWordEx.GetVariablesContent(fileName, "DataItemList", ref msg);

            sb.Append(schema);

            return sb.ToString();
        }

        /// <summary>
        /// 将Xml反序列化成项目信息列表 
        /// </summary>
        /// <param name="schema"></param>
        /// <returns></returns>
        public DataItemList XmlSerializer(string schema)
        {
            // Parses an XML string, such as the schema that GetDataItemSchema returns, into a
            // DataItemList.
            DataItemList list = XmlSerializerHelper.Deserializer<DataItemList>(schema);
            return list;
        }


        /// <summary>
        /// 序列化到文件
        /// </summary>
        /// <param name="dataItems"></param>
        /// <param name="fileName"></param>
        public void SerializerToFile(DataItemList dataItems, string fileName)
        {
            XmlSerializerHelper.SerializerToFile<DataItemList>(dataItems, fileName);
        }

        /// <summary>
        /// 按数据项类型分组
        /// </summary>
        public System.Collections.Generic.List<DataItem> GetDataItemList(DataItemList srcList)
        {
            //定义数据项类型
            System.Collections.Generic.List<DataItem> result = new System.Collections.Generic.List<DataItem>();
            // Groups items by DataItemType in two passes. The first pass creates one empty group
            // per distinct type, in first-seen order; the second appends each item to its group.
            // For types A, B, A the result is two groups, with A holding the first and third
            // items.
            foreach (DataItem item in srcList.ItemList)
            {
                string type = item.DataItemType;
                bool isFind = false;
                foreach (DataItem dataitem in result)
                {
                    if (dataitem.DataItemType == type)
                    {
                        isFind = true;
                        break;
                    }
                }
                if (!isFind)
                {
                    DataItem row = new DataItem();
                    row.DataItemType = type;
                    result.Add(row);
                }
            }

            //对数据项进行分类处理
            foreach (DataItem item in srcList.ItemList)
            {
                foreach (DataItem dataitem in result)
                {
                    if (item.DataItemType == dataitem.DataItemType)
                    {
                        dataitem.DataItemList.Add(item);
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 获取项目前缀
        /// </summary>
        /// <param name="dataItem"></param>
        /// <returns></returns>
        private string FindPreFixByID(DataItem dataItem)
        {

            // Keeps everything up to and including the last underscore, so pack_1_name gives
            // pack_1_. With no underscore, LastIndexOf returns -1 and the prefix is empty.
            return dataItem.DataItemId.Substring(0, dataItem.DataItemId.LastIndexOf('_') + 1);
        }

        /// <summary>
        /// 按规则排序
        /// </summary>
        /// <param name="dataItem"></param>
        /// <param name="pattrenName"></param>
        /// <returns></returns>
        private List<DataItem> GroupByRule(DataItem dataItem, string pattrenName)
        {
            // For each item whose id matches pattrenName, a pack node named by that item's value
            // is created. Every item sharing its id prefix is moved out of the flat list into the
            // node, and the node is appended to both the source list and the result. For example,
            // item pack_1_name with value Lot 1 yields node Lot 1 holding all pack_1_ items.
            List<DataItem> packItemList = new List<DataItem>();
            List<DataItem> result = HaveMatchingItemID(dataItem.DataItemList, pattrenName);
            if (result != null && result.Count != 0)
            {
                //寻找规则前缀
                foreach (DataItem mitem in result)
                {
                    string preFix = FindPreFixByID(mitem);
                    //在原列表删除前缀并拷贝mitem的属性到Pack对象
                    DataItem tempPackItem = new DataItem();
                    tempPackItem.DataItemId = mitem.DataItemId;
                    tempPackItem.DataItemName = mitem.DataItemValue;
                    tempPackItem.DataItemType = "pack";

                    List<DataItem> subItem = HaveMatchingItemID(dataItem.DataItemList, preFix);
                    dataItem.DataItemList.Add(tempPackItem);
                    packItemList.Add(tempPackItem);
                    if (subItem != null && subItem.Count != 0)
                    {
                        dataItem.DataItemList.RemoveAll(delegate(DataItem temp)
                        {
                            if (string.IsNullOrEmpty(temp.DataItemId)) return false;
                            if (temp == tempPackItem) return false;
                            // The prefix is used as an unanchored regular expression, so it can
                            // match anywhere inside an id.
                            Regex r = new Regex(preFix);
                            return r.IsMatch(temp.DataItemId);
                        });


                        tempPackItem.DataItemList = subItem;

                    }
                }
            }
            return packItemList;
        }

        /// <summary>
        /// 查找匹配eg：pack_ 或 pack_1_
        /// </summary>
        /// <param name="thelist"></param>
        /// <param name="pattern"></param>
        /// <returns></returns>
        private List<DataItem> HaveMatchingItemID(List<DataItem> thelist, string pattern)
        {
            // Returns, in list order, the items whose non-empty id matches the pattern anywhere.
            // The pattern is treated as a regular expression, so metacharacters in it take effect.
            List<DataItem> result = new List<DataItem>();
            Regex r = new Regex(pattern);
            foreach (DataItem item in thelist)
            {
                if (string.IsNullOrEmpty(item.DataItemId)) continue;
                Match match = r.Match(item.DataItemId);
                if (match.Success) result.Add(item);
            }
            return result;
        }




        /// <summary>
        /// 修改数据项值 到内存指定数据项
        /// </summary>
        /// <param name="dataItem"></param>
        /// <param name="fileName"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public bool ModifyDataItem(DataItem dataItem, string fileName, ref DataItemList list)
        {

            try
            {
                //看似没事做，但有用,不支持序列化之前新加的数据项,可用于check操作
                if (!File.Exists(fileName)) return false;
                // A null or empty list returns false. A list whose ItemList is null throws into
                // the catch and also returns false.
                if (list == null || list.ItemList.Count == 0) return false;

                for (int i = 0; i < list.ItemList.Count; i++)
                {
                    if (list.ItemList[i].DataItemId == dataItem.DataItemId)
                    {
                        list.ItemList[i].DataItemValue = dataItem.DataItemValue;
                        break;
                    }
                }
                return true;

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return false;
            }
        }

        /// <summary>
        /// 内存数据项赋值
        /// </summary>
        /// <param name="dataItem"></param>
        /// <param name="fileName"></param>
        public void ModifyDataItame(DataItem dataItem, string fileName, DataItemList dataItemmList)
        {
            // Always works on the shared _dataItemList by reference, whatever list is passed in.
            ModifyDataItem(dataItem, fileName, ref _dataItemList);
        }

        /// <summary>
        /// 修改数据项值 到文件指定数据项
        /// </summary>
        /// <param name="dataItemId"></param>
        /// <param name="dataItemValue"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool ModifyDataItem(string dataItemId, string dataItemValue, string fileName)
        {
            try
            {
                //看似没事做，但有用,不支持序列化之前新加的数据项,可用于check操作
                if (!File.Exists(fileName)) return false;

                LogHelper.WriteLog("开始更新数据项...");

                DataItemList list = new DataItemList();
                list = XmlSerializerHelper.DeserializerFromFile<DataItemList>(fileName);
                for (int i = 0; i < list.ItemList.Count; i++)
                {
                    if (list.ItemList[i].DataItemId == dataItemId)
                    {
                        LogHelper.WriteLog(string.Format("{0}从{1}到{2}", dataItemId, list.ItemList[i].DataItemValue, dataItemValue));
                        list.ItemList[i].DataItemValue = dataItemValue;
                        break;
                    }
                }
                XmlSerializerHelper.SerializerToFile<DataItemList>(list, fileName);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return false;
            }
        }

        /// <summary>
        /// 通过内容控件改变数据项
        /// </summary>
        /// <param name="dataItemId"></param>
        /// <param name="dataItemValue"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool ModifyContentControlDataItem(string dataItemId, string dataItemValue, string fileName)
        {
            try
            {
                //看似没事做，但有用,不支持序列化之前新加的数据项,可用于check操作
                if (!File.Exists(fileName))
                {
                    return false;
                }


                DataItemList list = new DataItemList();
                list = XmlSerializerHelper.DeserializerFromFile<DataItemList>(fileName);
                for (int i = 0; i < list.ItemList.Count; i++)
                {
                    if (list.ItemList[i].DataItemId == dataItemId)
                    {
                        list.ItemList[i].DataItemValue = dataItemValue;
                        break;
                    }
                }
                XmlSerializerHelper.SerializerToFile<DataItemList>(list, fileName);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return false;
            }
        }

        /// <summary>
        /// 通过数据项列表更新范本中所有书签数据
        /// </summary>
        /// <param name="currentFilePath"></param>
        public void UpdateAllBookmarksByDataItemList(string currentFilePath)
        {
            // Opens the Word file with Aspose.Words and writes every value of Manager.DataItemList
            // into it through BatchUpdateDataItemsAndEditor.
            LogHelper.WriteLog(String.Format("开始更新范本文件{0}数据项", currentFilePath));
            try
            {
                string msg = string.Empty;
                Document doc = new Document(currentFilePath);
                AsposeWordEx.BatchUpdateDataItemsAndEditor(doc, currentFilePath, Manager.DataItemList, ref msg);

                if (!string.IsNullOrEmpty(msg))
                {
                    LogHelper.WriteLog(msg);
                }
                // Replaced rather than appended to, so the list holds only the gxebdItem_unprotect
                // bookmarks of the last file processed.
                _emptyBookmarkList = new System.Collections.Generic.List<string>();

                List<string> unBookmarkList = AsposeWordEx.GetBookMarkListByName(doc, "gxebdItem_unprotect");
                if (unBookmarkList != null && unBookmarkList.Count > 0)
                {
                    _emptyBookmarkList.AddRange(unBookmarkList);
                }
            }
            catch (Exception e)
            {
                // Failures are logged and also shown to the user in a message box.
                LogHelper.WriteLog("同步数据项失败！", e);
                FrmMessage.Show("同步数据项失败！\r\n" + e.Message);
            }
        }

        /// <summary>
        /// 从接口获取省市文件的项目信息
        /// </summary>
        public Dictionary<string,string> GetDicDataItemList(string userName, string accessToken, string password, string tenderNo, string packCode, string stageType, string stageId, string tenderNoNumber)
        {
            // Sends the client version from GetVersionClient to the service. Any info text
            // returned is shown to the user, and the dictionary is returned as the service gave
            // it.
            string lInfo = "";
            string clientVerion = GetVersionClient();

            Dictionary<string,string> dicDataItemValue = _biddingMakerService.GetTenderProjectVarInfo(userName, accessToken, password,
                tenderNo, packCode, stageType, stageId, tenderNoNumber,clientVerion, out lInfo);
            if (!string.IsNullOrEmpty(lInfo))
            {
                FrmMessage.Show(string.Format("{0}", lInfo));
            }

            return dicDataItemValue;
        }

        public string GetVersionClient()
        {
            // Reads version.client from the startup root as a DataSet and takes its Local column.
            // A missing file, or any read error, falls back to AssemblyVersion.
            try
            {
                string strClientVersion = string.Empty;
               
                string clientVerionFullName = Path.Combine(WELRITEC.BaseLibrary.Application.GetZBGJStartupRootPath(), "version.client");
                if (File.Exists(clientVerionFullName))
                {
                    System.Data.DataSet ds = new System.Data.DataSet();
                    using (XmlTextReader xmlReader = new XmlTextReader(clientVerionFullName))
                    {
                        xmlReader.WhitespaceHandling = WhitespaceHandling.None;
                        // With XmlResolver cleared, the reader does not resolve external resources
                        // that the file refers to.
                        xmlReader.XmlResolver = null;

                        ds.ReadXml(xmlReader);
                    }
                    // With several rows, the value from the last row is kept.
                    foreach (System.Data.DataRowView drv in ds.Tables[0].DefaultView)
                    {
                        strClientVersion = drv["Local"].ToString();
                    }
                }
                else
                {
                    strClientVersion = AssemblyVersion;
                }
                return strClientVersion;
            }
            catch(Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                return AssemblyVersion;
            }
        }

        /// <summary>
        /// 从接口获取工作包信息
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="tenderNo"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="packCode"></param>
        /// <param name="stageId"></param>
        /// <returns></returns>
        public System.Collections.Generic.List<PackInfo> GetPackInfoListByStageId(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber,
            string packCode, string stageId)
        {
            return Factory.Manager.CreateProjectBasicInfo().GetPackInfoListByStageId(userName, accessToken, password, tenderNo, tenderNoNumber, packCode, stageId);
        }




        /// <summary>
        /// 提交投标资料审批申请
        /// </summary>
        /// <returns></returns>
        public bool SubmitBiddingFileApply(string userName, string accessToken, string password, string tenderNo, string packCode, string stageType, string stageId, string mode, string tenderNoNumber, out string fileRelationId, out string biddingFileChangedTime, out string message)
        {
            // Consts.FileType decides which call is made. Common bidding files submit with the
            // given parameters; any other type submits a clarification using only
            // Consts.AccessToken and Consts.BizId. A non-empty service message is shown whether or
            // not the call succeeded.
            message = string.Empty;
            biddingFileChangedTime = string.Empty;

            bool isSuccess; 

            if (Consts.FileType == "commonBiddingFile")
            {
                isSuccess = _biddingMakerService.SubmitBiddingFileApply(userName, accessToken, password, tenderNo,
                        packCode, stageType, stageId, mode, tenderNoNumber, out fileRelationId, out biddingFileChangedTime, out message);
            }
            else
            {
                isSuccess = _biddingMakerService.SubmitClarificationProcfileApply(Consts.AccessToken, Consts.BizId,
                     out fileRelationId, out biddingFileChangedTime, ref message);
            }

            if (!string.IsNullOrEmpty(message))
            {
                FrmMessage.Show(string.Format("{0}", message));
            }

            return isSuccess;
        }

        /// <summary>
        /// 查询投标资料文件审批申请
        /// </summary>
        /// <returns></returns>
        public string GetBiddingFileApply(string userName, string accessToken, string password, string tenderNo, string packCode, string stageType, string stageId, string tenderNoNumber, out string message)
        {
            // Same Consts.FileType split as SubmitBiddingFileApply. The common path goes through
            // the project-info object; the clarification path uses Consts.AccessToken and
            // Consts.BizId. A returned message is shown to the user.
            string sRelationId = string.Empty;
            message = string.Empty;

            if (Consts.FileType == "commonBiddingFile")
            {
                sRelationId = Factory.Manager.CreateProjectBasicInfo().GetBiddingFileApply(userName, accessToken, password, tenderNo, packCode, stageType, stageId, tenderNoNumber, out message);
            }
            else
            {
                sRelationId = _biddingMakerService.GetClarificationProcfileFileApply(Consts.AccessToken,Consts.BizId, ref message);
            }

            if (!string.IsNullOrEmpty(message))
            {
                FrmMessage.Show(string.Format("{0}", message));
            }
            return sRelationId;
        }

        /// <summary>
        /// 工作包事项集合（标书申请表中的记录）
        /// </summary>
        /// <returns></returns>
        public System.Collections.Generic.List<WELRITEC.BiddingService.Model.PackDetailInfo> GetMattersByPackIds()
        {
            // Uses the pack codes and stage ids already in Consts. Unlike the neighbouring calls,
            // the service's info text is not shown.
            string lInfo = string.Empty;
            System.Collections.Generic.List<WELRITEC.BiddingService.Model.PackDetailInfo> lPacklist = _biddingMakerService.GetMattersByPackIds(Consts.AccessToken, Consts.PackCodes,Consts.StageIds,Consts.TenderNoNumber, ref lInfo);

            return lPacklist;
        }

        public WELRITEC.BaseModel.EvaluationFactors.PrjEvalFactors GetIntelligentEvalByPackIds()
        {
            // Fetches evaluation data from the service and converts it into PrjEvalFactors. For
            // each pack, compliance factors are copied and all score factors are placed under one
            // new parent factor weighted by techWeight. A price factor weighted by priceWeight is
            // added when that weight is present. Returns null when the service gives no pack data.
            string lInfo = string.Empty;
            Consts.PackCodes = string.Empty;
            Consts.PackIds = String.Empty;
            // Recomputes Consts.PackCodes and Consts.PackIds the same way SetDocProps does, so the
            // query uses the current pack list.
            if (Consts.IsPack)
            {
                for (int i = 0; i < Manager.PackList.Count; i++)
                {
                    if (i < Manager.PackList.Count - 1)
                    {
                        Consts.PackCodes = Consts.PackCodes + Manager.PackList[i].PackCode + ",";
                        Consts.PackIds = Consts.PackIds + Manager.PackList[i].PackId + ",";
                    }
                    else
                    {
                        Consts.PackCodes += Manager.PackList[i].PackCode;
                        Consts.PackIds += Manager.PackList[i].PackId;
                    }
                }
            }
            else
            {
                Consts.PackCodes = Consts.TenderNo;
                Consts.PackIds = Consts.TenderId;
            }
            WELRITEC.BaseModel.EvaluationFactors.PrjIntelligentEvalFactors intelliFactors = _biddingMakerService.QueryEvalList(Consts.AccessToken, Consts.TenderNoNumber, Consts.PackCodes, Consts.PackIds, Consts.StageType, Consts.StageIds, ref lInfo);
            WELRITEC.BaseModel.EvaluationFactors.PrjEvalFactors PackEvalFactorList = null;
            if (intelliFactors != null && intelliFactors.PackEvalFactorList != null &&
                intelliFactors.PackEvalFactorList.Count > 0)
            {
                PackEvalFactorList = new WELRITEC.BaseModel.EvaluationFactors.PrjEvalFactors();
                // TenderNo takes the service's tenderId only when one is supplied.
                if (intelliFactors.tenderId != null && !string.IsNullOrEmpty(intelliFactors.tenderId))
                    PackEvalFactorList.TenderNo = intelliFactors.tenderId;
                for (int i = 0; i < intelliFactors.PackEvalFactorList.Count; i++)
                {
                    WELRITEC.BaseModel.EvaluationFactors.PackIntelligentEvalFactor packEvalFactor =
                        intelliFactors.PackEvalFactorList[i];
                    WELRITEC.BaseModel.EvaluationFactors.PackEvalFactors packEvalFactors =
                        new WELRITEC.BaseModel.EvaluationFactors.PackEvalFactors();
                    packEvalFactors.PackId = packEvalFactor.PackId;
                    packEvalFactors.PackCode = packEvalFactor.packCode;
                    packEvalFactors.PackName = packEvalFactor.packName;
                    string priceWeight = packEvalFactor.priceWeight;
                    string techWeight = packEvalFactor.techWeight;

                    //初始化符合性检查
                    packEvalFactors.ComplianceFactors.AddRange(packEvalFactor.complianceFactors);
                    //初始化技术标  
                    string strId = Guid.NewGuid().ToString("N");
                    // The parent factor uses one new GUID as both Id and Code, and each child's
                    // PId is set to it, which links the tree.
                    WELRITEC.BaseModel.EvaluationFactors.Factor room = new WELRITEC.BaseModel.EvaluationFactors.Factor();
                    room.Id = strId;
                    room.Code = strId;
                    room.Name = new Comm.Library.XML.CData("评分指标");
                    room.Weight = techWeight;
                    room.ScoreType = "04";
                    for (int j = 0; j < packEvalFactor.scoreFactors.Count; j++)
                    {
                        WELRITEC.BaseModel.EvaluationFactors.Factor factor = packEvalFactor.scoreFactors[j];
                        factor.PId = strId;
                        // Children get new GUID ids in place of the ids from the service, and all
                        // share score type "04".
                        factor.Code = factor.Id = System.Guid.NewGuid().ToString("N");
                        factor.ScoreType = "04";
                        room.ChildFactorList.Add(factor);
                    }
                    packEvalFactors.ScoreFactors.Add(room);

                    //初始化投标报价
                    if (!string.IsNullOrEmpty(priceWeight))
                    {
                        WELRITEC.BaseModel.EvaluationFactors.Factor price =
                        new WELRITEC.BaseModel.EvaluationFactors.Factor();
                        price.Code = price.Id = System.Guid.NewGuid().ToString("N");
                        price.Name = new Comm.Library.XML.CData("价格评审");
                        price.Weight = priceWeight;
                        packEvalFactors.PriceFactors.Add(price);
                    }

                    // Despite its name, PackEvalFactorList here is the new PrjEvalFactors object;
                    // its own list receives each converted pack.
                    PackEvalFactorList.PackEvalFactorList.Add(packEvalFactors);
                }
            }
            return PackEvalFactorList;
        }

        public void CreatePackListFile()
        {
            // Saves PackList to PackInfoList.xml only when it has entries. An empty list leaves
            // any earlier file in place.
            if (_packList != null && _packList.Count > 0)
            {
                string fileName = Consts.EditPath + "\\PackInfoList.xml";
                Model.PackInfoList list = new WELRITEC.BiddingFileMaker.Model.PackInfoList(); ;
                list.ItemList = _packList;
                XmlSerializerHelper.SerializerToFile<Model.PackInfoList>(list, fileName);
            }
        }


        public List<PackInfo> GetPackListFromFile()
        {
            // Reads the packInfoList root name; a missing file gives an empty list.
            string fileName = Consts.EditPath + "\\PackInfoList.xml";
            if (File.Exists(fileName))
            {
                return XmlSerializerHelper.DeserializerFromFile<Model.PackInfoList>(fileName, "packInfoList").ItemList;
            }
            return new List<PackInfo>();
        }


        #region 附录索引操作

        /// <summary>
        /// 获取附录索引列表
        /// </summary>

        public List<FileIndexItemInfo> ReadAppendixIndexList()
        {
            // Same file, root name and empty-list result as GetAppendixIndexList.
            string path = Path.Combine(Consts.EditPath, "BiddingAppendixIndex.xml");
            if (!File.Exists(path)) return new List<FileIndexItemInfo>();
            return XmlSerializerHelper.DeserializerFromFile<List<FileIndexItemInfo>>(path, "fileItemList");
        }

        /// <summary>
        /// 获取清单索引
        /// </summary>
        /// <returns></returns>
        public FileIndexItemInfo ReadQingDanIndex()
        {
            // Returns the first appendix entry whose Type is exactly bill, or null when there is
            // none.
            List<FileIndexItemInfo> infolist = GetAppendixIndexList();
            foreach (FileIndexItemInfo item in infolist)
            {
                if (item.Type == @"bill")
                {
                    return item;
                }


            }
            return null;
        }

        /// <summary>
        /// 保存清单索引
        /// </summary>
        /// <param name="documentStructureInfo"></param>
        public void SaveQingDanIndex(FileIndexItemInfo documentStructureInfo)
        {
            // The entry with the same FileID is updated through CopyValue, or the given object is
            // appended. The whole index is saved in both cases.
            List<FileIndexItemInfo> infolist = GetAppendixIndexList();
            foreach (FileIndexItemInfo item in infolist)
            {
                if (item.FileID == documentStructureInfo.FileID)
                {
                    item.CopyValue(documentStructureInfo);
                    SaveAppendixIndexList(infolist);
                    return;
                }
            }
            infolist.Add(documentStructureInfo);
            SaveAppendixIndexList(infolist);
        }

        /// <summary>
        /// 批量保存清单索引
        /// </summary>
        /// <param name="documentStructureInfos"></param>
        public void BatchSaveQingDanIndex(List<FileIndexItemInfo> documentStructureInfos)
        {
            // Merges many entries with one save at the end. Each input is copied onto the entry
            // with the same FileID or appended. An input whose FileID was appended earlier in the
            // same batch is copied onto that appended entry.
            List<FileIndexItemInfo> infolist = GetAppendixIndexList();
            foreach (FileIndexItemInfo documentStructureInfo in documentStructureInfos)
            {
                bool isSave = false;
                foreach (FileIndexItemInfo item in infolist)
                {
                    if (item.FileID == documentStructureInfo.FileID)
                    {
                        item.CopyValue(documentStructureInfo);
                        isSave = true;
                        break;
                    }
                }
                if (!isSave)
                {
                    infolist.Add(documentStructureInfo);
                }
            }
            SaveAppendixIndexList(infolist);
            return;
        }

        /// <summary>
        /// 获取清单文件
        /// </summary>
        /// <returns></returns>
        public FileIndexItemInfo GetQingDanItem()
        {
            // Selects by the IsBillFile flag instead of by Type, so it can return a different
            // entry than ReadQingDanIndex.
            List<FileIndexItemInfo> infolist = GetAppendixIndexList();
            foreach (FileIndexItemInfo item in infolist)
            {
                if (item.IsBillFile)
                {
                    return item;
                }
            }
            return null;
        }


        /// <summary>
        /// 初始化单一文件基础信息查看范本修改信息。
        /// </summary>
        public void InitSingleFileBaseInfo()
        {
            try
            {
                // Reading TemplateProperty already triggers its lazy load from
                // SingleFileBaseInfo.xml. The body repeats that load only if the property is still
                // null afterwards, and it logs a failed read instead of throwing.
                if (TemplateProperty == null)
                {
                    string workPath = System.IO.Path.Combine(Consts.EditPath, "SingleFileBaseInfo.xml");
                   System.Collections.Generic.List<WELRITEC.MaterialsManager.Models.TemplateCategoryItem> ls = null;
                    if (System.IO.File.Exists(workPath))
                    {
                        ls = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<System.Collections.Generic.List<WELRITEC.MaterialsManager.Models.TemplateCategoryItem>>(workPath, "templateList");
                    }
                    if (ls != null && ls.Count > 0)
                    {
                        TemplateProperty = ls[0];
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        public bool DownloadGeneralFile(out string msg)
        {
            // Picks the URL service from Consts.GeneralFileType: 01 and 21 use the bulletin call,
            // 31, 32 and 33 the invitation call, and any other type leaves the URL empty and
            // fails. The announcement folder is emptied and recreated, the download starts with
            // this object's handlers attached, and the result and message those handlers stored
            // are returned.
            LogHelper.WriteLog("开始获取公告文件的下载地址");
            string lInfo = "";
            string url = string.Empty;
            if (Consts.GeneralFileType == "01" || Consts.GeneralFileType == "21" )
            {
                url = Manager.GetBulletinFileApply(out lInfo);
            }
            else if (Consts.GeneralFileType == "31" || Consts.GeneralFileType == "32" || Consts.GeneralFileType == "33" )
            {
                url = Manager.GetInvitationFileApply(out lInfo);
            }

            if (!string.IsNullOrEmpty(url))
            {
                try
                {
                    if (Directory.Exists(Path.GetDirectoryName(Consts.GeneralFilePath)))
                    {
                        Directory.Delete(Path.GetDirectoryName(Consts.GeneralFilePath), true);
                    }

                    Directory.CreateDirectory(Path.GetDirectoryName(Consts.GeneralFilePath));
                }
                catch (Exception ex)
                {
                    msg = "删除公告目录失败：Path.GetDirectoryName(Consts.GeneralFilePath)\r\n" + ex.Message;
                    LogHelper.WriteLog("删除公告目录失败：Path.GetDirectoryName(Consts.GeneralFilePath)", ex);
                    return false;
                }

                // The access type and token are appended with '&', so the URL from the service
                // must already contain a query string.
                url = url + "&accessType=00&accessToken=" + Consts.AccessToken;
                IDownloadFile downloadInterface = GetDownloadBiddingFileInf(url, Consts.GeneralFilePath);
                // Handlers are removed before being added, so a downloader that already had them
                // does not get them twice.
                downloadInterface.ProgressChanged -= fileDownload_FileProgress;
                downloadInterface.FileTranOver -= fileDownload_FileTranOver;
                downloadInterface.FileTransferException -= fileDownload_FileTransferException;
                downloadInterface.OnTimeChanged -= fileDownload_OnTimeChanged;

                downloadInterface.ProgressChanged += fileDownload_FileProgress;
                downloadInterface.FileTranOver += fileDownload_FileTranOver;
                downloadInterface.FileTransferException += fileDownload_FileTransferException;
                downloadInterface.OnTimeChanged += fileDownload_OnTimeChanged;
                downloadInterface.DownFile();
                // Returns the values the handlers last stored in the shared result fields.
                msg = _generalFileDownloadMsg;
                return _generalFileDownloadResult;
            }
            else
            {
                msg = "获取到的公告文件下载地址为空：" + lInfo;
                LogHelper.WriteLog(msg);
                return false;
            }
        }

        /// <summary>
        /// 下载文件异常
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="exception"></param>
        /// <param name="abort"></param>
        private void fileDownload_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            // Sets abort for the downloader, records the failure for DownloadGeneralFile, and
            // signals the event.
            abort = true;
            _generalFileDownloadResult = false;
            _generalFileDownloadMsg = "下载公告文件异常：" + exception.Message;
            LogHelper.WriteLog("下载公告文件异常：", exception);
            _processingDone.Set();
        }

        /// <summary>
        /// 公告文件下载完毕后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="fileName"></param>
        /// <param name="url"></param>
        private void fileDownload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            // Unzips the downloaded archive into its own folder, then looks for GeneralFile.docx
            // and falls back to GeneralFile.doc. The file replaces the first chapter whose name
            // contains BidAnnouncement. It is also inserted at the announcement bookmark of the
            // first chapter whose name contains BiddingFile, if that bookmark exists. Either step
            // sets success and clears Consts.IsUpdateBidAnnouncementDataItem, which stops the
            // later bookmark refresh of a blank template's announcement chapter.
            LogHelper.WriteLog("公告下载完毕开始解压：" + Consts.GeneralFilePath);
            string fileUnzipPath = Path.GetDirectoryName(Consts.GeneralFilePath) + "\\";

            //解压公告文件
            try
            {
                UnZipFile unZip = new UnZipFile();
                unZip.UnZip(new string[] { Consts.GeneralFilePath, fileUnzipPath });
            }
            catch (Exception ex)
            {
                _generalFileDownloadMsg = "解压公告文件失败：" + Consts.GeneralFilePath + "\r\n" + ex.Message;
                _generalFileDownloadResult = false;
                LogHelper.WriteLog("解压公告文件失败：" + Consts.GeneralFilePath, ex);
                _processingDone.Set();
                return;
            }

            try
            {
                //copy 公告文件
                LogHelper.WriteLog("公告解压成功，开始替换或插入公告文件");
                string generalFileNameWithExt = Path.GetDirectoryName(Consts.GeneralFilePath) + "\\GeneralFile.docx";

                if (!File.Exists(generalFileNameWithExt))
                {
                    generalFileNameWithExt = Path.GetDirectoryName(Consts.GeneralFilePath) + "\\GeneralFile.doc";
                }

                if (!File.Exists(generalFileNameWithExt))
                {
                    _generalFileDownloadResult = false;
                    _generalFileDownloadMsg = "下载的公告文件中不存在GeneralFile.doc/GeneralFile.docx。" + Path.GetDirectoryName(Consts.GeneralFilePath);
                    LogHelper.WriteLog(_generalFileDownloadMsg);
                    // This return is inside the try, so the finally below still signals the event.
                    return;
                }


                // Called to refresh NavChapterList, which the two lookups below use.
                GetChapterDataFromNavigationFile();
                //替换公告文件
                ChapterItem itemOfBidAnnouncement = NavChapterList.ChapterItems.Find(x => x.Name.Contains("BidAnnouncement"));
                if (itemOfBidAnnouncement != null)
                {
                    string fileNameWithPath = Consts.EditPath + "\\" + itemOfBidAnnouncement.FilePath;
                    File.Copy(generalFileNameWithExt, fileNameWithPath, true);
                    _generalFileDownloadResult = true;
                    Consts.IsUpdateBidAnnouncementDataItem = false;
                    LogHelper.WriteLog("公告文件替换成功");
                }

                //替换公告文件到具体章节
                ChapterItem itemOfBiddingFile = NavChapterList.ChapterItems.Find(x => x.Name.Contains("BiddingFile"));
                if (itemOfBiddingFile != null)
                {
                    string filePath = Consts.EditPath + "\\" + itemOfBiddingFile.FilePath;
                    if (AsposeWordEx.IsExistBookMark(filePath, "gxebdItem_announcementLocation"))
                    {
                        string msg = string.Empty;
                        // All bookmarks are removed from the downloaded file before insertion, so
                        // none of them are carried into the chapter.
                        AsposeWordEx.DeletAllBookMarks(generalFileNameWithExt);
                        AsposeWordEx.InsertDocumentAtBookmark(generalFileNameWithExt, filePath, "gxebdItem_announcementLocation", ref msg);
                        _generalFileDownloadResult = true;
                        Consts.IsUpdateBidAnnouncementDataItem = false;
                        LogHelper.WriteLog("下载公告复制到章节目录成功");
                    }
                }
            }
            catch(Exception ex)
            {
                _generalFileDownloadResult = false;
                _generalFileDownloadMsg = "复制公告文件到章节目录时出错" + ex.Message;
                LogHelper.WriteLog("复制公告文件到章节目录时出错", ex);
            }
            finally
            {
                // Runs on every path through the copy step, including the early return and the
                // catch.
                _processingDone.Set();
            }
           
        }

        /// <summary>
        /// 下载时间改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="totalBytes"></param>
        /// <param name="transBytes"></param>
        /// <param name="speed"></param>
        private void fileDownload_OnTimeChanged(object sender, double totalBytes, double transBytes, double speed)
        {
        }

        /// <summary>
        /// 下载进度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="totalBytes"></param>
        /// <param name="transBytes"></param>
        /// <param name="progressPercentage"></param>
        /// <param name="speed"></param>
        private void fileDownload_FileProgress(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
        }

        /// <summary>
        /// 获取投标公告文件下载地址
        /// </summary>
        /// <returns></returns>
        public string GetInvitationFileApply(out string lInfo)
        {
            // Pass-through to the general file service, with Consts.AccessToken and
            // Consts.StageIds taken from the session.
            return _generalFileService.GetInvitationFileApply(Consts.AccessToken, Consts.StageIds, out lInfo);
        }

        /// <summary>
        /// 获取比选文件下载地址
        /// </summary>
        /// <returns></returns>
        public string GetBulletinFileApply(out string lInfo)
        {
            return _generalFileService.GetBulletinFileApply(Consts.AccessToken, Consts.StageIds, out lInfo);
        }

        #region 操作开评标办法配置表
        /// <summary>
        /// 初始化评标办法文件
        /// </summary>
        public void InitEvaluationFactors()
        {
            try
            {
                // Loads EvaluationFactors.xml into EvaluationFactors, or writes the current
                // in-memory object to create the file when it is missing. Errors are logged.
                string fileN = Path.Combine(Consts.EditPath, "EvaluationFactors.xml");
                if (File.Exists(fileN))
                    EvaluationFactors = XmlSerializerHelper.DeserializerFromFile<WELRITEC.BaseModel.EvaluationFactors.PrjEvalFactors>(fileN, "PrjEvalFactors");
                else
                    XmlSerializerHelper.SerializerToFile<WELRITEC.BaseModel.EvaluationFactors.PrjEvalFactors>(EvaluationFactors, fileN);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }
        #endregion
        #region 操作报价表配置表
        /// <summary>
        /// 初始化开评标表配置文件
        /// </summary>
        public void InitBidPriceTableIndex()
        {
            try
            {
                // Same load-or-create pattern for the price index, but errors propagate to the
                // caller.
                string fileN = Path.Combine(Consts.EditPath, "BidPriceTableIndex.xml");
                if (File.Exists(fileN))
                    _bidPriceTableInfoList = XmlSerializerHelper.DeserializerFromFile<WELRITEC.BidPriceLibrary.Model.BidPriceTableInfoList>(fileN);
                else
                    XmlSerializerHelper.SerializerToFile<WELRITEC.BidPriceLibrary.Model.BidPriceTableInfoList>(_bidPriceTableInfoList, fileN);
            }
            catch (Exception)
            {
                throw;
            }


        }

        /// <summary>
        /// 初始化报价矩阵文件
        /// </summary>
        public void InitBidPrice()
        {
            try
            {
                // Copies BidPrice.xml from the price template folder only when the edit folder has
                // none, so an edited file is kept.
                string fileN = Path.Combine(Consts.EditPath, "BidPrice.xml");
                if (!File.Exists(fileN))
                {
                    string tem = Path.Combine(Consts.PriceTemplatePath, "BidPrice.xml");
                    File.Copy(tem, fileN);
                }
            }
            catch (Exception)
            {
                throw;
            }

        }
        #endregion
        #endregion

        #region 计算数据项信息和范本匹配度


        public void UpdateMulPriceDataItemInDocFile(string strDocFullPath,
            DataItemList mulPriceDataItemList,
            string itemXmlFile)
        {
            // Refills mulPriceDataItemList from the item XML, and pushes it into the Word file
            // only while Consts.IsChangedMulPriceDataItems is set. The flag is then cleared, so
            // repeated calls do not rewrite the document.
            InitMulPriceDataItemList(mulPriceDataItemList, itemXmlFile);
            if (Consts.IsChangedMulPriceDataItems)
            {
                LogHelper.WriteLog("准备同步项目信息...");
                Factory.Manager.CreateWordAndPdfHelper().UpdateMulPriceDataItem(strDocFullPath, mulPriceDataItemList);
                Consts.IsChangedMulPriceDataItems = false;
            }

        }

        private void InitMulPriceDataItemList(DataItemList mulPriceDataItemList, string itemXmlFile)
        {
            // Clears the caller's list, then adds the four items mulpricename, mulpricetitle,
            // mulpriceunit and mulpriceinstruction from the MulPriceFileItem XML. A missing file
            // leaves the list empty.
            mulPriceDataItemList.ItemList.Clear();
            string file = Path.Combine(Consts.EditPath, itemXmlFile);
            if (File.Exists(file))
            {
                WELRITEC.BaseModel.MulPriceFileItem item = new WELRITEC.BaseModel.MulPriceFileItem();
                item = XmlSerializerHelper.DeserializerFromFile<WELRITEC.BaseModel.MulPriceFileItem>(file);
                DataItem dataItem = new DataItem();
                dataItem.DataItemId = "mulpricename";
                dataItem.DataItemValue = item.Name;
                mulPriceDataItemList.ItemList.Add(dataItem);
                dataItem = new DataItem();
                dataItem.DataItemId = "mulpricetitle";
                dataItem.DataItemValue = item.Title;
                mulPriceDataItemList.ItemList.Add(dataItem);
                dataItem = new DataItem();
                dataItem.DataItemId = "mulpriceunit";
                dataItem.DataItemValue = item.Unit;
                mulPriceDataItemList.ItemList.Add(dataItem);
                dataItem = new DataItem();
                dataItem.DataItemId = "mulpriceinstruction";
                dataItem.DataItemValue = item.Instruction;
                mulPriceDataItemList.ItemList.Add(dataItem);
            }
        }

        public void InsertMulTableToDoc(string strDocFullPath, string mulGridPriceDocFile,
            string mulPriceXmlFile, string mulTotalPriceXmlFile, string mulPriceHtmlFile)
        {
            // Creates the target from MulPrice.doc when it is missing, then inserts the grid
            // document at gxebdItem_mulprice if that document exists in the bid-opening edit
            // folder.
            if (!File.Exists(strDocFullPath))
            {
                string tem = Path.Combine(Consts.MulPriceTemplatePath, "MulPrice.doc");
                File.Copy(tem, strDocFullPath);
            }
            string mulGridPriceDocFileNameWithPath = Path.Combine(Consts.BidOpeningEditPath, mulGridPriceDocFile);
            string mulPriceXmlFileNameWithPath = Path.Combine(Consts.BidOpeningEditPath, mulPriceXmlFile);
            string mulTotalPriceXmlFileNameWithPath = Path.Combine(Consts.BidOpeningEditPath, mulTotalPriceXmlFile);
            string mulPriceHtmlFileNameWithPath = Path.Combine(Consts.BidOpeningEditPath, mulPriceHtmlFile);

            if (File.Exists(mulGridPriceDocFileNameWithPath))
                Factory.Manager.CreateWordAndPdfHelper().InsertTable(mulGridPriceDocFileNameWithPath, "gxebdItem_mulprice", strDocFullPath);

        }

        #endregion

        public void ConvertMulGridFromXMLToWord(string xmlFile, string xmlTotalFile, string htmlFile, string docFile)
        {
            // Rebuilds the Word version of a multi-price grid. The old .doc is deleted, the grid
            // XML and total XML are combined into HTML, and the HTML is converted to Word, all
            // within the bid-opening edit folder.
            string docNameWithPath = Path.Combine(Consts.BidOpeningEditPath, docFile);
            if (File.Exists(docNameWithPath))
            {
                File.Delete(docNameWithPath);
            }
            string xmlFileNameWithPath = Path.Combine(Consts.BidOpeningEditPath, xmlFile);
            string xmlTotalFileNameWithPath = Path.Combine(Consts.BidOpeningEditPath, xmlTotalFile);
            string htmlFileNameWithPath = Path.Combine(Consts.BidOpeningEditPath, htmlFile);
            Manager.XmlToHtml(xmlFileNameWithPath, xmlTotalFileNameWithPath, htmlFileNameWithPath);
            Manager.HtmlToWord(htmlFileNameWithPath, docNameWithPath);
        }

        public void XmlToHtml(string xmlPath, string xmlTotalPath, string htmlPath)
        {
            // Treats the grid XML as table markup. Everything before the first <tr is dropped,
            // closing </table> tags are removed, and cells with cellType="hiddenCell" are deleted
            // before the rows are wrapped in a styled table. A total file, when present, is
            // treated the same way and becomes a second table.
            string strIdepattern = @"<td[^<]*?cellType\s*=\s*(""hiddenCell"").*?((/>)|(</td>))";//匹配隐藏列单元格
            Regex regFind = new Regex(strIdepattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);

            StreamReader sr = new StreamReader(xmlPath, System.Text.Encoding.UTF8);
            // The whole content is lower-cased first, so text values from the grid also appear
            // lower-cased in the HTML.
            string s = sr.ReadToEnd().ToLower();
            sr.Close();
            //去掉多余的<tr...因为上边已经有了一个<tr>
            string strFir = Regex.Split(s, "<tr", RegexOptions.IgnoreCase)[0];
            // Replace removes every occurrence of that leading text, not just the first.
            s = s.Replace(strFir, "");
            //去掉多余的</table>
            s = s.Replace("</table>", "");

            //去掉隐藏列
            s = regFind.Replace(s, "");


            string str4 = @"<html>  <div align=center>";
            str4 = str4 +
                   "<style type=\"text/css\">" +
                   "table.gridtable {" +
                   "    font-family: Microsoft YaHei;" +
                   "    font-size:14px;" +
                   "    color:#333333;" +
                   "    border-width: 1px;" +
                   "    border-color: #666666;" +
                   "    border-collapse: collapse;" +
                   "}" +
                   "table.gridtable th {" +
                   "    border-width: 1px;" +
                   "    padding: 8px;" +
                   "    border-style: solid;" +
                   "    border-color: #666666;" +
                   "    background-color: #dedede;" +
                   "}" +
                   "table.gridtable td {" +
                   "    border-width: 1px;" +
                   "    padding: 8px;" +
                   "    border-style: solid;" +
                   "    border-color: #666666;" +
                   "    background-color: #ffffff;" +
                   "}" +
                   "</style>";
            str4 = str4 + "  <table class=gridtable border=1  width=\"100%\"";
            string str5 = @"   </div>    <p class=MsoNormal><span lang=EN-US><o:p>&nbsp;</o:p></span></p>  </div>  </body>  </html> ";
            string xml = str4 + s + "</table>";

            if (File.Exists(xmlTotalPath))
            {
                StreamReader srT = new StreamReader(xmlTotalPath, System.Text.Encoding.UTF8);
                string t = srT.ReadToEnd().ToLower();
                srT.Close();
                string strFirT = Regex.Split(t, "<tr", RegexOptions.IgnoreCase)[0];
                t = t.Replace(strFirT, "");
                t = t.Replace("</table>", "");

                string str44 = "<table class=gridtable border=1 cellspacing=0 cellpadding=0 width=\"100%\" ";
                xml = xml + str44 + t + "</table>";
            }
            xml += str5;
            // Written as UTF-8, replacing any existing HTML file.
            StreamWriter sw = new StreamWriter(htmlPath, false, System.Text.Encoding.UTF8);
            sw.Write(xml);
            sw.Close();
        }

        /// <summary>
        /// html文文件转换为Word文档
        /// </summary>
        /// <param name="htmlfullPath"></param>
        /// <param name="wordfullPath"></param>
        /// <returns></returns>
        public bool HtmlToWord(string htmlfullPath, string wordfullPath)
        {
            // Accepts any extension containing htm, such as .htm or .html. The target is deleted
            // first and the helper's result returned; input that is not HTML returns false.
            bool res = false;
            //转换为Word文档
            if (Path.GetExtension(htmlfullPath).Contains("htm"))
            {
                LogHelper.WriteLog(">>>当前进度：html转换Word开始");
                if (File.Exists(wordfullPath))
                {
                    File.Delete(wordfullPath);
                }
                res = Factory.Manager.CreateWordAndPdfHelper().SaveAsWord(htmlfullPath, wordfullPath);
                if (res)
                {
                    LogHelper.WriteLog(">>>当前进度：html转换Word成功");
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：html转换Word失败");
                }
            }
            else
            {
                res = false;
                LogHelper.WriteLog(">>>非html文件转换失败");
            }
            return res;
        }

        /// <summary>
        /// 检查文件是否被占用
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool IsFileExistOrNotUsed(string fileName)
        {
            // A missing file returns false. Otherwise the file is opened with FileShare.None: if
            // another handle is open, the open throws and false is returned; on success the stream
            // is closed again at once.
            if (!File.Exists(fileName))
            {
                LogHelper.WriteLog(String.Format("该文件不存在，文件名为：{0}", fileName));
                return false;
            }
            bool success = false;
            FileStream stream = null;
            try
            {
                stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.None);
                success = true;
            }
            catch (Exception ex)
            {

                LogHelper.WriteLog("文件被占用：" + ex);
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }
            return success;

        }

        #region 数据项
        #region "通过接口获取标段基本信息stageIds、packCodes"
        /// <summary>
        /// GetPackCodesAndStageIds
        /// </summary>
        /// <returns></returns>
        internal void GetPackCodesAndStageIds()
        {
            // Fetches pack codes and stage ids for Consts.TimeStamp from the service that matches
            // Consts.FileType, and stores the non-empty values in Consts.PackCodes and
            // Consts.StageIds. A missing dictionary key throws and is logged by the catch, which
            // leaves the Consts values as they were.
            try
            {
                string msg = string.Empty;
                Dictionary<string,string> resultValue= null;
                if(Consts.FileType== "commonBiddingFile")
                {
                    resultValue = _biddingMakerService.GetProcfileBizBytimeStamptenderId(Consts.UserName, Consts.AccessToken, Consts.Password,
                    Consts.TenderNoNumber, Consts.TimeStamp, out msg);
                }
                else
                {
                    resultValue = _biddingMakerService.GetClarificationBizByTimeStamp(Consts.AccessToken,Consts.TenderNoNumber,Consts.TimeStamp,ref msg);
                }
                if (resultValue == null || resultValue.Count == 0)
                {
                    LogHelper.WriteLog("从接口获取PackCodes和StageId失败");
                }

                if (!string.IsNullOrEmpty(msg))
                {
                    LogHelper.WriteLog(msg);
                    FrmMessage.Show(msg);
                }
                if (resultValue != null && !string.IsNullOrEmpty(resultValue["packCodes"]))
                {
                    Consts.PackCodes = resultValue["packCodes"];
                }
                else
                {
                    LogHelper.WriteLog(@"错误：获取包编号集合失败");
                }
                if (resultValue != null && !string.IsNullOrEmpty(resultValue["stageIds"]))
                {
                    Consts.StageIds = resultValue["stageIds"];
                }
                else
                {
                    LogHelper.WriteLog(@"错误：获取阶段Id失败");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(String.Format("异常：获取分包信息列表和阶段Id失败，详细信息{0}", ex.Message));
            }

        }
        #endregion
        #region "通过接口获取标段基本信息stageIds、packCodes"

        /// <summary>
        /// 根据阶段获取工作包详细信息
        /// </summary>
        /// <returns></returns>
        public System.Collections.Generic.List<WELRITEC.ProjectService.Model.PackDetailInfo> GetPackDetailsByStageids()
        {
            // Depends on Consts.PackCodes and Consts.StageIds being set beforehand, for example by
            // GetPackCodesAndStageIds. Any info text is shown as a failure message, but the list
            // is still returned.
            string lInfo = string.Empty;

            System.Collections.Generic.List<WELRITEC.ProjectService.Model.PackDetailInfo> lPackDetailInfo = _projectService.GetPackDetailsByStageids(Consts.UserName, Consts.AccessToken, Consts.Password,
                Consts.TenderNo, Consts.PackCodes, Consts.StageIds, Consts.TenderNoNumber, ref lInfo);

            if (!string.IsNullOrEmpty(lInfo))
            {
                FrmMessage.Show(string.Format("获取工作包信息失败!\r\n{0}", lInfo));
            }
            return lPackDetailInfo;
        }

        #endregion

        #region "通过接口获取招标书信息"
        public System.Collections.Generic.List<WELRITEC.ProjectService.Model.SubjectInfosWithPackCode> GetBidSubjectInfoList(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber)
        {
            // Also reads Consts.PackCodes and Consts.StageIds. Any info text is shown as a failure
            // message, and the service's list is returned regardless.
            string lInfo = "";

            System.Collections.Generic.List<WELRITEC.ProjectService.Model.SubjectInfosWithPackCode> lBidSubjectInfo = _projectService.GetBidSubjectInfoList(userName, accessToken, password, tenderNo, tenderNoNumber, Consts.PackCodes, Consts.StageIds, ref lInfo);

            if (!string.IsNullOrEmpty(lInfo))
            {
                FrmMessage.Show(string.Format("获取标书信息失败!\r\n{0}", lInfo));
            }
            return lBidSubjectInfo;
        }
        #endregion

        /// <summary>
        /// 从接口获取敏感字
        /// </summary>
        /// <returns></returns>
        internal System.Collections.Generic.List<string> GetSensitiveWords(string userName, string accessToken, string password)
        {
            string lInfo = "";

           // Any info text from the service is shown to the user, and the word list is returned as
           // received.
           System.Collections.Generic.List<string> sensitiveWords = _biddingMakerService.GetSensitiveWords(userName, accessToken, password, ref lInfo);
            if (!string.IsNullOrEmpty(lInfo))
            {
                FrmMessage.Show(string.Format("{0}", lInfo));
            }
            return sensitiveWords;

        }
        #endregion

        #region 打开远程文档

        /// <summary>
        /// 获取公共招标信息 -项目信息
        /// </summary>
        /// <returns></returns>
        public System.Collections.Generic.List<WELRITEC.PublicBiddingInfoService.Model.TenderProjectP> GetMyProjectList(int currentPageNumber, int pageSize, string searchKey, out string totalNum, ref string lInfo)
        {
            // A new service instance replaces _tenderService on each call. Page number and size
            // are sent as strings, and the list created just below is replaced by the service
            // result.
            _tenderService = PublicBiddingInfoServiceFactory.GetProjectService();
            string userName = Consts.UserName;
            string password = Consts.Password;
            string accessToken = Consts.AccessToken;

           System.Collections.Generic.List<TenderProjectP> list = new System.Collections.Generic.List<TenderProjectP>();

            list = _tenderService.GetMyProjectList(userName, accessToken, password, currentPageNumber.ToString(), pageSize.ToString(), searchKey, out totalNum, ref lInfo);
            return list;

        }

        #endregion

        #region 工作包
        /// <summary>
        /// 获取分包信息（当前返回固定的示例分包，分页信息为pageSize=10,pageNo=1,totalCount=2）
        /// </summary>
        /// <returns></returns>
        public System.Collections.Generic.List<PackInfo> GetTenderPackPageList(string tenderId, string tenderNo, string tenderNoNumber, int pageNo, int pageSize, string searchKey, out string totalCount, ref string lInfo)
        {
            // Also resets Consts.packList to an empty list. Each call creates new GUID ids, so the
            // ids differ from one call to the next.
            Consts.packList = new System.Collections.Generic.List<PackInfo>();
            System.Collections.Generic.List<PackInfo> packList = new System.Collections.Generic.List<PackInfo>();

            PackInfo packInfo = new PackInfo();
            packInfo.PackId = System.Guid.NewGuid().ToString("N");
            packInfo.PackCode = "001";
            packInfo.PackName = "包件001";
            packList.Add(packInfo);

            packInfo = new PackInfo();
            packInfo.PackId = System.Guid.NewGuid().ToString("N");
            packInfo.PackCode = "002";
            packInfo.PackName = "包件002";
            packList.Add(packInfo);

            totalCount = "2";
            return packList;

        }
        #endregion

        #region ini文件
        /// <summary>
        /// 获取当前标段的DateItemList
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public DataItemList GetDateItem(string fileName)
        {
            // Returns null when the file is missing; otherwise the dataItemList root is read.
            DataItemList dateItem = null;
            if (File.Exists(fileName))
            {
                dateItem = XmlSerializerHelper.DeserializerFromFile<DataItemList>(fileName, "dataItemList");
            }
            return dateItem;

        }
        #endregion

        #region 获取本地范本信息
        /// <summary>
        /// 获取本地最近打开的范本列表
        /// </summary>
        public System.Collections.Generic.List<WELRITEC.BiddingService.Model.TemplateInfo> GetLocalTemplateLists(int pageNo, int pageSize, string professionalCode,
        out System.Collections.Generic.List<RecentFileInfo> recentFileInfoList, out int total)
        {
            // Reads the user's recent-file list, keeps the entries with the given professional
            // code, newest LastAccessTime first, and maps each to a TemplateInfo whose download
            // URL is the local full path. pageNo and pageSize do not limit the output, and total
            // is the filtered count.
            System.Collections.Generic.List<WELRITEC.BiddingService.Model.TemplateInfo> result = new System.Collections.Generic.List<WELRITEC.BiddingService.Model.TemplateInfo>();
            try
            {
                total = 0;
                // This is a per-user file:
                // <ResTemp>\WELRITEC.BiddingFileMaker\ImportFile\<UserName>\<RecentFileName>.
                string nativeFilelist = WELRITEC.BaseLibrary.Application.GetApplicationResTempPath() + "\\" + "WELRITEC.BiddingFileMaker" +
                                        "\\" + @"ImportFile" + "\\" + Consts.UserName + "\\" + Consts.RecentFileName;
                System.Collections.Generic.List<RecentFileInfo> list = XmlSerializerHelper.DeserializerFromFile<System.Collections.Generic.List<RecentFileInfo>>(nativeFilelist, "RecentFiles");
                // The caller receives the full unfiltered list, set before filtering by code.
                recentFileInfoList = list;
                if (list != null && list.Count > 0)
                {
                    //根据专业类别查询。
                    list = list.FindAll(x=>x.ProfessionalCode==professionalCode).OrderByDescending(x => x.LastAccessTime).ToList<RecentFileInfo>();
                    total = list.Count();
                    foreach (RecentFileInfo item in list)
                    {
                        WELRITEC.BiddingService.Model.TemplateInfo ti = new WELRITEC.BiddingService.Model.TemplateInfo();
                        ti.templateName = item.Name;
                        ti.templateDownUrl = item.FullName;
                        ti.professionalCode = item.ProfessionalCode;
                        result.Add(ti);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取历史范本文件时异常：",ex);
                total = 0;
                recentFileInfoList = new List<RecentFileInfo>();
            }
            return result;
        }
        #endregion

        #region 缓存工程
        /// <summary>
        /// 获取本地用户打开的项目信息
        /// </summary>
        /// <returns></returns>
        public static System.Collections.Generic.List<CacheProject> GetCurrUserProject(string path)
        {
            // Reads MyProject.xml from the given folder and orders the projects by Time, newest
            // first. When Consts.StageType is set, only projects of that stage are kept.
            string myProjFile = Path.Combine(path, "MyProject.xml");
            System.Collections.Generic.List<CacheProject> cacheList = new System.Collections.Generic.List<CacheProject>();
            if (!System.IO.File.Exists(myProjFile))
            {
                return cacheList;
            }
            try
            {
                cacheList = XmlSerializerHelper.DeserializerFromFile<System.Collections.Generic.List<CacheProject>>(myProjFile, "tenderProjectList");
                if (cacheList.Count > 0)
                {
                    if (string.IsNullOrEmpty(Consts.StageType))
                    {
                        //解决工作包时间问题及不同开评标环节缓存文件相互串扰问题（使用非应答文件中心zbgj版本打开）
                         cacheList = cacheList.OrderByDescending(x => x.Time).ToList<CacheProject>();
                    }else
                    {
                        //解决工作包时间问题及不同开评标环节缓存文件相互串扰问题
                        cacheList = cacheList.FindAll(x => x.StageType == Consts.StageType);
                        cacheList = cacheList.OrderByDescending(x => x.Time).ToList<CacheProject>();
                    }
                }
                return cacheList;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return cacheList;
            }

        }

        /// <summary>
        /// 更新项目信息
        /// </summary>
        /// <param name="Path"></param>
        public void UpdateProjectCacheInfo(string Path)
        {
            // The Path parameter hides System.IO.Path in this method, and the \..\ suffix puts
            // MyProject.xml in the parent of the given folder. An entry whose Id equals
            // Consts.CacheProjectId gets its Time and path refreshed; otherwise a new entry built
            // from Consts is appended. The list is saved in both cases.
            System.Collections.Generic.List<CacheProject> projectlist = new System.Collections.Generic.List<CacheProject>();
            projectlist = GetCurrUserProject(Path + @"\..\");
            CacheProject project = new CacheProject()
            {
                TenderNo = Consts.TenderNo,
                TenderNoNumber= Consts.TenderNoNumber,
                IsPack = Consts.IsPack.ToString(),
                StageId = Consts.StageIds,
                PackCodes = Consts.PackCodes,
                PackNames = Consts.PackNames,
                TenderName = Consts.TenderName,
                StartArgs = Consts.StartArgs,
                Time = DateTime.Now.ToString("g"),
                FileFullPath = Path,
                Id = Consts.CacheProjectId
            };

            bool findIdenty = false;
            if (projectlist != null)
            {
                foreach (CacheProject item in projectlist)
                {
                    if (item.Id == project.Id)
                    {
                        findIdenty = true;
                        item.Time = DateTime.Now.ToString("g");
                        item.FileFullPath = Path;
                    }
                }
            }
            string localPath = Path + @"\..\MyProject.xml";
            if (!findIdenty)
            {
                if (projectlist == null)
                {
                    projectlist = new System.Collections.Generic.List<CacheProject>();
                }
                projectlist.Add(project);
                XmlSerializerHelper.SerializerToFile<System.Collections.Generic.List<CacheProject>>(projectlist, "tenderProjectList", localPath);
            }
            else
            {
                XmlSerializerHelper.SerializerToFile<System.Collections.Generic.List<CacheProject>>(projectlist, "tenderProjectList", localPath);
            }

        }

        /// <summary>
        /// 更新用户信息文件保存用户名
        /// </summary>
        /// <param name="userName"></param>
        public void UpdateUserInfo(string userName)
        {
            // The userName argument only decides whether anything is written; the value stored is
            // Consts.UserName.
            string path = System.Windows.Forms.Application.StartupPath + "\\temp\\WELRITEC.BiddingFileMaker\\user.xml";
            if (!string.IsNullOrEmpty(userName))
            {
                XmlSerializerHelper.SerializerToFile<string>(Consts.UserName, "UserName", path);
            }
        }
        #endregion

        #region 报价表
        /// <summary>
        /// 检查报价文件是否齐全
        /// </summary>
        /// <returns></returns>
        public bool IsFillPrices()
        {
            // Checks the in-memory price index against the edit folder, not BidOpeningList. Type
            // "02" entries need five files and every other type four. The first missing file ends
            // the check with false, and an empty list passes.
            if (_bidPriceTableInfoList == null || _bidPriceTableInfoList.ItemList == null) return false;

            bool result = true;
            if (_bidPriceTableInfoList.ItemList.Count > 0)
            {
                foreach (BidPriceTableItemInfo item in _bidPriceTableInfoList.ItemList)
                {
                    if (item.PriceTableType == "02")
                    {
                        string fileName = Path.Combine(Consts.EditPath, item.PriceTableDocFileName);
                        if (!File.Exists(fileName))
                        {
                            result = false;
                            break;
                        }
                        string fileName2 = Path.Combine(Consts.EditPath, item.PriceTableHtmlFileName);
                        if (!File.Exists(fileName2))
                        {
                            result = false;
                            break;
                        }
                        string fileName1 = Path.Combine(Consts.EditPath, item.MulPriceGridXMLFileName);
                        if (!File.Exists(fileName1))
                        {
                            result = false;
                            break;
                        }
                        string fileName3 = Path.Combine(Consts.EditPath, item.MulTotalPriceGridXMLFileName);
                        if (!File.Exists(fileName3))
                        {
                            result = false;
                            break;
                        }
                        string fileName4 = Path.Combine(Consts.EditPath, item.MulPriceItemXmlFileName);
                        if (!File.Exists(fileName4))
                        {
                            result = false;
                            break;
                        }
                    }
                    else
                    {
                        string htmlFileName = Path.Combine(Consts.EditPath, item.PriceTableHtmlFileName);
                        if (!File.Exists(htmlFileName))
                        {
                            result = false;
                            break;
                        }
                        string docFileName = Path.Combine(Consts.EditPath, item.PriceTableDocFileName);
                        if (!File.Exists(docFileName))
                        {
                            result = false;
                            break;
                        }
                        string xmlFileName = Path.Combine(Consts.EditPath, item.PriceTableXMLFileName);
                        if (!File.Exists(xmlFileName))
                        {
                            result = false;
                            break;
                        }
                        string itemFileName = Path.Combine(Consts.EditPath, item.PriceItemXmlFileName);
                        if (!File.Exists(itemFileName))
                        {
                            result = false;
                            break;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 检查报价表html文件是否齐全，缺少的包编号通过Msg返回
        /// </summary>
        /// <param name="Msg"></param>
        /// <param name="matchComma"></param>
        /// <returns></returns>
        public bool IsFillPrices(ref string Msg, string matchComma)
        {
            // Checks only the HTML price file of each entry and appends the pack code plus
            // matchComma to Msg for every missing one. For example, packs 001 and 003 missing with
            // "," give "001,003" once the trailing separator is trimmed.
            if (_bidPriceTableInfoList == null || _bidPriceTableInfoList.ItemList == null) return false;

            bool result = true;
            if (_bidPriceTableInfoList.ItemList.Count > 0)
            {
                foreach (BidPriceTableItemInfo item in _bidPriceTableInfoList.ItemList)
                {
                    string fileName = Path.Combine(Consts.EditPath, item.PriceTableHtmlFileName);
                    if (!File.Exists(fileName))
                    {
                        result = false;
                        Msg = Msg + item.PackCode + matchComma;
                    }
                }
            }
            if (!string.IsNullOrEmpty(Msg))
            {
                // Trims exactly one trailing character, which fits a one-character separator.
                if (Msg.Contains(matchComma) && Msg.Substring(Msg.Length - 1).Equals(matchComma))
                {
                    Msg = Msg.Substring(0, Msg.Length - 1);
                }
            }
            return result;
        }

        public bool IsFillPrices(bool isNeedCheckBill, ref string msg)
        {
            // Reloads the index from disk, then checks files in the BidOpeningList subfolder.
            // Types "02" and "03" need the doc, HTML, grid and item files; other types need the
            // doc, HTML and XML files. The total grid file only sets IsContainsTotal, and the
            // updated index is saved back. An empty index returns false.
            string fileFullPath = Path.Combine(Consts.EditPath, "BidPriceTableIndex.xml");
            if (File.Exists(fileFullPath))
            {
                _bidPriceTableInfoList = XmlSerializerHelper.DeserializerFromFile<WELRITEC.BidPriceLibrary.Model.BidPriceTableInfoList>(fileFullPath);
            }

            if (_bidPriceTableInfoList == null || _bidPriceTableInfoList.ItemList == null) return false;

            string path = Path.Combine(Consts.EditPath, "BidOpeningList");

            bool result = true;
            if (_bidPriceTableInfoList.ItemList.Count > 0)
            {
                foreach (BidPriceTableItemInfo item in _bidPriceTableInfoList.ItemList)
                {
                    if (item.PriceTableType == "02" || item.PriceTableType == "03")
                    {
                        // When bill checking is requested, any "02" or "03" table fails at once
                        // with a message.
                        if (isNeedCheckBill)
                        {
                            msg = String.Format("工程类项目报价表类型应为单项报价表", item.PackName);
                            return false;
                        }

                        string fileName = Path.Combine(path, item.PriceTableDocFileName);
                        if (!File.Exists(fileName))
                        {
                            result = false;
                        }
                        string fileName2 = Path.Combine(path, item.PriceTableHtmlFileName);
                        if (!File.Exists(fileName2))
                        {
                            result = false;
                        }
                        string fileName1 = Path.Combine(path, item.MulPriceGridXMLFileName);
                        if (!File.Exists(fileName1))
                        {
                            result = false;
                        }
                        string fileName3 = Path.Combine(path, item.MulTotalPriceGridXMLFileName);
                        if (!File.Exists(fileName3))
                        {
                            item.IsContainsTotal = "false";
                        }
                        else
                        {
                            item.IsContainsTotal = "true";
                        }
                        string fileName4 = Path.Combine(path, item.MulPriceItemXmlFileName);
                        if (!File.Exists(fileName4))
                        {
                            result = false;
                        }

                        //多包报价需要逐个检查子项的汇总文件
                        if (item.PriceTableType == "03" && item.SubjectSubItem != null && item.SubjectSubItem.Count > 0)
                        {
                            foreach (BidPriceTableItemInfo subItem in item.SubjectSubItem)
                            {
                                fileName3 = Path.Combine(path, subItem.MulTotalPriceGridXMLFileName);
                                if (!File.Exists(fileName3))
                                {
                                    subItem.IsContainsTotal = "false";
                                }
                                else
                                {
                                    subItem.IsContainsTotal = "true";
                                }

                            }
                        }

                    }
                    else //单包单项
                    {

                        string fileName = Path.Combine(path, item.PriceTableDocFileName);
                        if (!File.Exists(fileName))
                        {
                            result = false;
                        }
                        string fileName2 = Path.Combine(path, item.PriceTableHtmlFileName);
                        if (!File.Exists(fileName2))
                        {
                            result = false;
                        }
                        string fileName1 = Path.Combine(path, item.PriceTableXMLFileName);
                        if (!File.Exists(fileName1))
                        {
                            result = false;
                        }
                    }
                    // The first incomplete entry sets msg with its pack name and stops the loop.
                    if (!result)
                    {
                        msg = string.Format("'{0}'标段缺少报价文件，点击编辑重新生成", item.PackName);
                        break;
                    }
                }
                XmlSerializerHelper.SerializerToFile<BidPriceTableInfoList>(_bidPriceTableInfoList, fileFullPath);
            }
            else
            {
                result = false;
            }
            return result;

        }

        #endregion


        /// <summary>
        /// 检查报价索引文件与文档元属性中的标段编号是否一致
        /// </summary>
        /// <returns></returns>
        internal bool CheckConsistentBetweenIndexAndDocProps(ref string msg)
        {
            try
            {
                // Rewrites DocProps.xml through SetDocProps first, so the comparison uses the
                // current Consts values. Unlike the overload without msg, it compares pack codes
                // instead of pack ids, and in non-pack mode it compares PrjCode with the first
                // entry.
                SetDocProps();

                if (!Factory.Manager.CreateProjectBasicInfo().IsShowBidOpening)
                {
                    return true;
                }

                string fileName = Path.Combine(Consts.EditPath, "BidPriceTableIndex.xml");
                if (!File.Exists(fileName))
                {
                    LogHelper.WriteLog(String.Format("文件{0}不存在，请检查", Path.GetFileName(fileName)));
                    msg = String.Format("文件{0}不存在，请检查", Path.GetFileName(fileName));
                    return false;
                }
                BidPriceTableInfoList list = XmlSerializerHelper.DeserializerFromFile<BidPriceTableInfoList>(fileName);
                if (list != null && list.ItemList != null && list.ItemList.Count > 0)
                { }
                else
                {
                    LogHelper.WriteLog(String.Format("文件{0}反序列化失败，请检查", Path.GetFileName(fileName)));
                    msg = String.Format("文件{0}反序列化失败，请检查", Path.GetFileName(fileName));
                    return false;
                }
                if (DocPropsInfo == null)
                {
                    LogHelper.WriteLog("docProps文件不存在！");
                    msg = String.Format("docProps文件不存在！");
                    return false;
                }
                if (DocPropsInfo.IsPack.ToLower() == "false")
                {
                    if (DocPropsInfo.PrjCode != list.ItemList[0].PackCode)
                    {
                        LogHelper.WriteLog(String.Format("索引文件，包编号生成失败：{0}，请检查", Path.GetFileName(fileName)));
                        msg = String.Format(String.Format("索引文件，包编号生成失败：{0}，请检查", Path.GetFileName(fileName)));
                        return false;
                    }
                }
                else
                {
                    foreach (BidPriceTableItemInfo item in list.ItemList)
                    {

                        if (!DocPropsInfo.PackCode.Contains(item.PackCode))
                        {
                            LogHelper.WriteLog(String.Format("索引文件，包编号没有在‘{0}’查找到，请检查", Path.GetFileName(fileName)));
                            msg = String.Format(String.Format("索引文件{0}：包编号生成失败，请检查", Path.GetFileName(fileName)));
                            return false;
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                msg = ex.Message;
                return false;
            }
        }

        #region url传参获取token
        /// <summary>
        /// 刷新访问令牌
        /// </summary>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool RefreshAccessToken(out string lInfo)
        {
            return _biddingMakerService.RefreshAccessToken(Consts.AccessToken, out lInfo);
        }
        #endregion

        #region 应答文件获取完成状态通知接口
        /// <summary>
        /// 招标文件是否全部制作完成
        /// </summary>
        /// <param name="confirmTenderProcfileCompleteDto"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool GetConfirmTenderProcfileComplete(ConfirmTenderProcfileCompleteDto confirmTenderProcfileCompleteDto, out string errorMessage)
        {
            return _biddingMakerService.GetConfirmTenderProcfileComplete(Consts.AccessToken, confirmTenderProcfileCompleteDto, out errorMessage);

        }
        #endregion

        #region 校验公告是否可编辑
        /// <summary>
        /// 招标
        /// </summary>
        /// <param name="bulletinId"></param>
        /// <param name="item"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public Dictionary<string,string> QueryAllBulletinInfo(string bulletinId, out QueryAllBulletinInfoVo item, out string lInfo)
        {
            // lInfo is cleared first and then filled by the service through ref; the same pattern
            // is used by the three query methods that follow.
            lInfo = string.Empty;
            return _biddingMakerService.QueryAllBulletinInfo(Consts.AccessToken, bulletinId, out item, ref lInfo);
        }

        /// <summary>
        /// 采购
        /// </summary>
        /// <param name="invitationId"></param>
        /// <param name="item"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public Dictionary<string,string> QueryAllInvitationInfo(string invitationId, out QueryAllBulletinInfoVo item, out string lInfo)
        {
            lInfo = string.Empty;
            return _biddingMakerService.QueryAllInvitationInfo(Consts.AccessToken, invitationId, out item, ref lInfo);
        }

        /// <summary>
        /// 澄清招标
        /// </summary>
        /// <param name="clarificationId"></param>
        /// <param name="allBulletinRuleInfo"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public Dictionary<string,string> QueryClarificationAllBulletinInfo(string clarificationId, out QueryAllBulletinInfoVo allBulletinRuleInfo, out string lInfo)
        {
            lInfo = string.Empty;
            return _biddingMakerService.QueryClarificationAllBulletinInfo(Consts.AccessToken, clarificationId, out allBulletinRuleInfo, ref lInfo);
        }

        /// <summary>
        /// 澄清采购
        /// </summary>
        /// <param name="clarificationId"></param>
        /// <param name="allBulletinInfo"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public Dictionary<string,string> QueryClarificationAllInvitationInfo(string clarificationId, out QueryAllBulletinInfoVo allBulletinInfo, out string lInfo)
        {
            lInfo = string.Empty;
            return _biddingMakerService.QueryClarificationAllInvitationInfo(Consts.AccessToken, clarificationId, out allBulletinInfo, ref lInfo);
        }
        #endregion

        #region 澄清
        /// <summary>
        /// 澄清项目的范本，确认发布文件完成
        /// </summary>
        /// <param name="clarificationId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool GetConfirmClarificationProcfileComplete(string clarificationId, string tenderNo, string tenderNoNumber, string stageType, string stageId, string mode, string useStatus,
         string sourceFileName, string fileRelationId, string biddingFileChangedTime, out string lInfo)
        {
            lInfo = string.Empty;
            return _biddingMakerService.GetConfirmClarificationProcfileComplete(Consts.AccessToken, clarificationId, tenderNo, tenderNoNumber,
            stageType, stageId, mode, useStatus, sourceFileName, biddingFileChangedTime, fileRelationId, ref lInfo);
        }


        #endregion

        #region 账号语种喜好项目模式采购方式

        /// <summary>
        /// 获取工具用户所属的部门信息
        /// </summary>
        /// <param name="fileQualificationType"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="processDefinitionKey"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public System.Collections.Generic.List<ApproverInfo> GetToolUserDepartByUserIdsRoleIds(string fileQualificationType, string tenderNoNumber, int pageNo, int pageSize, out string totalCount, out string processDefinitionKey, out string errorMessage)
        {
            errorMessage = string.Empty;
            // Pass-through to the service with the session's Consts.AccessToken; errorMessage
            // starts empty and is filled by reference.
            return _biddingMakerService.GetToolUserDepartByUserIdsRoleIds(Consts.AccessToken, fileQualificationType, tenderNoNumber, pageNo, pageSize, out totalCount, out processDefinitionKey, ref errorMessage);
        }

        /// <summary>
        /// 根据配置类型获取系统配置值
        /// </summary>
        /// <param name="configType"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public string GetSystemConfigValueByConfigType(string configType, out string errorMessage)
        {
            errorMessage = string.Empty;
            return _biddingMakerService.GetSystemConfigValueByConfigType(Consts.AccessToken, configType, ref errorMessage);
        }
        #endregion

        #region 控件显示区域的样式

        #region 项目集合

        public void SetOlvStyle(ObjectListViewEx.ObjectListView olv, int headerHeight, int rowHeight)
        {
            // Applies light backgrounds, solid grey grid lines and 12-pixel fonts, bold in the
            // header. Header and row heights come from the caller.
            olv.AlternateRowBackColor = Color.FromArgb(250, 250, 250);
            olv.BackColor = Color.White;
            olv.RowHeight = rowHeight;
            olv.ForeColor = Color.FromArgb(51, 51, 51);
            olv.SelectedBackColor = Color.FromArgb(234, 240, 248);
            olv.SelectedForeColor = Color.FromArgb(51, 51, 51);
            olv.UnfocusedSelectedBackColor = Color.FromArgb(255, 236, 230);
            olv.UnfocusedSelectedForeColor = Color.FromArgb(51, 51, 51);

            //列表线
            olv.GridLineStyle.HasTopLine = true;
            olv.GridLineStyle.HasBottomLine = true;
            olv.GridLineStyle.HasLeftLine = true;
            olv.GridLineStyle.HasRightLine = true;
            olv.GridLineStyle.LineColor = Color.FromArgb(224, 224, 224);
            olv.GridLineStyle.LineDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

            olv.HeaderMinimumHeight = headerHeight;
            olv.HeaderFormatStyle.Hot.BackColor = Color.FromArgb(240, 240, 240);
            olv.HeaderFormatStyle.Hot.ForeColor = Color.FromArgb(51, 51, 51);
            olv.HeaderFormatStyle.Hot.Font = new System.Drawing.Font("微软雅黑", 12, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            olv.HeaderFormatStyle.Normal.BackColor = Color.FromArgb(240, 240, 240);
            olv.HeaderFormatStyle.Normal.ForeColor = Color.FromArgb(51, 51, 51);
            olv.HeaderFormatStyle.Normal.Font = new System.Drawing.Font("微软雅黑", 12, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            olv.UseHotItem = false;
            olv.Font = new System.Drawing.Font("微软雅黑", 12, System.Drawing.GraphicsUnit.Pixel);
        }

        public void SetOlvStyle(ObjectListViewEx.ObjectListView olv)
        {
            // Uses 30 pixels for both the header height and the row height.
            SetOlvStyle(olv, 30, 30);
        }
        #endregion

        #endregion

        /// <summary>
        /// 数字金额转大写
        /// </summary>
        /// <param name="money"></param>
        /// <returns></returns>
        public string ConvertoChinese(string money)
        {
            // Text that parses as a decimal goes to the RMBConvert helper. Other text falls
            // through to the digit-by-digit conversion below, and any exception there returns an
            // empty string.
            try
            {
                decimal moneyCur = new decimal();
                if (decimal.TryParse(money, out moneyCur))
                {
                    RMBConvert convert = new RMBConvert();
                    return convert.RMBMoney(moneyCur);
                }

                double moneyData = Convert.ToDouble(money);
                // Units run from the lowest place, fen, upwards. A digit i places from the end is
                // paired with unit[i-1] when the text had a decimal point, and with unit[i+1]
                // otherwise. For "12" without a point, 1 gets 拾 and 2 gets 元, giving 壹拾贰元整.
                string[] unit = { "分", "角", "元", "拾", "佰", "仟", "万", "拾", "佰", "仟", "亿", "拾", "佰", "仟", "兆", "拾", "佰", "仟" };
                string[] chinesnum = { "零", "壹", "贰", "叁", "肆", "伍", "陆", "柒", "捌", "玖" };
                string _chinese = "";
                bool isHaveDot = false;
                if (money.IndexOf(".") != -1)
                {
                    // Only the first point is removed, so fraction digits join the integer digits.
                    // "1.50" becomes 150, and with unit[i-1] it maps to 元, 角 and 分, giving 壹元伍角整.
                    money = money.Remove(money.IndexOf("."), 1);
                    isHaveDot = true;
                }
                if (money.IndexOf(",") != -1) { money = money.Replace(",", ""); }


                for (int i = money.Length; i > 0; i--)
                {
                    int digit = Convert.ToInt16(money[money.Length - i].ToString());
                    if (digit != 0)
                        _chinese += chinesnum[digit];


                    // A zero digit adds no numeral and no unit, except at the 元, 万 and 亿 places,
                    // whose unit is kept so the magnitude stays visible.
                    if (!(digit == 0 && unit[i - 1] != "亿" && unit[i - 1] != "万") || unit[i - 1] == "元")
                    {

                        if (isHaveDot == true)
                        {
                            _chinese += unit[i - 1];
                        }
                        else
                            _chinese += unit[i + 1];
                    }

                }
                // When the loop produced nothing, the single zero numeral is returned; otherwise
                // the 整 suffix is appended.
                if (string.IsNullOrEmpty(_chinese))
                    _chinese = "零";
                else
                    _chinese += "整";
                return _chinese;
            }
            catch (Exception ex)
            {
              LogHelper.WriteLog(ex.Message);
              return string.Empty;
            }
        }

        /// <summary>
        /// Event that carries a data-item id and its new value, using the delegate type declared
        /// just below.
        /// </summary>
        public event ModifyDataItemValue SynchroDataItemValue;
        public delegate void ModifyDataItemValue(string id, string value);
    }
}
