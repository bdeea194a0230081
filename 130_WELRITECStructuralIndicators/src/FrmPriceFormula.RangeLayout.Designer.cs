namespace WELRITEC.StructuralIndicators
{
    public partial class FrmPriceFormula : SkinForm.FormUI.FrmSkin
    {
        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tbRS = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pan = new System.Windows.Forms.Panel();
            this.panel25 = new System.Windows.Forms.Panel();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.gb = new System.Windows.Forms.GroupBox();
            this.pan_Tile = new System.Windows.Forms.Panel();
            this.btn_Score = new System.Windows.Forms.Button();
            this.btn_Price = new System.Windows.Forms.Button();
            this.btn_Range = new System.Windows.Forms.Button();
            this.panel16 = new System.Windows.Forms.Panel();
            this.pan_Range = new System.Windows.Forms.Panel();
            this.pnlExRangeMenu = new Comm.Controls.VCL.PanelEx();
            this.uc_RangeOther = new UseControlRadioButton.UserControlRadioButton();
            this.uc_RangeLimit = new UseControlRadioButton.UserControlRadioButton();
            this.uc_RangeScatter = new UseControlRadioButton.UserControlRadioButton();
            this.uc_RangeCount = new UseControlRadioButton.UserControlRadioButton();
            this.pan_RangeLine = new System.Windows.Forms.Panel();
            this.pan_Range_LimitRange = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.tbLimitScore = new System.Windows.Forms.TextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.panel13 = new System.Windows.Forms.Panel();
            this.panel14 = new System.Windows.Forms.Panel();
            this.panel17 = new System.Windows.Forms.Panel();
            this.lbLimitCount = new System.Windows.Forms.Label();
            this.lbLimitCountBack = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.panel18 = new System.Windows.Forms.Panel();
            this.tbLimitCount = new System.Windows.Forms.TextBox();
            this.label64 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.panel19 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.panel20 = new System.Windows.Forms.Panel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.plLimitCountReduceBack = new System.Windows.Forms.Panel();
            this.label67 = new System.Windows.Forms.Label();
            this.tbLimitTenth = new System.Windows.Forms.TextBox();
            this.label68 = new System.Windows.Forms.Label();
            this.lbLimitCountReduce = new System.Windows.Forms.Label();
            this.cbLimitTenth = new System.Windows.Forms.ComboBox();
            this.label69 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.panel21 = new System.Windows.Forms.Panel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.tbLimitNinth = new System.Windows.Forms.TextBox();
            this.cbLimitNinth = new System.Windows.Forms.ComboBox();
            this.label71 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.panel22 = new System.Windows.Forms.Panel();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label74 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.panel23 = new System.Windows.Forms.Panel();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.panel24 = new System.Windows.Forms.Panel();
            this.label76 = new System.Windows.Forms.Label();
            this.panel26 = new System.Windows.Forms.Panel();
            this.tbLimitSecond = new System.Windows.Forms.TextBox();
            this.cbLimitSecond = new System.Windows.Forms.ComboBox();
            this.label77 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.panel27 = new System.Windows.Forms.Panel();
            this.tbLimitFirst = new System.Windows.Forms.TextBox();
            this.cbLimitFirst = new System.Windows.Forms.ComboBox();
            this.label80 = new System.Windows.Forms.Label();
            this.label81 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.panel28 = new System.Windows.Forms.Panel();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.panel29 = new System.Windows.Forms.Panel();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.cbLimitEigth = new System.Windows.Forms.ComboBox();
            this.tbLimitEigth = new System.Windows.Forms.TextBox();
            this.label84 = new System.Windows.Forms.Label();
            this.label85 = new System.Windows.Forms.Label();
            this.panel30 = new System.Windows.Forms.Panel();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.cbLimitSeventh = new System.Windows.Forms.ComboBox();
            this.tbLimitSeventh = new System.Windows.Forms.TextBox();
            this.label86 = new System.Windows.Forms.Label();
            this.label87 = new System.Windows.Forms.Label();
            this.panel31 = new System.Windows.Forms.Panel();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.cbLimitSixth = new System.Windows.Forms.ComboBox();
            this.tbLimitSixth = new System.Windows.Forms.TextBox();
            this.label88 = new System.Windows.Forms.Label();
            this.label89 = new System.Windows.Forms.Label();
            this.panel32 = new System.Windows.Forms.Panel();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.label90 = new System.Windows.Forms.Label();
            this.plChildThird = new System.Windows.Forms.Panel();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.cbLimitFifth = new System.Windows.Forms.ComboBox();
            this.tbLimitFifth = new System.Windows.Forms.TextBox();
            this.label91 = new System.Windows.Forms.Label();
            this.label92 = new System.Windows.Forms.Label();
            this.plChildSecond = new System.Windows.Forms.Panel();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.cbLimitFourth = new System.Windows.Forms.ComboBox();
            this.tbLimitFourth = new System.Windows.Forms.TextBox();
            this.label93 = new System.Windows.Forms.Label();
            this.label94 = new System.Windows.Forms.Label();
            this.plChildFirst = new System.Windows.Forms.Panel();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.cbLimitThird = new System.Windows.Forms.ComboBox();
            this.tbLimitThird = new System.Windows.Forms.TextBox();
            this.label95 = new System.Windows.Forms.Label();
            this.label96 = new System.Windows.Forms.Label();
            this.plChildTitleFirst = new System.Windows.Forms.Panel();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.label97 = new System.Windows.Forms.Label();
            this.label98 = new System.Windows.Forms.Label();
            this.pan_Range_Count = new System.Windows.Forms.Panel();
            this.gb_Range_Condition = new System.Windows.Forms.GroupBox();
            this.p_Range_Condition = new System.Windows.Forms.FlowLayoutPanel();
            this.gb_button = new System.Windows.Forms.GroupBox();
            this.pan_Range_Count_tb1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pl_Range_Condition = new System.Windows.Forms.Panel();
            this.lb_RangeCountCondition = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pan_Range_Count_rb2 = new System.Windows.Forms.RadioButton();
            this.pan_Range_Count_rb1 = new System.Windows.Forms.RadioButton();
            this.pan_Range_Scatter = new System.Windows.Forms.Panel();
            this.pan_Range_Scatter_lb2 = new System.Windows.Forms.Label();
            this.pan_Range_Scatter_lb1 = new System.Windows.Forms.Label();
            this.pan_Range_Scatter_tb4 = new System.Windows.Forms.TextBox();
            this.pan_Range_Scatter_tb3 = new System.Windows.Forms.TextBox();
            this.pan_Range_Scatter_tb2 = new System.Windows.Forms.TextBox();
            this.pan_Range_Scatter_tb1 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pan_Range_Other = new System.Windows.Forms.Panel();
            this.pan_Range_Other_rb3 = new System.Windows.Forms.RadioButton();
            this.pan_Range_Other_pl1 = new System.Windows.Forms.Panel();
            this.pan_Range_Other_lb2 = new System.Windows.Forms.Label();
            this.pan_Range_Other_lb1 = new System.Windows.Forms.Label();
            this.pan_Range_Other_tb3 = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.pan_Range_Other_tb5 = new System.Windows.Forms.TextBox();
            this.pan_Range_Other_tb4 = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pan_Range_Other_tb2 = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pan_Range_Other_Panel_rb2 = new System.Windows.Forms.RadioButton();
            this.pan_Range_Other_tb1 = new System.Windows.Forms.TextBox();
            this.pan_Range_Other_Panel_rb1 = new System.Windows.Forms.RadioButton();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.pan_Range_Other_rb2 = new System.Windows.Forms.RadioButton();
            this.pan_Range_Other_rb1 = new System.Windows.Forms.RadioButton();
            this.label11 = new System.Windows.Forms.Label();
            this.pan_Price = new System.Windows.Forms.Panel();
            this.pnlExPriceMenu = new Comm.Controls.VCL.PanelEx();
            this.uc_PriceAddWeight = new UseControlRadioButton.UserControlRadioButton();
            this.uc_PriceDynimac = new UseControlRadioButton.UserControlRadioButton();
            this.uc_PriceFigure = new UseControlRadioButton.UserControlRadioButton();
            this.uc_PriceEvaluate = new UseControlRadioButton.UserControlRadioButton();
            this.pan_PriceLine = new System.Windows.Forms.Panel();
            this.pan_Price_Dynimac = new System.Windows.Forms.Panel();
            this.tbDynamicDecimal = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.flpDynamicContainer = new System.Windows.Forms.FlowLayoutPanel();
            this.panel33 = new System.Windows.Forms.Panel();
            this.lbDynamicAdd = new System.Windows.Forms.Label();
            this.label100 = new System.Windows.Forms.Label();
            this.pan_Price_Evaluate = new System.Windows.Forms.Panel();
            this.pan_Price_Evaluate_tb1 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.pan_Price_Evaluate_rb3 = new System.Windows.Forms.RadioButton();
            this.pan_Price_Evaluate_rb2 = new System.Windows.Forms.RadioButton();
            this.pan_Price_Evaluate_rb1 = new System.Windows.Forms.RadioButton();
            this.pan_Price_Figure = new System.Windows.Forms.Panel();
            this.pan_Price_Figure_tb3 = new System.Windows.Forms.TextBox();
            this.pan_Price_Figure_tb_2 = new System.Windows.Forms.TextBox();
            this.pan_Price_Figure_ch1 = new System.Windows.Forms.CheckBox();
            this.pan_Price_Figure_cb1 = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.pan_Price_Figure_tb1 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.pan_Price_AddWeight = new System.Windows.Forms.Panel();
            this.pan_Price_AddWeight_pl1 = new System.Windows.Forms.Panel();
            this.pan_Price_AddWeight_lb6 = new System.Windows.Forms.Label();
            this.pan_Price_AddWeight_cb2 = new System.Windows.Forms.ComboBox();
            this.pan_Price_AddWeight_lb3 = new System.Windows.Forms.Label();
            this.pan_Price_AddWeight_lb5 = new System.Windows.Forms.Label();
            this.pan_Price_AddWeight_lb4 = new System.Windows.Forms.Label();
            this.pan_Price_AddWeight_cb1 = new System.Windows.Forms.ComboBox();
            this.label42 = new System.Windows.Forms.Label();
            this.pan_Price_AddWeight_lb21 = new System.Windows.Forms.Label();
            this.pan_Price_AddWeight_lb2 = new System.Windows.Forms.Label();
            this.pan_Price_AddWeight_lb11 = new System.Windows.Forms.Label();
            this.pan_Price_AddWeight_lb1 = new System.Windows.Forms.Label();
            this.pan_Price_AddWeight_chk2 = new System.Windows.Forms.CheckBox();
            this.pan_Price_AddWeight_chk1 = new System.Windows.Forms.CheckBox();
            this.pan_Price_AddWeight_tb1 = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.pan_Score = new System.Windows.Forms.Panel();
            this.pnlExScoreMenu = new Comm.Controls.VCL.PanelEx();
            this.uc_Score_Offset = new UseControlRadioButton.UserControlRadioButton();
            this.uc_Score_Price = new UseControlRadioButton.UserControlRadioButton();
            this.uc_Score_Range = new UseControlRadioButton.UserControlRadioButton();
            this.uc_Score_Line = new UseControlRadioButton.UserControlRadioButton();
            this.uc_Score_Cost = new UseControlRadioButton.UserControlRadioButton();
            this.pan_LineScore = new System.Windows.Forms.Panel();
            this.pan_Score_Line = new System.Windows.Forms.Panel();
            this.pan_Score_Line_pl1 = new System.Windows.Forms.Panel();
            this.label57 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.pan_Score_Line_tb5 = new System.Windows.Forms.TextBox();
            this.pan_Score_Line_tb4 = new System.Windows.Forms.TextBox();
            this.pan_Score_Line_tb3 = new System.Windows.Forms.TextBox();
            this.pan_Score_Line_tb2 = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.gb2_Score_Line = new System.Windows.Forms.GroupBox();
            this.flp2_Score_Line = new System.Windows.Forms.FlowLayoutPanel();
            this.pan_Score_Line_FLP2_lb1 = new System.Windows.Forms.Label();
            this.pan2_Score_Line = new System.Windows.Forms.Panel();
            this.label36 = new System.Windows.Forms.Label();
            this.lb2_Score_Line = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.gb1_Score_Line = new System.Windows.Forms.GroupBox();
            this.flp1_Score_Line = new System.Windows.Forms.FlowLayoutPanel();
            this.pan_Score_Line_FLP1_lb1 = new System.Windows.Forms.Label();
            this.pan1_Score_Line = new System.Windows.Forms.Panel();
            this.label99 = new System.Windows.Forms.Label();
            this.lb1_Score_Line = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.pan_Score_Line_cb3 = new System.Windows.Forms.ComboBox();
            this.pan_Score_Line_cb2 = new System.Windows.Forms.ComboBox();
            this.pan_Score_Line_cb1 = new System.Windows.Forms.ComboBox();
            this.pan_Score_Line_tb1 = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.pan_Score_Range = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pan_Score_Range_flp2 = new System.Windows.Forms.FlowLayoutPanel();
            this.pan_Score_Range_FLP2_lb1 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label31 = new System.Windows.Forms.Label();
            this.pan_Score_Range_lb2 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.pan_Score_Range_flp1 = new System.Windows.Forms.FlowLayoutPanel();
            this.pan_Score_Range_FLP1_lb1 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label66 = new System.Windows.Forms.Label();
            this.pan_Score_Range_lb1 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.pan_Score_Range_tb5 = new System.Windows.Forms.TextBox();
            this.pan_Score_Range_tb4 = new System.Windows.Forms.TextBox();
            this.pan_Score_Range_tb3 = new System.Windows.Forms.TextBox();
            this.pan_Score_Range_tb2 = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.pan_Score_Range_cb3 = new System.Windows.Forms.ComboBox();
            this.pan_Score_Range_cb2 = new System.Windows.Forms.ComboBox();
            this.pan_Score_Range_cb1 = new System.Windows.Forms.ComboBox();
            this.pan_Score_Range_tb1 = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.pan_Score_Offset = new System.Windows.Forms.Panel();
            this.pan_Score_Offset_tb2 = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.panel15 = new System.Windows.Forms.Panel();
            this.pan_Score_Offset_rb1 = new System.Windows.Forms.RadioButton();
            this.pan_Score_Offset_rb2 = new System.Windows.Forms.RadioButton();
            this.pan_Score_Offset_cb3 = new System.Windows.Forms.ComboBox();
            this.pan_Score_Offset_cb2 = new System.Windows.Forms.ComboBox();
            this.pan_Score_Offset_cb1 = new System.Windows.Forms.ComboBox();
            this.pan_Score_Offset_tb1 = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.pan_Score_Price = new System.Windows.Forms.Panel();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.pan_Score_Price_flp2 = new System.Windows.Forms.FlowLayoutPanel();
            this.pan_Score_Price_FLP2_lb1 = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.label33 = new System.Windows.Forms.Label();
            this.pan_Score_Price_lb2 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.pan_Score_Price_flp1 = new System.Windows.Forms.FlowLayoutPanel();
            this.pan_Score_Price_FLP1_lb1 = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.label62 = new System.Windows.Forms.Label();
            this.pan_Score_Price_lb1 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.pan_Score_Price_tb5 = new System.Windows.Forms.TextBox();
            this.pan_Score_Price_tb4 = new System.Windows.Forms.TextBox();
            this.pan_Score_Price_tb3 = new System.Windows.Forms.TextBox();
            this.pan_Score_Price_tb2 = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.panel12 = new System.Windows.Forms.Panel();
            this.pan_Score_Price_cb3 = new System.Windows.Forms.ComboBox();
            this.pan_Score_Price_cb2 = new System.Windows.Forms.ComboBox();
            this.pan_Score_Price_cb1 = new System.Windows.Forms.ComboBox();
            this.pan_Score_Price_tb1 = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.pan_Score_Cost = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pan_Score_Cost_rb1 = new System.Windows.Forms.RadioButton();
            this.pan_Score_Cost_rb2 = new System.Windows.Forms.RadioButton();
            this.pan_Score_Cost_cb3 = new System.Windows.Forms.ComboBox();
            this.pan_Score_Cost_cb2 = new System.Windows.Forms.ComboBox();
            this.pan_Score_Cost_cb1 = new System.Windows.Forms.ComboBox();
            this.pan_Score_Cost_tb1 = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.pan.SuspendLayout();
            this.panel25.SuspendLayout();
            this.gb.SuspendLayout();
            this.pan_Tile.SuspendLayout();
            this.pan_Range.SuspendLayout();
            this.pnlExRangeMenu.SuspendLayout();
            this.pan_Range_LimitRange.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel17.SuspendLayout();
            this.panel18.SuspendLayout();
            this.panel19.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel20.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.plLimitCountReduceBack.SuspendLayout();
            this.panel21.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.panel22.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.panel23.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.panel24.SuspendLayout();
            this.panel26.SuspendLayout();
            this.panel27.SuspendLayout();
            this.panel28.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.panel29.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.panel30.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.panel31.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.panel32.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.plChildThird.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.plChildSecond.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.plChildFirst.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.plChildTitleFirst.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.pan_Range_Count.SuspendLayout();
            this.gb_Range_Condition.SuspendLayout();
            this.gb_button.SuspendLayout();
            this.pl_Range_Condition.SuspendLayout();
            this.pan_Range_Scatter.SuspendLayout();
            this.pan_Range_Other.SuspendLayout();
            this.pan_Range_Other_pl1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pan_Price.SuspendLayout();
            this.pnlExPriceMenu.SuspendLayout();
            this.pan_Price_Dynimac.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.panel33.SuspendLayout();
            this.pan_Price_Evaluate.SuspendLayout();
            this.pan_Price_Figure.SuspendLayout();
            this.pan_Price_AddWeight.SuspendLayout();
            this.pan_Price_AddWeight_pl1.SuspendLayout();
            this.pan_Score.SuspendLayout();
            this.pnlExScoreMenu.SuspendLayout();
            this.pan_Score_Line.SuspendLayout();
            this.pan_Score_Line_pl1.SuspendLayout();
            this.gb2_Score_Line.SuspendLayout();
            this.flp2_Score_Line.SuspendLayout();
            this.pan2_Score_Line.SuspendLayout();
            this.gb1_Score_Line.SuspendLayout();
            this.flp1_Score_Line.SuspendLayout();
            this.pan1_Score_Line.SuspendLayout();
            this.pan_Score_Range.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pan_Score_Range_flp2.SuspendLayout();
            this.panel6.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.pan_Score_Range_flp1.SuspendLayout();
            this.panel7.SuspendLayout();
            this.pan_Score_Offset.SuspendLayout();
            this.pan_Score_Price.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.pan_Score_Price_flp2.SuspendLayout();
            this.panel10.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.pan_Score_Price_flp1.SuspendLayout();
            this.panel11.SuspendLayout();
            this.pan_Score_Cost.SuspendLayout();
            this.SuspendLayout();
            // 
            // pan
            // 
            this.pan.BackColor = System.Drawing.Color.White;
            this.pan.Controls.Add(this.panel25);
            this.pan.Controls.Add(this.gb);
            this.pan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan.Location = new System.Drawing.Point(1, 30);
            this.pan.Name = "pan";
            this.pan.Size = new System.Drawing.Size(926, 530);
            this.pan.TabIndex = 1;
            // 
            // panel25
            // 
            this.panel25.BackColor = System.Drawing.Color.White;
            this.panel25.Controls.Add(this.btn_ok);
            this.panel25.Controls.Add(this.btn_cancel);
            this.panel25.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel25.Location = new System.Drawing.Point(0, 485);
            this.panel25.Name = "panel25";
            this.panel25.Size = new System.Drawing.Size(926, 45);
            this.panel25.TabIndex = 9;
            // 
            // btn_ok
            // 
            this.btn_ok.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_ok.BackColor = System.Drawing.Color.DodgerBlue;
            this.btn_ok.FlatAppearance.BorderSize = 0;
            this.btn_ok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_ok.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_ok.ForeColor = System.Drawing.Color.White;
            this.btn_ok.Location = new System.Drawing.Point(383, 4);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 27);
            this.btn_ok.TabIndex = 5;
            this.btn_ok.Text = "确定";
            this.btn_ok.UseVisualStyleBackColor = false;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            this.btn_ok.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btn_ok.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.btn_cancel.FlatAppearance.BorderSize = 0;
            this.btn_cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_cancel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_cancel.ForeColor = System.Drawing.Color.White;
            this.btn_cancel.Location = new System.Drawing.Point(468, 4);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 27);
            this.btn_cancel.TabIndex = 6;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.UseVisualStyleBackColor = false;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            this.btn_cancel.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btn_cancel.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // gb
            // 
            this.gb.Controls.Add(this.pan_Tile);
            this.gb.Controls.Add(this.pan_Range);
            this.gb.Controls.Add(this.pan_Price);
            this.gb.Controls.Add(this.pan_Score);
            this.gb.Location = new System.Drawing.Point(20, 15);
            this.gb.Name = "gb";
            this.gb.Size = new System.Drawing.Size(886, 450);
            this.gb.TabIndex = 3;
            this.gb.TabStop = false;
            // 
            // pan_Tile
            // 
            this.pan_Tile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pan_Tile.Controls.Add(this.btn_Score);
            this.pan_Tile.Controls.Add(this.btn_Price);
            this.pan_Tile.Controls.Add(this.btn_Range);
            this.pan_Tile.Controls.Add(this.panel16);
            this.pan_Tile.Location = new System.Drawing.Point(0, 5);
            this.pan_Tile.Name = "pan_Tile";
            this.pan_Tile.Size = new System.Drawing.Size(886, 46);
            this.pan_Tile.TabIndex = 10;
            // 
            // btn_Score
            // 
            this.btn_Score.BackColor = System.Drawing.Color.White;
            this.btn_Score.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btn_Score.FlatAppearance.BorderSize = 0;
            this.btn_Score.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Score.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Score.ForeColor = System.Drawing.Color.DimGray;
            this.btn_Score.Location = new System.Drawing.Point(403, 1);
            this.btn_Score.Name = "btn_Score";
            this.btn_Score.Size = new System.Drawing.Size(200, 44);
            this.btn_Score.TabIndex = 2;
            this.btn_Score.Text = "第三步：得分计算公式";
            this.btn_Score.UseVisualStyleBackColor = false;
            this.btn_Score.Click += new System.EventHandler(this.btn_Score_Click);
            // 
            // btn_Price
            // 
            this.btn_Price.BackColor = System.Drawing.Color.White;
            this.btn_Price.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btn_Price.FlatAppearance.BorderSize = 0;
            this.btn_Price.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Price.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Price.ForeColor = System.Drawing.Color.DimGray;
            this.btn_Price.Location = new System.Drawing.Point(202, 1);
            this.btn_Price.Name = "btn_Price";
            this.btn_Price.Size = new System.Drawing.Size(200, 44);
            this.btn_Price.TabIndex = 2;
            this.btn_Price.Text = "第二步：基准价计算公式";
            this.btn_Price.UseVisualStyleBackColor = false;
            this.btn_Price.Click += new System.EventHandler(this.btn_Price_Click);
            // 
            // btn_Range
            // 
            this.btn_Range.BackColor = System.Drawing.Color.White;
            this.btn_Range.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btn_Range.FlatAppearance.BorderSize = 0;
            this.btn_Range.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Range.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Range.ForeColor = System.Drawing.Color.DimGray;
            this.btn_Range.Location = new System.Drawing.Point(1, 1);
            this.btn_Range.Name = "btn_Range";
            this.btn_Range.Size = new System.Drawing.Size(200, 44);
            this.btn_Range.TabIndex = 14;
            this.btn_Range.Text = "第一步：基准价取样范围";
            this.btn_Range.UseVisualStyleBackColor = false;
            this.btn_Range.Click += new System.EventHandler(this.btn_Range_Click);
            // 
            // panel16
            // 
            this.panel16.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.panel16.Location = new System.Drawing.Point(604, 1);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(281, 44);
            this.panel16.TabIndex = 13;
            // 
            // pan_Range
            // 
            this.pan_Range.BackColor = System.Drawing.Color.Transparent;
            this.pan_Range.Controls.Add(this.pnlExRangeMenu);
            this.pan_Range.Controls.Add(this.pan_RangeLine);
            this.pan_Range.Controls.Add(this.pan_Range_LimitRange);
            this.pan_Range.Controls.Add(this.pan_Range_Count);
            this.pan_Range.Controls.Add(this.pan_Range_Scatter);
            this.pan_Range.Controls.Add(this.pan_Range_Other);
            this.pan_Range.Location = new System.Drawing.Point(0, 61);
            this.pan_Range.Name = "pan_Range";
            this.pan_Range.Size = new System.Drawing.Size(885, 390);
            this.pan_Range.TabIndex = 7;
            // 
            // pnlExRangeMenu
            // 
            tbRS.LineWidth = 1F;
            tbRS.ShowBottomLine = false;
            tbRS.ShowLeftLine = false;
            tbRS.ShowRightLine = false;
            tbRS.ShowTopLine = false;
            this.pnlExRangeMenu.BorderRenderStyle = tbRS;
            this.pnlExRangeMenu.Controls.Add(this.uc_RangeOther);
            this.pnlExRangeMenu.Controls.Add(this.uc_RangeLimit);
            this.pnlExRangeMenu.Controls.Add(this.uc_RangeScatter);
            this.pnlExRangeMenu.Controls.Add(this.uc_RangeCount);
            this.pnlExRangeMenu.Location = new System.Drawing.Point(22, 0);
            this.pnlExRangeMenu.Name = "pnlExRangeMenu";
            this.pnlExRangeMenu.Size = new System.Drawing.Size(843, 30);
            this.pnlExRangeMenu.TabIndex = 15;
            // 
            // uc_RangeOther
            // 
            this.uc_RangeOther.BackColor = System.Drawing.Color.White;
            this.uc_RangeOther.Dock = System.Windows.Forms.DockStyle.Left;
            this.uc_RangeOther.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uc_RangeOther.IsSelected = false;
            this.uc_RangeOther.Location = new System.Drawing.Point(387, 0);
            this.uc_RangeOther.Margin = new System.Windows.Forms.Padding(0);
            this.uc_RangeOther.Name = "uc_RangeOther";
            this.uc_RangeOther.RadioButtonName = "其  他";
            this.uc_RangeOther.Size = new System.Drawing.Size(77, 30);
            this.uc_RangeOther.TabIndex = 14;
            this.uc_RangeOther.defineEenterHandler += new System.EventHandler(this.btn_RangeOther_Click);
            // 
            // uc_RangeLimit
            // 
            this.uc_RangeLimit.BackColor = System.Drawing.Color.White;
            this.uc_RangeLimit.Dock = System.Windows.Forms.DockStyle.Left;
            this.uc_RangeLimit.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uc_RangeLimit.IsSelected = false;
            this.uc_RangeLimit.Location = new System.Drawing.Point(220, 0);
            this.uc_RangeLimit.Margin = new System.Windows.Forms.Padding(0);
            this.uc_RangeLimit.Name = "uc_RangeLimit";
            this.uc_RangeLimit.RadioButtonName = "离散度限制范围";
            this.uc_RangeLimit.Size = new System.Drawing.Size(167, 30);
            this.uc_RangeLimit.TabIndex = 13;
            this.uc_RangeLimit.defineEenterHandler += new System.EventHandler(this.btn_RangeLimit_Click);
            // 
            // uc_RangeScatter
            // 
            this.uc_RangeScatter.BackColor = System.Drawing.Color.White;
            this.uc_RangeScatter.Dock = System.Windows.Forms.DockStyle.Left;
            this.uc_RangeScatter.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uc_RangeScatter.IsSelected = false;
            this.uc_RangeScatter.Location = new System.Drawing.Point(111, 0);
            this.uc_RangeScatter.Margin = new System.Windows.Forms.Padding(0);
            this.uc_RangeScatter.Name = "uc_RangeScatter";
            this.uc_RangeScatter.RadioButtonName = "离散度";
            this.uc_RangeScatter.Size = new System.Drawing.Size(109, 30);
            this.uc_RangeScatter.TabIndex = 12;
            this.uc_RangeScatter.defineEenterHandler += new System.EventHandler(this.btn_RangeScatter_Click);
            // 
            // uc_RangeCount
            // 
            this.uc_RangeCount.BackColor = System.Drawing.Color.White;
            this.uc_RangeCount.Dock = System.Windows.Forms.DockStyle.Left;
            this.uc_RangeCount.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uc_RangeCount.IsSelected = false;
            this.uc_RangeCount.Location = new System.Drawing.Point(0, 0);
            this.uc_RangeCount.Margin = new System.Windows.Forms.Padding(0);
            this.uc_RangeCount.Name = "uc_RangeCount";
            this.uc_RangeCount.RadioButtonName = "数  量";
            this.uc_RangeCount.Size = new System.Drawing.Size(111, 30);
            this.uc_RangeCount.TabIndex = 11;
            this.uc_RangeCount.defineEenterHandler += new System.EventHandler(this.btn_RangeCount_Click);
            // 
            // pan_RangeLine
            // 
            this.pan_RangeLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pan_RangeLine.BackColor = System.Drawing.SystemColors.Highlight;
            this.pan_RangeLine.Location = new System.Drawing.Point(22, 36);
            this.pan_RangeLine.Name = "pan_RangeLine";
            this.pan_RangeLine.Size = new System.Drawing.Size(843, 1);
            this.pan_RangeLine.TabIndex = 5;
            // 
            // pan_Range_LimitRange
            // 
            this.pan_Range_LimitRange.Controls.Add(this.panel8);
            this.pan_Range_LimitRange.Controls.Add(this.panel13);
            this.pan_Range_LimitRange.Location = new System.Drawing.Point(22, 37);
            this.pan_Range_LimitRange.Name = "pan_Range_LimitRange";
            this.pan_Range_LimitRange.Size = new System.Drawing.Size(843, 345);
            this.pan_Range_LimitRange.TabIndex = 10;
            // 
            // panel8
            // 
            this.panel8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panel8.Controls.Add(this.tbLimitScore);
            this.panel8.Controls.Add(this.label59);
            this.panel8.Controls.Add(this.label60);
            this.panel8.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel8.Location = new System.Drawing.Point(0, 313);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(802, 32);
            this.panel8.TabIndex = 13;
            // 
            // tbLimitScore
            // 
            this.tbLimitScore.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbLimitScore.Location = new System.Drawing.Point(350, 3);
            this.tbLimitScore.Name = "tbLimitScore";
            this.tbLimitScore.Size = new System.Drawing.Size(46, 26);
            this.tbLimitScore.TabIndex = 5;
            this.tbLimitScore.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbLimitScore.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsDoubleUnnegative_KeyPress);
            this.tbLimitScore.Leave += new System.EventHandler(this.TextBoxIsDouble_Leave);
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label59.Location = new System.Drawing.Point(399, 6);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(37, 20);
            this.label59.TabIndex = 4;
            this.label59.Text = "分。";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label60.Location = new System.Drawing.Point(3, 6);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(345, 20);
            this.label60.TabIndex = 3;
            this.label60.Text = "去掉的最高或最低的评标价不参与基准价计算，得分为";
            // 
            // panel13
            // 
            this.panel13.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel13.AutoScroll = true;
            this.panel13.Controls.Add(this.panel14);
            this.panel13.Location = new System.Drawing.Point(0, 2);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(843, 310);
            this.panel13.TabIndex = 0;
            // 
            // panel14
            // 
            this.panel14.BackColor = System.Drawing.Color.Transparent;
            this.panel14.Controls.Add(this.panel17);
            this.panel14.Controls.Add(this.panel18);
            this.panel14.Controls.Add(this.panel19);
            this.panel14.Controls.Add(this.panel23);
            this.panel14.Controls.Add(this.panel28);
            this.panel14.Location = new System.Drawing.Point(0, 0);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(823, 552);
            this.panel14.TabIndex = 1;
            // 
            // panel17
            // 
            this.panel17.Controls.Add(this.lbLimitCount);
            this.panel17.Controls.Add(this.lbLimitCountBack);
            this.panel17.Controls.Add(this.label63);
            this.panel17.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel17.Location = new System.Drawing.Point(0, 411);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(431, 32);
            this.panel17.TabIndex = 11;
            // 
            // lbLimitCount
            // 
            this.lbLimitCount.AutoSize = true;
            this.lbLimitCount.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbLimitCount.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lbLimitCount.Location = new System.Drawing.Point(122, 7);
            this.lbLimitCount.Name = "lbLimitCount";
            this.lbLimitCount.Size = new System.Drawing.Size(37, 19);
            this.lbLimitCount.TabIndex = 3;
            this.lbLimitCount.Text = "家时";
            // 
            // lbLimitCountBack
            // 
            this.lbLimitCountBack.AutoSize = true;
            this.lbLimitCountBack.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbLimitCountBack.Location = new System.Drawing.Point(154, 6);
            this.lbLimitCountBack.Name = "lbLimitCountBack";
            this.lbLimitCountBack.Size = new System.Drawing.Size(37, 20);
            this.lbLimitCountBack.TabIndex = 2;
            this.lbLimitCountBack.Text = "家时";
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label63.Location = new System.Drawing.Point(4, 6);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(121, 20);
            this.label63.TabIndex = 1;
            this.label63.Text = "当有效供应商等于";
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.tbLimitCount);
            this.panel18.Controls.Add(this.label64);
            this.panel18.Controls.Add(this.label65);
            this.panel18.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel18.Location = new System.Drawing.Point(0, 0);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(431, 32);
            this.panel18.TabIndex = 10;
            // 
            // tbLimitCount
            // 
            this.tbLimitCount.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbLimitCount.Location = new System.Drawing.Point(122, 3);
            this.tbLimitCount.Name = "tbLimitCount";
            this.tbLimitCount.Size = new System.Drawing.Size(46, 26);
            this.tbLimitCount.TabIndex = 5;
            this.tbLimitCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbLimitCount.TextChanged += new System.EventHandler(this.LimitTextBox_TextChanged);
            this.tbLimitCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsInt32_KeyPress);
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label64.Location = new System.Drawing.Point(168, 6);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(37, 20);
            this.label64.TabIndex = 3;
            this.label64.Text = "家时";
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label65.Location = new System.Drawing.Point(4, 6);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(121, 20);
            this.label65.TabIndex = 1;
            this.label65.Text = "当有效供应商大于";
            // 
            // panel19
            // 
            this.panel19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panel19.BackColor = System.Drawing.Color.White;
            this.panel19.Controls.Add(this.groupBox3);
            this.panel19.Controls.Add(this.label75);
            this.panel19.Location = new System.Drawing.Point(38, 442);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(784, 108);
            this.panel19.TabIndex = 9;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.panel20);
            this.groupBox3.Controls.Add(this.panel21);
            this.groupBox3.Controls.Add(this.panel22);
            this.groupBox3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox3.Location = new System.Drawing.Point(63, -4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(718, 110);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            // 
            // panel20
            // 
            this.panel20.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel20.BackColor = System.Drawing.Color.Black;
            this.panel20.Controls.Add(this.groupBox4);
            this.panel20.Location = new System.Drawing.Point(2, 75);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(714, 34);
            this.panel20.TabIndex = 17;
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.BackColor = System.Drawing.Color.White;
            this.groupBox4.Controls.Add(this.plLimitCountReduceBack);
            this.groupBox4.Controls.Add(this.lbLimitCountReduce);
            this.groupBox4.Controls.Add(this.cbLimitTenth);
            this.groupBox4.Controls.Add(this.label69);
            this.groupBox4.Controls.Add(this.label70);
            this.groupBox4.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox4.Location = new System.Drawing.Point(-2, -9);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(718, 44);
            this.groupBox4.TabIndex = 8;
            this.groupBox4.TabStop = false;
            // 
            // plLimitCountReduceBack
            // 
            this.plLimitCountReduceBack.Controls.Add(this.label67);
            this.plLimitCountReduceBack.Controls.Add(this.tbLimitTenth);
            this.plLimitCountReduceBack.Controls.Add(this.label68);
            this.plLimitCountReduceBack.Location = new System.Drawing.Point(225, 11);
            this.plLimitCountReduceBack.Name = "plLimitCountReduceBack";
            this.plLimitCountReduceBack.Size = new System.Drawing.Size(266, 31);
            this.plLimitCountReduceBack.TabIndex = 13;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label67.Location = new System.Drawing.Point(4, 5);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(149, 20);
            this.label67.TabIndex = 14;
            this.label67.Text = "个有效评标价平均值的";
            // 
            // tbLimitTenth
            // 
            this.tbLimitTenth.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbLimitTenth.Location = new System.Drawing.Point(157, 2);
            this.tbLimitTenth.Name = "tbLimitTenth";
            this.tbLimitTenth.Size = new System.Drawing.Size(46, 26);
            this.tbLimitTenth.TabIndex = 13;
            this.tbLimitTenth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbLimitTenth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsDoubleUnnegative_KeyPress);
            this.tbLimitTenth.Leave += new System.EventHandler(this.TextBoxIsDouble_Leave);
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label68.Location = new System.Drawing.Point(203, 5);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(21, 20);
            this.label68.TabIndex = 12;
            this.label68.Text = "%";
            // 
            // lbLimitCountReduce
            // 
            this.lbLimitCountReduce.AutoSize = true;
            this.lbLimitCountReduce.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbLimitCountReduce.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lbLimitCountReduce.Location = new System.Drawing.Point(187, 18);
            this.lbLimitCountReduce.Name = "lbLimitCountReduce";
            this.lbLimitCountReduce.Size = new System.Drawing.Size(37, 19);
            this.lbLimitCountReduce.TabIndex = 12;
            this.lbLimitCountReduce.Text = "家时";
            // 
            // cbLimitTenth
            // 
            this.cbLimitTenth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLimitTenth.FormattingEnabled = true;
            this.cbLimitTenth.Items.AddRange(new object[] {
            "大于等于",
            "大于"});
            this.cbLimitTenth.Location = new System.Drawing.Point(70, 12);
            this.cbLimitTenth.Name = "cbLimitTenth";
            this.cbLimitTenth.Size = new System.Drawing.Size(81, 28);
            this.cbLimitTenth.TabIndex = 9;
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label69.Location = new System.Drawing.Point(152, 16);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(37, 20);
            this.label69.TabIndex = 7;
            this.label69.Text = "其他";
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label70.Location = new System.Drawing.Point(6, 16);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(65, 20);
            this.label70.TabIndex = 6;
            this.label70.Text = "若最高价";
            // 
            // panel21
            // 
            this.panel21.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel21.BackColor = System.Drawing.Color.Black;
            this.panel21.Controls.Add(this.groupBox5);
            this.panel21.Location = new System.Drawing.Point(2, 42);
            this.panel21.Name = "panel21";
            this.panel21.Size = new System.Drawing.Size(714, 34);
            this.panel21.TabIndex = 16;
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox5.BackColor = System.Drawing.Color.White;
            this.groupBox5.Controls.Add(this.tbLimitNinth);
            this.groupBox5.Controls.Add(this.cbLimitNinth);
            this.groupBox5.Controls.Add(this.label71);
            this.groupBox5.Controls.Add(this.label72);
            this.groupBox5.Controls.Add(this.label73);
            this.groupBox5.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox5.Location = new System.Drawing.Point(-2, -9);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(718, 44);
            this.groupBox5.TabIndex = 8;
            this.groupBox5.TabStop = false;
            // 
            // tbLimitNinth
            // 
            this.tbLimitNinth.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbLimitNinth.Location = new System.Drawing.Point(214, 13);
            this.tbLimitNinth.Name = "tbLimitNinth";
            this.tbLimitNinth.Size = new System.Drawing.Size(46, 26);
            this.tbLimitNinth.TabIndex = 10;
            this.tbLimitNinth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbLimitNinth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsDoubleUnnegative_KeyPress);
            this.tbLimitNinth.Leave += new System.EventHandler(this.TextBoxIsDouble_Leave);
            // 
            // cbLimitNinth
            // 
            this.cbLimitNinth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLimitNinth.FormattingEnabled = true;
            this.cbLimitNinth.Items.AddRange(new object[] {
            "大于等于",
            "大于"});
            this.cbLimitNinth.Location = new System.Drawing.Point(70, 12);
            this.cbLimitNinth.Name = "cbLimitNinth";
            this.cbLimitNinth.Size = new System.Drawing.Size(81, 28);
            this.cbLimitNinth.TabIndex = 9;
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label71.Location = new System.Drawing.Point(260, 16);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(21, 20);
            this.label71.TabIndex = 8;
            this.label71.Text = "%";
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label72.Location = new System.Drawing.Point(152, 16);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(65, 20);
            this.label72.TabIndex = 7;
            this.label72.Text = "次高价的";
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label73.Location = new System.Drawing.Point(6, 16);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(65, 20);
            this.label73.TabIndex = 6;
            this.label73.Text = "若最高价";
            // 
            // panel22
            // 
            this.panel22.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel22.BackColor = System.Drawing.Color.Black;
            this.panel22.Controls.Add(this.groupBox8);
            this.panel22.Location = new System.Drawing.Point(2, 9);
            this.panel22.Name = "panel22";
            this.panel22.Size = new System.Drawing.Size(714, 34);
            this.panel22.TabIndex = 10;
            // 
            // groupBox8
            // 
            this.groupBox8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox8.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox8.Controls.Add(this.label74);
            this.groupBox8.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox8.Location = new System.Drawing.Point(-2, -9);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(718, 44);
            this.groupBox8.TabIndex = 8;
            this.groupBox8.TabStop = false;
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label74.Location = new System.Drawing.Point(6, 16);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(275, 20);
            this.label74.TabIndex = 2;
            this.label74.Text = "当满足以下选中的情况时，去掉最高评标价";
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label75.Location = new System.Drawing.Point(3, 44);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(65, 20);
            this.label75.TabIndex = 6;
            this.label75.Text = "条件一：";
            // 
            // panel23
            // 
            this.panel23.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panel23.BackColor = System.Drawing.Color.Transparent;
            this.panel23.Controls.Add(this.groupBox9);
            this.panel23.Controls.Add(this.label83);
            this.panel23.Location = new System.Drawing.Point(38, 31);
            this.panel23.Name = "panel23";
            this.panel23.Size = new System.Drawing.Size(784, 108);
            this.panel23.TabIndex = 8;
            // 
            // groupBox9
            // 
            this.groupBox9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox9.BackColor = System.Drawing.Color.Transparent;
            this.groupBox9.Controls.Add(this.panel24);
            this.groupBox9.Controls.Add(this.panel26);
            this.groupBox9.Controls.Add(this.panel27);
            this.groupBox9.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox9.Location = new System.Drawing.Point(63, -4);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(718, 110);
            this.groupBox9.TabIndex = 5;
            this.groupBox9.TabStop = false;
            // 
            // panel24
            // 
            this.panel24.Controls.Add(this.label76);
            this.panel24.Location = new System.Drawing.Point(5, 75);
            this.panel24.Name = "panel24";
            this.panel24.Size = new System.Drawing.Size(471, 32);
            this.panel24.TabIndex = 6;
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label76.Location = new System.Drawing.Point(4, 6);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(471, 20);
            this.label76.TabIndex = 1;
            this.label76.Text = "若符合条件一的有效评标价数量不足一家，则当前条件下的限制范围无效！";
            // 
            // panel26
            // 
            this.panel26.Controls.Add(this.tbLimitSecond);
            this.panel26.Controls.Add(this.cbLimitSecond);
            this.panel26.Controls.Add(this.label77);
            this.panel26.Controls.Add(this.label78);
            this.panel26.Controls.Add(this.label79);
            this.panel26.Location = new System.Drawing.Point(5, 44);
            this.panel26.Name = "panel26";
            this.panel26.Size = new System.Drawing.Size(431, 32);
            this.panel26.TabIndex = 3;
            // 
            // tbLimitSecond
            // 
            this.tbLimitSecond.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbLimitSecond.Location = new System.Drawing.Point(199, 3);
            this.tbLimitSecond.Name = "tbLimitSecond";
            this.tbLimitSecond.Size = new System.Drawing.Size(46, 26);
            this.tbLimitSecond.TabIndex = 5;
            this.tbLimitSecond.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbLimitSecond.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsDoubleUnnegative_KeyPress);
            this.tbLimitSecond.Leave += new System.EventHandler(this.TextBoxIsDouble_Leave);
            // 
            // cbLimitSecond
            // 
            this.cbLimitSecond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLimitSecond.FormattingEnabled = true;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
        }

        #endregion
    }
}
