namespace WELRITEC.StructuralIndicators
{
    partial class FrmPriceFormulaRALVOBEX
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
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
            this.pan_Score = new System.Windows.Forms.Panel();
            this.pnlExScoreMenu = new Comm.Controls.VCL.PanelEx();
            this.uc_Score_Offset = new UseControlRadioButton.UserControlRadioButton();
            this.uc_Score_Price = new UseControlRadioButton.UserControlRadioButton();
            this.uc_Score_Range = new UseControlRadioButton.UserControlRadioButton();
            this.uc_Score_Line = new UseControlRadioButton.UserControlRadioButton();
            this.uc_Score_Cost = new UseControlRadioButton.UserControlRadioButton();
            this.pan_LineScore = new System.Windows.Forms.Panel();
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
            this.pan_Score_Line = new System.Windows.Forms.Panel();
            this.txtScoreLineDeviateRatePoint = new System.Windows.Forms.TextBox();
            this.label56 = new System.Windows.Forms.Label();
            this.panel34 = new System.Windows.Forms.Panel();
            this.lblLowestScore = new System.Windows.Forms.Label();
            this.txtLowestScore = new System.Windows.Forms.TextBox();
            this.lblMaxReduceScore = new System.Windows.Forms.Label();
            this.txtMaxReduceScore = new System.Windows.Forms.TextBox();
            this.rbLowestScore = new UseControlRadioButton.UserControlRadioButton();
            this.rbMaxReduceScore = new UseControlRadioButton.UserControlRadioButton();
            this.gb1_Score_Line = new System.Windows.Forms.GroupBox();
            this.flpScoreLineHighDeviate = new System.Windows.Forms.FlowLayoutPanel();
            this.pan_Score_Line_FLP1_lb1 = new System.Windows.Forms.Label();
            this.pan1_Score_Line = new System.Windows.Forms.Panel();
            this.label99 = new System.Windows.Forms.Label();
            this.lb1_Score_Line = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.gb2_Score_Line = new System.Windows.Forms.GroupBox();
            this.flpScoreLineLowDeviate = new System.Windows.Forms.FlowLayoutPanel();
            this.pan_Score_Line_FLP2_lb1 = new System.Windows.Forms.Label();
            this.pan2_Score_Line = new System.Windows.Forms.Panel();
            this.label36 = new System.Windows.Forms.Label();
            this.lb2_Score_Line = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.pnlRangeType = new Comm.Controls.VCL.PanelEx();
            this.pnlRangeTypeConditionOtherScore = new System.Windows.Forms.Panel();
            this.lblConditionOtherScoreFive = new System.Windows.Forms.Label();
            this.lblConditionOtherScoreForth = new System.Windows.Forms.Label();
            this.lblConditionOtherScoreThird = new System.Windows.Forms.Label();
            this.lblConditionOtherScoreSecond = new System.Windows.Forms.Label();
            this.txtScoreLineOtherDeviateRangeBaseScore = new System.Windows.Forms.TextBox();
            this.txtScoreLineInDeviateRangeScore = new System.Windows.Forms.TextBox();
            this.txtScoreLineDeviateRangeMax = new System.Windows.Forms.TextBox();
            this.txtScoreLineDeviateRangeMin = new System.Windows.Forms.TextBox();
            this.lblConditionOtherScoreFirst = new System.Windows.Forms.Label();
            this.pnlRangeTypeFullScore = new System.Windows.Forms.Panel();
            this.lblRangeTypeFullScore = new System.Windows.Forms.Label();
            this.pnlRangeTypeConditionFullScore = new System.Windows.Forms.Panel();
            this.lblConditionFullScoreThird = new System.Windows.Forms.Label();
            this.lblConditionFullScoreSecond = new System.Windows.Forms.Label();
            this.txtFullScoreLineDeviateRangeMax = new System.Windows.Forms.TextBox();
            this.txtFullScoreLineDeviateRangeMin = new System.Windows.Forms.TextBox();
            this.lblConditionFullScoreFirst = new System.Windows.Forms.Label();
            this.pnlDefaultRangeType = new System.Windows.Forms.Panel();
            this.rbRangeTypeConditionOtherScore = new UseControlRadioButton.UserControlRadioButton();
            this.rbRangeTypeConditionFullScore = new UseControlRadioButton.UserControlRadioButton();
            this.rbRangeTypeFullScore = new UseControlRadioButton.UserControlRadioButton();
            this.pnlSplit = new System.Windows.Forms.Panel();
            this.pan_Score_Line_cb3 = new System.Windows.Forms.ComboBox();
            this.pan_Score_Line_cb2 = new System.Windows.Forms.ComboBox();
            this.pan_Score_Line_cb1 = new System.Windows.Forms.ComboBox();
            this.txtScoreLinePriceScorePoint = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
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
            this.pan_Range = new System.Windows.Forms.Panel();
            this.pnlExRangeMenu = new Comm.Controls.VCL.PanelEx();
            this.uc_RangeOther = new UseControlRadioButton.UserControlRadioButton();
            this.uc_SequentialispersionMethod = new UseControlRadioButton.UserControlRadioButton();
            this.uc_RangeLimit = new UseControlRadioButton.UserControlRadioButton();
            this.uc_RangeScatter = new UseControlRadioButton.UserControlRadioButton();
            this.uc_RangeCount = new UseControlRadioButton.UserControlRadioButton();
            this.pan_RangeLine = new System.Windows.Forms.Panel();
            this.pan_Range_SequentialiSpersionMethod = new System.Windows.Forms.Panel();
            this.panel36 = new System.Windows.Forms.Panel();
            this.panel37 = new System.Windows.Forms.Panel();
            this.panel39 = new System.Windows.Forms.Panel();
            this.tbSSMLimitCount = new System.Windows.Forms.TextBox();
            this.label101 = new System.Windows.Forms.Label();
            this.label102 = new System.Windows.Forms.Label();
            this.panel49 = new System.Windows.Forms.Panel();
            this.groupBox25 = new System.Windows.Forms.GroupBox();
            this.panel51 = new System.Windows.Forms.Panel();
            this.groupBox27 = new System.Windows.Forms.GroupBox();
            this.label51 = new System.Windows.Forms.Label();
            this.cmbSSMTwo = new System.Windows.Forms.ComboBox();
            this.tbSSMTwo = new System.Windows.Forms.TextBox();
            this.label123 = new System.Windows.Forms.Label();
            this.label124 = new System.Windows.Forms.Label();
            this.panel52 = new System.Windows.Forms.Panel();
            this.groupBox28 = new System.Windows.Forms.GroupBox();
            this.label27 = new System.Windows.Forms.Label();
            this.cmbSSMOne = new System.Windows.Forms.ComboBox();
            this.tbSSMOne = new System.Windows.Forms.TextBox();
            this.label125 = new System.Windows.Forms.Label();
            this.label126 = new System.Windows.Forms.Label();
            this.panel53 = new System.Windows.Forms.Panel();
            this.groupBox29 = new System.Windows.Forms.GroupBox();
            this.lblSequentialispersionMethodTig = new System.Windows.Forms.Label();
            this.panel56 = new System.Windows.Forms.Panel();
            this.groupBox32 = new System.Windows.Forms.GroupBox();
            this.label52 = new System.Windows.Forms.Label();
            this.cmbSSMThree = new System.Windows.Forms.ComboBox();
            this.tbSSMThree = new System.Windows.Forms.TextBox();
            this.label132 = new System.Windows.Forms.Label();
            this.label133 = new System.Windows.Forms.Label();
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
            this.pan_Price_Evaluate = new System.Windows.Forms.Panel();
            this.pan_Price_Evaluate_tb1 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.pan_Price_Evaluate_rb3 = new System.Windows.Forms.RadioButton();
            this.pan_Price_Evaluate_rb2 = new System.Windows.Forms.RadioButton();
            this.pan_Price_Evaluate_rb1 = new System.Windows.Forms.RadioButton();
            this.pan_Price_Dynimac = new System.Windows.Forms.Panel();
            this.tbDynamicDecimal = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.flpDynamicContainer = new System.Windows.Forms.FlowLayoutPanel();
            this.panel33 = new System.Windows.Forms.Panel();
            this.lbDynamicAdd = new System.Windows.Forms.Label();
            this.label100 = new System.Windows.Forms.Label();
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
            this.pan.SuspendLayout();
            this.panel25.SuspendLayout();
            this.gb.SuspendLayout();
            this.pan_Tile.SuspendLayout();
            this.pan_Score.SuspendLayout();
            this.pnlExScoreMenu.SuspendLayout();
            this.pan_Score_Range.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pan_Score_Range_flp2.SuspendLayout();
            this.panel6.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.pan_Score_Range_flp1.SuspendLayout();
            this.panel7.SuspendLayout();
            this.pan_Score_Line.SuspendLayout();
            this.panel34.SuspendLayout();
            this.gb1_Score_Line.SuspendLayout();
            this.flpScoreLineHighDeviate.SuspendLayout();
            this.pan1_Score_Line.SuspendLayout();
            this.gb2_Score_Line.SuspendLayout();
            this.flpScoreLineLowDeviate.SuspendLayout();
            this.pan2_Score_Line.SuspendLayout();
            this.pnlRangeType.SuspendLayout();
            this.pnlRangeTypeConditionOtherScore.SuspendLayout();
            this.pnlRangeTypeFullScore.SuspendLayout();
            this.pnlRangeTypeConditionFullScore.SuspendLayout();
            this.pnlDefaultRangeType.SuspendLayout();
            this.pan_Score_Offset.SuspendLayout();
            this.pan_Score_Price.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.pan_Score_Price_flp2.SuspendLayout();
            this.panel10.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.pan_Score_Price_flp1.SuspendLayout();
            this.panel11.SuspendLayout();
            this.pan_Score_Cost.SuspendLayout();
            this.pan_Range.SuspendLayout();
            this.pnlExRangeMenu.SuspendLayout();
            this.pan_Range_SequentialiSpersionMethod.SuspendLayout();
            this.panel36.SuspendLayout();
            this.panel37.SuspendLayout();
            this.panel39.SuspendLayout();
            this.panel49.SuspendLayout();
            this.groupBox25.SuspendLayout();
            this.panel51.SuspendLayout();
            this.groupBox27.SuspendLayout();
            this.panel52.SuspendLayout();
            this.groupBox28.SuspendLayout();
            this.panel53.SuspendLayout();
            this.groupBox29.SuspendLayout();
            this.panel56.SuspendLayout();
            this.groupBox32.SuspendLayout();
            this.pan_Range_Count.SuspendLayout();
            this.gb_Range_Condition.SuspendLayout();
            this.gb_button.SuspendLayout();
            this.pl_Range_Condition.SuspendLayout();
            this.pan_Range_Scatter.SuspendLayout();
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
            this.pan_Range_Other.SuspendLayout();
            this.pan_Range_Other_pl1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pan_Price.SuspendLayout();
            this.pnlExPriceMenu.SuspendLayout();
            this.pan_Price_Evaluate.SuspendLayout();
            this.pan_Price_Dynimac.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.panel33.SuspendLayout();
            this.pan_Price_Figure.SuspendLayout();
            this.pan_Price_AddWeight.SuspendLayout();
            this.pan_Price_AddWeight_pl1.SuspendLayout();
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
            this.pan.Size = new System.Drawing.Size(926, 630);
            this.pan.TabIndex = 1;
            // 
            // panel25
            // 
            this.panel25.BackColor = System.Drawing.Color.White;
            this.panel25.Controls.Add(this.btn_ok);
            this.panel25.Controls.Add(this.btn_cancel);
            this.panel25.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel25.Location = new System.Drawing.Point(0, 585);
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
            this.btn_ok.Location = new System.Drawing.Point(384, 4);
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
            this.gb.Controls.Add(this.pan_Score);
            this.gb.Controls.Add(this.pan_Price);
            this.gb.Location = new System.Drawing.Point(20, 15);
            this.gb.Name = "gb";
            this.gb.Size = new System.Drawing.Size(886, 555);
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
            // pan_Score
            // 
            this.pan_Score.BackColor = System.Drawing.Color.Transparent;
            this.pan_Score.Controls.Add(this.pnlExScoreMenu);
            this.pan_Score.Controls.Add(this.pan_LineScore);
            this.pan_Score.Controls.Add(this.pan_Score_Range);
            this.pan_Score.Controls.Add(this.pan_Score_Line);
            this.pan_Score.Controls.Add(this.pan_Score_Offset);
            this.pan_Score.Controls.Add(this.pan_Score_Price);
            this.pan_Score.Controls.Add(this.pan_Score_Cost);
            this.pan_Score.Location = new System.Drawing.Point(0, 61);
            this.pan_Score.Name = "pan_Score";
            this.pan_Score.Size = new System.Drawing.Size(885, 490);
            this.pan_Score.TabIndex = 9;
            // 
            // pnlExScoreMenu
            // 
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlExScoreMenu.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlExScoreMenu.Controls.Add(this.uc_Score_Offset);
            this.pnlExScoreMenu.Controls.Add(this.uc_Score_Price);
            this.pnlExScoreMenu.Controls.Add(this.uc_Score_Range);
            this.pnlExScoreMenu.Controls.Add(this.uc_Score_Line);
            this.pnlExScoreMenu.Controls.Add(this.uc_Score_Cost);
            this.pnlExScoreMenu.Location = new System.Drawing.Point(22, 3);
            this.pnlExScoreMenu.Name = "pnlExScoreMenu";
            this.pnlExScoreMenu.Size = new System.Drawing.Size(843, 30);
            this.pnlExScoreMenu.TabIndex = 33;
            // 
            // uc_Score_Offset
            // 
            this.uc_Score_Offset.BackColor = System.Drawing.Color.White;
            this.uc_Score_Offset.Dock = System.Windows.Forms.DockStyle.Left;
            this.uc_Score_Offset.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uc_Score_Offset.IsSelected = false;
            this.uc_Score_Offset.Location = new System.Drawing.Point(495, 0);
            this.uc_Score_Offset.Margin = new System.Windows.Forms.Padding(0);
            this.uc_Score_Offset.Name = "uc_Score_Offset";
            this.uc_Score_Offset.RadioButtonName = "偏差率法";
            this.uc_Score_Offset.Size = new System.Drawing.Size(97, 30);
            this.uc_Score_Offset.TabIndex = 32;
            this.uc_Score_Offset.defineEenterHandler += new System.EventHandler(this.btn_Score_Offset_Click);
            // 
            // uc_Score_Price
            // 
            this.uc_Score_Price.BackColor = System.Drawing.Color.White;
            this.uc_Score_Price.Dock = System.Windows.Forms.DockStyle.Left;
            this.uc_Score_Price.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uc_Score_Price.IsSelected = false;
            this.uc_Score_Price.Location = new System.Drawing.Point(367, 0);
            this.uc_Score_Price.Margin = new System.Windows.Forms.Padding(0);
            this.uc_Score_Price.Name = "uc_Score_Price";
            this.uc_Score_Price.RadioButtonName = "价格偏离法";
            this.uc_Score_Price.Size = new System.Drawing.Size(128, 30);
            this.uc_Score_Price.TabIndex = 31;
            this.uc_Score_Price.defineEenterHandler += new System.EventHandler(this.btn_Score_Price_Click);
            // 
            // uc_Score_Range
            // 
            this.uc_Score_Range.BackColor = System.Drawing.Color.White;
            this.uc_Score_Range.Dock = System.Windows.Forms.DockStyle.Left;
            this.uc_Score_Range.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uc_Score_Range.IsSelected = false;
            this.uc_Score_Range.Location = new System.Drawing.Point(239, 0);
            this.uc_Score_Range.Margin = new System.Windows.Forms.Padding(0);
            this.uc_Score_Range.Name = "uc_Score_Range";
            this.uc_Score_Range.RadioButtonName = "区间偏离法";
            this.uc_Score_Range.Size = new System.Drawing.Size(128, 30);
            this.uc_Score_Range.TabIndex = 30;
            this.uc_Score_Range.defineEenterHandler += new System.EventHandler(this.btn_Score_Range_Click);
            // 
            // uc_Score_Line
            // 
            this.uc_Score_Line.BackColor = System.Drawing.Color.White;
            this.uc_Score_Line.Dock = System.Windows.Forms.DockStyle.Left;
            this.uc_Score_Line.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uc_Score_Line.IsSelected = false;
            this.uc_Score_Line.Location = new System.Drawing.Point(111, 0);
            this.uc_Score_Line.Margin = new System.Windows.Forms.Padding(0);
            this.uc_Score_Line.Name = "uc_Score_Line";
            this.uc_Score_Line.RadioButtonName = "直线插值法";
            this.uc_Score_Line.Size = new System.Drawing.Size(128, 30);
            this.uc_Score_Line.TabIndex = 29;
            this.uc_Score_Line.defineEenterHandler += new System.EventHandler(this.btn_Score_Line_Click);
            // 
            // uc_Score_Cost
            // 
            this.uc_Score_Cost.BackColor = System.Drawing.Color.White;
            this.uc_Score_Cost.Dock = System.Windows.Forms.DockStyle.Left;
            this.uc_Score_Cost.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uc_Score_Cost.IsSelected = false;
            this.uc_Score_Cost.Location = new System.Drawing.Point(0, 0);
            this.uc_Score_Cost.Margin = new System.Windows.Forms.Padding(0);
            this.uc_Score_Cost.Name = "uc_Score_Cost";
            this.uc_Score_Cost.RadioButtonName = "性价比法";
            this.uc_Score_Cost.Size = new System.Drawing.Size(111, 30);
            this.uc_Score_Cost.TabIndex = 28;
            this.uc_Score_Cost.defineEenterHandler += new System.EventHandler(this.btn_Score_Cost_Click);
            // 
            // pan_LineScore
            // 
            this.pan_LineScore.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pan_LineScore.BackColor = System.Drawing.SystemColors.Highlight;
            this.pan_LineScore.Location = new System.Drawing.Point(22, 36);
            this.pan_LineScore.Name = "pan_LineScore";
            this.pan_LineScore.Size = new System.Drawing.Size(843, 1);
            this.pan_LineScore.TabIndex = 5;
            // 
            // pan_Score_Range
            // 
            this.pan_Score_Range.Controls.Add(this.groupBox1);
            this.pan_Score_Range.Controls.Add(this.groupBox2);
            this.pan_Score_Range.Controls.Add(this.pan_Score_Range_tb5);
            this.pan_Score_Range.Controls.Add(this.pan_Score_Range_tb4);
            this.pan_Score_Range.Controls.Add(this.pan_Score_Range_tb3);
            this.pan_Score_Range.Controls.Add(this.pan_Score_Range_tb2);
            this.pan_Score_Range.Controls.Add(this.label40);
            this.pan_Score_Range.Controls.Add(this.panel9);
            this.pan_Score_Range.Controls.Add(this.pan_Score_Range_cb3);
            this.pan_Score_Range.Controls.Add(this.pan_Score_Range_cb2);
            this.pan_Score_Range.Controls.Add(this.pan_Score_Range_cb1);
            this.pan_Score_Range.Controls.Add(this.pan_Score_Range_tb1);
            this.pan_Score_Range.Controls.Add(this.label41);
            this.pan_Score_Range.Controls.Add(this.label43);
            this.pan_Score_Range.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pan_Score_Range.Location = new System.Drawing.Point(22, 37);
            this.pan_Score_Range.Name = "pan_Score_Range";
            this.pan_Score_Range.Size = new System.Drawing.Size(843, 417);
            this.pan_Score_Range.TabIndex = 11;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.pan_Score_Range_flp2);
            this.groupBox1.Controls.Add(this.panel6);
            this.groupBox1.Location = new System.Drawing.Point(0, 228);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(843, 115);
            this.groupBox1.TabIndex = 30;
            this.groupBox1.TabStop = false;
            // 
            // pan_Score_Range_flp2
            // 
            this.pan_Score_Range_flp2.AutoScroll = true;
            this.pan_Score_Range_flp2.Controls.Add(this.pan_Score_Range_FLP2_lb1);
            this.pan_Score_Range_flp2.Location = new System.Drawing.Point(0, 32);
            this.pan_Score_Range_flp2.Margin = new System.Windows.Forms.Padding(30);
            this.pan_Score_Range_flp2.Name = "pan_Score_Range_flp2";
            this.pan_Score_Range_flp2.Size = new System.Drawing.Size(843, 110);
            this.pan_Score_Range_flp2.TabIndex = 5;
            // 
            // pan_Score_Range_FLP2_lb1
            // 
            this.pan_Score_Range_FLP2_lb1.AutoSize = true;
            this.pan_Score_Range_FLP2_lb1.ForeColor = System.Drawing.Color.DimGray;
            this.pan_Score_Range_FLP2_lb1.Location = new System.Drawing.Point(3, 0);
            this.pan_Score_Range_FLP2_lb1.Name = "pan_Score_Range_FLP2_lb1";
            this.pan_Score_Range_FLP2_lb1.Size = new System.Drawing.Size(832, 48);
            this.pan_Score_Range_FLP2_lb1.TabIndex = 27;
            this.pan_Score_Range_FLP2_lb1.Text = "请点击“添加条件”，设置扣（加）分条件如：偏差率低于-1%，每降低1%(含-2%)扣3分，依次类推扣至0分。";
            // 
            // panel6
            // 
            this.panel6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel6.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel6.Controls.Add(this.label31);
            this.panel6.Controls.Add(this.pan_Score_Range_lb2);
            this.panel6.Controls.Add(this.label34);
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(843, 28);
            this.panel6.TabIndex = 0;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.ForeColor = System.Drawing.Color.DimGray;
            this.label31.Location = new System.Drawing.Point(152, 4);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(391, 24);
            this.label31.TabIndex = 3;
            this.label31.Text = "当偏差率小于0时输入负值，如偏差率小于-10%";
            // 
            // pan_Score_Range_lb2
            // 
            this.pan_Score_Range_lb2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pan_Score_Range_lb2.AutoSize = true;
            this.pan_Score_Range_lb2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pan_Score_Range_lb2.Location = new System.Drawing.Point(775, 4);
            this.pan_Score_Range_lb2.Name = "pan_Score_Range_lb2";
            this.pan_Score_Range_lb2.Size = new System.Drawing.Size(82, 24);
            this.pan_Score_Range_lb2.TabIndex = 1;
            this.pan_Score_Range_lb2.Text = "添加条件";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label34.Location = new System.Drawing.Point(4, 4);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(190, 24);
            this.label34.TabIndex = 0;
            this.label34.Text = "偏差率低于百分比条件";
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.pan_Score_Range_flp1);
            this.groupBox2.Controls.Add(this.panel7);
            this.groupBox2.Location = new System.Drawing.Point(0, 116);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(843, 115);
            this.groupBox2.TabIndex = 29;
            this.groupBox2.TabStop = false;
            // 
            // pan_Score_Range_flp1
            // 
            this.pan_Score_Range_flp1.AutoScroll = true;
            this.pan_Score_Range_flp1.Controls.Add(this.pan_Score_Range_FLP1_lb1);
            this.pan_Score_Range_flp1.Location = new System.Drawing.Point(0, 32);
            this.pan_Score_Range_flp1.Margin = new System.Windows.Forms.Padding(30);
            this.pan_Score_Range_flp1.Name = "pan_Score_Range_flp1";
            this.pan_Score_Range_flp1.Size = new System.Drawing.Size(843, 80);
            this.pan_Score_Range_flp1.TabIndex = 5;
            // 
            // pan_Score_Range_FLP1_lb1
            // 
            this.pan_Score_Range_FLP1_lb1.AutoSize = true;
            this.pan_Score_Range_FLP1_lb1.ForeColor = System.Drawing.Color.DimGray;
            this.pan_Score_Range_FLP1_lb1.Location = new System.Drawing.Point(3, 0);
            this.pan_Score_Range_FLP1_lb1.Name = "pan_Score_Range_FLP1_lb1";
            this.pan_Score_Range_FLP1_lb1.Size = new System.Drawing.Size(834, 48);
            this.pan_Score_Range_FLP1_lb1.TabIndex = 27;
            this.pan_Score_Range_FLP1_lb1.Text = "请点击“添加条件”，设置扣（加）分条件如：偏差率高于0%，每增加1%(含1%)扣5分，依次类推扣至0分。";
            // 
            // panel7
            // 
            this.panel7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel7.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel7.Controls.Add(this.label66);
            this.panel7.Controls.Add(this.pan_Score_Range_lb1);
            this.panel7.Controls.Add(this.label39);
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(843, 28);
            this.panel7.TabIndex = 0;
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.ForeColor = System.Drawing.Color.DimGray;
            this.label66.Location = new System.Drawing.Point(154, 4);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(383, 24);
            this.label66.TabIndex = 4;
            this.label66.Text = "当偏差率高于0时输入正值，如偏差率大于10%";
            // 
            // pan_Score_Range_lb1
            // 
            this.pan_Score_Range_lb1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pan_Score_Range_lb1.AutoSize = true;
            this.pan_Score_Range_lb1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pan_Score_Range_lb1.Location = new System.Drawing.Point(775, 4);
            this.pan_Score_Range_lb1.Name = "pan_Score_Range_lb1";
            this.pan_Score_Range_lb1.Size = new System.Drawing.Size(82, 24);
            this.pan_Score_Range_lb1.TabIndex = 1;
            this.pan_Score_Range_lb1.Text = "添加条件";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label39.Location = new System.Drawing.Point(4, 4);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(190, 24);
            this.label39.TabIndex = 0;
            this.label39.Text = "偏差率高于百分比条件";
            // 
            // pan_Score_Range_tb5
            // 
            this.pan_Score_Range_tb5.Location = new System.Drawing.Point(536, 84);
            this.pan_Score_Range_tb5.Name = "pan_Score_Range_tb5";
            this.pan_Score_Range_tb5.Size = new System.Drawing.Size(40, 31);
            this.pan_Score_Range_tb5.TabIndex = 28;
            this.pan_Score_Range_tb5.Text = "0.00";
            this.pan_Score_Range_tb5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.pan_Score_Range_tb5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsDouble_KeyPress);
            this.pan_Score_Range_tb5.Leave += new System.EventHandler(this.TextBoxIsDouble_Leave);
            // 
            // pan_Score_Range_tb4
            // 
            this.pan_Score_Range_tb4.Location = new System.Drawing.Point(372, 84);
            this.pan_Score_Range_tb4.Name = "pan_Score_Range_tb4";
            this.pan_Score_Range_tb4.Size = new System.Drawing.Size(40, 31);
            this.pan_Score_Range_tb4.TabIndex = 27;
            this.pan_Score_Range_tb4.Text = "0.00";
            this.pan_Score_Range_tb4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.pan_Score_Range_tb4.TextChanged += new System.EventHandler(this.rangeTextBox_TextChanged);
            this.pan_Score_Range_tb4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsDouble_KeyPress);
            this.pan_Score_Range_tb4.Leave += new System.EventHandler(this.TextBoxIsDouble_Leave);

            // 
            // pan_Score_Range_tb3
            // 
            this.pan_Score_Range_tb3.Location = new System.Drawing.Point(219, 84);
            this.pan_Score_Range_tb3.Name = "pan_Score_Range_tb3";
            this.pan_Score_Range_tb3.Size = new System.Drawing.Size(40, 31);
            this.pan_Score_Range_tb3.TabIndex = 26;
            this.pan_Score_Range_tb3.Text = "0.0";
            this.pan_Score_Range_tb3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.pan_Score_Range_tb3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsDouble_KeyPress);
            this.pan_Score_Range_tb3.Leave += new System.EventHandler(this.TextBoxIsDouble_Leave);
            // 
            // pan_Score_Range_tb2
            // 
            this.pan_Score_Range_tb2.Location = new System.Drawing.Point(102, 84);
            this.pan_Score_Range_tb2.Name = "pan_Score_Range_tb2";
            this.pan_Score_Range_tb2.Size = new System.Drawing.Size(40, 31);
            this.pan_Score_Range_tb2.TabIndex = 25;
            this.pan_Score_Range_tb2.Text = "0.0";
            this.pan_Score_Range_tb2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.pan_Score_Range_tb2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsDouble_KeyPress);
            this.pan_Score_Range_tb2.Leave += new System.EventHandler(this.TextBoxIsDouble_Leave);
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(4, 87);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(903, 24);
            this.label40.TabIndex = 24;
            this.label40.Text = "偏差率范围在[             %（含）~             %（含）]之间得             分，其他区间基于             分进行扣（加）分；\r\n";
            // 
            // panel9
            // 
            this.panel9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel9.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel9.Location = new System.Drawing.Point(0, 76);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(843, 1);
            this.panel9.TabIndex = 23;
            // 
            // pan_Score_Range_cb3
            // 
            this.pan_Score_Range_cb3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pan_Score_Range_cb3.FormattingEnabled = true;
            this.pan_Score_Range_cb3.Items.AddRange(new object[] {
            "评标价",
            "评标基准价",
            "最低评标价",
            "平均评标价",
            "最高评标价"});
            this.pan_Score_Range_cb3.Location = new System.Drawing.Point(298, 8);
            this.pan_Score_Range_cb3.Name = "pan_Score_Range_cb3";
            this.pan_Score_Range_cb3.Size = new System.Drawing.Size(95, 31);
            this.pan_Score_Range_cb3.TabIndex = 13;
            // 
            // pan_Score_Range_cb2
            // 
            this.pan_Score_Range_cb2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pan_Score_Range_cb2.FormattingEnabled = true;
            this.pan_Score_Range_cb2.Items.AddRange(new object[] {
            "评标价",
            "评标基准价",
            "最低评标价",
            "平均评标价",
            "最高评标价"});
            this.pan_Score_Range_cb2.Location = new System.Drawing.Point(180, 8);
            this.pan_Score_Range_cb2.Name = "pan_Score_Range_cb2";
            this.pan_Score_Range_cb2.Size = new System.Drawing.Size(95, 31);
            this.pan_Score_Range_cb2.TabIndex = 12;
            // 
            // pan_Score_Range_cb1
            // 
            this.pan_Score_Range_cb1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pan_Score_Range_cb1.FormattingEnabled = true;
            this.pan_Score_Range_cb1.Items.AddRange(new object[] {
            "评标价",
            "评标基准价",
            "最低评标价",
            "平均评标价",
            "最高评标价"});
            this.pan_Score_Range_cb1.Location = new System.Drawing.Point(69, 8);
            this.pan_Score_Range_cb1.Name = "pan_Score_Range_cb1";
            this.pan_Score_Range_cb1.Size = new System.Drawing.Size(95, 31);
            this.pan_Score_Range_cb1.TabIndex = 11;
            // 
            // pan_Score_Range_tb1
            // 
            this.pan_Score_Range_tb1.BackColor = System.Drawing.Color.White;
            this.pan_Score_Range_tb1.Location = new System.Drawing.Point(110, 42);
            this.pan_Score_Range_tb1.Name = "pan_Score_Range_tb1";
            this.pan_Score_Range_tb1.Size = new System.Drawing.Size(40, 31);
            this.pan_Score_Range_tb1.TabIndex = 10;
            this.pan_Score_Range_tb1.Text = "2";
            this.pan_Score_Range_tb1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.pan_Score_Range_tb1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsInt32_KeyPress);
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(4, 11);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(568, 24);
            this.label41.TabIndex = 9;
            this.label41.Text = "偏差率=(                          -                          )÷                          x  100%";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(4, 45);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(394, 24);
            this.label43.TabIndex = 14;
            this.label43.Text = "得分小数位保留            位，之后一位四舍五入。";
            // 
            // pan_Score_Line
            // 
            this.pan_Score_Line.Controls.Add(this.txtScoreLineDeviateRatePoint);
            this.pan_Score_Line.Controls.Add(this.label56);
            this.pan_Score_Line.Controls.Add(this.panel34);
            this.pan_Score_Line.Controls.Add(this.gb1_Score_Line);
            this.pan_Score_Line.Controls.Add(this.gb2_Score_Line);
            this.pan_Score_Line.Controls.Add(this.pnlRangeType);
            this.pan_Score_Line.Controls.Add(this.pnlSplit);
            this.pan_Score_Line.Controls.Add(this.pan_Score_Line_cb3);
            this.pan_Score_Line.Controls.Add(this.pan_Score_Line_cb2);
            this.pan_Score_Line.Controls.Add(this.pan_Score_Line_cb1);
            this.pan_Score_Line.Controls.Add(this.txtScoreLinePriceScorePoint);
            this.pan_Score_Line.Controls.Add(this.label22);
            this.pan_Score_Line.Controls.Add(this.label26);
            this.pan_Score_Line.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pan_Score_Line.Location = new System.Drawing.Point(22, 37);
            this.pan_Score_Line.Name = "pan_Score_Line";
            this.pan_Score_Line.Size = new System.Drawing.Size(843, 450);
            this.pan_Score_Line.TabIndex = 10;
            // 
            // txtScoreLineDeviateRatePoint
            // 
            this.txtScoreLineDeviateRatePoint.BackColor = System.Drawing.Color.White;
            this.txtScoreLineDeviateRatePoint.Location = new System.Drawing.Point(553, 9);
            this.txtScoreLineDeviateRatePoint.Name = "txtScoreLineDeviateRatePoint";
            this.txtScoreLineDeviateRatePoint.Size = new System.Drawing.Size(40, 31);
            this.txtScoreLineDeviateRatePoint.TabIndex = 37;
            this.txtScoreLineDeviateRatePoint.Text = "2";
            this.txtScoreLineDeviateRatePoint.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(475, 11);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(394, 24);
            this.label56.TabIndex = 36;
            this.label56.Text = "偏差率保留            位小数，之后一位四舍五入。";
            // 
            // panel34
            // 
            this.panel34.Controls.Add(this.lblLowestScore);
            this.panel34.Controls.Add(this.txtLowestScore);
            this.panel34.Controls.Add(this.lblMaxReduceScore);
            this.panel34.Controls.Add(this.txtMaxReduceScore);
            this.panel34.Controls.Add(this.rbLowestScore);
            this.panel34.Controls.Add(this.rbMaxReduceScore);
            this.panel34.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel34.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel34.Location = new System.Drawing.Point(0, 410);
            this.panel34.Name = "panel34";
            this.panel34.Size = new System.Drawing.Size(843, 40);
            this.panel34.TabIndex = 35;
            // 
            // lblLowestScore
            // 
            this.lblLowestScore.AutoSize = true;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }

        #endregion
    }
}
