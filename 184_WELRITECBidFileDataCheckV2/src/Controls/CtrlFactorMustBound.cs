/*
 * Shows a bid-file check card that counts how many evaluation factors have response points bound
 * to them and whether any factor the tender marks as must-bind is still unbound. LoadData calls
 * LoadBound, except in intelligent mode where nothing is loaded. LoadBound gets the factors from
 * EvaluationFactors.xml through GetAllFinalFactor, filters them by the bid-file make type, reads
 * RespItem.xml through GetResponseItem, and turns both into three counts that InitData writes to
 * the labels. The same pass sets IsHasNoMustBoundFactor, which IsVerifyPass reads, so LoadData
 * must run before verification; the flag starts true, so verification fails until a load clears
 * it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Comm.Controls.VCL;
using Comm.Library.XML;
using WELRITEC.Internationalized;
using WELRITEC.FrmMessageBox;
using System.IO;
using WELRITEC.BidFileDataCheckV2.InterfaceBase;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.EvaluationFactorsModels;

namespace WELRITEC.BidFileDataCheckV2.Controls
{
    /// <summary>
    /// 设置指标数量
    /// </summary>
    public partial class CtrlFactorMustBound : UserControl, IDataCheckItem
    {
        public delegate void GoBoundFactor();

        public event GoBoundFactor GoBoundFactorEvent;

        public delegate void GoResposeFactor();

        public event GoResposeFactor GoResposeFactorEvent;

        /// <summary>
        /// Number of distinct EvalFactorId values among the response items, set by LoadBound and
        /// shown by InitData.
        /// </summary>
        public int BoundCount { get; set; }

        /// <summary>
        /// Applicable final factors minus BoundCount; for example 10 factors and 7 distinct bound
        /// ids give 3.
        /// </summary>
        public int UnBoundCount { get; set; }

        /// <summary>
        /// Count of must-bind factors that have no response item whose EvalFactorId equals the
        /// factor's Code, or its Id when Code is empty.
        /// </summary>
        public int MustBoundFactors_Un { get; set; }

        /// <summary>
        /// Holds the error-message format in GetAllFinalFactor; it is reset to the default text
        /// before each optional translation.
        /// </summary>
        string lagValue = "";
        /// <summary>
        /// 文件中是否填写了指标
        /// </summary>
        public bool IsHasNoFillFactor = true;
        /// <summary>
        /// 是否存在必须绑定的指标但未绑定
        /// </summary>
        public bool IsHasNoMustBoundFactor = true;

        /// <summary>
        /// Combined with SerialNumber by the SerialNumber setter to build the header title.
        /// </summary>
        public string CheckItemName = "评审指标响应";
        public bool IsHasNoSelfEvaluatesXml = true;
        string checkType = "FactorMustBound";
        int serialNumber = 2;
        /// <summary>
        /// In intelligent mode the card starts hidden, which matches LoadData returning without
        /// loading anything.
        /// </summary>
        bool isVisible = (!Consts.IsIntelligent);

        public CtrlFactorMustBound()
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

        public int SerialNumber
        {
            get
            {
                return serialNumber;
            }

            set
            {
                serialNumber = value;
                // The format adds a literal leading "0", so serial number 3 gives "03评审指标响应" and
                // 12 gives "012评审指标响应".
                pnl_FactorInfoHeader.CheckItemName = string.Format("0{0}{1}", serialNumber, CheckItemName);
            }
        }

        /// <summary>
        /// Raised by btnBound_Click with "BindFactor", leaving the host to open the binding step.
        /// </summary>
        public event FormFinishedActionHandle FormFinishedActionEvent;

        public int ControlHeight { get; set; }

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
        /// 是否校验通过
        /// </summary>
        /// <returns></returns>
        public bool IsVerifyPass()
        {
            // The flag is only accurate after LoadBound; an exception while counting also sets it
            // true, so errors block verification.
            if (IsHasNoMustBoundFactor == true)
            {
                // The modal dialog must be closed before false is returned to the caller.
                FrmMessage.ShowModal("招标要求必须绑定的指标您还没有绑定完成！");
                return false;
            }
            return true;
        }
        /// <summary>
        /// 重写卡片的加载数据（负责绑定，后去数据等）
        /// </summary>
        /// <returns></returns>
        public bool LoadData()
        {
            // No files are read here, so the counts stay 0 and IsHasNoMustBoundFactor keeps
            // whatever value it already had.
            if (Consts.IsIntelligent)
            {
                return true;
            }
            else
            {
                return LoadBound();
            }
        }

        #region 界面相关

        /// <summary>
        /// 展开或隐藏时处理显示
        /// </summary>
        /// <param name="isShow"></param>
        private void pnl_FactorInfoHeader_EventShowOrHideDetails(bool isShow)
        {
            // The card height changes by the detail panel's height (73 px in the designer), so a
            // 122 px card becomes 49 px when hidden and 122 px again when shown.
            pnl_FactorInfo.Visible = isShow;
            if (isShow)
            {
                Height = Height + pnl_FactorInfo.Height;
            }
            else
            {
                Height = Height - pnl_FactorInfo.Height;
            }
        }

        private void btnBound_Click(object sender, EventArgs e)
        {
            FormFinishedActionEvent?.Invoke("BindFactor");
        }
        /// <summary>
        /// 获取响应点
        /// </summary>
        /// <returns></returns>
        public List<RespItemInfo> GetResponseItem()
        {

            // A missing RespItem.xml gives null. Callers take this as no bindings: BoundCount
            // becomes 0 and every must-bind factor counts as unbound.
            string respfilePath = Path.Combine(Consts.EditPath, "RespItem.xml");
            if (!File.Exists(respfilePath))
            {
                return null;
            }
            else
            {
                // "respItems" is the root element name the file is deserialized under.
                List<RespItemInfo> respItemInfos = XmlSerializerHelper.DeserializerFromFile<List<RespItemInfo>>(respfilePath, "respItems");
                return respItemInfos;
            }
        }

        /// <summary>
        /// 获取指标集合
        /// </summary>
        /// <param name="isHavePrice">是否存在价格表</param>
        /// <param name="isHaveBill">是否存在清单表</param>
        /// <param name="isOnlyPrice">是否仅仅加载价格表</param>
        /// <returns></returns>
        public List<Factor> GetAllFinalFactor(bool isHavePrice, bool isHaveBill, bool isOnlyPrice)
        {
            // If deserialization throws, this list is returned as it stands, empty or partly
            // filled, after the error is shown.
            List<Factor> factors = new List<Factor>();
            string factorFileName = Path.Combine(Consts.EditPath, "EvaluationFactors.xml");
            try
            {

                PackEvalFactors packEvalFactors = XmlSerializerHelper.DeserializerFromFile<PackEvalFactors>(factorFileName);
                // Price-only mode applies only when a price table exists. For example, isOnlyPrice
                // true with isHavePrice false falls to the else branch and loads compliance and
                // score factors. Bill (BOQ) factors are added only when price factors are.
                if (isOnlyPrice && isHavePrice)
                {
                    //只加载价格表&&是否存在价格表
                    //价格表指标
                    factors.AddRange(packEvalFactors.PriceFactors);
                    if (isHaveBill)
                    {
                        //是否加载清单表&&是否存在清单表
                        //清单表指标
                        factors.AddRange(packEvalFactors.BoqFactors);
                    }

                }
                else
                {
                    factors.AddRange(packEvalFactors.ComplianceFactors); //符合性
                    factors.AddRange(packEvalFactors.ScoreFactors);
                    if (isHavePrice)
                    {
                        //价格表指标
                        factors.AddRange(packEvalFactors.PriceFactors);
                        if (isHaveBill)
                        {
                            //清单表指标
                            factors.AddRange(packEvalFactors.BoqFactors);
                        }
                    }
                }
                // The chosen factor groups go to the package's own GetAllFinalFactor, and its
                // result is what LoadBound counts as the applicable factors.
                return packEvalFactors.GetAllFinalFactor(factors);
            }
            catch (Exception ex)
            {
                lagValue= "获取所有指标节点数据错误：{0}";
                // When a supported language is active, the format comes from the "Tips1" key, with
                // the Chinese text as the fallback; it is then filled with ex.Message.
                if (Consts.GetLangHelperInstance().GetIsSupportLanguage())
                {
                    //国际化
                    lagValue = Consts.GetLangHelperInstance().GetValueByKey("Tips1", lagValue);
                }
                string tips = string.Format(lagValue, ex.Message);
                // The error is shown non-modally and logged with the factor file path, so the
                // caller still gets the partial list.
                FrmMessage.Show(tips);
                Comm.Library.Log.LogHelper.WriteLog("获取所有指标错误：", ex);
                Comm.Library.Log.LogHelper.WriteLog("文件路径:" + factorFileName);
            }

            return factors;
        }
        /// <summary>
        /// 计算绑定数量
        /// </summary>
        /// <param name="respItemInfos"></param>
        /// <returns></returns>
        int CalcFactorInfo(List<RespItemInfo> respItemInfos)
        {
            int facCount = 0;
            try
            {
                // Null or empty input gives 0. Otherwise duplicate ids count once, so items with
                // ids A, A, B give 2.
                if (respItemInfos != null && respItemInfos.Count > 0)
                {
                    List<string> factorDicts = new List<string>();
                    foreach (var info in respItemInfos)
                    {
                        if (!factorDicts.Contains(info.EvalFactorId))
                        {
                            factorDicts.Add(info.EvalFactorId);
                        }
                    }
                    facCount = factorDicts.Count;
                }
            }
            catch (Exception ex)
            {
                // The message includes the whole exception text, stack trace included, not just
                // its message.
                string msg = "计算响应点个数异常：" + ex;
                FrmMessage.Show(msg);
                Comm.Library.Log.LogHelper.WriteLog(msg, ex);
            }

            return facCount;
        }
        /// <summary>
        /// 加载绑定指标情况
        /// </summary>
        public bool LoadBound()
        {
            try
            {
                //所有指标
                List<Factor> allFactorInfos = GetAllFinalFactor(Consts.IsHavePrice, Consts.IsHaveBill, Consts.IsOnlyPrice);
                // With no factors the card hides itself and clears the must-bind flag, so
                // IsVerifyPass passes.
                if (allFactorInfos != null && allFactorInfos.Count > 0)
                {
                    //所有终节点指标
                    List<Factor> allFinalFactor = new List<Factor>();
                    // When evaluation and bid types are consistent, only factors for the current
                    // make type are kept, together with those marked "00" or left empty, which the
                    // branches treat as shared. With make type "02" and factor types "01", "02",
                    // "00" and null, three factors remain.
                    if (Consts.IsEvalBidTypeConsistent)
                    {
                        //评报价类型一致
                        if (Consts.BidFileMakeType == "02")
                        {
                            //线上，加载线上及通用
                            allFinalFactor = allFactorInfos.FindAll(o => "02".Equals(o.EvalBidType ?? "") || string.IsNullOrEmpty(o.EvalBidType) || "00".Equals(o.EvalBidType ?? ""));
                        }
                        else if (Consts.BidFileMakeType == "01")
                        {
                            //线下，加载线下及通用
                            allFinalFactor = allFactorInfos.FindAll(o => "01".Equals(o.EvalBidType ?? "") || string.IsNullOrEmpty(o.EvalBidType) || "00".Equals(o.EvalBidType ?? ""));
                        }
                        else
                        {
                            //加载全部
                            allFinalFactor = allFactorInfos;
                        }
                    }
                    else
                    {
                        //加载全部
                        allFinalFactor = allFactorInfos;
                    }
                    // An empty filtered list hides the card and clears the flag, the same as
                    // having no factors at all.
                    if (allFinalFactor != null && allFinalFactor.Count > 0)
                    {
                        //当前文档响应点数据
                        List<RespItemInfo> respItemInfos = GetResponseItem();
                        //已绑定指标
                        int countBoundFactor = CalcFactorInfo(respItemInfos);
                        //未绑定指标
                        int countUnBoundFactor = allFinalFactor.Count - countBoundFactor;
                        //必须绑定的指标
                        List<Factor> mustBoundFactors = allFinalFactor.FindAll(o => o.IsMustBoundFile == true);
                        //未绑定的必须绑定指标数量
                        int mustBoundFactors_Un_count = CalcMustBoundFactors_UnBound(respItemInfos, mustBoundFactors);

                        BoundCount = countBoundFactor;
                        UnBoundCount = countUnBoundFactor;
                        MustBoundFactors_Un = mustBoundFactors_Un_count;
                        // InitData runs only after all three properties are set, because it reads
                        // them to fill the labels.
                        InitData();
                    }
                    else
                    {
                        IsHasNoMustBoundFactor = false;
                        Visible = false;
                        IsVisible = false;
                    }

                }
                else
                {
                    IsHasNoMustBoundFactor = false;
                    Visible = false;
                    IsVisible = false;
                }
                // Returns true whether the card is shown or hidden; false means only that an
                // exception occurred.
                return true;
            }
            catch (Exception ex)
            {
                // Sets IsHasNoFillFactor and reports the failure through the false return value,
                // after the modal message is closed.
                IsHasNoFillFactor = true;

                FrmMessage.ShowModal("获取指标数量时出错");
                Comm.Library.Log.LogHelper.WriteLog("设置指标数量时出错", ex);
                return false;
            }
        }

        /// <summary>
        /// 计算必须绑定的未绑定指标数量
        /// </summary>
        /// <param name="respItemInfos"></param>
        /// <param name="mustBoundFactors"></param>
        /// <returns></returns>
        int CalcMustBoundFactors_UnBound(List<RespItemInfo> respItemInfos, List<Factor> mustBoundFactors)
        {
            int facCount = 0;
            try
            {
                if (mustBoundFactors != null && mustBoundFactors.Count > 0)
                {
                    List<string> unFactorDicts = new List<string>();
                    foreach (var o in mustBoundFactors)
                    {
                        // A factor is identified by its Code, or by its Id when Code is empty. For
                        // example, Code "" and Id "F1" match items whose EvalFactorId is "F1".
                        string factorId = string.IsNullOrEmpty(o.Code) ? o.Id : o.Code;
                        // With no response file, every must-bind factor is counted as unbound.
                        var findItem = respItemInfos == null ? null : respItemInfos.Find(o1 => o1.EvalFactorId == factorId);
                        // Factors that share an identifying key are counted only once.
                        if (findItem == null && !unFactorDicts.Contains(factorId))
                        {                            
                            //不存在该指标的响应点
                            unFactorDicts.Add(factorId);
                        }                        
                    }
                    facCount = unFactorDicts.Count;
                    // This is the only place that clears the flag once must-bind factors exist;
                    // an unbound one, or the catch below, sets it back to true.
                    if(unFactorDicts.Count == 0)
                    {
                        //说明指标已绑定完成
                        IsHasNoMustBoundFactor = false;
                    }
                    else
                    {
                        IsHasNoMustBoundFactor = true;
                    }
                }else
                {
                    //不存在必须绑定的指标
                    IsHasNoMustBoundFactor = false;                    
                }                                
            }
            catch (Exception e)
            {
                // Any error counts as unbound factors remaining, so verification is blocked rather
                // than passed.
                IsHasNoMustBoundFactor = true;
                string msg = "计算响应点个数异常：" + e;
                FrmMessage.Show(msg);
                Comm.Library.Log.LogHelper.WriteLog(msg, e);
            }

            return facCount;
        }

        /// <summary>
        /// 获取列表中的终节点
        /// </summary>
        /// <param name="factorList"></param>
        /// <returns></returns>
        public static List<Factor> GetEndNodeList(List<Factor> factorList)
        {
            // Walks the factor tree depth-first. A factor with a non-null, empty child list counts
            // as an end node, and a factor whose child list is null is skipped. For example, A
            // with children B (empty list) and C (child D, empty list) gives [B, D].
            List<Factor> endNode = new List<Factor>();
            foreach (Factor factor in factorList)
            {
                if (factor.ChildFactorList != null && factor.ChildFactorList.Count > 0)
                {
                    endNode.AddRange(GetEndNodeList(factor.ChildFactorList));
                }
                else if (factor.ChildFactorList != null && factor.ChildFactorList.Count <= 0)
                {
                    endNode.Add(factor);
                }
            }
            return endNode;
        }

        /// <summary>
        /// 初始化界面数据
        /// </summary>
        public void InitData()
        {
            // The labels reflect the last LoadBound results; before any load they show 0.
            labBoundCount.Text = BoundCount.ToString();
            labUnBoundCount.Text = UnBoundCount.ToString();
            labMustBoundFactors_Un.Text = MustBoundFactors_Un.ToString();
            // The must-bind labels are hidden when the count is zero and shown otherwise.
            if (MustBoundFactors_Un == 0 )
            {
                //不存在必须绑定的指标 或 存在必须绑定的指标并且都绑定完成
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
