using Comm.Library.XML;
using Comm.Library.Log;
using WELRITEC.BaseModel;
using WELRITEC.EvaluationFactorsModels;
using RespItemInfo = WELRITEC.EvaluationFactorsModels.RespItemInfo;
using WELRITEC.EvaluationFactorsModels.EvaluationFactors;
using System;
using System.Collections.Generic;
using System.Data.OleDb;


namespace WELRITEC.BidFileBaseData
{
    /// <summary>
    /// 对投标相关的评审指标的操作
    /// </summary>
    public class EvalFactorHelper
    {
        /// <summary>
        /// Delegate slot that callers may assign.
        /// </summary>
        public CloseFileWhileInUse closeFile;
        public delegate void CloseFileWhileInUse();

        #region 字段
        /// <summary>
        /// 评审即指标文件文件
        /// </summary>
        public const string EvalFactorXmlFileName = "EvaluationFactors.xml";
        public const string RespItemXmlFileName = "RespItem.xml";
        public const string RespItemXmlFileRootName = "respItems";

        /// <summary>
        /// XXX.index文章档目录索引文件名
        /// :由标段 ID拼成   
        /// </summary>
        public const string BidFileXmlFileName = "BidFileIndex.xml";
        public const string BidFileXmlFileTreeName = "BidFileIndexTree.xml";
        public const string BidFileRootName = "bidFileItemList";

        private PackEvalFactors packEvalFactors;
        private static EvalFactorHelper _instance;

        private bool isNeedBindFactor = false;

        #endregion
        /// <summary>
        /// The factors file is read once, using the BidEditPath set at that moment; later path
        /// changes do not reload it. A read failure is logged and leaves an empty PackEvalFactors,
        /// so later calls do not hit null.
        /// </summary>
        private EvalFactorHelper()
        {
            string filePath = System.IO.Path.Combine(Consts.BidEditPath, EvalFactorXmlFileName);
            try
            {
                packEvalFactors = XmlSerializerHelper.DeserializerFromFile<PackEvalFactors>(filePath);

            }
            catch (Exception ex)
            {
                packEvalFactors = new PackEvalFactors();
                LogHelper.WriteLog(ex.Message, ex);
                LogHelper.WriteLog("文件路径:" + filePath);
            }
        }

        /// <summary>
        /// Lazy singleton without a lock; concurrent first calls could each build an instance.
        /// </summary>
        public static EvalFactorHelper Instance()
        {
            if (_instance == null)
                _instance = new EvalFactorHelper();
            return _instance;
        }

        /// <summary>
        /// 提取Records 的 Factor 节点,按照超链接和指标的顺序
        /// </summary>
        /// <returns></returns>
        public List<Factor> GetAllRootFactors(bool isHavePrice, bool isHaveBill, bool isOnlyPrice)
        {
            return packEvalFactors.GetAllRootFactors(isHavePrice, isHaveBill, isOnlyPrice);
        }
        public Factor GetBillFactor()
        {
            return packEvalFactors.GetBoqFactors();
        }
        /// <summary>
        /// 获得一个<E>PackEvaluationFactors</E>指标数的叶节点的总数
        /// </summary>
        /// <returns></returns>
        public int GetLeafNodeCount(bool isHavePrice, bool isHaveBill, bool isOnlyPrice)
        {
            return packEvalFactors.GetFactorLeafNodeCount(isHavePrice, isHaveBill, isOnlyPrice);
        }


        /// <summary>
        /// 获取一览表列表
        /// </summary>
        /// <returns></returns>
        public List<RespItemInfo> ReadRespItemList(string fileId = "")
        {
            // A non-empty fileId becomes a prefix, e.g. fileId "A1" reads "A1RespItem.xml".
            String Path = System.IO.Path.Combine(Consts.BidEditPath, RespItemXmlFileName);
            if (!string.IsNullOrEmpty(fileId))
            {
                Path = System.IO.Path.Combine(Consts.BidEditPath, fileId + RespItemXmlFileName);
            }
            if (!System.IO.File.Exists(Path))
            {
                return new List<RespItemInfo>();
            }
            else
            {
                List<RespItemInfo> list = XmlSerializerHelper.DeserializerFromFile<List<RespItemInfo>>(Path, RespItemXmlFileRootName);
                // Drops an entry when neither FileId plus the original file extension nor FileId
                // plus ".pdf" exists in the edit folder.
                list.RemoveAll(
                    delegate(RespItemInfo x)
                    {
                        return (
                       !System.IO.File.Exists(System.IO.Path.Combine(Consts.BidEditPath, x.FileId + System.IO.Path.GetExtension(x.FileName)))
                       && !System.IO.File.Exists(System.IO.Path.Combine(Consts.BidEditPath, x.FileId + ".pdf"))
                       );
                    }
                );
                List<RespItemInfo> ret = new List<RespItemInfo>();
                if (list != null && list.Count > 0)
                {

                    foreach (RespItemInfo item in list)
                    {
                        // Keeps the first entry for each factor, file and page triple; later
                        // duplicates are skipped. The lookup is linear, so cost grows with the
                        // square of the list size.
                        if (ret.Find(x => x.EvalFactorId == item.EvalFactorId && x.FileId == item.FileId && x.PageNumber == item.PageNumber) == null)
                        {
                            ret.Add(item);
                        }
                    }
                }

                return ret;
            }
        }

