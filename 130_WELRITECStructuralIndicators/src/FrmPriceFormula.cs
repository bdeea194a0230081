/*
 * Holds the fields and shared helper methods of a WinForms dialog for editing one Factor, which is
 * passed to the constructor and kept in the factor field. Three option buttons (btn_Range,
 * btn_Price, btn_Score) switch between three content panels, so exactly one of pan_Range,
 * pan_Price and pan_Score is visible at a time, and the active button is drawn with
 * btn_active_cb/btn_active_cf while the other two use the inactive colors. Construction runs in a
 * fixed order: store the factor, build the designer controls, call init to select the range panel
 * and run init_Range, init_Price and init_Score, then start a separate thread on
 * FlowLayoutPanelAutoScrollPosition. The newControl* factories build TextBox, Label and ComboBox
 * controls at run time, and the TextBoxIs* handlers they can be wired to filter keystrokes as the
 * user types and normalise the text when focus leaves, so a field holds either a parsed number or
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.BaseModel.EvaluationFactors;

namespace WELRITEC.StructuralIndicators
{
    public partial class FrmPriceFormula : SkinForm.FormUI.FrmSkin
    {
        #region 私有成员
        /// <summary>
        /// 鼠标当前位置偏移量
        /// </summary>
        private Point mouseOff;

        /// <summary>
        /// 鼠标左键是否按下
        /// </summary>
        private bool leftFlag;

        #region 窗体lb控件成员
        private System.Windows.Forms.Panel pan;
        private System.Windows.Forms.Panel panel25;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.GroupBox gb;
        private System.Windows.Forms.Panel pan_Price;
        private System.Windows.Forms.Panel pan_PriceLine;
        private System.Windows.Forms.Panel pan_Price_Evaluate;
        private System.Windows.Forms.TextBox pan_Price_Evaluate_tb1;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.RadioButton pan_Price_Evaluate_rb3;
        private System.Windows.Forms.RadioButton pan_Price_Evaluate_rb2;
        private System.Windows.Forms.RadioButton pan_Price_Evaluate_rb1;
        private System.Windows.Forms.Panel pan_Price_AddWeight;
        private System.Windows.Forms.Panel pan_Price_AddWeight_pl1;
        private System.Windows.Forms.ComboBox pan_Price_AddWeight_cb2;
        private System.Windows.Forms.Label pan_Price_AddWeight_lb3;
        private System.Windows.Forms.Label pan_Price_AddWeight_lb5;
        private System.Windows.Forms.Label pan_Price_AddWeight_lb4;
        private System.Windows.Forms.ComboBox pan_Price_AddWeight_cb1;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label pan_Price_AddWeight_lb21;
        private System.Windows.Forms.Label pan_Price_AddWeight_lb2;
        private System.Windows.Forms.Label pan_Price_AddWeight_lb11;
        private System.Windows.Forms.Label pan_Price_AddWeight_lb1;
        private System.Windows.Forms.CheckBox pan_Price_AddWeight_chk2;
        private System.Windows.Forms.CheckBox pan_Price_AddWeight_chk1;
        private System.Windows.Forms.TextBox pan_Price_AddWeight_tb1;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Panel pan_Price_Figure;
        private System.Windows.Forms.TextBox pan_Price_Figure_tb3;
        private System.Windows.Forms.TextBox pan_Price_Figure_tb_2;
        private System.Windows.Forms.CheckBox pan_Price_Figure_ch1;
        private System.Windows.Forms.ComboBox pan_Price_Figure_cb1;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox pan_Price_Figure_tb1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Panel pan_Score;
        private System.Windows.Forms.Panel pan_LineScore;
        private System.Windows.Forms.Panel pan_Score_Line;
        public System.Windows.Forms.GroupBox gb2_Score_Line;
        private System.Windows.Forms.FlowLayoutPanel flp2_Score_Line;
        private System.Windows.Forms.Label pan_Score_Line_FLP2_lb1;
        private System.Windows.Forms.Panel pan2_Score_Line;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label lb2_Score_Line;
        private System.Windows.Forms.Label label30;
        public System.Windows.Forms.GroupBox gb1_Score_Line;
        private System.Windows.Forms.FlowLayoutPanel flp1_Score_Line;
        private System.Windows.Forms.Label pan_Score_Line_FLP1_lb1;
        private System.Windows.Forms.Panel pan1_Score_Line;
        private System.Windows.Forms.Label lb1_Score_Line;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.ComboBox pan_Score_Line_cb3;
        private System.Windows.Forms.ComboBox pan_Score_Line_cb2;
        private System.Windows.Forms.ComboBox pan_Score_Line_cb1;
        private System.Windows.Forms.TextBox pan_Score_Line_tb1;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Panel pan_Score_Cost;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton pan_Score_Cost_rb1;
        private System.Windows.Forms.RadioButton pan_Score_Cost_rb2;
        private System.Windows.Forms.ComboBox pan_Score_Cost_cb3;
        private System.Windows.Forms.ComboBox pan_Score_Cost_cb2;
        private System.Windows.Forms.ComboBox pan_Score_Cost_cb1;
        private System.Windows.Forms.TextBox pan_Score_Cost_tb1;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Panel pan_Score_Offset;
        private System.Windows.Forms.TextBox pan_Score_Offset_tb2;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.RadioButton pan_Score_Offset_rb1;
        private System.Windows.Forms.RadioButton pan_Score_Offset_rb2;
        private System.Windows.Forms.ComboBox pan_Score_Offset_cb3;
        private System.Windows.Forms.ComboBox pan_Score_Offset_cb2;
        private System.Windows.Forms.ComboBox pan_Score_Offset_cb1;
        private System.Windows.Forms.TextBox pan_Score_Offset_tb1;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Panel pan_Score_Price;
        public System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.FlowLayoutPanel pan_Score_Price_flp2;
        private System.Windows.Forms.Label pan_Score_Price_FLP2_lb1;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label pan_Score_Price_lb2;
        private System.Windows.Forms.Label label38;
        public System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.FlowLayoutPanel pan_Score_Price_flp1;
        private System.Windows.Forms.Label pan_Score_Price_FLP1_lb1;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Label pan_Score_Price_lb1;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.TextBox pan_Score_Price_tb5;
        private System.Windows.Forms.TextBox pan_Score_Price_tb4;
        private System.Windows.Forms.TextBox pan_Score_Price_tb3;
        private System.Windows.Forms.TextBox pan_Score_Price_tb2;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.ComboBox pan_Score_Price_cb3;
        private System.Windows.Forms.ComboBox pan_Score_Price_cb2;
        private System.Windows.Forms.ComboBox pan_Score_Price_cb1;
        private System.Windows.Forms.TextBox pan_Score_Price_tb1;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Panel pan_Score_Range;
        public System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.FlowLayoutPanel pan_Score_Range_flp2;
        private System.Windows.Forms.Label pan_Score_Range_FLP2_lb1;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label pan_Score_Range_lb2;
        private System.Windows.Forms.Label label34;
        public System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.FlowLayoutPanel pan_Score_Range_flp1;
        private System.Windows.Forms.Label pan_Score_Range_FLP1_lb1;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label pan_Score_Range_lb1;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox pan_Score_Range_tb5;
        private System.Windows.Forms.TextBox pan_Score_Range_tb4;
        private System.Windows.Forms.TextBox pan_Score_Range_tb3;
        private System.Windows.Forms.TextBox pan_Score_Range_tb2;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.ComboBox pan_Score_Range_cb3;
        private System.Windows.Forms.ComboBox pan_Score_Range_cb2;
        private System.Windows.Forms.ComboBox pan_Score_Range_cb1;
        private System.Windows.Forms.TextBox pan_Score_Range_tb1;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label43;
        /// <summary>
        /// pan_Range is the panel that init shows at startup. btn_Range_Click shows it again, and
        /// btn_Price_Click and btn_Score_Click hide it.
        /// </summary>
        private System.Windows.Forms.Panel pan_Range;
        private System.Windows.Forms.Panel pan_RangeLine;
        private System.Windows.Forms.Panel pan_Range_Count;
        public System.Windows.Forms.GroupBox gb_Range_Condition;
        private System.Windows.Forms.FlowLayoutPanel p_Range_Condition;
        private System.Windows.Forms.GroupBox gb_button;
        private System.Windows.Forms.TextBox pan_Range_Count_tb1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel pl_Range_Condition;
        private System.Windows.Forms.Label lb_RangeCountCondition;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton pan_Range_Count_rb2;
        private System.Windows.Forms.RadioButton pan_Range_Count_rb1;
        private System.Windows.Forms.Panel pan_Range_Scatter;
        private System.Windows.Forms.TextBox pan_Range_Scatter_tb4;
        private System.Windows.Forms.TextBox pan_Range_Scatter_tb3;
        private System.Windows.Forms.TextBox pan_Range_Scatter_tb2;
        private System.Windows.Forms.TextBox pan_Range_Scatter_tb1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel pan_Range_Other;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TextBox pan_Range_Other_tb2;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton pan_Range_Other_Panel_rb2;
        private System.Windows.Forms.TextBox pan_Range_Other_tb1;
        private System.Windows.Forms.RadioButton pan_Range_Other_Panel_rb1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.TextBox textBox8;
        private System.Windows.Forms.TextBox textBox9;
        private System.Windows.Forms.RadioButton pan_Range_Other_rb3;
        private System.Windows.Forms.RadioButton pan_Range_Other_rb2;
        private System.Windows.Forms.RadioButton pan_Range_Other_rb1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel pan_Range_Other_pl1;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.TextBox pan_Range_Other_tb5;
        private System.Windows.Forms.TextBox pan_Range_Other_tb3;
        private System.Windows.Forms.TextBox pan_Range_Other_tb4;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Panel pan_Score_Line_pl1;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.TextBox pan_Score_Line_tb5;
        private System.Windows.Forms.TextBox pan_Score_Line_tb4;
        private System.Windows.Forms.TextBox pan_Score_Line_tb3;
        private System.Windows.Forms.TextBox pan_Score_Line_tb2;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label pan_Price_AddWeight_lb6;
        private System.Windows.Forms.Label pan_Range_Scatter_lb1;
        private System.Windows.Forms.Label pan_Range_Scatter_lb2;
        private System.Windows.Forms.Label pan_Range_Other_lb2;
        private System.Windows.Forms.Label pan_Range_Other_lb1;
        /// <summary>
        /// pan_Tile is the container named for the title area. btn_Score, btn_Price and btn_Range
        /// below are the three option buttons whose colors the click handlers swap between the
        /// active and inactive pairs.
        /// </summary>
        private System.Windows.Forms.Panel pan_Tile;
        private System.Windows.Forms.Button btn_Score;
        private System.Windows.Forms.Button btn_Price;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.Button btn_Range;
        private System.Windows.Forms.Panel pan_Range_LimitRange;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.TextBox tbLimitScore;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.Label lbLimitCount;
        private System.Windows.Forms.Label lbLimitCountBack;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.TextBox tbLimitCount;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Panel panel20;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label lbLimitCountReduce;
        private System.Windows.Forms.ComboBox cbLimitTenth;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Panel panel21;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox tbLimitNinth;
        private System.Windows.Forms.ComboBox cbLimitNinth;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Panel panel22;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Panel panel23;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Panel panel24;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Panel panel26;
        private System.Windows.Forms.TextBox tbLimitSecond;
        private System.Windows.Forms.ComboBox cbLimitSecond;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Panel panel27;
        private System.Windows.Forms.TextBox tbLimitFirst;
        private System.Windows.Forms.ComboBox cbLimitFirst;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Panel panel28;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.Panel panel29;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.TextBox tbLimitEigth;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.Panel panel30;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.TextBox tbLimitSeventh;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.Panel panel31;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.TextBox tbLimitSixth;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.Panel panel32;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.Panel plChildThird;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.TextBox tbLimitFifth;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.Panel plChildSecond;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.TextBox tbLimitFourth;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.Panel plChildFirst;
        private System.Windows.Forms.GroupBox groupBox17;
        private System.Windows.Forms.TextBox tbLimitThird;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.Panel plChildTitleFirst;
        private System.Windows.Forms.GroupBox groupBox18;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.Panel pan_Price_Dynimac;
        public System.Windows.Forms.GroupBox groupBox19;
        private System.Windows.Forms.Panel panel33;
        private System.Windows.Forms.Label lbDynamicAdd;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.ComboBox cbLimitEigth;
        private System.Windows.Forms.ComboBox cbLimitSeventh;
        private System.Windows.Forms.ComboBox cbLimitSixth;
        private System.Windows.Forms.ComboBox cbLimitFifth;
        private System.Windows.Forms.ComboBox cbLimitFourth;
        private System.Windows.Forms.ComboBox cbLimitThird;
        private System.Windows.Forms.Panel plLimitCountReduceBack;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.TextBox tbLimitTenth;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.TextBox tbDynamicDecimal;
        private System.Windows.Forms.Label label61;
        /// <summary>
        /// flpDynamicContainer is a FlowLayoutPanel, so the controls added to it are placed one
        /// after another in flow order rather than at fixed locations.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flpDynamicContainer;
        /// <summary>
        /// uc_* are radio-button user controls, one for each formula option on the three panels:
        /// four on the price panel, four on the range panel and five on the score panel, as their
        /// name prefixes show.
        /// </summary>
        private UseControlRadioButton.UserControlRadioButton uc_PriceEvaluate;
        private UseControlRadioButton.UserControlRadioButton uc_PriceFigure;
        private UseControlRadioButton.UserControlRadioButton uc_PriceAddWeight;
        private UseControlRadioButton.UserControlRadioButton uc_PriceDynimac;
        private UseControlRadioButton.UserControlRadioButton uc_RangeOther;
        private UseControlRadioButton.UserControlRadioButton uc_RangeLimit;
        private UseControlRadioButton.UserControlRadioButton uc_RangeScatter;
        private UseControlRadioButton.UserControlRadioButton uc_RangeCount;
        private UseControlRadioButton.UserControlRadioButton uc_Score_Offset;
        private UseControlRadioButton.UserControlRadioButton uc_Score_Price;
        private UseControlRadioButton.UserControlRadioButton uc_Score_Range;
        private UseControlRadioButton.UserControlRadioButton uc_Score_Line;
        private UseControlRadioButton.UserControlRadioButton uc_Score_Cost;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label99;
        /// <summary>
        /// pnlExRangeMenu, pnlExScoreMenu and pnlExPriceMenu are PanelEx controls named to match
        /// the three option buttons.
        /// </summary>
        private Comm.Controls.VCL.PanelEx pnlExRangeMenu;
        private Comm.Controls.VCL.PanelEx pnlExScoreMenu;
        private Comm.Controls.VCL.PanelEx pnlExPriceMenu;
        /// <summary>
        /// btn_active_cb/cf and btn_unactive_cb/cf are the only background and foreground colors
        /// the option-button code assigns. btn_MouseLeave also writes DodgerBlue directly, which is
        /// the same color as btn_active_cb.
        /// </summary>
        private Color btn_active_cb = Color.DodgerBlue;//选项按钮激活颜色
        private Color btn_active_cf = Color.White;//选项按钮激活颜色
        private Color btn_unactive_cb = Color.FromArgb(247, 247, 247);//选项按钮非激活颜色
        private Color btn_unactive_cf = Color.DimGray;//选项按钮非激活颜色
        /// <summary>
        /// lb_num and lb_num_m both start as null.
        /// </summary>
        private Label  lb_num = null;             //上一个Label
        private Label  lb_num_m = null;           //上一个Label 加减乘除          
        /// <summary>
        /// isUpdate starts false.
        /// </summary>
        private bool isUpdate = false; //更新数据
        /// <summary>
        /// factor is set once, in the constructor, before any control is built.
        /// </summary>
        private Factor factor = null;//当前因素

        #endregion

        #region 价格分成员
        /// <summary>
        /// 固定类投标人数量
        /// </summary>
        public double PriceAddWeight_fixed = 0;
        /// <summary>
        /// 非固定类投标人数量
        /// </summary>
        public double PriceAddWeight_unfixed = 0;
        #endregion

        #region 评标范围成员

        //公开评标范围数组 用于数据转换
        private Control[] scoreRange = new Control[6];
        //公开评标类型
        private String baseRangeType = "";
        //公开评标范围时 读取基础分类型
        private String basePriceType = "";
        //公开评标公式类型
        private String scoreFormulaType = "";
        //基础分值
        private String strBasePrice = "";
        //小数位数
        private string strdecimal = "";

        /// <summary>
        /// str_k is a newline followed by eight spaces.
        /// </summary>
        private string str_k = "\n        ";

        /// <summary>
        /// deviationFormula, scoreRule and scoreDecimals start as empty strings, like the other
        /// string fields in this region.
        /// </summary>
        private string deviationFormula = "";
        private string scoreRule = "";
        private string scoreDecimals = "";
        #endregion

        /// <summary>
        /// components is the container field used by WinForms designer code. It starts as null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造
        /// </summary>
        public FrmPriceFormula(Factor fact)
        {
            // The factor is stored first, so it is already set when InitializeComponent and init
            // run.
            factor = fact;

            // init reads control fields such as pan_Score and btn_Range, which have no
            // initializer, so the controls must be created before init is called. Swapping these
            // two calls would make init dereference null fields.
            InitializeComponent();
            // init leaves the range panel selected and fills all three panels, so the form opens
            // on the range panel with every panel already populated.
            init();

            // A plain new Thread is a foreground thread unless IsBackground is set. While
            // FlowLayoutPanelAutoScrollPosition is still running, it keeps the process alive even
            // after the form closes. The thread starts only after init has finished, so every
            // control field has already been created by then.
            System.Threading.Thread trd_AutoPos = new System.Threading.Thread(new System.Threading.ThreadStart(FlowLayoutPanelAutoScrollPosition));
            trd_AutoPos.Start();
        }
        #endregion

        #region 控件共用方法 控件构造
        /// <summary>
        /// 为Label添加鼠标指针移上去颜色事件（蓝色－>橙色）
        /// </summary>
        /// <param name="la"></param>
        private void LabelMouseOverForeColor(Label la)
        {
            // Hover recolouring for any Label: orange while the pointer is over it, DodgerBlue
            // otherwise. The starting color is set to DodgerBlue here so the label looks the same
            // before the first MouseLeave as after it.
            la.MouseEnter += new EventHandler(this.LabelForeColor_MouseEnter);
            la.MouseLeave += new EventHandler(this.LabelForeColor_MouseLeave);
            la.ForeColor = Color.DodgerBlue;
        }

        /// <summary>
        /// Casts sender straight to Label, so this handler may only be attached to Label events.
        /// Any other sender would throw InvalidCastException.
        /// </summary>
        void LabelForeColor_MouseEnter(object sender, EventArgs e)
        {
            Label la = (Label)sender;
            la.ForeColor = Color.Orange;
        }

        /// <summary>
        /// Restores the same DodgerBlue that LabelMouseOverForeColor sets at the start, so the
        /// color cycles between exactly two values.
        /// </summary>
        void LabelForeColor_MouseLeave(object sender, EventArgs e)
        {
            Label la = (Label)sender;
            la.ForeColor = Color.DodgerBlue;
        }

        /// <summary>
        /// 创建TextBox
        /// </summary>
        /// <param name="pt">位置</param>
        /// <param name="sz">大小</param>
        /// <param name="ft">字体大小</param>
        /// <param name="str">默认文本</param>
        /// <param name="eh_KeyPress">键盘事件</param>
        /// <param name="eh_Leave">离开事件</param>
        /// <returns></returns>
        private TextBox newControlTextBox(Point pt, Size sz, Font ft, String str, KeyPressEventHandler eh_KeyPress, EventHandler eh_Leave, EventHandler eh_TextChanged)
        {
            // Builds a centred, visible TextBox with the given geometry and font and subscribes
            // the three handlers. Passing null for a handler just adds no subscriber, because +=
            // with a null delegate leaves the event as it was.
            TextBox tb = new TextBox();
            tb.Size = sz;
            tb.Font = ft;
            // Text is set before the handlers are attached, so this initial value does not raise
            // eh_TextChanged.
            tb.Text = str;
            tb.Location = pt;
            tb.KeyPress += eh_KeyPress;
            tb.Leave += eh_Leave;
            tb.TextChanged += eh_TextChanged;
            // Text is centred in every TextBox built here, whatever handlers the caller passes.
            tb.TextAlign = HorizontalAlignment.Center;
            tb.Visible = true;
            return tb;
        }

        /// <summary>
        /// 创建Label
        /// </summary>
        /// <param name="pt">位置</param>
        /// <param name="sz">大小</param>
        /// <param name="ft">字体大小</param>
        /// <param name="str">默认文本</param>
        /// <returns></returns>
        private Label newControlLabel(Point pt, Size sz, Font ft, String str)
        {
            // Builds a plain Label with no events attached. The width acts as a switch for how the
            // label is sized.
            Label lb = new Label();
            lb.Font = ft;
            lb.Text = str;
            lb.Location = pt;
            // A width of exactly 20 is treated as a request for AutoSize, and the height is
            // ignored. For example, new Size(20, 15) gives a label that grows to fit its text,
            // while new Size(40, 15) gives a fixed 40×15 label that may clip longer text.
            if (sz.Width == 20) lb.AutoSize = true;
            else
            {
                lb.Size = sz;
            }

            lb.Visible = true;
            return lb;
        }

        /// <summary>
        /// 创建Label(按钮样式)
        /// </summary>
        /// <param name="pt">位置</param>
        /// <param name="sz">大小</param>
        /// <param name="ft">字体大小</param>
        /// <param name="str">默认文本</param>
        /// <param name="eh">单击事件</param>
        /// <returns></returns>
        private Label newControlLabelButton(Point pt, Size sz, Font ft, String str, EventHandler eh)
        {
            // Builds a Label that behaves like a button: a fixed size, DodgerBlue text that turns
            // orange on hover, and the caller's Click handler.
            Label lb = new Label();
            lb.Font = ft;
            lb.Text = str;
            lb.Size = sz;
            lb.Location = pt;
            lb.Visible = true;
            lb.ForeColor = Color.DodgerBlue;
            // Subscribes the shared hover handlers, so this label's color follows the same
            // two-color cycle as any other label passed to LabelMouseOverForeColor.
            LabelMouseOverForeColor(lb);
            // eh is the only click behaviour the label gets. A null eh leaves the label clickable
            // but with nothing happening.
            lb.Click += eh;
            lb.MouseEnter += new EventHandler(this.LabelForeColor_MouseEnter);
            lb.MouseLeave += new EventHandler(this.LabelForeColor_MouseLeave);
            return lb;
        }

        /// <summary>
        /// 创建ComboBox
        /// </summary>
        /// <param name="pt">位置</param>
        /// <param name="sz">大小</param>
        /// <param name="ft">字体大小</param>
        /// <param name="lt">下拉内容</param>
        /// <returns></returns>
        private ComboBox newControlComBox(Point pt, Size sz, Font ft, List<string> lt)
        {
            // Builds a ComboBox filled from lt. lt must not be null, because its Count is read
            // without a check.
            ComboBox cb = new ComboBox();
            // With an empty list the box gets no items and SelectedIndex stays at -1, meaning
            // nothing is selected. With items, the first one is selected, so a non-empty box never
            // starts blank.
            if (lt.Count > 0)
            {
                foreach (string str in lt) cb.Items.Add(str.ToString());
                cb.SelectedIndex = 0;
            }
            // DropDownList stops free typing, so the text can only ever be one of the listed
            // items, or empty when there are none.
            cb.DropDownStyle = ComboBoxStyle.DropDownList;//设置为下拉列表
            cb.Location = pt;
            cb.Font = ft;
            cb.Size = sz;
            cb.Visible = true;
            return cb;
        }

        /// <summary>
        /// 文本框只能输入整数
        /// </summary>
        /// <param name="sender">控件对象</param>
        /// <param name="e">事件对象</param>
        private void TextBoxIsInt32_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 8 is backspace, which is always let through. Every other non-digit is
            // swallowed, including '-' and '.', so only unsigned whole numbers can be typed.
            // TextBoxIsInt32_Leave checks the final text anyway.
            if (e.KeyChar != 8)
            {
                if (!Char.IsDigit(e.KeyChar))
                    e.Handled = true;
            }
        }

        /// <summary>
        /// 文本框离开时 是否正确输入整数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxIsInt32_Leave(Object sender, EventArgs e)
        {
            // Runs when focus leaves. It rewrites the text as a canonical Int32 or clears it, so
            // the field ends up holding either a valid integer or nothing.
            TextBox tb = sender as TextBox;
            // Empty or whitespace-only text is skipped and left exactly as it is, including any
            // spaces.
            if (tb.Text.ToString().Trim() != "")
            {
                try
                {
                    // Parsing and printing again normalises the value. For example, " 007 "
                    // becomes "7". A value outside the Int32 range, such as "3000000000", throws
                    // and goes to the catch.
                    tb.Text = (Int32.Parse(tb.Text.ToString().Trim())).ToString();
                }
                catch
                {
                    // Any text that will not parse becomes empty rather than staying invalid, so
                    // later code sees either a number or "".
                    tb.Text = "";
                }
            }
        }

        /// <summary>
        /// 文本框只能输入Decimal
        /// </summary>
        /// <param name="sender">控件对象</param>
        /// <param name="e">事件对象</param>
        private void TextBoxIsDouble_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Filters keystrokes for signed decimals. Digits, '.', '-' and backspace (8) are let
            // through, and any other character is swallowed.
            TextBox tb = sender as TextBox;
            bool bl = false;
            // bl records whether the current text already contains a decimal point. It is the only
            // state this check uses.
            if (tb.Text.ToString().Trim().IndexOf('.') > -1) bl = true;
            // '-' is accepted at any position, so text such as "1-2" can be typed.
            // TextBoxIsDouble_Leave then clears it, because it does not parse.
            if (e.KeyChar != '.' && e.KeyChar != 8 && e.KeyChar != '-') if (!Char.IsDigit(e.KeyChar)) e.Handled = true;
            // A second '.' is never inserted. Instead the existing text is parsed and printed
            // again, and the caret moves to the end. For example, pressing '.' on "3." turns the
            // text into "3", and on "1.50" it turns the text into "1.5".
            if (e.KeyChar == '.' && bl == true)
            {
                double value;
                if (Double.TryParse(tb.Text, out value)) tb.Text = value.ToString();
                // The caret is moved to the end because assigning Text would otherwise leave it at
                // an arbitrary position. This also runs when TryParse fails and the text is left
                // unchanged.
                tb.SelectionStart = tb.Text.Length;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Works like TextBoxIsDouble_KeyPress except that '-' is also swallowed, so only
        /// non-negative decimals can be typed. A second '.' is handled the same way: the existing
        /// value is reformatted and the caret moves to the end.
        /// </summary>
        private void TextBoxIsDoubleUnnegative_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb = sender as TextBox;
            bool bl = false;
            if (tb.Text.ToString().Trim().IndexOf('.') > -1) bl = true;
            if (e.KeyChar != '.' && e.KeyChar != 8) if (!Char.IsDigit(e.KeyChar)) e.Handled = true;
            if (e.KeyChar == '.' && bl == true)
            {
                double value;
                if (Double.TryParse(tb.Text, out value)) tb.Text = value.ToString();
                tb.SelectionStart = tb.Text.Length;
                e.Handled = true;
            }
        }

        /// <summary>
        /// 文本框离开时 是否正确输入Double
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxIsDouble_Leave(Object sender, EventArgs e)
        {
            // Runs when focus leaves. It normalises decimal text or clears it, so the field ends
            // up holding either a parsable double or nothing.
            TextBox tb = sender as TextBox;
            if (tb.Text.ToString().Trim() != "")
            {
                try
                {
                    // Double.Parse uses the current culture and allows surrounding whitespace by
                    // default. For example, " 2.50 " becomes "2.5", while "1-2" or "." throws and
                    // goes to the catch.
                    tb.Text = Double.Parse(tb.Text).ToString();
                }
                catch
                {
                    // Invalid text is cleared rather than kept, the same rule as the integer
                    // handler.
                    tb.Text = "";
                }
            }
        }
        #endregion

        #region 窗体事件
        #region 选项
        /// <summary>
        /// 评标范围
        /// </summary>
        private void btn_Range_Click(object sender, EventArgs e)
        {
            // Shows the range panel and hides the other two, then gives btn_Range the active
            // colors and both other option buttons the inactive colors. All six color properties
            // are set every time, so clicking in any order leaves exactly one button highlighted.
            pan_Range.Visible = true;
            pan_Price.Visible = false;
            pan_Score.Visible = false;
            btn_Range.BackColor = btn_active_cb;
            btn_Range.ForeColor = btn_active_cf;
            btn_Score.BackColor = btn_unactive_cb;
            btn_Score.ForeColor = btn_unactive_cf;
            btn_Price.BackColor = btn_unactive_cb;
            btn_Price.ForeColor = btn_unactive_cf;
        }

        /// <summary>
        /// 价格分
        /// </summary>
        private void btn_Price_Click(object sender, EventArgs e)
        {
            // Same pattern as btn_Range_Click, with the price panel and btn_Price as the active
            // pair.
            pan_Range.Visible = false;
            pan_Price.Visible = true;
            pan_Score.Visible = false;
            btn_Price.BackColor = btn_active_cb;
            btn_Price.ForeColor = btn_active_cf;
            btn_Score.BackColor = btn_unactive_cb;
            btn_Score.ForeColor = btn_unactive_cf;
            btn_Range.BackColor = btn_unactive_cb;
            btn_Range.ForeColor = btn_unactive_cf;
        }

        /// <summary>
        /// 评标分
        /// </summary>
        private void btn_Score_Click(object sender, EventArgs e)
        {
            // Same pattern as btn_Range_Click, with the score panel and btn_Score as the active
            // pair.
            pan_Range.Visible = false;
            pan_Price.Visible = false;
            pan_Score.Visible = true;
            btn_Score.BackColor = btn_active_cb;
            btn_Score.ForeColor = btn_active_cf;
            btn_Range.BackColor = btn_unactive_cb;
            btn_Range.ForeColor = btn_unactive_cf;
            btn_Price.BackColor = btn_unactive_cb;
            btn_Price.ForeColor = btn_unactive_cf;
        }
        #endregion

        #region 按钮事件
        /// <summary>
        /// 按钮鼠标进入事件
        /// </summary>
        private void btn_MouseEnter(object sender, EventArgs e)
        {
            // Casts sender with as, so a sender that is not a Button leaves b null and the next
            // line throws. Hovering turns the background orange, whatever color the button had
            // before.
            Button b = sender as Button;
            b.BackColor = Color.Orange;
        }

        /// <summary>
        /// 按钮鼠标离开事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_MouseLeave(object sender, EventArgs e)
        {
            // Leaving always sets DodgerBlue, which equals btn_active_cb, instead of restoring the
            // color the button had before the hover.
            Button b = sender as Button;
            b.BackColor = Color.DodgerBlue;
        }


        #endregion

        #region 评审因素初始化
        /// <summary>
        /// Puts the form into the same state btn_Range_Click produces: range panel visible and
        /// btn_Range highlighted. It then fills the panels in a fixed order, range first, then
        /// price, then score. The constructor calls it once, after InitializeComponent.
        /// </summary>
        private void init()
        {
            pan_Score.Visible = false;
            pan_Price.Visible = false;
            pan_Range.Visible = true;
            btn_Score.BackColor = btn_unactive_cb;
            btn_Score.ForeColor = btn_unactive_cf;
            btn_Price.BackColor = btn_unactive_cb;
            btn_Price.ForeColor = btn_unactive_cf;
            btn_Range.BackColor = btn_active_cb;
            btn_Range.ForeColor = btn_active_cf;
            // All three panels are filled even though only the range panel is visible, so
            // switching panels later only changes visibility and colors.
            init_Range();
            init_Price();
            init_Score();
        }
        #endregion
        #endregion
    }
}
