/*
 * Lays out a skinned dialog from the PriceFormula of the Factor passed to the constructor. The
 * constructor stores the factor, builds the controls and calls LoadComponentData, which opens on
 * the Range section and colours the three section buttons to match. init_Range reads the
 * specimen-range type code to choose which range-method panel is visible and which option control
 * is selected, then runs each range initialiser and records the code in baseRangeType. Event
 * handlers later switch panels, rewire the condition label's click and update baseRangeType, so
 * the controls, the colour fields and baseRangeType are state shared across these methods.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Comm.Library;
using Comm.Controls.VCL;
using SkinForm.FormUI;
using WELRITEC.BaseModel.EvaluationFactors;
using UseControlRadioButton;
namespace WELRITEC.StructuralIndicators
{
    public partial class FrmPriceFormulaRALVOBEX : FrmSkin
    {
        #region GlobalVariable
        /// <summary>
        /// Together with leftFlag, this is pointer state kept on the form; no method in this class
        /// reads or writes either field.
        /// </summary>
        private Point mouseOff;//鼠标移动位置变量
        private bool leftFlag;
        #region Control组件
        private Panel pan;
        private Panel panel25;
        private Button btn_ok;
        private Button btn_cancel;

        private GroupBox gb;

        /// <summary>
        /// Root of the Price section; LoadComponentData hides it at start, together with pan_Score.
        /// </summary>
        private Panel pan_Price;
        private Panel pan_PriceLine;

        private Panel pan_Price_Evaluate;
        private TextBox pan_Price_Evaluate_tb1;
        private Label label19;
        private Label label16;
        private Label label17;
        private Label label18;
        private RadioButton pan_Price_Evaluate_rb3;
        private RadioButton pan_Price_Evaluate_rb2;
        private RadioButton pan_Price_Evaluate_rb1;

        private Panel pan_Price_AddWeight;
        private Panel pan_Price_AddWeight_pl1;
        private ComboBox pan_Price_AddWeight_cb2;
        private Label pan_Price_AddWeight_lb3;
        private Label pan_Price_AddWeight_lb5;
        private Label pan_Price_AddWeight_lb4;
        private ComboBox pan_Price_AddWeight_cb1;
        private Label label42;
        private Label pan_Price_AddWeight_lb21;
        private Label pan_Price_AddWeight_lb2;
        private Label pan_Price_AddWeight_lb11;
        private Label pan_Price_AddWeight_lb1;
        private CheckBox pan_Price_AddWeight_chk2;
        private CheckBox pan_Price_AddWeight_chk1;
        private TextBox pan_Price_AddWeight_tb1;
        private Label label23;



        private Panel pan_Price_Figure;
        private TextBox pan_Price_Figure_tb3;
        private TextBox pan_Price_Figure_tb_2;
        private CheckBox pan_Price_Figure_ch1;
        private ComboBox pan_Price_Figure_cb1;
        private Label label24;
        private Label label25;
        private TextBox pan_Price_Figure_tb1;
        private Label label20;


        /// <summary>
        /// Root of the Score section; like pan_Price, it starts hidden while pan_Range is shown.
        /// </summary>
        private Panel pan_Score;
        private Panel pan_LineScore;
        private Panel pan_Score_Line;
        public GroupBox gb2_Score_Line;
        private FlowLayoutPanel flpScoreLineLowDeviate;
        private Label pan_Score_Line_FLP2_lb1;
        private Panel pan2_Score_Line;
        private Label label36;
        private Label lb2_Score_Line;
        private Label label30;
        public GroupBox gb1_Score_Line;
        private FlowLayoutPanel flpScoreLineHighDeviate;
        private Label pan_Score_Line_FLP1_lb1;
        private Panel pan1_Score_Line;
        private Label lb1_Score_Line;
        private Label label32;
        private Panel pnlSplit;
        private ComboBox pan_Score_Line_cb3;
        private ComboBox pan_Score_Line_cb2;
        private ComboBox pan_Score_Line_cb1;
        private TextBox txtScoreLinePriceScorePoint;
        private Label label22;
        private Label label26;

        private Panel pan_Score_Cost;
        private Panel panel1;
        private RadioButton pan_Score_Cost_rb1;
        private RadioButton pan_Score_Cost_rb2;
        private ComboBox pan_Score_Cost_cb3;
        private ComboBox pan_Score_Cost_cb2;
        private ComboBox pan_Score_Cost_cb1;
        private TextBox pan_Score_Cost_tb1;
        private Label label37;
        private Label label21;

        private Panel pan_Score_Offset;
        private TextBox pan_Score_Offset_tb2;
        private Label label53;
        private Panel panel15;
        private RadioButton pan_Score_Offset_rb1;
        private RadioButton pan_Score_Offset_rb2;
        private ComboBox pan_Score_Offset_cb3;
        private ComboBox pan_Score_Offset_cb2;
        private ComboBox pan_Score_Offset_cb1;
        private TextBox pan_Score_Offset_tb1;
        private Label label54;
        private Label label55;

        private Panel pan_Score_Price;
        public GroupBox groupBox6;
        private FlowLayoutPanel pan_Score_Price_flp2;
        private Label pan_Score_Price_FLP2_lb1;
        private Panel panel10;
        private Label label33;
        private Label pan_Score_Price_lb2;
        private Label label38;
        public GroupBox groupBox7;
        private FlowLayoutPanel pan_Score_Price_flp1;
        private Label pan_Score_Price_FLP1_lb1;
        private Panel panel11;
        private Label pan_Score_Price_lb1;
        private Label label46;
        private TextBox pan_Score_Price_tb5;
        private TextBox pan_Score_Price_tb4;
        private TextBox pan_Score_Price_tb3;
        private TextBox pan_Score_Price_tb2;
        private Label label47;
        private Panel panel12;
        private ComboBox pan_Score_Price_cb3;
        private ComboBox pan_Score_Price_cb2;
        private ComboBox pan_Score_Price_cb1;
        private TextBox pan_Score_Price_tb1;
        private Label label48;
        private Label label49;

        private Panel pan_Score_Range;
        public GroupBox groupBox1;
        private FlowLayoutPanel pan_Score_Range_flp2;
        private Label pan_Score_Range_FLP2_lb1;
        private Panel panel6;
        private Label label31;
        private Label pan_Score_Range_lb2;
        private Label label34;
        public GroupBox groupBox2;
        private FlowLayoutPanel pan_Score_Range_flp1;
        private Label pan_Score_Range_FLP1_lb1;
        private Panel panel7;
        private Label pan_Score_Range_lb1;
        private Label label39;
        private TextBox pan_Score_Range_tb5;
        private TextBox pan_Score_Range_tb4;
        private TextBox pan_Score_Range_tb3;
        private TextBox pan_Score_Range_tb2;
        private Label label40;
        private Panel panel9;
        private ComboBox pan_Score_Range_cb3;
        private ComboBox pan_Score_Range_cb2;
        private ComboBox pan_Score_Range_cb1;
        private TextBox pan_Score_Range_tb1;
        private Label label41;
        private Label label43;


        /// <summary>
        /// Root of the Range section and the only section visible after construction;
        /// btn_RangeCount_Click walks its direct children to switch between the range-method
        /// panels.
        /// </summary>
        private Panel pan_Range;
        /// <summary>
        /// Excluded by name in btn_RangeCount_Click, so it keeps its visibility whenever another
        /// range method is chosen.
        /// </summary>
        private Panel pan_RangeLine;

        /// <summary>
        /// Shown for range code "01", for the default case and whenever the range type cannot be
        /// read; each of these cases hides the other four method panels.
        /// </summary>
        private Panel pan_Range_Count;
        public GroupBox gb_Range_Condition;
        /// <summary>
        /// Container for the count-method condition entries; pan_Range_Count_rb1_CheckedChanged
        /// empties it when its radio button becomes checked.
        /// </summary>
        private FlowLayoutPanel p_Range_Condition;
        private GroupBox gb_button;
        private TextBox pan_Range_Count_tb1;
        private Label label3;
        private Label label2;
        private Panel pl_Range_Condition;
        /// <summary>
        /// Its Click handler is added or removed by pan_Range_Count_rb1_CheckedChanged; init_Range
        /// passes it, with p_Range_Condition, to init_RangeCount.
        /// </summary>
        private Label lb_RangeCountCondition;
        private Label label1;
        private RadioButton pan_Range_Count_rb2;
        private RadioButton pan_Range_Count_rb1;

        /// <summary>
        /// Visible only for range code "02".
        /// </summary>
        private Panel pan_Range_Scatter;
        private TextBox pan_Range_Scatter_tb4;
        private TextBox pan_Range_Scatter_tb3;
        private TextBox pan_Range_Scatter_tb2;
        private TextBox pan_Range_Scatter_tb1;
        private Label label10;
        private Label label9;
        private Label label8;
        private Label label7;
        private Label label6;
        private Label label5;
        private Label label4;

        /// <summary>
        /// Visible only for range code "03".
        /// </summary>
        private Panel pan_Range_Other;
        private Panel panel4;
        private TextBox pan_Range_Other_tb2;
        private Label label28;
        private Panel panel3;
        private Panel panel2;
        private RadioButton pan_Range_Other_Panel_rb2;
        private TextBox pan_Range_Other_tb1;
        private RadioButton pan_Range_Other_Panel_rb1;
        private Label label15;
        private Label label14;
        private Label label13;
        private Label label12;
        private TextBox textBox7;
        private TextBox textBox8;
        private TextBox textBox9;
        private RadioButton pan_Range_Other_rb3;
        private RadioButton pan_Range_Other_rb2;
        private RadioButton pan_Range_Other_rb1;
        private Label label11;

        private Panel pan_Range_Other_pl1;
        private Label label35;
        private Label label44;
        private Label label45;
        private Label label50;
        private TextBox pan_Range_Other_tb5;
        private TextBox pan_Range_Other_tb3;
        private TextBox pan_Range_Other_tb4;
        private Label label29;

        private Panel pnlRangeTypeConditionOtherScore;
        private Label lblConditionOtherScoreFive;
        private Label lblConditionOtherScoreForth;
        private Label lblConditionOtherScoreThird;
        private Label lblConditionOtherScoreSecond;
        private TextBox txtScoreLineOtherDeviateRangeBaseScore;
        private TextBox txtScoreLineInDeviateRangeScore;
        private TextBox txtScoreLineDeviateRangeMax;
        private TextBox txtScoreLineDeviateRangeMin;
        private Label lblConditionOtherScoreFirst;
        private Label pan_Price_AddWeight_lb6;
        private Label pan_Range_Scatter_lb1;
        private Label pan_Range_Scatter_lb2;
        private Label pan_Range_Other_lb2;
        private Label pan_Range_Other_lb1;

        /// <summary>
        /// Holds the section buttons btn_Score, btn_Price and btn_Range, which LoadComponentData
        /// paints with the active or inactive colour pair.
        /// </summary>
        private Panel pan_Tile;
        private Button btn_Score;
        private Button btn_Price;
        private Panel panel16;
        private Button btn_Range;

        /// <summary>
        /// Visible only for range code "05".
        /// </summary>
        private Panel pan_Range_LimitRange;
        private Panel panel8;
        private TextBox tbLimitScore;
        private Label label59;
        private Label label60;
        private Panel panel13;
        private Panel panel14;
        private Panel panel17;
        private Label lbLimitCount;
        private Label lbLimitCountBack;
        private Label label63;
        private Panel panel18;
        private TextBox tbLimitCount;
        private Label label64;
        private Label label65;
        private Panel panel19;
        private GroupBox groupBox3;
        private Panel panel20;
        private GroupBox groupBox4;
        private Label lbLimitCountReduce;
        private ComboBox cbLimitTenth;
        private Label label69;
        private Label label70;
        private Panel panel21;
        private GroupBox groupBox5;
        private TextBox tbLimitNinth;
        private ComboBox cbLimitNinth;
        private Label label71;
        private Label label72;
        private Label label73;
        private Panel panel22;
        private GroupBox groupBox8;
        private Label label74;
        private Label label75;
        private Panel panel23;
        private GroupBox groupBox9;
        private Panel panel24;
        private Label label76;
        private Panel panel26;
        private TextBox tbLimitSecond;
        private ComboBox cbLimitSecond;
        private Label label77;
        private Label label78;
        private Label label79;
        private Panel panel27;
        private TextBox tbLimitFirst;
        private ComboBox cbLimitFirst;
        private Label label80;
        private Label label81;
        private Label label82;
        private Label label83;
        private Panel panel28;
        private GroupBox groupBox10;
        private Panel panel29;
        private GroupBox groupBox11;
        private TextBox tbLimitEigth;
        private Label label84;
        private Label label85;
        private Panel panel30;
        private GroupBox groupBox14;
        private TextBox tbLimitSeventh;
        private Label label86;
        private Label label87;
        private Panel panel31;
        private GroupBox groupBox15;
        private TextBox tbLimitSixth;
        private Label label88;
        private Label label89;
        private Panel panel32;
        private GroupBox groupBox16;
        private Label label90;
        private Panel plChildThird;
        private GroupBox groupBox13;
        private TextBox tbLimitFifth;
        private Label label91;
        private Label label92;
        private Panel plChildSecond;
        private GroupBox groupBox12;
        private TextBox tbLimitFourth;
        private Label label93;
        private Label label94;
        private Panel plChildFirst;
        private GroupBox groupBox17;
        private TextBox tbLimitThird;
        private Label label95;
        private Label label96;
        private Panel plChildTitleFirst;
        private GroupBox groupBox18;
        private Label label97;
        private Label label98;
        #endregion
        /// <summary>
        /// Has a public getter and setter, so code outside the form can read or assign it; nothing
        /// in this class touches it.
        /// </summary>
        public string scoreFormula { get; set; }
        /// <summary>
        /// Holds the factor passed to the constructor; init_Range dereferences it down to
        /// PriceFormula.SpecimenRange, inside try blocks so that a null anywhere on that path falls
        /// back to the count-method defaults.
        /// </summary>
        WELRITEC.BaseModel.EvaluationFactors.Factor factor = null;

        private IContainer components = null;
        #endregion
        /// <summary>
        /// Callers pass the factor whose settings pick the initial layout; a null factor does not
        /// throw here, because init_Range catches the resulting exception and uses the "01" layout.
        /// </summary>
        public FrmPriceFormulaRALVOBEX(WELRITEC.BaseModel.EvaluationFactors.Factor fact)
        {
            // Assigned first because LoadComponentData, called two lines below, reads the factor
            // through init_Range.
            factor = fact;
            // The control fields have no initializers, so they must exist before LoadComponentData
            // sets visibility and colours on them; the call order here depends on that.
            InitializeComponent();
            LoadComponentData();
        }
        #region LoadComponentData
        /// <summary>
        /// Sets the opening state: Range is the shown section, its button carries the active
        /// colours, and the range, price and score initialisers run in that order.
        /// </summary>
        private void LoadComponentData()
        {
            // Exactly one of the three section roots is visible after these three lines; here that
            // is pan_Range.
            pan_Score.Visible = false;
            pan_Price.Visible = false;
            pan_Range.Visible = true;
            

            // The colour fields are set by their initializers, which run before the constructor
            // body, so they already hold DodgerBlue/White and the light-grey/DimGray pair at this
            // point.
            btn_Score.BackColor = btn_unactive_cb;
            btn_Score.ForeColor = btn_unactive_cf;
            btn_Price.BackColor = btn_unactive_cb;
            btn_Price.ForeColor = btn_unactive_cf;
            // btn_Range receives the active pair because pan_Range is the section made visible
            // above; the other two buttons get the inactive pair.
            btn_Range.BackColor = btn_active_cb;
            btn_Range.ForeColor = btn_active_cf;

            // init_Range runs first; it sets baseRangeType as its last step.
            init_Range();
            init_Price();

            init_Score();
        }
        /// <summary>
        /// Both labels start null, and nothing in this class assigns or reads them.
        /// </summary>
        Label lb_num = null;
        Label lb_num_m = null;
        /// <summary>
        /// Starts false; nothing in this class changes it.
        /// </summary>
        private bool isUpdate = false;
        #region Range-规范性数据范围
        /// <summary>
        /// 规范性数据范围
        /// </summary>
        private void init_Range()
        {

            // A NullReferenceException from a null factor, PriceFormula or SpecimenRange is caught
            // below, so construction continues with the count-method layout.
            try
            {
                // Each branch shows exactly one of the five range-method panels and sets
                // IsSelected true on exactly one of the five matching option controls. A null
                // SpecimenType does not throw; it goes to the default branch. The code "04", like
                // any other unlisted code, also goes to default.
                switch (factor.PriceFormula.SpecimenRange.SpecimenType)
                {
                    // Count method: pan_Range_Count with uc_RangeCount selected, which matches the
                    // default and catch layouts.
                    case "01":
                        pan_Range_Count.Visible = true;
                        pan_Range_Scatter.Visible = false;
                        pan_Range_Other.Visible = false;
                        pan_Range_SequentialiSpersionMethod.Visible = false;//序差法
                        pan_Range_LimitRange.Visible = false;//限定范围法
                        uc_RangeCount.IsSelected = true;
                        uc_RangeScatter.IsSelected = false;
                        uc_RangeLimit.IsSelected = false;
                        uc_SequentialispersionMethod.IsSelected = false;
                        uc_RangeOther.IsSelected = false;
                        break;
                    // Example: "02" leaves only pan_Range_Scatter visible and only uc_RangeScatter
                    // selected.
                    case "02":
                        pan_Range_Count.Visible = false;
                        pan_Range_Scatter.Visible = true;
                        pan_Range_Other.Visible = false;
                        pan_Range_SequentialiSpersionMethod.Visible = false;//序差法
                        pan_Range_LimitRange.Visible = false;//限定范围法
                        uc_RangeCount.IsSelected = false;
                        uc_RangeScatter.IsSelected = true;
                        uc_RangeLimit.IsSelected = false;
                        uc_SequentialispersionMethod.IsSelected = false;
                        uc_RangeOther.IsSelected = false;
                        break;
                    // The case labels are not in numeric order; "05" selects the limit-range panel
                    // and uc_RangeLimit.
                    case "05":
                        pan_Range_Count.Visible = false;
                        pan_Range_Scatter.Visible = false;
                        pan_Range_Other.Visible = false;
                        pan_Range_SequentialiSpersionMethod.Visible = false;//序差法
                        pan_Range_LimitRange.Visible = true;//限定范围法
                        uc_RangeCount.IsSelected = false;
                        uc_RangeScatter.IsSelected = false;
                        uc_RangeLimit.IsSelected = true;
                        uc_SequentialispersionMethod.IsSelected = false;
                        uc_RangeOther.IsSelected = false;
                        break;
                    // "06" is the only code that shows pan_Range_SequentialiSpersionMethod.
                    case "06"://序差法
                        pan_Range_Count.Visible = false;
                        pan_Range_Scatter.Visible = false;
                        pan_Range_Other.Visible = false;
                        pan_Range_SequentialiSpersionMethod.Visible = true;//序差法
                        pan_Range_LimitRange.Visible = false;//限定范围法
                        uc_RangeCount.IsSelected = false;
                        uc_RangeScatter.IsSelected = false;
                        uc_RangeLimit.IsSelected = false;
                        uc_SequentialispersionMethod.IsSelected = true;
                        uc_RangeOther.IsSelected = false;

                        break;
                    // "03" shows pan_Range_Other and selects uc_RangeOther.
                    case "03":
                        pan_Range_Count.Visible = false;
                        pan_Range_Scatter.Visible = false;
                        pan_Range_Other.Visible = true;
                        pan_Range_SequentialiSpersionMethod.Visible = false;//序差法
                        pan_Range_LimitRange.Visible = false;//限定范围法
                        uc_RangeCount.IsSelected = false;
                        uc_RangeScatter.IsSelected = false;
                        uc_RangeLimit.IsSelected = false;
                        uc_SequentialispersionMethod.IsSelected = false;
                        uc_RangeOther.IsSelected = true;
                        break;
                    // Any code not listed above gets the "01" layout, but baseRangeType still
                    // copies the raw code below. Example: "04" shows the count panel while
                    // baseRangeType becomes "04".
                    default:
                        pan_Range_Count.Visible = true;
                        pan_Range_Scatter.Visible = false;
                        pan_Range_Other.Visible = false;
                        pan_Range_SequentialiSpersionMethod.Visible = false;//序差法
                        pan_Range_LimitRange.Visible = false;//限定范围法
                        uc_RangeCount.IsSelected = true;
                        uc_RangeScatter.IsSelected = false;
                        uc_RangeLimit.IsSelected = false;
                        uc_SequentialispersionMethod.IsSelected = false;
                        uc_RangeOther.IsSelected = false;

                        break;
                }
            }
            catch
            {
                // Repeats the "01" layout for the case where the path to SpecimenType could not be
                // followed.
                pan_Range_Count.Visible = true;
                pan_Range_Scatter.Visible = false;
                pan_Range_Other.Visible = false;
                pan_Range_SequentialiSpersionMethod.Visible = false;//序差法
                pan_Range_LimitRange.Visible = false;//限定范围法

                uc_RangeCount.IsSelected = true;
                uc_RangeScatter.IsSelected = false;
                uc_RangeLimit.IsSelected = false;
                uc_SequentialispersionMethod.IsSelected = false;
                uc_RangeOther.IsSelected = false;
            }
            // These initialisers run whatever branch was taken, so every method panel is prepared
            // even while hidden. The count initialiser gets the same container and label that
            // pan_Range_Count_rb1_CheckedChanged later clears and rewires.
            init_RangeCount(p_Range_Condition, lb_RangeCountCondition);
            init_RangeScatter();
            init_RangeScatterLimit();
            init_RangeSequentialispersionMethod();//序差法
            init_RangeOther();
            // SpecimenType is read again, separately from the switch, so the same null path is
            // caught again here.
            try
            {
                baseRangeType = factor.PriceFormula.SpecimenRange.SpecimenType;
            }
            catch
            {
                // Only an exception yields "01". A null SpecimenType raises none, so in that case
                // baseRangeType takes null even though the count layout was shown.
                baseRangeType = "01";
            }
        }
        /// <summary>
        /// 显示范围 显示全部有效标描述
        /// </summary>
        private void pan_Range_Count_rb1_CheckedChanged(object sender, EventArgs e)
        {
            // The handler relies on being attached to a RadioButton; rb is the control whose state
            // changed.
            RadioButton rb = sender as RadioButton;

            // CheckedChanged fires on both checking and unchecking, so each branch sets the
            // condition label into one consistent state.
            if (rb.Checked)
            {
                // Checking this option discards every condition entry held in the container.
                p_Range_Condition.Controls.Clear();
                // Removing a delegate that is not subscribed does nothing, and a new EventHandler
                // for the same instance method compares equal to the one added earlier, so this
                // unsubscribes the existing handler if there is one.
                lb_RangeCountCondition.Click -= new EventHandler(newGroupBox_RangeCount);
            }
            else
            {
                // Removing before adding keeps exactly one subscription. Without the removal, each
                // uncheck would add another copy, and one label click would invoke
                // newGroupBox_RangeCount several times.
                lb_RangeCountCondition.Click -= new EventHandler(newGroupBox_RangeCount);
                lb_RangeCountCondition.Click += new EventHandler(newGroupBox_RangeCount);
            }
        }
        /// <summary>
        /// 规范性数据范围-有效评标价个数法
        /// </summary>
        private void btn_RangeCount_Click(object sender, EventArgs e)
        {
            // Keeps the option controls in step with the panel shown below: only uc_RangeCount is
            // selected.
            uc_RangeCount.IsSelected = true;
            uc_RangeScatter.IsSelected = false;
            uc_RangeLimit.IsSelected = false;
            uc_SequentialispersionMethod.IsSelected = false;
            uc_RangeOther.IsSelected = false;

            // Only direct children of pan_Range are visited; panels nested deeper keep their
            // visibility.
            Control c = pan_Range;
            foreach (Control p in c.Controls)
            {
                // The type-name test matches only controls whose runtime type is exactly Panel; a
                // class derived from Panel reports its own name and is skipped, as is any
                // non-panel child.
                if (p.GetType().ToString() == "System.Windows.Forms.Panel" && p.Name != "pan_RangeLine")
                {
                    // Among the matched panels, only pan_Range_Count is shown and every other one
                    // is hidden.
                    if (p.Name == "pan_Range_Count")
                    {
                        p.Visible = true;
                        // The code is set only when pan_Range_Count is found as a direct Panel
                        // child of pan_Range; otherwise baseRangeType keeps its previous value.
                        baseRangeType = "01";
                    }
                    else
                    {
                        p.Visible = false;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Colour pair for the button of the visible section: background DodgerBlue, text White.
        /// </summary>
        private Color btn_active_cb = Color.DodgerBlue;
        private Color btn_active_cf = Color.White;

        /// <summary>
        /// Colour pair for the buttons of hidden sections: background RGB(247, 247, 247), text
        /// DimGray.
        /// </summary>
        private Color btn_unactive_cb = Color.FromArgb(247, 247, 247);
        private Color btn_unactive_cf = Color.DimGray;

        private Panel pan_Price_Dynimac;
        public GroupBox groupBox19;
        private Panel panel33;
        private Label lbDynamicAdd;
        private Label label100;

        /// <summary>
        /// Starts as an empty string; no method in this class changes it.
        /// </summary>
        private string strBasePrice = "";

        #region 当前price_Score_range三级菜单控件
        /// <summary>
        /// 评标基准价范围
        /// </summary>
        private Control[] scoreRange = new Control[6];

        #endregion
        private ComboBox cbLimitEigth;
        private ComboBox cbLimitSeventh;
        private ComboBox cbLimitSixth;
        private ComboBox cbLimitFifth;
        private ComboBox cbLimitFourth;
        private ComboBox cbLimitThird;
        private Panel plLimitCountReduceBack;
        private Label label67;
        private TextBox tbLimitTenth;
        private Label label68;
        private TextBox tbDynamicDecimal;
        private Label label61;
        private FlowLayoutPanel flpDynamicContainer;
        /// <summary>
        /// Starts as an empty string; no method in this class changes it.
        /// </summary>
        private string strdecimal = "";
        #region UseControlRadioButton控件
        /// <summary>
        /// These option controls are switched through IsSelected. init_Range and
        /// btn_RangeCount_Click set exactly one of the five range options (uc_RangeCount,
        /// uc_RangeScatter, uc_RangeLimit, uc_SequentialispersionMethod, uc_RangeOther) to true.
        /// </summary>
        private UserControlRadioButton uc_PriceEvaluate;
        private UserControlRadioButton uc_PriceFigure;
        private UserControlRadioButton uc_PriceAddWeight;
        private UserControlRadioButton uc_PriceDynimac;
        private UserControlRadioButton uc_RangeOther;
        private UserControlRadioButton uc_RangeLimit;
        private UserControlRadioButton uc_RangeScatter;
        private UserControlRadioButton uc_RangeCount;
        private UserControlRadioButton uc_Score_Offset;
        private UserControlRadioButton uc_Score_Price;
        private UserControlRadioButton uc_Score_Range;
        private UserControlRadioButton uc_Score_Line;
        private Label label62;
        private UserControlRadioButton uc_Score_Cost;
        #endregion

        private Label label66;
        private Label label99;
        private PanelEx pnlExRangeMenu;
        private PanelEx pnlExScoreMenu;
        private PanelEx pnlExPriceMenu;

        private Panel pnlRangeTypeConditionFullScore;
        private PanelEx pnlRangeType;
        private Panel pnlRangeTypeFullScore;
        private Label lblRangeTypeFullScore;
        private Panel pnlDefaultRangeType;
        private UserControlRadioButton rbRangeTypeConditionOtherScore;
        private UserControlRadioButton rbRangeTypeConditionFullScore;
        private UserControlRadioButton rbRangeTypeFullScore;
        private Label lblConditionFullScoreThird;
        private Label lblConditionFullScoreSecond;
        private TextBox txtFullScoreLineDeviateRangeMax;
        private TextBox txtFullScoreLineDeviateRangeMin;
        private Label lblConditionFullScoreFirst;
        private Panel panel34;
        private UserControlRadioButton rbLowestScore;
        private UserControlRadioButton rbMaxReduceScore;
        private Label lblMaxReduceScore;
        private TextBox txtMaxReduceScore;
        private Label lblLowestScore;
        private TextBox txtLowestScore;
        private UserControlRadioButton uc_SequentialispersionMethod;
        private Panel pan_Range_SequentialiSpersionMethod;
        private Panel panel36;
        private Panel panel37;
        private Panel panel39;
        private TextBox tbSSMLimitCount;
        private Label label101;
        private Label label102;
        private Panel panel49;
        private GroupBox groupBox25;
        private Panel panel51;
        private GroupBox groupBox27;
        private ComboBox cmbSSMTwo;
        private TextBox tbSSMTwo;
        private Label label123;
        private Label label124;
        private Panel panel52;
        private GroupBox groupBox28;
        private ComboBox cmbSSMOne;
        private TextBox tbSSMOne;
        private Label label125;
        private Label label126;
        private Panel panel53;
        private GroupBox groupBox29;
        private Label lblSequentialispersionMethodTig;
        private Panel panel56;
        private GroupBox groupBox32;
        private ComboBox cmbSSMThree;
        private TextBox tbSSMThree;
        private Label label132;
        private Label label133;
        private Label label51;
        private Label label27;
        private Label label52;
        private TextBox txtScoreLineDeviateRatePoint;
        private Label label56;

        /// <summary>
        /// The literal is a newline followed by eight spaces.
        /// </summary>
        private string str_k = "\n        ";

        #endregion

        /// <summary>
        /// Both public weights start at 0, and no method in this class assigns them.
        /// </summary>
        public double PriceAddWeight_fixed = 0;
        public double PriceAddWeight_unfixed = 0;

        /// <summary>
        /// Holds the range-type code last applied. It is empty until init_Range runs, then holds
        /// the factor's SpecimenType, or "01" if that could not be read; btn_RangeCount_Click also
        /// sets it to "01".
        /// </summary>
        private string baseRangeType = "";
        /// <summary>
        /// Like scoreFormulaType, it starts empty and no method in this class assigns it.
        /// </summary>
        private string basePriceType = "";
        private string scoreFormulaType = "";

        #region Other
        /// <summary>
        /// These Other-region strings all start empty, and no method in this class assigns them.
        /// </summary>
        private string deviationFormula = "";
        private string scoreRule = "";
        private string scoreDecimals = "";
        private string deviationDecimals = "";
        private string miniScore = "";//保存最低得分
        #endregion
    }
}
