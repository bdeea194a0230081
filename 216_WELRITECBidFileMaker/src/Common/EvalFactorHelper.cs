/*
 * Loads one bid package's evaluation-factor data from an XML file in the bid editing folder and
 * answers factor queries against it. It also maintains RespItem.xml, the list that binds response
 * points to evaluation factors and documents. A single lazily created instance deserializes
 * PackEvalFactors once in its constructor, and most query methods delegate to that object. The
 * static GetEvalFactorXmlData rewrites the factor file so that it keeps only the matching package
 * element. An instance that already exists does not see that rewrite, because the file is read
 * only when the instance is constructed. The RespItem methods load the list file, filter or patch
 * it, and save it back each time they are called.
 */
using WELRITEC.BaseModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using Comm.Library.XML;
using Comm.Library;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.BaseLibrary;

namespace WELRITEC.BidFileMaker.Common
{
    /// <summary>
    /// 评审指标Helper
    /// </summary>
    public class EvalFactorHelper
    {
        #region 变量、常量

        /// <summary>
        /// Resolved under Consts.BidEditPath by both the constructor and GetEvalFactorXmlData, so
        /// both always work on the same file.
        /// </summary>
        public const string EvalFactorXmlFileName = "EvaluationFactors.xml";

        public const string RespItemXmlFileName = "RespItem.xml";
        /// <summary>
        /// Passed as the root name when the list is both read and written, so ReadRespItemList and
        /// SaveRespItemList round-trip the same document shape.
        /// </summary>
        public const string RespItemXmlFileRootName = "respItems";

        /// <summary>
        /// 因xml文件中有命名空间，此处为了方便只读取最外一层
        /// </summary>
        private PackEvalFactors packEvalFactors;

        /// <summary>
        /// Set on the first Instance() call and never cleared, so the factor file is deserialized
        /// at most once while this field lives.
        /// </summary>
        private static EvalFactorHelper _instance;

        #endregion 变量、常量

