/*
 * Wraps a borderless multiline watermark text box in a bordered panel, with a right-docked label
 * that shows "count/limit". MaxLength sets that limit, the inner box's own limit and the label
 * width, and one-argument IniTxtStyle reads the limit for a rule from the shared
 * RegularExpressionRules instance. Each text change strips spaces, tabs, no-break spaces and
 * carriage returns, then updates the counter's text, width and colour, while Enter and space key
 * presses are swallowed. ImmediatelyCheckData validates the text and sets IsCheckOK. Set UseCount
 * before MaxLength, because the setter reads it.
 */
using WELRITEC.FormBase.Controls.RegularExpressionTxtBox;
using Comm.Library.Log;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.FormBase.Controls.TextBoxEx
{
    /// <summary>
    /// 特殊的格式文本框控件
    /// </summary>
    public partial class RegularTxtBox : UserControl
    {
        /// <summary>
        /// Holds the digit count of the text length at the last TextChanged, not the character
        /// count: 7 characters give 1, 12 give 2. The counter label grows or shrinks by 6 px per
        /// digit relative to it.
        /// </summary>
        private int lasttxtlength = 0;//输入的前一次的字符个数
        /// <summary>
        /// The limit shown after the slash and compared against in TextChanged. It stays 0 until
        /// MaxLength is set, and while it is 0 every length reaches it, so the counter is drawn
        /// red.
        /// </summary>
        private int lblMaxlength;//最大长度（显示）
        /// <summary>
        /// The last size seen by Load or SizeChanged, used as the baseline for the next resize
        /// delta.
        /// </summary>
        private int X, Y;//上一次的控件长度

        /// <summary>
        /// Defaults to true. The MaxLength setter reads it to decide whether the assigned value or
        /// 32767 is used.
        /// </summary>
        private bool useCount = true;//是否使用输入框的右下角的显示计数功能
        private bool needShowMessage = false;//是否需要弹框
        private int maxLength;//输入框中最大的输入字符数量
        /// <summary>
        /// Digit count of the shown limit, for example 3 for 500, used to widen the counter label
        /// past its 30 px base.
        /// </summary>
        private int txtlength = 2;//右下角长度提示文本框的长度最大值的字符长度
        #region 属性
        /// <summary>
        /// 输入框的水印提示文本
        /// </summary>
        [DefaultValue(""), Category("数据"), Description("水印文字")]
        public string WaterMarkText
        {
            get
            {
                return txtBox.WaterMarkText;
            }
            set
            {
                txtBox.WaterMarkText = value;
            }
        }
        /// <summary>
        /// 是否输入框为输入必须内容
        /// </summary>
        public bool IsRequired { get; set; }
        /// <summary>
        /// 输入框水印提示文本的颜色
        /// </summary>
        [DefaultValue(""), Category("外观"), Description("水印颜色")]
        public System.Drawing.Color WaterMarkColor
        {
            get
            {
                return txtBox.WaterMarkColor;
            }
            set
            {
                txtBox.WaterMarkColor = value;
            }
        }
        /// <summary>
        /// 指定当前正则属于什么规则
        /// </summary>
        public RegularExpression Regular { get; set; }
        /// <summary>
        /// 是否显示计数功能
        /// </summary>
        [Category("自定义属性"), Description("是否显示计数功能"), Browsable(true)]
        public bool UseCount
        {
            get
            {
                // Reading the property also reapplies the label's visibility, so any read,
                // including the one in the MaxLength setter, re-syncs the label with the stored
                // flag.
                lbllength.Visible = this.useCount;
                return this.useCount;
            }
            set
            {
                lbllength.Visible = value;
                this.useCount = value;
            }
        }
        /// <summary>
        /// 是否校验不正确需要弹窗
        /// </summary>
        [Category("自定义属性"), Description("是否校验不正确需要弹窗"), Browsable(true)]
        public bool NeedShowMessage
        {
            get
            {
                return this.needShowMessage;
            }
            set
            {
                this.needShowMessage = value;
            }
        }
        /// <summary>
        /// 最长多少个字
        /// </summary>
        [Category("自定义属性"), Description("最长限制"), Browsable(true)]
        public int MaxLength
        {
            get
            {
                // Reading this property also refreshes the counter from the current text, resizes
                // the label and refreshes.
                lblMaxlength = maxLength;
                lbllength.Text = txtBox.Text.Length.ToString() + "/" + lblMaxlength.ToString();
                txtlength = lblMaxlength.ToString().Length;
                #region 显示长度填写计数排版
                if (txtlength != 0)
                {
                    if (txtlength > 2)
                    {
                        // 30 px fits up to two digits. 32767 has five, giving 30 + 6*3 = 48 px before the count digits.
                        lbllength.Width = 30 + 6 * (txtlength - 2) + 6 * lasttxtlength;
                    }
                    else
                    {
                        // With a one- or two-digit limit the base is 30 px, plus 6 px per digit of
                        // the last counted length: 12 typed characters give 30 + 12 = 42.
                        lbllength.Width = 30 + 6 * lasttxtlength;
                    }
                }
                this.Refresh();
                #endregion
                return this.maxLength;
            }
            set
            {
                // With counting off, the assigned value is ignored and the limit becomes 32767.
                if (!UseCount)
                {
                    this.maxLength = 32767;
                    lblMaxlength = this.maxLength;
                }
                else
                {
                    this.maxLength = value;
                    lblMaxlength = this.maxLength;
                }
                // The counter restarts at "0/" even if the box already holds text, and the next
                // TextChanged writes the real count.
                lbllength.Text = "0/" + lblMaxlength.ToString();
                txtlength = lblMaxlength.ToString().Length;
                #region 显示长度填写计数排版
                if (txtlength != 0)
                {
                    if (txtlength > 2)
                    {
                        // This width covers the limit's digits only. 500 has 3 digits, so the
                        // label is 36 px, and TextChanged then adds width for the typed count.
                        lbllength.Width = 30 + 6 * (txtlength - 2);
                    }
                    else
                    {
                        lbllength.Width = 30;
                    }
                }
                this.Refresh();
                #endregion

                // Gives the inner text box the same limit, so typing stops at the number shown
                // after the slash.
                this.txtBox.MaxLength = Convert.ToInt32(lblMaxlength);
            }
        }
        #endregion
        /// <summary>
        /// 构造函数
        /// </summary>
        public RegularTxtBox()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 控件加载开始执行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TelRegularTxtBox_Load(object sender, EventArgs e)
        {
            // These styles are applied when the control loads, not in the constructor. They
            // request double-buffered, user-drawn painting that is fully redrawn on resize.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            // Load resets IsCheckOK; text set before Load is kept.
            IsCheckOK = true;//是否校验通过
            // Records the baseline size before any SizeChanged delta is applied. The inner box is
            // then sized from the outer size, so 200 × 24 gives 160 × 19.
            X = this.Width;
            Y = this.Height;
            txtBox.Width = this.Width - 40;//设置文本框长度
            txtBox.Height = this.Height - 5;
            if (!UseCount)
            {
                lbllength.Visible = false;
            }
            else
            {
                lbllength.Visible = true;
            }
        }
        /// <summary>
        /// 文本
        /// </summary>
        public string CtrlRegularTxtBoxText
        {
            get
            {
                return txtBox.Text;
            }
            set
            {
                // Assigning text goes through the TextChanged handler, so stripped characters
                // vanish here too and the counter updates.
                txtBox.Text = value;
            }
        }
        /// <summary>
        /// 是否验证通过
        /// </summary>
        public bool IsCheckOK { get; set; }
        /// <summary>
        /// 对输入框的新规则
        /// </summary>
        public string NewCheckRule { get; set; }
        /// <summary>
        /// 文本框的初始化显示风格
        /// </summary>
        /// <param name="whichRegular">指定当前正则属于什么规则</param>
        /// <param name="BackColor">背景颜色</param>
        /// <param name="ForeColor">字体颜色</param>
        /// <param name="Fontstyle">字体</param>
        /// <param name="Height">高度</param>
        /// <param name="Width">宽度</param>
        /// <param name="FontSize">字号大小</param>
        public void IniTxtStyle(RegularExpression whichRegular, Color BackColor, Color ForeColor, Font Fontstyle, int Height = 24, int Width = 200, float FontSize = 12)
        {
            // Applies the rule and the colours only. Unlike the one-argument overload, it leaves
            // MaxLength and the counter untouched.
            try
            {
                Regular = whichRegular;
                this.BackColor = BackColor;
                txtBox.BackColor = BackColor;
                pnlBackground.BackColor = BackColor;
                lbllength.BackColor = BackColor;
                this.ForeColor = ForeColor;
                txtBox.ForeColor = ForeColor;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so colours assigned before a failure stay
                // applied.
                LogHelper.WriteLog("初始化文本框发生错误", ex);
            }
        }
        /// <summary>
        /// 文本框的初始化显示风格
        /// </summary>
        /// <param name="whichRegular">指定当前正则属于什么规则</param>
        public void IniTxtStyle(RegularExpression whichRegular)
        {
            try
            {
                Regular = whichRegular;
                // UseCount chooses between the rule's own maximum and 32767. Either way the
                // MaxLength setter then updates the counter and the inner limit.
                if (UseCount)
                {
                    MaxLength = RegularExpressionRules.Instance.ReadMaxLength(Regular);
                }
                else
                {
                    MaxLength = 32767;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("初始化文本框发生错误", ex);
            }
        }
        /// <summary>
        /// 立即校验文本框中数据
        /// </summary>
        public void ImmediatelyCheckData()
        {
            string rulestr = "";
            string checkType = "";
            // The rules instance returns the pass/fail result, plus a message string and a
            // check-type code. NewCheckRule is passed along with the current text.
            bool result = WELRITEC.FormBase.Controls.RegularExpressionTxtBox.RegularExpressionRules.Instance.ReadRegularExpressionCheck(Regular, this.txtBox.Text, out rulestr, out checkType,NewCheckRule) ;
            if (!string.IsNullOrEmpty(checkType))//如果检查类型不为空
            {
                // Any non-empty code except "00" can show the format message on failure, and "00"
                // never does. Codes other than "01" and "02" leave IsCheckOK unchanged.
                if(checkType!="00")
                {
                    if(!result)//检验不成功
                    {
                        if (NeedShowMessage)
                        {
                            // The message is built from the rule's display name, read from the
                            // same rules instance, and is owned by this control.
                            MessageBox.Show(this, WELRITEC.FormBase.Controls.RegularExpressionTxtBox.RegularExpressionRules.Instance.ReadregularExpressionChineseName(Regular)+"格式不正确", "消息");
                        }
                    }
                }
                // For "01", IsCheckOK becomes true even when the check failed, and the returned
                // string is only logged.
                if (checkType == "01")
                {

                    LogHelper.WriteLog(rulestr);
                    this.IsCheckOK = true;
                }
                else if (checkType == "02")
                {

                    // Only "02" makes IsCheckOK follow the check result.
                    if (result)
                    {
                        this.IsCheckOK = true;
                    }
                    else
                    {
                        this.IsCheckOK = false;
                        // Returns focus to the inner box so the user can correct the value.
                        txtBox.Focus();
                    }
                }

            }
            else
            {
                // With an empty code, IsCheckOK keeps its previous value and the returned string
                // is shown only when messages are enabled.
                if (NeedShowMessage)
                    MessageBox.Show(rulestr);
            }
        }
        /// <summary>
        /// 文本输入框失去焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBox_Leave(object sender, EventArgs e)
        {
            // Leaving restores the idle border colour.
            SetOutTxtStyle();
        }
        /// <summary>
        /// 去掉回车换行空格等
        /// </summary>
        /// <param name="inputStr"></param>
        /// <returns></returns>
        private string CullSpaceAndEnter(string inputStr)
        {
            // A null or empty input becomes "", so the caller always gets a string back.
            if (string.IsNullOrEmpty(inputStr))
                return "";
            else
            {
                // Removes no-break spaces, tabs, ordinary spaces and carriage returns anywhere in
                // the text, while line feeds are kept, so "12 34\t5" becomes "12345".
                inputStr = inputStr.Replace("\u00A0", "");
                inputStr = inputStr.Replace("\t", "");
                inputStr = inputStr.Replace(" ", "");
                inputStr = inputStr.Replace("\r", "");
                return inputStr;
            }
        }
        /// <summary>
        /// 文本输入框文本内容发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBox_TextChanged(object sender, EventArgs e)
        {
            // Trim first removes leading and trailing whitespace, line feeds included. Writing the
            // result back can re-enter this handler, and a second pass changes nothing, so it
            // settles.
            txtBox.Text = CullSpaceAndEnter(txtBox.Text.Trim());
            lbllength.Text = txtBox.Text.Length.ToString() + "/" + lblMaxlength.ToString();//输入文本框中字符个数 变更显示
            //切换显示 第几个字符提示提示框排版
            #region 显示长度填写计数排版
            //txtbox.Text.Length.ToString().Length为字符总数长度显示
            int tempLength= txtBox.Text.Length.ToString().Length;
            // Width moves 6 px per digit gained or lost: going from 9 to 10 characters adds 6 px,
            // and 100 back to 99 removes 6 px.
            if (tempLength > lasttxtlength)
            {
                lbllength.Width += 6 * (tempLength - lasttxtlength);
            }
            else if (tempLength< lasttxtlength)
            {
                lbllength.Width -= 6 * (lasttxtlength - tempLength);
            }
            // The counter turns red once the length reaches the limit, for example at 20/20, and
            // goes back to grey below it.
            if (txtBox.Text.Length>= lblMaxlength)
            {
                lbllength.ForeColor = Color.Red;
            }
            else
            {
                lbllength.ForeColor = Color.FromArgb(153,153,153);
            }

            // Stores this digit count as the baseline for the next change.
            lasttxtlength = txtBox.Text.Length.ToString().Length;
            #endregion


        }

        /// <summary>
        /// 控件变化长度的时候方法执行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RegularTxtBox_SizeChanged(object sender, EventArgs e)
        {
            // Applies only the change since the last recorded size: going from 200 to 220 widens
            // the inner box by 20. Before Load, X
            // and Y are 0, so the first delta is the full size.
            this.txtBox.Width = txtBox.Width + (this.Width - X);
            // Height follows the same delta rule as width.
            this.txtBox.Height = txtBox.Height + (this.Height - Y);
            // Updates the baseline so the next resize applies only its own change.
            X = this.Width;
            Y = this.Height;
        }

        /// <summary>
        /// 函数说明:KeyPress 事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (13) and space (32) are swallowed, so neither is typed even though the box is
            // multiline. Pasted text is still cleaned by TextChanged.
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
            }
            else if (e.KeyChar == (char)32)
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// 设置边框未激活的样式
        /// </summary>
        private void SetOutTxtStyle()
        {
            // The idle colour matches the border colour set by the designer.
            pnlBackground.BorderRenderStyle.LineColor = Color.FromArgb(231, 230, 232);
            pnlBackground.Refresh();
        }

        /// <summary>
        /// 设置边框激活的样式
        /// </summary>
        private void SetInTxtStyle()
        {
            // Repaints the panel straight away, because the border is drawn by the panel, not by
            // the text box.
            pnlBackground.BorderRenderStyle.LineColor = Color.FromArgb(0, 120, 215);
            pnlBackground.Refresh();
        }
        /// <summary>
        /// 文本输入框获得焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBox_Enter(object sender, EventArgs e)
        {
            SetInTxtStyle();
       
        }
        private void txtBox_Click(object sender, EventArgs e)
        {
            // Clicking reapplies the active border even when the box already has focus and Enter
            // doesn't fire.
            SetInTxtStyle();
        }

        public bool CheckValueIsNullOrEmpty(bool titp=false) {
            // Delegates the empty check to the inner watermark box with the given flag.
            return txtBox.CheckValueIsNullOrEmpty(titp);
        }
    }
}
