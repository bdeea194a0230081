/*
 * Lets the user pick one of four base-price methods and edit its settings, loading the starting
 * values from factor.PriceFormula.BasePrice. init_Price shows the panel that matches the stored
 * type code, fills every section, and records the code in basePriceType, which the four button
 * handlers also update. The dynamic section holds a FlowLayoutPanel of condition rows followed by
 * one summary row, which is always its last child. Adding, deleting and editing conditions rebuild
 * the summary text from the last condition through GetLastCondition and GetSummaryData, and both
 * read child controls by their add-order index. The isUpdate flag silences the edit handlers while
 * rows are being built.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.BaseModel.EvaluationFactors;

namespace WELRITEC.StructuralIndicators
{
    public partial class FrmPriceFormulaRALVOBEX : SkinForm.FormUI.FrmSkin
    {
        //初始化价格横布局
        private void init_Price()
        {
            //如果XML对象中存在某评分方法，则选中相应单位
            try
            {
                // Any member of the model chain may be null, and any exception lands in the catch
                // below. Type codes map to panels as follows: "01" evaluate, "02" figure, "03"
                // add-weight and "04" dynamic.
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

                    // An unrecognised code shows the evaluate panel, but basePriceType, set
                    // further down, still takes the code as it is stored.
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
                // Reached when reading factor or its PriceFormula/BasePrice chain throws, and it
                // gives the same layout as "01".
                pan_Price_Evaluate.Visible = true;
                pan_Price_Figure.Visible = false;
                pan_Price_AddWeight.Visible = false;
                pan_Price_Dynimac.Visible = false;
                uc_PriceEvaluate.IsSelected = true;
                uc_PriceFigure.IsSelected = false;
                uc_PriceDynimac.IsSelected = false;
                uc_PriceAddWeight.IsSelected = false;
            }

            // All four sections are filled whichever one is visible, so switching panels later
            // shows loaded values without a reload.
            init_PriceEvaluate();
            init_PriceFigure();
            //动态修正价格基准价横布局动态组建初始化
            init_PriceDynima(flpDynamicContainer, lbDynamicAdd);
            init_PriceAddWeight();
            //保存要被选中的基准价类型;下一步点击时自动切换时要用
            try
            {
                // basePriceType is the value the click handlers overwrite, so it must start out
                // agreeing with the panel shown above.
                basePriceType = factor.PriceFormula.BasePrice.BasePriceType;
            }
            catch
            {
                // Falls back to "01" when the chain throws, matching the evaluate layout chosen in
                // the first catch.
                basePriceType = "01";
            }
        }

        //基准价AB显示切换
        private void btn_PriceEvaluate_Click(object sender, EventArgs e)
        {
            // The uc_ flags mark the selected tab, and the loop then shows only pan_Price_Evaluate
            // among pan_Price's direct panels.
            uc_PriceEvaluate.IsSelected = true;
            uc_PriceFigure.IsSelected = false;
            uc_PriceDynimac.IsSelected = false;
            uc_PriceAddWeight.IsSelected = false;
            foreach (Control c in this.pan_Price.Controls)
            {
                // The type is compared by its full name, so only exact Panel instances qualify and
                // derived types such as FlowLayoutPanel are skipped. pan_PriceLine is never
                // hidden. basePriceType changes only if a child with the target name is found.
                if (c.GetType().ToString() == "System.Windows.Forms.Panel" && c.Name != "pan_PriceLine")
                {
                    if (c.Name == "pan_Price_Evaluate")
                    {
                        c.Visible = true;
                        basePriceType = "01";
                    }
                    else
                    {
                        c.Visible = false;
                    }
                }
            }
        }

        //基准价三种显示切换
        private void btn_PriceFigure_Click(object sender, EventArgs e)
        {
            // Same switching as the evaluate handler, targeting pan_Price_Figure.
            uc_PriceEvaluate.IsSelected = false;
            uc_PriceFigure.IsSelected = true;
            uc_PriceDynimac.IsSelected = false;
            uc_PriceAddWeight.IsSelected = false;
            foreach (Control c in this.pan_Price.Controls)
            {
                if (c.GetType().ToString() == "System.Windows.Forms.Panel" && c.Name != "pan_PriceLine")
                {
                    if (c.Name == "pan_Price_Figure")
                    {
                        c.Visible = true;
                        // "02" is the code init_Price maps to the figure panel.
                        basePriceType = "02";
                    }
                    else
                    {
                        c.Visible = false;
                    }
                }
            }
        }

        //价格基准价动态按钮处理
        private void btn_PriceDynimac_Click(object sender, System.EventArgs e)
        {
            // Same switching, targeting pan_Price_Dynimac.
            uc_PriceEvaluate.IsSelected = false;
            uc_PriceFigure.IsSelected = false;
            uc_PriceDynimac.IsSelected = true;
            uc_PriceAddWeight.IsSelected = false;
            foreach (System.Windows.Forms.Control c in this.pan_Price.Controls)
            {
                if (c.GetType().ToString() == "System.Windows.Forms.Panel" && c.Name != "pan_PriceLine")
                {
                    if (c.Name == "pan_Price_Dynimac")
                    {
                        c.Visible = true;
                        // "04" is the dynamic code, even though this is the third tab handled
                        // here.
                        basePriceType = "04";
                    }
                    else
                    {
                        c.Visible = false;
                    }
                }
            }
        }

        //价格基准价附加算术平均值按钮处理
        private void btn_PriceAddWeight_Click(object sender, System.EventArgs e)
        {
            // Same switching, targeting pan_Price_AddWeight.
            uc_PriceEvaluate.IsSelected = false;
            uc_PriceFigure.IsSelected = false;
            uc_PriceDynimac.IsSelected = false;
            uc_PriceAddWeight.IsSelected = true;
            foreach (System.Windows.Forms.Control c in this.pan_Price.Controls)
            {
                if (c.GetType().ToString() == "System.Windows.Forms.Panel" && c.Name != "pan_PriceLine")
                {
                    if (c.Name == "pan_Price_AddWeight")
                    {
                        c.Visible = true;
                        // "03" is the add-weight code in init_Price's switch.
                        basePriceType = "03";
                    }
                    else
                    {
                        c.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Loads the evaluate section: the point text box from BasePricePoint and one of three
        /// radio buttons from BasePriceCategory ("01" to "03"). An unrecognised category leaves the
        /// radios as they were, and an exception checks the first radio.
        /// </summary>
        private void init_PriceEvaluate()
        {
            //如果XML对象中存在某评分方法，则选中相应单位
            try
            {
                pan_Price_Evaluate_tb1.Text = factor.PriceFormula.BasePrice.BasePricePoint;
                switch (factor.PriceFormula.BasePrice.EvaluationPrice.BasePriceCategory)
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
        /// Loads the average-price section. FloatType "01" or "02" sets the combo text, and other
        /// values leave it alone. UseMinPriceCondition is compared with "true" exactly, so "True"
        /// leaves the box unchecked. On an exception, values already assigned stay and only the
        /// combo selection is reset to index 0.
        /// </summary>
        private void init_PriceFigure()
        {
            //如果XML对象中存在某评分方法，则初始化该数据
            try
            {
                pan_Price_Figure_tb1.Text = factor.PriceFormula.BasePrice.BasePricePoint;
                if (factor.PriceFormula.BasePrice.AvgPrice.FloatType == "01") pan_Price_Figure_cb1.Text = "上浮";
                if (factor.PriceFormula.BasePrice.AvgPrice.FloatType == "02") pan_Price_Figure_cb1.Text = "下浮";
                pan_Price_Figure_tb_2.Text = factor.PriceFormula.BasePrice.AvgPrice.FloatValue;
                if (factor.PriceFormula.BasePrice.AvgPrice.UseMinPriceCondition == "true")
                    pan_Price_Figure_ch1.Checked = true;
                else
                    pan_Price_Figure_ch1.Checked = false;
                pan_Price_Figure_tb3.Text = factor.PriceFormula.BasePrice.AvgPrice.SupplierNum;
            }
            catch
            {
                pan_Price_Figure_cb1.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Keeps a positive integer in the box: empty text, non-integer text or a value below 1
        /// becomes "1". Setting Text raises this event again, but "1" passes, so there is only one
        /// re-entry. For example, "0" becomes "1", "abc" becomes "1" and "7" is kept. Spaces are
        /// trimmed only for the test and stay in the box.
        /// </summary>
        private void figureTextBox_TextChanged(Object sender, EventArgs e)
        {
            TextBox number;
            number = sender as TextBox;
            if (number.Text.ToString().Trim() == "")
                number.Text = "1";
            else
            {
                int value;
                if (!int.TryParse(number.Text.ToString().Trim(), out value) || value < 1)
                    number.Text = "1";
            }
        }

        #region 价格基准价动态
        
        //初始化价格基准价动态添加条件的元素
        private Panel newControlGroupBox_PriceDynamicSummary(System.Drawing.Point pt, System.Drawing.Size sz,
            string minChoose, string minPercent, string maxChoose, string maxPercent)
        {
            // Builds the trailing summary row inside a wrapper panel. Children of the group box in
            // add order are: 0 label, 1 minChoose, 2 label, 3 minPercent, 4 label, 5 maxChoose, 6
            // label, 7 maxPercent, 8 label, 9 second-line label, 10 float combo, 11 float text
            // box, then 12 and 13 labels. GetSummaryData reads indices 10 and 11, so this order
            // must be kept.
            KeyPressEventHandler a = TextBoxIsDoubleUnnegative_KeyPress;
            EventHandler b = TextBoxIsDouble_Leave;

            Label labe1 = new Label();
            Label label2 = new Label();
            GroupBox gb = new System.Windows.Forms.GroupBox();
            System.Drawing.Font blodFont = new Font("微软雅黑", (float)(10.5), FontStyle.Bold);
            gb.Location = pt;
            gb.Size = sz;
            gb.Text = "";
            gb.Visible = true;
            gb.Font = new System.Drawing.Font("微软雅黑", (float)(10.5));

            // Each later label starts at the previous label's Left + Width, so the first line
            // reads as one sentence whose spacing depends on the sizes newControlLabel gives.
            labe1 = newControlLabel(new System.Drawing.Point(9, 21), new System.Drawing.Size(20, 20), null, "当所有有效评标价中存在");
            gb.Controls.Add(labe1);
            // The four parameters are drawn in bold blue, and the fixed text between them in
            // black.
            label2 = newControlLabel(new Point(labe1.Left + labe1.Width, 21), new Size(20, 20), blodFont, minChoose);
            label2.ForeColor = Color.DodgerBlue;
            gb.Controls.Add(label2);
            labe1 = label2;
            label2 = newControlLabel(new Point(labe1.Left + labe1.Width, 21), new Size(20, 20), null, "其算术平均值");
            label2.ForeColor = Color.Black;
            gb.Controls.Add(label2);
            labe1 = label2;
            label2 = newControlLabel(new Point(labe1.Left + labe1.Width, 21), new Size(20, 20), blodFont, minPercent);
            label2.ForeColor = Color.DodgerBlue;
            gb.Controls.Add(label2);
            labe1 = label2;
            label2 = newControlLabel(new Point(labe1.Left + labe1.Width, 21), new Size(20, 20), null, "%或者");
            label2.ForeColor = Color.Black;
            gb.Controls.Add(label2);
            labe1 = label2;
            label2 = newControlLabel(new Point(labe1.Left + labe1.Width, 21), new Size(20, 20), blodFont, maxChoose);
            label2.ForeColor = Color.DodgerBlue;
            gb.Controls.Add(label2);
            labe1 = label2;
            label2 = newControlLabel(new Point(labe1.Left + labe1.Width, 21), new Size(20, 20), null, "其算术平均值");
            label2.ForeColor = Color.Black;
            gb.Controls.Add(label2);
            labe1 = label2;
            label2 = newControlLabel(new Point(labe1.Left + labe1.Width, 21), new Size(20, 20), blodFont, maxPercent);
            label2.ForeColor = Color.DodgerBlue;
            gb.Controls.Add(label2);
            labe1 = label2;
            label2 = newControlLabel(new Point(labe1.Left + labe1.Width, 21), new Size(20, 20), null, "%的评标价时，则去掉该评标价，");
            label2.ForeColor = Color.Black;
            gb.Controls.Add(label2);

            gb.Controls.Add(newControlLabel(new Point(9, 56), new Size(20, 20), null, "将剩余(不少于两家)有效评标价的算术平均值"));
            List<string> lsi = new List<string>();
            lsi.Add("下浮");
            lsi.Add("上浮");
            gb.Controls.Add(newControlComBox(new System.Drawing.Point(294, 52),
                new System.Drawing.Size(58, 28), null, lsi));
            // The float value box starts as a single space and has no TextChanged handler, so
            // editing it does not refresh the summary through UpdateDynamicData.
            gb.Controls.Add(newControlTextBox(new System.Drawing.Point(354, 53),
                new System.Drawing.Size(33, 26), null, " ", a, b, null));
            gb.Controls.Add(newControlLabel(new Point(390, 56), new Size(20, 20), null, "%作为基准价;"));
            gb.Controls.Add(newControlLabel(new System.Drawing.Point(9, 91), new System.Drawing.Size(20, 20),
                null, "若剩余有效评标价只剩一家无法计算出算术平均值时，则直接以最低评标价作为基准价。"));

            // The group box sits 5 px into a wrapper 5 px wider. Its four anchors make it stretch
            // when the wrapper width is later set to 815 or 830. Callers index rows by wrapper and
            // reach the group box as Controls[0].
            Panel pl = new Panel();
            pl.Size = new System.Drawing.Size(gb.Width + 5, gb.Height);

            gb.Location = new System.Drawing.Point(5, 0);
            gb.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            pl.Location = pt;
            pl.Visible = true;
            pl.Controls.Add(gb);
            return pl;
        }

        //初始化价格基准价动态添加条件
        private Panel newControlGroupBox_PriceDynamic(System.Drawing.Point pt, System.Drawing.Size sz)
        {
            // Builds one condition row in a wrapper panel. Group box child indices are: 1 lower
            // combo, 3 lower box "50", 5 upper combo, 7 upper box "51", 9 float combo, 10 float
            // box "1", 12 delete label. init_PriceDynima and GetLastCondition address controls by
            // these positions. Both combos and both range boxes get the change handlers; the float
            // box does not.
            KeyPressEventHandler a = TextBoxIsDoubleUnnegative_KeyPress;
            EventHandler b = TextBoxIsDouble_Leave;
            EventHandler c = Control_TextChange;
            EventHandler d = Control_SelectedIndexChange;

            ComboBox cb = null;
            GroupBox gb = new System.Windows.Forms.GroupBox();

            Panel pl = new Panel();

            gb.Location = pt;
            gb.Size = sz;
            gb.Text = "";
            gb.Visible = true;
            gb.Font = new System.Drawing.Font("微软雅黑", (float)(10.5));

            gb.Controls.Add(newControlLabel(new Point(9, 21), new Size(135, 20), null, "当所有有效评标价均"));
            List<string> lsi = new List<string>();
            lsi.Add("大于等于");
            lsi.Add("大于");
            cb = newControlComBox(new Point(144, 17), new Size(77, 28), null, lsi);
            cb.SelectedIndexChanged += d;
            gb.Controls.Add(cb);
            gb.Controls.Add(newControlLabel(new Point(224, 21), new Size(107, 20), null, "其算术平均值的"));
            gb.Controls.Add(newControlTextBox(new System.Drawing.Point(334, 18),
                new System.Drawing.Size(33, 26), null, "50", a, b, c));
            gb.Controls.Add(newControlLabel(new Point(369, 21), new Size(52, 20), null, "%,且均"));
            lsi.Clear();
            lsi.Add("小于等于");
            lsi.Add("小于");
            cb = newControlComBox(new Point(421, 17), new Size(77, 28), null, lsi);
            cb.SelectedIndexChanged += d;
            gb.Controls.Add(cb);
            gb.Controls.Add(newControlLabel(new Point(501, 21), new Size(107, 20), null, "其算术平均值的"));
            gb.Controls.Add(newControlTextBox(new System.Drawing.Point(608, 18),
                new System.Drawing.Size(33, 26), null, "51", a, b, c));
            gb.Controls.Add(newControlLabel(new Point(644, 21), new Size(161, 20), null, "%时，则将其算术平均值"));

            lsi.Clear();
            lsi.Add("下浮");
            lsi.Add("上浮");
            gb.Controls.Add(newControlComBox(new System.Drawing.Point(9, 52),
                new System.Drawing.Size(58, 28), null, lsi));
            gb.Controls.Add(newControlTextBox(new System.Drawing.Point(69, 53),
                new System.Drawing.Size(33, 26), null, "1", a, b, null));
            gb.Controls.Add(newControlLabel(new Point(105, 56), new Size(94, 20), null, "%作为基准价;"));

            // The delete label passes itself as sender, and the handler climbs from label to group
            // box to wrapper to container.
            EventHandler g = deleteGroupBox_PriceDynamic;
            gb.Controls.Add(newControlLabelButton(new Point(600, 60), new Size(93, 20), null, "删除当前条件", g));

            pl.Size = new Size(gb.Width + 5, gb.Height);
            gb.Location = new Point(5, 0);
            gb.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);

            pl.Location = pt;
            pl.Visible = true;
            pl.Controls.Add(gb);
            return pl;
        }


        //价格基准价动态添加条件的元素
        private void newGroupBox_PriceDynamic(Object sender, EventArgs e)
        {
            // With isUpdate false, the change handlers do not rewrite the summary while controls
            // are created. Both exits set it back to true.
            isUpdate = false;
            Label lb = (Label)sender;
            Control root = null;
            // iNextTopHeight starts at 2 and gains 90 for each existing condition. With two
            // conditions it is 182, which is used as the new rows' location and the scroll offset.
            int iNextTopHeight = 2;
            int iPanelHeight = 90;
            int iSummaryHeight = 120;
            bool blFlag = false;
            // The container is found among the clicked label's grandparent's children by its exact
            // type name and the name flpDynamicContainer.
            foreach (Control c in lb.Parent.Parent.Controls)
            {
                if (c.GetType().ToString() == "System.Windows.Forms.FlowLayoutPanel" && c.Name.Equals("flpDynamicContainer"))
                {
                    foreach (Control cp in c.Controls)
                    {
                        //不获取最后一个添加条件的元素
                        if (cp == c.Controls[c.Controls.Count - 1])
                            break;
                        // The summary, the last child, is excluded by the break above. Each
                        // condition panel adds 90 and has its group box checked for a blank text
                        // box. The inner break leaves only the innermost loop, but one blank
                        // anywhere sets the flag.
                        if (cp.GetType().ToString() == "System.Windows.Forms.Panel")
                        {
                            iNextTopHeight = iNextTopHeight + iPanelHeight;
                            foreach (Control c2 in cp.Controls)
                            {
                                foreach (Control c3 in c2.Controls)
                                {
                                    if (c3.GetType().ToString() == "System.Windows.Forms.TextBox" && c3.Text.ToString().Trim().Equals(""))
                                    {
                                        blFlag = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    root = c;
                    break;
                }
            }

            // A blank field blocks the add: a modal tip appears at the cursor, isUpdate is
            // restored and the rows stay unchanged.
            if (blFlag)
            {
                Frm_restrictiveConditon frmTip = new Frm_restrictiveConditon();
                frmTip.StartPosition = FormStartPosition.Manual;
                frmTip.Location = new Point(MousePosition.X, MousePosition.Y);
                frmTip.TopMost = true;
                frmTip.FormBorderStyle = FormBorderStyle.None;
                frmTip.ShowDialog();//不能使用show方法显示自定义的对话框，会导致panel下拉后点击对话框，panel会被隐藏
                frmTip.Dispose();
                isUpdate = true;
                return;
            }

            // The current summary's float settings, such as "下浮-1", are read before it is removed
            // so the new summary inherits them. With fewer than two children there is no summary,
            // and the tail stays empty.
            string strSummaryData ="";
            if (root.Controls.Count >= 2)//当存在符合条件条件时，进行处理
            {
                //获取最后一个添加条件
                strSummaryData = GetSummaryData(root.Controls[root.Controls.Count - 1] as Panel);//获取包含符合条件的配置
            }

            // If the existing rows plus a 90 condition and a 120 summary exceed the container
            // height, existing panels narrow to 815 and new ones are built at 810 (wrapper 815).
            // Otherwise they are built at 825 (wrapper 830). Example: in a 400-high container with
            // two conditions, 182 + 210 = 392, which fits.
            if (iNextTopHeight + iPanelHeight + iSummaryHeight > root.Height)
            {
                foreach (Control cw in root.Controls)
                {
                    if (cw.GetType().ToString() == "System.Windows.Forms.Panel")
                        cw.Width = 815;
                }

                // The old summary is removed, then a new condition and a fresh summary with empty
                // placeholders are appended, so the summary stays last.
                root.Controls.Remove(root.Controls[root.Controls.Count - 1]);
                root.Controls.Add(newControlGroupBox_PriceDynamic(new System.Drawing.Point(10, iNextTopHeight),
                new System.Drawing.Size(810, 90)));
                root.Controls.Add(newControlGroupBox_PriceDynamicSummary(new System.Drawing.Point(10, iNextTopHeight),
                    new System.Drawing.Size(810, 90), "", "", "", ""));
            }
            else
            {
                if (root.Controls.Count > 0)
                    root.Controls.Remove(root.Controls[root.Controls.Count - 1]);
                root.Controls.Add(newControlGroupBox_PriceDynamic(new System.Drawing.Point(10, iNextTopHeight),
               new System.Drawing.Size(825, iPanelHeight)));
                root.Controls.Add(newControlGroupBox_PriceDynamicSummary(new System.Drawing.Point(10, iNextTopHeight),
                    new System.Drawing.Size(825, 90), "", "", "", ""));
            }
            // When an earlier condition exists, its complemented range is widened and passed to
            // SetConditionGroupData for the new condition at Count-2. Example: an earlier 大于等于 50
            // / 小于等于 51 gives "小于-50-大于-51". The lower bound drops by 10 to 40 and the upper bound
            // rises by 10 to 61, giving "小于-40-大于-61".
            if (root.Controls.Count >= 3)
            {
                //修改原最后一个添加条件的配置
                string strPreConditionData = GetLastCondition(root.Controls[root.Controls.Count - 3] as Panel);//获取每一个分组的条件配置
                string sArr1 = strPreConditionData.Split('-')[1];
                string sArr3 = strPreConditionData.Split('-')[3];
                try
                {
                    // The lower bound is reduced only while the result stays above 0, so 8 stays
                    // 8. Text that int.Parse rejects, such as "50.5" or a blank, stays unchanged
                    // through the empty catches.
                    if (int.Parse(sArr1) - 10 > 0)
                        sArr1 = (int.Parse(sArr1) - 10).ToString();
                }
                catch { }
                try
                {
                    sArr3 = (int.Parse(sArr3) + 10).ToString();
                }
                catch { }
                strPreConditionData = strPreConditionData.Split('-')[0] + "-" + sArr1 + "-"
                    + strPreConditionData.Split('-')[2] + "-" + sArr3;
                SetConditionGroupData(root.Controls[root.Controls.Count - 2] as Panel, strPreConditionData);
            }
            //保存配置到最后一个panel，存放的配置为最后一个添加条件加根据配置获取的最小最大值
            strSummaryData = GetLastCondition(root.Controls[root.Controls.Count - 2] as Panel) + "-" + strSummaryData;
            // The summary receives the new last condition's complemented range followed by the
            // kept float settings, for example "小于-50-大于-51-下浮-1". For the very first condition
            // the tail is empty: "小于-50-大于-51-".
            SetSummaryData(root.Controls[root.Controls.Count - 1] as Panel, strSummaryData);

            FlowLayoutPanel dyPanel = root as FlowLayoutPanel;
            // Scrolls so that the row placed at iNextTopHeight comes into view.
            dyPanel.AutoScrollPosition = new Point(0, iNextTopHeight);
            isUpdate = true;
        }


        /// <summary>
        /// Removes the condition row whose delete label was clicked. The sender climbs label →
        /// group box → wrapper c → container p.
        /// </summary>
        private void deleteGroupBox_PriceDynamic(Object sender, EventArgs e)
        {
            Label lb = (Label)sender;
            Control c = lb.Parent.Parent;
            Control p = c.Parent;
            p.Controls.Remove(c);
            // Disposal is queued with BeginInvoke so the label whose Click is still running is
            // destroyed only after this handler returns.
            this.BeginInvoke(new MethodInvoker(c.Dispose));

            // If only the summary or nothing remains, it is disposed and the container is cleared,
            // leaving no rows. A later add then finds too few children to read a summary.
            if (p.Controls.Count <= 1)
            {
                if (p.Controls.Count == 1)
                    p.Controls[0].Dispose();
                p.Controls.Clear();
            }
            else
            {
                // Otherwise the summary is recomputed from whichever condition is now last,
                // keeping its own float settings.
                SetSummaryData(p.Controls[p.Controls.Count - 1] as Panel, GetLastCondition(p.Controls[p.Controls.Count - 2] as Panel) + "-" + GetSummaryData(p.Controls[p.Controls.Count - 1] as Panel));
            }
            
            // The height estimate counts 90 for each Panel child, including the summary. A total
            // above the container height gives 815 for every child, and otherwise 830, the same
            // widths newGroupBox_PriceDynamic produces.
            int iNextTopHeight = 2;
            int iPanelHeight = 90;//计算所有条件所占用的区域

            foreach (Control c2 in p.Controls)
            {
                if (c2.GetType().ToString() == "System.Windows.Forms.Panel")
                    iNextTopHeight = iNextTopHeight + iPanelHeight;
            }

            if (iNextTopHeight > p.Height)
            {
                foreach (Control c3 in p.Controls)
                {
                    c3.Width = 815;
                }
            }
            else
            {
                foreach (Control c3 in p.Controls)
                {
                    c3.Width = 830;
                }
            }
            p.Refresh();
        }

        #region  修改条件width值-private void ChangePanelWith(Control ctl)
        /// <summary>
        /// Narrows every child of ctl to 815 when the count × 90 plus floatValue exceeds ctl's
        /// height, and never widens them. Example: four children with floatValue 30 give 390, so a
        /// 380-high container narrows them.
        /// </summary>
        private void ChangePanelWith(Control ctl, int floatValue)
        {
            int image_minWidth = 815;
            int group_width = 90;
            int actualPaneHeight = ctl.Controls.Count*group_width + floatValue;
            if(actualPaneHeight > ctl.Height)
            {
                foreach (Control c in ctl.Controls)
                {
                    c.Width = image_minWidth;
                }
            }
        }
        #endregion

        //初始化价格基准价动态添加条件
        private void init_PriceDynima(FlowLayoutPanel gbb, Label lb)
        {
            // Filling combos and boxes below would otherwise fire UpdateDynamicData for each
            // value.
            isUpdate = false;
            lb.ForeColor = Color.DodgerBlue;
            LabelMouseOverForeColor(lb);
            lb.Click += new EventHandler(newGroupBox_PriceDynamic);
            int iNextTopHeight = 2;
            // Existing rows are removed before reloading from the model.
            gbb.Controls.Clear();

            try
            {
                if (factor.PriceFormula.BasePrice.BasePricePoint != null)
                {
                    tbDynamicDecimal.Text = factor.PriceFormula.BasePrice.BasePricePoint;
                }
                // A null or empty item list leaves the container with no rows and no summary. Only
                // an exception creates the default row.
                if (factor.PriceFormula.BasePrice.AvgFloatRange.AvgFloatRangeItemList != null
                    && factor.PriceFormula.BasePrice.AvgFloatRange.AvgFloatRangeItemList.Count > 0)
                {

                    // Adds one condition row for each CavgFloatRangeItem, in list order. They all
                    // get the same Point because the flow panel stacks them.
                    foreach (CavgFloatRangeItem cf in factor.PriceFormula.BasePrice.AvgFloatRange.AvgFloatRangeItemList)
                    {
                        gbb.Controls.Add(newControlGroupBox_PriceDynamic(new Point(200, iNextTopHeight), new Size(825, 90)));
                        int i = 0;
                        // i counts the new group box's children in add order, and only the combo
                        // and box indices are written. For the range flags, empty or "true" in any
                        // case gives the inclusive choice and any other value the strict one.
                        // DownFloat empty or "true" gives 下浮.
                        foreach (Control c in gbb.Controls[gbb.Controls.Count - 1].Controls[0].Controls)
                        {
                            switch (i)
                            {
                                case 1:
                                    c.Text = string.IsNullOrEmpty(cf.IncludeFloatRangeMin) ?
                                        "大于等于" : cf.IncludeFloatRangeMin.ToLower() == "true" ? "大于等于" : "大于";
                                    break;

                                case 3:
                                    c.Text = string.IsNullOrEmpty(cf.FloatRangeMin) ? "" : cf.FloatRangeMin.ToString();
                                    break;

                                case 5:
                                    c.Text = string.IsNullOrEmpty(cf.IncludeFloatRangeMax) ?
                                        "小于等于" : cf.IncludeFloatRangeMax.ToLower() == "true" ? "小于等于" : "小于";
                                    break;

                                case 7:
                                    c.Text = string.IsNullOrEmpty(cf.FloatRangeMax) ? "" : cf.FloatRangeMax.ToString();
                                    break;

                                case 9:
                                    c.Text = string.IsNullOrEmpty(cf.DownFloat) ? "下浮" : cf.DownFloat.ToLower() == "true" ? "下浮" : "上浮";
                                    break;

                                case 10:
                                    c.Text = string.IsNullOrEmpty(cf.AvgFloat) ? "" : cf.AvgFloat.ToString();
                                    break;
                            }
                            i++;
                        }
                    }

                    // The summary is appended last with bold placeholders 小于 and 大于 and empty
                    // percents, for SetSummaryData to fill.
                    gbb.Controls.Add(newControlGroupBox_PriceDynamicSummary(new Point(200, iNextTopHeight),
                        new Size(825, 120), "小于", "", "大于", ""));

                    // The defaults 下浮 and an empty value remain if reading the out-of-range
                    // settings throws. Values that are read are passed on as stored.
                    string _DownFloat="下浮", _AvgFloat="";

                    try
                    {
                        _DownFloat = factor.PriceFormula.BasePrice.AvgFloatRange.OutRangeFolatDownFloat;
                        _AvgFloat = factor.PriceFormula.BasePrice.AvgFloatRange.OutRangeFolat;
                    }
                    catch { }
                    SetSummaryData(gbb.Controls[gbb.Controls.Count - 1] as Panel,
                        GetLastCondition(gbb.Controls[gbb.Controls.Count - 2] as Panel) + "-" + _DownFloat + "-" + _AvgFloat);
                    // 30 is the extra height ChangePanelWith adds to 90 per child before comparing
                    // with the container.
                    ChangePanelWith(gbb, 30);
                }
            }
            catch
            {
                // On any exception, the decimal box becomes "2" and one default condition (50/51)
                // plus a summary are appended. Rows added before the exception stay in the
                // container.
                tbDynamicDecimal.Text = "2";
                gbb.Controls.Add(newControlGroupBox_PriceDynamic(new Point(200, iNextTopHeight),
                    new Size(825, 90)));
                gbb.Controls.Add(newControlGroupBox_PriceDynamicSummary(new Point(200, iNextTopHeight),
                    new Size(825, 120), "小于", "", "大于", ""));
                SetSummaryData(gbb.Controls[gbb.Controls.Count - 1] as Panel,
                    GetLastCondition(gbb.Controls[gbb.Controls.Count - 2] as Panel) + "-" + GetSummaryData(gbb.Controls[gbb.Controls.Count - 1] as Panel));
            }
            gbb.Refresh();
            isUpdate = true;
        }

        //按键更新Panel
        private void Control_TextChange(object sender, EventArgs e)
        {
            // Reacts only after building has finished and isUpdate is true again.
            if (isUpdate)
            {
                UpdateDynamicData(sender);
            }
        }

        //combox值改变更新
        private void Control_SelectedIndexChange(object sender, EventArgs e)
        {
            if (isUpdate)
            {
                UpdateDynamicData(sender);
            }
        }

        /// <summary>
        /// 更新符合条件的数据
        /// </summary>
        /// <param name="sender"></param>
        private void UpdateDynamicData(object sender)
        {
            // Only changes in the last condition, at child index Count-2 just before the summary,
            // rewrite the summary; changes in any other row return early. GetChildIndex with false
            // returns -1 instead of throwing for a control that is not a child. The summary keeps
            // its float settings and takes the new complemented range.
            if (sender == null)
                return;
            Control dyPanel = flpDynamicContainer;
            //获得当前条件
            Control ctrParent = (sender as Control).Parent.Parent;
            int i = -1;
            try
            {
                i = dyPanel.Controls.GetChildIndex(ctrParent, false);
                if (i != dyPanel.Controls.Count - 2)//不是最后一个符合条件的条件，不进行后续的处理
                    return;
            }
            catch
            {
                return;
            }
            string strData = GetLastCondition(flpDynamicContainer.Controls[i] as Panel);
            strData = strData + "-" + GetSummaryData(flpDynamicContainer.Controls[flpDynamicContainer.Controls.Count - 1] as Panel);
            SetSummaryData(flpDynamicContainer.Controls[flpDynamicContainer.Controls.Count - 1] as Panel, strData);
            dyPanel.Refresh();
        }
 
        #region GetLastConditionData-Panel,获取每次条件组的最小最大值，包括Combo和TextBox
        /// <summary>
        /// Reads a condition's lower combo, lower box, upper combo and upper box (children 1, 3, 5
        /// and 7) and returns their complements joined by '-'. The mapping is 大于→小于等于, 大于等于→小于,
        /// 小于→大于等于 and 小于等于→大于, and unmatched text gives an empty part. Example: 大于 60 / 小于 70
        /// gives "小于等于-60-大于等于-70". A null panel gives "". Reading stops after child 7.
        /// </summary>
        private string GetLastCondition(Panel pl)
        {
            string strData = "";
            int j = 0;
            if (pl != null)
            {
                foreach (System.Windows.Forms.Control c in pl.Controls[0].Controls)
                {
                    switch (j)
                    {
                        case 1:
                            switch((c as ComboBox).Text)
                            {
                                case "大于":
                                    strData = "小于等于";
                                    break;

                                case "大于等于":
                                    strData="小于";
                                    break;

                                default:
                                    strData = "";
                                    break;
                            }
                            break;

                        case 3:
                            strData = strData + "-" + (c as TextBox).Text;
                            break;

                        case 5:
                            switch ((c as ComboBox).Text)
                            {
                                case "小于":
                                    strData = strData+ "-大于等于";
                                    break;

                                case "小于等于":
                                    strData += "-大于";
                                    break;

                                default:
                                    strData += "-";
                                    break;
                            }
                            break;

                        case 7:
                            strData = strData + "-" + (c as TextBox).Text;
                            break;
                    }
                    if (j >= 7)
                        break;
                    j++;
                }
            }
            return strData;
        }
        #endregion

        #region GetSummaryData-Panel,获取每次末尾组的浮动方式和浮动值，包括Combo和TextBox
        /// <summary>
        /// Reads the summary's float direction combo (child 10) and value box (child 11) and
        /// returns "direction-value", for example "上浮-2". A null panel gives "", and a group box
        /// with fewer children yields only the parts it reaches.
        /// </summary>
        private string GetSummaryData(Panel pl)
        {
            string strData = "";
            int j = 0;
            if (pl != null)
            {
                foreach (System.Windows.Forms.Control c in pl.Controls[0].Controls)
                {
                    switch (j)
                    {
                        case 10:
                            strData = (c as ComboBox).Text;
                            break;

                        case 11:
                            strData = strData + "-" + (c as TextBox).Text;
                            break;
                    }
                    if (j >= 11)
                        break;
                    j++;
                }
            }
            return strData;
        }
        #endregion

        #endregion
    }
}
