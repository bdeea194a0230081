/*
 * Edits the evaluation-factor settings of a bidding project one pack at a time, working on the
 * PrjEvalFactors object returned by the FactorsCommon instance built in the constructor. Most
 * methods follow one cycle: fetch the project with GetInfo, find packs by comparing PackId,
 * replace their compliance, score, price and sometimes bill-of-quantities factor lists, then pass
 * the whole project back through SetInfo. GetDataTable and CreateTable flatten a factor tree into
 * table rows, CreateFactor builds new tree nodes, and the Judge methods check score-factor
 * children before the settings are used. The constructor has to succeed first, because every other
 * method relies on _factorsCommon. Most methods log exceptions instead of raising them.
 */
using Comm.Library;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.StructuralIndicators.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
namespace WELRITEC.StructuralIndicators
{
    public class BiddingDocumentsOperating
    {
        private FactorsCommon _factorsCommon; // 指标公共类
        /// <summary>
        /// Holds PackId and PackName pairs, filled once in the constructor. Later Save, Copy or
        /// Import calls do not refresh it.
        /// </summary>
        private List<KeyValuePair<string, string>> _packIds;
        /// <summary>
        /// 包件Id
        /// </summary>
        public List<KeyValuePair<string, string>> PackIds { get { return _packIds; } }

