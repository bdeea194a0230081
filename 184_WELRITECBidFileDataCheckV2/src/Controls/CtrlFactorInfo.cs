/*
 * Shows how many evaluation factors have a response and how many do not, and draws the responded
 * share as a ring. LoadData is the entry point: unless intelligent checking is on,
 * LoadFactorCheckInfo gets the factor list from GetAllFinalFactor, may narrow it by the single
 * package's file type, then reads the response items, counts distinct factor ids with
 * CalcFactorInfo and passes both counts to SetFactorCount before applying translations. The
 * header's show/hide event collapses or expands the detail panel and resizes the control. The view
 * label raises FormFinishedActionEvent with "BindFactor".
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BaseHelper;
using WELRITEC.BaseLibrary;
using WELRITEC.BidFileBaseData;
using WELRITEC.BidFileDataCheckV2.InterfaceBase;
using WELRITEC.EvaluationFactorsModels;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.FormBase;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.BidFileDataCheckV2.Controls
{
    public partial class CtrlFactorInfo : UserControl, IDataCheckItem
    {
        /// <summary>
        /// Holds the prompt template for the error path in GetAllFinalFactor; it is overwritten
        /// each time that path runs.
        /// </summary>
        private string lagValue = "";

        public CtrlFactorInfo()
        {
            InitializeComponent();
        }

        private string checkType = "EvaluationFactor";

        public string CheckType
        {
            get { return checkType; }
            set { checkType = value; }
        }

        private int serialNumber = 2;

        public int SerialNumber
        {
            get { return serialNumber; }
            set
            {
                serialNumber = value;
                // With the default name, serial number 2 gives "02评审指标响应", the same text the
                // designer sets on the header.
                pnl_FactorInfoHeader.CheckItemName = $"0{serialNumber}{CheckItemName}";
            }
        }

        public int ControlHeight
        {
            get;
            set;
        }
        /// <summary>
        /// Starts hidden when intelligent checking is on, matching LoadData, which skips loading in
        /// that mode.
        /// </summary>
        private bool isVisible = !Consts.IsIntelligent;
        public bool IsVisible
        {
            get => isVisible;
            set => isVisible = value;
        }

        //有未填写的格式错误点
        public bool IsHasNoFillFactor = false;
        public string CheckItemName = "评审指标响应";
        public event FormFinishedActionHandle FormFinishedActionEvent;
        /// <summary>
        /// Always passes; the counts are only shown and never fail the check.
        /// </summary>
        public bool IsVerifyPass()
        {
            return true;
        }

        public bool LoadData()
        {
            if (Consts.IsIntelligent)
            {
                // 智能校验时不加载
                return true;
            }
            return LoadFactorCheckInfo();
        }


        /// <summary>
        /// 加载因素校验信息
        /// </summary>
        private bool LoadFactorCheckInfo()
        {
            try
            {
                // Zero both counts first, so an early return (missing response file) or an
                // exception leaves "0个" and an empty ring rather than earlier numbers.
                SetFactorCount(0, 0);

                var allFactors = GetAllFinalFactor(Consts.IsHavePrice, Consts.IsHaveBill, Consts.IsOnlyPrice);
                // ?.Count == 1 is false when the list is null, so the [0] indexing below runs only
                // when there is exactly one package.
                if (BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsFilterEvalFactorByZJHG() //启用过滤     
                    && BidFileIndexHelper.BidFileIndexItemList?.Count == 1//有且只有一个包
                    && !BidFileIndexHelper.BidFileIndexItemList[0].IsBidPriceFile //不是报价文件
                    && "01".Equals(BidFileIndexHelper.BidFileIndexItemList[0].EvalFilterType))
                {
                    if (BidFileIndexHelper.BidFileIndexItemList[0].IsBusinessFile)
                    {
                        // Business files keep factors whose EvalBidType is empty or "00", and
                        // technology files keep "01" and "02". A file that is neither keeps the
                        // full list.
                        allFactors = allFactors.FindAll(o => string.IsNullOrEmpty(o.EvalBidType) || "00".Equals(o.EvalBidType));
                    }
                    else if (BidFileIndexHelper.BidFileIndexItemList[0].IsTechnologyFile)
                    {
                        allFactors = allFactors.FindAll(o => "01".Equals(o.EvalBidType) || "02".Equals(o.EvalBidType));
                    }
                }
                
                // Hiding does not stop loading; the counts below are still computed. If allFactors
                // is null, the lifted comparison is false and nothing is hidden.
                if (allFactors?.Count <= 0)
                {
                    // 无评审指标不显示
                    this.Visible = false;
                    IsVisible = false;
                }

                var respectFilePath = Path.Combine(Consts.EditPath, "RespItem.xml");
                // A missing response file still counts as a successful load, with the zero counts
                // set above.
                if (!File.Exists(respectFilePath))
                {
                    LogHelper.WriteLog("respectFilePath不存在:" + respectFilePath);
                    return true;
                }

                var respItems = XmlSerializerHelper.DeserializerFromFile<List<RespItemInfo>>(respectFilePath, "respItems");
                // The bound count is the number of distinct factor ids among the response items.
                // These ids are not matched against allFactors.
                int bindFactorCount = CalcFactorInfo(respItems);
                // For example, 10 factors with 7 distinct responded ids gives 3 unbound.
                int unBindFactorCount = allFactors.Count - bindFactorCount;
                this.SetFactorCount(bindFactorCount, unBindFactorCount);

                SetFactorDisplayText();

                return true;
            }
            catch (Exception exception)
            {
                // Any exception here, including one from deserialization, is logged and turns into
                // false.
                LogHelper.WriteLog("加载评审响应信息失败，" + exception.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads EvaluationFactors.xml. When isOnlyPrice and isHavePrice are both set, it takes
        /// price factors, plus BOQ factors if isHaveBill. Otherwise it takes compliance and score
        /// factors, then price factors if isHavePrice, and BOQ factors only if bill is also set.
        /// isOnlyPrice without isHavePrice falls into the second branch.
        /// </summary>
        public List<Factor> GetAllFinalFactor(bool isHavePrice, bool isHaveBill, bool isOnlyPrice)
        {
            List<Factor> allFactorList = new List<Factor>();
            string xmlFilePath = Path.Combine(Consts.EditPath, "EvaluationFactors.xml");
            try
            {
                var packEvalFactors = XmlSerializerHelper.DeserializerFromFile<PackEvalFactors>(xmlFilePath);

                if (isOnlyPrice && isHavePrice)
                {
                    allFactorList.AddRange(packEvalFactors.PriceFactors);
                    if (isHaveBill)
                    {
                        allFactorList.AddRange(packEvalFactors.BoqFactors);
                    }
                }
                else
                {
                    allFactorList.AddRange(packEvalFactors.ComplianceFactors);
                    allFactorList.AddRange(packEvalFactors.ScoreFactors);
                    if (isHavePrice)
                    {
                        allFactorList.AddRange(packEvalFactors.PriceFactors);
                        if (isHaveBill)
                        {
                            allFactorList.AddRange(packEvalFactors.BoqFactors);
                        }
                    }
                }

                // The combined list is handed to packEvalFactors.GetAllFinalFactor, and its result
                // is returned.
                return packEvalFactors.GetAllFinalFactor(allFactorList);
            }
            catch (Exception exp)
            {
                // The {0} placeholder receives the exception message. The template is translated
                // through key "Tips1" when language support is on. After the dialog and log, the
                // method returns whatever was added before the failure, possibly an empty list.
                lagValue = "获取所有指标节点数据错误：{0}";
                if (Consts.GetLangHelperInstance().GetIsSupportLanguage())
                {
                    lagValue = Consts.GetLangHelperInstance().GetValueByKey("Tips1", lagValue);
                }
                string message = string.Format(lagValue, exp.Message);
                FrmMessage.Show(message);
                LogHelper.WriteLog("获取所有指标错误：", exp);
                LogHelper.WriteLog("文件路径:" + xmlFilePath);
            }

            return allFactorList;
        }


        /// <summary>
        /// Counts distinct EvalFactorId values. Items with ids A, A and B give 2, and a null or
        /// empty list gives 0.
        /// </summary>
        private int CalcFactorInfo(List<RespItemInfo> respItemInfos)
        {
            int factorCount = 0;
            try
            {
                if (respItemInfos != null && respItemInfos.Count > 0)
                {
                    var evalFactorIds = new List<string>();
                    foreach (var item in respItemInfos)
                    {
                        if (!evalFactorIds.Contains(item.EvalFactorId))
                        {
                            evalFactorIds.Add(item.EvalFactorId);
                        }
                    }
                    factorCount = evalFactorIds.Count;
                }
            }
            catch (Exception e)
            {
                // The dialog and log report the failure, and the method returns 0, because
                // factorCount is assigned only after the loop finishes.
                var message = $"计算响应点个数异常：{e}";
                FrmMessage.Show(message);
                LogHelper.WriteLog(message, e);
            }

            return factorCount;
        }


        #region 显示数量及圆环状态
        private void SetFactorCount(int BindCount, int UnBindCount)
        {
            lbl_BindFactor.Text = string.Format("{0}个", BindCount);
            lbl_UnBindFactor.Text = string.Format("{0}个", UnBindCount);
            // Orange (255,153,0) marks the unresponded count when at least one factor lacks a
            // response; otherwise it shows in dark gray.
            if (UnBindCount == 0)
            {
                lbl_UnBindFactor.ForeColor = Color.FromArgb(51, 51, 51);
                labNonResponseText.ForeColor = Color.FromArgb(51, 51, 51);
            }
            else
            {
                lbl_UnBindFactor.ForeColor = Color.FromArgb(255, 153, 0);
                labNonResponseText.ForeColor = Color.FromArgb(255, 153, 0);
            }

            // Handling zero factors separately keeps the percentage below from dividing by zero.
            if (BindCount.Equals(0) && UnBindCount.Equals(0))
            {
                circleProgramBar1.Progress = 0;
            }
            else
            {
                // Integer percentage, truncated: 7 bound and 3 unbound gives 700 / 10 = 70, and 2
                // of 3 gives 66.
                circleProgramBar1.Progress = BindCount * 100 / (BindCount + UnBindCount);
            }
        }
        #endregion

        #region  多语言设置
        /// <summary>
        /// Each text is swapped for its keyed translation, with the current text passed as the
        /// fallback.
        /// </summary>
        public void SetFactorDisplayText()
        {
            if (Consts.GetLangHelperInstance().GetIsSupportLanguage())
            {
                circleProgramBar1.ExplainText = Consts.GetLangHelperInstance().GetValueByKey("circleProgramBar1_explainText", circleProgramBar1.ExplainText);
                pnl_FactorInfoHeader.CheckItemName = Consts.GetLangHelperInstance().GetValueByKey("pnl_FactorInfoHeader_labItemName", pnl_FactorInfoHeader.CheckItemName);
                labResponseText.Text = Consts.GetLangHelperInstance().GetValueByKey("pnl_BindFactorInfo_labResponseText", labResponseText.Text);
                labNonResponseText.Text = Consts.GetLangHelperInstance().GetValueByKey("pnl_UnBindFactorInfo_labNonResponseText", labNonResponseText.Text);
            }
        }
        #endregion

        #region 事件
        private void pnl_FactorInfoHeader_EventShowOrHideDetails(bool isShow)
        {
            // The height changes by the detail panel's height (121 in the designer), so the hidden
            // state leaves only the 40-pixel header.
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

        private void lbl_ViewUnBindFactor_Click(object sender, EventArgs e)
        {
            // With no subscriber, the null-conditional call does nothing.
            FormFinishedActionEvent?.Invoke("BindFactor");
        }
        #endregion
    }
}
