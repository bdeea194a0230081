namespace WELRITEC.StructuralIndicators
{
    partial class FrmPriceFormula
    {
        /// <summary>
        /// 同类样本数量判断->条件组——取值并赋给实体文件
        /// </summary>
        /// <returns></returns>
        private bool ClassAndAssignValues()
        {
            #region 同类样本数量判断->条件组

            //同类样本数量判断
            WELRITEC.BaseModel.EvaluationFactors.Ccount c = new WELRITEC.BaseModel.EvaluationFactors.Ccount();
            WELRITEC.BaseModel.EvaluationFactors.CconditionList CCL = null;
            WELRITEC.BaseModel.EvaluationFactors.Ccondition CC = null;
            System.Collections.Generic.List<WELRITEC.BaseModel.EvaluationFactors.Ccondition> CLCCON = new System.Collections.Generic.List<WELRITEC.BaseModel.EvaluationFactors.Ccondition>();
            if (p_Range_Condition.Controls.Count > 0)
            {
                //得到子控件
                foreach (System.Windows.Forms.Control c_Control in p_Range_Condition.Controls)
                {
                    if (c_Control.GetType().ToString() == "System.Windows.Forms.Panel")
                    {
                        foreach (System.Windows.Forms.Control c_Last in c_Control.Controls)
                        {
                            CC = new WELRITEC.BaseModel.EvaluationFactors.Ccondition();
                            int i = 1;
                            if (c_Last.GetType().ToString() == "System.Windows.Forms.GroupBox")
                            {
                                foreach (System.Windows.Forms.Control l_Control in c_Last.Controls)
                                {
                                    if (l_Control.GetType().ToString() == "System.Windows.Forms.ComboBox")
                                    {
                                        if (l_Control.Text.ToString().Trim() == "大于") CC.Include = "00";
                                        if (l_Control.Text.ToString().Trim() == "大于等于") CC.Include = "01";
                                    }
                                    if (l_Control.GetType().ToString() == "System.Windows.Forms.TextBox")
                                    {
                                        if (i == 1) CC.MorethanCount = l_Control.Text;
                                        if (i == 2) CC.FilterHighest = l_Control.Text;
                                        if (i == 3) CC.FilterLowest = l_Control.Text;
                                        i++;
                                    }
                                }
                            }
                            CLCCON.Add(CC);
                        }
                    }
                }
            }
            //判断list是否大于零值
            if (CLCCON.Count > 0)
            {
                CCL = new WELRITEC.BaseModel.EvaluationFactors.CconditionList();
                CCL.Condition = CLCCON;
                c.ConditionList = CCL;
            }

            c.DefaultScore = pan_Range_Count_tb1.Text.ToString().Trim();

            #region  离散度
            WELRITEC.BaseModel.EvaluationFactors.Cdispersion cde = new WELRITEC.BaseModel.EvaluationFactors.Cdispersion();
            cde.SupplierNum = pan_Range_Scatter_tb1.Text.ToString().Trim();//供应商家数
            cde.HigherSecondPercent = pan_Range_Scatter_tb2.Text.ToString().Trim();//高于次低浮动值
            cde.LessThanSecondPercent = pan_Range_Scatter_tb3.Text.ToString().Trim();//低于次低浮动值
            cde.Score = pan_Range_Scatter_tb4.Text.ToString().Trim();
            #endregion
            #region  偏离度范围
            WELRITEC.BaseModel.EvaluationFactors.CdispersionRange cdr = new WELRITEC.BaseModel.EvaluationFactors.CdispersionRange();
            cdr.SupplierNum = tbLimitCount.Text;
            if (!string.IsNullOrEmpty(tbLimitFirst.Text))
            {
                cdr.IncludeUpFloatPercent = cbLimitFirst.Text == "大于等于" ? "true" : "false";
                cdr.UpFloatPercent = tbLimitFirst.Text;
            }

            if (!string.IsNullOrEmpty(tbLimitSecond.Text))
            {
                cdr.IncludeDownFloatPercent = cbLimitSecond.Text == "小于等于" ? "true" : "false";
                cdr.DownFloatPercent = tbLimitSecond.Text;
            }
            #region 离散度下浮动偏离度次低价中间  无错误

            WELRITEC.BaseModel.EvaluationFactors.CspecimenFilterConditionItem v = null;
            System.Collections.Generic.List<WELRITEC.BaseModel.EvaluationFactors.CspecimenFilterConditionItem> cspecimenFilterConditionItemList = new System.Collections.Generic.List<WELRITEC.BaseModel.EvaluationFactors.CspecimenFilterConditionItem>();

            if (!string.IsNullOrEmpty(tbLimitThird.Text))
            {
                v = new WELRITEC.BaseModel.EvaluationFactors.CspecimenFilterConditionItem();
                v.CompareType = "SECOND_FIRST";
                v.DeviationPercent = tbLimitThird.Text;
                v.Include = cbLimitThird.Text == "大于等于" ? "true" : "false";
                v.IsRemoveLow = "true";
                cspecimenFilterConditionItemList.Add(v);
            }

            if (!string.IsNullOrEmpty(tbLimitFourth.Text))
            {
                v = new WELRITEC.BaseModel.EvaluationFactors.CspecimenFilterConditionItem();
                v.CompareType = "THIRD_SECOND";
                v.DeviationPercent = tbLimitFourth.Text;
                v.Include = cbLimitFourth.Text == "大于等于" ? "true" : "false";
                v.IsRemoveLow = "true";
                cspecimenFilterConditionItemList.Add(v);
            }

            if (!string.IsNullOrEmpty(tbLimitFifth.Text))
            {
                v = new WELRITEC.BaseModel.EvaluationFactors.CspecimenFilterConditionItem();
                v.CompareType = "THIRD_FIRST";
                v.DeviationPercent = tbLimitFifth.Text;
                v.Include = cbLimitFifth.Text == "大于等于" ? "true" : "false";
                v.IsRemoveLow = "true";
                cspecimenFilterConditionItemList.Add(v);
            }

            if (!string.IsNullOrEmpty(tbLimitSixth.Text))
            {
                v = new WELRITEC.BaseModel.EvaluationFactors.CspecimenFilterConditionItem();
                v.CompareType = "SECOND_FIRST";
                v.DeviationPercent = tbLimitSixth.Text;
                v.Include = cbLimitSixth.Text == "大于等于" ? "true" : "false";
                v.IsRemoveLow = "false";
                cspecimenFilterConditionItemList.Add(v);
            }

            if (!string.IsNullOrEmpty(tbLimitSeventh.Text))
            {
                v = new WELRITEC.BaseModel.EvaluationFactors.CspecimenFilterConditionItem();
                v.CompareType = "THIRD_SECOND";
                v.DeviationPercent = tbLimitSeventh.Text;
                v.Include = cbLimitSeventh.Text == "大于等于" ? "true" : "false";
                v.IsRemoveLow = "false";
                cspecimenFilterConditionItemList.Add(v);
            }

            if (!string.IsNullOrEmpty(tbLimitEigth.Text))
            {
                v = new WELRITEC.BaseModel.EvaluationFactors.CspecimenFilterConditionItem();
                v.CompareType = "THIRD_FIRST";
                v.DeviationPercent = tbLimitEigth.Text;
                v.Include = cbLimitEigth.Text == "大于等于" ? "true" : "false";
                v.IsRemoveLow = "false";
                cspecimenFilterConditionItemList.Add(v);
            }

            if (cspecimenFilterConditionItemList.Count > 0)
            {
                cdr.SpecimenFilterConditionItemList = cspecimenFilterConditionItemList;
            }

            if (!string.IsNullOrEmpty(tbLimitNinth.Text))
            {
                cdr.IncludeHeightSecondFirstDeviationPercent = cbLimitNinth.Text == "大于等于" ? "true" : "false";
                cdr.HeightSecondFirstDeviationPercent = tbLimitNinth.Text;
            }

            if (!string.IsNullOrEmpty(tbLimitTenth.Text))
            {
                cdr.IncludeHeightAvgDeviationPercent = cbLimitTenth.Text == "大于等于" ? "true" : "false";
                cdr.HeightAvgDeviationPercent = tbLimitTenth.Text;
            }
            cdr.DefaultScore = tbLimitScore.Text;

            #endregion

            #endregion
            #region 其他情况
            WELRITEC.BaseModel.EvaluationFactors.Cother coth = new WELRITEC.BaseModel.EvaluationFactors.Cother();
            coth.PriceCeiling = pan_Range_Other_tb1.Text.ToString().Trim();
            if (pan_Range_Other_rb1.Checked)
            {
                coth.PriceCeilingType = "01";
            }
            if (pan_Range_Other_rb2.Checked)
            {
                coth.PriceCeilingType = "02";
            }
            if (pan_Range_Other_rb3.Checked)
            {
                coth.PriceCeilingType = "03";
            }
            WELRITEC.BaseModel.EvaluationFactors.CpriceCeilingPercent cpc = new WELRITEC.BaseModel.EvaluationFactors.CpriceCeilingPercent();
            cpc.PriceCeilingSupplierNum = pan_Range_Other_tb3.Text.ToString().Trim();
            cpc.PriceCeilingLowPercent = pan_Range_Other_tb4.Text.ToString().Trim();
            cpc.EffectiveSupplierNum = pan_Range_Other_tb5.Text.ToString().Trim();
            coth.PriceCeilingPercent = cpc;
            coth.DefaultScore = pan_Range_Other_tb2.Text.ToString().Trim();
            #endregion
            //同类样本数量判断->条件组——赋值完毕
            #endregion
            #region 评审指标->价格满分->基准价计算公式->评标价计算方式

            WELRITEC.BaseModel.EvaluationFactors.CevaluationPrice cep = new WELRITEC.BaseModel.EvaluationFactors.CevaluationPrice();
            if (pan_Price_Evaluate_rb1.Checked)
                cep.BasePriceCategory = "01";
            if (pan_Price_Evaluate_rb2.Checked)
                cep.BasePriceCategory = "02";
            if (pan_Price_Evaluate_rb3.Checked)
                cep.BasePriceCategory = "03";
            ((WELRITEC.BaseModel.EvaluationFactors.CBasicPrice)cep)._basePricePoint = pan_Price_Evaluate_tb1.Text.ToString().Trim();

            #endregion
            #region 评审指标->价格满分->基准价计算公式->各供应商评标价平均值
            WELRITEC.BaseModel.EvaluationFactors.CavgPrice ca = new WELRITEC.BaseModel.EvaluationFactors.CavgPrice();
            ((WELRITEC.BaseModel.EvaluationFactors.CBasicPrice)ca)._basePricePoint = pan_Price_Figure_tb1.Text.ToString();
            if (pan_Price_Figure_cb1.Text.ToString().Trim() == "上浮")
                ca.FloatType = "01";
            if (pan_Price_Figure_cb1.Text.ToString().Trim() == "下浮")
                ca.FloatType = "02";
            ca.FloatValue = pan_Price_Figure_tb_2.Text.ToString().Trim();
            if (pan_Price_Figure_ch1.Checked)
                ca.UseMinPriceCondition = "true";
            else
                ca.UseMinPriceCondition = "false";
            ca.SupplierNum = pan_Price_Figure_tb3.Text.ToString().Trim();
            #endregion
            #region 评审指标->价格满分->基准价计算公式->各供应商评标价平均值浮动
            WELRITEC.BaseModel.EvaluationFactors.CavgFloatRange cas = new WELRITEC.BaseModel.EvaluationFactors.CavgFloatRange();
            System.Collections.Generic.List<WELRITEC.BaseModel.EvaluationFactors.CavgFloatRangeItem> acfl = new System.Collections.Generic.List<WELRITEC.BaseModel.EvaluationFactors.CavgFloatRangeItem>();
            WELRITEC.BaseModel.EvaluationFactors.CavgFloatRangeItem acf = null;
            ((WELRITEC.BaseModel.EvaluationFactors.CBasicPrice)cas)._basePricePoint = tbDynamicDecimal.Text.ToString();
            if (flpDynamicContainer.Controls.Count > 0)
            {
                int i = 0;
                foreach (System.Windows.Forms.Control acProl in flpDynamicContainer.Controls)
                {
                    if (i == flpDynamicContainer.Controls.Count - 1)
                    {
                        break;
                    }
                    acf = new WELRITEC.BaseModel.EvaluationFactors.CavgFloatRangeItem();
                    //acProl.Controls[0] 获取组控件
                    int acii = 0;
                    foreach (System.Windows.Forms.Control acPanel in acProl.Controls[0].Controls)
                    {
                        switch (acii)
                        {
                            case 1:
                                acf.IncludeFloatRangeMin = acPanel.Text == "大于等于" ? "true" : "false";
                                break;
                            case 3:
                                acf.FloatRangeMin = acPanel.Text;
                                break;
                            case 5:
                                acf.IncludeFloatRangeMax = acPanel.Text == "小于等于" ? "true" : "false";
                                break;
                            case 7:
                                acf.FloatRangeMax = acPanel.Text;
                                break;
                            case 9:
                                acf.DownFloat = acPanel.Text == "下浮" ? "true" : "false";
                                break;
                            case 10:
                                acf.AvgFloat = acPanel.Text;
                                break;
                        }
                        acii++;
                    }
                    i++;
                    acfl.Add(acf);
                }

                if (acfl.Count > 0)
                {
                    cas.AvgFloatRangeItemList = acfl;
                }
                //获取【超出范围情况】
                i = 0;
                try
                {
                    foreach (System.Windows.Forms.Control acPanel in flpDynamicContainer.Controls[flpDynamicContainer.Controls.Count - 1].Controls[0].Controls)
                    {
                        switch (i)
                        {
                            case 10:
                                cas.OutRangeFolatDownFloat = acPanel.Text == "下浮" ? "true" : "false";
                                break;
                            case 11:
                                cas.OutRangeFolat = acPanel.Text;
                                break;
                        }
                        i++;
                    }
                }
                catch
                {
                    Comm.Library.LogHelper.WriteLog("评审指标->基准价计算公式->动态浮动模块->条件组取值异常");
                }
            }
            #endregion
            #region 评审指标->价格满分->评标价得分计算公式->基准价／成本优势系数
            WELRITEC.BaseModel.EvaluationFactors.CcostPerformance ccp = new WELRITEC.BaseModel.EvaluationFactors.CcostPerformance();
            ccp._priceScorePoint = pan_Score_Cost_tb1.Text;
            switch (pan_Score_Cost_cb1.Text.ToString().Trim())
            {
                case "评标价":
                    ccp._minuend = "01";
                    break;
                case "评标基准价":
                    ccp._minuend = "02";
                    break;
                case "最低评标价":
                    ccp._minuend = "03";
                    break;
                case "平均评标价":
                    ccp._minuend = "04";
                    break;
                case "最高评标价":
                    ccp._minuend = "05";
                    break;
            }
            switch (pan_Score_Cost_cb2.Text.ToString().Trim())
            {
                case "评标价":
                    ccp._subtrahend = "01";
                    break;
                case "评标基准价":
                    ccp._subtrahend = "02";
                    break;
                case "最低评标价":
                    ccp._subtrahend = "03";
                    break;
                case "平均评标价":
                    ccp._subtrahend = "04";
                    break;
                case "最高评标价":
                    ccp._subtrahend = "05";
                    break;
            }
            switch (pan_Score_Cost_cb3.Text.ToString().Trim())
            {
                case "评标价":
                    ccp._divisor = "01";
                    break;
                case "评标基准价":
                    ccp._divisor = "02";
                    break;
                case "最低评标价":
                    ccp._divisor = "03";
                    break;
                case "平均评标价":
                    ccp._divisor = "04";
                    break;
                case "最高评标价":
                    ccp._divisor = "05";
                    break;
            }
            ccp._priceScorePoint = pan_Score_Cost_tb1.Text.ToString().Trim();
            if (pan_Score_Cost_rb1.Checked)
                ccp.ScoreBase = "01";
            if (pan_Score_Cost_rb2.Checked)
                ccp.ScoreBase = "02";
            #endregion

            #region 评审指标->价格满分->评标价得分计算公式->基准价±基准价×偏离度×偏离度系数
            WELRITEC.BaseModel.EvaluationFactors.ClineInsert eli = new WELRITEC.BaseModel.EvaluationFactors.ClineInsert();
            WELRITEC.BaseModel.EvaluationFactors.CbaseScore eliBase = eli;
            eliBase._priceScorePoint = pan_Score_Line_tb1.Text;
            switch (pan_Score_Line_cb1.Text.ToString().Trim())
            {
                case "评标价":
                    eliBase._minuend = "01";
                    break;
                case "评标基准价":
                    eliBase._minuend = "02";
                    break;
                case "最低评标价":
                    eliBase._minuend = "03";
                    break;
                case "平均评标价":
                    eliBase._minuend = "04";
                    break;
                case "最高评标价":
                    eliBase._minuend = "05";
                    break;
            }
            switch (pan_Score_Line_cb2.Text.ToString().Trim())
            {
                case "评标价":
                    eliBase._subtrahend = "01";
                    break;
                case "评标基准价":
                    eliBase._subtrahend = "02";
                    break;
                case "最低评标价":
                    eliBase._subtrahend = "03";
                    break;
                case "平均评标价":
                    eliBase._subtrahend = "04";
                    break;
                case "最高评标价":
                    eliBase._subtrahend = "05";
                    break;
            }
            switch (pan_Score_Line_cb3.Text.ToString().Trim())
            {
                case "评标价":
                    eliBase._divisor = "01";
                    break;
                case "评标基准价":
                    eliBase._divisor = "02";
                    break;
                case "最低评标价":
                    eliBase._divisor = "03";
                    break;
                case "平均评标价":
                    eliBase._divisor = "04";
                    break;
                case "最高评标价":
                    eliBase._divisor = "05";
                    break;
            }
            eliBase._priceScorePoint = pan_Score_Line_tb1.Text.ToString().Trim();
            eliBase.DeviateRangeMin = pan_Score_Line_tb2.Text.ToString().Trim();
            eliBase.DeviateRangeMax = pan_Score_Line_tb3.Text.ToString().Trim();
            eliBase.InDeviateRangeScore = pan_Score_Line_tb4.Text.ToString().Trim();
            eliBase.OtherDeviateRangeBaseScore = pan_Score_Line_tb5.Text.ToString().Trim();

            System.Collections.Generic.List<WELRITEC.BaseModel.EvaluationFactors.CdeviateItem> cdil = new System.Collections.Generic.List<WELRITEC.BaseModel.EvaluationFactors.CdeviateItem>();
            WELRITEC.BaseModel.EvaluationFactors.CdeviateItem cdi = null;
            if (flp1_Score_Line.Controls.Count > 0)
            {
                foreach (System.Windows.Forms.Control cp in flp1_Score_Line.Controls)
                {
                    if (cp.GetType().ToString() == "System.Windows.Forms.Panel")
                    {
                        cdi = new WELRITEC.BaseModel.EvaluationFactors.CdeviateItem();
                        cdi.IsHighDeviate = "true";
                        int acii = 1;
                        foreach (System.Windows.Forms.Control acPanel in cp.Controls)
                        {
                            if (acPanel.GetType().ToString() == "System.Windows.Forms.TextBox")
                            {
                                switch (acii)
                                {
                                    case 1:
                                        cdi.DeviateRateStart = acPanel.Text.ToString().Trim();
                                        break;
                                    case 2:
                                        cdi.DeviatePercentUnit = acPanel.Text.ToString().Trim();
                                        break;
                                    case 3:
                                        cdi.DdeviatePercentValue = acPanel.Text.ToString().Trim();
                                        break;
                                    case 4:
                                        cdi.DefaultScore = acPanel.Text.ToString().Trim();
                                        break;
                                }
                                acii++;
                            }
                            if (acPanel.GetType().ToString() == "System.Windows.Forms.ComboBox")
                            {
                                if (acPanel.Text.ToString().Trim() == "加")
                                    cdi.AddOrReduceType = "01";
                                if (acPanel.Text.ToString().Trim() == "扣")
                                    cdi.AddOrReduceType = "02";
                            }
                        }
                        cdil.Add(cdi);
                    }
                }
            }
            if (flp2_Score_Line.Controls.Count > 0)
            {
                foreach (System.Windows.Forms.Control cp in flp2_Score_Line.Controls)
                {
                    if (cp.GetType().ToString() == "System.Windows.Forms.Panel")
                    {
                        cdi = new WELRITEC.BaseModel.EvaluationFactors.CdeviateItem();
                        cdi.IsHighDeviate = "false";
                        int acii = 1;
                        foreach (System.Windows.Forms.Control acPanel in cp.Controls)
                        {
                            if (acPanel.GetType().ToString() == "System.Windows.Forms.TextBox")
                            {
                                switch (acii)
                                {
                                    case 1:
                                        cdi.DeviateRateStart = acPanel.Text.ToString().Trim();
                                        break;
                                    case 2:
                                        cdi.DeviatePercentUnit = acPanel.Text.ToString().Trim();
                                        break;
                                    case 3:
                                        cdi.DdeviatePercentValue = acPanel.Text.ToString().Trim();
                                        break;
                                    case 4:
                                        cdi.DefaultScore = acPanel.Text.ToString().Trim();
                                        break;
                                }
                                acii++;
                            }
                            if (acPanel.GetType().ToString() == "System.Windows.Forms.ComboBox")
                            {
                                if (acPanel.Text.ToString().Trim() == "加")
                                    cdi.AddOrReduceType = "01";
                                if (acPanel.Text.ToString().Trim() == "扣")
                                    cdi.AddOrReduceType = "02";
                            }
                        }
                        cdil.Add(cdi);
                    }
                }
            }
            WELRITEC.BaseModel.EvaluationFactors.CdeviateItemList CDIL = new WELRITEC.BaseModel.EvaluationFactors.CdeviateItemList();
            CDIL.DeviateItem = cdil;
            eliBase.CdeviateItemList = CDIL;
            #endregion

            #region 评审指标->价格满分->评标价得分计算公式->绝对值计算
            WELRITEC.BaseModel.EvaluationFactors.Cabsolute cab = new WELRITEC.BaseModel.EvaluationFactors.Cabsolute();
            WELRITEC.BaseModel.EvaluationFactors.CbaseScore cabBase = cab;
            cabBase._priceScorePoint = pan_Score_Range_tb1.Text;
            switch (pan_Score_Range_cb1.Text.ToString().Trim())
            {
                case "评标价":
                    cabBase._minuend = "01";
                    break;
                case "评标基准价":
                    cabBase._minuend = "02";
                    break;
                case "最低评标价":
                    cabBase._minuend = "03";
                    break;
                case "平均评标价":
                    cabBase._minuend = "04";
                    break;
                case "最高评标价":
                    cabBase._minuend = "05";
                    break;
            }
            switch (pan_Score_Range_cb2.Text.ToString().Trim())
            {
                case "评标价":
                    cabBase._subtrahend = "01";
                    break;
                case "评标基准价":
                    cabBase._subtrahend = "02";
                    break;
                case "最低评标价":
                    cabBase._subtrahend = "03";
                    break;
                case "平均评标价":
                    cabBase._subtrahend = "04";
                    break;
                case "最高评标价":
                    cabBase._subtrahend = "05";
                    break;
            }
            switch (pan_Score_Range_cb3.Text.ToString().Trim())
            {
                case "评标价":
                    cabBase._divisor = "01";
                    break;
                case "评标基准价":
                    cabBase._divisor = "02";
                    break;
                case "最低评标价":
                    cabBase._divisor = "03";
                    break;
                case "平均评标价":
                    cabBase._divisor = "04";
                    break;
                case "最高评标价":
                    cabBase._divisor = "05";
                    break;
            }
            cabBase._priceScorePoint = pan_Score_Range_tb1.Text.ToString().Trim();
            cabBase.DeviateRangeMin = pan_Score_Range_tb2.Text.ToString().Trim();
            cabBase.DeviateRangeMax = pan_Score_Range_tb3.Text.ToString().Trim();
            cabBase.InDeviateRangeScore = pan_Score_Range_tb4.Text.ToString().Trim();
            cabBase.OtherDeviateRangeBaseScore = pan_Score_Range_tb5.Text.ToString().Trim();

            System.Collections.Generic.List<WELRITEC.BaseModel.EvaluationFactors.CdeviateItem> cdij = new System.Collections.Generic.List<WELRITEC.BaseModel.EvaluationFactors.CdeviateItem>();
            WELRITEC.BaseModel.EvaluationFactors.CdeviateItem cdij1 = null;
            if (pan_Score_Range_flp1.Controls.Count > 0)
            {
                foreach (System.Windows.Forms.Control cp in pan_Score_Range_flp1.Controls)
                {
                    if (cp.GetType().ToString() == "System.Windows.Forms.Panel")
                    {
                        cdij1 = new WELRITEC.BaseModel.EvaluationFactors.CdeviateItem();
                        cdij1.IsHighDeviate = "true";
                        int acii = 1;
                        foreach (System.Windows.Forms.Control acPanel in cp.Controls)
                        {
                            if (acPanel.GetType().ToString() == "System.Windows.Forms.TextBox")
                            {
                                switch (acii)
                                {
                                    case 1:
                                        cdij1.DeviateRateStart = acPanel.Text.ToString().Trim();
                                        break;
                                    case 2:
                                        cdij1.DeviatePercentUnit = acPanel.Text.ToString().Trim();
                                        break;
                                    case 3:
                                        cdij1.DdeviatePercentValue = acPanel.Text.ToString().Trim();
                                        break;
                                    case 4:
                                        cdij1.DefaultScore = acPanel.Text.ToString().Trim();
                                        break;
                                }
                                acii++;
                            }
                            if (acPanel.GetType().ToString() == "System.Windows.Forms.ComboBox")
                            {
                                if (acPanel.Text.ToString().Trim() == "加")
                                    cdij1.AddOrReduceType = "01";
                                if (acPanel.Text.ToString().Trim() == "扣")
                                    cdij1.AddOrReduceType = "02";
                            }
                        }
                        cdij.Add(cdij1);
                    }
                }
            }
            if (pan_Score_Range_flp2.Controls.Count > 0)
            {
                foreach (System.Windows.Forms.Control cp in pan_Score_Range_flp2.Controls)
                {
                    if (cp.GetType().ToString() == "System.Windows.Forms.Panel")
                    {
                        cdij1 = new WELRITEC.BaseModel.EvaluationFactors.CdeviateItem();
                        cdij1.IsHighDeviate = "false";
                        int acii = 1;
                        foreach (System.Windows.Forms.Control acPanel in cp.Controls)
                        {
                            if (acPanel.GetType().ToString() == "System.Windows.Forms.TextBox")
                            {
                                switch (acii)
                                {
                                    case 1:
                                        cdij1.DeviateRateStart = acPanel.Text.ToString().Trim();
                                        break;
                                    case 2:
                                        cdij1.DeviatePercentUnit = acPanel.Text.ToString().Trim();
                                        break;
                                    case 3:
                                        cdij1.DdeviatePercentValue = acPanel.Text.ToString().Trim();
                                        break;
                                    case 4:
                                        cdij1.DefaultScore = acPanel.Text.ToString().Trim();
                                        break;
                                }
                                acii++;
                            }
                            if (acPanel.GetType().ToString() == "System.Windows.Forms.ComboBox")
                            {
                                if (acPanel.Text.ToString().Trim() == "加")
                                    cdij1.AddOrReduceType = "01";
                                if (acPanel.Text.ToString().Trim() == "扣")
                                    cdij1.AddOrReduceType = "02";
                            }
                        }
                        cdij.Add(cdij1);
                    }
                }
            }
            WELRITEC.BaseModel.EvaluationFactors.CdeviateItemList CDIL1 = new WELRITEC.BaseModel.EvaluationFactors.CdeviateItemList();
            CDIL1.DeviateItem = cdij;
            cabBase.CdeviateItemList = CDIL1;
            #endregion

            #region 评审指标->价格满分->评标价得分计算公式->满足各供应商评标价中间扣除浮动区间计算方式
            WELRITEC.BaseModel.EvaluationFactors.CpriceDeviateA cpd = new WELRITEC.BaseModel.EvaluationFactors.CpriceDeviateA();
            WELRITEC.BaseModel.EvaluationFactors.CbaseScore cpdBase = cpd;
            cpdBase._priceScorePoint = pan_Score_Price_tb1.Text;
            switch (pan_Score_Price_cb1.Text.ToString().Trim())
            {
                case "评标价":
                    cpdBase._minuend = "01";
                    break;
                case "评标基准价":
                    cpdBase._minuend = "02";
                    break;
                case "最低评标价":
                    cpdBase._minuend = "03";
                    break;
                case "平均评标价":
                    cpdBase._minuend = "04";
                    break;
                case "最高评标价":
                    cpdBase._minuend = "05";
                    break;
            }
            switch (pan_Score_Price_cb2.Text.ToString().Trim())
            {
                case "评标价":
                    cpdBase._subtrahend = "01";
                    break;
                case "评标基准价":
                    cpdBase._subtrahend = "02";
                    break;
                case "最低评标价":
                    cpdBase._subtrahend = "03";
                    break;
                case "平均评标价":
                    cpdBase._subtrahend = "04";
                    break;
                case "最高评标价":
                    cpdBase._subtrahend = "05";
                    break;
            }
            switch (pan_Score_Price_cb3.Text.ToString().Trim())
            {
                case "评标价":
                    cpdBase._divisor = "01";
                    break;
                case "评标基准价":
                    cpdBase._divisor = "02";
                    break;
                case "最低评标价":
                    cpdBase._divisor = "03";
                    break;
                case "平均评标价":
                    cpdBase._divisor = "04";
                    break;
                case "最高评标价":
                    cpdBase._divisor = "05";
                    break;
            }
            cpdBase._priceScorePoint = pan_Score_Price_tb1.Text.ToString().Trim();
            cpdBase.DeviateRangeMin = pan_Score_Price_tb2.Text.ToString().Trim();
            cpdBase.DeviateRangeMax = pan_Score_Price_tb3.Text.ToString().Trim();
            cpdBase.InDeviateRangeScore = pan_Score_Price_tb4.Text.ToString().Trim();
            cpdBase.OtherDeviateRangeBaseScore = pan_Score_Price_tb5.Text.ToString().Trim();

            System.Collections.Generic.List<WELRITEC.BaseModel.EvaluationFactors.CdeviateItem> cdir = new System.Collections.Generic.List<WELRITEC.BaseModel.EvaluationFactors.CdeviateItem>();
            WELRITEC.BaseModel.EvaluationFactors.CdeviateItem cdir1 = null;
            if (pan_Score_Price_flp1.Controls.Count > 0)
            {
                foreach (System.Windows.Forms.Control cp in pan_Score_Price_flp1.Controls)
                {
                    if (cp.GetType().ToString() == "System.Windows.Forms.Panel")
                    {
                        cdir1 = new WELRITEC.BaseModel.EvaluationFactors.CdeviateItem();
                        cdir1.IsHighDeviate = "true";
                        int acii = 1;
                        foreach (System.Windows.Forms.Control acPanel in cp.Controls)
                        {
                            if (acPanel.GetType().ToString() == "System.Windows.Forms.TextBox")
                            {
                                switch (acii)
                                {
                                    case 1:
                                        cdir1.DeviateRateStart = acPanel.Text.ToString().Trim();
                                        break;
                                    case 2:
                                        cdir1.DeviatePercentUnit = acPanel.Text.ToString().Trim();
                                        break;
                                    case 3:
                                        cdir1.DdeviatePercentValue = acPanel.Text.ToString().Trim();
                                        break;
                                    case 4:
                                        cdir1.DefaultScore = acPanel.Text.ToString().Trim();
                                        break;
                                }
                                acii++;
                            }
                            if (acPanel.GetType().ToString() == "System.Windows.Forms.ComboBox")
                            {
                                if (acPanel.Text.ToString().Trim() == "加")
                                    cdir1.AddOrReduceType = "01";
                                if (acPanel.Text.ToString().Trim() == "扣")
                                    cdir1.AddOrReduceType = "02";
                            }
                        }
                        cdir.Add(cdir1);
                    }
                }
            }
            if (pan_Score_Price_flp2.Controls.Count > 0)
            {
                foreach (System.Windows.Forms.Control cp in pan_Score_Price_flp2.Controls)
                {
                    if (cp.GetType().ToString() == "System.Windows.Forms.Panel")
                    {
                        cdir1 = new WELRITEC.BaseModel.EvaluationFactors.CdeviateItem();
                        cdir1.IsHighDeviate = "false";
                        int acii = 1;
                        foreach (System.Windows.Forms.Control acPanel in cp.Controls)
                        {
                            if (acPanel.GetType().ToString() == "System.Windows.Forms.TextBox")
                            {
                                switch (acii)
                                {
                                    case 1:
                                        cdir1.DeviateRateStart = acPanel.Text.ToString().Trim();
                                        break;
                                    case 2:
                                        cdir1.DeviatePercentUnit = acPanel.Text.ToString().Trim();
                                        break;
                                    case 3:
                                        cdir1.DdeviatePercentValue = acPanel.Text.ToString().Trim();
                                        break;
                                    case 4:
                                        cdir1.DefaultScore = acPanel.Text.ToString().Trim();
                                        break;
                                }
                                acii++;
                            }
                            if (acPanel.GetType().ToString() == "System.Windows.Forms.ComboBox")
                            {
                                if (acPanel.Text.ToString().Trim() == "加")
                                    cdir1.AddOrReduceType = "01";
                                if (acPanel.Text.ToString().Trim() == "扣")
                                    cdir1.AddOrReduceType = "02";
                            }
                        }
                        cdir.Add(cdir1);
                    }
                }
            }
            WELRITEC.BaseModel.EvaluationFactors.CdeviateItemList CDIL2 = new WELRITEC.BaseModel.EvaluationFactors.CdeviateItemList();
            CDIL2.DeviateItem = cdir;
            cpdBase.CdeviateItemList = CDIL2;
            #endregion

            #region 评审指标->价格满分->评标价得分计算公式->分段偏离度
            WELRITEC.BaseModel.EvaluationFactors.CstageDeviate csd = new WELRITEC.BaseModel.EvaluationFactors.CstageDeviate();
            csd._priceScorePoint = pan_Score_Offset_tb1.Text;
            switch (pan_Score_Offset_cb1.Text.ToString().Trim())
            {
                case "评标价":
                    csd._minuend = "01";
                    break;
                case "评标基准价":
                    csd._minuend = "02";
                    break;
                case "最低评标价":
                    csd._minuend = "03";
                    break;
                case "平均评标价":
                    csd._minuend = "04";
                    break;
                case "最高评标价":
                    csd._minuend = "05";
                    break;
            }
            switch (pan_Score_Offset_cb2.Text.ToString().Trim())
            {
                case "评标价":
                    csd._subtrahend = "01";
                    break;
                case "评标基准价":
                    csd._subtrahend = "02";
                    break;
                case "最低评标价":
                    csd._subtrahend = "03";
                    break;
                case "平均评标价":
                    csd._subtrahend = "04";
                    break;
                case "最高评标价":
                    csd._subtrahend = "05";
                    break;
            }
            switch (pan_Score_Offset_cb3.Text.ToString().Trim())
            {
                case "评标价":
                    csd._divisor = "01";
                    break;
                case "评标基准价":
                    csd._divisor = "02";
                    break;
                case "最低评标价":
                    csd._divisor = "03";
                    break;
                case "平均评标价":
                    csd._divisor = "04";
                    break;
                case "最高评标价":
                    csd._divisor = "05";
                    break;
            }
            csd._priceScorePoint = pan_Score_Offset_tb1.Text.ToString().Trim();
            if (pan_Score_Offset_rb1.Checked)
                csd.AbsoluteType = "01";
            if (pan_Score_Offset_rb2.Checked)
                csd.AbsoluteType = "02";
            csd.DefaultScore = pan_Score_Offset_tb2.Text.ToString().Trim();
            #endregion
            #region  评标价计算公式说明
            try
            {
                factor.Remarks = (Comm.Library.XML.CData)summary();
                factor.Memo = (Comm.Library.XML.CData)scoreFormula;
                if (string.IsNullOrEmpty(factor.Remarks.ToString().Trim()))
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
            #endregion

            #region 价格满分->基准价计算公式
            WELRITEC.BaseModel.EvaluationFactors.CspecimenRange sr = new WELRITEC.BaseModel.EvaluationFactors.CspecimenRange();
            sr.Count = c;
            sr.Dispersion = cde;
            sr.DispersionRange = cdr;
            sr.Other = coth;
            sr.SpecimenType = baseRangeType;
            WELRITEC.BaseModel.EvaluationFactors.CbasePrice bp = new WELRITEC.BaseModel.EvaluationFactors.CbasePrice();
            bp.EvaluationPrice = cep;
            bp.AvgPrice = ca;
            bp.AvgFloatRange = cas;
            bp.BasePriceType = basePriceType;
            bp.BasePricePoint = basePriceType == "01" ? ((WELRITEC.BaseModel.EvaluationFactors.CBasicPrice)cep)._basePricePoint
                                  : (basePriceType == "02" ? ((WELRITEC.BaseModel.EvaluationFactors.CBasicPrice)ca)._basePricePoint
                                      : (basePriceType == "04" ? ((WELRITEC.BaseModel.EvaluationFactors.CBasicPrice)cas)._basePricePoint : "2"));

            #endregion
            #region 价格满分->评标价得分计算公式
            WELRITEC.BaseModel.EvaluationFactors.CscoreCalculation csc = new WELRITEC.BaseModel.EvaluationFactors.CscoreCalculation();
            csc.CostPerformance = ccp;
            csc.LinearDeviate = eli;
            csc.Absolute = cab;
            csc.PriceDeviateA = cpd;
            csc.StageDeviate = csd;
            csc.CalculateType = scoreFormulaType;
            csc.Minuend = scoreFormulaType == "01" ? ccp._minuend
                                : (scoreFormulaType == "02" ? eliBase._minuend
                                    : (scoreFormulaType == "03" ? cabBase._minuend
                                        : (scoreFormulaType == "04" ? cpdBase._minuend
                                            : (scoreFormulaType == "05" ? csd._minuend : ccp._minuend))));
            csc.Subtrahend = scoreFormulaType == "01" ? ccp._subtrahend
                                : (scoreFormulaType == "02" ? eliBase._subtrahend
                                    : (scoreFormulaType == "03" ? cabBase._subtrahend
                                        : (scoreFormulaType == "04" ? cpdBase._subtrahend
                                            : (scoreFormulaType == "05" ? csd._subtrahend : ccp._subtrahend))));
            csc.Divisor = scoreFormulaType == "01" ? ccp._divisor
                                : (scoreFormulaType == "02" ? eliBase._divisor
                                    : (scoreFormulaType == "03" ? cabBase._divisor
                                        : (scoreFormulaType == "04" ? cpdBase._divisor
                                            : (scoreFormulaType == "05" ? csd._divisor : ccp._divisor))));
            csc.PriceScorePoint = scoreFormulaType == "01" ? ccp._priceScorePoint
                                : (scoreFormulaType == "02" ? eliBase._priceScorePoint
                                    : (scoreFormulaType == "03" ? cabBase._priceScorePoint
                                        : (scoreFormulaType == "04" ? cpdBase._priceScorePoint
                                            : (scoreFormulaType == "05" ? csd._priceScorePoint : ccp._priceScorePoint))));
            #endregion
            #region 评审指标->价格满分->注入

            WELRITEC.BaseModel.EvaluationFactors.CpriceFormula pf = new WELRITEC.BaseModel.EvaluationFactors.CpriceFormula();
            pf.SpecimenRange = sr;
            pf.BasePrice = bp;
            pf.ScoreCalculation = csc;
            factor.PriceFormula = pf;
            #endregion
            return true;
        }
    }
}
