/*
 * Reads the evaluation factor XML in a bid-editing folder once, gathers its compliance, score,
 * price and BOQ factors into a cached list, and matches that list against chapter types to collect
 * factors or their memo text. Response items are then built, one per matched factor or per
 * supplied price factor, each pointing at one file and page. SaveRespItemList writes the items
 * whose file exists in the folder to an XML file there. Instance creates one shared object on its
 * first call; later calls ignore their path, so every method works on the folder given first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Comm.Library.XML;
using WELRITEC.BaseModel.EvaluationFactors;
using Comm.Library.Log;
using WELRITEC.EvaluationFactorsModels;
using EvaluationFactors = WELRITEC.BaseModel.EvaluationFactors;
using EvaluationContent = WELRITEC.BaseModel.EvaluationFactors.EvaluationContent;

namespace WELRITEC.PluginEvalFactorHelper
{
    /// <summary>
    /// 插件方式自动添加应答件的工具类
    /// 可由windows固定应答文档构建程序调用，
    /// 也可由标书编制程序调用来构建应答文档
    /// </summary>
    public class PluginAutoRespItemHelper
    {
        /// <summary>
        /// Both XML files are resolved relative to BidEditPath; the root name below is the element
        /// used when saving response items.
        /// </summary>
        public const string EvalFactorXmlFileName = "EvaluationFactors.xml";
        public const string RespItemXmlFileName = "RespItem.xml";
        public const string RespItemXmlFileRootName = "respItems";

        /// <summary>
        /// Each generated bookmark starts with this prefix and continues with an 18-digit local
        /// timestamp, precise to ten-thousandths of a second.
        /// </summary>
        public const string PrefixRespItemBookmark = "gxebd_ri_";

        /// <summary>
        /// These two values and Conduct are removed wherever they occur in a content's
        /// RelChapterType before comparison, so "A_01", "A_02" and "A_00" all match the chapter
        /// type "A".
        /// </summary>
        public static string KeyPersonCollectNameAndFinish = "_01";
        public static string KeyPersonResumeName = "_02";
        //服务评审因素章节，chapterType需去掉加上关键指标的章节类型
        public const string Conduct = "_00"; //具体情况及内容

        /// <summary>
        /// Set only in the constructor; both the factor file read and the response item save use
        /// this folder.
        /// </summary>
        private string BidEditPath = "";

        private EvaluationFactors.PackEvalFactors packEvalFactors = null;
        private static PluginAutoRespItemHelper _instance = null;

        /// <summary>
        /// Filled in the constructor; it stays null if loading fails, and then both chapter lookups
        /// return empty results.
        /// </summary>
        private List<Factor> ListAllFactor = null;

        private PluginAutoRespItemHelper(string bidEditPath)
        {
            BidEditPath = bidEditPath;           
            string strFactorFile = Path.Combine(bidEditPath, EvalFactorXmlFileName);
            try
            {
                // Any exception here, including the one thrown below, is handled by this
                // constructor's own catch, so construction never fails for the caller.
                packEvalFactors = XmlSerializerHelper.DeserializerFromFile<EvaluationFactors.PackEvalFactors>(strFactorFile);
                if (packEvalFactors != null)
                {
                    ListAllFactor = GetAllFinalFactor();                   
                }
                else
                {
                    LogHelper.WriteLog("初始化读取指标失败。");
                    throw new Exception("读取指标文件失败，请关闭软件重新进入。");
                }
            }
            catch (Exception ex)
            {
                // After a failure packEvalFactors is an empty model, so it is not null, while
                // ListAllFactor keeps its null value.
                packEvalFactors = new EvaluationFactors.PackEvalFactors();
                LogHelper.WriteLog("初始化读取指标失败", ex);
            }            
        }

        /// <summary>
        /// The instance is created lazily without locking; bidEditPath matters only on the first
        /// call.
        /// </summary>
        public static PluginAutoRespItemHelper Instance(string bidEditPath)
        {
            if (_instance == null)
            { _instance = new PluginAutoRespItemHelper(bidEditPath); }

            return _instance;
        }

        /// <summary>返回所有指标（扁平化）
        /// 
        /// </summary>
        public List<Factor> GetAllFinalFactor()
        {
            // The four groups are concatenated in this order, and the model's GetAllFinalFactor
            // builds the list that is returned from them.
            List<Factor> allFactors = new List<Factor>();
            allFactors.AddRange(packEvalFactors.ComplianceFactors);
            allFactors.AddRange(packEvalFactors.ScoreFactors);
            allFactors.AddRange(packEvalFactors.PriceFactors);
            allFactors.AddRange(packEvalFactors.BoqFactors);

            return packEvalFactors.GetAllFinalFactor(allFactors);
        }

        /// <summary>
        /// Same as GetAllFinalFactor but fed only the price factors; its result can be passed to
        /// AutoAddPriceRespItem.
        /// </summary>
        public List<Factor> GetAllFinalPriceFactor()
        {
            List<Factor> allFactors = new List<Factor>();
            allFactors.AddRange(packEvalFactors.PriceFactors);

            return packEvalFactors.GetAllFinalFactor(allFactors);
        }

        /// <summary>返回章节专用说明文字
        /// 
        /// </summary>
        /// <param name="chapterType"></param>
        /// <returns></returns>
        public string GetEvalMemoByChapterType(string chapterType)
        {
            // Each factor contributes its memo at most once: the first content whose normalised
            // chapter type equals chapterType (ordinal, case-sensitive) decides it. A null
            // chapterType matches nothing and gives "".
            string memoStr = "";
            if (ListAllFactor != null)
            {
                foreach (Factor factor in ListAllFactor)
                {                    
                    if (factor.EvaluationContentList != null)
                    {
                        foreach (EvaluationContent evalContent in factor.EvaluationContentList)
                        {
                            string contentChapterType = string.IsNullOrEmpty(evalContent.RelChapterType) ? "" : evalContent.RelChapterType.Replace(KeyPersonCollectNameAndFinish, "").Replace(KeyPersonResumeName, "")
                                .Replace(Conduct, "");

                            if (contentChapterType.Equals(chapterType))
                            {
                                //评审说明内容
                                if (!string.IsNullOrEmpty(factor.Memo.Value))
                                {
                                    // Removing CR and then turning LF into CRLF gives uniform line
                                    // breaks, so "a\r\nb" becomes "a\nb" and then "a\r\nb", with
                                    // no doubled CR.
                                    string factorMemo = factor.Memo.Value.Replace("\r", "");
                                    factorMemo = factorMemo.Replace("\n", "\r\n");
                                    memoStr += factorMemo + "\r\n";                                    
                                }
                                // The loop stops at the first match even when the memo is empty,
                                // so later contents of the same factor are not checked.
                                break;                            
                            }
                        }                        
                    }
                }
            }
            if (memoStr.Length > 0)
            {
                // Every append ends with "\r\n", so this drops only the last separator: memos "x"
                // and "y" give "x\r\ny\r\n" and then "x\r\ny".
                memoStr = memoStr.Substring(0, memoStr.Length - 2);
            }
            return memoStr;
        }

        /// <summary>根据评标章节类型，匹配该评标章节的评审指标
        /// 
        /// </summary>
        /// <returns></returns>
        public List<Factor> GetFactorByChapterType(string chapterType)
        {
            List<Factor> retFactors = new List<Factor>();

            if (ListAllFactor != null)
            {
                foreach (Factor factor in ListAllFactor)
                {
                    if (factor.EvaluationContentList != null)
                    {
                        foreach (EvaluationContent evalContent in factor.EvaluationContentList)
                        {
                            string contentChapterType = string.IsNullOrEmpty(evalContent.RelChapterType) ? "" : evalContent.RelChapterType.Replace(KeyPersonCollectNameAndFinish, "").Replace(KeyPersonResumeName, "")
                                .Replace(Conduct, "");                                
                            
                            // A factor whose contents match several times is added once. Two
                            // factors that share a non-empty Code also collapse into the first one
                            // found.
                            if (contentChapterType.Equals(chapterType)
                                && !retFactors.Exists(a => a.Id == factor.Id || (!string.IsNullOrEmpty(factor.Code) && a.Code == factor.Code)))
                            {
                                retFactors.Add(factor);
                            }
                        }                        
                    }
                }
            }
            return retFactors;
        }

        /// <summary>自动根据指标评审范围，匹配该文件对应的指标
        /// 
        /// </summary>
        public List<WELRITEC.EvaluationFactorsModels.RespItemInfo> AutoAddRespItem(string relChapterType, string respName, string fileId, string itemFileName, int pageNo)
        {
            // Builds one response item for each factor matched to relChapterType. All of them
            // share the same name, file and page, and each gets its own Guid and bookmark.
            List<RespItemInfo> ret = new List<RespItemInfo>();

            // The check looks at the shared instance, not at this object.
            if (_instance != null)
            {
                //查找符合条件指标
                List<Factor> allFactors = GetAllFinalFactor();
                List<Factor> retFactors = GetFactorByChapterType(relChapterType);

                foreach (Factor fact in retFactors)
                {
                    if (fact != null)
                    {
                        RespItemInfo respItem = new RespItemInfo();
                        respItem.Id = Guid.NewGuid().ToString("N");
                        // The factor is referenced by its Code when it has one, else by its Id,
                        // which is the same key order used for duplicate checks.
                        if (string.IsNullOrEmpty(fact.Code))
                        {
                            respItem.EvalFactorId = fact.Id;
                        }
                        else
                        {
                            respItem.EvalFactorId = fact.Code;
                        }
                        respItem.Name = respName;
                        respItem.BookMark = PrefixRespItemBookmark + DateTime.Now.ToString("yyyyMMddHHmmssffff");
                        // FileId keeps only the file name without directory or extension, while
                        // OriginalFileId below keeps fileId exactly as passed.
                        respItem.FileId = Path.GetFileNameWithoutExtension(fileId);
                        string respFileName = Path.GetFileName(itemFileName);
                        // Word names are recorded as their PDF counterpart, case-insensitively:
                        // "Report.DOCX" becomes "Report.pdf". That PDF must exist in BidEditPath
                        // by the time SaveRespItemList runs, or the item is dropped.
                        if (respFileName.EndsWith(".doc", StringComparison.CurrentCultureIgnoreCase)
                            || respFileName.EndsWith(".docx", StringComparison.CurrentCultureIgnoreCase))
                        {
                            respItem.FileName = Path.GetFileNameWithoutExtension(respFileName) + ".pdf";
                        }
                        else
                        {
                            respItem.FileName = respFileName;
                        }
                        // The page is stored as a string in both the current and the original page
                        // fields.
                        respItem.PageNumber = pageNo.ToString();
                        respItem.OriginalFileId = fileId;
                        respItem.OriginalPageNum = pageNo.ToString();

                        ret.Add(respItem);
                    }
                }                
            }

            return ret;
        }

        /// <summary>
        /// Works like AutoAddRespItem, but the factors come from the caller instead of a chapter
        /// match. Null entries are skipped; the list itself must not be null.
        /// </summary>
        public List<RespItemInfo> AutoAddPriceRespItem(List<Factor> listfactor, string respName, string fileId, string itemFileName, int pageNo)
        {
            List<RespItemInfo> ret = new List<RespItemInfo>();

            if (_instance != null)
            {
                //查找符合条件指标               
                foreach (Factor fact in listfactor)
                {
                    if (fact != null)
                    {
                        RespItemInfo respItem = new RespItemInfo();
                        respItem.Id = Guid.NewGuid().ToString("N");
                        if (string.IsNullOrEmpty(fact.Code))
                        {
                            respItem.EvalFactorId = fact.Id;
                        }
                        else
                        {
                            respItem.EvalFactorId = fact.Code;
                        }
                        respItem.Name = respName;
                        respItem.BookMark = PrefixRespItemBookmark + DateTime.Now.ToString("yyyyMMddHHmmssffff");
                        respItem.FileId = Path.GetFileNameWithoutExtension(fileId);
                        string respFileName = Path.GetFileName(itemFileName);
                        if (respFileName.EndsWith(".doc", StringComparison.CurrentCultureIgnoreCase)
                            || respFileName.EndsWith(".docx", StringComparison.CurrentCultureIgnoreCase))
                        {
                            respItem.FileName = Path.GetFileNameWithoutExtension(respFileName) + ".pdf";
                        }
                        else
                        {
                            respItem.FileName = respFileName;
                        }
                        respItem.PageNumber = pageNo.ToString();
                        respItem.OriginalFileId = fileId;
                        respItem.OriginalPageNum = pageNo.ToString();

                        ret.Add(respItem);
                    }
                }
            }
            return ret;
        }

        /// <summary>保存应答文件列表
        /// 
        /// </summary>
        /// <param name="RespItemList"></param>
        public void SaveRespItemList(List<RespItemInfo> RespItemList)
        {
            // Only items whose FileName names an existing file directly under BidEditPath are
            // kept. The rest are left out of the saved XML without notice.
            List<RespItemInfo> sourcePageList = new List<RespItemInfo>();
            foreach (RespItemInfo respItem in RespItemList)
            {
                string respItemFile = Path.Combine(BidEditPath, respItem.FileName);
                if (File.Exists(respItemFile))
                {
                    sourcePageList.Add(respItem);
                }
            }

            string xmlFileName = Path.Combine(BidEditPath, RespItemXmlFileName);
            // The kept list is serialised to RespItem.xml in BidEditPath under the "respItems"
            // root element.
            XmlSerializerHelper.SerializerToFile<List<RespItemInfo>>(sourcePageList, RespItemXmlFileRootName, xmlFileName);
        }
    }
}