        /// <summary>
        /// GetDataTable creates this table and CreateTable adds rows to it. It stays alive between
        /// calls, so calling CreateTable on its own keeps adding to the last table that was built.
        /// </summary>
        private DataTable _dt;
        /// <summary>
        /// 构造函数
        /// </summary>
        public BiddingDocumentsOperating(string filePath, bool IsImport)
        {
            try
            {
                // Any exception in this block is only logged, so _factorsCommon and _packIds may
                // still be null when later calls use them.
                _factorsCommon = new FactorsCommon(filePath, IsImport);
                _packIds = new List<KeyValuePair<string, string>>();
                PrjEvalFactors project = _factorsCommon.GetInfo();
                // Adds one entry per pack, in list order. Packs that share a PackId still get
                // separate entries.
                foreach (PackEvalFactors ss in project.PackEvalFactorList)
                {
                    _packIds.Add(new KeyValuePair<string, string>(ss.PackId, ss.PackName));
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("", ex);
            }
        }

        /// <summary>
        /// Returns the list held by the project from GetInfo unchanged. If an exception occurs, it
        /// returns an empty list instead of null.
        /// </summary>
        public List<PackEvalFactors> GetPacks()
        {
            try
            {
                PrjEvalFactors project = _factorsCommon.GetInfo();

                return project.PackEvalFactorList;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("", ex);
                return new List<PackEvalFactors>();
            }
        }
        /// <summary>
        /// 获取投标指标
        /// </summary>
        /// <param name="packId">包Id</param>
        public PackEvalFactors GetFactorPack(string packId)
        {
            try
            {
                PrjEvalFactors project = _factorsCommon.GetInfo();
                // Starts from an empty pack, so an unknown packId gives back an empty
                // PackEvalFactors rather than null. Null is returned only when an exception is
                // caught.
                PackEvalFactors packEvalFactors = new PackEvalFactors();
                foreach (PackEvalFactors s in project.PackEvalFactorList)
                {
                    // The loop does not stop at the first match, so when two packs share a PackId
                    // the last one is returned.
                    if (s.PackId == packId)
                        packEvalFactors = s;
                }
                return packEvalFactors;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("", ex);
                return null;
            }
        }

        /// <summary>
        /// 获得DatTable
        /// </summary>
        /// <returns></returns>
        public DataTable GetDataTable(List<Factor> biddingFactorList)
        {
            // Each call replaces _dt with a new table, which drops rows from earlier calls. The
            // seventeen columns are added in the same order in which CreateTable lists its row
            // values, and the two lists must be kept in step.
            _dt = new DataTable();
            //列
            _dt.Columns.Add("name"); // 名称
            _dt.Columns.Add("code"); // 标识
            _dt.Columns.Add("pcode"); // 父标识
            _dt.Columns.Add("score"); // 分数
            _dt.Columns.Add("scoreMin");//最低分
            _dt.Columns.Add("scoreMax");//最高分
            _dt.Columns.Add("weight");//权重
            _dt.Columns.Add("scoreType");//分数类型
            _dt.Columns.Add("factorType"); // 指标类型
            _dt.Columns.Add("objective"); // 规定客观项大小写0
            _dt.Columns.Add("evalContent");//评标内容
            _dt.Columns.Add("containId");//父节点
            _dt.Columns.Add("isNeed");//是否必须存在
            _dt.Columns.Add("memo");//备注
            _dt.Columns.Add("isLeaf");//是否叶子节点
            _dt.Columns.Add("level");//级次
            _dt.Columns.Add("optionstring");//选项

            return CreateTable(biddingFactorList);

        }

        /// <summary>
        /// 构建DataTable
        /// </summary>
        /// <param name="biddingFactorList"></param>
        /// <returns></returns>
        public DataTable CreateTable(List<Factor> biddingFactorList)
        {
            try
            {
                // Rows are added depth first: a factor's row, then every row in its subtree, then
                // the next sibling. For example, A with children A1 and A2, followed by B, gives
                // the rows A, A1, A2, B.
                foreach (Factor s in biddingFactorList)
                {
                    // Values are matched to columns by position only. A null PId is stored as an
                    // empty string, so root factors have an empty pcode.
                    _dt.Rows.Add(new object[] {
                   s.Name,s.Code,s.PId==null?"":s.PId,s.Score,s.MinScore,s.MaxScore,s.Weight,s.ScoreType,s.FactorType,s.Objective,
                    s.EvalContent,s.ContainId, s.IsNeed, s.Memo, s.IsLeaf,s.Level,s.OptionString,
            });
                    // The recursive call adds to the same _dt, and its return value is ignored.
                    // ChildFactorList must not be null, because its Count is read.
                    if (s.ChildFactorList.Count > 0)
                        CreateTable(s.ChildFactorList);
                }
                // Returns the shared _dt. If an exception occurs, it logs it and returns null,
                // even if some rows were already added.
                return _dt;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("", ex);
                return null;
            }

        }
        /// <summary>
        /// 创建节点
        /// </summary>
        /// <param name="name">名称</param>        
        /// <param name="pcode">父节点</param>
        public Factor CreateFactor(string name, string pcode)
        {
            try
            {
                Factor factor = new Factor();
                // Format "N" gives 32 hex digits with no hyphens. The same value is used for both
                // Id and Code.
                factor.Id = Guid.NewGuid().ToString("N");
                factor.Code = factor.Id;
                factor.Name = name;
                factor.PId = pcode;
                // Every text field starts as an empty string and Options as an empty list. Level,
                // OptionString and ChildFactorList keep whatever defaults Factor gives them.
                factor.Score = "";
                factor.MinScore = "";
                factor.MaxScore = "";
                factor.Weight = "";
                factor.ContainId = "";
                factor.FactorType = "";
                factor.Objective = "";
                factor.ScoreType = "";
                factor.EvalContent = "";
                factor.Options = new List<Option>();
                factor.IsNeed = "";
                factor.IsLeaf = "";
                factor.Memo = "";
                return factor;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("", ex);
                return null;
            }
        }
        /// <summary>
        /// 创建节点
        /// </summary>
        /// <param name="name">名称</param>        
        /// <param name="pcode">父节点</param>
        /// <param name="containId">父节点</param>
        public Factor CreateFactor(string name, string pcode, string containId)
        {
            try
            {
                Factor factor = new Factor();
                factor.Name = name;
                // Unlike the two-argument overload, only Code gets a new GUID, and Id keeps
                // Factor's default value.
                factor.Code = Guid.NewGuid().ToString("N");
                factor.PId = pcode;
                factor.Score = "";
                factor.MinScore = "";
                factor.MaxScore = "";
                factor.Weight = "";
                factor.ContainId = containId;
                // 2.ToString("00") pads the number to two digits, so FactorType becomes "02".
                factor.FactorType = 2.ToString("00");
                factor.Objective = "";
                factor.ScoreType = "";
                factor.EvalContent = "";
                factor.Options = new List<Option>();
                factor.IsNeed = "";
                factor.IsLeaf = "";
                factor.Memo = "";
                return factor;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("", ex);
                return null;
            }
        }
        /// <summary>
        /// 保存用
        /// </summary>
        /// <param name="cBiddingFactors">商务Factor</param>
        /// <param name="sBiddingFactors">技术Factor</param> 
        /// <param name="pBiddingFactors">价格Factor</param> 
        public void Save(List<Factor> cBiddingFactors, List<Factor> sBiddingFactors, List<Factor> pBiddingFactors, string packId)
        {
            try
            {
                PrjEvalFactors project = _factorsCommon.GetInfo();
                for (int i = 0; i < project.PackEvalFactorList.Count; i++)
                {
                    // Each pack whose PackId equals packId gets its compliance, score and price
                    // lists replaced with the caller's Factor objects. AddRange adds references,
                    // not copies. BoqFactors, EvalMethod and ExpertNum are left as they are.
                    if (packId == project.PackEvalFactorList[i].PackId)
                    {
                        project.PackEvalFactorList[i].ComplianceFactors.Clear();
                        project.PackEvalFactorList[i].ComplianceFactors.AddRange(cBiddingFactors);
                        project.PackEvalFactorList[i].ScoreFactors.Clear();
                        project.PackEvalFactorList[i].ScoreFactors.AddRange(sBiddingFactors);
                        project.PackEvalFactorList[i].PriceFactors.Clear();
                        project.PackEvalFactorList[i].PriceFactors.AddRange(pBiddingFactors);
                    }
                }
                // SetInfo runs even when no pack matched, and then passes the project unchanged.
                // Exceptions are logged and not rethrown.
                _factorsCommon.SetInfo(project);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("", ex);
            }
        }

        /// <summary>
        /// 保存用
        /// </summary>
        /// <param name="cBiddingFactors">商务Factor</param>
        /// <param name="sBiddingFactors">技术Factor</param> 
        /// <param name="pBiddingFactors">价格Factor</param> 
        public void Save(List<Factor> cBiddingFactors, List<Factor> sBiddingFactors, List<Factor> pBiddingFactors, List<Factor> bBiddingFactors, string packId, string evalMethod, string expertNum)
        {
            try
            {
                PrjEvalFactors project = _factorsCommon.GetInfo();
                for (int i = 0; i < project.PackEvalFactorList.Count; i++)
                {
                    // Besides the three lists, this sets the evaluation method, the expert count
                    // and BoqFactors, and writes the three list names from Consts onto each
                    // matching pack.
                    if (packId == project.PackEvalFactorList[i].PackId)
                    {
                        project.PackEvalFactorList[i].ComplianceFactors.Clear();
                        project.PackEvalFactorList[i].ComplianceFactors.AddRange(cBiddingFactors);
                        project.PackEvalFactorList[i].EvalMethod = evalMethod;
                        project.PackEvalFactorList[i].ExpertNum = expertNum;
                        project.PackEvalFactorList[i].ScoreFactors.Clear();
                        project.PackEvalFactorList[i].ScoreFactors.AddRange(sBiddingFactors);
                        project.PackEvalFactorList[i].PriceFactors.Clear();
                        project.PackEvalFactorList[i].PriceFactors.AddRange(pBiddingFactors);
                        project.PackEvalFactorList[i].BoqFactors.Clear();
                        project.PackEvalFactorList[i].BoqFactors.AddRange(bBiddingFactors);//清单分

                        project.PackEvalFactorList[i].ComplianceFactorsName = Consts.ComplianceFactorsName;
                        project.PackEvalFactorList[i].ScoreFactorsName = Consts.ScoreFactorsName;
                        project.PackEvalFactorList[i].PriceFactorsName = Consts.PriceFactorsName;
                    }
                }
                _factorsCommon.SetInfo(project);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("", ex);
                // Unlike the four-list overload, the exception is rethrown after logging, so
                // callers see a failed save. The nine-argument Export catches it and skips its
                // file copy.
                throw;
            }
        }    /// <summary>
             /// 判断要素设置完整性
             /// </summary>
        public bool JugeCompleteness()
        {
            // There is no catch here, so an exception from GetInfo reaches the caller.
            PrjEvalFactors project = _factorsCommon.GetInfo();
            for (int i = 0; i < project.PackEvalFactorList.Count; i++)
            {
                // A pack counts as incomplete only when its compliance, price and score lists are
                // all empty. BoqFactors is not checked, and a project with no packs passes. For
                // example, a pack with 0 compliance, 0 price and 2 score factors passes.
                if (project.PackEvalFactorList[i].ComplianceFactors.Count == 0 && project.PackEvalFactorList[i].PriceFactors.Count == 0 && project.PackEvalFactorList[i].ScoreFactors.Count == 0)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 判断名称完成性
        /// </summary>
        /// <returns></returns>
        public bool JudgeProductNameCompleteness(ref string msg)
        {
            // Walks each pack, then its top-level score factors whose EvalBidType is "01", then
            // only their direct children. Deeper levels are not inspected, and exceptions are not
            // caught.
            PrjEvalFactors project = _factorsCommon.GetInfo();
            for (int i = 0; i < project.PackEvalFactorList.Count; i++)
            {
                if(project.PackEvalFactorList[i].ScoreFactors.Count==0)
                {
                    continue;
                }
                for (int j = 0; j < project.PackEvalFactorList[i].ScoreFactors.Count; j++)
                {
                    if(project.PackEvalFactorList[i].ScoreFactors[j].EvalBidType=="01")
                    {
                        if(project.PackEvalFactorList[i].ScoreFactors[j].ChildFactorList==null || project.PackEvalFactorList[i].ScoreFactors[j].ChildFactorList.Count==0)
                        {
                            continue;
                        }
                        for (int k = 0; k < project.PackEvalFactorList[i].ScoreFactors[j].ChildFactorList.Count; k++)
                        {
                            // Only children linked to "EQ_Achievements" with ScoreType "04" need
                            // product data.
                            if (!string.IsNullOrEmpty(project.PackEvalFactorList[i].ScoreFactors[j].ChildFactorList[k].RelChapterType) && (project.PackEvalFactorList[i].ScoreFactors[j].ChildFactorList[k].RelChapterType == "EQ_Achievements" && project.PackEvalFactorList[i].ScoreFactors[j].ChildFactorList[k].ScoreType == "04"))
                            {
                                // A missing IntelligenceBid, a missing ProductList or an empty
                                // list fails the whole check at once.
                                if(project.PackEvalFactorList[i].ScoreFactors[j].ChildFactorList[k].IntelligenceBid==null || project.PackEvalFactorList[i].ScoreFactors[j].ChildFactorList[k].IntelligenceBid.ProductList==null || project.PackEvalFactorList[i].ScoreFactors[j].ChildFactorList[k].IntelligenceBid.ProductList.Count<=0 )
                                {
                                    msg = string.Format("标段'{0}'的同类型产品信息未设置", project.PackEvalFactorList[i].PackName);
                                    return false;
                                }
                                // Each product needs a name, unit and base count that are not
                                // blank after Trim, so "  " fails. These fields must not be null,
                                // because Trim is called on them directly. The first failure puts
                                // the pack name into msg and returns false. When the method
                                // returns true, msg is left unchanged.
                                for (int x = 0; x < project.PackEvalFactorList[i].ScoreFactors[j].ChildFactorList[k].IntelligenceBid.ProductList.Count; x++)
                                {
                                    if(string.IsNullOrEmpty(project.PackEvalFactorList[i].ScoreFactors[j].ChildFactorList[k].IntelligenceBid.ProductList[x].ProductName.Trim()))
                                    {
                                        msg = string.Format("标段'{0}'的同类型产品名称未设置", project.PackEvalFactorList[i].PackName);
                                        return false;
                                    }
                                    if (string.IsNullOrEmpty(project.PackEvalFactorList[i].ScoreFactors[j].ChildFactorList[k].IntelligenceBid.ProductList[x].ProductUnit.Trim()))
                                    {
                                        msg = string.Format("标段'{0}'的同类型产品单位未设置", project.PackEvalFactorList[i].PackName);
                                        return false;
                                    }
                                    if (string.IsNullOrEmpty(project.PackEvalFactorList[i].ScoreFactors[j].ChildFactorList[k].IntelligenceBid.ProductList[x].BaseCount.Trim()))
                                    {
                                        msg = string.Format("标段'{0}'的同类型产品数量未设置", project.PackEvalFactorList[i].PackName);
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 判断实收资本
        /// </summary>
        /// <returns></returns>
        public bool JudgePaidCapitalCompleteness(ref string msg)
        {
            PrjEvalFactors project = _factorsCommon.GetInfo();
            for (int i = 0; i < project.PackEvalFactorList.Count; i++)
            {
                if (project.PackEvalFactorList[i].ScoreFactors.Count == 0)
                {
                    continue;
                }
                for (int j = 0; j < project.PackEvalFactorList[i].ScoreFactors.Count; j++)
                {
                    if (project.PackEvalFactorList[i].ScoreFactors[j].EvalBidType == "01")
                    {
                        if (project.PackEvalFactorList[i].ScoreFactors[j].ChildFactorList == null || project.PackEvalFactorList[i].ScoreFactors[j].ChildFactorList.Count == 0)
                        {
                            continue;
                        }
                        for (int k = 0; k < project.PackEvalFactorList[i].ScoreFactors[j].ChildFactorList.Count; k++)
                        {
                            // Follows the same walk as JudgeProductNameCompleteness, but targets
                            // children linked to "EQ_FinancialReport" with ScoreType "04".
                            if (!string.IsNullOrEmpty(project.PackEvalFactorList[i].ScoreFactors[j].ChildFactorList[k].RelChapterType) && (project.PackEvalFactorList[i].ScoreFactors[j].ChildFactorList[k].RelChapterType == "EQ_FinancialReport" && project.PackEvalFactorList[i].ScoreFactors[j].ChildFactorList[k].ScoreType == "04"))
                            {
                                // Those children must carry an IntelligenceBid whose
                                // RequirePaidUpCapital is not blank after Trim. The first one that
                                // fails names its pack in msg.
                                if (project.PackEvalFactorList[i].ScoreFactors[j].ChildFactorList[k].IntelligenceBid == null || string.IsNullOrEmpty(project.PackEvalFactorList[i].ScoreFactors[j].ChildFactorList[k].IntelligenceBid.RequirePaidUpCapital.Trim()))
                                {
                                    msg = string.Format("标段'{0}'的实收资本未设置", project.PackEvalFactorList[i].PackName);
                                    return false;
                                }                                
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 批量复制指标
        /// </summary>
        /// <param name="packIds"></param>
        public void Copy(List<Factor> cBiddingFactors, List<Factor> sBiddingFactors, List<Factor> pBiddingFactors, List<KeyValuePair<string, string>> packIds)
        {
            try
            {
                PrjEvalFactors project = _factorsCommon.GetInfo();
                // Only the Key of each pair is used, and it is matched against PackId. The same
                // Factor instances are added to every target pack, so those packs end up sharing
                // objects. An id that appears twice just repeats the same replacement.
                foreach (KeyValuePair<string, string> d in packIds)
                {
                    for (int i = 0; i < project.PackEvalFactorList.Count; i++)
                    {
                        if (d.Key == project.PackEvalFactorList[i].PackId)
                        {
                            project.PackEvalFactorList[i].ComplianceFactors.Clear();
                            project.PackEvalFactorList[i].ComplianceFactors.AddRange(cBiddingFactors);
                            project.PackEvalFactorList[i].ScoreFactors.Clear();
                            project.PackEvalFactorList[i].ScoreFactors.AddRange(sBiddingFactors);
                            project.PackEvalFactorList[i].PriceFactors.Clear();
                            project.PackEvalFactorList[i].PriceFactors.AddRange(pBiddingFactors);
                        }
                    }
                }
                _factorsCommon.SetInfo(project);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("", ex);
            }
        }
        /// <summary>
        /// 批量复制指标
        /// </summary>
        /// <param name="packEvalFactorsList"></param>
        public void Copy(List<Factor> cBiddingFactors, List<Factor> sBiddingFactors, List<Factor> pBiddingFactors, List<PackEvalFactors> packEvalFactorsList)
        {
            try
            {
                PrjEvalFactors project = _factorsCommon.GetInfo();
                // Only the PackId of each given pack is read. Its own factor lists are ignored,
                // and the three caller lists are written in their place.
                foreach (PackEvalFactors fp in packEvalFactorsList)
                {
                    for (int i = 0; i < project.PackEvalFactorList.Count; i++)
                    {
                        if (fp.PackId == project.PackEvalFactorList[i].PackId)
                        {
                            project.PackEvalFactorList[i].ComplianceFactors.Clear();
                            project.PackEvalFactorList[i].ComplianceFactors.AddRange(cBiddingFactors);
                            project.PackEvalFactorList[i].ScoreFactors.Clear();
                            project.PackEvalFactorList[i].ScoreFactors.AddRange(sBiddingFactors);
                            project.PackEvalFactorList[i].PriceFactors.Clear();
                            project.PackEvalFactorList[i].PriceFactors.AddRange(pBiddingFactors);
                        }
                    }
                }
                _factorsCommon.SetInfo(project);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("", ex);
            }
        }

        /// <summary>
        /// 批量复制指标
        /// </summary>
        /// <param name="packEvalFactors"></param>
        public void Copy(List<Factor> cBiddingFactors, List<Factor> sBiddingFactors, List<Factor> pBiddingFactors, PackEvalFactors packEvalFactors, string evalMethod, string expertNum)
        {
            try
            {
                PrjEvalFactors project = _factorsCommon.GetInfo();

                for (int i = 0; i < project.PackEvalFactorList.Count; i++)
                {
                    // This overload targets a single pack and also sets EvalMethod and ExpertNum.
                    // If packEvalFactors is null, the resulting exception is caught and logged,
                    // and nothing is saved.
                    if (packEvalFactors.PackId == project.PackEvalFactorList[i].PackId)
                    {
                        project.PackEvalFactorList[i].ComplianceFactors.Clear();
                        project.PackEvalFactorList[i].ComplianceFactors.AddRange(cBiddingFactors);
                        project.PackEvalFactorList[i].ScoreFactors.Clear();
                        project.PackEvalFactorList[i].ScoreFactors.AddRange(sBiddingFactors);
                        project.PackEvalFactorList[i].PriceFactors.Clear();
                        project.PackEvalFactorList[i].PriceFactors.AddRange(pBiddingFactors);
                        project.PackEvalFactorList[i].EvalMethod = evalMethod;
                        project.PackEvalFactorList[i].ExpertNum = expertNum;
                    }
                }
                _factorsCommon.SetInfo(project);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("", ex);
            }
        }
        /// <summary>
        /// 导入评标指标
        /// </summary>
        public void Import(string sourcePackId, string targetPackId)
        {
            try
            {
                // Both indexes start at -1. If either id is not found, the indexing below throws,
                // the catch logs it, and SetInfo is never reached.
                int index1 = -1;
                int index2 = -1;
                PrjEvalFactors project = _factorsCommon.GetInfo();
                for (int i = 0; i < project.PackEvalFactorList.Count; i++)
                {
                    if (sourcePackId == project.PackEvalFactorList[i].PackId)
                    {
                        index1 = i;
                    }
                }
                for (int i = 0; i < project.PackEvalFactorList.Count; i++)
                {
                    if (targetPackId == project.PackEvalFactorList[i].PackId)
                    {
                        index2 = i;
                    }
                }
                // The target gets the source's own Factor objects, so both packs point to the same
                // instances afterwards. If source and target are the same pack, Clear empties the
                // list before AddRange reads it, which leaves the list empty.
                project.PackEvalFactorList[index2].ComplianceFactors.Clear();
                project.PackEvalFactorList[index2].ComplianceFactors.AddRange(project.PackEvalFactorList[index1].ComplianceFactors);
                project.PackEvalFactorList[index2].ScoreFactors.Clear();
                project.PackEvalFactorList[index2].ScoreFactors.AddRange(project.PackEvalFactorList[index1].ScoreFactors);
                project.PackEvalFactorList[index2].PriceFactors.Clear();
                project.PackEvalFactorList[index2].PriceFactors.AddRange(project.PackEvalFactorList[index1].PriceFactors);
                _factorsCommon.SetInfo(project);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("", ex);
            }
        }

        /// <summary>
        /// 导入
        /// </summary>
        /// <param name="fp"></param>
        /// <param name="packId"></param>
        public void Import(PackEvalFactors fp, string packId)
        {
            try
            {
                int index = -1;
                PrjEvalFactors bf = _factorsCommon.GetInfo();
                // Returns without writing anything when there is no project or there are no packs.
                if (bf == null || bf.PackEvalFactorList == null || bf.PackEvalFactorList.Count <= 0)
                {
                    return;
                }
                else
                {
                    // The last pack matching packId is used. If none matches, the method returns
                    // before making changes.
                    for (int i = 0; i < bf.PackEvalFactorList.Count; i++)
                    {
                        if (packId == bf.PackEvalFactorList[i].PackId)
                        {
                            index = i;
                        }
                    }
                    if (index == -1)
                    {
                        return;
                    }


                    // Each list is rebuilt through CloneFactor, which calls Factor.Clone on every
                    // node and gives each copy a new child list. Top-level copies get "" as their
                    // pid.
                    bf.PackEvalFactorList[index].ComplianceFactors.Clear();
                    CloneFactor(fp.ComplianceFactors, bf.PackEvalFactorList[index].ComplianceFactors, "");
                    bf.PackEvalFactorList[index].ScoreFactors.Clear();
                    CloneFactor(fp.ScoreFactors, bf.PackEvalFactorList[index].ScoreFactors, "");
                    bf.PackEvalFactorList[index].PriceFactors.Clear();
                    CloneFactor(fp.PriceFactors, bf.PackEvalFactorList[index].PriceFactors, "");
                    // ExpertNum and EvalMethod are taken from fp as well. BoqFactors is not
                    // imported.
                    bf.PackEvalFactorList[index].ExpertNum = fp.ExpertNum;
                    bf.PackEvalFactorList[index].EvalMethod = fp.EvalMethod;

                    _factorsCommon.SetInfo(bf);
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("导入指标失败！", ex);
            }
        }


        /// <summary>
        /// Copies a factor tree recursively. Each item becomes item.Clone(pid) and gets a new
        /// ChildFactorList, and its children are cloned with the new node's Id as their pid. For
        /// example, source A with child A1 and pid "" gives A' from Clone(""), then A1' from
        /// Clone(A'.Id).
        /// </summary>
        private void CloneFactor(List<Factor> sourceList, List<Factor> targetList, string pid)
        {
            foreach (Factor item in sourceList)
            {
                Factor f = new Factor();
                f = item.Clone(pid);
                // Replacing ChildFactorList throws away any children Clone put on the copy. The
                // recursive call below fills the list again.
                f.ChildFactorList = new List<Factor>();
                targetList.Add(f);
                if (item.ChildFactorList != null && item.ChildFactorList.Count > 0)
                {
                    this.CloneFactor(item.ChildFactorList, f.ChildFactorList, f.Id);
                }
            }
        }


        /// <summary>
        /// 导出
        /// </summary>
        public void Export(List<Factor> cBiddingFactorList, List<Factor> sBiddingFactorList, List<Factor> pBiddingFactorList, string fileName, string packId, string packName)
        {
            try
            {
                //保存
                Save(cBiddingFactorList, sBiddingFactorList, pBiddingFactorList, packId);
                // Save runs before the copy. The file EvaluationFactors.xml under Consts.EditPath
                // is then copied to fileName, overwriting any existing file there. A failed copy
                // is only logged.
                string sourceFileName = Path.Combine(Consts.EditPath, "EvaluationFactors.xml");
                File.Copy(sourceFileName, fileName, true);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("导出指标文件出错", ex);
            }
        }
        /// <summary>
        /// 导出
        /// </summary>
        public void Export(List<Factor> cBiddingFactorList, List<Factor> sBiddingFactorList, List<Factor> pBiddingFactorList, List<Factor> boqBiddingFactorList, string fileName, string packId, string packName, string evalMethod, string expertNum)
        {
            try
            {
                //保存
                Save(cBiddingFactorList, sBiddingFactorList, pBiddingFactorList, boqBiddingFactorList, packId, evalMethod, expertNum);
                // The Save overload used here rethrows, so a failed save skips the copy and is
                // logged by this catch.
                string sourceFileName = Path.Combine(Consts.EditPath, "EvaluationFactors.xml");
                File.Copy(sourceFileName, fileName, true);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("导出指标文件出错", ex);
            }
        }
    }
}