        /// <summary>
        /// Any exception during deserialization, such as a missing file or an unexpected root
        /// element, is logged. The instance then falls back to an empty PackEvalFactors, so later
        /// queries run on empty data instead of throwing.
        /// </summary>
        private EvalFactorHelper()
        {
            string filePath = Path.Combine(Consts.BidEditPath, EvalFactorXmlFileName);
            try
            {
                packEvalFactors = XmlSerializerHelper.DeserializerFromFile<PackEvalFactors>(filePath);
            }
            catch (Exception ex)
            {
                packEvalFactors = new PackEvalFactors();
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        public static EvalFactorHelper Instance()
        {
            if (_instance == null)
                _instance = new EvalFactorHelper();

            return _instance;
        }

        /// <summary>
        /// 获取评审指标中所有一级指标
        /// </summary>
        /// <returns></returns>
        public List<Factor> GetAllRootFactors()
        {
            // The first flag is true here and false in GetAllRootFactorsWithOutPrice, which per
            // its summary leaves out the price part. The other two flags are the same in both
            // calls.
            return packEvalFactors.GetAllRootFactors(true, false, false);
        }

        /// <summary>
        /// 获取评审指标中所有一级指标（除去报价部分）
        /// </summary>
        /// <returns></returns>
        public List<Factor> GetAllRootFactorsWithOutPrice()
        {
            return packEvalFactors.GetAllRootFactors(false, false, false);
        }

        public Factor GetBillFactor()
        {
            return packEvalFactors.GetBoqFactors();
        }

        /// <summary>
        /// 评审指标的叶子节点数量
        /// </summary>
        /// <returns></returns>
        public int GetLeafNodeCount(bool IsBindingEvaluation)
        {
            // The caller's IsBindingEvaluation is forwarded as the third flag; the first two match
            // GetLeafNodeWithOutPriceCount except for the first.
            return packEvalFactors.GetFactorLeafNodeCount(true, false, IsBindingEvaluation);
        }

        /// <summary>
        /// 评审指标的叶子节点数量（除去报价部分）
        /// </summary>
        /// <returns></returns>
        public int GetLeafNodeWithOutPriceCount(bool IsBindingEvaluation)
        {
            return packEvalFactors.GetFactorLeafNodeCount(false, false, IsBindingEvaluation);
        }

        /// <summary>
        /// 得到评审指标XML对应的数据
        /// </summary>
        /// <returns></returns>
        public static bool GetEvalFactorXmlData()
        {
            // When the file is missing, a message is shown and false is returned without creating
            // the file.
            string filePath = Path.Combine(Consts.BidEditPath, EvalFactorXmlFileName);
            if (!File.Exists(filePath))
            {
                FrmMessage.Show("评审指标文件不存在！\r\n" + filePath);
                return false;
            }

            XmlDocument doc = new XmlDocument();
            doc.Load(filePath);

            XmlNodeList nodes = null;
            // Lookup order depends on whether PackCode is set. If it is, the package is matched by
            // PackId, then packCode, then PackCode_Old. Otherwise it is matched by TenderNoNumber
            // as PackId, then TenderNo, then TenderNo_Old. Each later query runs only when the
            // earlier one returned nothing.
            if (!string.IsNullOrEmpty(Consts.PackCode))
            {
                //根据标段号查找
                nodes = doc.SelectNodes("/eb:PrjEvalFactors/eb:packEvalFactorList/eb:packEvalFactors[eb:PackId='" + Consts.PackId + "']", XmlSerializerHelper.GetNameSpaceManager(doc));

                if(nodes == null || nodes.Count == 0)
                    nodes = doc.SelectNodes("/eb:PrjEvalFactors/eb:packEvalFactorList/eb:packEvalFactors[eb:packCode='" + Consts.PackCode + "']", XmlSerializerHelper.GetNameSpaceManager(doc));

                if (nodes == null || nodes.Count == 0)
                    nodes = doc.SelectNodes("/eb:PrjEvalFactors/eb:packEvalFactorList/eb:packEvalFactors[eb:packCode='" + Consts.PackCode_Old + "']", XmlSerializerHelper.GetNameSpaceManager(doc));

            }
            else
            {
                nodes = doc.SelectNodes("/eb:PrjEvalFactors/eb:packEvalFactorList/eb:packEvalFactors[eb:PackId='" + Consts.TenderNoNumber + "']", XmlSerializerHelper.GetNameSpaceManager(doc));

                if (nodes == null || nodes.Count == 0)
                    nodes = doc.SelectNodes("/eb:PrjEvalFactors/eb:packEvalFactorList/eb:packEvalFactors[eb:packCode='" + Consts.TenderNo + "']", XmlSerializerHelper.GetNameSpaceManager(doc));

                if (nodes == null || nodes.Count == 0)
                    nodes = doc.SelectNodes("/eb:PrjEvalFactors/eb:packEvalFactorList/eb:packEvalFactors[eb:packCode='" + Consts.TenderNo_Old + "']", XmlSerializerHelper.GetNameSpaceManager(doc));
            }

            // The last fallback takes every packEvalFactors element with no filter; only the first
            // of them is kept below.
            if (nodes == null || nodes.Count == 0)
            {//此处进行兼容   
                nodes = doc.SelectNodes("/eb:PrjEvalFactors/eb:packEvalFactorList/eb:packEvalFactors", XmlSerializerHelper.GetNameSpaceManager(doc));
            }

            if (nodes == null || nodes.Count == 0)
            {
                // When even the fallback finds nothing, the project document is overwritten with a
                // serialized empty PackEvalFactors, and false is returned.
                FrmMessage.Show("没有找到的评审指标！\r\n" + filePath);

                //此处为了防止文件读不出去，出现异常，所以在此新建一个文件
                PackEvalFactors packFactor = new PackEvalFactors();
                //生成XML
                XmlSerializerHelper.SerializerToFile<PackEvalFactors>(packFactor, filePath);

                return false;
            }

            // The first match is deep-cloned and reloaded as a whole new document with a
            // declaration, so the package element becomes the root and all sibling packages are
            // dropped.
            XmlNode node = nodes.Item(0).CloneNode(true);
            doc.LoadXml(XmlSerializerHelper.XmlDeclarationStr + node.OuterXml);

            // UTF8Encoding(false) writes the file without a byte order mark. The output is
            // indented by one character per level, replacing the original project file in place.
            XmlTextWriter writer = new XmlTextWriter(filePath, new System.Text.UTF8Encoding(false));
            writer.Formatting = Formatting.Indented;
            writer.Indentation = 1;
            doc.Save(writer);
            writer.Close();
            return true;
        }

        /// <summary>
        /// 获取应答点的绑定列表
        /// </summary>
        /// <returns></returns>
        public List<RespItemInfo> ReadRespItemList()
        {
            // A missing list file gives an empty list instead of null.
            string filePath = Path.Combine(Consts.BidEditPath, RespItemXmlFileName);
            if (!File.Exists(filePath))
                return new List<RespItemInfo>();

            List<RespItemInfo> infoList = XmlSerializerHelper.DeserializerFromFile<List<RespItemInfo>>(filePath, RespItemXmlFileRootName);

            return infoList;
        }

        /// <summary>
        /// 获取应答点已绑定的数量
        /// </summary>
        /// <returns></returns>
        public int GetRespItemEvalFactorCount()
        {
            // Counts distinct EvalFactorId values. For example, three items with ids A, A and B
            // give 2.
            List<RespItemInfo> respItemList = ReadRespItemList();
            List<string> evalIdList = new List<string>();
            foreach (RespItemInfo info in respItemList)
            {
                if (!evalIdList.Contains(info.EvalFactorId))
                    evalIdList.Add(info.EvalFactorId);
            }

            return evalIdList.Count;
        }

        /// <summary>
        /// 保存应答点的绑定列表
        /// </summary>
        /// <returns></returns>
        public void SaveRespItemList(List<RespItemInfo> RespItemList)
        {
            // Only items whose FileName still exists under BidEditPath are kept. Bindings to
            // deleted documents are dropped when the whole file is rewritten.
            List<RespItemInfo> saveList = new List<RespItemInfo>();
            foreach (RespItemInfo info in RespItemList)
            {
                string fileName = Path.Combine(Consts.BidEditPath, info.FileName);
                if (File.Exists(fileName))
                {
                    saveList.Add(info);
                }
            }

            string filePath = Path.Combine(Consts.BidEditPath, RespItemXmlFileName);
            XmlSerializerHelper.SerializerToFile<List<RespItemInfo>>(saveList, RespItemXmlFileRootName, filePath);
        }

        /// <summary>
        /// 根据当前的编辑文档信息,修改评审点绑定对应文件
        /// </summary>
        /// <param name="bidFileInfos"></param>
        /// <returns></returns>
        public bool ModifyRespItemFileName(List<BidFileIndexItem> bidFileInfos)
        {
            LogHelper.WriteLog("修改评审点绑定对应文件！");

            // With no binding file there is nothing to rename, and the call still reports success.
            string filePath = Path.Combine(Consts.BidEditPath, RespItemXmlFileName);
            if (!File.Exists(filePath))
                return true;

            XmlDocument doc = new XmlDocument();
            doc.Load(filePath);

            //按文件进行修改
            foreach (BidFileIndexItem infoItem in bidFileInfos)
            {
                // Documents not present on disk are skipped, and their bindings keep their old
                // file name.
                string editFilePath = Path.Combine(Consts.BidEditPath, infoItem.DocFileName);
                if (!File.Exists(editFilePath))
                    continue;

                // Every item whose docId attribute equals the document's FileId gets its fileName
                // attribute replaced with DocFileName. The file is saved once after all documents
                // are processed.
                XmlNodeList nodeList = doc.SelectNodes("/eb:respItems/eb:item[@docId='" + infoItem.FileId + "']",
                    XmlSerializerHelper.GetNameSpaceManager(doc));

                if (nodeList != null)
                {
                    foreach (XmlNode node in nodeList)
                    {
                        node.Attributes["fileName"].Value = infoItem.DocFileName;
                    }
                }
            }

            doc.Save(filePath);
            LogHelper.WriteLog("修改评审点绑定对应文件结束！");
            return true;
        }

        /// <summary>
        /// 更新应答点的页码
        /// </summary>
        /// <returns></returns>
        public void UpdateRespItemPageNumber(List<RespItemInfo> respItemList)
        {
            // A null or empty list returns before the file is opened, leaving it unchanged.
            if (respItemList == null || respItemList.Count == 0)
                return;

            string filePath = Path.Combine(Consts.BidEditPath, RespItemXmlFileName);
            if (!File.Exists(filePath))
            {
                return;
            }

            XmlDocument doc = new XmlDocument();
            doc.Load(filePath);

            for (int i = 0; i < respItemList.Count; i++)
            {
                // Items are matched by their bookmark attribute, and all items sharing that
                // bookmark receive the same page number. If the list holds the same bookmark
                // twice, the later entry's page number is the one saved.
                XmlNodeList nodeList = doc.SelectNodes("/eb:respItems/eb:item[@bookmark='" + respItemList[i].BookMark + "']",
                     XmlSerializerHelper.GetNameSpaceManager(doc));

                if (nodeList != null)
                {
                    foreach (XmlNode node in nodeList)
                    {
                        node.Attributes["pageNumber"].Value = respItemList[i].PageNumber;
                    }
                }
            }

            doc.Save(filePath);
        }

        /// <summary>
        /// 根据章节类型得到对应的指标列表
        /// </summary>
        /// <param name="chapterType"></param>
        /// <param name="factors"></param>
        /// <returns></returns>
        public List<Factor> GetFactorByRelChapterType(String chapterType, List<Factor> factors)
        {
            // Uses an exact Equals comparison on RelChapterType. Factors whose RelChapterType is
            // null are skipped, and the input order is kept.
            List<Factor> ret = new List<Factor>();
            foreach (var factor in factors)
            {
                if (factor.RelChapterType != null)
                {
                    if (factor.RelChapterType.Equals(chapterType))
                    {
                        ret.Add(factor);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 获取所有工程量清单叶子节点 评审指标类noe
        /// </summary>
        /// <returns></returns>
        public List<Factor> GetLeafNodeList()
        {
            // Concatenates the compliance, score, price and BOQ groups in that order, then lets
            // PackEvalFactors pick the leaf nodes from the combined list.
            var factors = new List<Factor>();

            factors.AddRange(packEvalFactors.ComplianceFactors);
            factors.AddRange(packEvalFactors.ScoreFactors);
            factors.AddRange(packEvalFactors.PriceFactors);
            factors.AddRange(packEvalFactors.BoqFactors);

            return packEvalFactors.GetLeafNodeList(factors);
        }



        /// <summary>
        /// 获取所有一级评审指标
        /// </summary>
        /// <returns></returns>
        public List<Factor> GetAllFactorList()
        {
            // Returns the four groups concatenated in the same order as GetLeafNodeList, without
            // descending into child factors.
            var factors = new List<Factor>();

            factors.AddRange(packEvalFactors.ComplianceFactors);
            factors.AddRange(packEvalFactors.ScoreFactors);
            factors.AddRange(packEvalFactors.PriceFactors);
            factors.AddRange(packEvalFactors.BoqFactors);

            return factors;
        }


        /// <summary>
        /// 根据父节点获取明暗标属性
        /// </summary>
        /// <returns></returns>
        public void GetFactorIsLightOrDarkBid(List<Factor> list, string pid, out string lightOrDarkBid)
        {
            // Walks upward by PId until it reaches a factor with an empty PId, and returns that
            // factor's LightOrDarkBid. For example, given pid B where B's PId is A and A has no
            // PId, the result is A's value. If pid is not found in the list, the result is an
            // empty string.
            Factor factor;
            lightOrDarkBid = "";
            factor = list.Find((Factor m) => m.Id == pid);
            if (factor != null)
            {
                if (!String.IsNullOrEmpty(factor.PId))
                {
                    GetFactorIsLightOrDarkBid(list, factor.PId, out lightOrDarkBid);
                }
                else
                {
                    lightOrDarkBid = factor.LightOrDarkBid;
                }
            }

        }


        /// <summary>
        /// 获取所有叶子节点 评审指标类noe  递归
        /// </summary>
        /// <returns></returns>
        public List<Factor> GetAllFinalFactor()
        {
            // Builds the same combined list as GetLeafNodeList but hands it to
            // PackEvalFactors.GetAllFinalFactor instead.
            var factors = new List<Factor>();

            factors.AddRange(packEvalFactors.ComplianceFactors);
            factors.AddRange(packEvalFactors.ScoreFactors);
            factors.AddRange(packEvalFactors.PriceFactors);
            factors.AddRange(packEvalFactors.BoqFactors);

            return packEvalFactors.GetAllFinalFactor(factors);
        }
    }
}
