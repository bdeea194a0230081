using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using SkinForm.FormUI;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.EvaluationFactors;

namespace WELRITEC.StructuralIndicators
{
    public partial class FrmPriceFormula
    {
        #region 报价规则

        /// <summary>
        /// 计算基准价
        /// </summary>
        private void init_Price()
        {
            try
            {
                switch (factor.PriceFormula.BasePrice.BasePriceType)
                {
                    case "01":
                        pan_Price_Evaluate.Visible = true;
                        pan_Price_Figure.Visible = false;
                        pan_Price_AddWeight.Visible = false;
                        pan_Price_Dynimac.Visible = false;
                        uc_PriceEvaluate.IsSelected = true;
                        uc_PriceFigure.IsSelected = false;
                        uc_PriceDynimac.IsSelected = false;
                        uc_PriceAddWeight.IsSelected = false;
                        break;
                    case "02":
                        pan_Price_Evaluate.Visible = false;
                        pan_Price_Figure.Visible = true;
                        pan_Price_AddWeight.Visible = false;
                        pan_Price_Dynimac.Visible = false;
                        uc_PriceEvaluate.IsSelected = false;
                        uc_PriceFigure.IsSelected = true;
                        uc_PriceDynimac.IsSelected = false;
                        uc_PriceAddWeight.IsSelected = false;
                        break;
                    case "04":
                        pan_Price_Evaluate.Visible = false;
                        pan_Price_Figure.Visible = false;
                        pan_Price_AddWeight.Visible = false;
                        pan_Price_Dynimac.Visible = true;
                        uc_PriceEvaluate.IsSelected = false;
                        uc_PriceFigure.IsSelected = false;
                        uc_PriceDynimac.IsSelected = true;
                        uc_PriceAddWeight.IsSelected = false;
                        break;
                    case "03":
                        pan_Price_Evaluate.Visible = false;
                        pan_Price_Figure.Visible = false;
                        pan_Price_AddWeight.Visible = true;
                        pan_Price_Dynimac.Visible = false;
                        uc_PriceEvaluate.IsSelected = false;
                        uc_PriceFigure.IsSelected = false;
                        uc_PriceDynimac.IsSelected = false;
                        uc_PriceAddWeight.IsSelected = true;
                        break;
                    default:
                        pan_Price_Evaluate.Visible = true;
                        pan_Price_Figure.Visible = false;
                        pan_Price_AddWeight.Visible = false;
                        pan_Price_Dynimac.Visible = false;
                        uc_PriceEvaluate.IsSelected = true;
                        uc_PriceFigure.IsSelected = false;
                        uc_PriceDynimac.IsSelected = false;
                        uc_PriceAddWeight.IsSelected = false;
                        break;
                }
            }
            catch
            {
                pan_Price_Evaluate.Visible = true;
                pan_Price_Figure.Visible = false;
                pan_Price_AddWeight.Visible = false;
                pan_Price_Dynimac.Visible = false;
                uc_PriceEvaluate.IsSelected = true;
                uc_PriceFigure.IsSelected = false;
                uc_PriceDynimac.IsSelected = false;
                uc_PriceAddWeight.IsSelected = false;
            }

            init_PriceEvaluate();
            init_PriceFigure();
            init_PriceDynima(flpDynamicContainer, lbDynamicAdd);
            init_PriceAddWeight();
            try
            {
                basePriceType = factor.PriceFormula.BasePrice.BasePriceType;
            }
            catch
            {
                basePriceType = "01";
            }
        }

