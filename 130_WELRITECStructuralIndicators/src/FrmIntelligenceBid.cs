/*
 * Edits a CIntelligenceBid through two lists built at run time: product rows
 * (CtrlIntelligenceProduct) in flpProductList, and scoring-condition rows in flowAddCondition,
 * each a Panel wrapping a GroupBox of labels and integer text boxes. Building the form with a
 * model fills both lists from it; the header links add product or condition rows, and each row's
 * delete action removes it while keeping at least one. Condition values are written and read by
 * child position inside the group box, so the order in which newAchievementsPanel adds controls is
 * a contract shared by InitAchievements, classAssignment and readMarks. OK rebuilds a fresh model
 * and a text summary from the controls, raises eventIntelligenceBid with both, and closes; typing
 * in a score box raises eventIntelligenceBidSocre. After a row is added or removed the width is
 * recomputed as 688 or 703 pixels.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SkinForm.FormUI;
using WELRITEC.BaseModel.EvaluationFactors;
using Comm.Controls.VCL;
using WELRITEC.BaseLibrary;
using WELRITEC.StructuralIndicators.Controls;

namespace WELRITEC.StructuralIndicators
{
    public partial class FrmIntelligenceBid : FrmSkin
    {
        List<TextBox> recentYears = new List<TextBox>();

        /// <summary>
        /// Model passed to the constructor; only InitAchievements reads it, to seed the rows. OK
        /// builds a new object instead of writing back into this one.
        /// </summary>
        CIntelligenceBid InitIntelligenceBid;

        /// <summary>
        /// Leaves InitIntelligenceBid null, so InitAchievements is not run and both lists start
        /// with no rows.
        /// </summary>
        public FrmIntelligenceBid()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 窗体初始化
        /// </summary>
        /// <param name="intelligenceBid">业绩模型</param>
        public FrmIntelligenceBid(CIntelligenceBid intelligenceBid)
        {
            InitializeComponent();
            InitIntelligenceBid = intelligenceBid;
            // Must follow InitializeComponent and the field assignment, since it uses the designer
            // controls and reads InitIntelligenceBid.
            InitAchievements(flowAddCondition);
        }

        /// <summary>
        /// Raised by btnOk_Click with the model rebuilt from the controls and the summary text from
        /// readMarks. With no handler attached the form simply closes.
        /// </summary>
        public event DefinedDelegate eventIntelligenceBid;
        /// <summary>
        /// 智能评标业绩事件
        /// </summary>
        public delegate void DefinedDelegate(CIntelligenceBid intelligenceBid, string marks);
        /// <summary>
        /// Raised on every text change of a condition row's score box, with that box's current
        /// text.
        /// </summary>
        public event DefinedDelegateSocre eventIntelligenceBidSocre;
        /// <summary>
        /// 智能评标业绩实时分数事件
        /// </summary>
        public delegate bool DefinedDelegateSocre(string score); 

        /// <summary>
        /// 创建文本框，根据指定的条件
        /// </summary>
        /// <param name="pt">文本框所处的位置</param>
        /// <param name="sz">文本框的大小</param>
        /// <param name="ft">文本框的字体大小</param>
        /// <param name="str">文本框的内容，开始时为空</param>
        /// <param name="eh_KeyPress">keypress事件处理方法</param>
        /// <param name="eh_Leave">leave事件处理方法</param>
        /// <param name="eh_TextChanged">textchange事件处理方法</param>
        /// <returns>创建完毕的文本框</returns>
        private TextBox newControlTextBox(Point pt, Size sz, Font ft, string str, KeyPressEventHandler eh_KeyPress, EventHandler eh_Leave, EventHandler eh_TextChanged)
        {
            // Caller supplies location, size and font; a null font makes the box take its parent's
            // font. A null handler adds no subscription, which is how the rate boxes get no
            // TextChanged handler.
            TextBox tb = new TextBox();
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
        /// 创建标签
        /// </summary>
        /// <param name="pt">标签所处的位置</param>
        /// <param name="sz">标签的大小</param>
        /// <param name="ft">标签的字体大小</param>
        /// <param name="str">标签的内容</param>
        /// <returns>创建完毕的标签</returns>
        private Label newControlLabel(Point pt, Size sz, Font ft, string str)
        {
            Label tb = new Label();
            tb.Font = ft;
            tb.Text = str;
            tb.Location = pt;
            // A width of exactly 20 is a flag for auto-sizing; any other width is applied as a
            // fixed size. For example Size(20, 20) gives an auto-sized label, Size(165, 20) a
            // fixed 165×20 one.
            if (sz.Width == 20)
            {
                tb.AutoSize = true;
            }
            else
            {
                tb.Size = sz;
            }
            tb.Visible = true;
            return tb;
        }
        /// <summary>
        /// 创建一个标签按钮
        /// </summary>
        /// <param name="pt">标签按钮的位置</param>
        /// <param name="sz">标签按钮的大小</param>
        /// <param name="ft">标签按钮的字体</param>
        /// <param name="str">标签按钮的文本内容</param>
        /// <param name="eh">标签按钮的点击事件</param>
        /// <returns>创建完毕的标签</returns>
        private Label newControlLabelButton(Point pt, Size sz, Font ft, string str, EventHandler eh)
        {
            // Blue link-style label: the text turns orange while the mouse is over it and returns
            // to blue on leave. eh receives the click with this label as sender, which
            // deleteCondition_Click relies on to find the row.
            Label tb = new Label();
            tb.Font = ft;
            tb.Text = str;
            tb.Size = sz;
            tb.Location = pt;
            tb.Visible = true;
            tb.ForeColor = Color.DodgerBlue;
            LabelMouseOverForeColor(tb);
            tb.Click += eh;
            tb.MouseEnter += new EventHandler(LabelForeColor_MouseEnter);
            tb.MouseLeave += new EventHandler(LabelForeColor_MouseLeave);
            return tb;
        }
        /// <summary>
        /// 创建的标签增加移动颜色事件
        /// </summary>
        /// <param name="la">标签</param>
        private void LabelMouseOverForeColor(Label la)
        {
            // Also applied to the two designer header links by InitAchievements, so they share the
            // hover colors of the run-time links.
            la.MouseEnter += new EventHandler(LabelForeColor_MouseEnter);
            la.MouseLeave += new EventHandler(LabelForeColor_MouseLeave);
            la.ForeColor = Color.DodgerBlue;
        }

        /// <summary>
        /// 鼠标移动到标签上，事件处理
        /// </summary>
        private void LabelForeColor_MouseEnter(object sender, EventArgs e)
        {
            // The hard cast requires that this handler is attached only to Label controls; the
            // same holds for the leave handler below.
            Label lb = (Label)sender;
            lb.ForeColor = Color.Orange;
        }
        /// <summary>
        /// 鼠标移出标签，事件处理
        /// </summary>
        private void LabelForeColor_MouseLeave(object sender, EventArgs e)
        {
            Label lb = (Label)sender;
            lb.ForeColor = Color.DodgerBlue;
        }

        /// <summary>
        /// 校验整数
        /// </summary>
        /// <param name="sender">文本显示控件</param>
        /// <param name="e">事件参数对象</param>
        private void TextBoxIsInt32_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace (char 8) passes through so text can still be deleted; any other non-digit,
            // including '-' and '.', is swallowed, so only non-negative integers can be typed.
            if (e.KeyChar == (char)8)//退格键 
                return;
            if (!Char.IsDigit(e.KeyChar))//只允许输入数字 
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// 整数验证
        /// </summary>
        /// <param name="sender">文本显示控件</param>
        /// <param name="e">事件参数对象</param>
        private void TextBoxIsInt32_Leave(object sender, EventArgs e)
        {
            // KeyPress does not see pasted text, so the value is parsed again on leave. Leading
            // zeros are dropped ('007' becomes '7'), and text Int32.Parse rejects, such as a value
            // above 2147483647, is cleared. Empty text is left alone.
            TextBox tb = sender as TextBox;
            if (tb.Text.ToString().Trim() != "")
            {
                try
                {
                    tb.Text = Int32.Parse(tb.Text.ToString().Trim()).ToString();
                }
                catch
                {
                    tb.Text = "";
                }
            }
        }

        /// <summary>
        /// 校验浮点数
        /// </summary>
        /// <param name="sender">文本显示控件</param>
        /// <param name="e">事件参数对象</param>
        private void TextBoxIsDouble_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb = sender as TextBox;
            bool bHasDot = false;
            if (tb.Text.ToString().Trim().IndexOf('.') > -1) bHasDot = true;

            if ((e.KeyChar != '.') && (e.KeyChar != (char)8))//退格键 
            {
                if (!Char.IsDigit(e.KeyChar))//只允许输入数字 
                {
                    e.Handled = true;
                }
            }
            if ((e.KeyChar == '.') && bHasDot)
            {
                tb.Text = double.Parse(tb.Text).ToString();
                tb.SelectionStart = tb.Text.Length;
                e.Handled = true;
            }
        }
        /// <summary>
        /// 浮点数验证
        /// </summary>
        /// <param name="sender">文本显示控件</param>
        /// <param name="e">事件参数对象</param>
        private void TextBoxIsDouble_Leave(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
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
        #region 创建页面事件，添加 删除库，新建条件分组
        /// <summary>
        /// 删除事件
        /// </summary>
        /// <param name="sender">发送者信息</param>
        /// <param name="e">事件参数</param>
        private void deleteCondition_Click(object sender, EventArgs e)
        {
            // With one row or fewer the click does nothing, so the last condition row can never be
            // removed.
            if (flowAddCondition.Controls.Count <= 1)//粗略计算
            {
                return;
            }

            Label label = sender as Label;
            // The link's parent is the GroupBox and its grandparent the wrapping Panel from
            // newAchievementsPanel. The whole row panel is removed from its container,
            // flowAddCondition.
            Control control = label.Parent.Parent;
            Control VGrid = control.Parent;
            VGrid.Controls.Remove(control);
            // The GroupBox's font was created for this row in newAchievementsPanel. It is captured
            // here so it can be disposed together with the row.
            Font gbFont = control.Controls[0].Font;
            // Disposal is deferred with BeginInvoke so the label whose Click is still being
            // handled is not destroyed while its handler runs.
            this.BeginInvoke(new MethodInvoker(delegate { control.Dispose(); gbFont.Dispose(); }));
            // Width rule shared with the other add and delete handlers: 703 when condition rows
            // counted at 75 pixels each exceed the list height, or there are more than three
            // products, otherwise 688. With a list height of 355, five rows (375) give 703 and
            // four rows (300) give 688, unless products exceed three.
            if ((flowAddCondition.Controls.Count * 75 > flowAddCondition.Height) ||
                flpProductList.Controls.Count > 3)
            {
                this.Width = 703;
            }
            else
            {
                this.Width = 688;
            }
            VGrid.Refresh();
        }


        private void addConditionEvent_Click(object sender, EventArgs e)
        {
            // FlowLayoutPanel ignores the passed location and lays its children out in order, so
            // the new row is appended after the others.
            flowAddCondition.Controls.Add(newAchievementsPanel(new System.Drawing.Point(10, 2), new System.Drawing.Size(648, 77)));
            // Checked after the add, so the new row is already counted.
            if ((flowAddCondition.Controls.Count * 75 > flowAddCondition.Height) ||
                flpProductList.Controls.Count > 3)
            {
                this.Width = 703;
            }
            else
            {
                this.Width = 688;
            }
            // Scrolling to count × 75 pixels brings the newly added last row into view.
            flowAddCondition.AutoScrollPosition = new Point(0, flowAddCondition.Controls.Count * 75);
            gb_Range_Condition.Refresh();
        }
        private void numTextBox_TextChanged(object sender, EventArgs e)
        {
            // Only the score boxes (child 7 of a row) carry this handler, so the forwarded text is
            // always a score value.
            TextBox id = sender as TextBox;
            bool bReturn = false;
            if (eventIntelligenceBidSocre != null)
            {
                bReturn = eventIntelligenceBidSocre(id.Text.ToString());
            }
        }
        /// <summary>
        /// 创建一个业绩类型的panel
        /// </summary>
        /// <param name="pt">panel的坐标</param>
        /// <param name="sz">panel的大小</param>
        /// <returns></returns>
        private Panel newAchievementsPanel(Point pt, Size sz)
        {
            // All three numeric boxes in a row use the integer filters; only the score box also
            // gets the TextChanged handler.
            KeyPressEventHandler kp = new KeyPressEventHandler(TextBoxIsInt32_KeyPress);
            EventHandler keLeave = new EventHandler(TextBoxIsInt32_Leave);
            EventHandler keChanged = new EventHandler(numTextBox_TextChanged);
            // This Font belongs to the row; deleteCondition_Click disposes it together with the
            // row.
            GroupBox gb = new GroupBox();
            gb.Location = pt; gb.Size = sz;
            gb.Text = "";
            gb.Visible = true;
            gb.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            // Child order, counted from 1, is read elsewhere by position: 1 and 2 labels, 3
            // minimum-rate box, 4 '%至' label, 5 maximum-rate box, 6 '%，得' label, 7 score box, 8
            // '分。' label, 9 delete link. Inserting or reordering controls here shifts the indices
            // used by InitAchievements, classAssignment and readMarks.
            gb.Controls.Add(newControlLabel(new System.Drawing.Point(9, 18), new System.Drawing.Size(640, 20), null,
                "同类型产品业绩符合招标文件要求且业绩数量达到并超过招标文件要求的业绩基础数量，超出部分达"));
            gb.Controls.Add(newControlLabel(new System.Drawing.Point(9, 46), new System.Drawing.Size(165, 20), null,
                "招标要求业绩基础数量的")); gb.Controls.Add(newControlTextBox(new System.Drawing.Point(175, 43), new System.Drawing.Size(44, 20), null, "", kp, keLeave, null));
            gb.Controls.Add(newControlLabel(new System.Drawing.Point(220, 46), new System.Drawing.Size(35, 20), null,
                "%至")); gb.Controls.Add(newControlTextBox(new System.Drawing.Point(256, 43), new System.Drawing.Size(44, 20), null, "", kp, keLeave, null));
            gb.Controls.Add(newControlLabel(new System.Drawing.Point(301, 46), new System.Drawing.Size(49, 20), null,
                "%，得")); gb.Controls.Add(newControlTextBox(new System.Drawing.Point(350, 43), new System.Drawing.Size(44, 20), null, "", kp, keLeave, keChanged));
            gb.Controls.Add(newControlLabel(new System.Drawing.Point(395, 46), new System.Drawing.Size(23, 20), null,
                "分。"));
            // The delete link sits inside the group box, which sits inside the wrapper panel.
            // deleteCondition_Click depends on exactly this nesting when it climbs two levels up.
            EventHandler eh = new EventHandler(deleteCondition_Click);
            gb.Controls.Add(newControlLabelButton(new System.Drawing.Point(500, 50), new System.Drawing.Size(93, 20), null,
                "删除当前条件", eh));
            // For a 648×77 group the wrapper is 653×77, with the group shifted 5 pixels right. The
            // group box is the wrapper's only child, Controls[0], which every reader uses to reach
            // the row's fields.
            Panel pnltemp = new Panel();
            pnltemp.Size = new Size(gb.Width + 5, gb.Height);
            gb.Location = new Point(5, 0);
            gb.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Bottom | AnchorStyles.Right);
            pnltemp.Location = pt;
            pnltemp.Visible = true;
            pnltemp.Controls.Add(gb);
            return pnltemp;
        }
        private Panel newFinancialReportPanel(Point pt, Size sz)
        {
            KeyPressEventHandler kp = new KeyPressEventHandler(TextBoxIsInt32_KeyPress);
            EventHandler keLeave = new EventHandler(TextBoxIsInt32_Leave);
            EventHandler keChanged = new EventHandler(numTextBox_TextChanged);
            GroupBox gb = new GroupBox();
            gb.Location = pt; gb.Size = sz;
            gb.Text = "";
            gb.Visible = true;
            gb.Font = new System.Drawing.Font("微软雅黑", 10.5F);

            gb.Controls.Add(newControlLabel(new System.Drawing.Point(9, 18), new System.Drawing.Size(177, 20), null,
                "实收资本比要求实收资本超")); gb.Controls.Add(newControlTextBox(new System.Drawing.Point(187, 15), new System.Drawing.Size(44, 26), null, "", kp, keLeave, null));
            gb.Controls.Add(newControlLabel(new System.Drawing.Point(234, 18), new System.Drawing.Size(105, 20), null,
                "%及以上，且近"));
            TextBox txt = newControlTextBox(new System.Drawing.Point(342, 18), new System.Drawing.Size(44, 26), null, "", kp, keLeave, null);
            txt.ReadOnly = true;
            txt.BorderStyle = BorderStyle.None;
            gb.Controls.Add(txt);
            recentYears.Add(txt);
            gb.Controls.Add(newControlLabel(new System.Drawing.Point(389, 18), new System.Drawing.Size(233, 20), null,
                "年加权平均主营业务利润率平均高于")); gb.Controls.Add(newControlTextBox(new System.Drawing.Point(9, 45), new System.Drawing.Size(44, 26), null, "", kp, keLeave, null));
            gb.Controls.Add(newControlLabel(new System.Drawing.Point(56, 48), new System.Drawing.Size(133, 20), null,
                "%，且资产负债率在")); gb.Controls.Add(newControlTextBox(new System.Drawing.Point(191, 45), new System.Drawing.Size(44, 26), null, "", kp, keLeave, null));
            gb.Controls.Add(newControlLabel(new System.Drawing.Point(238, 48), new System.Drawing.Size(66, 20), null,
                "%以下,得")); gb.Controls.Add(newControlTextBox(new System.Drawing.Point(306, 45), new System.Drawing.Size(44, 26), null, "", kp, keLeave, keChanged));
            gb.Controls.Add(newControlLabel(new System.Drawing.Point(353, 48), new System.Drawing.Size(23, 20), null,
                "分"));
            EventHandler eh = new EventHandler(deleteCondition_Click);
            gb.Controls.Add(newControlLabelButton(new System.Drawing.Point(500, 52), new System.Drawing.Size(93, 20), null,
                "删除当前条件", eh));
            Panel pnltemp = new Panel();
            pnltemp.Size = new Size(gb.Width + 5, gb.Height);
            gb.Location = new Point(5, 0);
            gb.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Bottom | AnchorStyles.Right);
            pnltemp.Location = pt;
            pnltemp.Visible = true;
            pnltemp.Controls.Add(gb);
            return pnltemp;
        }
        #endregion
        #region 界面依照鼠标移动控制

        /// <summary>
        /// 用于标示是否可以移动
        /// </summary>
        bool leftFlag = false;
        /// <summary>
        /// 鼠标的位置
        /// </summary>
        Point mouseOff;
        /// <summary>
        /// 鼠标按下，开始拖动窗体
        /// </summary>
        private void pl_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a drag. The stored offset is the press point negated, so
            // the form keeps the same offset from the cursor while moving.
            if (e.Button == MouseButtons.Left)
            {
                mouseOff = new Point(-e.X, -e.Y); //得到鼠标偏移量
                leftFlag = true;                  //鼠标左键按下标志置为true
            }
        }
        /// <summary>
        /// 鼠标移动，拖动窗体
        /// </summary>
        private void pl_MouseMove(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                // Example: pressed at (40, 10) within the form, cursor now at screen (500, 300),
                // gives Location (460, 290).
                Point mouseSet = Control.MousePosition;
                mouseSet.Offset(mouseOff.X, mouseOff.Y); //设置移动后的位置 
                Location = mouseSet;
            }
        }
        /// <summary>
        /// 鼠标松开，结束拖动
        /// </summary>
        private void pl_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing ends the drag; later moves leave the form where it is until the left
            // button is pressed again.
            if (leftFlag)
            {
                leftFlag = false;//鼠标左键松开标志置为false
            }
        }
        /// <summary>
        /// picShutDown鼠标进入，更换鼠标形状
        /// </summary>
        private void picShutDown_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.Hand;
        }
        /// <summary>
        /// picShutDown鼠标离开，恢复鼠标形状
        /// </summary>
        private void picShutDown_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
        /// <summary>
        /// picShutDown鼠标点击事件，关闭当前窗体
        /// </summary>
        private void picShutDown_Click(object sender, EventArgs e)
        {
            // Wired to the cancel button. It closes without raising eventIntelligenceBid, so the
            // edits in the form are not passed on.
            this.Close();
        }
        #endregion
        #region 实现浏览窗体
        /// <summary>
        /// 初始化业绩页面属性
        /// </summary>
        /// <param name="gbb">容器panel</param>
        private void InitAchievements(FlowLayoutPanel gbb)
        {
            // Brings the product header panel to the front of plMain's z-order.
            pnlTitle.BringToFront();
            // The two designer header links get the same hover colors as the run-time delete
            // links.
            LabelMouseOverForeColor(lb_RangeCountCondition);
            LabelMouseOverForeColor(lblAddProduct);
            // Clearing gbb (flowAddCondition when called from the constructor) rebuilds the
            // condition rows from scratch; flpProductList is not cleared here.
            gbb.Controls.Clear();

            if (InitIntelligenceBid != null)
            {
                // A null or empty product list still yields one blank product row, which matches
                // DeleteProduct's rule that one row always remains.
                if (InitIntelligenceBid.ProductList != null && InitIntelligenceBid.ProductList.Count > 0)
                {
                    foreach (var p in InitIntelligenceBid.ProductList)
                    {
                        CtrlIntelligenceProduct ctrl = new CtrlIntelligenceProduct(p.ProductName, p.BaseCount, p.ProductUnit);
                        // Removing before adding leaves exactly one DeleteProduct subscription on
                        // the control.
                        ctrl.EventDeleteHandle -= new CtrlIntelligenceProduct.DeleteDelegate(DeleteProduct);
                        ctrl.EventDeleteHandle += new CtrlIntelligenceProduct.DeleteDelegate(DeleteProduct);
                        flpProductList.Controls.Add(ctrl);
                    }
                }
                else
                {
                    CtrlIntelligenceProduct ctrl = new CtrlIntelligenceProduct(String.Empty, String.Empty, String.Empty);
                    ctrl.EventDeleteHandle -= new CtrlIntelligenceProduct.DeleteDelegate(DeleteProduct);
                    ctrl.EventDeleteHandle += new CtrlIntelligenceProduct.DeleteDelegate(DeleteProduct);
                    flpProductList.Controls.Add(ctrl);
                }
                // A null or empty condition list leaves the condition area without rows.
                if (InitIntelligenceBid.IntelligenceBidCondition != null)
                {
                    foreach (CIntelligenceBidCondition tcb in InitIntelligenceBid.IntelligenceBidCondition)
                    {
                        // Each stored condition appends a row. The inner loop walks every row only
                        // to reach the last one (j equal to the count), the row just added, and
                        // fills its children 3, 5 and 7. Example: with two stored conditions, the
                        // second pass writes only into row 2.
                        gbb.Controls.Add(newAchievementsPanel(new System.Drawing.Point(200, 1), new System.Drawing.Size(648, 77)));
                        int j = 0;
                        foreach (Control g in flowAddCondition.Controls)
                        {
                            j++;
                            if (j == flowAddCondition.Controls.Count)
                            {
                                int i = 0;
                                foreach (Control gb in g.Controls[0].Controls)
                                {
                                    i++;
                                    switch (i)
                                    {
                                        // Writing the score box (case 7) fires
                                        // numTextBox_TextChanged, but during construction no
                                        // handler can be attached to eventIntelligenceBidSocre
                                        // yet, so no score event goes out.
                                        case 3: gb.Text = tcb.MinRate; break;
                                        case 5: gb.Text = tcb.MaxEqRate; break;
                                        case 7: gb.Text = tcb.ScoreValue; break;
                                    }
                                }
                            }
                        }

                    }
                }
            }
            gbb.Refresh();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (eventIntelligenceBid != null)
            {
                // Both arguments are read from the current controls; the model is built before the
                // summary text.
                eventIntelligenceBid(classAssignment(), readMarks());
            }
            // The form closes whether or not a handler is attached.
            this.Close();
        }

        private CIntelligenceBid classAssignment()
        {
            // A fresh object is built, so the model passed to the constructor is left unchanged by
            // this form.
            CIntelligenceBid cib = new CIntelligenceBid();
            List<CIntelligenceBidCondition> ibcbs = new List<CIntelligenceBidCondition>();
            // Ensures a list exists before product entries are appended.
            if (cib.ProductList == null || cib.ProductList.Count <= 0)
            {
                cib.ProductList = new List<WELRITEC.BaseModel.EvaluationFactors.Product>();
            }
            foreach (Control p in flpProductList.Controls)
            {
                // Each child of flpProductList is treated as a CtrlIntelligenceProduct; its
                // ProductNum becomes the product's BaseCount.
                CtrlIntelligenceProduct ctrlProduct = p as CtrlIntelligenceProduct;
                WELRITEC.BaseModel.EvaluationFactors.Product product = new WELRITEC.BaseModel.EvaluationFactors.Product { BaseCount = ctrlProduct.ProductNum, ProductName = ctrlProduct.ProductName, ProductUnit = ctrlProduct.ProductUnit };
                cib.ProductList.Add(product);
            }
            CIntelligenceBidCondition cibc;
            foreach (Control v in flowAddCondition.Controls)
            {
                cibc = new CIntelligenceBidCondition();
                int i = 0;
                // Same positional reading as InitAchievements: 3 minimum rate, 5 maximum rate, 7
                // score. Values are kept as raw strings, empty when the box was left blank.
                foreach (Control vg in v.Controls[0].Controls)
                {
                    i++;
                    switch (i)
                    {
                        case 3: cibc.MinRate = vg.Text; break;
                        case 5: cibc.MaxEqRate = vg.Text; break;
                        case 7: cibc.ScoreValue = vg.Text; break;
                    }
                }
                // The financial-report fields are set to null on every condition built here.
                cibc.MaxDebtEquityRatio = null;
                cibc.HighMainBusinessRate = null;
                cibc.BeyondPaidUpCapital = null;
                ibcbs.Add(cibc);
            }
            // The capital requirement and financial date range are set to null on the returned
            // model.
            cib.RequirePaidUpCapital = null;
            cib.FinancialStartDate = null;
            cib.FinancialEndDate = null;
            cib.IntelligenceBidCondition = ibcbs;
            return cib;
        }

        private string readMarks()
        {
            // Builds one line per product, joined by CRLF, then appends one CRLF-prefixed line per
            // condition row assembled from that row's visible texts.
            string str = "";

            int index = 0;
            foreach (Control p in flpProductList.Controls)
            {
                if (index > 0)
                {
                    str += "\r\n";
                }
                CtrlIntelligenceProduct ctrlProduct = p as CtrlIntelligenceProduct;
                // Example: name A, unit 台, count 3 gives 同类型产品名称：'A'，单位是'台'，数量是3。
                str += String.Format("同类型产品名称：'{0}'，单位是'{1}'，数量是{2}。", ctrlProduct.ProductName, ctrlProduct.ProductUnit, ctrlProduct.ProductNum);
                index++;
            }

            foreach (Control g in flowAddCondition.Controls)
            {
                str += "\r\n";
                int i = 0;
                bool b = false;
                // Children 1 to 8 are joined in order and the loop stops at child 9, the delete
                // link, so its text is left out.
                foreach (Control gb in g.Controls[0].Controls)
                {
                    i++;
                    if (i == 9)
                    {
                        break;
                    }
                    int j = 0;
                    // Text int.Parse rejects, including an empty box, leaves j at 0.
                    try
                    {
                        j = int.Parse(gb.Text);
                    }
                    catch { }
                    // A minimum rate of 200 or more switches the row to open-ended wording: the
                    // flag, once set at child 3, makes children 4 and 5 (the '%至' label and the
                    // maximum rate) be skipped and child 6 be replaced by '%以上,得'. Example: 200,
                    // 300, 5 ends …的200%以上,得5分。 while 100, 150, 5 ends …的100%至150%，得5分。
                    if (j >= 200 && i == 3)
                    {
                        b = true;
                    }
                    if (b && (i == 4 || i == 5))
                    {
                        continue;
                    }
                    else if (b && (i == 6))
                    {
                        str += "%以上,得";
                    }
                    else
                        str += gb.Text;
                }

            }

            return str;
        }

        private void lblAddProduct_Click(object sender, EventArgs e)
        {
            // New product rows start blank and subscribe to DeleteProduct with the same
            // remove-then-add pattern used in InitAchievements.
            CtrlIntelligenceProduct ctrl = new CtrlIntelligenceProduct(String.Empty, String.Empty, String.Empty);
            ctrl.EventDeleteHandle -= new CtrlIntelligenceProduct.DeleteDelegate(DeleteProduct);
            ctrl.EventDeleteHandle += new CtrlIntelligenceProduct.DeleteDelegate(DeleteProduct);
            // Checked before the add, so >= 3 here matches the > 3 rule applied after changes
            // elsewhere: adding a fourth product widens the form to 703.
            if ((flowAddCondition.Controls.Count * 75 > flowAddCondition.Height) ||
                (flpProductList.Controls.Count >= 3))
            {
                this.Width = 703;
            }
            else
            {
                this.Width = 688;
            }
            flpProductList.Controls.Add(ctrl);
        }
        private void DeleteProduct(object sender)
        {
            // The last product row cannot be deleted.
            if (flpProductList.Controls.Count <= 1)
            {
                return;
            }
            // The code treats sender as the product row to remove from flpProductList.
            Control control = sender as Control;

            flpProductList.Controls.Remove(control);
            // Disposal is deferred, as in deleteCondition_Click, so the control outlives the event
            // handling that led here.
            this.BeginInvoke(new MethodInvoker(control.Dispose));
            flpProductList.Refresh();
            // Checked after the removal, so going from four products to three narrows the form to
            // 688 unless the condition rows still overflow.
            if ((flowAddCondition.Controls.Count * 75 > flowAddCondition.Height) ||
               (flpProductList.Controls.Count > 3))
            {
                this.Width = 703;
            }
            else
            {
                this.Width = 688;
            }
        }
        #endregion

        private void FrmIntelligenceBid_Load(object sender, EventArgs e)
        {
            // Skin colors from Colors replace the button colors set in the designer once the form
            // loads.
            this.btnOk.BackColor = Colors.SKIN_BG;
            this.btnOk.ForeColor = Colors.SKIN_FOREGROUND;
            this.btnClose.BackColor = Colors.CancelBackColor;
            this.btnClose.ForeColor = Colors.CancelForeColor;
        }

    }
}