        /// <summary>
        /// 保存一览表
        /// </summary>
        /// <param name="RespItemList"></param>
        public void SaveRespItemList(List<RespItemInfo> RespItemList)
        {
            // Uses the same existence rule as ReadRespItemList. An empty input, or one whose files
            // are all gone, writes an empty list.
            List<RespItemInfo> list = new List<RespItemInfo>();
            foreach (RespItemInfo r in RespItemList)
            {
                string filePath = System.IO.Path.Combine(Consts.BidEditPath, r.FileId + System.IO.Path.GetExtension(r.FileName));
                if (System.IO.File.Exists(filePath))
                {
                    list.Add(r);
                }
                else
                {
                    filePath = System.IO.Path.Combine(Consts.BidEditPath, r.FileId + ".pdf");
                    if (System.IO.File.Exists(filePath))
                    {
                        list.Add(r);
                    }
                }
            }

            // Always writes the file without a fileId prefix, whatever fileId was used when
            // reading.
            String Path = System.IO.Path.Combine(Consts.BidEditPath, RespItemXmlFileName);
            XmlSerializerHelper.SerializerToFile<List<RespItemInfo>>(list, RespItemXmlFileRootName, Path);

        }

        /// <summary>
        /// 获取所有的指标列表，依次是（评审指标，技术指标和清单指标）
        /// </summary>
        /// <param name="isOnlyPrice"></param>
        public List<Factor> GetAllFinalFactor(bool isHavePrice, bool isHaveBill, bool isOnlyPrice)
        {
            List<Factor> _AllFinalFactor = new List<Factor>();
            // Price-only mode returns price factors, then bill factors. Otherwise the order is
            // compliance, score, price, then bill, and price and bill are included only when
            // isHavePrice is true.
            if (isOnlyPrice && isHavePrice)
            {
                _AllFinalFactor.AddRange(packEvalFactors.PriceFactors);
                if (isHaveBill)
                {
                    _AllFinalFactor.AddRange(packEvalFactors.BoqFactors);
                }
            }
            else
            {
                _AllFinalFactor.AddRange(packEvalFactors.ComplianceFactors);
                _AllFinalFactor.AddRange(packEvalFactors.ScoreFactors);
                if (isHavePrice)
                {
                    _AllFinalFactor.AddRange(packEvalFactors.PriceFactors);
                    if (isHaveBill)
                    {
                        _AllFinalFactor.AddRange(packEvalFactors.BoqFactors);
                    }
                }

            }
            // Called before GetAllFinalFactor on the same list.
            packEvalFactors.HasNeedBandFactor(_AllFinalFactor);
            return packEvalFactors.GetAllFinalFactor(_AllFinalFactor);
        }

        /// <summary>
        /// 获取投标文件与评审指标模板的对照信息
        /// </summary>
        /// <param name="selectFile"></param>
        /// <returns></returns>
        public List<Factor> GetFactors(BidFileIndexItem selectFile)
        {
            try
            {
                // A null file or an empty FileId gives an empty list. Read errors are logged and
                // also return an empty list, so callers cannot tell a failed read from a file that
                // has no factors.
                if (selectFile == null || string.IsNullOrEmpty(selectFile.FileId))
                {
                    return new List<Factor>();
                }
                String Path = System.IO.Path.Combine(Consts.BidEditPath, "EvaluationFactors" + selectFile.FileId + ".xml");
                if (System.IO.File.Exists(Path))
                {
                    List<Factor> factorList = XmlSerializerHelper.DeserializerFromFile<List<Factor>>(Path);
                    return factorList;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取指标列表失败", ex);
            }
            return new List<Factor>();
        }

        /// <summary>
        /// 保存投标文件与评审指标的映射关系
        /// </summary>
        /// <param name="fileId"></param>
        /// <param name="facList"></param>
        public void SaveFactorList(String fileId, List<Factor> facList)
        {
            SaveFactorListXml(fileId, facList);
        }
        /// <summary>
        /// 保存投标文件与评审指标的映射关系
        /// </summary>
        /// <param name="fileId"></param>
        /// <param name="facList"></param>
        private void SaveFactorListXml(String fileId, List<Factor> facList)
        {

            // One file per bid file, e.g. fileId "A1" saves to "EvaluationFactorsA1.xml".
            String Path = System.IO.Path.Combine(Consts.BidEditPath, "EvaluationFactors" + fileId + ".xml");
            try
            {

                // Creates the file first and closes the handle at once before serializing. Any
                // failure is only logged, so the caller is not told.
                if (!System.IO.File.Exists(Path))
                {
                    using (System.IO.File.Create(Path))
                    {

                    }
                }
                XmlSerializerHelper.SerializerToFile<List<Factor>>(facList, Path);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// 修改BB或PB的响应指标变更项以后，修改响应指标缓存文件(针对资格审查文档中的响应信息)
        /// </summary>
        /// <param name="rii"></param>
        public void SaveEQRespItemList(RespItemInfo rii)
        {
            String Path = System.IO.Path.Combine(Consts.BidEditPath, "RespItemEQ.xml");
            try
            {
                // On the first save the file holds only this item. After that, items are appended
                // with no duplicate check.
                if (!System.IO.File.Exists(Path))
                {
                    using (System.IO.File.Create(Path))
                    {

                    }
                    List<RespItemInfo> lstRespItemInfo = new List<RespItemInfo>();
                    lstRespItemInfo.Add(rii);
                    XmlSerializerHelper.SerializerToFile<List<RespItemInfo>>(lstRespItemInfo, Path);
                    return;
                }

                List<RespItemInfo> list = XmlSerializerHelper.DeserializerFromFile<List<RespItemInfo>>(Path, RespItemXmlFileRootName);
                list.Add(rii);
                XmlSerializerHelper.SerializerToFile<List<RespItemInfo>>(list, Path);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }
    }

}
