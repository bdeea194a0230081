/*
 * Counts how far a bid's evaluation factors are bound and answered, shows those counts in a
 * collapsible panel, and decides through IsVerifyPass whether the next step may go on. LoadData
 * runs LoadBoundAndFill only when Consts.IsIntelligent is set. That method reads
 * EvaluationFactors.xml, RespItem.xml and the self-evaluation file under Consts.EditPath, derives
 * the counts and the IsHasNo… flags, and then InitData copies the counts into the labels.
 * IsVerifyPass reads those flags and, when they allow it, rereads the files for the interactive
 * compliance check, so a load must come first. The two buttons raise FormFinishedActionEvent with
 * a fixed action name for the host to act on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Comm.Library;
using LogHelper = Comm.Library.Log.LogHelper;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.Res;
using WELRITEC.BidFileDataCheckV2.InterfaceBase;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.EvaluationFactorsModels;
using WELRITEC.FrmMessageBox;
using WELRITEC.BidFileDataCheckV2.Model;
using WELRITEC.BaseHelper;


namespace WELRITEC.BidFileDataCheckV2.Controls
{
    /// <summary>
    /// 指标绑定 应答 检查
    /// </summary>
    public partial class CtrlFactorBoundAddFill : UserControl,IDataCheckItem
    {
        /// <summary>
        /// Holds the message template for GetAllFinalFactor's error path; the template keeps a {0}
        /// slot for the exception message.
        /// </summary>
        private string lagValue = "";
        #region Property
        /// <summary>
        /// 应答的指标数量
        /// </summary>
        public int ResposeCount { get; set; }
        /// <summary>
        /// 未应答
        /// </summary>
        public int UnResposeCount { get; set; }
        /// <summary>
        /// 已绑定的指标数量
        /// </summary>
        public int BoundCount { get; set; }
        /// <summary>
        /// 未绑定
        /// </summary>
        public int UnBoundCount { get; set; }


        /// <summary>
        /// 未绑定的必须指标
        /// </summary>
        public int MustBoundFactors_Un { get; set; }

        /// <summary>
        /// Returned and replaced through the CheckType property.
        /// </summary>
        private string checkType ="FactorBoundAddFill" ;
        /// <summary>
        /// Both flags start true, so IsVerifyPass refuses to continue until a load clears them. A
        /// load that finds a must-bound factor unbound, or fails, sets them true again.
        /// </summary>
        public bool IsHasNoFillFactor = true;
        public bool IsHasNoMustBoundFactor = true;
        /// <summary>
        /// Feeds the prefix that the SerialNumber setter builds for the header title.
        /// </summary>
        private int serialNumber = 2;
        /// <summary>
        /// Combined with SerialNumber into the header title; changing it has no visible effect
        /// until the SerialNumber setter runs again.
        /// </summary>
        public string CheckItemName = "评审指标响应";
        /// <summary>
        /// Set by GetFactorFillInfo: true when the self-evaluation file exists, false when it is
        /// missing, and IsVerifyPass turns false into a data-loss message.
        /// </summary>
        public bool IsHasNoSelfEvaluatesXml = true;

        /// <summary>
        /// 去绑定事件
        /// </summary>
        public event GoBoundFactor GoBoundFactorEvent;
        /// <summary>
        /// 去应答
        /// </summary>
        public event GoResposeFactor GoResposeFactorEvent;



        /// <summary>
        /// Starts from Consts.IsIntelligent, the same switch LoadData uses; LoadBoundAndFill sets
        /// it false when there are no factors to show.
        /// </summary>
        private bool isVisible = Consts.IsIntelligent;
        #endregion
        #region 委托



        /// <summary>
        /// 去绑定事件
        /// </summary>
        public delegate void GoBoundFactor();
        /// <summary>
        /// 去应答
        /// </summary>
        public delegate void GoResposeFactor();

        #endregion


        public CtrlFactorBoundAddFill()
        {
            InitializeComponent();
        }

        public string CheckType
        {
            get { return checkType; }
            set { checkType = value; }
        }


        public int SerialNumber
        {
            get { return serialNumber; }
            set
            {
                serialNumber = value;
                // With serialNumber 2 and the default name this gives "02评审指标响应", the same text
                // the designer sets; the prefix is a literal 0 followed by the number.
                pnl_FactorInfoHeader.CheckItemName = string.Format("0{0}{1}", serialNumber, CheckItemName);
            }
        }



        /// <summary>
        /// 去绑定或去应答事件
        /// </summary>
        public event FormFinishedActionHandle FormFinishedActionEvent;

        public int ControlHeight { get; set; }

        public bool IsVisible
        {
            get { return isVisible; }
            set { isVisible = value; }
        }

        /// <summary>
        /// 校验是否通过
        /// </summary>
        /// <returns></returns>
        public bool IsVerifyPass()
        {
            // The checks run in a fixed order and stop at the first failure, so the user sees one
            // message at a time: unbound must-bound factors, then unanswered factors, then a
            // missing self-evaluation file, and only then the compliance check.
            if (IsHasNoMustBoundFactor)
            {
                FrmMessage.ShowModal("招标要求必须绑定的指标您还没有绑定完成！");
                return false;
            }
            else if (IsHasNoFillFactor)
            {
                FrmMessage.ShowModal("招标要求应答的指标您还没有应答完成！");
                return false;
            }
            else if (!IsHasNoSelfEvaluatesXml)
            {
                FrmMessage.ShowModal("指标应答数据丢失！请重启软件后再试。");
                return false;
            }
            else
            {
                // The tip text from CheckComplianceValue is discarded here, because that method
                // shows its own dialogs.
                string tipStr = "";
                if (Consts.IsIntelligent)
                {
                    if (!CheckComplianceValue(out tipStr))
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        public bool LoadData()
        {
            // Outside the intelligent mode nothing is read and true is returned, so the flags and
            // labels keep their initial values.
            if (Consts.IsIntelligent)
                return LoadBoundAndFill();
            else
                return true;
        }


        /// <summary>
        /// 展开或者折叠事件
        /// </summary>
        /// <param name="isShow"></param>
        private void pnl_FactorInfoHeader_EventShowOrHideDetails(bool isShow)
        {
            // Adds or removes the detail panel's height so the control grows and shrinks with it;
            // this relies on the header alternating show and hide calls.
            pnl_FactorInfo.Visible = isShow;
            if (isShow)
            {
                this.Height += pnl_FactorInfo.Height;
            }
            else
            {
                this.Height -= pnl_FactorInfo.Height;
            }
        }


        #region 事件

        #region 绑定

        private void btnBound_Click(object sender, EventArgs e)
        {
            // The string tells the handler which action was chosen; nothing happens when no
            // handler is attached.
            if (FormFinishedActionEvent != null)
                FormFinishedActionEvent("BindFactor");
        }
        #endregion

        #region 应答
        /// <summary>
        /// 去应答
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRespose_Click(object sender, EventArgs e)
        {
            // Raises the same event as the bind button, with "ResposeFactor" as the action name.
            if (FormFinishedActionEvent != null)
                FormFinishedActionEvent("ResposeFactor");
        }

        /// <summary>
        /// 获取绑定和应答数据
        /// </summary>
        /// <returns></returns>
        public List<RespItemInfo> GetResponseItem()
        {
            string resXmlPath = System.IO.Path.Combine(Consts.EditPath, "RespItem.xml");
            // A missing file yields null rather than an empty list; CalcFactorInfo and
            // CalcMustBoundFactors_UnBound both accept null.
            if (!File.Exists(resXmlPath))
            {
                return null;
            }
            // The file is deserialized with "respItems" as its root element name.
            List<RespItemInfo> respItemInfos = XmlSerializerHelper.DeserializerFromFile<List<RespItemInfo>>(resXmlPath, "respItems");
            return respItemInfos;
        }
        #endregion
        #endregion
        #region 加载数据信息


        /// <summary>
        /// 获取所有指标
        /// </summary>
        /// <param name="isHavePrice"></param>
        /// <param name="isHaveBill"></param>
        /// <param name="isOnlyPrice"></param>
        /// <returns></returns>
        public List<Factor> GetAllFinalFactor(bool isHavePrice, bool isHaveBill, bool isOnlyPrice)
        {
            List<Factor> list_factors = new List<Factor>();
            var factor_path = System.IO.Path.Combine(Consts.EditPath, "EvaluationFactors.xml");
            try
            {
                var packEvalFactors = XmlSerializerHelper.DeserializerFromFile<PackEvalFactors>(factor_path);
                // Price-only mode, which also needs isHavePrice, takes the price factors and, with
                // a bill, the bill-of-quantities factors. Every other combination starts from the
                // compliance and score factors and then adds price and bill factors by the same
                // rules.
                if (isOnlyPrice && isHavePrice)
                {
                    list_factors.AddRange(packEvalFactors.PriceFactors);
                    if (isHaveBill)
                    {
                        list_factors.AddRange(packEvalFactors.BoqFactors);
                    }
                }
                else
                {
                    list_factors.AddRange(packEvalFactors.ComplianceFactors);
                    list_factors.AddRange(packEvalFactors.ScoreFactors);
                    if (isHavePrice)
                    {
                        list_factors.AddRange(packEvalFactors.PriceFactors);
                        if (isHaveBill)
                        {
                            list_factors.AddRange(packEvalFactors.BoqFactors);
                        }
                    }
                }
                // The gathered top-level factors are passed to PackEvalFactors.GetAllFinalFactor,
                // and its result is returned in place of list_factors.
                return packEvalFactors.GetAllFinalFactor(list_factors);
            }
            catch (Exception ex)
            {

                // On failure the template is looked up under key Tips1 when the language helper
                // supports it, filled with the exception message, shown, and logged together with
                // the file path.
                lagValue = "获取所有指标节点数据错误：{0}";
                if (Consts.GetLangHelperInstance().GetIsSupportLanguage())
                {
                    lagValue = Consts.GetLangHelperInstance().GetValueByKey("Tips1", lagValue);
                }
                string msg = string.Format(lagValue, ex.Message);
                FrmMessage.Show(msg);
                LogHelper.WriteLog("获取所有指标错误：", ex);
                LogHelper.WriteLog("文件路径:" + factor_path);
            }
            // Reached only after an exception. The list may be empty or may hold factors added
            // before the failure, and LoadBoundAndFill treats an empty list as having no factors.
            return list_factors;
        }

        /// <summary>
        /// 计算绑定指标的个数
        /// </summary>
        /// <returns></returns>
        private int CalcFactorInfo(List<RespItemInfo> respItemInfos)
        {
            int count = 0;
            try
            {
                // Counts distinct EvalFactorId values, so several response items for one factor
                // count once: ids A, A, B give 2. Null or empty input gives 0.
                if (respItemInfos != null && respItemInfos.Count > 0)
                {

                    List<string> facIds = new List<string>();
                    foreach (var respItemInfo in respItemInfos)
                    {
                        if (!facIds.Contains(respItemInfo.EvalFactorId))
                        {
                            facIds.Add(respItemInfo.EvalFactorId);
                        }
                    }
                    count = facIds.Count;
                }

            }
            catch (Exception ex)
            {
                // Errors are shown and logged, and 0 is returned because count is assigned only
                // after the loop.
                string msgStr = "计算响应点个数异常：" + ex;
                FrmMessage.Show(msgStr);
                LogHelper.WriteLog(msgStr, ex);
            }
            return count;
        }

        /// <summary>
        /// 加载绑定和应答
        /// </summary>
        public bool LoadBoundAndFill()
        {
            try
            {
                List<Factor> factors = GetAllFinalFactor(Consts.IsHavePrice, Consts.IsHaveBill, Consts.IsOnlyPrice);

                if (factors != null && factors.Count > 0)
                {

                    // Keeps every factor except those that are both on-site verification and
                    // system-collected; GetAnswerFactorCount applies the same filter to the
                    // answered counts.
                    factors = factors.FindAll(o => o.ScoreType_E != EnumScoreType.OnSiteVerification || !o.IsSystemToCollect);
                    // If the filter leaves nothing, the panel is hidden as when there are no factors.
                    if (factors != null && factors.Count > 0)
                    {
                        List<RespItemInfo> respItemInfos = GetResponseItem();

                        // The bound count is the number of distinct factor ids in RespItem.xml,
                        // and the unbound count is the rest: 10 factors with 7 bound ids give 3
                        // unbound.
                        int resposeCount = CalcFactorInfo(respItemInfos);
                        int unResposeCount = factors.Count - resposeCount;

                        var mustBoundFactors = factors.FindAll(o => o.IsMustBoundFile);
                        // Also sets IsHasNoMustBoundFactor as a side effect.
                        int mustBoundFactors_UnCount = CalcMustBoundFactors_UnBound(respItemInfos, mustBoundFactors);


                        // Also sets IsHasNoSelfEvaluatesXml; a null result leaves the answered
                        // count at 0.
                        var fillFactorContents = GetFactorFillInfo();

                        int currItemCount = 0;
                        int checkItemCount = 0;
                        int allItemCount = 0;
                        GetAnswerFactorCount(out currItemCount, out allItemCount, fillFactorContents);
                        // Unanswered items are the filtered leaf compliance and score factors
                        // minus those that have a non-empty answer.
                        checkItemCount = allItemCount - currItemCount;
                        // The flag is cleared only when there is at least one item and every item
                        // is answered, for example 12 of 12. With 11 of 12, or with no items at
                        // all, it keeps its previous value.
                        if (allItemCount > 0 && currItemCount > 0 && !(checkItemCount > 0))
                        {
                            //赋值是否有遗漏应答，如果有遗漏应答则不能进入下一步
                            IsHasNoFillFactor = false;
                        }
                        // The counts from RespItem.xml go to BoundCount and UnBoundCount, and the
                        // answered counts from the self-evaluation file go to ResposeCount and
                        // UnResposeCount, before InitData shows them.
                        BoundCount = resposeCount;
                        UnBoundCount = unResposeCount;
                        ResposeCount = currItemCount;
                        UnResposeCount = checkItemCount;
                        MustBoundFactors_Un = mustBoundFactors_UnCount;
                        InitData();
                    }
                    else
                    {
                        // With nothing to show, the control hides itself, and the flags keep
                        // whatever values they already had.
                        this.Visible = false;
                        IsVisible = false;
                    }
                }
                else
                {
                    this.Visible = false;
                    IsVisible = false;
                }


                return true;
            }
            catch (Exception ex)
            {
                // Any failure above, including a failed factor-file read inside
                // GetAnswerFactorCount, marks answers as incomplete so IsVerifyPass blocks, and
                // the method returns false.
                IsHasNoFillFactor = true;
                FrmMessage.ShowModal("获取指标数量时出错");
                LogHelper.WriteLog("设置指标数量时出错", ex);
                return false;
            }
        }


        /// <summary>
        /// 计算必须绑定的文件指标，未绑定的文件指标个数
        /// </summary>
        /// <param name="respItemInfos"></param>
        /// <param name="mustBoundFactors"></param>
        /// <returns></returns>
        private int CalcMustBoundFactors_UnBound(List<RespItemInfo> respItemInfos, List<Factor> mustBoundFactors)
        {

            int count = 0;
            try
            {
                if (mustBoundFactors != null && mustBoundFactors.Count > 0)
                {
                    List<string> facIds = new List<string>();
                    foreach (var respItemInfo in mustBoundFactors)
                    {
                        // A factor is matched by its Code, or by its Id when Code is empty,
                        // against EvalFactorId in the response items.
                        string factorId = string.IsNullOrEmpty(respItemInfo.Code) ? respItemInfo.Id : respItemInfo.Code;
                        // With no response file every must-bound factor counts as unbound;
                        // duplicate ids are counted once.
                        if (respItemInfos == null || respItemInfos.Find(o => o.EvalFactorId == factorId) == null)
                        {
                            if (!facIds.Contains(factorId))
                            {
                                facIds.Add(factorId);
                            }
                        }
                    }
                    count = facIds.Count;
                    // The flag is set on every load that reaches this point, so a reload with
                    // every must-bound factor bound clears a block left by an earlier load.
                    if (facIds.Count == 0)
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
                    // No must-bound factors means nothing can block binding.
                    IsHasNoMustBoundFactor = false;

                }

            }
            catch (Exception ex)
            {
                // On error the flag is set to block, and the message is shown and logged.
                IsHasNoMustBoundFactor = true;
                string msgStr = "计算响应点个数异常：" + ex;
                FrmMessage.Show(msgStr);
                LogHelper.WriteLog(msgStr, ex);
            }
            return count;
        }
        #endregion

        #region 检查符合性是否符合招标要求


        /// <summary>
        /// 校验符合性的值是否和文件一致
        /// </summary>
        /// <param name="tipString"></param>
        /// <returns></returns>
        public bool CheckComplianceValue(out string tipString)
        {
            tipString = "";
            try
            {
                // The factor file and the self-evaluation file are read again, so the check
                // reflects edits made since LoadData; reading the answers also refreshes
                // IsHasNoSelfEvaluatesXml.
                string factorPath = Path.Combine(Consts.EditPath, "EvaluationFactors.xml");
                var packEvalFactors = XmlSerializerHelper.DeserializerFromFile<PackEvalFactors>(factorPath);
                var fillFactorContents = GetFactorFillInfo();//读取应答表
                // Only the compliance factors, passed through PackEvalFactors.GetAllFinalFactor,
                // are checked here.
                var complianceFactors = packEvalFactors.GetAllFinalFactor(packEvalFactors.ComplianceFactors);

                if (complianceFactors != null && complianceFactors.Count > 0)
                {
                    foreach (var item in complianceFactors)
                    {

                        // Uses the same id rule as the binding count: Code, or Id when Code is
                        // empty.
                        string factorId = string.IsNullOrEmpty(item.Code) ? item.Id : item.Code;
                        var fillFactorContent = fillFactorContents.GetSelfEvaluateItemByEvalFactorId(factorId);
                        if (fillFactorContent != null && !string.IsNullOrEmpty(fillFactorContent.SelfEvaluateValue))
                        {
                            // Each contradicting compliance answer is asked about: Yes goes on to
                            // the rest, No blocks the step. Empty answers are skipped, and the
                            // comparison is an exact string match.
                            if (item.CorrectResult != fillFactorContent.SelfEvaluateValue)
                            {
                                // An answer of "01" is shown as 是, and any other value as 否, in
                                // the prompt.
                                string currValue = fillFactorContent.SelfEvaluateValue == "01" ? "是" : "否";
                                tipString = string.Format("指标“{0}”您选择了“{1}”，这不符合招标要求，是否继续?", item.Name, currValue);
                                if (FrmMessage.Show(tipString, FrmMessageType.ConfirmYesNo) == DialogResult.Yes)
                                {
                                    continue;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                        }
                    }
                    // Reached when every contradicting answer was accepted or when none
                    // contradicted.
                    return true;
                }
                else
                {
                    // Having no compliance factors also passes.
                    return true;
                }

            }
            catch (Exception ex)
            {
                // Any exception fails the check, with a restart hint in tipString and a modal
                // message.
                tipString = "对符合性指标校验时出错，请重启软件后再试";
                FrmMessage.ShowModal(tipString);
                LogHelper.WriteLog("对符合性指标校验时出错", ex);
                return false;
            }
        }

        /// <summary>
        /// 获取应答指标数据
        /// </summary>
        /// <returns></returns>
        private SelfEvaluates GetFactorFillInfo()
        {
            SelfEvaluates selfEvaluates = null;

            // The file name comes from Consts.SelfEvaluatesPath, joined to Consts.EditPath.
            if (File.Exists(Path.Combine(Consts.EditPath, Consts.SelfEvaluatesPath)))
            {
                IsHasNoSelfEvaluatesXml = true;
                selfEvaluates = XmlSerializerHelper.DeserializerFromFile<SelfEvaluates>(Path.Combine(Consts.EditPath, Consts.SelfEvaluatesPath));
            }
            else
            {
                // A missing file returns null and sets the flag false, which IsVerifyPass turns
                // into a data-loss message.
                IsHasNoSelfEvaluatesXml = false;
                LogHelper.WriteLog("SelfEvaluatesXMLName.Xml不存在，路径：" + Path.Combine(Consts.EditPath, Consts.SelfEvaluatesPath));
            }
            return selfEvaluates;
        }

        /// <summary>
        /// 应答指标的个数
        /// </summary>
        /// <param name="resCount"></param>
        /// <param name="allItemCount"></param>
        private void GetAnswerFactorCount(out int resCount, out int allItemCount, SelfEvaluates selfEvaluateValues)
        {

            // No try block guards this read; a failure propagates to LoadBoundAndFill's handler.
            string factorPath = Path.Combine(Consts.EditPath, "EvaluationFactors.xml");
            var packEvalFactors = XmlSerializerHelper.DeserializerFromFile<PackEvalFactors>(factorPath);
            resCount = 0;
            allItemCount = 0;
            if (packEvalFactors != null)
            {
                List<Factor> allFactors = new List<Factor>();
                // Price and bill factors are left out, so answers are counted over compliance and
                // score factors only, whatever GetAllFinalFactor included.
                allFactors.AddRange(packEvalFactors.ComplianceFactors);
                allFactors.AddRange(packEvalFactors.ScoreFactors);

                // Works on the leaf factors from GetEndNodeList rather than on
                // PackEvalFactors.GetAllFinalFactor.
                var items = GetEndNodeList(allFactors);

                items = items.FindAll(o => o.ScoreType_E != EnumScoreType.OnSiteVerification || !o.IsSystemToCollect);
                // allItemCount counts every remaining leaf, while resCount counts only leaves with
                // a self-evaluation entry whose value is not empty; a null selfEvaluateValues
                // therefore gives 0 answered.
                allItemCount = items.Count;
                foreach (var item in items)
                {
                    string factorId = string.IsNullOrEmpty(item.Code) ? item.Id : item.Code;
                    if (selfEvaluateValues != null)
                    {
                        var selfEvaluateItem = selfEvaluateValues.GetSelfEvaluateItemByEvalFactorId(factorId);
                        if (selfEvaluateItem != null)
                        {
                            if (!string.IsNullOrEmpty(selfEvaluateItem.SelfEvaluateValue))
                                resCount++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Flattens a factor tree depth first into its leaves. A factor with children is replaced
        /// by its children's leaves, one with an empty child list is kept, and one whose
        /// ChildFactorList is null is dropped: for A with children B (empty list) and C (null
        /// list), the result is [B].
        /// </summary>
        public static List<Factor> GetEndNodeList(List<Factor> factorList)
        {
            List<Factor> resultFactorList = new List<Factor>();
            foreach (var fac in factorList)
            {
                if (fac.ChildFactorList != null && fac.ChildFactorList.Count > 0)
                {
                    resultFactorList.AddRange(GetEndNodeList(fac.ChildFactorList));
                }
                else if (fac.ChildFactorList != null && fac.ChildFactorList.Count <= 0)
                {
                    resultFactorList.Add(fac);
                }
            }
            return resultFactorList;

        }


        #endregion


        #region 初始化数据
        /// <summary>
        /// 初始化数据
        /// </summary>
        public void InitData()
        {
            labBoundCount.Text = BoundCount.ToString();
            labUnBoundCount.Text = UnBoundCount.ToString();

            labResposeCount.Text = ResposeCount.ToString();
            labUnResposeCount.Text = UnResposeCount.ToString();
            labMustBoundFactors_Un.Text = MustBoundFactors_Un.ToString();
            // With no unbound must-bound factors, the whole "其中必须绑定的 n 个" group is hidden instead
            // of showing 0.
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


        #endregion
    }
}
