/*
 * Builds the price-score formula model for an evaluation factor out of the current state of this
 * form's input controls, and attaches it to the form's factor object. The single method walks the
 * form section by section: bidder-count ranges and filters, other ceiling rules, base-price rules,
 * dynamic float rows and the five scoring formulas. It copies each section's text boxes, combo
 * boxes and radio buttons into new model objects, almost always as strings, and maps fixed Chinese
 * option labels to two-digit codes or "true"/"false". Several dynamic panels are read by the
 * position of their child controls, so the form layout and this code must stay in step. Once the
 * score summary has been checked, the pieces are assembled and stored in factor.PriceFormula.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using Comm.Library;
using Comm.Library.XML;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.BidPriceLibrary;
using WELRITEC.StructuralIndicators.Controls;
using SkinForm.FormUI;

namespace WELRITEC.StructuralIndicators
{
    /// <summary>
    /// 价格分计算公式
    /// </summary>
    public partial class FrmPriceFormulaRALVOBEX : FrmSkin
    {
        #region  数据处理
        /// <summary>
        /// Returns false without touching factor.PriceFormula when the generated summary is empty
        /// or when building the summary or memo throws; otherwise it stores a freshly built price
        /// formula and returns true. No numeric validation happens here: every value is copied as
        /// the raw or trimmed control text, and an option label that matches none of the expected
        /// strings leaves its code field at whatever the new object holds by default.
        /// </summary>
        private bool ClassAndAssignValues()
        {
            // Count collects the condition rows from the range-condition area; Conditions gathers
            // them before they are wrapped into a list object.
            Ccount Count = new Ccount();
            CconditionList CconditionList = null;
            List<Ccondition> Conditions = new List<Ccondition>();
            if (p_Range_Condition.Controls.Count > 0)
            {
                // Only children whose runtime type name is exactly System.Windows.Forms.Panel are
                // read, so a control derived from Panel would be skipped by this string
                // comparison.
                foreach (Control control in p_Range_Condition.Controls)
                {
                    if (control.GetType().ToString() == "System.Windows.Forms.Panel")
                    {
                        foreach (Control controls in control.Controls)
                        {
                            // A new condition is created and later added for every child of the
                            // panel, whether or not it is a GroupBox, so a non-GroupBox child
                            // yields an entry with no fields set.
                            Ccondition CconditionOne = new Ccondition();
                            // The counter restarts for each child and advances only on TextBoxes,
                            // so the first three text boxes in the group's control order map to
                            // MorethanCount, FilterHighest and FilterLowest; a fourth or later
                            // text box is ignored. For example, boxes holding "3", "10" and "5"
                            // give MorethanCount "3", FilterHighest "10", FilterLowest "5".
                            int i = 1;
                            if (controls.GetType().ToString() == "System.Windows.Forms.GroupBox")
                            {
                                foreach (Control controlsOne in controls.Controls)
                                {
                                    if (controlsOne.GetType().ToString() == "System.Windows.Forms.ComboBox")// 大于等于 数据类型转化
                                    {
                                        // "大于" maps to "00" and "大于等于" to "01"; any other combo
                                        // text leaves Include unset.
                                        if (controlsOne.Text.ToString().Trim() == "大于") CconditionOne.Include = "00";
                                        if (controlsOne.Text.ToString().Trim() == "大于等于") CconditionOne.Include = "01";
                                    }
                                    if (controlsOne.GetType().ToString() == "System.Windows.Forms.TextBox")// 数据类型转化
                                    {
                                        if (i == 1) CconditionOne.MorethanCount = controlsOne.Text;
                                        if (i == 2) CconditionOne.FilterHighest = controlsOne.Text;
                                        if (i == 3) CconditionOne.FilterLowest = controlsOne.Text;
                                        i++;
                                    }
                                }
                            }

                            Conditions.Add(CconditionOne);
                        }
                    }
                }
            }
            // The list wrapper is attached only when at least one condition was collected; with no
            // rows, Count.ConditionList keeps its default.
            if (Conditions.Count > 0)
            {
                CconditionList = new CconditionList();
                CconditionList.Condition = Conditions;
                Count.ConditionList = CconditionList;
            }
            // The bidder-count default score is taken from the single count text box, trimmed.
            Count.DefaultScore = pan_Range_Count_tb1.Text.ToString().Trim();//数据分量计算公式 家数

            Cdispersion Cdispersion = new Cdispersion();
            // The four scatter text boxes are copied in order into supplier count, the two
            // percentage thresholds and the score, each trimmed.
            Cdispersion.SupplierNum = pan_Range_Scatter_tb1.Text.ToString().Trim();
            Cdispersion.HigherSecondPercent = pan_Range_Scatter_tb2.Text.ToString().Trim();
            Cdispersion.LessThanSecondPercent = pan_Range_Scatter_tb3.Text.ToString().Trim();
            Cdispersion.Score = pan_Range_Scatter_tb4.Text.ToString().Trim();

            //有效投标人数量
            CdispersionRange CdispersionRange = new CdispersionRange();
            // The valid-bidder count is copied untrimmed, unlike most other fields in this method.
            CdispersionRange.SupplierNum = tbLimitCount.Text;
            // Each bound is filled only when its text box is non-empty; a box holding only spaces
            // still counts as non-empty because IsNullOrEmpty does not trim.
            if(!string.IsNullOrEmpty(tbLimitFirst.Text))
            {
                // The include flag is "true" only when the combo text is exactly "大于等于"; any other
                // text, including an empty one, gives "false".
                CdispersionRange.IncludeUpFloatPercent = cbLimitFirst.Text == "大于等于" ? "true" : "false";
                CdispersionRange.UpFloatPercent = tbLimitFirst.Text;
            }
            if (!string.IsNullOrEmpty(tbLimitSecond.Text))
            {
                // The lower bound uses "小于等于" as its inclusive label, mirroring the upper bound
                // above.
                CdispersionRange.IncludeDownFloatPercent = cbLimitSecond.Text == "小于等于" ? "true" : "false";
                CdispersionRange.DownFloatPercent = tbLimitSecond.Text;
            }
            // Six optional filter rows follow, each added only when its text box is filled. The
            // first three set IsRemoveLow to "true" and the last three to "false", and both groups
            // cycle through SECOND_FIRST, THIRD_SECOND and THIRD_FIRST. Blank rows are skipped, so
            // list positions do not match row positions: with only the third and sixth boxes
            // filled as "5" and "8", the list holds SECOND_FIRST/5/true followed by
            // SECOND_FIRST/8/false.
            CspecimenFilterConditionItem specimen = null;
            List<CspecimenFilterConditionItem> specimenItems = new List<CspecimenFilterConditionItem>();
            if (!string.IsNullOrEmpty(tbLimitThird.Text))
            {
                specimen = new CspecimenFilterConditionItem();
                // Each filled row gets its own new item; the shared variable only holds the most
                // recent one.
                specimen.CompareType = "SECOND_FIRST";
                specimen.DeviationPercent = tbLimitThird.Text;
                specimen.Include = cbLimitThird.Text == "大于等于" ? "true" : "false";
                specimen.IsRemoveLow = "true";
                specimenItems.Add(specimen);
            }
            if (!string.IsNullOrEmpty(tbLimitFourth.Text))
            {
                specimen = new CspecimenFilterConditionItem();
                specimen.CompareType = "THIRD_SECOND";
                specimen.DeviationPercent = tbLimitFourth.Text;
                specimen.Include = cbLimitFourth.Text == "大于等于" ? "true" : "false";
                specimen.IsRemoveLow = "true";
                specimenItems.Add(specimen);
            }
            if (!string.IsNullOrEmpty(tbLimitFifth.Text))
            {
                specimen = new CspecimenFilterConditionItem();
                specimen.CompareType = "THIRD_FIRST";
                specimen.DeviationPercent = tbLimitFifth.Text;
                specimen.Include = cbLimitFifth.Text == "大于等于" ? "true" : "false";
                specimen.IsRemoveLow = "true";
                specimenItems.Add(specimen);
            }
            if (!string.IsNullOrEmpty(tbLimitSixth.Text))
            {
                specimen = new CspecimenFilterConditionItem();
                specimen.CompareType = "SECOND_FIRST";
                specimen.DeviationPercent = tbLimitSixth.Text;
                specimen.Include = cbLimitSixth.Text == "大于等于" ? "true" : "false";
                specimen.IsRemoveLow = "false";
                specimenItems.Add(specimen);
            }
            if (!string.IsNullOrEmpty(tbLimitSeventh.Text))
            {
                specimen = new CspecimenFilterConditionItem();
                specimen.CompareType = "THIRD_SECOND";
                specimen.DeviationPercent = tbLimitSeventh.Text;
                specimen.Include = cbLimitSeventh.Text == "大于等于" ? "true" : "false";
                specimen.IsRemoveLow = "false";
                specimenItems.Add(specimen);
            }
            if (!string.IsNullOrEmpty(tbLimitEigth.Text))
            {
                specimen = new CspecimenFilterConditionItem();
                specimen.CompareType = "THIRD_FIRST";
                specimen.DeviationPercent = tbLimitEigth.Text;
                specimen.Include = cbLimitEigth.Text == "大于等于" ? "true" : "false";
                specimen.IsRemoveLow = "false";
                specimenItems.Add(specimen);
            }
            // The filter list is attached only when it has items; otherwise the property keeps its
            // default.
            if (specimenItems.Count > 0)
            {
                CdispersionRange.SpecimenFilterConditionItemList = specimenItems;
            }
            // The two height-deviation thresholds use the same pattern as the float bounds: set
            // only when the box is non-empty, with "大于等于" as the inclusive label.
            if (!string.IsNullOrEmpty(tbLimitNinth.Text))
            {
                CdispersionRange.IncludeHeightSecondFirstDeviationPercent = cbLimitNinth.Text == "大于等于" ? "true" : "false";
                CdispersionRange.HeightSecondFirstDeviationPercent = tbLimitNinth.Text;
            }
            if (!string.IsNullOrEmpty(tbLimitTenth.Text))
            {
                CdispersionRange.IncludeHeightAvgDeviationPercent = cbLimitTenth.Text == "大于等于" ? "true" : "false";
                CdispersionRange.HeightAvgDeviationPercent = tbLimitTenth.Text;
            }
            // The default score is copied untrimmed and is set whether or not any range filter was
            // entered.
            CdispersionRange.DefaultScore =  tbLimitScore.Text;

            //其他规则
            Cother Cother = new Cother();
            // The ceiling value is always copied; the type code below depends on which radio
            // button is checked.
            Cother.PriceCeiling = pan_Range_Other_tb1.Text.ToString().Trim();// 定值
            // The checks run in order, so if more than one were checked the last one would win;
            // with none checked PriceCeilingType stays at its default.
            if (pan_Range_Other_rb1.Checked)
            {
                Cother.PriceCeilingType = "01";
            }
            if (pan_Range_Other_rb2.Checked)
            {
                Cother.PriceCeilingType = "02";	// 因子
            }
            if (pan_Range_Other_rb3.Checked)
            {
                Cother.PriceCeilingType = "03";//因子不低于
            }
            // The ceiling-reduction settings are always built and attached, even when the text
            // boxes are empty.
            CpriceCeilingPercent CpriceCeilingPercent = new CpriceCeilingPercent();
            CpriceCeilingPercent.PriceCeilingSupplierNum = pan_Range_Other_tb3.Text.ToString().Trim(); //数据分量计算公式-参与最高限价折减的投标人家数
            CpriceCeilingPercent.PriceCeilingLowPercent = pan_Range_Other_tb4.Text.ToString().Trim(); //数据分量计算公式-折减后投标报价的下浮比率
            CpriceCeilingPercent.EffectiveSupplierNum = pan_Range_Other_tb5.Text.ToString().Trim();  //生效家数
            Cother.PriceCeilingPercent = CpriceCeilingPercent;
            Cother.DefaultScore = pan_Range_Other_tb2.Text.ToString().Trim();//数据分量计算公式-默认得分

            //基准价计算规则
            //评估价
            CevaluationPrice CevaluationPrice = new CevaluationPrice();
            // With none of the three radio buttons checked, BasePriceCategory stays at its
            // default.
            if (pan_Price_Evaluate_rb1.Checked) //01：评估价(K=2)，02：基准下浮，03：复合基准价
                CevaluationPrice.BasePriceCategory = "01";
            if (pan_Price_Evaluate_rb2.Checked)
                CevaluationPrice.BasePriceCategory = "02";
            if (pan_Price_Evaluate_rb3.Checked)
                CevaluationPrice.BasePriceCategory = "03";
            // This decimal-point value is the one later picked as BasePricePoint when the
            // base-price type is "01".
            CevaluationPrice._basePricePoint = pan_Price_Evaluate_tb1.Text.ToString().Trim();
            //平均价
            CavgPrice CavgPrice = new CavgPrice();
            // The average-price decimal point is copied without trimming, unlike the
            // evaluation-price one above.
            CavgPrice._basePricePoint = pan_Price_Figure_tb1.Text.ToString();
            // "上浮" maps to "01" and "下浮" to "02"; other text leaves FloatType unset.
            if (pan_Price_Figure_cb1.Text.ToString().Trim() == "上浮") CavgPrice.FloatType = "01";
            if (pan_Price_Figure_cb1.Text.ToString().Trim() == "下浮") CavgPrice.FloatType = "02";
            CavgPrice.FloatValue = pan_Price_Figure_tb_2.Text.ToString().Trim();
            // The checkbox state is stored as the string "true" or "false", not as a bool.
            if (pan_Price_Figure_ch1.Checked)
                CavgPrice.UseMinPriceCondition = "true";
            else
                CavgPrice.UseMinPriceCondition = "false";
            CavgPrice.SupplierNum = pan_Price_Figure_tb3.Text.ToString().Trim();

            //动态浮动
            CavgFloatRange CavgFloatRange = new CavgFloatRange();
            List<CavgFloatRangeItem> avgFloatRangeLst = new List<CavgFloatRangeItem>();
            CavgFloatRangeItem avgFloatRange = null;

            #region 动态浮动

            // The dynamic-float decimal point is copied untrimmed and is used as BasePricePoint
            // when the base-price type is "04".
            CavgFloatRange._basePricePoint = tbDynamicDecimal.Text.ToString();
            // Every child of the dynamic container except the last is a range row read into an
            // item; the last child is read separately for the out-of-range float. With three
            // children, two items are built and the third supplies the out-of-range values; with
            // one child, no items are built and the list stays unattached.
            if (flpDynamicContainer.Controls.Count > 0)
            {
                int count = 0;
                foreach (Control con in flpDynamicContainer.Controls)
                {
                    // The count equals the index of the current child, so this stops before the
                    // last child is treated as a range row.
                    if (count == flpDynamicContainer.Controls.Count - 1)
                    {
                        break;
                    }
                    avgFloatRange = new CavgFloatRangeItem();
                    int i = 0;
                    // Indexing Controls[0] throws when a row has no children; this loop sits
                    // outside the try further down, so such an exception leaves the method.
                    // Positions count every child of that inner container, and only 1, 3, 5, 7, 9
                    // and 10 are read.
                    foreach (Control conCtrl in con.Controls[0].Controls)
                    {
                        // For example, a row whose positions hold "大于等于", "5", "小于", "10", "下浮"
                        // and "2" yields IncludeFloatRangeMin "true", FloatRangeMin "5",
                        // IncludeFloatRangeMax "false", FloatRangeMax "10", DownFloat "true" and
                        // AvgFloat "2".
                        switch (i)
                        {
                            case 1:
                                avgFloatRange.IncludeFloatRangeMin = conCtrl.Text == "大于等于" ? "true" : "false";
                                break;
                            case 3:
                                avgFloatRange.FloatRangeMin = conCtrl.Text;
                                break;
                            case 5:
                                avgFloatRange.IncludeFloatRangeMax = conCtrl.Text == "小于等于" ? "true" : "false";
                                break;
                            case 7:
                                avgFloatRange.FloatRangeMax = conCtrl.Text;
                                break;
                            case 9:
                                avgFloatRange.DownFloat = conCtrl.Text == "下浮" ? "true" : "false";
                                break;
                            case 10:
                                avgFloatRange.AvgFloat = conCtrl.Text;
                                break;
                        }
                        i++;
                    }
                    count++;
                    avgFloatRangeLst.Add(avgFloatRange);

                }
                // The item list is attached only when at least one range row was read.
                if (avgFloatRangeLst.Count > 0)
                {
                    CavgFloatRange.AvgFloatRangeItemList = avgFloatRangeLst;
                }

                // The counter is reused as a position index into the last row's inner container,
                // where the out-of-range direction sits at position 10 and its value at 11, one
                // later than in the range rows.
                count = 0;
                // Any exception while reading the last row is logged and swallowed, so the
                // out-of-range fields keep whatever was set before the failure and the method
                // carries on.
                try
                {
                    foreach (Control conCtrl in flpDynamicContainer.Controls[flpDynamicContainer.Controls.Count - 1].Controls[0].Controls)
                    {
                        switch (count)
                        {
                            case 10:
                                CavgFloatRange.OutRangeFolatDownFloat = conCtrl.Text == "下浮" ? "true" : "false";
                                break;
                            case 11:
                                CavgFloatRange.OutRangeFolat = conCtrl.Text;
                                break;

                        }
                        count++;
                    }
                }
                catch
                {
                    LogHelper.WriteLog("评审指标->基准价计算公式->动态浮动模块->条件组取值异常");
                }
            }

            #endregion

            #region 计算公式

            // Cost-performance formula. Its three operands use the same label-to-code table as
            // every formula below: "评标价" gives "01", "评标基准价" "02", "最低评标价" "03", "平均评标价" "04",
            // "最高评标价" "05"; unmatched text leaves the operand unset.
            CcostPerformance CcostPerformance = new CcostPerformance();
            // This untrimmed value is replaced by the trimmed assignment after the operand
            // switches.
            CcostPerformance._priceScorePoint = pan_Score_Cost_tb1.Text;
            switch (pan_Score_Cost_cb1.Text.ToString().Trim())
            {
                case "评标价":
                    CcostPerformance._minuend = "01";
                    break;
                case "评标基准价":
                    CcostPerformance._minuend = "02";
                    break;
                case "最低评标价":
                    CcostPerformance._minuend = "03";
                    break;
                case "平均评标价":
                    CcostPerformance._minuend = "04";
                    break;
                case "最高评标价":
                    CcostPerformance._minuend = "05";
                    break;
            }
            switch (pan_Score_Cost_cb2.Text.ToString().Trim())
            {
                case "评标价":
                    CcostPerformance._subtrahend = "01";
                    break;
                case "评标基准价":
                    CcostPerformance._subtrahend = "02";
                    break;
                case "最低评标价":
                    CcostPerformance._subtrahend = "03";
                    break;
                case "平均评标价":
                    CcostPerformance._subtrahend = "04";
                    break;
                case "最高评标价":
                    CcostPerformance._subtrahend = "05";
                    break;
            }
            switch (pan_Score_Cost_cb3.Text.ToString().Trim())
            {
                case "评标价":
                    CcostPerformance._divisor = "01";
                    break;
                case "评标基准价":
                    CcostPerformance._divisor = "02";
                    break;
                case "最低评标价":
                    CcostPerformance._divisor = "03";
                    break;
                case "平均评标价":
                    CcostPerformance._divisor = "04";
                    break;
                case "最高评标价":
                    CcostPerformance._divisor = "05";
                    break;
            }
            CcostPerformance._priceScorePoint = pan_Score_Cost_tb1.Text.ToString().Trim();
            // The score-base code is "01" or "02" by radio button, and stays unset when neither is
            // checked.
            if (pan_Score_Cost_rb1.Checked) CcostPerformance.ScoreBase = "01";
            if (pan_Score_Cost_rb2.Checked) CcostPerformance.ScoreBase = "02";

            // Linear-insert formula; both decimal-point fields are assigned again in trimmed form
            // after the operand switches, so only those later values remain.
            ClineInsert ClineInsert = new ClineInsert();
            ClineInsert._priceScorePoint = txtScoreLinePriceScorePoint.Text;
            ClineInsert._deviateRatePoint = txtScoreLineDeviateRatePoint.Text.ToString().Trim();
            // Same operand mapping as the cost-performance block.
            switch (pan_Score_Line_cb1.Text.ToString().Trim())
            {
                case "评标价":
                    ClineInsert._minuend = "01";
                    break;
                case "评标基准价":
                    ClineInsert._minuend = "02";
                    break;
                case "最低评标价":
                    ClineInsert._minuend = "03";
                    break;
                case "平均评标价":
                    ClineInsert._minuend = "04";
                    break;
                case "最高评标价":
                    ClineInsert._minuend = "05";
                    break;
            }
            switch (pan_Score_Line_cb2.Text.ToString().Trim())
            {
                case "评标价":
                    ClineInsert._subtrahend = "01";
                    break;
                case "评标基准价":
                    ClineInsert._subtrahend = "02";
                    break;
                case "最低评标价":
                    ClineInsert._subtrahend = "03";
                    break;
                case "平均评标价":
                    ClineInsert._subtrahend = "04";
                    break;
                case "最高评标价":
                    ClineInsert._subtrahend = "05";
                    break;
            }
            switch (pan_Score_Line_cb3.Text.ToString().Trim())
            {
                case "评标价":
                    ClineInsert._divisor = "01";
                    break;
                case "评标基准价":
                    ClineInsert._divisor = "02";
                    break;
                case "最低评标价":
                    ClineInsert._divisor = "03";
                    break;
                case "平均评标价":
                    ClineInsert._divisor = "04";
                    break;
                case "最高评标价":
                    ClineInsert._divisor = "05";
                    break;
            }
            ClineInsert._priceScorePoint = txtScoreLinePriceScorePoint.Text.ToString().Trim();
            ClineInsert._deviateRatePoint = txtScoreLineDeviateRatePoint.Text.ToString().Trim();
            // Range type "01" takes only the full-score min and max boxes, "02" takes the
            // other-score min, max and two score boxes, and with neither selected the type is "00"
            // and no range bounds are copied.
            if (rbRangeTypeConditionFullScore.IsSelected)
            {
                ClineInsert.DefaultRangeType = "01";
                ClineInsert.DeviateRangeMin = txtFullScoreLineDeviateRangeMin.Text.ToString().Trim();
                ClineInsert.DeviateRangeMax = txtFullScoreLineDeviateRangeMax.Text.ToString().Trim();
            }
            else if (rbRangeTypeConditionOtherScore.IsSelected)
            {
                ClineInsert.DefaultRangeType = "02";
                ClineInsert.DeviateRangeMin = txtScoreLineDeviateRangeMin.Text.ToString().Trim();
                ClineInsert.DeviateRangeMax = txtScoreLineDeviateRangeMax.Text.ToString().Trim();
                ClineInsert.InDeviateRangeScore = txtScoreLineInDeviateRangeScore.Text.ToString().Trim();
                ClineInsert.OtherDeviateRangeBaseScore = txtScoreLineOtherDeviateRangeBaseScore.Text.ToString().Trim();
            }
            else
            {
                ClineInsert.DefaultRangeType = "00";
            }
            // Reduce type "01" applies only when the max-reduce option is selected; the
            // lowest-score option and the case with neither selected both give "00".
            if (rbLowestScore.IsSelected)
            {
                ClineInsert.ReduceMinScoreType = "00";
            }
            else if (rbMaxReduceScore.IsSelected)
            {
                ClineInsert.ReduceMinScoreType = "01";
            }
            else
            {
                ClineInsert.ReduceMinScoreType = "00";
            }
            // Both the minimum score and the maximum reduction are copied regardless of the reduce
            // type chosen, untrimmed.
            ClineInsert.MinScore = txtLowestScore.Text;
            ClineInsert.MaxReduceScore = txtMaxReduceScore.Text;
            // These two score fields are copied again unconditionally, so they come from the same
            // text boxes whatever range type was selected above.
            ClineInsert.InDeviateRangeScore = txtScoreLineInDeviateRangeScore.Text.ToString().Trim();
            ClineInsert.OtherDeviateRangeBaseScore = txtScoreLineOtherDeviateRangeBaseScore.Text.ToString().Trim();
        
            // 线性插入
            List<CdeviateItem> deviateItemSocreLines = new List<CdeviateItem>();
            CdeviateItem deviateItemSocreLine = null;

            // High-deviation items are taken first and low-deviation items after, so the combined
            // list keeps that order; each item is whatever the custom control's CurrentDeviateItem
            // returns.
            if (flpScoreLineHighDeviate.Controls.Count > 0)
            {
                foreach (Control cs in flpScoreLineHighDeviate.Controls)
                {
                    // Only children of the specific custom control type contribute; any other
                    // child in the panel is ignored.
                    if (cs is CtrlScoreLineHighDeviate)
                    {
                        deviateItemSocreLine = (cs as CtrlScoreLineHighDeviate).CurrentDeviateItem;
                        deviateItemSocreLines.Add(deviateItemSocreLine);
                    }
                }
            }

            if (flpScoreLineLowDeviate.Controls.Count > 0)
            {
                foreach (Control cs in flpScoreLineLowDeviate.Controls)
                {
                    if (cs is CtrlScoreLineLowDeviate)
                    {
                        deviateItemSocreLine = (cs as CtrlScoreLineLowDeviate).CurrentDeviateItem;
                        deviateItemSocreLines.Add(deviateItemSocreLine);
                    }
                }
            }

            // Unlike the conditions and filters earlier, the deviate list wrapper is attached even
            // when no items were found.
            CdeviateItemList CDeviateItemListSocreLine = new CdeviateItemList();
            CDeviateItemListSocreLine.DeviateItem = deviateItemSocreLines;
            ClineInsert.CdeviateItemList = CDeviateItemListSocreLine;

            //绝对值
            Cabsolute Cabsolute = new Cabsolute();
            Cabsolute._priceScorePoint = pan_Score_Range_tb1.Text;
            switch (pan_Score_Range_cb1.Text.ToString().Trim())
            {
                case "评标价":
                    Cabsolute._minuend= "01";
                    break;
                case "评标基准价":
                    Cabsolute._minuend = "02";
                    break;
                case "最低评标价":
                    Cabsolute._minuend = "03";
                    break;
                case "平均评标价":
                    Cabsolute._minuend = "04";
                    break;
                case "最高评标价":
                    Cabsolute._minuend = "05";
                    break;
            }
            switch (pan_Score_Range_cb2.Text.ToString().Trim())
            {
                case "评标价":
                    Cabsolute._subtrahend = "01";
                    break;
                case "评标基准价":
                    Cabsolute._subtrahend = "02";
                    break;
                case "最低评标价":
                    Cabsolute._subtrahend = "03";
                    break;
                case "平均评标价":
                    Cabsolute._subtrahend = "04";
                    break;
                case "最高评标价":
                    Cabsolute._subtrahend = "05";
                    break;
            }
            switch (pan_Score_Range_cb3.Text.ToString().Trim())
            {
                case "评标价":
                    Cabsolute._divisor = "01";
                    break;
                case "评标基准价":
                    Cabsolute._divisor = "02";
                    break;
                case "最低评标价":
                    Cabsolute._divisor = "03";
                    break;
                case "平均评标价":
                    Cabsolute._divisor = "04";
                    break;
                case "最高评标价":
                    Cabsolute._divisor = "05";
                    break;
            }
            // The trimmed decimal-point value replaces the untrimmed one set before the switches.
            Cabsolute._priceScorePoint = pan_Score_Range_tb1.Text.ToString().Trim();
            // The four range boxes are copied in order into min, max, in-range score and
            // out-of-range base score.
            Cabsolute.DeviateRangeMin = pan_Score_Range_tb2.Text.ToString().Trim();
            Cabsolute.DeviateRangeMax =  pan_Score_Range_tb3.Text.ToString().Trim();
            Cabsolute.InDeviateRangeScore = pan_Score_Range_tb4.Text.ToString().Trim();
            Cabsolute.OtherDeviateRangeBaseScore = pan_Score_Range_tb5.Text.ToString().Trim();

            List<CdeviateItem> deviateItemsA = new List<CdeviateItem>();
            CdeviateItem deviateItemA = null;
            // Each exact Panel child of the first panel becomes a high-deviation item and each one
            // in the second panel a low-deviation item, all appended to one list in that order.
            if (pan_Score_Range_flp1.Controls.Count > 0)
            {
                foreach (Control cs in pan_Score_Range_flp1.Controls)
                {
                    if (cs.GetType().ToString() == "System.Windows.Forms.Panel")
                    {
                        deviateItemA = new CdeviateItem();
                        deviateItemA.IsHighDeviate = "true";
                        // The position counter advances only on TextBoxes, so the first four map
                        // to start rate, percent unit, percent value and default score; later text
                        // boxes are ignored.
                        int i = 1;
                        foreach (Control controls in cs.Controls)
                        {
                            if (controls.GetType().ToString() == "System.Windows.Forms.TextBox")// 涨跌幅变化开始值
                            {
                                switch (i)
                                {
                                    case 1:
                                        deviateItemA.DeviateRateStart = controls.Text.ToString().Trim();
                                        break;
                                    case 2:
                                        deviateItemA.DeviatePercentUnit= controls.Text.ToString().Trim();
                                        break;
                                    case 3:
                                        deviateItemA.DdeviatePercentValue= controls.Text.ToString().Trim();
                                        break;
                                    case 4:
                                        deviateItemA.DefaultScore= controls.Text.ToString().Trim();
                                        break;
                                }
                                i++;
                            }
                            if (controls.GetType().ToString() == "System.Windows.Forms.ComboBox")
                            {
                                // "加" maps to "01" and "扣" to "02"; with several combo boxes in a
                                // row, the last matching one wins, and with none the type stays
                                // unset.
                                if (controls.Text.ToString().Trim() == "加") deviateItemA.AddOrReduceType = "01";
                                if (controls.Text.ToString().Trim() == "扣") deviateItemA.AddOrReduceType = "02";
                            }
                        }
                        deviateItemsA.Add(deviateItemA);
                    }
                }
            }
            // Low-deviation rows are read exactly like the high ones above, differing only in
            // IsHighDeviate being "false".
            if (pan_Score_Range_flp2.Controls.Count > 0)
            {
                foreach (Control cs in pan_Score_Range_flp2.Controls)
                {
                    if (cs.GetType().ToString() == "System.Windows.Forms.Panel")
                    {
                        deviateItemA = new CdeviateItem();
                        deviateItemA.IsHighDeviate = "false";
                        int i = 1;
                        foreach (Control controls in cs.Controls)
                        {
                            if (controls.GetType().ToString() == "System.Windows.Forms.TextBox")// 涨跌幅变化开始值
                            {
                                switch (i)
                                {
                                    case 1:
                                        deviateItemA.DeviateRateStart = controls.Text.ToString().Trim();
                                        break;
                                    case 2:
                                        deviateItemA.DeviatePercentUnit= controls.Text.ToString().Trim();
                                        break;
                                    case 3:
                                        deviateItemA.DdeviatePercentValue= controls.Text.ToString().Trim();
                                        break;
                                    case 4:
                                        deviateItemA.DefaultScore = controls.Text.ToString().Trim();
                                        break;
                                }
                                i++;
                            }
                            if (controls.GetType().ToString() == "System.Windows.Forms.ComboBox")
                            {
                                if (controls.Text.ToString().Trim() == "加") deviateItemA.AddOrReduceType = "01";
                                if (controls.Text.ToString().Trim() == "扣") deviateItemA.AddOrReduceType = "02";
                            }
                        }
                        deviateItemsA.Add(deviateItemA);
                    }
                }
            }

            // The list wrapper is attached even when both panels were empty.
            CdeviateItemList CDeviateItemListA = new CdeviateItemList();
            CDeviateItemListA.DeviateItem = deviateItemsA;
            Cabsolute.CdeviateItemList = CDeviateItemListA;

            //偏差率
            CpriceDeviateA CpriceDeviateA = new CpriceDeviateA();
            CpriceDeviateA._priceScorePoint = pan_Score_Price_tb1.Text;
            switch (pan_Score_Price_cb1.Text.ToString().Trim())
            {
                case "评标价":
                    CpriceDeviateA._minuend = "01";
                    break;
                case "评标基准价":
                    CpriceDeviateA._minuend = "02";
                    break;
                case "最低评标价":
                    CpriceDeviateA._minuend = "03";
                    break;
                case "平均评标价":
                    CpriceDeviateA._minuend = "04";
                    break;
                case "最高评标价":
                    CpriceDeviateA._minuend = "05";
                    break;
            }
            switch (pan_Score_Price_cb2.Text.ToString().Trim())
            {
                case "评标价":
                    CpriceDeviateA._subtrahend = "01";
                    break;
                case "评标基准价":
                    CpriceDeviateA._subtrahend = "02";
                    break;
                case "最低评标价":
                    CpriceDeviateA._subtrahend = "03";
                    break;
                case "平均评标价":
                    CpriceDeviateA._subtrahend = "04";
                    break;
                case "最高评标价":
                    CpriceDeviateA._subtrahend = "05";
                    break;
            }
            switch (pan_Score_Price_cb3.Text.ToString().Trim())
            {
                case "评标价":
                    CpriceDeviateA._divisor = "01";
                    break;
                case "评标基准价":
                    CpriceDeviateA._divisor = "02";
                    break;
                case "最低评标价":
                    CpriceDeviateA._divisor = "03";
                    break;
                case "平均评标价":
                    CpriceDeviateA._divisor = "04";
                    break;
                case "最高评标价":
                    CpriceDeviateA._divisor = "05";
                    break;
            }
            CpriceDeviateA._priceScorePoint = pan_Score_Price_tb1.Text.ToString().Trim();
            CpriceDeviateA.DeviateRangeMin = pan_Score_Price_tb2.Text.ToString().Trim();
            CpriceDeviateA.DeviateRangeMax =  pan_Score_Price_tb3.Text.ToString().Trim();
            CpriceDeviateA.InDeviateRangeScore = pan_Score_Price_tb4.Text.ToString().Trim();
            CpriceDeviateA.OtherDeviateRangeBaseScore = pan_Score_Price_tb5.Text.ToString().Trim();

            List<CdeviateItem> deviateItemsB = new List<CdeviateItem>();
            CdeviateItem deviateItemB = null;
            // High rows first, then low rows from the second panel, with text boxes read by
            // position and combo boxes mapped to "01" or "02".
            if (pan_Score_Price_flp1.Controls.Count > 0)
            {
                foreach (Control cs in pan_Score_Price_flp1.Controls)
                {
                    if (cs.GetType().ToString() == "System.Windows.Forms.Panel")
                    {
                        deviateItemB = new CdeviateItem();
                        deviateItemB.IsHighDeviate = "true";
                        int i = 1;
                        foreach (Control controls in cs.Controls)
                        {
                            if (controls.GetType().ToString() == "System.Windows.Forms.TextBox")// 涨跌幅变化开始值
                            {
                                switch (i)
                                {
                                    case 1:
                                        deviateItemB.DeviateRateStart = controls.Text.ToString().Trim();
                                        break;
                                    case 2:
                                        deviateItemB.DeviatePercentUnit= controls.Text.ToString().Trim();
                                        break;
                                    case 3:
                                        deviateItemB.DdeviatePercentValue= controls.Text.ToString().Trim();
                                        break;
                                    case 4:
                                        deviateItemB.DefaultScore= controls.Text.ToString().Trim();
                                        break;
                                }
                                i++;
                            }
                            if (controls.GetType().ToString() == "System.Windows.Forms.ComboBox")
                            {
                                if (controls.Text.ToString().Trim() == "加") deviateItemB.AddOrReduceType = "01";
                                if (controls.Text.ToString().Trim() == "扣") deviateItemB.AddOrReduceType = "02";
                            }
                        }
                        deviateItemsB.Add(deviateItemB);
                    }
                }
            }
            // The same row parsing as above, with IsHighDeviate set to "false".
            if (pan_Score_Price_flp2.Controls.Count > 0)
            {
                foreach (Control cs in pan_Score_Price_flp2.Controls)
                {
                    if (cs.GetType().ToString() == "System.Windows.Forms.Panel")
                    {
                        deviateItemB = new CdeviateItem();
                        deviateItemB.IsHighDeviate = "false";
                        int i = 1;
                        foreach (Control controls in cs.Controls)
                        {
                            if (controls.GetType().ToString() == "System.Windows.Forms.TextBox")// 涨跌幅变化开始值
                            {
                                switch (i)
                                {
                                    case 1:
                                        deviateItemB.DeviateRateStart = controls.Text.ToString().Trim();
                                        break;
                                    case 2:
                                        deviateItemB.DeviatePercentUnit = controls.Text.ToString().Trim();
                                        break;
                                    case 3:
                                        deviateItemB.DdeviatePercentValue = controls.Text.ToString().Trim();
                                        break;
                                    case 4:
                                        deviateItemB.DefaultScore = controls.Text.ToString().Trim();
                                        break;
                                }
                                i++;
                            }
                            if (controls.GetType().ToString() == "System.Windows.Forms.ComboBox")
                            {
                                if (controls.Text.ToString().Trim() == "加") deviateItemB.AddOrReduceType = "01";
                                if (controls.Text.ToString().Trim() == "扣") deviateItemB.AddOrReduceType = "02";
                            }
                        }
                        deviateItemsB.Add(deviateItemB);
                    }
                }
            }

            // Attached even when empty, as for the other deviate lists.
            CdeviateItemList CDeviateItemListB = new CdeviateItemList();
            CDeviateItemListB.DeviateItem = deviateItemsB;
            CpriceDeviateA.CdeviateItemList = CDeviateItemListB;
            
            //阶段区间
            CstageDeviate CstageDeviate = new CstageDeviate();
            CstageDeviate._priceScorePoint = pan_Score_Offset_tb1.Text;
            switch (pan_Score_Offset_cb1.Text.ToString().Trim())
            {
                case "评标价":
                    CstageDeviate._minuend = "01";
                    break;
                case "评标基准价":
                    CstageDeviate._minuend = "02";
                    break;
                case "最低评标价":
                    CstageDeviate._minuend = "03";
                    break;
                case "平均评标价":
                    CstageDeviate._minuend = "04";
                    break;
                case "最高评标价":
                    CstageDeviate._minuend = "05";
                    break;
            }
            switch (pan_Score_Offset_cb2.Text.ToString().Trim())
            {
                case "评标价":
                    CstageDeviate._subtrahend = "01";
                    break;
                case "评标基准价":
                    CstageDeviate._subtrahend = "02";
                    break;
                case "最低评标价":
                    CstageDeviate._subtrahend = "03";
                    break;
                case "平均评标价":
                    CstageDeviate._subtrahend = "04";
                    break;
                case "最高评标价":
                    CstageDeviate._subtrahend = "05";
                    break;
            }
            switch (pan_Score_Offset_cb3.Text.ToString().Trim())
            {
                case "评标价":
                    CstageDeviate._divisor = "01";
                    break;
                case "评标基准价":
                    CstageDeviate._divisor = "02";
                    break;
                case "最低评标价":
                    CstageDeviate._divisor = "03";
                    break;
                case "平均评标价":
                    CstageDeviate._divisor = "04";
                    break;
                case "最高评标价":
                    CstageDeviate._divisor = "05";
                    break;
            }
            CstageDeviate._priceScorePoint = pan_Score_Offset_tb1.Text.ToString().Trim();
            // The absolute type is "01" or "02" by radio button and stays unset when neither is
            // checked.
            if (pan_Score_Offset_rb1.Checked) CstageDeviate.AbsoluteType = "01";
            if (pan_Score_Offset_rb2.Checked) CstageDeviate.AbsoluteType = "02";
            CstageDeviate.DefaultScore = pan_Score_Offset_tb2.Text.ToString().Trim();
            #endregion

            //货物数据分量计算公式
            CgoodsDispersionRange CgoodsDispersionRange = new CgoodsDispersionRange();
            // The goods supplier count is copied untrimmed.
            CgoodsDispersionRange.SupplierNum = tbSSMLimitCount.Text;
            // A new list is needed here because the previous list may already be attached to the
            // dispersion range; adding to it would change that object's filters too.
            specimenItems = new List<CspecimenFilterConditionItem>();
            if (!string.IsNullOrEmpty(tbSSMOne.Text))
            {
                specimen = new CspecimenFilterConditionItem();
                specimen.CompareType = "SECOND_FIRST";
                specimen.DeviationPercent = tbSSMOne.Text;
                specimen.Include = cmbSSMOne.Text == "大于等于" ? "true" : "false";
                specimen.IsRemoveLow = "false";
                specimenItems.Add(specimen);
            }
            if (!string.IsNullOrEmpty(tbSSMTwo.Text))
            {
                specimen = new CspecimenFilterConditionItem();
                specimen.CompareType = "THIRD_SECOND";
                specimen.DeviationPercent = tbSSMTwo.Text;
                specimen.Include = cmbSSMTwo.Text == "大于等于" ? "true" : "false";
                specimen.IsRemoveLow = "false";
                specimenItems.Add(specimen);
            }
            if (!string.IsNullOrEmpty(tbSSMThree.Text))
            {
                specimen = new CspecimenFilterConditionItem();
                specimen.CompareType = "SECOND_FIRST";
                specimen.DeviationPercent = tbSSMThree.Text;
                specimen.Include = cmbSSMThree.Text == "大于等于" ? "true" : "false";
                specimen.IsRemoveLow = "true";
                specimenItems.Add(specimen);
            }
            // Attached only when at least one goods filter row was filled.
            if (specimenItems.Count > 0)
            {
                CgoodsDispersionRange.SpecimenFilterConditionItemList = specimenItems;
            }

            // The summary and memo are written to the factor before the check, so on a false
            // return Remarks and Memo may already hold new values while PriceFormula keeps its old
            // one. Any exception from building or converting them also returns false.
            try
            {
                // 评分计算摘要
                factor.Remarks = (CData)summary();
                // 评分计算公式特别说明框中的内容
                factor.Memo = (CData)scoreFormula;
                // A summary that is empty after trimming blocks the save.
                if (string.IsNullOrEmpty(factor.Remarks.ToString().Trim()))
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }

            // Assembly starts only after the summary check passes; the range type comes from the
            // form's baseRangeType value.
            CspecimenRange CspecimenRange = new CspecimenRange();
            CspecimenRange.Count = Count;
            CspecimenRange.Dispersion = Cdispersion;
            CspecimenRange.DispersionRange = CdispersionRange;
            CspecimenRange.GoodsDispersionRange = CgoodsDispersionRange;
            CspecimenRange.Other = Cother;
            CspecimenRange.SpecimenType = baseRangeType;

            CbasePrice CbasePrice = new CbasePrice();
            CbasePrice.EvaluationPrice = CevaluationPrice;
            CbasePrice.AvgPrice = CavgPrice;
            CbasePrice.AvgFloatRange = CavgFloatRange;
            CbasePrice.BasePriceType = basePriceType;
            // The decimal point comes from the section matching the base-price type: "01"
            // evaluation price, "02" average price, "04" dynamic float. Any other value, "03"
            // included, falls through to the literal "2"; for example a type of "03" gives
            // BasePricePoint "2".
            CbasePrice.BasePricePoint = basePriceType == "01" ? CevaluationPrice._basePricePoint : basePriceType == "02" ? CavgPrice._basePricePoint : basePriceType == "04" ? CavgFloatRange._basePricePoint : "2";

            CscoreCalculation CscoreCalculation = new CscoreCalculation();
            CscoreCalculation.CostPerformance = CcostPerformance;
            CscoreCalculation.LinearDeviate = ClineInsert;
            CscoreCalculation.Absolute = Cabsolute;
            CscoreCalculation.PriceDeviateA = CpriceDeviateA;
            CscoreCalculation.StageDeviate = CstageDeviate;
            // All five formula objects are stored, and the operands below are copied from the one
            // selected by scoreFormulaType.
            CscoreCalculation.CalculateType = scoreFormulaType;
            // "01" to "05" select cost performance, linear insert, absolute, deviation rate and
            // stage interval in that order; any other value, including null or empty, falls back
            // to cost performance. For example, "03" copies Cabsolute._minuend.
            CscoreCalculation.Minuend = scoreFormulaType == "01" ? CcostPerformance._minuend : scoreFormulaType == "02" ? ClineInsert._minuend : scoreFormulaType == "03" ? Cabsolute._minuend : scoreFormulaType == "04" ? CpriceDeviateA._minuend : scoreFormulaType == "05" ? CstageDeviate._minuend : CcostPerformance._minuend;
            CscoreCalculation.Subtrahend = scoreFormulaType == "01" ? CcostPerformance._subtrahend : scoreFormulaType == "02" ? ClineInsert._subtrahend : scoreFormulaType == "03" ? Cabsolute._subtrahend : scoreFormulaType == "04" ? CpriceDeviateA._subtrahend : scoreFormulaType == "05" ? CstageDeviate._subtrahend : CcostPerformance._subtrahend;
            CscoreCalculation.Divisor = scoreFormulaType == "01" ? CcostPerformance._divisor : scoreFormulaType == "02" ? ClineInsert._divisor : scoreFormulaType == "03" ? Cabsolute._divisor : scoreFormulaType == "04" ? CpriceDeviateA._divisor : scoreFormulaType == "05" ? CstageDeviate._divisor : CcostPerformance._divisor;
            CscoreCalculation.PriceScorePoint = scoreFormulaType == "01" ? CcostPerformance._priceScorePoint : scoreFormulaType == "02" ? ClineInsert._priceScorePoint : scoreFormulaType == "03" ? Cabsolute._priceScorePoint : scoreFormulaType == "04" ? CpriceDeviateA._priceScorePoint : scoreFormulaType == "05" ? CstageDeviate._priceScorePoint : CcostPerformance._priceScorePoint;
            // Only the linear-insert object has its deviate-rate decimal point assigned in this
            // method, so for any other formula type this field carries whatever that new object
            // holds by default.
            CscoreCalculation.DeviateRatePoint = scoreFormulaType == "01" ? CcostPerformance._deviateRatePoint : scoreFormulaType == "02" ? ClineInsert._deviateRatePoint : scoreFormulaType == "03" ? Cabsolute._deviateRatePoint : scoreFormulaType == "04" ? CpriceDeviateA._deviateRatePoint : scoreFormulaType == "05" ? CstageDeviate._deviateRatePoint : CcostPerformance._deviateRatePoint;

            CpriceFormula CpriceFormula = new CpriceFormula();
            CpriceFormula.SpecimenRange = CspecimenRange;
            CpriceFormula.BasePrice = CbasePrice;
            CpriceFormula.ScoreCalculation = CscoreCalculation;
            // The formula replaces the factor's previous one only on this success path.
            factor.PriceFormula = CpriceFormula;
            return true;
        }
        #endregion
    }
}
