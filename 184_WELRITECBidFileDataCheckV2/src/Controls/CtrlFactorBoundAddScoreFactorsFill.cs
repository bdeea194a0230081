/*
 * Reads the bid's evaluation-factor file, response-item file and self-evaluation file from
 * Consts.EditPath, counts how many factors are bound, unbound, must-bound-but-unbound, answered
 * and unanswered, and shows those counts in the designer labels. LoadData runs LoadBoundAndFill,
 * which calls GetAllFinalFactor, GetResponseItem, CalcFactorInfo, CalcMustBoundFactors_UnBound,
 * GetFactorFillInfo and GetAnswerFactorCount in turn, stores the results in the public count
 * properties and then calls InitData. Along the way it sets the IsHasNo... flags, which
 * IsVerifyPass reads later, so LoadData must run first. CheckComplianceValue and
 * CheckSelfEvaluateValues reread the same files on their own. The two buttons only raise
 * FormFinishedActionEvent with an action string and leave the work to its handler.
 */
using Comm.Library;
using LogHelper = Comm.Library.Log.LogHelper;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BidFileDataCheckV2.InterfaceBase;
using WELRITEC.EvaluationFactorsModels;
using WELRITEC.FrmMessageBox;
using WELRITEC.BaseLibrary;
using WELRITEC.Res;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvaluationFactors = WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.BidFileBaseData;
using RespItemInfo = WELRITEC.EvaluationFactorsModels.RespItemInfo;

namespace WELRITEC.BidFileDataCheckV2.Controls
{
    public partial class CtrlFactorBoundAddScoreFactorsFill : UserControl, IDataCheckItem
    {
        /// <summary>
        /// 已响应数量
        /// </summary>
        public int ResposeCount { get; set; }
        /// <summary>
        /// 未响应数量,不是必须绑定的
        /// </summary>
        public int UnResposeCount { get; set; }

        /// <summary>
        /// 已绑定数量
        /// </summary>
        public int BoundCount { get; set; }

        /// <summary>
        /// 未绑定数量,不是必须绑定的
        /// </summary>
        public int UnBoundCount { get; set; }

        /// <summary>
        /// 未绑定数量,是必须绑定的
        /// </summary>
        public int MustBoundFactors_Un { get; set; }

        /// <summary>
        /// Message template used only in GetAllFinalFactor's error path; it holds a {0} slot for
        /// the exception message and may be replaced by a language lookup before formatting.
        /// </summary>
        string lagValue = "";
        /// <summary>
        /// 是否有未填写的指标
        /// </summary>
        public bool IsHasNoFillFactor = true;
        /// <summary>
        /// 是否有未绑定的文件
        /// </summary>
        public bool IsHasNoMustBoundFactor = true;
        /// <summary>
        /// Suffix for the header text; the header is rebuilt only in the SerialNumber setter, so a
        /// change here shows only after SerialNumber is assigned again.
        /// </summary>
        public string CheckItemName = "评审指标响应";
        /// <summary>
        /// Placeholder text: a self-evaluation value equal to it counts as unanswered in both
        /// GetAnswerFactorCount and CheckSelfEvaluateValues.
        /// </summary>
        private string hintText = "请单击填写";
        /// <summary>
        /// Set by GetFactorFillInfo: true when the self-evaluation file exists and false when it is
        /// missing; it stays true until that method runs.
        /// </summary>
        public bool IsHasNoSelfEvaluatesXml = true;
        /// <summary>
        /// Default identifier returned by CheckType until a caller assigns another value.
        /// </summary>
        private string checkType = "FactorBoundAddScoreFactorsFill";
        /// <summary>
        /// Builds only the designer controls; all counts stay zero and the flags keep their initial
        /// true values until LoadData runs.
        /// </summary>
        public CtrlFactorBoundAddScoreFactorsFill()
        {
            InitializeComponent();
        }
        public string CheckType
        {
            get
            {
                return checkType;
            }

            set
            {
                checkType = value;
            }
        }
        /// <summary>
        /// The header's designer text is not built from this field; it changes only when the setter
        /// below runs.
        /// </summary>
        private int serialNumber = 2;
        public int SerialNumber
        {
            get
            {
                return serialNumber;
            }

            set
            {
                serialNumber = value;
                // Builds the header as "0" + number + name, e.g. 2 with the default name gives
                // "02" followed by CheckItemName; the leading zero is fixed, so 12 would give
                // "012".
                pnl_FactorInfoHeader.CheckItemName = string.Format("0{0}{1}", serialNumber, CheckItemName);
            }
        }

