/*
 * Singleton controller for the tender-structure editor, built around the chapter list XML kept
 * under Consts.EditPath, which SetEditPath sets as shared static state. It links and filters
 * ChapterItem trees. It assembles the output tender document by copying the first generated
 * section file to the target path and merging the rest into it through AsposeWordEx. It keeps the
 * qualification-proof (资信证明) chapter nodes and their template files in step with the evaluation
 * factors: CopyZXZMTemplate and GenerateZiXinNodes each read the chapter XML, change it in memory
 * and write it back to the same path. Methods wrapped in try/catch log failures through LogHelper
 * and return an empty, null or unchanged value instead of throwing, next to small WinForms helpers
 * for embedding controls, styling list views and copying folders.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.TenderStructure.Common;
using WELRITEC.TenderStructure.Enums;
using WELRITEC.TenderStructure.Model;

using Comm.Library;
using Comm.Library.XML;


namespace WELRITEC.TenderStructure
{
    /// <summary>
    /// 控制器
    /// </summary>
    public class FrmMainControl
    {

        public const int OF_READWRITE = 2;
        public const int OF_SHARE_DENY_NONE = 0x40;
        public static readonly IntPtr HFILE_ERROR = new IntPtr(-1);



        [DllImport("kernel32.dll")]
        public static extern IntPtr _lopen(string lpPathName, int iReadWrite);
        [DllImport("kernel32.dll")]
        public static extern bool CloseHandle(IntPtr hObject);

        private static FrmMainControl _instance = null;

        /// <summary>
        /// 私有构造函数。
        /// </summary>
        private FrmMainControl()
        { }

        /// <summary>
        /// Created lazily on the first read, and every later read returns that same object; it
        /// carries no instance fields, so all shared state lives in Consts.
        /// </summary>
        public static FrmMainControl Manager
        {
            get
            {
                if(_instance == null)
                    _instance =  new FrmMainControl();

                return _instance;
            }
        }

        #region 变量、属性
        /// <summary>
        /// Stores the editor's working folder in the static Consts.EditPath, from which the
        /// chapter, navigation and evaluation file paths in this class are built.
        /// </summary>
        public void SetEditPath(string editPath)
        {
            Consts.EditPath = editPath;
        }
        #endregion
        #region --方法--
        /// <summary>
        /// 迭代生成树型结构；  目前用父级列表的方式是OK的
        /// </summary>
        /// <param name="tenderStructList"></param>
        /// <param name="parentNode"></param>
        /// <returns></returns>
        public List<ChapterItem> TenderStructItemListAdapater(List<ChapterItem> tenderStructList, ChapterItem parentNode = null)
        {
            try
            {
                // Walks the tree depth-first and sets each item's ParentNode to the node above it,
                // with top-level items getting parentNode (null by default). The list is changed
                // in place and the same instance is returned, so for A{A1{A1a}} A gets null, A1
                // gets A and A1a gets A1.
                foreach (ChapterItem info in tenderStructList)
                {
                    info.ParentNode = parentNode;
                    if (info.SubItemList != null && info.SubItemList.Count > 0)
                    {
                        TenderStructItemListAdapater(info.SubItemList, info);
                    }
                }

                return tenderStructList;
            }
            catch (System.Exception e)
            {
                LogHelper.WriteLog(e.Message);
                // A failure part-way through leaves the items visited so far already linked, and
                // the list is still returned.
                return tenderStructList;
            }
        }

        /// <summary>
        /// Flat filter that scans only the given list, without descending into SubItemList, and
        /// keeps items whose Level is the string "2" and whose ParentId equals parentID. For (Level
        /// "2", ParentId "A"), (Level "3", ParentId "A") and (Level "2", ParentId "B") with
        /// parentID "A", only the first is returned, in input order.
        /// </summary>
        public List<ChapterItem> TenderStructItemListAdapater(List<ChapterItem> tenderStructList, string parentID)
        {
            try
            {
                List<ChapterItem> items = new List<ChapterItem>();
                foreach (ChapterItem tenderStructItem in tenderStructList)
                {
                    if (tenderStructItem.Level != "2")
                    {
                        continue;
                    }
                    if (tenderStructItem.ParentId == parentID)
                    {
                        items.Add(tenderStructItem);
                    }
                }

                return items;
            }
            catch (System.Exception e)
            {
                LogHelper.WriteLog(e.Message);
                // On error the unfiltered input list is returned rather than an empty one.
                return tenderStructList;
            }
        }

        /// <summary>
        /// Builds a ChapterList from the second level only: the SubItemList of each top-level item
        /// is appended in order, and the top-level items themselves are left out. Nothing is
        /// written to disk here.
        /// </summary>
        public ChapterList SerializeTenderStructListToFile(List<ChapterItem> _tenderStructTreeList)
        {
            try
            {
                List<ChapterItem> tenderStructList = new List<ChapterItem>();
                foreach (ChapterItem item in _tenderStructTreeList)
                {
                    tenderStructList.AddRange(item.SubItemList);
                }

                ChapterList chapterList = new ChapterList();
                chapterList.ChapterItems = tenderStructList;
                return chapterList;
            }
            catch (System.Exception e)
            {
                LogHelper.WriteLog(e.Message);
                // AddRange throws on a null SubItemList, so a single top-level item with no child
                // list makes this return null.
                return null;
            }
        }

        /// <summary>
        /// 根据节点获取下一级和该节点同层的章和条款
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        List<ChapterItem> GetTenderStructDetailsByItem(ChapterList tenderStructList, ChapterItem info)
        {
            try
            {

                // Matches info.id against the ParentId of the Level "2" entries in the top-level
                // ChapterItems list; deeper items are not searched.
                List<ChapterItem> tenderStructDetailsList = TenderStructItemListAdapater(tenderStructList.ChapterItems, info.id);
                return tenderStructDetailsList;
            }
            catch (System.Exception e)
            {
                LogHelper.WriteLog("错误", e);
                return new List<ChapterItem>();
            }
        }

        /// <summary>
        /// 打开指定文件所在的文件夹，并选中文件
        /// </summary>
        /// <param name="fileFullName"></param>
        public void OpenFolderAndSelectFile(string fileFullName)
        {
            ProcessStartInfo psi = new ProcessStartInfo("Explorer.exe");
            // Double quotes are stripped so the path stays inside the single quoted argument, and
            // null becomes an empty path; /select makes Explorer open the containing folder with
            // the file highlighted.
            psi.Arguments = "/e,/select,\"" + (fileFullName ?? string.Empty).Replace("\"", string.Empty) + "\"";
            Process.Start(psi);
        }


        /// <summary>
        /// 迭代表名行数信息字符串
        /// </summary>
        /// <param name="tables"></param>
        /// <returns></returns>
        public string GetTableInfoListStr(List<TableItem> tables)
        {

            // The whole list is serialized through XmlSerializerHelper with "data" passed as the
            // root name, and that XML text is returned.
            var str = XmlSerializerHelper.Serializer(tables, "data");
            return str;
        }


        public ChapterList GetFileNavigationList()
        {
            try
            {
                string fileNavPath = Path.Combine(Consts.EditPath, "FileNavigation.xml");
                // A missing FileNavigation.xml gives an empty ChapterList, while a file that fails
                // to deserialize gives null, so callers see two different results.
                if (!File.Exists(fileNavPath))
                {
                    return new ChapterList();
                }
                ChapterList fileNavs = XmlSerializerHelper.DeserializerFromFile<ChapterList>(fileNavPath, "chapterList");

                return fileNavs;
            }
            catch (System.Exception e)
            {
                LogHelper.WriteLog("反序列化FileNavigation.xml异常：", e);
                return null;
            }
        }
        #endregion

        #region 生成招标文件
        /// <summary>
        /// 生成招标文件
        /// </summary>
        public void GenerateTenderDoc()
        {
            try
            {

               
            }
            catch (System.Exception e)
            {
                LogHelper.WriteLog(e.Message);
            }
        }

        public string CreateBufferPath(EventHandler updatemsgEventHandler)
        {
            // The "N" format gives 32 hex digits without hyphens. The name is appended by plain
            // string concatenation, so Consts.BufferPath needs its own trailing separator for the
            // folder to land inside it.
            string path = Consts.BufferPath + Guid.NewGuid().ToString("N");
            try
            {
                if (updatemsgEventHandler != null)
                {
                    // The handler receives the progress text as its sender argument and null event
                    // args.
                    updatemsgEventHandler("开始生成招标文件...", null);
                }
                Directory.CreateDirectory(path);

                return path;
            }
            catch (System.Exception e)
            {
                LogHelper.WriteLog(e.Message);
                Directory.CreateDirectory(path);
                return path;
            }
        }
        #endregion

        /// <summary>
        /// Builds the whole tender document at filePath. The chapter list is loaded, then
        /// TenderStructFileDirector with a BidderTenderStructBuilder produces section files inside
        /// a fresh buffer folder, and those files are joined in the returned order.
        /// </summary>
        public void GenerateTenderDoc(string filePath)
        {
            try
            {
                string bufferPath = CreateBufferPath(null);

                // Plain concatenation, so the folder constant and the file-name constant must
                // carry their own separators.
                string chapterXmlFilePath = Consts.EditPath + Consts.CONST_CHAPTER_FOLDER + Consts.TenderStruct_XmlFileName;
                var chapterList = XmlSerializerHelper.DeserializerFromFile<ChapterList>(chapterXmlFilePath, ChapterList.XMlListRootName);

                var builder = new BidderTenderStructBuilder();
                var pathList = TenderStructFileDirector.Construct(builder, bufferPath, chapterList);

                // index counts only files that exist, so the first existing path becomes the base
                // even when earlier entries are missing: for [a missing, b, c], b is copied over
                // filePath and c is merged into it.
                int index = 0;
                for (int i = 0; i < pathList.Count; i++)
                {
                    if (!File.Exists(pathList[i]))
                        continue;

                    if (index == 0)
                    {
                        // Overwrite is on, so any earlier document at filePath is replaced rather
                        // than added to.
                        System.IO.File.Copy(pathList[i], filePath, true);
                    }
                    else
                    {
                        string errMsg = "";
                        AsposeWordEx.MergeWordFile(pathList[i], filePath, ref errMsg);
                    }

                    index++;
                }

                // Called once, after the last merge, on the combined file.
                AsposeWordEx.UpdatePageNo(filePath);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message);
            }
        }


        #region --手工修改--

        /// <summary>
        /// Copies filePath into the buffer folder under its own file name, overwriting any copy
        /// with the same name, then calls DeleteAllBookmarks and AddBookmark with bkName on the
        /// copy. The source file itself is not modified. Returns the copy's path, or an empty
        /// string when the source is missing or a step throws.
        /// </summary>
        private string AddFileAndProcess(string bufferFilePath, string filePath, string bkName)
        {
            try
            {
                string bufferFullPath = string.Empty;
                if (!File.Exists(filePath))
                {
                    return string.Empty;
                }
                // Two sources with the same file name map to the same buffer path, so the later
                // copy replaces the earlier one.
                bufferFullPath = Path.Combine(bufferFilePath, Path.GetFileName(filePath));
                File.Copy(filePath, bufferFullPath, true);

                string errMsg = string.Empty;
                if (File.Exists(bufferFullPath))
                {
                    AsposeWordEx.DeleteAllBookmarks(bufferFullPath, ref errMsg);
                    AsposeWordEx.AddBookmark(bufferFullPath, bkName, ref errMsg);
                }
                return bufferFullPath;
            }
            catch (System.Exception e)
            {
                LogHelper.WriteLog(e.Message);
                return string.Empty;
            }
        }
        #endregion
        #region --拷贝招标用资质证明文件模板到用户目录--
        /// <summary>
        /// Sets FilePath on the qualification child nodes of the business and technology chapters
        /// from a key-to-template map. For children marked for response it also copies the matching
        /// template into the user's 资信证明文件 folder, then saves the chapter list back to its XML
        /// file.
        /// </summary>
        public void CopyZXZMTemplate()
        {
            try
            {
                if (!(Directory.Exists(Path.Combine(Consts.EditPath, "Chapters\\资信证明文件"))))
                {
                    Directory.CreateDirectory(Path.Combine(Consts.EditPath, "Chapters\\资信证明文件"));
                }
                //查找本地企业资质文件，建立 key(ZiXinType) -----value(本地文件名) 的字典
                Dictionary<string, string> keyValueZXTemplateFileNameDic = new Dictionary<string, string>();
                // If the resource XML is missing, the DataSet has no tables and Tables[0] below
                // throws, so the method logs and stops before touching the chapter file.
                DataSet zxTempletedataset = new DataSet();
                string zxtyperesxmlpath = Path.Combine(Consts.TenderStructResPath, "EnterpriceQualification.xml");
                if (File.Exists(zxtyperesxmlpath))
                {
                    zxTempletedataset.ReadXml(zxtyperesxmlpath);
                }

                foreach (DataRowView dataRow in zxTempletedataset.Tables[0].DefaultView)
                {
                    // Dictionary.Add throws on a repeated key, so a duplicate key row in the
                    // resource file also ends the method with nothing saved.
                    keyValueZXTemplateFileNameDic.Add(dataRow["key"].ToString(), dataRow["templateFileName"].ToString());
                }

                string zxtemplatepath = Consts.TenderStructZXTemplatePath;
                //将节点内的文件路径读取出来，保存在章节节点的filepath中
                string chapterXmlFilePath = Consts.EditPath + Consts.CONST_CHAPTER_FOLDER + Consts.TenderStruct_XmlFileName;
                var chapterList = XmlSerializerHelper.DeserializerFromFile<ChapterList>(chapterXmlFilePath, ChapterList.XMlListRootName);
                // The enum value is formatted with at least two digits, so a value of 3 is
                // compared as "03" against ChapterType.
                var businessChapterItem = chapterList.ChapterItems.Find(x => x.ChapterType == ((int)ChapterTypesEnum.Business).ToString("00"));
                if (businessChapterItem != null)
                {
                    var qualificationItem = businessChapterItem.SubItemList.Find(x =>
                    {
                        if (string.IsNullOrEmpty(x.RelChapterType))
                            return false;
                        // Both sides are lower-cased, so the enum name matches RelChapterType
                        // regardless of case; items with no RelChapterType are skipped rather than
                        // compared.
                        return x.RelChapterType.ToLower() == Enum.GetName(typeof(ChapterTypesEnum), ChapterTypesEnum.EnterpriseQualification).ToLower();
                    });

                    if (qualificationItem != null)
                    {
                        foreach (var childItem in qualificationItem.SubItemList)
                        {

                            // ContainsKey throws on a null key, so a child without RelChapterType
                            // ends the whole method through the catch.
                            if (keyValueZXTemplateFileNameDic.ContainsKey(childItem.RelChapterType))
                            {
                                // The path is relative to Consts.EditPath and is stored whether or
                                // not the item needs a response; only the copy below depends on
                                // IsNeedResponse.
                                childItem.FilePath = "Chapters\\资信证明文件\\" + keyValueZXTemplateFileNameDic[childItem.RelChapterType];
                                if (childItem.IsNeedResponse == "Y" && !string.IsNullOrEmpty(childItem.FilePath))
                                {
                                    var zxFile = Path.Combine(Consts.EditPath, childItem.FilePath);
                                    var templateFile = Path.Combine(zxtemplatepath, keyValueZXTemplateFileNameDic[childItem.RelChapterType]);
                                    // A missing template is skipped without notice, while an
                                    // existing user file at zxFile is overwritten.
                                    if (File.Exists(templateFile))
                                        File.Copy(templateFile, zxFile, true);
                                }
                            }
                        }
                    }
                }


                // Same pass for the technology chapter, matched on the
                // EnterpriseQualification_technology name; both passes share the one template map
                // and target folder.
                var technologyChapterItem = chapterList.ChapterItems.Find(x => x.ChapterType == ((int)ChapterTypesEnum.Technology).ToString("00"));
                if (technologyChapterItem != null)
                {
                    var qualificationItem = technologyChapterItem.SubItemList.Find(x =>
                    {
                        if (string.IsNullOrEmpty(x.RelChapterType))
                            return false;
                        return x.RelChapterType.ToLower() == Enum.GetName(typeof(ChapterTypesEnum), ChapterTypesEnum.EnterpriseQualification_technology).ToLower();
                    });

                    if (qualificationItem != null)
                    {
                        foreach (var childItem in qualificationItem.SubItemList)
                        {

                            if (keyValueZXTemplateFileNameDic.ContainsKey(childItem.RelChapterType))
                            {
                                childItem.FilePath = "Chapters\\资信证明文件\\" + keyValueZXTemplateFileNameDic[childItem.RelChapterType];
                                if (childItem.IsNeedResponse == "Y" && !string.IsNullOrEmpty(childItem.FilePath))
                                {
                                    var zxFile = Path.Combine(Consts.EditPath, childItem.FilePath);
                                    var templateFile = Path.Combine(zxtemplatepath, keyValueZXTemplateFileNameDic[childItem.RelChapterType]);
                                    if (File.Exists(templateFile))
                                        File.Copy(templateFile, zxFile, true);
                                }
                            }
                        }
                    }
                }


                // Written back even when neither chapter was found, so the file is re-serialized
                // from what was read.
                XmlSerializerHelper.SerializerToFile<ChapterList>(chapterList, ChapterList.XMlListRootName, chapterXmlFilePath);
            }
            catch (System.Exception e)
            {
                LogHelper.WriteLog(e.Message);
            }
        }

        #endregion

        #region --启动进程与检查文件占用--
         
        public static void AsyncProcessStart(Action<bool, string> callBack
            , string fileName
            , int overtime = 20
            , int retryInterval = 100)
        {
            Process pro = Process.Start(fileName);

        }
        /// <summary>      
        /// 该函数检查文件是否打开
        /// </summary>      
        /// <returns>false：未打开，true：已打开或文件不存在</returns>      
        public static bool IsFileOpened(string path)
        {
            // A read-write open fails when another process holds the file without write sharing,
            // and also when the path does not exist. Both cases return true. (kernel32's _lopen
            // in managed code: Mono has none.)
            try
            {
                // The stream is closed at once so the check itself holds no lock. Because this
                // side allows FileShare.ReadWrite, only another process's non-sharing open makes
                // it fail.
                File.Open(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite).Close();
                return false;
            }
            catch (Exception)
            {
                return true;
            }
        }

        #endregion

        #region 根据评审办法的资信需求内配置的资信证明公需要的资信证明体系，更新到编辑器的资格审查文件内
        /// <summary>
        /// Collects the qualification-proof types required by every package's compliance and score
        /// factors, turns them into chapter items in resource-file order, and places them under the
        /// business chapter's EnterpriseQualification node in the chapter XML.
        /// </summary>
        public void GenerateZiXinNodes()
        {

            try
            {
                var error = "";


                var evalFileNamePath = Path.Combine(Consts.EditPath, "EvaluationFactors.xml");
                if (!File.Exists(evalFileNamePath))
                {
                    error = "不存在EvaluationFactors.xml文件";
                    LogHelper.WriteLog("根据指标生成资信证明节点失败：" + error);
                    return;
                }

                var prjFactors = XmlSerializerHelper.DeserializerFromFile<PrjEvalFactors>(evalFileNamePath, "PrjEvalFactors");

                // A null result or a null package list ends the method without a log entry, unlike
                // the missing-file case above.
                if (prjFactors == null || prjFactors.PackEvalFactorList == null)
                {
                    return;
                }

                HashSet<string> zixinList = new HashSet<string>();


                HashSet<string> complianceZixinList = new HashSet<string>();
                HashSet<string> scoreZixinList = new HashSet<string>();
                // The set gathers across all packages, so a type needed by several packages, or by
                // both factor kinds, yields one node.
                foreach (var pack in prjFactors.PackEvalFactorList)
                {

                    if (pack != null && pack.ComplianceFactors != null)
                    {
                        complianceZixinList = GetZiXinType(pack.ComplianceFactors);
                        zixinList.UnionWith(complianceZixinList);
                    }

                    if (pack != null && pack.ScoreFactors != null)
                    {
                        scoreZixinList = GetZiXinType(pack.ScoreFactors);
                        zixinList.UnionWith(scoreZixinList);
                    }

                }

                if (zixinList != null)
                {
                    // Runs for an empty set too; the list is then empty and UpdateZXNode replaces
                    // the node's existing children with it.
                    List<ChapterItem> zxChapterList = CreateZXChapters(zixinList);

                    UpdateZXNode(zxChapterList);

                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message);
            }
        }


        /// <summary>
        /// Matches RelChapterType with exact, case-sensitive strings, unlike CopyZXZMTemplate,
        /// which uses ChapterType codes and lower-cased names.
        /// </summary>
        private void UpdateZXNode(List<ChapterItem> zxChapterList)
        {
            string chapterXmlFilePath = Consts.EditPath + Consts.CONST_CHAPTER_FOLDER + Consts.TenderStruct_XmlFileName;
            var chapterList = XmlSerializerHelper.DeserializerFromFile<ChapterList>(chapterXmlFilePath, ChapterList.XMlListRootName);
            //“企业资质文件节点”添加“企业资质”子节点，并将节点
            bool isGetBusiness = false; //获取商务标节点
            bool isGetEnterpriseQualification = false;//获取资信节点
            foreach (var v1 in chapterList.ChapterItems)
            {
                if (v1.RelChapterType == "Business")
                {
                    isGetBusiness = true;
                    foreach (var v2 in v1.SubItemList)
                    {
                        if (v2.RelChapterType == "EnterpriseQualification")
                        {
                            isGetEnterpriseQualification = true;
                            // Replaces the children wholesale instead of merging, so earlier nodes
                            // and their ids are dropped. The break stops at the first
                            // EnterpriseQualification under each business item, and every business
                            // item found gets the same list instance.
                            v2.SubItemList = zxChapterList;
                            break;
                        }
                    }
                }
            }

            // The file is saved only when both nodes were found; otherwise the new list is
            // discarded and the file stays as it was.
            if (!isGetBusiness || !isGetEnterpriseQualification)
                return;


            XmlSerializerHelper.SerializerToFile<ChapterList>(chapterList, ChapterList.XMlListRootName, chapterXmlFilePath);
        }


        private List<ChapterItem> GetAllChapterItems(List<ChapterItem> chapterItems)
        {
            List<ChapterItem> chapterItemList = new List<ChapterItem>();
            foreach (ChapterItem chapterItem in chapterItems)
            {
                chapterItemList.Add(chapterItem);
                if (chapterItem.SubItemList != null)
                {

                    List<ChapterItem> subChapters = GetAllChapterItems(chapterItem.SubItemList);
                    if (subChapters != null && subChapters.Count != 0)
                    {
                        chapterItemList.AddRange(subChapters);
                    }
                }
            }
            return chapterItemList;

        }


        /// <summary>
        /// Walks rows of EnterpriceQualification.xml in file order and keeps only those whose key
        /// is in ziXinSet, so node order follows the resource file and set entries without a row
        /// are dropped. A missing resource file makes Tables[0] throw here, which reaches the catch
        /// in GenerateZiXinNodes.
        /// </summary>
        private List<ChapterItem> CreateZXChapters(HashSet<string> ziXinSet)
        {
            string zxtyperesxmlpath = Path.Combine(Consts.TenderStructResPath, "EnterpriceQualification.xml");
            DataSet zxTempletedataset = new DataSet();
            if (File.Exists(zxtyperesxmlpath))
            {
                zxTempletedataset.ReadXml(zxtyperesxmlpath);
            }

            List<ChapterItem> zxChapterList = new List<ChapterItem>();

            // Numbering counts kept rows only: with rows A, B, C and set {A, C}, A gets Index "1"
            // and C gets "2".
            var index = 1;
            foreach (DataRowView dataRow in zxTempletedataset.Tables[0].DefaultView)
            {
                // Linear scan equivalent to an exact, case-sensitive Contains on the key; no match
                // gives null, which the next check skips.
                var type = ziXinSet.FirstOrDefault(c =>
                {
                    if (dataRow["key"].ToString() == c)
                        return true;
                    return false;
                });
                if (string.IsNullOrEmpty(type))
                    continue;


                var templateFile = "Chapters\\资信证明文件\\" + dataRow["templateFileName"].ToString();

                // Each call creates fresh GUID ids, so regenerated nodes never keep earlier ids;
                // FilePath points into the same relative folder that CopyZXZMTemplate copies
                // templates into.
                ChapterItem chapterItem = new ChapterItem()
                {
                    CanEditor = "Y",
                    ChapterType = "01",
                    RelChapterType = dataRow["key"].ToString(),
                    id = Guid.NewGuid().ToString("N"),
                    Index = Convert.ToString(index),
                    IsNeedResponseCheck = true,
                    IsNeedFill = true,
                    Level = "3",
                    Name = dataRow["value"].ToString(),
                    TenderSection = "商务标",
                    Title = dataRow["value"].ToString(),
                    SubItemList = null,
                    Remarks = string.Empty,
                    fileName = dataRow["templateFileName"].ToString(),
                    FilePath = templateFile,

                };

                index++;
                zxChapterList.Add(chapterItem);
            }

            return zxChapterList;
        }

        /// <summary>
        /// 获取指标中需要的资信证明类型
        /// </summary>
        /// <param name="factors"></param>
        /// <returns></returns>
        private HashSet<string> GetZiXinType(List<Factor> factors)
        {
            // Reads only leaf factors and collects the RelChapterType of each evaluation content
            // whose DataCategory is "MD"; the set drops repeats.
            var factorList = GetAllFactors(factors);

            HashSet<string> typeSet = new HashSet<string>();

            if (factorList != null)
            {
                foreach (var factorItem in factorList)
                {
                    if (factorItem.EvaluationContentList != null)
                    {
                        foreach (var contentItem in factorItem.EvaluationContentList)
                        {
                            if (contentItem.DataCategory == "MD")
                            {
                                typeSet.Add(contentItem.RelChapterType);
                            }
                        }
                    }
                }
            }

            return typeSet;

        }

        /// <summary>
        /// Flattens the factor tree depth-first into leaves only, replacing a factor that has
        /// children with its descendants, so A{A1, A2}, B gives A1, A2, B. A null list gives null.
        /// </summary>
        private List<Factor> GetAllFactors(List<Factor> factorList)
        {

            if (factorList == null)
                return null;

            List<Factor> allFactorList = new List<Factor>();

            foreach (var factor in factorList)
            {
                if (factor.ChildFactorList != null && factor.ChildFactorList.Count > 0)
                {
                    List<Factor> subFacotrList = GetAllFactors(factor.ChildFactorList);
                    if (subFacotrList != null || subFacotrList.Count > 0)
                    {
                        allFactorList.AddRange(subFacotrList);
                    }
                }
                else
                {
                    allFactorList.Add(factor);
                }
            }

            return allFactorList;
        }

        #endregion


        #region General UI
        /// <summary>
        /// A Form needs TopLevel false before it can be placed inside another control. It is hidden
        /// during the move and shown at the end, after docking to fill the parent.
        /// </summary>
        public void EmbedControl(Control control, Control parentControl)
        {
            if (control is Form)
            {
                ((Form)control).TopLevel = false;
                ((Form)control).FormBorderStyle = FormBorderStyle.None;
                control.Visible = false;

            }
            // Removes every existing child of parentControl so the host shows one embedded control
            // at a time; Clear removes them without disposing them.
            parentControl.Controls.Clear();
            control.Parent = parentControl;
            control.Dock = DockStyle.Fill;

            control.Visible = true;
        }

        /// <summary>
        /// Applies a fixed row, selection and grid-line colour scheme to the list, with row height
        /// and minimum header height supplied by the caller.
        /// </summary>
        public void SetOlvStyle(ObjectListViewEx.ObjectListView olv, int headerHeight, int rowHeight)
        {
            //列表样式

            olv.AlternateRowBackColor = Color.FromArgb(247, 249, 252);
            olv.BackColor = Color.White;
            olv.RowHeight = rowHeight;
            olv.ForeColor = Color.FromArgb(96, 98, 102);

            olv.SelectedBackColor = Color.FromArgb(255, 236, 230);
            olv.SelectedForeColor = Color.FromArgb(96, 98, 102);
            olv.UnfocusedSelectedBackColor = Color.FromArgb(255, 236, 230);
            olv.UnfocusedSelectedForeColor = Color.FromArgb(96, 98, 102);

            olv.GridLineStyle.HasTopLine = false; //上线比较暗Hui
            olv.GridLineStyle.HasBottomLine = true;
            olv.GridLineStyle.HasLeftLine = true;
            olv.GridLineStyle.HasRightLine = true;
            olv.GridLineStyle.LineColor = Color.FromArgb(223, 230, 236);


            olv.HeaderMinimumHeight = headerHeight;
            olv.AlternateRowBackColor = Color.FromArgb(252, 252, 252);
            olv.ForeColor = Color.FromArgb(85, 85, 85);

            olv.SelectedBackColor = Color.LightGray;
            olv.SelectedForeColor = Color.Black;
            olv.UnfocusedSelectedBackColor = Color.LightGray;
            olv.UnfocusedSelectedForeColor = Color.Black;
        }
        #endregion

        // 从数据项模板文件的 变量列表 读取数据项目 xml 字符串
        public string GetDataItemSchema(string fileName)
        {
            // Returns, unchanged, the text that AsposeWordEx.GetVariablesContent reads from
            // fileName for the variable name "DataItemList".
            StringBuilder sb = new StringBuilder();
            string errorMsg = string.Empty;
            //获取指定文件的数据项目的环境变量xml字符串
            string xml = AsposeWordEx.GetVariablesContent(fileName, "DataItemList", ref errorMsg);
            sb.Append(xml);
            return sb.ToString();
        }
        /// <summary>
        /// 拷贝文件夹
        /// </summary>
        /// <param name="srcDir">原始文件夹</param>
        /// <param name="tgtDir">目标位置文件夹</param>
        public void CopyDirectory(string srcDir, string tgtDir)
        {
            DirectoryInfo source = new DirectoryInfo(srcDir);
            DirectoryInfo target = new DirectoryInfo(tgtDir);

            // Both paths get one trailing backslash before the prefix test, so copying C:\a into
            // C:\a\b or into C:\a itself throws, while C:\a into C:\ab is allowed. The test
            // ignores case and runs before the source is checked.
            string sourcePrefix = source.FullName.TrimEnd('\\') + @"\";
            if ((target.FullName.TrimEnd('\\') + @"\").StartsWith(sourcePrefix, StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("父目录不能拷贝到子目录！");
            }

            // A missing source returns after the nesting check, creating nothing.
            if (!source.Exists)
            {
                return;
            }

            if (!target.Exists)
            {
                target.Create();
            }

            FileInfo[] files = source.GetFiles();

            for (int i = 0; i < files.Length; i++)
            {
                // Files already at the same target path are overwritten.
                File.Copy(files[i].FullName, target.FullName + @"\" + files[i].Name, true);
            }

            DirectoryInfo[] dirs = source.GetDirectories();

            for (int j = 0; j < dirs.Length; j++)
            {
                // Each recursive call repeats the nesting check and creates the subfolder when
                // needed.
                CopyDirectory(dirs[j].FullName, target.FullName + @"\" + dirs[j].Name);
            }
        }
    }
}
