namespace WELRITEC.StructuralIndicators
{
    partial class FrmPriceFormula
    {
        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponentPart3()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            // 
            // uc_PriceDynimac
            // 
            this.uc_PriceDynimac.BackColor = System.Drawing.Color.White;
            this.uc_PriceDynimac.Dock = System.Windows.Forms.DockStyle.Left;
            this.uc_PriceDynimac.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uc_PriceDynimac.IsSelected = false;
            this.uc_PriceDynimac.Location = new System.Drawing.Point(272, 0);
            this.uc_PriceDynimac.Margin = new System.Windows.Forms.Padding(0);
            this.uc_PriceDynimac.Name = "uc_PriceDynimac";
            this.uc_PriceDynimac.RadioButtonName = "算术平均值动态浮动";
            this.uc_PriceDynimac.Size = new System.Drawing.Size(184, 30);
            this.uc_PriceDynimac.TabIndex = 14;
            this.uc_PriceDynimac.defineEenterHandler += new System.EventHandler(this.btn_PriceDynimac_Click);
            // 
            // uc_PriceFigure
            // 
            this.uc_PriceFigure.BackColor = System.Drawing.Color.White;
            this.uc_PriceFigure.Dock = System.Windows.Forms.DockStyle.Left;
            this.uc_PriceFigure.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uc_PriceFigure.IsSelected = false;
            this.uc_PriceFigure.Location = new System.Drawing.Point(99, 0);
            this.uc_PriceFigure.Margin = new System.Windows.Forms.Padding(0);
            this.uc_PriceFigure.Name = "uc_PriceFigure";
            this.uc_PriceFigure.RadioButtonName = "算术平均值浮动法";
            this.uc_PriceFigure.Size = new System.Drawing.Size(173, 30);
            this.uc_PriceFigure.TabIndex = 13;
            this.uc_PriceFigure.defineEenterHandler += new System.EventHandler(this.btn_PriceFigure_Click);
            // 
            // uc_PriceEvaluate
            // 
            this.uc_PriceEvaluate.BackColor = System.Drawing.Color.White;
            this.uc_PriceEvaluate.Dock = System.Windows.Forms.DockStyle.Left;
            this.uc_PriceEvaluate.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uc_PriceEvaluate.IsSelected = false;
            this.uc_PriceEvaluate.Location = new System.Drawing.Point(0, 0);
            this.uc_PriceEvaluate.Margin = new System.Windows.Forms.Padding(0);
            this.uc_PriceEvaluate.Name = "uc_PriceEvaluate";
            this.uc_PriceEvaluate.RadioButtonName = "评标价";
            this.uc_PriceEvaluate.Size = new System.Drawing.Size(99, 30);
            this.uc_PriceEvaluate.TabIndex = 12;
            this.uc_PriceEvaluate.defineEenterHandler += new System.EventHandler(this.btn_PriceEvaluate_Click);
            // 
            // pan_PriceLine
            // 
            this.pan_PriceLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pan_PriceLine.BackColor = System.Drawing.SystemColors.Highlight;
            this.pan_PriceLine.Location = new System.Drawing.Point(22, 36);
            this.pan_PriceLine.Name = "pan_PriceLine";
            this.pan_PriceLine.Size = new System.Drawing.Size(843, 1);
            this.pan_PriceLine.TabIndex = 5;
            // 
            // pan_Price_Dynimac
            // 
            this.pan_Price_Dynimac.Controls.Add(this.tbDynamicDecimal);
            this.pan_Price_Dynimac.Controls.Add(this.label61);
            this.pan_Price_Dynimac.Controls.Add(this.groupBox19);
            this.pan_Price_Dynimac.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pan_Price_Dynimac.Location = new System.Drawing.Point(22, 37);
            this.pan_Price_Dynimac.Name = "pan_Price_Dynimac";
            this.pan_Price_Dynimac.Size = new System.Drawing.Size(843, 345);
            this.pan_Price_Dynimac.TabIndex = 11;
            // 
            // tbDynamicDecimal
            // 
            this.tbDynamicDecimal.Location = new System.Drawing.Point(108, 7);
            this.tbDynamicDecimal.Name = "tbDynamicDecimal";
            this.tbDynamicDecimal.Size = new System.Drawing.Size(42, 26);
            this.tbDynamicDecimal.TabIndex = 11;
            this.tbDynamicDecimal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(3, 11);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(281, 20);
            this.label61.TabIndex = 10;
            this.label61.Text = "基准价保留小数            位，之后四舍五入。";
            // 
            // groupBox19
            // 
            this.groupBox19.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox19.BackColor = System.Drawing.Color.Transparent;
            this.groupBox19.Controls.Add(this.flpDynamicContainer);
            this.groupBox19.Controls.Add(this.panel33);
            this.groupBox19.Location = new System.Drawing.Point(0, 38);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(843, 310);
            this.groupBox19.TabIndex = 5;
            this.groupBox19.TabStop = false;
            // 
            // flpDynamicContainer
            // 
            this.flpDynamicContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flpDynamicContainer.AutoScroll = true;
            this.flpDynamicContainer.Location = new System.Drawing.Point(0, 28);
            this.flpDynamicContainer.Margin = new System.Windows.Forms.Padding(30);
            this.flpDynamicContainer.Name = "flpDynamicContainer";
            this.flpDynamicContainer.Size = new System.Drawing.Size(843, 269);
            this.flpDynamicContainer.TabIndex = 5;
            // 
            // panel33
            // 
            this.panel33.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel33.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel33.Controls.Add(this.lbDynamicAdd);
            this.panel33.Controls.Add(this.label100);
            this.panel33.Location = new System.Drawing.Point(0, 0);
            this.panel33.Name = "panel33";
            this.panel33.Size = new System.Drawing.Size(843, 28);
            this.panel33.TabIndex = 0;
            // 
            // lbDynamicAdd
            // 
            this.lbDynamicAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbDynamicAdd.AutoSize = true;
            this.lbDynamicAdd.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbDynamicAdd.Location = new System.Drawing.Point(775, 4);
            this.lbDynamicAdd.Name = "lbDynamicAdd";
            this.lbDynamicAdd.Size = new System.Drawing.Size(65, 20);
            this.lbDynamicAdd.TabIndex = 1;
            this.lbDynamicAdd.Text = "添加条件";
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label100.Location = new System.Drawing.Point(4, 4);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(65, 20);
            this.label100.TabIndex = 0;
            this.label100.Text = "浮动条件";
            // 
            // pan_Price_Evaluate
            // 
            this.pan_Price_Evaluate.Controls.Add(this.pan_Price_Evaluate_tb1);
            this.pan_Price_Evaluate.Controls.Add(this.label19);
            this.pan_Price_Evaluate.Controls.Add(this.label16);
            this.pan_Price_Evaluate.Controls.Add(this.label17);
            this.pan_Price_Evaluate.Controls.Add(this.label18);
            this.pan_Price_Evaluate.Controls.Add(this.pan_Price_Evaluate_rb3);
            this.pan_Price_Evaluate.Controls.Add(this.pan_Price_Evaluate_rb2);
            this.pan_Price_Evaluate.Controls.Add(this.pan_Price_Evaluate_rb1);
            this.pan_Price_Evaluate.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pan_Price_Evaluate.Location = new System.Drawing.Point(22, 37);
            this.pan_Price_Evaluate.Name = "pan_Price_Evaluate";
            this.pan_Price_Evaluate.Size = new System.Drawing.Size(843, 345);
            this.pan_Price_Evaluate.TabIndex = 7;
            // 
            // pan_Price_Evaluate_tb1
            // 
            this.pan_Price_Evaluate_tb1.BackColor = System.Drawing.Color.White;
            this.pan_Price_Evaluate_tb1.Location = new System.Drawing.Point(110, 9);
            this.pan_Price_Evaluate_tb1.Name = "pan_Price_Evaluate_tb1";
            this.pan_Price_Evaluate_tb1.Size = new System.Drawing.Size(40, 26);
            this.pan_Price_Evaluate_tb1.TabIndex = 10;
            this.pan_Price_Evaluate_tb1.Text = "2";
            this.pan_Price_Evaluate_tb1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.pan_Price_Evaluate_tb1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsInt32_KeyPress);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(3, 11);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(309, 20);
            this.label19.TabIndex = 9;
            this.label19.Text = "基准价保留小数            位，之后一位四舍五入。";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.ForestGreen;
            this.label16.Location = new System.Drawing.Point(167, 75);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(51, 20);
            this.label16.TabIndex = 6;
            this.label16.Text = "平均价";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.Blue;
            this.label17.Location = new System.Drawing.Point(167, 101);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(51, 20);
            this.label17.TabIndex = 7;
            this.label17.Text = "最高价";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Red;
            this.label18.Location = new System.Drawing.Point(167, 49);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(51, 20);
            this.label18.TabIndex = 8;
            this.label18.Text = "最低价";
            // 
            // pan_Price_Evaluate_rb3
            // 
            this.pan_Price_Evaluate_rb3.AutoSize = true;
            this.pan_Price_Evaluate_rb3.Location = new System.Drawing.Point(8, 99);
            this.pan_Price_Evaluate_rb3.Name = "pan_Price_Evaluate_rb3";
            this.pan_Price_Evaluate_rb3.Size = new System.Drawing.Size(149, 24);
            this.pan_Price_Evaluate_rb3.TabIndex = 3;
            this.pan_Price_Evaluate_rb3.Text = "基准价=最高评标价";
            this.pan_Price_Evaluate_rb3.UseVisualStyleBackColor = true;
            // 
            // pan_Price_Evaluate_rb2
            // 
            this.pan_Price_Evaluate_rb2.AutoSize = true;
            this.pan_Price_Evaluate_rb2.Location = new System.Drawing.Point(8, 73);
            this.pan_Price_Evaluate_rb2.Name = "pan_Price_Evaluate_rb2";
            this.pan_Price_Evaluate_rb2.Size = new System.Drawing.Size(149, 24);
            this.pan_Price_Evaluate_rb2.TabIndex = 4;
            this.pan_Price_Evaluate_rb2.Text = "基准价=平均评标价";
            this.pan_Price_Evaluate_rb2.UseVisualStyleBackColor = true;
            // 
            // pan_Price_Evaluate_rb1
            // 
            this.pan_Price_Evaluate_rb1.AutoSize = true;
            this.pan_Price_Evaluate_rb1.Checked = true;
            this.pan_Price_Evaluate_rb1.Location = new System.Drawing.Point(8, 47);
            this.pan_Price_Evaluate_rb1.Name = "pan_Price_Evaluate_rb1";
            this.pan_Price_Evaluate_rb1.Size = new System.Drawing.Size(149, 24);
            this.pan_Price_Evaluate_rb1.TabIndex = 5;
            this.pan_Price_Evaluate_rb1.TabStop = true;
            this.pan_Price_Evaluate_rb1.Text = "基准价=最低评标价";
            this.pan_Price_Evaluate_rb1.UseVisualStyleBackColor = true;
            // 
            // pan_Price_Figure
            // 
            this.pan_Price_Figure.Controls.Add(this.pan_Price_Figure_tb3);
            this.pan_Price_Figure.Controls.Add(this.pan_Price_Figure_tb_2);
            this.pan_Price_Figure.Controls.Add(this.pan_Price_Figure_ch1);
            this.pan_Price_Figure.Controls.Add(this.pan_Price_Figure_cb1);
            this.pan_Price_Figure.Controls.Add(this.label24);
            this.pan_Price_Figure.Controls.Add(this.label25);
            this.pan_Price_Figure.Controls.Add(this.pan_Price_Figure_tb1);
            this.pan_Price_Figure.Controls.Add(this.label20);
            this.pan_Price_Figure.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pan_Price_Figure.Location = new System.Drawing.Point(22, 37);
            this.pan_Price_Figure.Name = "pan_Price_Figure";
            this.pan_Price_Figure.Size = new System.Drawing.Size(843, 345);
            this.pan_Price_Figure.TabIndex = 8;
            // 
            // pan_Price_Figure_tb3
            // 
            this.pan_Price_Figure_tb3.Location = new System.Drawing.Point(150, 105);
            this.pan_Price_Figure_tb3.Name = "pan_Price_Figure_tb3";
            this.pan_Price_Figure_tb3.Size = new System.Drawing.Size(40, 26);
            this.pan_Price_Figure_tb3.TabIndex = 18;
            this.pan_Price_Figure_tb3.Text = "1";
            this.pan_Price_Figure_tb3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.pan_Price_Figure_tb3.TextChanged += new System.EventHandler(this.figureTextBox_TextChanged);
            this.pan_Price_Figure_tb3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsInt32_KeyPress);
            this.pan_Price_Figure_tb3.Leave += new System.EventHandler(this.TextBoxIsInt32_Leave);
            // 
            // pan_Price_Figure_tb_2
            // 
            this.pan_Price_Figure_tb_2.Location = new System.Drawing.Point(169, 44);
            this.pan_Price_Figure_tb_2.Name = "pan_Price_Figure_tb_2";
            this.pan_Price_Figure_tb_2.Size = new System.Drawing.Size(40, 26);
            this.pan_Price_Figure_tb_2.TabIndex = 17;
            this.pan_Price_Figure_tb_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.pan_Price_Figure_tb_2.TextChanged += new System.EventHandler(this.percentTextBox_TextChanged);
            this.pan_Price_Figure_tb_2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsDouble_KeyPress);
            // 
            // pan_Price_Figure_ch1
            // 
            this.pan_Price_Figure_ch1.AutoSize = true;
            this.pan_Price_Figure_ch1.Location = new System.Drawing.Point(8, 75);
            this.pan_Price_Figure_ch1.Name = "pan_Price_Figure_ch1";
            this.pan_Price_Figure_ch1.Size = new System.Drawing.Size(168, 24);
            this.pan_Price_Figure_ch1.TabIndex = 16;
            this.pan_Price_Figure_ch1.Text = "基准价等于最低价条件";
            this.pan_Price_Figure_ch1.UseVisualStyleBackColor = true;
            // 
            // pan_Price_Figure_cb1
            // 
            this.pan_Price_Figure_cb1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pan_Price_Figure_cb1.FormattingEnabled = true;
            this.pan_Price_Figure_cb1.Items.AddRange(new object[] {
            "下浮",
            "上浮"});
            this.pan_Price_Figure_cb1.Location = new System.Drawing.Point(104, 43);
            this.pan_Price_Figure_cb1.Name = "pan_Price_Figure_cb1";
            this.pan_Price_Figure_cb1.Size = new System.Drawing.Size(62, 28);
            this.pan_Price_Figure_cb1.TabIndex = 15;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(3, 107);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(431, 20);
            this.label24.TabIndex = 13;
            this.label24.Text = "当有效供应商小于等于            家时，评标基准价=评标价的最低价。";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(3, 47);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(231, 20);
            this.label25.TabIndex = 14;
            this.label25.Text = "基准价=平均值                             %";
            // 
            // pan_Price_Figure_tb1
            // 
            this.pan_Price_Figure_tb1.BackColor = System.Drawing.Color.White;
            this.pan_Price_Figure_tb1.Location = new System.Drawing.Point(107, 8);
            this.pan_Price_Figure_tb1.Name = "pan_Price_Figure_tb1";
            this.pan_Price_Figure_tb1.Size = new System.Drawing.Size(40, 26);
            this.pan_Price_Figure_tb1.TabIndex = 10;
            this.pan_Price_Figure_tb1.Text = "2";
            this.pan_Price_Figure_tb1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.pan_Price_Figure_tb1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsInt32_KeyPress);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(3, 11);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(309, 20);
            this.label20.TabIndex = 9;
            this.label20.Text = "基准价保留小数            位，之后一位四舍五入。";
            // 
            // pan_Price_AddWeight
            // 
            this.pan_Price_AddWeight.Controls.Add(this.pan_Price_AddWeight_pl1);
            this.pan_Price_AddWeight.Controls.Add(this.pan_Price_AddWeight_lb21);
            this.pan_Price_AddWeight.Controls.Add(this.pan_Price_AddWeight_lb2);
            this.pan_Price_AddWeight.Controls.Add(this.pan_Price_AddWeight_lb11);
            this.pan_Price_AddWeight.Controls.Add(this.pan_Price_AddWeight_lb1);
            this.pan_Price_AddWeight.Controls.Add(this.pan_Price_AddWeight_chk2);
            this.pan_Price_AddWeight.Controls.Add(this.pan_Price_AddWeight_chk1);
            this.pan_Price_AddWeight.Controls.Add(this.pan_Price_AddWeight_tb1);
            this.pan_Price_AddWeight.Controls.Add(this.label23);
            this.pan_Price_AddWeight.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pan_Price_AddWeight.Location = new System.Drawing.Point(22, 37);
            this.pan_Price_AddWeight.Name = "pan_Price_AddWeight";
            this.pan_Price_AddWeight.Size = new System.Drawing.Size(843, 345);
            this.pan_Price_AddWeight.TabIndex = 9;
            // 
            // pan_Price_AddWeight_pl1
            // 
            this.pan_Price_AddWeight_pl1.Controls.Add(this.pan_Price_AddWeight_lb6);
            this.pan_Price_AddWeight_pl1.Controls.Add(this.pan_Price_AddWeight_cb2);
            this.pan_Price_AddWeight_pl1.Controls.Add(this.pan_Price_AddWeight_lb3);
            this.pan_Price_AddWeight_pl1.Controls.Add(this.pan_Price_AddWeight_lb5);
            this.pan_Price_AddWeight_pl1.Controls.Add(this.pan_Price_AddWeight_lb4);
            this.pan_Price_AddWeight_pl1.Controls.Add(this.pan_Price_AddWeight_cb1);
            this.pan_Price_AddWeight_pl1.Controls.Add(this.label42);
            this.pan_Price_AddWeight_pl1.Location = new System.Drawing.Point(1, 111);
            this.pan_Price_AddWeight_pl1.Name = "pan_Price_AddWeight_pl1";
            this.pan_Price_AddWeight_pl1.Size = new System.Drawing.Size(471, 46);
            this.pan_Price_AddWeight_pl1.TabIndex = 26;
            // 
            // pan_Price_AddWeight_lb6
            // 
            this.pan_Price_AddWeight_lb6.AutoSize = true;
            this.pan_Price_AddWeight_lb6.Location = new System.Drawing.Point(213, 8);
            this.pan_Price_AddWeight_lb6.Name = "pan_Price_AddWeight_lb6";
            this.pan_Price_AddWeight_lb6.Size = new System.Drawing.Size(19, 20);
            this.pan_Price_AddWeight_lb6.TabIndex = 30;
            this.pan_Price_AddWeight_lb6.Text = "+";
            this.pan_Price_AddWeight_lb6.Visible = false;
            // 
            // pan_Price_AddWeight_cb2
            // 
            this.pan_Price_AddWeight_cb2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pan_Price_AddWeight_cb2.FormattingEnabled = true;
            this.pan_Price_AddWeight_cb2.Items.AddRange(new object[] {
            "平均值",
            "最低值",
            "固定值"});
            this.pan_Price_AddWeight_cb2.Location = new System.Drawing.Point(233, 5);
            this.pan_Price_AddWeight_cb2.Name = "pan_Price_AddWeight_cb2";
            this.pan_Price_AddWeight_cb2.Size = new System.Drawing.Size(92, 28);
            this.pan_Price_AddWeight_cb2.TabIndex = 29;
            this.pan_Price_AddWeight_cb2.Visible = false;
            // 
            // pan_Price_AddWeight_lb3
            // 
            this.pan_Price_AddWeight_lb3.AutoSize = true;
            this.pan_Price_AddWeight_lb3.Location = new System.Drawing.Point(159, 8);
            this.pan_Price_AddWeight_lb3.Name = "pan_Price_AddWeight_lb3";
            this.pan_Price_AddWeight_lb3.Size = new System.Drawing.Size(29, 20);
            this.pan_Price_AddWeight_lb3.TabIndex = 24;
            this.pan_Price_AddWeight_lb3.Text = "x K";
            this.pan_Price_AddWeight_lb3.Visible = false;
            // 
            // pan_Price_AddWeight_lb5
            // 
            this.pan_Price_AddWeight_lb5.AutoSize = true;
            this.pan_Price_AddWeight_lb5.Location = new System.Drawing.Point(328, 9);
            this.pan_Price_AddWeight_lb5.Name = "pan_Price_AddWeight_lb5";
            this.pan_Price_AddWeight_lb5.Size = new System.Drawing.Size(53, 20);
            this.pan_Price_AddWeight_lb5.TabIndex = 25;
            this.pan_Price_AddWeight_lb5.Text = "x (1-R)";
            this.pan_Price_AddWeight_lb5.Visible = false;
            // 
            // pan_Price_AddWeight_lb4
            // 
            this.pan_Price_AddWeight_lb4.AutoSize = true;
            this.pan_Price_AddWeight_lb4.Location = new System.Drawing.Point(187, 8);
            this.pan_Price_AddWeight_lb4.Name = "pan_Price_AddWeight_lb4";
            this.pan_Price_AddWeight_lb4.Size = new System.Drawing.Size(29, 20);
            this.pan_Price_AddWeight_lb4.TabIndex = 24;
            this.pan_Price_AddWeight_lb4.Text = "x R";
            this.pan_Price_AddWeight_lb4.Visible = false;
            // 
            // pan_Price_AddWeight_cb1
            // 
            this.pan_Price_AddWeight_cb1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pan_Price_AddWeight_cb1.FormattingEnabled = true;
            this.pan_Price_AddWeight_cb1.Items.AddRange(new object[] {
            "平均值",
            "最低值",
            "固定值"});
            this.pan_Price_AddWeight_cb1.Location = new System.Drawing.Point(64, 5);
            this.pan_Price_AddWeight_cb1.Name = "pan_Price_AddWeight_cb1";
            this.pan_Price_AddWeight_cb1.Size = new System.Drawing.Size(92, 28);
            this.pan_Price_AddWeight_cb1.TabIndex = 22;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(3, 9);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(61, 20);
            this.label42.TabIndex = 21;
            this.label42.Text = "基准价=";
            // 
            // pan_Price_AddWeight_lb21
            // 
            this.pan_Price_AddWeight_lb21.AutoSize = true;
            this.pan_Price_AddWeight_lb21.ForeColor = System.Drawing.Color.Blue;
            this.pan_Price_AddWeight_lb21.Location = new System.Drawing.Point(147, 74);
            this.pan_Price_AddWeight_lb21.Name = "pan_Price_AddWeight_lb21";
            this.pan_Price_AddWeight_lb21.Size = new System.Drawing.Size(60, 20);
            this.pan_Price_AddWeight_lb21.TabIndex = 12;
            this.pan_Price_AddWeight_lb21.Text = "设置R值";
            this.pan_Price_AddWeight_lb21.Visible = false;
            this.pan_Price_AddWeight_lb21.Click += new System.EventHandler(this.pan_Price_AddWeight_lb21_Click);
            // 
            // pan_Price_AddWeight_lb2
            // 
            this.pan_Price_AddWeight_lb2.AutoSize = true;
            this.pan_Price_AddWeight_lb2.Location = new System.Drawing.Point(77, 74);
            this.pan_Price_AddWeight_lb2.Name = "pan_Price_AddWeight_lb2";
            this.pan_Price_AddWeight_lb2.Size = new System.Drawing.Size(0, 20);
            this.pan_Price_AddWeight_lb2.TabIndex = 12;
            this.pan_Price_AddWeight_lb2.Visible = false;
            // 
            // pan_Price_AddWeight_lb11
            // 
            this.pan_Price_AddWeight_lb11.AutoSize = true;
            this.pan_Price_AddWeight_lb11.ForeColor = System.Drawing.Color.Blue;
            this.pan_Price_AddWeight_lb11.Location = new System.Drawing.Point(147, 47);
            this.pan_Price_AddWeight_lb11.Name = "pan_Price_AddWeight_lb11";
            this.pan_Price_AddWeight_lb11.Size = new System.Drawing.Size(60, 20);
            this.pan_Price_AddWeight_lb11.TabIndex = 12;
            this.pan_Price_AddWeight_lb11.Text = "设置K值";
            this.pan_Price_AddWeight_lb11.Visible = false;
            this.pan_Price_AddWeight_lb11.Click += new System.EventHandler(this.pan_Price_AddWeight_lb11_Click);
            // 
            // pan_Price_AddWeight_lb1
            // 
            this.pan_Price_AddWeight_lb1.AutoSize = true;
            this.pan_Price_AddWeight_lb1.Location = new System.Drawing.Point(77, 47);
            this.pan_Price_AddWeight_lb1.Name = "pan_Price_AddWeight_lb1";
            this.pan_Price_AddWeight_lb1.Size = new System.Drawing.Size(0, 20);
            this.pan_Price_AddWeight_lb1.TabIndex = 12;
            this.pan_Price_AddWeight_lb1.Visible = false;
            // 
            // pan_Price_AddWeight_chk2
            // 
            this.pan_Price_AddWeight_chk2.AutoSize = true;
            this.pan_Price_AddWeight_chk2.Location = new System.Drawing.Point(8, 74);
            this.pan_Price_AddWeight_chk2.Name = "pan_Price_AddWeight_chk2";
            this.pan_Price_AddWeight_chk2.Size = new System.Drawing.Size(65, 24);
            this.pan_Price_AddWeight_chk2.TabIndex = 11;
            this.pan_Price_AddWeight_chk2.Text = "系数R";
            this.pan_Price_AddWeight_chk2.UseVisualStyleBackColor = true;
            this.pan_Price_AddWeight_chk2.CheckedChanged += new System.EventHandler(this.pan_Price_AddWeight_chk2_CheckedChanged);
            // 
            // pan_Price_AddWeight_chk1
            // 
            this.pan_Price_AddWeight_chk1.AutoSize = true;
            this.pan_Price_AddWeight_chk1.Location = new System.Drawing.Point(8, 47);
            this.pan_Price_AddWeight_chk1.Name = "pan_Price_AddWeight_chk1";
            this.pan_Price_AddWeight_chk1.Size = new System.Drawing.Size(65, 24);
            this.pan_Price_AddWeight_chk1.TabIndex = 11;
            this.pan_Price_AddWeight_chk1.Text = "系数K";
            this.pan_Price_AddWeight_chk1.UseVisualStyleBackColor = true;
            this.pan_Price_AddWeight_chk1.CheckedChanged += new System.EventHandler(this.pan_Price_AddWeight_chk1_CheckedChanged);
            // 
            // pan_Price_AddWeight_tb1
            // 
            this.pan_Price_AddWeight_tb1.Location = new System.Drawing.Point(108, 9);
            this.pan_Price_AddWeight_tb1.Name = "pan_Price_AddWeight_tb1";
            this.pan_Price_AddWeight_tb1.Size = new System.Drawing.Size(40, 26);
            this.pan_Price_AddWeight_tb1.TabIndex = 10;
            this.pan_Price_AddWeight_tb1.Text = "2";
            this.pan_Price_AddWeight_tb1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsInt32_KeyPress);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(3, 11);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(281, 20);
            this.label23.TabIndex = 9;
            this.label23.Text = "基准价保留小数            位，之后四舍五入。";
            // 
            // pan_Score
            // 
            this.pan_Score.BackColor = System.Drawing.Color.Transparent;
            this.pan_Score.Controls.Add(this.pnlExScoreMenu);
            this.pan_Score.Controls.Add(this.pan_LineScore);
            this.pan_Score.Controls.Add(this.pan_Score_Line);
            this.pan_Score.Controls.Add(this.pan_Score_Range);
            this.pan_Score.Controls.Add(this.pan_Score_Offset);
            this.pan_Score.Controls.Add(this.pan_Score_Price);
            this.pan_Score.Controls.Add(this.pan_Score_Cost);
            this.pan_Score.Location = new System.Drawing.Point(0, 61);
            this.pan_Score.Name = "pan_Score";
            this.pan_Score.Size = new System.Drawing.Size(885, 390);
            this.pan_Score.TabIndex = 9;
            // 
            // pnlExScoreMenu
            // 
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlExScoreMenu.BorderRenderStyle = tBorderRenderStyle2;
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
            // pan_Score_Line
            // 
            this.pan_Score_Line.Controls.Add(this.pan_Score_Line_pl1);
            this.pan_Score_Line.Controls.Add(this.gb2_Score_Line);
            this.pan_Score_Line.Controls.Add(this.gb1_Score_Line);
            this.pan_Score_Line.Controls.Add(this.panel5);
            this.pan_Score_Line.Controls.Add(this.pan_Score_Line_cb3);
            this.pan_Score_Line.Controls.Add(this.pan_Score_Line_cb2);
            this.pan_Score_Line.Controls.Add(this.pan_Score_Line_cb1);
            this.pan_Score_Line.Controls.Add(this.pan_Score_Line_tb1);
            this.pan_Score_Line.Controls.Add(this.label22);
            this.pan_Score_Line.Controls.Add(this.label26);
            this.pan_Score_Line.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pan_Score_Line.Location = new System.Drawing.Point(22, 37);
            this.pan_Score_Line.Name = "pan_Score_Line";
            this.pan_Score_Line.Size = new System.Drawing.Size(843, 345);
            this.pan_Score_Line.TabIndex = 10;
            // 
            // pan_Score_Line_pl1
            // 
            this.pan_Score_Line_pl1.Controls.Add(this.label57);
            this.pan_Score_Line_pl1.Controls.Add(this.label56);
            this.pan_Score_Line_pl1.Controls.Add(this.label52);
            this.pan_Score_Line_pl1.Controls.Add(this.label51);
            this.pan_Score_Line_pl1.Controls.Add(this.pan_Score_Line_tb5);
            this.pan_Score_Line_pl1.Controls.Add(this.pan_Score_Line_tb4);
            this.pan_Score_Line_pl1.Controls.Add(this.pan_Score_Line_tb3);
            this.pan_Score_Line_pl1.Controls.Add(this.pan_Score_Line_tb2);
            this.pan_Score_Line_pl1.Controls.Add(this.label27);
            this.pan_Score_Line_pl1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pan_Score_Line_pl1.Location = new System.Drawing.Point(0, 81);
            this.pan_Score_Line_pl1.Name = "pan_Score_Line_pl1";
            this.pan_Score_Line_pl1.Size = new System.Drawing.Size(753, 33);
            this.pan_Score_Line_pl1.TabIndex = 32;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(578, 6);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(135, 20);
            this.label57.TabIndex = 37;
            this.label57.Text = "分进行扣（加）分；\r\n";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(413, 6);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(121, 20);
            this.label56.TabIndex = 36;
            this.label56.Text = "分，其他区间基于";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(261, 6);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(110, 20);
            this.label52.TabIndex = 35;
            this.label52.Text = "%（含）]之间得";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(145, 6);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(73, 20);
            this.label51.TabIndex = 34;
            this.label51.Text = "%（含）~";
            // 
            // pan_Score_Line_tb5
            // 
            this.pan_Score_Line_tb5.Location = new System.Drawing.Point(536, 3);
            this.pan_Score_Line_tb5.Name = "pan_Score_Line_tb5";
            this.pan_Score_Line_tb5.Size = new System.Drawing.Size(40, 26);
            this.pan_Score_Line_tb5.TabIndex = 33;
            this.pan_Score_Line_tb5.Text = "0.00";
            this.pan_Score_Line_tb5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.pan_Score_Line_tb5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsDouble_KeyPress);
            this.pan_Score_Line_tb5.Leave += new System.EventHandler(this.TextBoxIsDouble_Leave);
            // 
            // pan_Score_Line_tb4
            // 
            this.pan_Score_Line_tb4.Location = new System.Drawing.Point(372, 3);
            this.pan_Score_Line_tb4.Name = "pan_Score_Line_tb4";
            this.pan_Score_Line_tb4.Size = new System.Drawing.Size(40, 26);
            this.pan_Score_Line_tb4.TabIndex = 32;
            this.pan_Score_Line_tb4.Text = "0.00";
            this.pan_Score_Line_tb4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.pan_Score_Line_tb4.TextChanged += new System.EventHandler(this.lineTextBox_TextChanged);
            this.pan_Score_Line_tb4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsDouble_KeyPress);
            this.pan_Score_Line_tb4.Leave += new System.EventHandler(this.TextBoxIsDouble_Leave);
            // 
            // pan_Score_Line_tb3
            // 
            this.pan_Score_Line_tb3.Location = new System.Drawing.Point(219, 3);
            this.pan_Score_Line_tb3.Name = "pan_Score_Line_tb3";
            this.pan_Score_Line_tb3.Size = new System.Drawing.Size(40, 26);
            this.pan_Score_Line_tb3.TabIndex = 31;
            this.pan_Score_Line_tb3.Text = "0.0";
            this.pan_Score_Line_tb3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.pan_Score_Line_tb3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsDouble_KeyPress);
            this.pan_Score_Line_tb3.Leave += new System.EventHandler(this.TextBoxIsDouble_Leave);
            // 
            // pan_Score_Line_tb2
            // 
            this.pan_Score_Line_tb2.Location = new System.Drawing.Point(102, 3);
            this.pan_Score_Line_tb2.Name = "pan_Score_Line_tb2";
            this.pan_Score_Line_tb2.Size = new System.Drawing.Size(40, 26);
            this.pan_Score_Line_tb2.TabIndex = 30;
            this.pan_Score_Line_tb2.Text = "0.0";
            this.pan_Score_Line_tb2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.pan_Score_Line_tb2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsDouble_KeyPress);
            this.pan_Score_Line_tb2.Leave += new System.EventHandler(this.TextBoxIsDouble_Leave);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(4, 6);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(98, 20);
            this.label27.TabIndex = 29;
            this.label27.Text = "偏差率范围在[";
            // 
            // gb2_Score_Line
            // 
            this.gb2_Score_Line.BackColor = System.Drawing.Color.Transparent;
            this.gb2_Score_Line.Controls.Add(this.flp2_Score_Line);
            this.gb2_Score_Line.Controls.Add(this.pan2_Score_Line);
            this.gb2_Score_Line.Location = new System.Drawing.Point(0, 228);
            this.gb2_Score_Line.Name = "gb2_Score_Line";
            this.gb2_Score_Line.Size = new System.Drawing.Size(843, 115);
            this.gb2_Score_Line.TabIndex = 30;
            this.gb2_Score_Line.TabStop = false;
            // 
            // flp2_Score_Line
            // 
            this.flp2_Score_Line.AutoScroll = true;
            this.flp2_Score_Line.Controls.Add(this.pan_Score_Line_FLP2_lb1);
            this.flp2_Score_Line.Location = new System.Drawing.Point(0, 32);
            this.flp2_Score_Line.Margin = new System.Windows.Forms.Padding(30);
            this.flp2_Score_Line.Name = "flp2_Score_Line";
            this.flp2_Score_Line.Size = new System.Drawing.Size(843, 80);
            this.flp2_Score_Line.TabIndex = 5;
            // 
            // pan_Score_Line_FLP2_lb1
            // 
            this.pan_Score_Line_FLP2_lb1.AutoSize = true;
            this.pan_Score_Line_FLP2_lb1.ForeColor = System.Drawing.Color.DimGray;
            this.pan_Score_Line_FLP2_lb1.Location = new System.Drawing.Point(3, 0);
            this.pan_Score_Line_FLP2_lb1.Name = "pan_Score_Line_FLP2_lb1";
            this.pan_Score_Line_FLP2_lb1.Size = new System.Drawing.Size(571, 20);
            this.pan_Score_Line_FLP2_lb1.TabIndex = 27;
            this.pan_Score_Line_FLP2_lb1.Text = "请点击“添加条件”，设置扣（加）分条件如：偏差率低于0%，每低1%扣1分加至100分。";
            // 
            // pan2_Score_Line
            // 
            this.pan2_Score_Line.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pan2_Score_Line.BackColor = System.Drawing.SystemColors.ControlLight;
            this.pan2_Score_Line.Controls.Add(this.label36);
            this.pan2_Score_Line.Controls.Add(this.lb2_Score_Line);
            this.pan2_Score_Line.Controls.Add(this.label30);
            this.pan2_Score_Line.Location = new System.Drawing.Point(0, 0);
            this.pan2_Score_Line.Name = "pan2_Score_Line";
            this.pan2_Score_Line.Size = new System.Drawing.Size(843, 28);
            this.pan2_Score_Line.TabIndex = 0;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.ForeColor = System.Drawing.Color.DimGray;
            this.label36.Location = new System.Drawing.Point(152, 4);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(303, 20);
            this.label36.TabIndex = 3;
            this.label36.Text = "当偏差率小于0时输入负值，如偏差率小于-10%";
            // 
            // lb2_Score_Line
            // 
            this.lb2_Score_Line.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lb2_Score_Line.AutoSize = true;
            this.lb2_Score_Line.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb2_Score_Line.Location = new System.Drawing.Point(775, 4);
            this.lb2_Score_Line.Name = "lb2_Score_Line";
            this.lb2_Score_Line.Size = new System.Drawing.Size(65, 20);
            this.lb2_Score_Line.TabIndex = 1;
            this.lb2_Score_Line.Text = "添加条件";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label30.Location = new System.Drawing.Point(4, 4);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(149, 20);
            this.label30.TabIndex = 0;
            this.label30.Text = "偏差率小于百分比条件";
            // 
            // gb1_Score_Line
            // 
            this.gb1_Score_Line.BackColor = System.Drawing.Color.Transparent;
            this.gb1_Score_Line.Controls.Add(this.flp1_Score_Line);
            this.gb1_Score_Line.Controls.Add(this.pan1_Score_Line);
            this.gb1_Score_Line.Location = new System.Drawing.Point(0, 116);
            this.gb1_Score_Line.Name = "gb1_Score_Line";
            this.gb1_Score_Line.Size = new System.Drawing.Size(843, 115);
            this.gb1_Score_Line.TabIndex = 29;
            this.gb1_Score_Line.TabStop = false;
            // 
            // flp1_Score_Line
            // 
            this.flp1_Score_Line.AutoScroll = true;
            this.flp1_Score_Line.Controls.Add(this.pan_Score_Line_FLP1_lb1);
            this.flp1_Score_Line.Location = new System.Drawing.Point(0, 32);
            this.flp1_Score_Line.Margin = new System.Windows.Forms.Padding(30);
            this.flp1_Score_Line.Name = "flp1_Score_Line";
            this.flp1_Score_Line.Size = new System.Drawing.Size(843, 80);
            this.flp1_Score_Line.TabIndex = 5;
            // 
            // pan_Score_Line_FLP1_lb1
            // 
            this.pan_Score_Line_FLP1_lb1.AutoSize = true;
            this.pan_Score_Line_FLP1_lb1.ForeColor = System.Drawing.Color.DimGray;
            this.pan_Score_Line_FLP1_lb1.Location = new System.Drawing.Point(3, 0);
            this.pan_Score_Line_FLP1_lb1.Name = "pan_Score_Line_FLP1_lb1";
            this.pan_Score_Line_FLP1_lb1.Size = new System.Drawing.Size(547, 20);
            this.pan_Score_Line_FLP1_lb1.TabIndex = 27;
            this.pan_Score_Line_FLP1_lb1.Text = "请点击“添加条件”，设置扣（加）分条件如：偏差率高于0%，每高1%扣1分扣至分。";
            // 
            // pan1_Score_Line
            // 
            this.pan1_Score_Line.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pan1_Score_Line.BackColor = System.Drawing.SystemColors.ControlLight;
            this.pan1_Score_Line.Controls.Add(this.label99);
            this.pan1_Score_Line.Controls.Add(this.lb1_Score_Line);
            this.pan1_Score_Line.Controls.Add(this.label32);
            this.pan1_Score_Line.Location = new System.Drawing.Point(0, 0);
            this.pan1_Score_Line.Name = "pan1_Score_Line";
            this.pan1_Score_Line.Size = new System.Drawing.Size(843, 28);
            this.pan1_Score_Line.TabIndex = 0;
            // 
            // label99
            // 
            this.label99.AutoSize = true;
            this.label99.ForeColor = System.Drawing.Color.DimGray;
            this.label99.Location = new System.Drawing.Point(151, 4);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(297, 20);
            this.label99.TabIndex = 4;
            this.label99.Text = "当偏差率大于0时输入正值，如偏差率大于10%";
            // 
            // lb1_Score_Line
            // 
            this.lb1_Score_Line.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lb1_Score_Line.AutoSize = true;
            this.lb1_Score_Line.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb1_Score_Line.Location = new System.Drawing.Point(775, 4);
            this.lb1_Score_Line.Name = "lb1_Score_Line";
            this.lb1_Score_Line.Size = new System.Drawing.Size(65, 20);
            this.lb1_Score_Line.TabIndex = 1;
            this.lb1_Score_Line.Text = "添加条件";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label32.Location = new System.Drawing.Point(4, 4);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(149, 20);
            this.label32.TabIndex = 0;
            this.label32.Text = "偏差率大于百分比条件";
            // 
            // panel5
            // 
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel5.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel5.Location = new System.Drawing.Point(0, 76);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(843, 1);
            this.panel5.TabIndex = 23;
            // 
            // pan_Score_Line_cb3
            // 
            this.pan_Score_Line_cb3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pan_Score_Line_cb3.FormattingEnabled = true;
            this.pan_Score_Line_cb3.Items.AddRange(new object[] {
            "评标价",
            "评标基准价",
            "最低评标价",
            "平均评标价",
            "最高评标价"});
            this.pan_Score_Line_cb3.Location = new System.Drawing.Point(298, 8);
            this.pan_Score_Line_cb3.Name = "pan_Score_Line_cb3";
            this.pan_Score_Line_cb3.Size = new System.Drawing.Size(95, 28);
            this.pan_Score_Line_cb3.TabIndex = 13;
            // 
            // pan_Score_Line_cb2
            // 
            this.pan_Score_Line_cb2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pan_Score_Line_cb2.FormattingEnabled = true;
            this.pan_Score_Line_cb2.Items.AddRange(new object[] {
            "评标价",
            "评标基准价",
            "最低评标价",
            "平均评标价",
            "最高评标价"});
            this.pan_Score_Line_cb2.Location = new System.Drawing.Point(180, 8);
            this.pan_Score_Line_cb2.Name = "pan_Score_Line_cb2";
            this.pan_Score_Line_cb2.Size = new System.Drawing.Size(95, 28);
            this.pan_Score_Line_cb2.TabIndex = 12;
            // 
            // pan_Score_Line_cb1
            // 
            this.pan_Score_Line_cb1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pan_Score_Line_cb1.FormattingEnabled = true;
            this.pan_Score_Line_cb1.Items.AddRange(new object[] {
            "评标价",
            "评标基准价",
            "最低评标价",
            "平均评标价",
            "最高评标价"});
            this.pan_Score_Line_cb1.Location = new System.Drawing.Point(69, 8);
            this.pan_Score_Line_cb1.Name = "pan_Score_Line_cb1";
            this.pan_Score_Line_cb1.Size = new System.Drawing.Size(95, 28);
            this.pan_Score_Line_cb1.TabIndex = 11;
            // 
            // pan_Score_Line_tb1
            // 
            this.pan_Score_Line_tb1.BackColor = System.Drawing.Color.White;
            this.pan_Score_Line_tb1.Location = new System.Drawing.Point(110, 42);
            this.pan_Score_Line_tb1.Name = "pan_Score_Line_tb1";
            this.pan_Score_Line_tb1.Size = new System.Drawing.Size(40, 26);
            this.pan_Score_Line_tb1.TabIndex = 10;
            this.pan_Score_Line_tb1.Text = "2";
            this.pan_Score_Line_tb1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.pan_Score_Line_tb1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsInt32_KeyPress);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(4, 11);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(450, 20);
            this.label22.TabIndex = 9;
            this.label22.Text = "偏差率=(                          -                          )÷                          x  100%";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(4, 45);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(309, 20);
            this.label26.TabIndex = 14;
            this.label26.Text = "得分小数位保留            位，之后一位四舍五入。";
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
            this.pan_Score_Range.Size = new System.Drawing.Size(843, 345);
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
            this.pan_Score_Range_flp2.Size = new System.Drawing.Size(843, 80);
            this.pan_Score_Range_flp2.TabIndex = 5;
            // 
            // pan_Score_Range_FLP2_lb1
            // 
            this.pan_Score_Range_FLP2_lb1.AutoSize = true;
            this.pan_Score_Range_FLP2_lb1.ForeColor = System.Drawing.Color.DimGray;
            this.pan_Score_Range_FLP2_lb1.Location = new System.Drawing.Point(3, 0);
            this.pan_Score_Range_FLP2_lb1.Name = "pan_Score_Range_FLP2_lb1";
            this.pan_Score_Range_FLP2_lb1.Size = new System.Drawing.Size(695, 20);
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
            this.label31.Size = new System.Drawing.Size(303, 20);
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
            this.pan_Score_Range_lb2.Size = new System.Drawing.Size(65, 20);
            this.pan_Score_Range_lb2.TabIndex = 1;
            this.pan_Score_Range_lb2.Text = "添加条件";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label34.Location = new System.Drawing.Point(4, 4);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(149, 20);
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
            this.pan_Score_Range_FLP1_lb1.Size = new System.Drawing.Size(683, 20);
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
            this.label66.Size = new System.Drawing.Size(297, 20);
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
            this.pan_Score_Range_lb1.Size = new System.Drawing.Size(65, 20);
            this.pan_Score_Range_lb1.TabIndex = 1;
            this.pan_Score_Range_lb1.Text = "添加条件";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label39.Location = new System.Drawing.Point(4, 4);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(149, 20);
            this.label39.TabIndex = 0;
            this.label39.Text = "偏差率高于百分比条件";
            // 
            // pan_Score_Range_tb5
            // 
            this.pan_Score_Range_tb5.Location = new System.Drawing.Point(536, 84);
            this.pan_Score_Range_tb5.Name = "pan_Score_Range_tb5";
            this.pan_Score_Range_tb5.Size = new System.Drawing.Size(40, 26);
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
            this.pan_Score_Range_tb4.Size = new System.Drawing.Size(40, 26);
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
            this.pan_Score_Range_tb3.Size = new System.Drawing.Size(40, 26);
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
            this.pan_Score_Range_tb2.Size = new System.Drawing.Size(40, 26);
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
            this.label40.Size = new System.Drawing.Size(709, 20);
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
            this.pan_Score_Range_cb3.Size = new System.Drawing.Size(95, 28);
            this.pan_Score_Range_cb3.TabIndex = 13;
        }
    }
}