        private void btn_PriceEvaluate_Click(object sender, EventArgs e)
        {
            uc_PriceEvaluate.IsSelected = true;
            uc_PriceFigure.IsSelected = false;
            uc_PriceDynimac.IsSelected = false;
            uc_PriceAddWeight.IsSelected = false;

            Control c = pan_Price;
            foreach (Control p in c.Controls)
            {
                if (p.GetType().ToString() == "System.Windows.Forms.Panel" && p.Name != "pan_PriceLine")
                {
                    if (p.Name == "pan_Price_Evaluate")
                    {
                        p.Visible = true;
                        basePriceType = "01";
                    }
                    else
                    {
                        p.Visible = false;
                    }
                }
            }
        }
        private void btn_PriceFigure_Click(object sender, EventArgs e)
        {
            uc_PriceEvaluate.IsSelected = false;
            uc_PriceFigure.IsSelected = true;
            uc_PriceDynimac.IsSelected = false;
            uc_PriceAddWeight.IsSelected = false;

            Control c = pan_Price;
            foreach (Control p in c.Controls)
            {
                if (p.GetType().ToString() == "System.Windows.Forms.Panel" && p.Name != "pan_PriceLine")
                {
                    if (p.Name == "pan_Price_Figure")
                    {
                        p.Visible = true;
                        basePriceType = "02";
                    }
                    else
                    {
                        p.Visible = false;
                    }
                }
            }
        }
        private void btn_PriceDynimac_Click(object sender, EventArgs e)
        {
            uc_PriceEvaluate.IsSelected = false;
            uc_PriceFigure.IsSelected = false;
            uc_PriceDynimac.IsSelected = true;
            uc_PriceAddWeight.IsSelected = false;

            Control c = pan_Price;
            foreach (Control p in c.Controls)
            {
                if (p.GetType().ToString() == "System.Windows.Forms.Panel" && p.Name != "pan_PriceLine")
                {
                    if (p.Name == "pan_Price_Dynimac")
                    {
                        p.Visible = true;
                        basePriceType = "04";
                    }
                    else
                    {
                        p.Visible = false;
                    }
                }
            }
        }
        private void btn_PriceAddWeight_Click(object sender, EventArgs e)
        {
            uc_PriceEvaluate.IsSelected = false;
            uc_PriceFigure.IsSelected = false;
            uc_PriceDynimac.IsSelected = false;
            uc_PriceAddWeight.IsSelected = true;

            Control c = pan_Price;
            foreach (Control p in c.Controls)
            {
                if (p.GetType().ToString() == "System.Windows.Forms.Panel" && p.Name != "pan_PriceLine")
                {
                    if (p.Name == "pan_Price_AddWeight")
                    {
                        p.Visible = true;
                        basePriceType = "03";
                    }
                    else
                    {
                        p.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// 报价评审价
        /// </summary>
        private void init_PriceEvaluate()
        {
            try
            {
                pan_Price_Evaluate_tb1.Text = factor.PriceFormula.BasePrice.BasePricePoint;  //basePricePoint小数点
                switch (factor.PriceFormula.BasePrice.EvaluationPrice.BasePriceCategory)        //基准价类型
                {
                    case "01":
                        pan_Price_Evaluate_rb1.Checked = true;
                        pan_Price_Evaluate_rb2.Checked = false;
                        pan_Price_Evaluate_rb3.Checked = false;
                        break;
                    case "02":
                        pan_Price_Evaluate_rb1.Checked = false;
                        pan_Price_Evaluate_rb2.Checked = true;
                        pan_Price_Evaluate_rb3.Checked = false;
                        break;
                    case "03":
                        pan_Price_Evaluate_rb1.Checked = false;
                        pan_Price_Evaluate_rb2.Checked = false;
                        pan_Price_Evaluate_rb3.Checked = true;
                        break;
                }
            }
            catch
            {
                pan_Price_Evaluate_rb1.Checked = true;
                pan_Price_Evaluate_rb2.Checked = false;
                pan_Price_Evaluate_rb3.Checked = false;
            }
        }

        /// <summary>
        /// 算术平均值
        /// </summary>
        private void init_PriceFigure()
        {
            try
            {
                pan_Price_Figure_tb1.Text = factor.PriceFormula.BasePrice.BasePricePoint;  //basePricePoint小数点

                if (factor.PriceFormula.BasePrice.AvgPrice.FloatType == "01") pan_Price_Figure_cb1.Text = "上浮";
                if (factor.PriceFormula.BasePrice.AvgPrice.FloatType == "02") pan_Price_Figure_cb1.Text = "下浮";
                pan_Price_Figure_tb_2.Text = factor.PriceFormula.BasePrice.AvgPrice.FloatValue;
                if (factor.PriceFormula.BasePrice.AvgPrice.UseMinPriceCondition == "true") pan_Price_Figure_ch1.Checked = true;
                else pan_Price_Figure_ch1.Checked = false;
                pan_Price_Figure_tb3.Text = factor.PriceFormula.BasePrice.AvgPrice.SupplierNum;
            }
            catch
            {
                pan_Price_Figure_cb1.SelectedIndex = 0;
            }
        }

        private void figureTextBox_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb.Text.ToString().Trim() == "")
                tb.Text = "1";
            else
            {
                int figure;
                if (!int.TryParse(tb.Text.ToString().Trim(), out figure) || figure < 1)
                    tb.Text = "1";
            }
        }

        /// <summary>
        /// 动态算术平均值
        /// </summary>
        /// <param name="pt">坐标</param>
        /// <param name="sz">控件大小</param>
        /// <param name="minChoose">最低报价选取</param>
        /// <param name="minPercent">最低报价选取百分比</param>
        /// <param name="maxChoose">最高报价选取</param>
        /// <param name="maxPercent">最高报价选取百分比</param>
        /// <returns></returns>
        private Panel newControlGroupBox_PriceDynamicSummary(Point pt, Size sz, string minChoose, string minPercent, string maxChoose, string maxPercent)
        {
            KeyPressEventHandler keyPress = new KeyPressEventHandler(TextBoxIsDoubleUnnegative_KeyPress);
            EventHandler isDouble = new EventHandler(TextBoxIsDouble_Leave);
            Label lb1 = new Label();
            Label lb = new Label();
            GroupBox gpb = new GroupBox();
            Font fontGreen = new Font("微软雅黑", 10.5f, FontStyle.Bold);
            gpb.Location = pt;
            gpb.Size = sz;
            gpb.Text = "";
            gpb.Visible = true;
            gpb.Font = new Font("微软雅黑", 10.5f);

            lb1 = newControlLabel(new Point(9, 21), new Size(20, 20), null, "当所有有效评标价中存在");
            gpb.Controls.Add(lb1);
            lb = newControlLabel(new Point(lb1.Left + lb1.Width, 21), new Size(20, 20), fontGreen, minChoose);
            lb.ForeColor = Color.DodgerBlue;
            gpb.Controls.Add(lb);
            lb1 = lb;
            lb = newControlLabel(new Point(lb1.Left + lb1.Width, 21), new Size(20, 20), null, "其算术平均值");
            lb.ForeColor = Color.Black;
            gpb.Controls.Add(lb);
            lb1 = lb;
            lb = newControlLabel(new Point(lb1.Left + lb1.Width, 21), new Size(20, 20), fontGreen, minPercent);
            lb.ForeColor = Color.DodgerBlue;
            gpb.Controls.Add(lb);
            lb1 = lb;
            lb = newControlLabel(new Point(lb1.Left + lb1.Width, 21), new Size(20, 20), null, "或者");
            lb.ForeColor = Color.Black;
            gpb.Controls.Add(lb);
            lb1 = lb;
            lb = newControlLabel(new Point(lb1.Left + lb1.Width, 21), new Size(20, 20), fontGreen, maxChoose);
            lb.ForeColor = Color.DodgerBlue;
            gpb.Controls.Add(lb);
            lb1 = lb;
            lb = newControlLabel(new Point(lb1.Left + lb1.Width, 21), new Size(20, 20), null, "其算术平均值");
            lb.ForeColor = Color.Black;
            gpb.Controls.Add(lb);
            lb1 = lb;
            lb = newControlLabel(new Point(lb1.Left + lb1.Width, 21), new Size(20, 20), fontGreen, maxPercent);
            lb.ForeColor = Color.DodgerBlue;
            gpb.Controls.Add(lb);
            lb1 = lb;
            lb = newControlLabel(new Point(lb1.Left + lb1.Width, 21), new Size(20, 20), null, "的评标价时，则去掉该评标价，");
            lb.ForeColor = Color.Black;
            gpb.Controls.Add(lb);

            gpb.Controls.Add(newControlLabel(new Point(9, 56), new Size(20, 20), null, "将剩余(不少于两家)有效评标价的算术平均值"));
            List<string> comArr = new List<string>();
            comArr.Add("下浮"); comArr.Add("上浮");
            gpb.Controls.Add(newControlComBox(new Point(294, 52), new Size(58, 28), null, comArr));
            gpb.Controls.Add(newControlTextBox(new Point(354, 53), new Size(33, 26), null, " ", keyPress, isDouble, null));
            gpb.Controls.Add(newControlLabel(new Point(390, 56), new Size(20, 20), null, "%作为基准价;"));
            gpb.Controls.Add(newControlLabel(new Point(9, 91), new Size(20, 20), null, "若剩余有效评标价只剩一家无法计算出算术平均值时，则直接以最低评标价作为基准价。"));

            Panel pl = new Panel();
            pl.Size = new Size(gpb.Width + 5, gpb.Height);
            gpb.Location = new Point(5, 0);
            gpb.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pl.Location = pt;
            pl.Visible = true;
            pl.Controls.Add(gpb);
            return pl;
        }
        /// <summary>
        /// 动态平均值表格
        /// </summary>
        /// <param name="pt">起始坐标位置</param>
        /// <param name="sz">控件宽度、高度</param>
        /// <returns></returns>
        private Panel newControlGroupBox_PriceDynamic(Point pt, Size sz)
        {
            KeyPressEventHandler keyPress = new KeyPressEventHandler(TextBoxIsDoubleUnnegative_KeyPress);
            EventHandler isDouble = new EventHandler(TextBoxIsDouble_Leave);
            EventHandler isTextChange = new EventHandler(Control_TextChange);
            EventHandler isSelectIndexChange = new EventHandler(Control_SelectedIndexChange);
            ComboBox cb = null;

            GroupBox gpb = new GroupBox();
            gpb.Location = pt;
            gpb.Size = sz;
            gpb.Text = "";
            gpb.Visible = true;
            gpb.Font = new Font("微软雅黑", 10.5f);
            gpb.Controls.Add(newControlLabel(new Point(9, 21), new Size(135, 20), null, "当所有有效评标价均"));
            List<string> comArr = new List<string>();
            comArr.Add("大于等于"); comArr.Add("大于");
            cb = newControlComBox(new Point(144, 17), new Size(77, 28), null, comArr);
            cb.SelectedIndexChanged += isSelectIndexChange;
            gpb.Controls.Add(cb);
            gpb.Controls.Add(newControlLabel(new Point(224, 21), new Size(107, 20), null, "其算术平均值的"));
            gpb.Controls.Add(newControlTextBox(new Point(334, 18), new Size(33, 26), null, "50", keyPress, isDouble, isTextChange));
            gpb.Controls.Add(newControlLabel(new Point(369, 21), new Size(52, 20), null, "%,且均"));
            comArr.Clear();
            comArr.Add("小于等于"); comArr.Add("小于");
            cb = newControlComBox(new Point(421, 17), new Size(77, 28), null, comArr);
            cb.SelectedIndexChanged += isSelectIndexChange;
            gpb.Controls.Add(cb);
            gpb.Controls.Add(newControlLabel(new Point(501, 21), new Size(107, 20), null, "其算术平均值的"));
            gpb.Controls.Add(newControlTextBox(new Point(608, 18), new Size(33, 26), null, "51", keyPress, isDouble, isTextChange));
            gpb.Controls.Add(newControlLabel(new Point(644, 21), new Size(161, 20), null, "%时，则将其算术平均值"));
            comArr.Clear();
            comArr.Add("下浮"); comArr.Add("上浮");
            gpb.Controls.Add(newControlComBox(new Point(9, 52), new Size(58, 28), null, comArr));
            gpb.Controls.Add(newControlTextBox(new Point(69, 53), new Size(33, 26), null, "1", keyPress, isDouble, null));
            gpb.Controls.Add(newControlLabel(new Point(105, 56), new Size(94, 20), null, "%作为基准价;"));
            EventHandler deletEvent = new EventHandler(deleteGroupBox_PriceDynamic);
            gpb.Controls.Add(newControlLabelButton(new Point(600, 60), new Size(93, 20), null, "删除当前条件", deletEvent));
            Panel pl = new Panel();
            pl.Size = new Size(gpb.Width + 5, gpb.Height);
            gpb.Location = new Point(5, 0);
            gpb.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pl.Location = pt;
            pl.Visible = true;
            pl.Controls.Add(gpb);
            return pl;
        }
        /// <summary>
        /// 点击添加动态
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e"></param>
        private void newGroupBox_PriceDynamic(object sender, EventArgs e)
        {
            isUpdate = false;
            Label lb = (Label)sender;
            Control ctl = null;
            int floatValue = 2;
            int offset = 90;
            int newHeight = 120;
            bool isTextBoxBlank = false;
            foreach (Control c in lb.Parent.Parent.Controls)
            {
                if (c.GetType().ToString() == "System.Windows.Forms.FlowLayoutPanel" && c.Name == "flpDynamicContainer")
                {
                    foreach (Control sub in c.Controls)
                    {
                        if (sub == c.Controls[c.Controls.Count - 1])
                            break;
                        if (sub.GetType().ToString() == "System.Windows.Forms.Panel")
                        {
                            floatValue += offset;
                            foreach (Control ctl1 in sub.Controls)
                            {
                                foreach (Control ctl2 in ctl1.Controls)
                                {
                                    if (ctl2.GetType().ToString() == "System.Windows.Forms.TextBox" && ctl2.Text.ToString().Trim() == "")
                                    {
                                        isTextBoxBlank = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    ctl = c;
                    break;
                }
            }
            if (isTextBoxBlank)
            {
                Frm_restrictiveConditon frm = new Frm_restrictiveConditon();
                frm.StartPosition = FormStartPosition.Manual;
                frm.Location = new Point(System.Windows.Forms.Control.MousePosition.X, System.Windows.Forms.Control.MousePosition.Y);
                frm.TopMost = true;
                frm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                frm.ShowDialog();
                frm.Dispose();
                isUpdate = true;
                return;
            }
            string title = "";
            if (ctl.Controls.Count >= 2)
            {
                title = GetSummaryData(ctl.Controls[ctl.Controls.Count - 1] as Panel);
            }
            if (floatValue + offset + newHeight > ctl.Height)
            {
                //控件宽度超过容器宽度
                foreach (Control c in ctl.Controls)
                {
                    if (c.GetType().ToString() == "System.Windows.Forms.Panel")
                    {
                        c.Width = 815;
                    }
                }
                //控件宽度超过容器宽度
                Control oldSummary = ctl.Controls[ctl.Controls.Count - 1];
                ctl.Controls.Remove(oldSummary);
                DisposeDynamicPanel(oldSummary);

                ctl.Controls.Add(newControlGroupBox_PriceDynamic(new Point(10, floatValue), new Size(810, 90)));
                ctl.Controls.Add(newControlGroupBox_PriceDynamicSummary(new Point(10, floatValue), new Size(810, 90), "", "", "", ""));
            }
            else
            {
                if (ctl.Controls.Count > 0)
                {
                    Control oldSummary = ctl.Controls[ctl.Controls.Count - 1];
                    ctl.Controls.Remove(oldSummary);
                    DisposeDynamicPanel(oldSummary);
                }
                ctl.Controls.Add(newControlGroupBox_PriceDynamic(new Point(10, floatValue), new Size(825, 90)));
                ctl.Controls.Add(newControlGroupBox_PriceDynamicSummary(new Point(10, floatValue), new Size(825, 90), "", "", "", ""));
            }
            //生成下一个条件
            if (ctl.Controls.Count >= 3)
            {
                string autoBuildNextCondition = GetLastCondition(ctl.Controls[ctl.Controls.Count - 3] as Panel);
                string temp = autoBuildNextCondition.Split('-')[1];
                string temp2 = autoBuildNextCondition.Split('-')[3];
                try
                {
                    if (int.Parse(temp) - 10 > 0)
                    {
                        temp = (int.Parse(temp) - 10).ToString();
                    }
                }
                catch { }
                try
                {
                    temp2 = (int.Parse(temp2) + 10).ToString();
                }
                catch { }
                autoBuildNextCondition = autoBuildNextCondition.Split('-')[0] + "-" + temp + "-" + autoBuildNextCondition.Split('-')[2] + "-" + temp2;
                SetConditionGroupData(ctl.Controls[ctl.Controls.Count - 2] as Panel, autoBuildNextCondition);
            }
            //生成下一个条件

            title = GetLastCondition(ctl.Controls[ctl.Controls.Count - 2] as Panel) + "-" + title;
            SetSummaryData(ctl.Controls[ctl.Controls.Count - 1] as Panel, title);
            ((FlowLayoutPanel)ctl).AutoScrollPosition = new Point(0, floatValue);
            isUpdate = true;
        }
        private void deleteGroupBox_PriceDynamic(object sender, EventArgs e)
        {
            Label lb = (Label)sender;
            Control ctl = lb.Parent.Parent;
            Control ctlParent = ctl.Parent;
            ctlParent.Controls.Remove(ctl);
            ctlParent.BeginInvoke(new MethodInvoker(delegate { DisposeDynamicPanel(ctl); }));
            //删除规则条件 更新规则标题
            if (ctlParent.Controls.Count <= 1)
            {
                Control[] removed = new Control[ctlParent.Controls.Count];
                ctlParent.Controls.CopyTo(removed, 0);
                ctlParent.Controls.Clear();
                foreach (Control old in removed)
                    DisposeDynamicPanel(old);
            }
            else
            {
                SetSummaryData(ctlParent.Controls[ctlParent.Controls.Count - 1] as Panel, GetLastCondition(ctlParent.Controls[ctlParent.Controls.Count - 2] as Panel) + "-" + GetSummaryData(ctlParent.Controls[ctlParent.Controls.Count - 1] as Panel));
            }
            //删除规则条件 更新规则标题
            int floatValue = 2;
            int offset = 90;
            foreach (Control c in ctlParent.Controls)
            {
                if (c.GetType().ToString() == "System.Windows.Forms.Panel")
                {
                    floatValue += offset;
                }

            }
            //控件宽度超过容器宽度
            if (floatValue > ctlParent.Height)
            {
                foreach (Control c in ctlParent.Controls)
                {
                    c.Width = 815;
                }
            }
            else
            {
                foreach (Control c in ctlParent.Controls)
                {
                    c.Width = 830;
                }
            }
            //控件宽度超过容器宽度
            ctlParent.Refresh();
        }
        private void ChangePanelWith(Control ctl, int floatValue)
        {
            int newWith = 815;
            int oldWith = 830;
            int offset = 90;

            int currentHeight = ctl.Controls.Count * offset + floatValue;
            if (currentHeight > ctl.Height)
            {
                foreach (Control c in ctl.Controls)
                {
                    c.Width = newWith;
                }

            }
        }
       
        private void DisposeDynamicPanel(Control pl)
        {
            List<Font> fonts = new List<Font>();
            foreach (Control gpb in pl.Controls)
                fonts.Add(gpb.Font);
            pl.Dispose();
            foreach (Font f in fonts)
                f.Dispose();
        }

        private void init_PriceDynima(FlowLayoutPanel gbb, Label lb)
        {
            isUpdate = false;
            lb.ForeColor = System.Drawing.Color.DodgerBlue;
            LabelMouseOverForeColor(lb);
            lb.Click += new EventHandler(newGroupBox_PriceDynamic);
            int floatValue = 2;
            gbb.Controls.Clear();
            try
            {

                //初始化常数
                if (factor.PriceFormula.BasePrice.BasePricePoint != null)
                {
                    tbDynamicDecimal.Text = factor.PriceFormula.BasePrice.BasePricePoint;
                }
                //初始化常数

                if (factor.PriceFormula.BasePrice.AvgFloatRange.AvgFloatRangeItemList != null && factor.PriceFormula.BasePrice.AvgFloatRange.AvgFloatRangeItemList.Count > 0)
                {

                    foreach (CavgFloatRangeItem model in factor.PriceFormula.BasePrice.AvgFloatRange.AvgFloatRangeItemList)
                    {
                        //添加动态
                        gbb.Controls.Add(newControlGroupBox_PriceDynamic(new Point(200, floatValue), new Size(825, 90)));
                        //添加动态
                        //赋值
                        int n = 0;
                        foreach (Control ctl in gbb.Controls[gbb.Controls.Count - 1].Controls[0].Controls)
                        {
                            switch (n)
                            {
                                case 1:
                                    ctl.Text = string.IsNullOrEmpty(model.IncludeFloatRangeMin) ? "大于等于" : model.IncludeFloatRangeMin.ToLower() == "true" ? "大于等于" : "大于";
                                    break;
                                case 3:
                                    ctl.Text = string.IsNullOrEmpty(model.FloatRangeMin) ? "" : model.FloatRangeMin.ToString();
                                    break;
                                case 5:
                                    ctl.Text = string.IsNullOrEmpty(model.IncludeFloatRangeMax) ? "小于等于" : model.IncludeFloatRangeMax.ToLower() == "true" ? "小于等于" : "小于";
                                    break;
                                case 7:
                                    ctl.Text = string.IsNullOrEmpty(model.FloatRangeMax) ? "" : model.FloatRangeMax.ToString();
                                    break;
                                case 9:
                                    ctl.Text = string.IsNullOrEmpty(model.DownFloat) ? "下浮" : model.DownFloat.ToLower() == "true" ? "下浮" : "上浮";
                                    break;
                                case 10:
                                    ctl.Text = string.IsNullOrEmpty(model.AvgFloat) ? "" : model.AvgFloat.ToString();
                                    break;
                                default:
                                    break;
                            }
                            n++;

                        }
                        //赋值
                    }
                    //添加总结条件
                    gbb.Controls.Add(newControlGroupBox_PriceDynamicSummary(new Point(200, floatValue), new Size(825, 120), "小于", "", "大于", ""));
                    //添加总结条件
                    string vDownFloat = "下浮";
                    string vDownFloatValue = "";
                    try
                    {
                        vDownFloat = factor.PriceFormula.BasePrice.AvgFloatRange.OutRangeFolatDownFloat;
                        vDownFloatValue = factor.PriceFormula.BasePrice.AvgFloatRange.OutRangeFolat;
                    }
                    catch { }

                    SetSummaryData(gbb.Controls[gbb.Controls.Count - 1] as Panel, GetLastCondition(gbb.Controls[gbb.Controls.Count - 2] as Panel) + "-" + vDownFloat + "-" + vDownFloatValue);


                    ChangePanelWith(gbb, 30);
                }
            }
            catch
            {
                tbDynamicDecimal.Text = "2";
                //添加动态
                gbb.Controls.Add(newControlGroupBox_PriceDynamic(new Point(200, floatValue), new Size(825, 90)));
                //添加动态
                //添加总结条件
                gbb.Controls.Add(newControlGroupBox_PriceDynamicSummary(new Point(200, floatValue), new Size(825, 120), "小于", "", "大于", ""));
                //添加总结条件

                SetSummaryData(gbb.Controls[gbb.Controls.Count - 1] as Panel, GetLastCondition(gbb.Controls[gbb.Controls.Count - 2] as Panel) + "-" + GetSummaryData(gbb.Controls[gbb.Controls.Count - 1] as Panel));

            }

            gbb.Refresh();
            isUpdate = true;
        }
        private void Control_TextChange(object sender, EventArgs e)
        {
            if (isUpdate)
            {
                UpdateDynamicData(sender);
            }
        }
        private void Control_SelectedIndexChange(object sender, EventArgs e)
        {
            if (isUpdate)
            {
                UpdateDynamicData(sender);
            }
        }
        private void UpdateDynamicData(object sender)
        {
            if (sender == null) return;
            Control groupBoxHeard = flpDynamicContainer;
            Control condition = (sender as Control).Parent.Parent;
            int childIndex = -1;
            try
            {
                childIndex = groupBoxHeard.Controls.GetChildIndex(condition, false);
                if (!(childIndex == groupBoxHeard.Controls.Count - 2))
                {
                    return;
                }
            }
            catch
            {
                return;
            }

            //动态规则选择条件

            string strLastCondition = GetLastCondition(flpDynamicContainer.Controls[childIndex] as Panel);

            strLastCondition = strLastCondition + "-" + GetSummaryData(flpDynamicContainer.Controls[flpDynamicContainer.Controls.Count - 1] as Panel);
            SetSummaryData(flpDynamicContainer.Controls[flpDynamicContainer.Controls.Count - 1] as Panel, strLastCondition);
            groupBoxHeard.Refresh();
            //动态规则选择条件   
        }
        private string GetLastCondition(Panel pl)
        {
            string str = "";
            int n = 0;
            if (pl != null)
            {
                foreach (Control c in pl.Controls[0].Controls)
                {
                    switch (n)
                    {
                        case 1:
                            switch ((c as ComboBox).Text)
                            {
                                case "大于":
                                    str = "小于等于";
                                    break;
                                case "大于等于":
                                    str = "小于";
                                    break;
                                default:
                                    str = "";
                                    break;
                            }
                            break;
                        case 3:
                            str = str + "-" + (c as TextBox).Text;
                            break;
                        case 5:
                            switch ((c as ComboBox).Text)
                            {
                                case "小于":
                                    str = str + "-大于等于";
                                    break;
                                case "小于等于":
                                    str = str + "-大于";
                                    break;
                                default:
                                    str = str + "-";
                                    break;
                            }
                            break;
                        case 7:
                            str = str + "-" + (c as TextBox).Text;
                            break;
                    }
                    if (n >= 7)
                        break;
                    n++;
                }
            }
            return str;
        }
        private string GetSummaryData(Panel pl)
        {
            string str = "";
            int n = 0;
            if (pl != null)
            {
                foreach (Control c in pl.Controls[0].Controls)
                {
                    switch (n)
                    {
                        case 10:
                            str = (c as ComboBox).Text;
                            break;
                        case 11:
                            str = str + "-" + (c as TextBox).Text;
                            break;
                    }
                    if (n >= 11)
                        break;
                    n++;
                }
            }
            return str;
        }
        #endregion
    }
}