        /// <summary>
        /// Raised by the two buttons with "BindFactor" or "ResposeFactor"; with no subscriber a
        /// click does nothing.
        /// </summary>
        public event FormFinishedActionHandle FormFinishedActionEvent;

        /// <summary>
        /// 设定的高度
        /// </summary>
        public int ControlHeight
        {
            get;
            set;
        }
        /// <summary>
        /// 是否隐藏控件
        /// </summary>
        private bool isVisible = true;
        /// <summary>
        /// Kept apart from Control.Visible; LoadBoundAndFill sets both when it hides the control,
        /// but assigning this property alone does not hide anything.
        /// </summary>
        public bool IsVisible
        {
            get
            {
                return isVisible;
            }
            set
            {
                isVisible = value;
            }
        }
        /// <summary>
        /// 验证信息
        /// </summary>
        /// <returns></returns>
        public bool IsVerifyPass()
        {
            // The flag starts true and is updated only by CalcMustBoundFactors_UnBound, so calling
            // this before LoadData always shows the modal message and fails.
            if (IsHasNoMustBoundFactor)
            {
                FrmMessage.ShowModal("招标要求必须绑定的指标您还没有绑定完成！");
                return false;
            }
            return true;
        }
        public bool LoadData()
        {
            // The result is false only when LoadBoundAndFill caught an exception; a hidden, empty
            // control still reports true.
            return LoadBoundAndFill();
        }
        private void pnl_FactorInfoHeader_EventShowOrHideDetails(bool isShow)
        {
            // Hiding the details changes the control's own height by the detail panel's height so
            // the surrounding layout closes the gap; with the designer sizes, 161 becomes 161 -
            // 121 = 40, leaving only the header.
            pnl_FactorInfo.Visible = isShow;
            if (isShow)
            {
                Height += pnl_FactorInfo.Height;
            }
            else
            {
                Height -= pnl_FactorInfo.Height;
            }
        }

        private void btnBound_Click(object sender, EventArgs e)
        {
            // The action string is what the subscriber uses to tell the two buttons apart.
            if (FormFinishedActionEvent != null)
                FormFinishedActionEvent("BindFactor");
        }

        private void btnRespose_Click(object sender, EventArgs e)
        {
            if (FormFinishedActionEvent != null)
                FormFinishedActionEvent("ResposeFactor");
        }
        /// <summary>
        /// 获取响应点
        /// </summary>
        /// <returns></returns>
        public List<RespItemInfo> GetResponseItem()
        {
            // Response items live in a fixed file name under the edit folder.
            string path = Path.Combine(Consts.EditPath, "RespItem.xml");
            if (!File.Exists(path))
            {
                // Returning null means no response items; CalcFactorInfo then gives 0 and
                // CalcMustBoundFactors_UnBound counts every must-bound factor as unbound.
                return null;
            }
            else
            {
                // "respItems" is passed as the root element name for deserializing the list.
                List<RespItemInfo> respItemArray = XmlSerializerHelper.DeserializerFromFile<List<RespItemInfo>>(path, "respItems");
                return respItemArray;
            }
        }

