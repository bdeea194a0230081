/*
 * Builds a dialog for editing the financial-status scoring rules of a bid evaluation: a required
 * paid-up capital, a number of audit-report years, and any number of scoring rows. Each row is a
 * GroupBox of labels and text boxes wrapped in a Panel inside flowAddCondition, and every routine
 * that reads or writes a row finds its fields by their position among the GroupBox's children. The
 * year text box is mirrored into each row's read-only year box through the recentYears list. The
 * constructor loads a CIntelligenceBid into the fields. On OK, classAssignment builds a fresh
 * CIntelligenceBid and readMarks builds a text summary; both go to eventIntelligenceBid before the
 * form closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.EvaluationFactors;

namespace WELRITEC.StructuralIndicators
{
    /// <summary>
    /// 智能评标-财务状况
    /// </summary>
    public partial class FrmIntelligenceBidFinancial : SkinForm.FormUI.FrmSkin
    {
        #region //初始化默认条件属性
        /// <summary>
        /// Conditions passed to the constructor; initFinancialReport reads them once to fill the
        /// header fields and rows.
        /// </summary>
        private CIntelligenceBid InitIntelligenceBid;
        #endregion

        #region //窗体移动
        /// <summary>
        /// Negated client coordinates of the left-button press, added to the screen cursor position
        /// while dragging.
        /// </summary>
        private Point mouseOff;//鼠标移动位置变量
        /// <summary>
        /// True between a left-button press and its release; MouseMove moves the form only while it
        /// is set.
        /// </summary>
        private bool leftFlag;//标签是否为左键
        #endregion

        #region //委托公共函数
        /// <summary>
        /// Signature of eventIntelligenceBid: the rebuilt conditions plus the readable summary
        /// built by readMarks.
        /// </summary>
        public delegate void DefinedDelegate(CIntelligenceBid intelligenceBid, string marks);
        /// <summary>
        /// Signature of eventIntelligenceBidSocre; it receives the text of a row's score box on
        /// every change.
        /// </summary>
        public delegate bool DefinedDelegateSocre(string score);
        #endregion

        #region//构造函数
        /// <summary>
        /// 智能评标
        /// </summary>
        /// <param name="intelligenceBid">加载默认条件</param>
        public FrmIntelligenceBidFinancial(CIntelligenceBid intelligenceBid)
        {
            // Must run first, because initFinancialReport works on designer controls such as
            // txtMoney and flowAddCondition.
            InitializeComponent();

            // Set before initFinancialReport, which returns without loading any values when this
            // field is null.
            InitIntelligenceBid = intelligenceBid;

            // Wires the "添加条件" label to add rows and builds one row for each stored condition.
            initFinancialReport(flowAddCondition, lb_RangeCountCondition);
        }
        #endregion

        #region // 公共事件

        /// <summary>
        /// 智能评标-窗体关闭传回绑定值
        /// </summary>
        public event DefinedDelegate eventIntelligenceBid = null;

        /// <summary>
        /// 财务状况-分数
        /// </summary>
        public event DefinedDelegateSocre eventIntelligenceBidSocre = null;

        #endregion

        #region //Label设置移动变色
        /// <summary>
        /// Label设置移动变色
        /// </summary>
        /// <param name="la"></param>
        void LabelMouseOverForeColor(Label la)
        {
            // Gives the label a hover colour swap: orange while the mouse is over it, DodgerBlue
            // otherwise.
            la.MouseEnter += new EventHandler(LabelForeColor_MouseEnter);
            la.MouseLeave += new EventHandler(LabelForeColor_MouseLeave);
            la.ForeColor = Color.DodgerBlue;
        }
        /// <summary>
        /// LabelMoverForeColor进入后景色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void LabelForeColor_MouseEnter(object sender, EventArgs e)
        {
            // The sender must be a Label; the cast throws for any other control.
            var lb = (Label)sender;
            lb.ForeColor = Color.Orange;
        }
        /// <summary>
        /// LabelMoverForeColor离开后景色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void LabelForeColor_MouseLeave(object sender, EventArgs e)
        {
            var lb = (Label)sender;
            lb.ForeColor = Color.DodgerBlue;
        }
        #endregion

        #region //控件设计
        /// <summary>
        /// controlTextBox
        /// </summary>
        /// <param name="pt"></param>
        /// <param name="sz"></param>
        /// <param name="ft"></param>
        /// <param name="str"></param>
        /// <param name="eh_KeyPress"></param>
        /// <param name="eh_Leave"></param>
        /// <param name="eh_TextChanged"></param>
        /// <returns></returns>
        TextBox newControlTextBox(Point pt, Size sz, Font ft, string str, KeyPressEventHandler eh_KeyPress, EventHandler eh_Leave, EventHandler eh_TextChanged)
        {
            // Font may be null, as every caller here passes, and the control then inherits its
            // font from its parent GroupBox.
            var tb = new TextBox();
            tb.Size = sz;
            tb.Font = ft;
            tb.Text = str;
            tb.Location = pt;
            tb.KeyPress += eh_KeyPress;
            tb.Leave += eh_Leave;
            tb.TextChanged += eh_TextChanged;
            tb.TextAlign = HorizontalAlignment.Center;
            tb.BackColor = Color.White;
            tb.Visible = true;
            return tb;
        }
        /// <summary>
        /// controlLabel
        /// </summary>
        /// <param name="pt"></param>
        /// <param name="sz"></param>
        /// <param name="ft"></param>
        /// <param name="str"></param>
        /// <returns></returns>
        Label newControlLabel(Point pt, Size sz, Font ft, string str)
        {
            // Shared by the static text of the rows; a null font again falls back to the parent's
            // font.
            var lb = new Label();
            lb.Font = ft;
            lb.Text = str;
            lb.Location = pt;
            // A width of exactly 20 is a marker meaning "size to the text"; any other width fixes
            // the label to the given size.
            if (sz.Width == 20) lb.AutoSize = true;
            else lb.Size = sz;
            lb.Visible = true;
            return lb;
        }
        /// <summary>
        /// controlLabelButton
        /// </summary>
        /// <param name="pt"></param>
        /// <param name="sz"></param>
        /// <param name="ft"></param>
        /// <param name="str"></param>
        /// <param name="eh"></param>
        /// <returns></returns>
        Label newControlLabelButton(Point pt, Size sz, Font ft, string str, EventHandler eh)
        {
            // Builds a clickable label used as a button; eh receives the click, as with the delete
            // handler of each row.
            var lb = new Label();
            lb.Font = ft;
            lb.Text = str;
            lb.Size = sz;
            lb.Location = pt;
            lb.Visible = true;
            lb.ForeColor = Color.DodgerBlue;
            // Sets up the orange/blue hover colours used for the label.
            LabelMouseOverForeColor(lb);
            lb.Click += eh;
            lb.MouseEnter += new EventHandler(LabelForeColor_MouseEnter);
            lb.MouseLeave += new EventHandler(LabelForeColor_MouseLeave);
            return lb;
        }
        /// <summary>
        /// 检查Text的标点、符号、语言只能输入int类型和退格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void TextBoxIsInt32_KeyPress(object sender, KeyPressEventArgs e)
        {
            //censor for invalid key entries
            if ((e.KeyChar != 8))
            {
                // Only digits and backspace (char 8) pass; every other key, including '-', '.' and
                // spaces, is swallowed by setting Handled.
                if (!Char.IsDigit(e.KeyChar))
                    e.Handled = true;
            }
        }
        /// <summary>
        /// 检查失去焦点是否为int类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void TextBoxIsInt32_Leave(object sender, EventArgs e)
        {
            // Runs on focus loss so pasted or otherwise unfiltered text is normalised as an
            // integer.
            var tb = sender as TextBox;

            // Empty or blank text is left as it is, so an unfilled field stays empty instead of
            // becoming 0.
            if (tb.Text.ToString().Trim() != "")
            {
                try
                {
                    // Parsing normalises the number, for example "007" becomes "7"; text that
                    // cannot be parsed or exceeds the int range is cleared.
                    tb.Text = int.Parse(tb.Text.ToString().Trim()).ToString();
                }
                catch
                {
                    tb.Text = "";
                }
            }
        }
        /// <summary>
        /// 检查Text的标点、符号、语言只能输入double类型半退格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void TextBoxIsDouble_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets in digits, backspace and at most one decimal point.
            var tb = sender as TextBox;
            Boolean sign = false;
            // sign records whether the text already holds a decimal point before this key is
            // applied.
            if (tb.Text.ToString().Trim().IndexOf('.') > -1) sign = true;
            //censor for invalid key entries
            if (e.KeyChar != '.')
            {
                if ((e.KeyChar != 8))
                {
                    if (!Char.IsDigit(e.KeyChar))
                        e.Handled = true;
                }
            }

            // A second '.' is swallowed; before that the text is reparsed so a trailing point goes
            // away, e.g. "3." becomes "3", and the caret moves to the end.
            if (e.KeyChar == '.' && sign)
            {
                // double.Parse follows the current culture's number format.
                tb.Text = double.Parse(tb.Text).ToString();

                tb.SelectionStart = tb.Text.Length;
                e.Handled = true;
            }
        }
        /// <summary>
        /// 检查失去焦点是否为double类型半退格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void TextBoxIsDouble_Leave(object sender, EventArgs e)
        {
            var tb = sender as TextBox;

            if (tb.Text.ToString().Trim() != "")
            {
                try
                {
                    tb.Text = double.Parse(tb.Text).ToString();
                }
                catch
                {
                    tb.Text = "";
                }
            }
        }
        /// <summary>
        /// 删除筛选条件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void deleteCondition_Click(object sender, EventArgs e)
        {
            // The sender is the row's "删除当前条件" label, whose parent is the GroupBox and grandparent
            // the wrapper Panel added to flowAddCondition.
            var lb = (Label)sender;
            // d is the wrapper Panel of the row; p is the container holding the rows.
            var d = lb.Parent.Parent; //d，删除panel２
            var p = d.Parent;   //p，删除panel１的Parent
            p.Controls.Remove(d);
            // Index 3 is the fourth child of the GroupBox, the read-only year box; taking it out
            // of recentYears stops txtRecentYear_TextChanged from writing to a removed control.
            recentYears.Remove((TextBox)d.Controls[0].Controls[3]);
            // Disposal is queued until after this Click handler returns, because the label raising
            // the event is a child of d.
            BeginInvoke(new MethodInvoker(d.Dispose));
            // Each row is counted as 75 pixels: with the 234-pixel list, four rows (300) widen the
            // form to 703 and three rows (225) keep it at 688.
            if (flowAddCondition.Controls.Count * 75 > flowAddCondition.Height)
            {
                Width = 703;
            }
            else
            {
                Width = 688;
            }
            p.Refresh();
        }
        /// <summary>
        /// 添加筛选条件
        /// </summary>
        /// <param name="sender">添加条件label</param>
        /// <param name="e"></param>
        void addConditionEvent_Click(object sender, EventArgs e)
        {
            // Appends an empty row; the flow panel places it itself after the existing rows.
            flowAddCondition.Controls.Add(newFinancialReportPanel(new Point(10, 2), new Size(648, 79)));
            // Copies the current year count into every row, including the new one, whose year box
            // starts empty.
            synchronousYear();
            if (flowAddCondition.Controls.Count * 75 > flowAddCondition.Height)
            {
                Width = 703;
            }
            else
            {
                Width = 688;
            }
            // Scrolls towards the bottom so the new row is visible, e.g. five rows give a target
            // offset of 375.
            flowAddCondition.AutoScrollPosition = new Point(0, flowAddCondition.Controls.Count * 75);
            gb_Range_Condition.Refresh();
        }
        /// <summary>
        /// 读值返回分数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void numTextBox_TextChanged(object sender, EventArgs e)
        {
            // Attached only to each row's score box (the tenth child), so only score edits reach
            // eventIntelligenceBidSocre.
            var tb = sender as TextBox;
            bool mark = false;
            if (eventIntelligenceBidSocre != null)
            {
                // Called on each text change with the raw text, which may be empty or partly
                // typed.
                mark = eventIntelligenceBidSocre(tb.Text.ToString());
            }
        }
        #endregion

        #region //panel设置
        /// <summary>
        /// 新建产品业绩要求Panel
        /// </summary>
        /// <param name="pt"></param>
        /// <param name="sz"></param>
        /// <returns></returns>
        Panel newAchievementsPanel(Point pt, Size sz)
        {
            // Builds a row in the same wrapped GroupBox layout, with two percentage bounds and a
            // score, all limited to integers.
            var eh_KeyPress = new KeyPressEventHandler(TextBoxIsInt32_KeyPress);
            var eh_Leave = new EventHandler(TextBoxIsInt32_Leave);
            var eh_Text = new EventHandler(numTextBox_TextChanged);
            GroupBox gb = new GroupBox();
            gb.Location = pt;
            gb.Size = sz;
            gb.Text = "";
            gb.Visible = true;
            gb.Font = new Font("微软雅黑", 10.5f);
            // A fixed width of 640 makes the label keep that size instead of auto-sizing, since
            // only width 20 turns AutoSize on.
            gb.Controls.Add(newControlLabel(new Point(9, 18), new Size(640, 20), null, "同类型产品业绩符合招标文件要求且业绩数量达到并超过招标文件要求的业绩基础数量，超出部分达"));
            gb.Controls.Add(newControlLabel(new Point(9, 46), new Size(165, 20), null, "招标要求业绩基础数量的"));
            gb.Controls.Add(newControlTextBox(new Point(175, 43), new Size(44, 20), null, "", eh_KeyPress, eh_Leave, null));
            gb.Controls.Add(newControlLabel(new Point(220, 46), new Size(35, 20), null, "%至"));
            gb.Controls.Add(newControlTextBox(new Point(256, 43), new Size(44, 20), null, "", eh_KeyPress, eh_Leave, null));
            gb.Controls.Add(newControlLabel(new Point(301, 46), new Size(49, 20), null, "%，得"));
            gb.Controls.Add(newControlTextBox(new Point(350, 43), new Size(44, 20), null, "", eh_KeyPress, eh_Leave, eh_Text));
            gb.Controls.Add(newControlLabel(new Point(395, 46), new Size(23, 20), null, "分。"));
            var eh_Delete = new EventHandler(deleteCondition_Click);
            gb.Controls.Add(newControlLabelButton(new Point(500, 50), new Size(93, 20), null, "删除当前条件", eh_Delete));

            //删除panel的1
            Panel pl = new Panel();
            // The wrapper is 5 pixels wider than the GroupBox, which sits at x = 5 inside it.
            pl.Size = new Size(gb.Width + 5, gb.Height);

            gb.Location = new Point(5, 0);

            gb.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            pl.Location = pt;
            pl.Visible = true;
            pl.Controls.Add(gb);

            return pl; //一个产品业绩要求以及删除该业绩要求的Panel
        }
        /// <summary>
        /// 新建财务状况绩要求Panel
        /// </summary>
        /// <param name="pt"></param>
        /// <param name="sz"></param>
        /// <returns></returns>
        Panel newFinancialReportPanel(Point pt, Size sz)
        {
            // Every input box in the row accepts digits only and is normalised as an integer on
            // leaving.
            var eh_KeyPress = new KeyPressEventHandler(TextBoxIsInt32_KeyPress);
            var eh_Leave = new EventHandler(TextBoxIsInt32_Leave);
            var eh_Text = new EventHandler(numTextBox_TextChanged);
            GroupBox gb = new GroupBox();
            gb.Location = pt;
            gb.Size = sz;
            gb.Text = "";
            gb.Visible = true;
            gb.Font = new Font("微软雅黑", 10.5f);      //设置显示样式
            //设置panel项
            gb.Controls.Add(newControlLabel(new Point(9, 18), new Size(177, 20), null, "实收资本比要求实收资本超"));  //t1
            // The children's order is a contract: positions 2, 4, 6, 8 and 10 (counting from 1)
            // are the text boxes read by initFinancialReport, synchronousYear, classAssignment and
            // readMarks, and deleteCondition_Click uses index 3. Inserting a control earlier would
            // shift them all.
            gb.Controls.Add(newControlTextBox(new Point(187, 15), new Size(44, 26), null, "", eh_KeyPress, eh_Leave, null));  //t2
            gb.Controls.Add(newControlLabel(new Point(234, 18), new Size(105, 20), null, "%及以上，且近"));  //t3
            // The year box at position 4 is read-only and borderless, so it shows the header's
            // year count but cannot be edited here.
            var lb_RecentYear = newControlTextBox(new Point(342, 18), new Size(44, 26), null, "", eh_KeyPress, eh_Leave, null);  //t4
            lb_RecentYear.ReadOnly = true;
            lb_RecentYear.BorderStyle = BorderStyle.None;
            gb.Controls.Add(lb_RecentYear);
            // Registered so that edits to txtRecentYear reach this row; deleteCondition_Click
            // removes it again.
            recentYears.Add(lb_RecentYear);
            gb.Controls.Add(newControlLabel(new Point(389, 18), new Size(233, 20), null, "年加权平均主营业务利润率平均高于"));   //t5
            gb.Controls.Add(newControlTextBox(new Point(9, 45), new Size(44, 26), null, "", eh_KeyPress, eh_Leave, null));   //t6
            gb.Controls.Add(newControlLabel(new Point(56, 48), new Size(133, 20), null, "%，且资产负债率在"));               //t7
            gb.Controls.Add(newControlTextBox(new Point(191, 45), new Size(44, 26), null, "", eh_KeyPress, eh_Leave, null));  //t8
            gb.Controls.Add(newControlLabel(new Point(238, 48), new Size(66, 20), null, "%以下,得"));                //t9
            gb.Controls.Add(newControlTextBox(new Point(306, 45), new Size(44, 26), null, "", eh_KeyPress, eh_Leave, eh_Text));       //t10
            gb.Controls.Add(newControlLabel(new Point(353, 48), new Size(23, 20), null, "分"));                //t11
            var eh_Delete = new EventHandler(deleteCondition_Click);
            // The twelfth and last child; readMarks stops before it so "删除当前条件" is left out of the
            // summary.
            gb.Controls.Add(newControlLabelButton(new Point(500, 52), new Size(93, 20), null, "删除当前条件", eh_Delete));

            // Returns the wrapper Panel instead of the GroupBox, which is why readers go through
            // item.Controls[0] and delete uses Parent.Parent.
            Panel pl = new Panel();
            pl.Size = new Size(gb.Width + 5, gb.Height);

            // The point given for the GroupBox is replaced by (5, 0) inside the wrapper; the given
            // point goes to the wrapper instead.
            gb.Location = new Point(5, 0);
            gb.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            pl.Location = pt;
            pl.Visible = true;
            pl.Controls.Add(gb);
            return pl; //一个财务状况要求以及删除该要求的Panel
        }
        #endregion

        #region //窗体移动、关闭事件
        /// <summary>
        /// 移动窗体_MouseDown事件 获取left首次点击位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void pl_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Negated so that, for example, a press at (100, 10) with the cursor at screen
                // (500, 300) later yields Location (400, 290), keeping the grabbed point under the
                // cursor.
                mouseOff = new Point(-e.X, -e.Y); //得到变量的值
                leftFlag = true;                  //点击左键按下时标注为true;
            }
        }
        /// <summary>
        /// 移动窗体_MouseMove事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void pl_MouseMove(object sender, MouseEventArgs e)
        {
            // Without a prior left-button press on the form, movement is ignored.
            if (leftFlag)
            {
                //设置移动后的新位置
                Point mouseSet = Control.MousePosition;
                // Offsetting the screen cursor by the negated press point gives the form's new
                // top-left corner.
                mouseSet.Offset(mouseOff.X, mouseOff.Y);  //设置移动后的位置
                Location = mouseSet;
            }
        }
        /// <summary>
        /// 移动窗体_MouseUp事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void pl_MouseUp(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                // Ends the drag; later mouse moves no longer move the form.
                leftFlag = false;//释放鼠标后标注为false;
            }
        }
        /// <summary>
        /// 界面关闭_MouseEnter事件,鼠标移动到界面关闭鼠标变色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void picShutDown_MouseEnter(object sender, EventArgs e)
        {
            // Shows a hand cursor over the whole form while the mouse is over the control wired to
            // this handler.
            Cursor = System.Windows.Forms.Cursors.Hand;
        }

        /// <summary>
        /// 界面关闭_MouseLeave事件,鼠标移开界面关闭鼠标恢复
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void picShutDown_MouseLeave(object sender, EventArgs e)
        {
            Cursor = System.Windows.Forms.Cursors.Default;
        }
        /// <summary>
        /// 界面关闭_Click事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picShutDown_Click(object sender, EventArgs e)
        {
            // Closes without raising eventIntelligenceBid, so the caller gets no changed
            // conditions.
            Close();
        }
        #endregion

        #region //添加财务状况条件
        /// <summary>
        /// 形成财务状况条件界面
        /// </summary>
        /// <param name="gbb">panel页</param>
        /// <param name="lb">添加条件</param>
        void initFinancialReport(FlowLayoutPanel gbb, Label lb)
        {
            //财务状况
            pnlFinancial.BringToFront();
            //添加新条件线
            LabelMouseOverForeColor(lb);
            // Removing first keeps a repeated call from attaching the add handler twice; removing
            // a handler that is not attached does nothing.
            lb.Click -= addConditionEvent_Click;
            lb.Click += new EventHandler(addConditionEvent_Click);
            // Starts from an empty list, so only rows built from InitIntelligenceBid remain after
            // loading.
            gbb.Controls.Clear();

            // With no initial conditions the header fields stay empty and no rows are added.
            if (InitIntelligenceBid != null)
            {
                txtMoney.Text = InitIntelligenceBid.RequirePaidUpCapital;
                try
                {
                    // Year count is the difference of the two years only, e.g. an end year three
                    // greater than the start year gives "3"; dates that fail to convert clear the
                    // box.
                    txtRecentYear.Text = (Convert.ToDateTime(InitIntelligenceBid.FinancialEndDate).Year - Convert.ToDateTime(InitIntelligenceBid.FinancialStartDate).Year).ToString();//加载默认条件
                }
                catch
                {
                    txtRecentYear.Text = "";
                }

                // Returns after the header fields are filled, so a bid without conditions shows no
                // rows.
                if (InitIntelligenceBid.IntelligenceBidCondition == null) return;
                // One row is built for each stored condition, in list order, and filled right
                // after it is added.
                foreach (CIntelligenceBidCondition iteminner in InitIntelligenceBid.IntelligenceBidCondition) //添加财务状况部分
                {
                    gbb.Controls.Add(newFinancialReportPanel(new Point(200, 2), new Size(648, 79)));
                    int i = 0;
                    // Walks the rows to reach the last one, the row just added; this relies on gbb
                    // and flowAddCondition being the same panel, as in the constructor's call.
                    foreach (Control item in flowAddCondition.Controls)
                    {
                        i++;
                        if (i == flowAddCondition.Controls.Count)
                        {
                            int j = 0;
                            // Counts the GroupBox's children from 1 so the cases match the row
                            // layout: 2 capital excess, 4 years, 6 profit rate, 8 debt ratio, 10
                            // score.
                            foreach (Control itms in item.Controls[0].Controls)
                            {
                                j++;
                                switch (j)
                                {
                                    case 2:
                                        itms.Text = iteminner.BeyondPaidUpCapital;
                                        break;
                                    case 4:
                                        // The row takes the header's year count rather than a
                                        // per-condition value, so every row shows the same years.
                                        itms.Text = txtRecentYear.Text;
                                        break;
                                    case 6:
                                        itms.Text = iteminner.HighMainBusinessRate;
                                        break;
                                    case 8:
                                        itms.Text = iteminner.MaxDebtEquityRatio;
                                        break;
                                    case 10:
                                        itms.Text = iteminner.ScoreValue;
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region //同步条件年份
        /// <summary>
        /// 同步条件年份
        /// </summary>
        void synchronousYear()
        {
            // Writes the header year count into position 4 of every row; it does the same job as
            // txtRecentYear_TextChanged but finds the boxes by position.
            foreach (Control item in flowAddCondition.Controls)
            {
                int j = 0;
                // Controls[0] is the GroupBox inside each wrapper Panel.
                foreach (Control itms in item.Controls[0].Controls)
                {
                    j++;
                    if (j == 4)
                    {
                        itms.Text = txtRecentYear.Text;
                    }
                }
            }
            // Repaints the condition area so the changed year boxes show at once.
            gb_Range_Condition.Refresh();
        }
        #endregion


        /// <summary>
        /// Another entry point to re-sync every row's year box with the header.
        /// </summary>
        void tbNumber_TextChanged(object sender, EventArgs e)
        {
            synchronousYear();
        }

        #region //财会专项指标分数确定
        /// <summary>
        /// 财会专项指标分数确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnOk_Click(object sender, EventArgs e)
        {
            // Without a subscriber, OK only closes the form and the edited values are discarded.
            if (eventIntelligenceBid != null)
            {
                // Arguments are evaluated left to right, so classAssignment reads txtMoney before
                // readMarks rewrites it to a normalised number or "0".
                eventIntelligenceBid(classAssignment(), readMarks());
            }
            Close();
        }

        /// <summary>
        /// Builds a new CIntelligenceBid from the form instead of changing the one given to the
        /// constructor.
        /// </summary>
        private CIntelligenceBid classAssignment()
        {
            CIntelligenceBid intelligenceBid = new CIntelligenceBid();
            List<CIntelligenceBidCondition> IntelligenceBidConditionList = new List<CIntelligenceBidCondition>();
            intelligenceBid.RequirePaidUpCapital = txtMoney.Text;               //获取要求实收资本

            //加载实收资本的评分标准
            CIntelligenceBidCondition IntelligenceBidCondition;
            // The end date is today as "yyyy-MM-dd"; the start date is derived from it so that
            // initFinancialReport's year difference gives back the year count on the next load.
            DateTime now = DateTime.Now;
            intelligenceBid.FinancialEndDate = now.ToString("yyyy-MM-dd");
            try
            {
                short.Parse(txtRecentYear.Text.ToString().Trim());
                // Substring(4) keeps the "-MM-dd" part, so a year count of 3 gives a date three
                // years before today on the same month and day.
                intelligenceBid.FinancialStartDate = (now.Year - short.Parse(txtRecentYear.Text.ToString().Trim())).ToString() + intelligenceBid.FinancialEndDate.Substring(4);
            }
            catch
            {
                // Empty or non-numeric year text, or one outside the short range, makes the start
                // date equal the end date, which reloads as a count of 0.
                intelligenceBid.FinancialStartDate = intelligenceBid.FinancialEndDate;
            }
            foreach (Control item in flowAddCondition.Controls)
            {
                IntelligenceBidCondition = new CIntelligenceBidCondition();
                int i = 0;
                // Reads the row by child position, with the same numbering as initFinancialReport.
                foreach (Control itms in item.Controls[0].Controls)
                {
                    i++;
                    switch (i)
                    {
                        case 2:
                            IntelligenceBidCondition.BeyondPaidUpCapital = itms.Text;
                            break;
                        // The year box is not stored per condition; the form-level dates already
                        // hold it.
                        case 4:
                            break;
                        case 6:
                            IntelligenceBidCondition.HighMainBusinessRate = itms.Text;
                            break;
                        case 8:
                            IntelligenceBidCondition.MaxDebtEquityRatio = itms.Text;
                            break;
                        case 10:
                            IntelligenceBidCondition.ScoreValue = itms.Text;
                            break;
                        default:
                            break;
                    }
                }
                // These properties are always left null for financial conditions, as is
                // ProductList below.
                IntelligenceBidCondition.MaxEqRate = null;
                IntelligenceBidCondition.MinRate = null;
                IntelligenceBidConditionList.Add(IntelligenceBidCondition);
            }
            intelligenceBid.ProductList = null;
            intelligenceBid.IntelligenceBidCondition = IntelligenceBidConditionList;
            return intelligenceBid;
        }

        /// <summary>
        /// 读分数
        /// </summary>
        /// <returns></returns>
        private string readMarks()
        {
            // Builds a multi-line human-readable summary, header sentence first and then one line
            // per row.
            string marks = "";
            try
            {
                // Normalises the capital amount as a double, e.g. " 50 " becomes "50"; empty or
                // invalid text becomes "0" in the field itself.
                txtMoney.Text = double.Parse(txtMoney.Text.ToString().Trim()).ToString();
            }
            catch
            { txtMoney.Text = "0"; }
            // Joins the header labels and the two inputs into one sentence in their on-screen
            // order.
            marks = lblFinalcial.Text + txtMoney.Text+ lblFinalcialUnit.Text+txtRecentYear.Text+lblFinacialYears.Text;//获取要求实收资本
            foreach (Control item in flowAddCondition.Controls) //获取财务状况部分
            {
                // Each row starts on a new line, so n rows give n line breaks after the header.
                marks += "\r\n";
                int j = 0;
                foreach (Control itms in item.Controls[0].Controls)
                {
                    j++;
                    // Stops at the last child, the delete label, so the row text is the eleven
                    // labels and boxes joined in order.
                    if (j == item.Controls[0].Controls.Count)
                    {
                        break;
                    }
                    marks += itms.Text;
                }
            }
            return marks;
        }
        #endregion

        #region //在文本框中输入数字联动
        /// <summary>
        /// 再文本框中输入数字联动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void txtRecentYear_TextChanged(object sender, EventArgs e)
        {
            var tb = sender as TextBox;
            // Copies the header year count into every row's year box, including rows added later,
            // as each new row registers its box.
            foreach (TextBox item in recentYears)
            {
                item.Text = tb.Text;
            }
        }
        #endregion

        /// <summary>
        /// Applies the colours from Colors to the OK and Cancel buttons when the form loads,
        /// replacing the designer's colours.
        /// </summary>
        void FrmIntelligenceBidFinancial_Load(object sender, EventArgs e)
        {
            btnOk.BackColor = Colors.SKIN_BG;
            btnOk.ForeColor = Colors.SKIN_FOREGROUND;
            btnClose.BackColor = Colors.CancelBackColor;
            btnClose.ForeColor = Colors.CancelForeColor;
        }
    }
}
