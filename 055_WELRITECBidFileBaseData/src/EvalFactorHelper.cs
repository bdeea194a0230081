/*
 * Loads the package's evaluation factors once into a singleton and reads and writes the XML files
 * kept next to it in Consts.BidEditPath: response references in RespItem.xml, and per-file factor
 * lists named EvaluationFactors plus a file id plus .xml. Filtering methods narrow factor trees by
 * EvalBidType codes and by Consts.ParamMakeType. The self-evaluation path starts at
 * SaveStuctAutoValueToSelf. It groups structured auto values by company, picks leaf score factors
 * whose contents point at configured chapter types, and builds text for each factor through
 * SpliceValue, GetYJStr and GetJXStr. It then writes the selfEvaluates file and clears the change
 * flag. packEvalFactors, factorList and bidFileTypeList are filled on first use and reused by
 * later calls on the same instance.
 */
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BaseHelper;
using WELRITEC.BaseModel;
using WELRITEC.EvaluationFactorsModels;
using RespItemInfo = WELRITEC.EvaluationFactorsModels.RespItemInfo;
using EvaluationContent = WELRITEC.BaseModel.EvaluationFactors.EvaluationContent;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.QualificationModels.BidFileModel;
using WELRITEC.UserService;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace WELRITEC.BidFileBaseData
{
    /// <summary>
    /// 评审指标帮助类
    /// </summary>
    public partial class EvalFactorHelper
    {

        #region 成员变量
        /// <summary>
        /// 投标响应评审指标
        /// </summary>
        private List<Factor> scoreFactorList = new List<Factor>();
        /// <summary>
        /// 投标文件类型集合
        /// </summary>
        private List<BidFileCategory> bidFileTypeList = new List<BidFileCategory>();
        /// <summary>
        /// 静态文件对象
        /// </summary>
        private PackEvalFactors packEvalFactors = null;
        /// <summary>
        /// 单例对象
        /// </summary>
        private static EvalFactorHelper _instance;
        /// <summary>
        /// 评审指标文件名称
        /// </summary>
        public const string EvalFactorXmlFileName = "EvaluationFactors.xml";
        /// <summary>
        /// 投标引用文件
        /// </summary>
        public const string RespItemXmlFileName = "RespItem.xml";

        /// <summary>
        /// 评审文档名称
        /// </summary>
        public const string RespItemXmlFileRootName = "respItems";

        /// <summary>
        /// 投标文件名称
        /// </summary>
        public const string BidFileXmlFileName = "BidFileIndex.xml";
        /// <summary>
        /// 投标文件树名称
        /// </summary>
        public const string BidFileXmlFileTreeName = "BidFileIndexTree.xml";
        /// <summary>
        /// 投标文件根节点名称
        /// </summary>
        public const string BidFileRootName = "bidFileItemList";

        /// <summary>
        /// 指标列表
        /// </summary>
        List<Factor> factorList = new List<Factor>();

        /// <summary>
        /// 结构化自动取值类
        /// </summary>
        StuctAutoValues stuctAutoValues = new StuctAutoValues();

        #endregion

        #region 构造函数
        /// <summary>
        /// Private so that the only way in is Instance(). Consts.BidEditPath is read once here, so
        /// the instance keeps the factors of whatever folder was current at first use. On any
        /// exception the field becomes an empty PackEvalFactors instead of staying null, so the
        /// delegating methods below still have an object to call into.
        /// </summary>
        private EvalFactorHelper()
        {
            var filePath = Path.Combine(Consts.BidEditPath, EvalFactorXmlFileName);
            try
            {
                packEvalFactors = XmlSerializerHelper.DeserializerFromFile<PackEvalFactors>(filePath);
            }
            catch (Exception e)
            {
                packEvalFactors = new PackEvalFactors();
                LogHelper.WriteLog(e.Message, e);
                LogHelper.WriteLog("文件路径:" + filePath);
            }
        }
        #endregion

        /// <summary>
        /// The first call builds the helper and loads the factor file; later calls return that same
        /// object and do not reload, even if the file on disk changes.
        /// </summary>
        public static EvalFactorHelper Instance()
        {
            if (_instance == null)
                _instance = new EvalFactorHelper();
            return _instance;
        }

        #region 根据投标类型  是否存在清单  端招文件 获取评审指标



        /// <summary>
        /// Passes the three flags unchanged to the loaded package, so its rules decide which root
        /// factors are returned.
        /// </summary>
        public List<Factor> GetAllRootFactors(bool isHavePrice, bool isHaveBill, bool isOnlyPrice)
        {
            return packEvalFactors.GetAllRootFactors(isHavePrice, isHaveBill, isOnlyPrice);
        }


        /// <summary>
        /// Counts leaf nodes with the same flags as GetAllRootFactors, and leaves the counting to
        /// the loaded package.
        /// </summary>
        public int GetLeafNodeCount(bool isHavePrice, bool isHaveBill, bool isOnlyPrice)
        {
            return packEvalFactors.GetFactorLeafNodeCount(isHavePrice, isHaveBill, isOnlyPrice);
        }
        #endregion

        #region 读取投标引用文件
        /// <summary>
        /// 读取投标引用文件
        /// </summary>
        /// <returns></returns>
        public List<RespItemInfo> ReadRespItemList(string fileId = "")
        {

            // Without an id the shared RespItem.xml is read; with one, the id is put directly in
            // front of the file name, so fileId "abc" reads "abcRespItem.xml".
            var resp_Item_File_Path = Path.Combine(Consts.BidEditPath, RespItemXmlFileName);
            if (!string.IsNullOrEmpty(fileId))
            {
                resp_Item_File_Path = Path.Combine(Consts.BidEditPath, fileId + RespItemXmlFileName);
            }
            // A missing file gives an empty list rather than null, so callers can iterate the
            // result without checking it.
            if (!File.Exists(resp_Item_File_Path))
            {
                return new List<RespItemInfo>();
            }
            else
            {
                // The list is deserialized under the root element "respItems", which is the same
                // root SaveRespItemList writes.
                List<RespItemInfo> respItems = XmlSerializerHelper.DeserializerFromFile<List<RespItemInfo>>(resp_Item_File_Path, RespItemXmlFileRootName);
                // Drops references whose document no longer exists in the edit folder. An item
                // with FileId "f1" and FileName "a.docx" is kept if either f1.docx or f1.pdf is
                // present, and removed only when both are absent.
                respItems.RemoveAll(x => !File.Exists(Path.Combine(Consts.BidEditPath, x.FileId + Path.GetExtension(x.FileName))) && !File.Exists(Path.Combine(Consts.BidEditPath, x.FileId + ".pdf")));
                List<RespItemInfo> list = new List<RespItemInfo>();
                if (respItems != null && respItems.Count > 0)
                {
                    foreach (RespItemInfo item in respItems)
                    {
                        // Removes duplicates on the triple of factor id, file id and page number.
                        // The first occurrence wins and the original order is kept, so two
                        // references to the same page for the same factor collapse into one.
                        if (list.Find(x => x.EvalFactorId == item.EvalFactorId && x.FileId == item.FileId && x.PageNumber == item.PageNumber) == null)
                        {
                            list.Add(item);
                        }
                    }
                }
                return list;
            }
        }
        #endregion

        #region 保存投标引用文件
        /// <summary>
        /// 保存投标引用文件
        /// </summary>
        /// <param name="RespItemList"></param>
        public void SaveRespItemList(List<RespItemInfo> RespItemList)
        {
            // Applies the same existence test as ReadRespItemList, first FileId plus the original
            // extension and then FileId plus ".pdf", so references to deleted documents are not
            // written back.
            List<RespItemInfo> respItems = new List<RespItemInfo>();
            foreach (var item in RespItemList)
            {
                var filePath = Path.Combine(Consts.BidEditPath, item.FileId + Path.GetExtension(item.FileName));
                if (File.Exists(filePath))
                {
                    respItems.Add(item);
                }
                else
                {
                    filePath = Path.Combine(Consts.BidEditPath, item.FileId + ".pdf");
                    if (File.Exists(filePath))
                    {
                        respItems.Add(item);
                    }
                }
            }
            // Always writes the shared RespItem.xml under root "respItems". The fileId-prefixed
            // files that ReadRespItemList can read are not written by this method.
            var resp_Item_File_Path = Path.Combine(Consts.BidEditPath, RespItemXmlFileName);
            XmlSerializerHelper.SerializerToFile<List<RespItemInfo>>(respItems, RespItemXmlFileRootName, resp_Item_File_Path);
        }
        #endregion

        #region 查找评审指标叶子节点
        /// <summary>
        /// 查找评审指标叶子节点
        /// </summary>
        /// <returns></returns>
        public List<Factor> GetAllFinalFactor(bool isHavePrice, bool isHaveBill, bool isOnlyPrice)
        {
            // Picks source lists before leaf extraction. Price-only mode needs isOnlyPrice and
            // isHavePrice together and yields the price factors, plus BOQ when isHaveBill is set.
            // Otherwise the result is compliance plus score factors, with price added only when
            // isHavePrice is set and BOQ only on top of price. For example, flags (false, true,
            // true) fall to the second branch and give compliance plus score only, because BOQ is
            // never added without price.
            List<Factor> list = new List<Factor>();
            if (isOnlyPrice && isHavePrice)
            {
                list.AddRange(packEvalFactors.PriceFactors);
                if (isHaveBill)
                {
                    list.AddRange(packEvalFactors.BoqFactors);
                }
            }
            else
            {
                list.AddRange(packEvalFactors.ComplianceFactors);
                list.AddRange(packEvalFactors.ScoreFactors);
                if (isHavePrice)
                {
                    list.AddRange(packEvalFactors.PriceFactors);
                    if (isHaveBill)
                    {
                        list.AddRange(packEvalFactors.BoqFactors);
                    }
                }
            }

            // The package reduces the combined roots to their leaf factors.
            return packEvalFactors.GetAllFinalFactor(list);
        }
        #endregion

        #region 获得只和选中文件有关的评审指标节点
        /// <summary>
        /// 获得只和选中文件有关的评审指标节点
        /// </summary>
        /// <param name="selectFile"></param>
        /// <returns></returns>
        public List<Factor> GetFactors(BidFileIndexItem selectFile)
        {
            try
            {
                var fileId = selectFile.FileId;
                //如果是端招文件获取文件名称作为文件ID
                if ((string.IsNullOrEmpty(fileId) || selectFile.ChapterType.StartsWith("EQ_")) && !string.IsNullOrEmpty(selectFile.PdfFileName))
                {
                    // For files without a FileId, or for chapters whose type starts with "EQ_",
                    // the PDF name without its extension becomes the id, so "report.pdf" looks up
                    // EvaluationFactorsreport.xml.
                    fileId = Path.GetFileNameWithoutExtension(selectFile.PdfFileName);
                }
                if (selectFile == null || string.IsNullOrEmpty(fileId))
                {
                    return new List<Factor>();
                }
                // Builds the same name that SaveFactorListXml writes, so a list saved under an id
                // is read back by a file with that id.
                string filePath = Path.Combine(Consts.BidEditPath, "EvaluationFactors" + fileId + ".xml");
                if (File.Exists(filePath))
                {
                    List<Factor> itemFactors = XmlSerializerHelper.DeserializerFromFile<List<Factor>>(filePath);
                    return itemFactors;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog($"获取指标列表失败", ex);
            }
            // A missing file, an empty id or any logged exception all end here with an empty list,
            // so callers cannot tell "no factors" apart from a read failure.
            return new List<Factor>();
        }

        #endregion

        #region 保存指标列表

        /// <summary>
        /// Public entry point; the file name rule and the error handling are in SaveFactorListXml.
        /// </summary>
        public void SaveFactorList(string fileId, List<Factor> facList)
        {
            SaveFactorListXml(fileId, facList);
        }
        /// <summary>
        /// 保存指标列表
        /// </summary>
        /// <param name="fileId"></param>
        /// <param name="facList"></param>
        private void SaveFactorListXml(string fileId, List<Factor> facList)
        {
            var filePath = Path.Combine(Consts.BidEditPath, "EvaluationFactors" + fileId + ".xml");
            try
            {
                // Creates an empty file first when none exists. Disposing the returned stream
                // releases the handle so the serializer can open the same path.
                if (!File.Exists(filePath))
                {
                    //创建文件
                    File.Create(filePath).Dispose();
                }
                // Overwrites the whole per-file list. Failures are only logged, so the caller gets
                // no sign that the save failed.
                XmlSerializerHelper.SerializerToFile(facList, filePath);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }
        #endregion

        #region 检查必须绑定的评审指标是否已经绑定

        /// <summary>
        /// 检查必须绑定的评审指标是否已经绑定
        /// </summary>
        /// <param name="factors">指标列表</param>
        /// <param name="currFactor">未绑定的指标</param>
        public bool CheckMustBind(List<Factor> factors, List<RespItemInfo> respItemInfos, out Factor currFactor)
        {
            // The package walks the factors and references; currFactor is whatever factor it
            // reports as unbound.
            return packEvalFactors.CheckMustBind(factors, respItemInfos, out currFactor);
        }
        #endregion

        #region 过滤评审指标
        /// <summary>
        /// 过滤评审指标
        /// </summary>
        /// <param name="rootList"></param>
        ///  <param name="isBT">是否包含报价信息</param>
        public void FilterEvalFactorByEvalBidType(ref List<Factor> rootList, bool isBT)
        {
            // Changes the caller's Factor objects in place: each root's direct children are
            // replaced by a filtered list, and grandchildren are not examined. With isBT true,
            // children coded "01" or "02" stay. Otherwise children with an empty code or "00"
            // stay. Roots that had no children at all are dropped as well.
            try
            {
                //筛选叶子节点
                foreach (Factor item in rootList)
                {
                    if (item.ChildFactorList?.Count > 0)
                    {
                        if (isBT)
                        {
                            item.ChildFactorList = item.ChildFactorList.FindAll(o => "01".Equals(o.EvalBidType) || "02".Equals(o.EvalBidType));
                        }
                        else
                        {
                            item.ChildFactorList = item.ChildFactorList.FindAll(o => string.IsNullOrEmpty(o.EvalBidType) || "00".Equals(o.EvalBidType));
                        }
                    }

                }
                // Roots left without children, or that never had any, are removed. Through ref the
                // caller receives this new list.
                rootList = rootList.FindAll(o => o.ChildFactorList?.Count > 0);
            }
            catch (Exception ex)
            {
                // If an exception occurs partway through, some roots' children may already be
                // filtered while rootList still holds the unfiltered set of roots.
                LogHelper.WriteLog("过滤指标异常：" + ex.Message);
            }
        }

        /// <summary>
        /// "02" keeps only children coded "02". "01" keeps children coded "01", "00" or empty. Any
        /// other value leaves the children unchanged, but roots without children are still removed
        /// at the end.
        /// </summary>
        public void FilterEvalFactorByEvalBidType(ref List<Factor> rootList, string evalBidType)
        {
            try
            {
                //筛选叶子节点
                foreach (Factor item in rootList)
                {
                    if (item.ChildFactorList?.Count > 0)
                    {
                        if (evalBidType == "02")
                        {
                            item.ChildFactorList = item.ChildFactorList.FindAll(o => evalBidType.Equals(o.EvalBidType));
                        }
                        else if (evalBidType == "01")
                        {
                            item.ChildFactorList = item.ChildFactorList.FindAll(o =>
                            {
                                if (evalBidType.Equals(o.EvalBidType) || string.IsNullOrEmpty(o.EvalBidType) || "00".Equals(o.EvalBidType))
                                    return true;
                                else
                                    return false;
                            });
                        }
                    }

                }
                rootList = rootList.FindAll(o => o.ChildFactorList?.Count > 0);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("过滤指标异常：" + ex.Message);
            }
        }
        #endregion


        #region 判断是否包含评分信息
        /// <summary>
        /// Static, and reads the factor file on its own rather than using the singleton's copy.
        /// Both Consts flags are left untouched when the file is missing or deserializes to null.
        /// Exceptions are not caught here.
        /// </summary>
        public static void GetIsNoHaveScoreFactors()
        {
            var filePath = Path.Combine(Consts.BidEditPath, EvalFactorXmlFileName);
            if (File.Exists(filePath))
            {
                PackEvalFactors pack = XmlSerializerHelper.DeserializerFromFile<PackEvalFactors>(filePath);
                if (pack != null)
                {
                    // A null evaluation method is passed as an empty string so the configuration
                    // lookup receives a value.
                    Consts.IsNoHaveScoreFactors = IsNoHaveScoreFactors(pack.EvalMethod ?? "");
                    // The data flag is true when nothing survives the filter by
                    // Consts.ParamMakeType, including when ScoreFactors is null.
                    Consts.IsNoHaveScoreFactorsData = !(FiltertScoreFactorByMakeType(pack.ScoreFactors)?.Count > 0);
                }
            }
        }

        /// <summary>
        /// 是否不存在评分表
        /// </summary>
        /// <param name="evalMethod"></param>
        /// <returns></returns>
        public static bool IsNoHaveScoreFactors(string evalMethod)
        {
            //评分表
            var scoreTableStr = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetNoHaveScoreFactorsByEvalMethod();
            // True when the configured value for methods without a score table contains this
            // evaluation method; any other method returns false.
            if (scoreTableStr.Contains(evalMethod))
            {
                return true;
            }

            return false;
        }
        #endregion

        #region 根据分册类型过滤打分指标
        /// <summary>
        /// 根据分册类型过滤打分指标
        /// </summary>
        /// <param name="scoreFactorList">打分指标</param>
        public static List<Factor> FiltertScoreFactorByMakeType(List<Factor> scoreFactorList)
        {
            try
            {
                // A null or empty input skips the switch and falls through to a new empty list.
                if (scoreFactorList?.Count > 0)
                {
                    // Matches the whole Consts.ParamMakeType string exactly. "01,02,03" and
                    // "01,02" keep codes "01", "02" and "00". "01" keeps only "01" and "02" keeps
                    // only "02", so "00" items are dropped in those two cases. "03" and any other
                    // value give an empty list.
                    switch (Consts.ParamMakeType)
                    {
                        case "01,02,03":
                        case "01,02":
                            scoreFactorList = scoreFactorList.FindAll(o =>
                            {
                                // A null or empty EvalBidType fails all three tests, so factors
                                // without a code are excluded here.
                                if ("01".Equals(o.EvalBidType ?? "") || "02".Equals(o.EvalBidType ?? "") || (!string.IsNullOrEmpty(o.EvalBidType) && o.EvalBidType.Equals("00")))
                                    return true;
                                else
                                    return false;
                            });
                            break;
                        case "01":
                            scoreFactorList = scoreFactorList.FindAll(o => "01".Equals(o.EvalBidType ?? ""));
                            break;
                        case "02":
                            scoreFactorList = scoreFactorList.FindAll(o => "02".Equals(o.EvalBidType ?? ""));
                            break;
                        case "03":
                            scoreFactorList = new List<Factor>();
                            break;
                        default:
                            scoreFactorList = new List<Factor>();
                            break;
                    }
                    // FindAll builds new lists, so the list passed in is not reordered or
                    // shortened by this method.
                    return scoreFactorList;
                }
                scoreFactorList = new List<Factor>();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("根据分册类型过滤打分指标错误：", ex);
                scoreFactorList = new List<Factor>();
            }

            return scoreFactorList;
        }
        #endregion

        #region 生成自我评议到评议项 生成自我评议

        /// <summary>
        /// 设置评议项表
        /// </summary>
        public void SaveStuctAutoValueToSelf()
        {

            // Does nothing unless the structured-value file exists and its IsChange flag is set.
            // SaveSelfEvaluateItem clears that flag after a successful save, so repeated calls are
            // skipped until the values change again. Errors rethrown from the save are caught and
            // logged here.
            try
            {
                var filePath = Path.Combine(Consts.BidEditPath, Consts.StuctAutoValueXmlName);
                if (File.Exists(filePath))
                {
                    // Replaces the field, because SaveSelfEvaluateItem later writes this same
                    // object back with IsChange cleared.
                    stuctAutoValues = XmlSerializerHelper.DeserializerFromFile<StuctAutoValues>(filePath);
                }
                else
                {
                    return;
                }


                if (stuctAutoValues.IsChange)
                {
                    //保存自我评议项
                    SaveEvalContentStructAutoValueToSelf(stuctAutoValues.StuctAutoValueList);
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保存结构化值到自我评议中失败：" + ex.Message);
            }

        }


        /// <summary>
        /// 保存评议内容的结构化取值
        /// </summary>
        private void SaveEvalContentStructAutoValueToSelf(List<StuctAutoValue> stuctAutoValues)
        {

            // Groups values by company name. Distinct keeps first-seen order, so companies are
            // listed in the order they first appear in the file.
            var keyValuesGroupByCompanyName = new Dictionary<string, List<StuctAutoValue>>();

            List<string> companyNames = stuctAutoValues.Select(o => o.CompanyName).Distinct().ToList();
            foreach (var companyName in companyNames)
            {
                var temp = stuctAutoValues.FindAll(o => o.CompanyName.Equals(companyName));
                if (temp?.Count > 0)
                {
                    keyValuesGroupByCompanyName.Add(companyName, temp);
                }
            }

            // factorList is computed only while it is empty and then reused by every later call on
            // this instance. A factor configuration loaded afterwards is not seen until a new
            // instance exists.
            if (factorList?.Count < 1)
            {
                factorList = FindEvalContentIsStructAutoValue();
            }
            SaveSelfEvaluateItem(factorList, keyValuesGroupByCompanyName);
        }


        /// <summary>
        /// 目录文档的结构化取值
        /// </summary>
        private List<WELRITEC.BaseModel.EvaluationFactors.Factor> FindEvalContentIsStructAutoValue()
        {
            // Collects leaf score factors that take structured values. For each configured chapter
            // type except the credit-rating one, it keeps leaves whose content chapter type, with
            // "_01" and "_00" stripped, occurs in that chapter type.
            var evalFacts = new List<WELRITEC.BaseModel.EvaluationFactors.Factor>();
            try
            {
                if (packEvalFactors != null)
                {
                    // Also overwrites the scoreFactorList field with the leaf nodes of the score
                    // factors.
                    scoreFactorList = packEvalFactors.GetLeafNodeList(packEvalFactors.ScoreFactors);
                }
                else
                {
                    LogHelper.WriteLog("结构自动化获取值时，评审指标为空");
                    // With no package loaded, the current factorList field is returned unchanged.
                    return factorList;
                }

                if (scoreFactorList?.Count > 0)
                {
                    foreach (var chapterType in BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().StructAutoChapterTypeList)
                    {
                        var evalFacts1 = new List<WELRITEC.BaseModel.EvaluationFactors.Factor>();

                        if (chapterType.Equals("EQ_Qualification_ZXDJ"))
                        {
                            //不需要进行自动化取值，因为在打开页面时已经处理了
                        }
                        else
                        {
                            foreach (var item in scoreFactorList)
                            {
                                // Factors that still have children are skipped, so only leaves are
                                // matched.
                                if (item.ChildFactorList?.Count > 0)
                                {
                                    continue;
                                }

                                // The test is chapterType.Contains(stripped type). Content
                                // "EQ_Construction_01" becomes "EQ_Construction" and matches the
                                // configured type "EQ_Construction". A content whose stripped type
                                // is empty matches every configured type.
                                if (item.EvaluationContentList?.Count > 0 && item.EvaluationContentList.FindAll(o => chapterType.Contains(o.RelChapterType.Replace("_01", "").Replace("_00", ""))) is List<EvaluationContent> temp && temp.Count > 0)
                                {
                                    evalFacts1.Add(item);
                                }

                            }
                            if (evalFacts1?.Count > 0)
                            {
                                // Union removes duplicates, so a factor that matches several
                                // chapter types is listed once.
                                evalFacts = evalFacts.Union(evalFacts1).ToList();
                            }
                        }
                    }
                    return evalFacts;
                }
                else
                {
                    LogHelper.WriteLog("结构自动化获取值时,打分指标列表为空");
                    return evalFacts;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("结构自动化获取值异常：" + ex.Message);
                return evalFacts;
            }
        }

        /// <summary>
        /// 拼接结构化值
        /// </summary>
        /// <param name="evaluationContents"></param>
        /// <param name="keyValuesGroupByCompanyName"></param>
        /// <returns></returns>
        private string SpliceValue(List<EvaluationContent> evaluationContents, Dictionary<string, List<StuctAutoValue>> keyValuesGroupByCompanyName)
        {
            // For each company it builds text from the factor's contents and appends the company
            // name, a line break and that text. No separator is added between companies beyond
            // what the pieces end with.
            string result = "";
            try
            {
                foreach (var item in keyValuesGroupByCompanyName)
                {
                    bool isAdd = true;
                    bool isAddYJ = true;
                    string tempValue = "";
                    foreach (var eva in evaluationContents)
                    {
                        // Strips "_01", "_00" and "_02" so that suffixed content types match the
                        // plain RelChapterType stored in the structured values.
                        var chapterType = string.IsNullOrEmpty(eva.RelChapterType) ? "" : eva.RelChapterType.Replace("_01", "").Replace("_00", "").Replace("_02", "");
                        StuctAutoValue stuctAutoValue = item.Value.Find(o => o.RelChapterType.Equals(chapterType));
                        // Skips a value whose text is already part of this company's text, so
                        // several contents pointing at the same chapter add it once.
                        if (stuctAutoValue != null && !tempValue.Contains(stuctAutoValue.DataValue))
                        {
                            switch (chapterType)
                            {
                                case "EQ_FinancialReport": //企业财务报告
                                    tempValue += stuctAutoValue.DataValue;
                                    StuctAutoValue stuctAutoValue1 = item.Value.Find(o => o.RelChapterType.Equals("EQ_Qualification_ZXDJ")); //资信等级  从企业财务报告取
                                    if (stuctAutoValue1 != null)
                                    {
                                        tempValue += stuctAutoValue1.DataValue;
                                    }
                                    break;
                                case "EQ_BidderBasicInfo": //投标人基本情况
                                    tempValue += stuctAutoValue.DataValue;
                                    break;
                                case "EQ_Construction":   //建设工程
                                case "EQ_SurveyDesign"://勘察/设计
                                case "EQ_Supervision"://监理
                                case "EQ_Procurement"://采购
                                case "EQ_Production"://生产
                                case "CompletedAchievements"://已完工程业绩
                                case "OngoingAchievements": //正在施工项目业绩
                                    // GetYJStr already covers every performance content of the
                                    // factor, so isAddYJ keeps it to one call per company.
                                    if (isAddYJ)
                                    {
                                        tempValue += GetYJStr(evaluationContents, item.Value);
                                        isAddYJ = false;
                                    }
                                    break;
                            }
                        }

                        // Runs even when no value was found above, because GetJXStr gathers all
                        // award types itself. isAdd keeps it to one block per company.
                        switch (chapterType)
                        {
                            case "EQ_Qualification_QTRY_JX": //其他人员获得的荣誉奖项
                            case "EQ_Qualification_GJ_GCJX"://国家级-工程建设获得的荣誉奖项
                            case "EQ_Qualification_GJ_JX": //国家级-其他奖项获得的荣誉奖项
                            case "EQ_Qualification_SJ_GCJX": //省部级-工程建设获得的荣誉奖项
                            case "EQ_Qualification_SJ_JX"://省部级-其他奖项获得的荣誉奖项
                                if (isAdd)
                                {
                                    tempValue += GetJXStr(item.Value);
                                    isAdd = false;
                                }
                                break;
                        }
                    }
                    // Companies with no text, or with an empty name, are left out of the result.
                    if (!string.IsNullOrEmpty(tempValue) && !string.IsNullOrEmpty(item.Key))
                    {
                        result += item.Key + "\r\n" + tempValue;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("拼接结构化获取的自我评议值异常：" + ex.Message);
                // On failure the text built so far is returned instead of nothing.
                return result;
            }

            return result;
        }

        /// <summary>
        /// 拼接业绩相关结构化值
        /// </summary>
        /// <param name="evaluationContents"></param>
        /// <param name="yjStuctAutoValues"></param>
        /// <returns></returns>
        private string GetYJStr(List<EvaluationContent> evaluationContents, List<StuctAutoValue> yjStuctAutoValues)
        {
            // Appends each performance chapter's value followed by a line break. A value whose
            // text is already in the result is skipped.
            string result = "";
            try
            {
                foreach (var evaluationContent in evaluationContents)
                {
                    StuctAutoValue stuctAutoValue = new StuctAutoValue();
                    // Only "_01" and "_00" are stripped here, so a content ending in "_02" matches
                    // none of the cases below.
                    var chapterType = evaluationContent.RelChapterType.Replace("_01", "").Replace("_00", "");
                    switch (chapterType)
                    {
                        case "EQ_Construction":   //建设工程
                        case "EQ_SurveyDesign"://勘察/设计
                        case "EQ_Supervision"://监理
                        case "EQ_Procurement"://采购
                        case "EQ_Production"://生产
                        case "CompletedAchievements"://已完工程业绩
                        case "OngoingAchievements": //正在施工项目业绩
                            // Find gives null when the company has no value for this chapter, and
                            // the null check below skips it.
                            stuctAutoValue = yjStuctAutoValues.Find(o => o.RelChapterType.Equals(chapterType));
                            if (stuctAutoValue != null && !result.Contains(stuctAutoValue.DataValue))
                            {
                                result += stuctAutoValue.DataValue + "\r\n";
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("拼接业绩的结构化值异常:" + ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 拼接奖项结构化值
        /// </summary>
        /// <param name="jxStuctAutoValues"></param>
        /// <returns></returns>
        private string GetJXStr(List<StuctAutoValue> jxStuctAutoValues)
        {
            // Builds one block for national, provincial and other awards. For example, GJ_GCJX
            // with Count 2 and value "A", QTRY_JX with Count 1 and value "B", and nothing else
            // gives "国家级2个，A", then "省部级0个，", then "其它荣誉奖项1个,B", each ending in \r\n.
            string result = "";
            try
            {
                StuctAutoValue yjgc = jxStuctAutoValues.Find(o => o.RelChapterType.Equals("EQ_Qualification_GJ_GCJX"));
                StuctAutoValue yj = jxStuctAutoValues.Find(o => o.RelChapterType.Equals("EQ_Qualification_GJ_JX"));

                StuctAutoValue sygc = jxStuctAutoValues.Find(o => o.RelChapterType.Equals("EQ_Qualification_SJ_GCJX"));
                StuctAutoValue sy = jxStuctAutoValues.Find(o => o.RelChapterType.Equals("EQ_Qualification_SJ_JX"));

                StuctAutoValue qt = jxStuctAutoValues.Find(o => o.RelChapterType.Equals("EQ_Qualification_QTRY_JX"));
                // With no award entries at all the block is omitted rather than printed with zero
                // counts.
                if (yjgc == null && yj == null && sygc == null && sy == null && qt == null)
                {
                    return result;
                }

                // Counts for missing entries are taken as 0, so the national total is the sum of
                // whichever of the two national entries exist.
                int gj = (yjgc?.Count ?? 0) + (yj?.Count ?? 0);
                int sbj = (sygc?.Count ?? 0) + (sy?.Count ?? 0);
                result = string.Format("国家级{0}个，{1}{2}\r\n省部级{3}个，{4}{5}\r\n其它荣誉奖项{6}个{7}\r\n", gj, yjgc?.DataValue ?? "", yj?.DataValue ?? "", sbj, sygc?.DataValue ?? "", sy?.DataValue ?? "", qt?.Count ?? 0, qt != null ? ("," + qt.DataValue) : "");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("拼接奖项的结构化值异常:" + ex.Message);
                return result;
            }
            return result;
        }


        /// <summary>
        ///评审表自我评议到根节点
        /// </summary>
        /// <param name="factorList"></param>
        private void SaveSelfEvaluateItem(List<WELRITEC.BaseModel.EvaluationFactors.Factor> factorList, Dictionary<string, List<StuctAutoValue>> keyValuesGroupByCompanyName)
        {

            try
            {
                // An empty list returns before anything is written, so IsChange stays set and the
                // work is tried again on the next call.
                if (factorList?.Count < 1)
                {
                    return;
                }

                // Loads the existing self-evaluation file, or starts an empty one when it is
                // absent, so entries for factors not in this list are kept.
                SelfEvaluates selfEvaluates = null;
                var filePath = Path.Combine(Consts.BidEditPath, Consts.SelfEvaluatesPath);
                if (File.Exists(filePath))
                {
                    selfEvaluates = XmlSerializerHelper.DeserializerFromFile<SelfEvaluates>(filePath);
                }
                else
                {
                    selfEvaluates = new SelfEvaluates();
                }


                foreach (var item in factorList)
                {
                    // Code is preferred as the key and Id is used only when Code is empty, so
                    // lookups and new entries use the same key.
                    var tempId = string.IsNullOrEmpty(item.Code) ? item.Id : item.Code;
                    var value = selfEvaluates.GetSelfEvaluateItemByEvalFactorId(tempId);
                    // An existing entry with a non-empty factor id gets only its value replaced;
                    // its name, type, memo and score stay as stored.
                    if (value != null && !string.IsNullOrEmpty(value.EvalFactorId))
                    {
                        value.SelfEvaluateValue = new CData(SpliceValue(item.EvaluationContentList, keyValuesGroupByCompanyName)).Value;
                    }
                    else
                    {
                        selfEvaluates.SelfEvaluateItemList.Add(new SelfEvaluateItem()
                        {
                            EvalFactorId = tempId,
                            SelfEvaluateValue = new CData(SpliceValue(item.EvaluationContentList, keyValuesGroupByCompanyName)).Value,
                            EvalFactorName = new CData(item.Name),
                            EvalFactorBidType = new CData(item.EvalBidType),
                            EvalFactorMemo = new CData(item.Memo),
                            EvalFactorScore = new CData(item.Score)
                        });
                    }
                }
                //保存评议项
                XmlSerializerHelper.SerializerToFile(selfEvaluates, "selfEvaluates", filePath);
                //保存文件以后把存在变更行设置为flase
                stuctAutoValues.IsChange = false;
                // Saved after the self-evaluation file. If that earlier write fails, the flag
                // stays set on disk and the next call retries.
                XmlSerializerHelper.SerializerToFile(stuctAutoValues, Path.Combine(Consts.BidEditPath, Consts.StuctAutoValueXmlName));

                //由于替换值后更改了文作品属性 重新给文件设置为加密属性
                BidFileIndexHelper.SetDocPropEncryptAttr(true);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保存数据时出错：" + ex);
                // Rethrows after logging; SaveStuctAutoValueToSelf catches and logs it again.
                throw ex;
            }

        }
        #endregion

        #region  评审指标设置为单独绩效
        /// <summary>
        /// Merges suffixed performance contents of five chapter types into one plain entry. With
        /// contents "EQ_Construction_01" and "EQ_Construction_00", the first pass renames the first
        /// to "EQ_Construction" with its category name and queues the second. The second pass
        /// queues the second again, and the repeated Remove has no effect. One entry remains.
        /// </summary>
        public void FilterEvalSeparatePerformance(Factor factor)
        {
            if (factor.EvaluationContentList?.Count > 0)
            {
                // Loaded once here so each matching content can look up its display name without
                // rereading the category file.
                var bidFileCategoryList = GetBidFileCategory();
                List<EvaluationContent> removeList = new List<EvaluationContent>();
                foreach (var evalCon in factor.EvaluationContentList)
                {

                    if (evalCon.RelChapterType.Contains("_01") || evalCon.RelChapterType.Contains("_00"))
                    {
                        switch (evalCon.RelChapterType.Replace("_01", "").Replace("_00", ""))
                        {
                            case "EQ_Construction":
                                RemoveEvalPerformanceStatusByRelChapterType(factor, "EQ_Construction", removeList, bidFileCategoryList?.Find(o => o.Type == "EQ_Construction")?.Name);
                                break;
                            case "EQ_SurveyDesign":
                                RemoveEvalPerformanceStatusByRelChapterType(factor, "EQ_SurveyDesign", removeList, bidFileCategoryList?.Find(o => o.Type == "EQ_SurveyDesign")?.Name);
                                break;
                            case "EQ_Supervision":
                                RemoveEvalPerformanceStatusByRelChapterType(factor, "EQ_Supervision", removeList, bidFileCategoryList?.Find(o => o.Type == "EQ_Supervision")?.Name);
                                break;
                            case "EQ_Procurement":
                                RemoveEvalPerformanceStatusByRelChapterType(factor, "EQ_Procurement", removeList, bidFileCategoryList?.Find(o => o.Type == "EQ_Procurement")?.Name);
                                break;
                            case "EQ_Production":
                                RemoveEvalPerformanceStatusByRelChapterType(factor, "EQ_Production", removeList, bidFileCategoryList?.Find(o => o.Type == "EQ_Production")?.Name);
                                break;
                        }
                    }
                }

                // Removal waits until the loop ends because removing items from
                // EvaluationContentList while enumerating it would throw.
                if (removeList?.Count > 0)
                {
                    foreach (var item in removeList)
                    {
                        factor.EvaluationContentList.Remove(item);
                    }
                }
            }

        }
        /// <summary>
        /// 根据评审内容的RelChapterType删除单独绩效
        /// </summary>
        /// <param name="factor"></param>
        /// <param name="relChapterType"></param>
        /// <param name="removeList"></param>
        /// <param name="chapterName"></param>
        private void RemoveEvalPerformanceStatusByRelChapterType(Factor factor, string relChapterType, List<EvaluationContent> removeList, string chapterName)
        {
            // At least one match exists, because the caller passes the base type of a content from
            // this same list.
            var evalContents = factor.EvaluationContentList.FindAll(o => o.RelChapterType.Contains(relChapterType));
            if (evalContents == null)
                return;

            if (!string.IsNullOrEmpty(relChapterType))
            {
                // The first match loses its suffix and takes the plain chapter type.
                evalContents[0].RelChapterType = relChapterType;
            }
            if (!string.IsNullOrEmpty(chapterName))
            {
                // When no category name was found, the existing point name is kept.
                evalContents[0].EvalPointName = chapterName;
            }
            // Only the second match is queued for removal on each call; a third match is left in
            // place.
            if (evalContents.Count > 1)
            {
                removeList.Add(evalContents[1]);
            }
        }

        /// <summary>
        /// A non-empty cached list is returned without reading the disk again. If a load gives
        /// nothing, the next call tries again.
        /// </summary>
        private List<BidFileCategory> GetBidFileCategory()
        {
            if (bidFileTypeList?.Count > 0)
            {
                return bidFileTypeList;
            }
            try
            {

                // Reads the configured library folder first and falls back to the template shipped
                // under the application startup folder.
                var path = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath() + "\\BidFileCategory.xml";
                if (!File.Exists(path))
                {
                    path = Path.Combine(Application.StartupPath, "Template\\BidLibrary\\Qualifications\\BidFileCategory.xml");
                }
                if (File.Exists(path))
                {
                    // Appends to the cached field under root "BidFileCategorys", so later calls
                    // return this same list.
                    bidFileTypeList.AddRange(XmlSerializerHelper.DeserializerFromFile<List<BidFileCategory>>(path, "BidFileCategorys"));
                }
                else
                {
                    LogHelper.WriteLog("资质结构化配置文件路径不存在：" + path);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取资质结构化类型失败：" + ex.Message);
            }
            return bidFileTypeList;
        }

        #endregion  评审指标设置为单独绩效
        #region 关闭PDF文件或者word文件
        /// <summary>
        /// 关闭PDF文件或者word文件
        /// </summary>
        public delegate void CloseFileWhileInUse();
        public CloseFileWhileInUse closeFile;

        #endregion
    }
}