        /// <summary>
        /// 获取指标值。价格部分，没有分子目的情况，服务方按照最终指标进行校验。含分子目的情况，需按照子指标进行校验，不能用父指标进行校验
        /// 不含分子目的情况：父指标和子指标都添加成校验对象；
        /// 含分子目的情况：只有子指标添加成校验对象
        /// </summary>
        /// <param name="isHavePrice">是否包含价格响应点</param>
        /// <param name="isHaveBill"></param>
        /// <param name="isOnlyPrice"></param>
        /// <returns></returns>
        public List<EvaluationFactors.Factor> GetAllFinalFactor(bool isHavePrice, bool isHaveBill, bool isOnlyPrice)
        {
            // Returned as is when an exception occurs, so the caller can get a partly filled or
            // empty list instead of an error.
            List<EvaluationFactors.Factor> returnList = new List<EvaluationFactors.Factor>();
            string fileName = Path.Combine(Consts.EditPath, "EvaluationFactors.xml");
            try
            {
                // Any read or parse failure here goes to the catch below, which shows and logs the
                // message.
                EvaluationFactors.PackEvalFactors packEvalFactors = XmlSerializerHelper.DeserializerFromFile<EvaluationFactors.PackEvalFactors>(fileName);
                
                // With booleans, & gives the same result as &&. Price-only mode takes just price
                // factors (plus bill-of-quantities factors when bills exist); otherwise compliance
                // and score factors come first, with price and bill factors added under the same
                // flags.
                if (isOnlyPrice & isHavePrice)
                {
                    returnList.AddRange(packEvalFactors.PriceFactors);
                    if (isHaveBill)
                    {
                        returnList.AddRange(packEvalFactors.BoqFactors);
                    }

                }
                else
                {
                    returnList.AddRange(packEvalFactors.ComplianceFactors);
                    returnList.AddRange(packEvalFactors.ScoreFactors);
                    if (isHavePrice)
                    {
                        returnList.AddRange(packEvalFactors.PriceFactors);
                        if (isHaveBill)
                        {
                            returnList.AddRange(packEvalFactors.BoqFactors);
                        }
                    }
                }
                // The gathered list goes back through the package's own GetAllFinalFactor to
                // produce the list that is returned.
                return packEvalFactors.GetAllFinalFactor(returnList);
            }
            catch (Exception exp)
            {

                // The {0} slot receives exp.Message in the string.Format call below.
                lagValue = "获取所有指标节点数据错误：{0}";
                if (Consts.GetLangHelperInstance().GetIsSupportLanguage())
                {
                    // The "Tips1" key is looked up with the built-in template as fallback.
                    lagValue = Consts.GetLangHelperInstance().GetValueByKey("Tips1", lagValue);
                }
                var valueLag = string.Format(lagValue, exp.Message);
                FrmMessage.Show(valueLag);
                LogHelper.WriteLog("获取所有指标错误：", exp);
                LogHelper.WriteLog("文件路径:" + fileName);
            }
            return returnList;
        }
        /// <summary>
        /// 计算响应点个数
        /// </summary>
        /// <param name="respItemInfos"></param>
        /// <returns></returns>
        private int CalcFactorInfo(List<RespItemInfo> respItemInfos)
        {
            // Counts distinct EvalFactorId values, so several response items for one factor count
            // once; e.g. ids A, A, B give 2.
            int count = 0;
            try
            {
                // A null or empty list leaves the count at 0.
                if (respItemInfos != null && respItemInfos.Count > 0)
                {
                    List<string> factorIds = new List<string>();
                    foreach (RespItemInfo respItem in respItemInfos)
                    {
                        if (!factorIds.Contains(respItem.EvalFactorId))
                        {
                            factorIds.Add(respItem.EvalFactorId);
                        }
                    }
                    count = factorIds.Count;
                }
            }
            catch (Exception ex)
            {
                string errMsgStr = "计算响应点个数异常：" + ex;
                FrmMessage.Show(errMsgStr);
                LogHelper.WriteLog(errMsgStr, ex);
            }
            return count;
        }
        /// <summary>
        /// 加载指标绑定和应答
        /// </summary>
        public bool LoadBoundAndFill()
        {
            try
            {
                // The three Consts flags decide which factor groups take part, as handled in
                // GetAllFinalFactor.
                List<EvaluationFactors.Factor> factors = GetAllFinalFactor(Consts.IsHavePrice, Consts.IsHaveBill, Consts.IsOnlyPrice);
                if (factors != null && factors.Count > 0)
                {
                    //过滤掉由系统汇总的人工打分指标
                    List<EvaluationFactors.Factor> filterFactos = factors.FindAll(o => !(o.ScoreType_E == EnumScoreType.ManualScore && o.IsSystemToCollect == true));
                    // When factors exist but all are filtered out, the must-bound flag is cleared
                    // and the control is hidden.
                    if (filterFactos != null && filterFactos.Count > 0)
                    {
                        //获取响应点
                        List<RespItemInfo> respItemInfos = GetResponseItem();

                        //计算已绑定响应点个数
                        int boundCount = CalcFactorInfo(respItemInfos);

                        //计算未绑定响应点个数
                        int unBoundCount = filterFactos.Count - boundCount;

                        //计算必须绑定点个数
                        List<EvaluationFactors.Factor> mustBoundFactors = filterFactos.FindAll(o => o.IsMustBoundFile == true);

                        // Also sets IsHasNoMustBoundFactor, which IsVerifyPass reads later.
                        int mustBoundFactors_UnBound = CalcMustBoundFactors_UnBound(respItemInfos, mustBoundFactors);

                        //获取应答信息
                        SelfEvaluates seltEvaluateLists = GetFactorFillInfo();

                        // Filled by GetAnswerFactorCount from the score-factor leaves, not from
                        // filterFactos.
                        int answeredCount = 0;
                        int unAnsweredCount = 0;
                        //需要应答的点
                        int needAnsweredFactorCount = 0;
                        GetAnswerFactorCount(out answeredCount, out needAnsweredFactorCount, seltEvaluateLists);
                        // e.g. 10 leaves needing answers with 7 answered gives 3 unanswered.
                        unAnsweredCount = needAnsweredFactorCount - answeredCount;
                        // The flag is cleared only when every needed leaf is answered and at least
                        // one exists; this method sets it back to true only in its catch.
                        if (needAnsweredFactorCount > 0 && answeredCount > 0 && unAnsweredCount <= 0)
                        {
                            IsHasNoFillFactor = false;
                        }

                        // InitData reads these properties, so they must be set before it runs.
                        BoundCount = boundCount;
                        UnBoundCount = unBoundCount;
                        ResposeCount = answeredCount;
                        UnResposeCount = unAnsweredCount;
                        MustBoundFactors_Un = mustBoundFactors_UnBound;
                        //初始化界面显示
                        InitData();
                    }
                    else
                    {
                        // Passing nulls sets IsHasNoMustBoundFactor to false, so IsVerifyPass lets
                        // a hidden control pass.
                        CalcMustBoundFactors_UnBound(null, null);
                        // Hidden because no factors exist at all; IsVisible is set too because
                        // Visible alone is not tracked by this control.
                        Visible = false;
                        IsVisible = false;
                    }
                }
                else
                {
                    //隐藏此控件
                    Visible = false;
                    IsVisible = false;
                }
                // True also covers the hidden cases; only an exception gives false.
                return true;

            }
            catch (Exception exp)
            {
                // On failure the count properties and labels keep their earlier values.
                IsHasNoFillFactor = true;
                FrmMessage.ShowModal("获取指标数量时出错");
                LogHelper.WriteLog("设置指标数量时出错", exp);
                return false;
            }
        }
        /// <summary>
        /// 计算必须绑定但未绑定的指标个数
        /// </summary>
        /// <param name="respItemInfos"></param>
        /// <param name="mustBoundFactors"></param>
        /// <returns></returns>
        private int CalcMustBoundFactors_UnBound(List<RespItemInfo> respItemInfos, List<EvaluationFactors.Factor> mustBoundFactors)
        {
            // Must-bound factors with no matching response item are counted, and
            // IsHasNoMustBoundFactor is set from the result.
            int count = 0;
            try
            {
                if (mustBoundFactors != null && mustBoundFactors.Count > 0)
                {
                    List<string> factorIds = new List<string>();
                    foreach (EvaluationFactors.Factor factor in mustBoundFactors)
                    {
                        // A factor is keyed by Code when it is non-empty, else by Id; the same key
                        // rule is used against SelfEvaluateItem lookups elsewhere in this class.
                        string factorId = string.IsNullOrEmpty(factor.Code) ? factor.Id : factor.Code;
                        // A null response list makes every must-bound factor count as unbound.
                        RespItemInfo respItem = respItemInfos == null ? null : respItemInfos.Find(o => o.EvalFactorId == factorId);
                        if (respItem == null && !factorIds.Contains(factorId))
                        {
                            // The returned count is the number of distinct must-bound factor keys
                            // with no matching response item.
                            factorIds.Add(factorId);
                        }
                    }
                    // e.g. keys X, Y, Z with response items only for Y give 2 and set the flag to
                    // true.
                    count = factorIds.Count;
                    if (factorIds.Count == 0)
                    {
                        IsHasNoMustBoundFactor = false;
                    }
                    else
                    {
                        IsHasNoMustBoundFactor = true;
                    }
                }
                else
                {
                    // No must-bound factors means nothing can block verification.
                    IsHasNoMustBoundFactor = false;
                }
            }
            catch (Exception ex)
            {
                // An error is treated as unfinished binding, so IsVerifyPass will block.
                IsHasNoMustBoundFactor = true;
                string errMsgStr = "计算响应点个数异常：" + ex;
                FrmMessage.Show(errMsgStr);
                LogHelper.WriteLog(errMsgStr, ex);
            }
            return count;
        }
        /// <summary>
        /// 校验子指标符合性
        /// </summary>
        /// <param name="tipString">提示语句</param>
        /// <returns></returns>
        public bool CheckComplianceValue(out string tipString)
        {
            // Starts empty and holds the last prompt shown when the method returns false.
            tipString = "";
            try
            {
                // Rereads the factor file instead of using state from LoadBoundAndFill, so it
                // works whether or not LoadData ran.
                string evalfactorpath = Path.Combine(Consts.EditPath, "EvaluationFactors.xml");
                EvaluationFactors.PackEvalFactors packEvalFactors = XmlSerializerHelper.DeserializerFromFile<EvaluationFactors.PackEvalFactors>(evalfactorpath);
                //读取应答文件
                SelfEvaluates seltEvaluateLists = GetFactorFillInfo();
                //获取子指标集合
                List<EvaluationFactors.Factor> filterFactos = packEvalFactors.GetAllFinalFactor(packEvalFactors.ComplianceFactors);
                if (filterFactos != null && filterFactos.Count > 0)
                {
                    foreach (EvaluationFactors.Factor factor in filterFactos)
                    {
                        // Same Code-or-Id key as used when counting bindings.
                        string factorId = string.IsNullOrEmpty(factor.Code) ? factor.Id : factor.Code;

                        SelfEvaluateItem selfEvaluateItem = seltEvaluateLists.GetSelfEvaluateItemByEvalFactorId(factorId);
                        if (selfEvaluateItem != null && !string.IsNullOrEmpty(selfEvaluateItem.SelfEvaluateValue))
                        {
                            // Blank answers are skipped. Each mismatch is reported: Yes accepts it
                            // and checking continues with the remaining factors.
                            if (factor.CorrectResult != selfEvaluateItem.SelfEvaluateValue)
                            {
                                // "01" is shown as "是" and any other value as "否".
                                string vStr = selfEvaluateItem.SelfEvaluateValue == "01" ? "是" : "否";
                                tipString = string.Format("指标“{0}”您选择了“{1}”，这不符合招标要求，是否继续?", factor.Name, vStr);

                                // Yes accepts the mismatch and moves on; No stops the check at
                                // once with false.
                                if (FrmMessage.Show(tipString, FrmMessageType.YesNo) == DialogResult.Yes)
                                {
                                    continue;
                                }
                                return false;
                            }
                        }
                    }
                    return true;
                }
                // With no compliance leaves there is nothing to compare, so the check passes.
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, including a failed file read, gives a generic prompt and false.
                tipString = "对符合性指标校验时出错，请重启软件后再试";
                FrmMessage.ShowModal(tipString);
                LogHelper.WriteLog("对符合性指标校验时出错", ex);
                return false;
            }

        }
        /// <summary>
        /// 校验指标应答是否全部填写
        /// </summary>
        /// <returns></returns>
        public bool CheckSelfEvaluateValues()
        {

            // No try block here: read or parse errors go to the caller.
            string evalfactorpath = Path.Combine(Consts.EditPath, "EvaluationFactors.xml");
            EvaluationFactors.PackEvalFactors packEvalFactors = XmlSerializerHelper.DeserializerFromFile<EvaluationFactors.PackEvalFactors>(evalfactorpath);
            //读取应答文件
            SelfEvaluates seltEvaluateLists = GetFactorFillInfo();
            //获取子指标集合
            List<EvaluationFactors.Factor> filterFactos = packEvalFactors.GetAllFinalFactor(packEvalFactors.ScoreFactors);
            // Unlike CheckComplianceValue, an empty score-factor list makes this check fail (after
            // logging) instead of pass.
            if (filterFactos != null && filterFactos.Count > 0)
            {

                foreach (EvaluationFactors.Factor factor in filterFactos)
                {
                    // Factors with children are skipped so only leaves must be answered.
                    if (factor.ChildFactorList.Count > 0)
                    {
                        continue;
                    }
                    string factorId = string.IsNullOrEmpty(factor.Code) ? factor.Id : factor.Code;

                    // When the self-evaluation file is missing, every leaf has no item, so the
                    // first leaf fails.
                    SelfEvaluateItem selfEvaluateItem = seltEvaluateLists == null ? null : seltEvaluateLists.GetSelfEvaluateItemByEvalFactorId(factorId);
                    // Empty values and the placeholder text both count as unanswered; the first
                    // such leaf stops the check.
                    if (selfEvaluateItem == null || string.IsNullOrEmpty(selfEvaluateItem.SelfEvaluateValue) || selfEvaluateItem.SelfEvaluateValue == hintText)
                    {
                        FrmMessage.ShowModal("招标要求应答的指标您还没有应答完成！");
                        return false;
                    }
                }
                return true;
            }
            else
            {
                LogHelper.WriteLog("打分指标列表为空");
                return false;
            }
        }
        /// <summary>
        /// 获取指标填充信息
        /// </summary>
        /// <returns></returns>
        private SelfEvaluates GetFactorFillInfo()
        {
            SelfEvaluates seltEvaluateLists = null;
            // Consts.SelfEvaluatesPath is combined with EditPath here.
            if (File.Exists(Path.Combine(Consts.EditPath, Consts.SelfEvaluatesPath)))
            {
                // Set to true when the file exists and to false when it is missing.
                IsHasNoSelfEvaluatesXml = true;
                seltEvaluateLists = XmlSerializerHelper.DeserializerFromFile<SelfEvaluates>(Path.Combine(Consts.EditPath, Consts.SelfEvaluatesPath));
            }
            else
            {
                // A missing file is only logged; the null result makes callers treat every factor
                // as unanswered.
                IsHasNoSelfEvaluatesXml = false;
                LogHelper.WriteLog("SelfEvaluatesXMLName.Xml不存在，路径：" + Path.Combine(Consts.EditPath, Consts.SelfEvaluatesPath));
            }
            return seltEvaluateLists;

        }
        /// <summary>
        /// 获取应答的指标个数
        /// </summary>
        /// <param name="resCount"></param>
        /// <param name="allItemCount"></param>
        /// <param name="selfEvaluateValues"></param>
        private void GetAnswerFactorCount(out int resCount, out int allItemCount, SelfEvaluates selfEvaluateValues)
        {
            // Reads the factor file again; a null result leaves both counts at zero.
            PackEvalFactors packEvalFactors = XmlSerializerHelper.DeserializerFromFile<PackEvalFactors>(Path.Combine(Consts.EditPath, "EvaluationFactors.xml"));
            resCount = 0;
            allItemCount = 0;
            if (packEvalFactors != null)
            {

                ///不计算废标指标和基础分的指标个数
                ///允许被其它指标所依赖的指标不用填写就是基础分，需要设置分数和小数位数，这样才有分
                List<EvaluationFactors.Factor> factorList = new List<EvaluationFactors.Factor>();
                // Only score factors that pass the helper's filter enter the count; price and
                // compliance factors never do.
                factorList.AddRange(EvalFactorHelper.FiltertScoreFactorByMakeType(packEvalFactors.ScoreFactors));
                // Only leaves are counted, so a parent and its children count as their children
                // alone.
                List<EvaluationFactors.Factor> childFactorList = GetEndNodeList(factorList);
                
                // Every leaf needs an answer, whether or not it has one yet.
                allItemCount = childFactorList.Count;
                foreach (EvaluationFactors.Factor factor in childFactorList)
                {
             
                    string code = string.IsNullOrEmpty(factor.Code) ? factor.Id : factor.Code;

                    // A null self-evaluation set leaves resCount at 0, so all leaves are
                    // unanswered.
                    if (selfEvaluateValues != null)
                    {
                        SelfEvaluateItem item = selfEvaluateValues.GetSelfEvaluateItemByEvalFactorId(code);

                        if (item != null)
                        {
                            // Any non-empty value other than the placeholder hint text counts as
                            // answered.
                            if (!string.IsNullOrEmpty(item.SelfEvaluateValue) && item.SelfEvaluateValue != hintText)
                            {
                                resCount++;
                            }
                        }
                    }

                }
            }

        }
        /// <summary>
        /// 取所有节点最终节点值即api返回没有子节点的节点
        /// </summary>
        /// <param name="factorList"></param>
        /// <returns></returns>
        public static List<EvaluationFactors.Factor> GetEndNodeList(List<EvaluationFactors.Factor> factorList)
        {
            // Recursive walk: e.g. A with children B (a leaf) and C, where C has child D, gives
            // [B, D]. A factor whose ChildFactorList is null is neither added nor walked.
            List<EvaluationFactors.Factor> endList = new List<EvaluationFactors.Factor>();
            foreach (EvaluationFactors.Factor factor in factorList)
            {
                if (factor.ChildFactorList != null && factor.ChildFactorList.Count > 0)
                {
                    endList.AddRange(GetEndNodeList(factor.ChildFactorList));
                }
                else if (factor.ChildFactorList != null && factor.ChildFactorList.Count <= 0)
                {
                    endList.Add(factor);
                }
            }
            return endList;
        }
        /// <summary>
        /// 初始化数据
        /// </summary>
        public void InitData()
        {
            // Public, so a caller may set the count properties itself and call this to refresh the
            // labels without reloading files.
            labBoundCount.Text = BoundCount.ToString();
            labUnBoundCount.Text = UnBoundCount.ToString();
            labResposeCount.Text = ResposeCount.ToString();
            labUnResposeCount.Text = UnResposeCount.ToString();
            labMustBoundFactors_Un.Text = MustBoundFactors_Un.ToString();
            // These labels are hidden when nothing is missing and shown again when a later
            // reload finds a non-zero count.
            if (MustBoundFactors_Un == 0)
            {
                lablabMustBoundmemo.Visible = false;
                labMustBoundFactors_Un.Visible = false;
                labMustBoundUnit.Visible = false;
            }
            else
            {
                lablabMustBoundmemo.Visible = true;
                labMustBoundFactors_Un.Visible = true;
                labMustBoundUnit.Visible = true;
            }

        }
    }
}
