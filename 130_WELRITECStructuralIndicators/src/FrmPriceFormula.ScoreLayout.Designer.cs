namespace WELRITEC.StructuralIndicators
{
    partial class FrmPriceFormula
    {
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPriceFormula));
            this.pan_Score_Range_cb2.FormattingEnabled = true;
            this.pan_Score_Range_cb2.Items.AddRange(new object[] {
            "评标价",
            "评标基准价",
            "最低评标价",
            "平均评标价",
            "最高评标价"});
            this.pan_Score_Range_cb2.Location = new System.Drawing.Point(180, 8);
            this.pan_Score_Range_cb2.Name = "pan_Score_Range_cb2";
            this.pan_Score_Range_cb2.Size = new System.Drawing.Size(95, 28);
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
            this.pan_Score_Range_cb1.Size = new System.Drawing.Size(95, 28);
            this.pan_Score_Range_cb1.TabIndex = 11;
            // 
            // pan_Score_Range_tb1
            // 
            this.pan_Score_Range_tb1.BackColor = System.Drawing.Color.White;
            this.pan_Score_Range_tb1.Location = new System.Drawing.Point(110, 42);
            this.pan_Score_Range_tb1.Name = "pan_Score_Range_tb1";
            this.pan_Score_Range_tb1.Size = new System.Drawing.Size(40, 26);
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
            this.label41.Size = new System.Drawing.Size(450, 20);
            this.label41.TabIndex = 9;
            this.label41.Text = "偏差率=(                          -                          )÷                          x" +
    "  100%";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(4, 45);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(309, 20);
            this.label43.TabIndex = 14;
            this.label43.Text = "得分小数位保留            位，之后一位四舍五入。";
            // 
            // pan_Score_Offset
            // 
            this.pan_Score_Offset.Controls.Add(this.pan_Score_Offset_tb2);
            this.pan_Score_Offset.Controls.Add(this.label53);
            this.pan_Score_Offset.Controls.Add(this.panel15);
            this.pan_Score_Offset.Controls.Add(this.pan_Score_Offset_rb1);
            this.pan_Score_Offset.Controls.Add(this.pan_Score_Offset_rb2);
            this.pan_Score_Offset.Controls.Add(this.pan_Score_Offset_cb3);
            this.pan_Score_Offset.Controls.Add(this.pan_Score_Offset_cb2);
            this.pan_Score_Offset.Controls.Add(this.pan_Score_Offset_cb1);
            this.pan_Score_Offset.Controls.Add(this.pan_Score_Offset_tb1);
            this.pan_Score_Offset.Controls.Add(this.label54);
            this.pan_Score_Offset.Controls.Add(this.label55);
            this.pan_Score_Offset.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pan_Score_Offset.Location = new System.Drawing.Point(22, 37);
            this.pan_Score_Offset.Name = "pan_Score_Offset";
            this.pan_Score_Offset.Size = new System.Drawing.Size(843, 345);
            this.pan_Score_Offset.TabIndex = 13;
            // 
            // pan_Score_Offset_tb2
            // 
            this.pan_Score_Offset_tb2.Location = new System.Drawing.Point(56, 128);
            this.pan_Score_Offset_tb2.Name = "pan_Score_Offset_tb2";
            this.pan_Score_Offset_tb2.Size = new System.Drawing.Size(40, 26);
            this.pan_Score_Offset_tb2.TabIndex = 25;
            this.pan_Score_Offset_tb2.Text = "0";
            this.pan_Score_Offset_tb2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.pan_Score_Offset_tb2.TextChanged += new System.EventHandler(this.offsetTextBox_TextChanged);
            this.pan_Score_Offset_tb2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsDouble_KeyPress);
            this.pan_Score_Offset_tb2.Leave += new System.EventHandler(this.TextBoxIsDouble_Leave);
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(4, 131);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(131, 20);
            this.label53.TabIndex = 24;
            this.label53.Text = "最低得             分。\r\n";
            // 
            // panel15
            // 
            this.panel15.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel15.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel15.Location = new System.Drawing.Point(0, 76);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(843, 1);
            this.panel15.TabIndex = 23;
            // 
            // pan_Score_Offset_rb1
            // 
            this.pan_Score_Offset_rb1.AutoSize = true;
            this.pan_Score_Offset_rb1.Location = new System.Drawing.Point(9, 82);
            this.pan_Score_Offset_rb1.Name = "pan_Score_Offset_rb1";
            this.pan_Score_Offset_rb1.Size = new System.Drawing.Size(174, 24);
            this.pan_Score_Offset_rb1.TabIndex = 21;
            this.pan_Score_Offset_rb1.TabStop = true;
            this.pan_Score_Offset_rb1.Text = "得分=(1-|偏差率|)x分值";
            this.pan_Score_Offset_rb1.UseVisualStyleBackColor = true;
            // 
            // pan_Score_Offset_rb2
            // 
            this.pan_Score_Offset_rb2.AutoSize = true;
            this.pan_Score_Offset_rb2.Location = new System.Drawing.Point(9, 104);
            this.pan_Score_Offset_rb2.Name = "pan_Score_Offset_rb2";
            this.pan_Score_Offset_rb2.Size = new System.Drawing.Size(344, 24);
            this.pan_Score_Offset_rb2.TabIndex = 22;
            this.pan_Score_Offset_rb2.TabStop = true;
            this.pan_Score_Offset_rb2.Text = "得分=(1- 偏差率 )x分值   (偏差率小于等于0得满分)";
            this.pan_Score_Offset_rb2.UseVisualStyleBackColor = true;
            // 
            // pan_Score_Offset_cb3
            // 
            this.pan_Score_Offset_cb3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pan_Score_Offset_cb3.FormattingEnabled = true;
            this.pan_Score_Offset_cb3.Items.AddRange(new object[] {
            "评标价",
            "评标基准价",
            "最低评标价",
            "平均评标价",
            "最高评标价"});
            this.pan_Score_Offset_cb3.Location = new System.Drawing.Point(298, 8);
            this.pan_Score_Offset_cb3.Name = "pan_Score_Offset_cb3";
            this.pan_Score_Offset_cb3.Size = new System.Drawing.Size(95, 28);
            this.pan_Score_Offset_cb3.TabIndex = 13;
            // 
            // pan_Score_Offset_cb2
            // 
            this.pan_Score_Offset_cb2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pan_Score_Offset_cb2.FormattingEnabled = true;
            this.pan_Score_Offset_cb2.Items.AddRange(new object[] {
            "评标价",
            "评标基准价",
            "最低评标价",
            "平均评标价",
            "最高评标价"});
            this.pan_Score_Offset_cb2.Location = new System.Drawing.Point(180, 8);
            this.pan_Score_Offset_cb2.Name = "pan_Score_Offset_cb2";
            this.pan_Score_Offset_cb2.Size = new System.Drawing.Size(95, 28);
            this.pan_Score_Offset_cb2.TabIndex = 12;
            // 
            // pan_Score_Offset_cb1
            // 
            this.pan_Score_Offset_cb1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pan_Score_Offset_cb1.FormattingEnabled = true;
            this.pan_Score_Offset_cb1.Items.AddRange(new object[] {
            "评标价",
            "评标基准价",
            "最低评标价",
            "平均评标价",
            "最高评标价"});
            this.pan_Score_Offset_cb1.Location = new System.Drawing.Point(69, 8);
            this.pan_Score_Offset_cb1.Name = "pan_Score_Offset_cb1";
            this.pan_Score_Offset_cb1.Size = new System.Drawing.Size(95, 28);
            this.pan_Score_Offset_cb1.TabIndex = 11;
            // 
            // pan_Score_Offset_tb1
            // 
            this.pan_Score_Offset_tb1.BackColor = System.Drawing.Color.White;
            this.pan_Score_Offset_tb1.Location = new System.Drawing.Point(110, 42);
            this.pan_Score_Offset_tb1.Name = "pan_Score_Offset_tb1";
            this.pan_Score_Offset_tb1.Size = new System.Drawing.Size(40, 26);
            this.pan_Score_Offset_tb1.TabIndex = 10;
            this.pan_Score_Offset_tb1.Text = "2";
            this.pan_Score_Offset_tb1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.pan_Score_Offset_tb1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsInt32_KeyPress);
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(4, 11);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(450, 20);
            this.label54.TabIndex = 9;
            this.label54.Text = "偏差率=(                          -                          )÷                          x" +
    "  100%";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(4, 45);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(309, 20);
            this.label55.TabIndex = 14;
            this.label55.Text = "得分小数位保留            位，之后一位四舍五入。";
            // 
            // pan_Score_Price
            // 
            this.pan_Score_Price.Controls.Add(this.groupBox6);
            this.pan_Score_Price.Controls.Add(this.groupBox7);
            this.pan_Score_Price.Controls.Add(this.pan_Score_Price_tb5);
            this.pan_Score_Price.Controls.Add(this.pan_Score_Price_tb4);
            this.pan_Score_Price.Controls.Add(this.pan_Score_Price_tb3);
            this.pan_Score_Price.Controls.Add(this.pan_Score_Price_tb2);
            this.pan_Score_Price.Controls.Add(this.label47);
            this.pan_Score_Price.Controls.Add(this.panel12);
            this.pan_Score_Price.Controls.Add(this.pan_Score_Price_cb3);
            this.pan_Score_Price.Controls.Add(this.pan_Score_Price_cb2);
            this.pan_Score_Price.Controls.Add(this.pan_Score_Price_cb1);
            this.pan_Score_Price.Controls.Add(this.pan_Score_Price_tb1);
            this.pan_Score_Price.Controls.Add(this.label48);
            this.pan_Score_Price.Controls.Add(this.label49);
            this.pan_Score_Price.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pan_Score_Price.Location = new System.Drawing.Point(22, 37);
            this.pan_Score_Price.Name = "pan_Score_Price";
            this.pan_Score_Price.Size = new System.Drawing.Size(843, 345);
            this.pan_Score_Price.TabIndex = 12;
            // 
            // groupBox6
            // 
            this.groupBox6.BackColor = System.Drawing.Color.Transparent;
            this.groupBox6.Controls.Add(this.pan_Score_Price_flp2);
            this.groupBox6.Controls.Add(this.panel10);
            this.groupBox6.Location = new System.Drawing.Point(0, 228);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(843, 115);
            this.groupBox6.TabIndex = 30;
            this.groupBox6.TabStop = false;
            // 
            // pan_Score_Price_flp2
            // 
            this.pan_Score_Price_flp2.AutoScroll = true;
            this.pan_Score_Price_flp2.Controls.Add(this.pan_Score_Price_FLP2_lb1);
            this.pan_Score_Price_flp2.Location = new System.Drawing.Point(0, 32);
            this.pan_Score_Price_flp2.Margin = new System.Windows.Forms.Padding(30);
            this.pan_Score_Price_flp2.Name = "pan_Score_Price_flp2";
            this.pan_Score_Price_flp2.Size = new System.Drawing.Size(843, 80);
            this.pan_Score_Price_flp2.TabIndex = 5;
            // 
            // pan_Score_Price_FLP2_lb1
            // 
            this.pan_Score_Price_FLP2_lb1.AutoSize = true;
            this.pan_Score_Price_FLP2_lb1.ForeColor = System.Drawing.Color.DimGray;
            this.pan_Score_Price_FLP2_lb1.Location = new System.Drawing.Point(3, 0);
            this.pan_Score_Price_FLP2_lb1.Name = "pan_Score_Price_FLP2_lb1";
            this.pan_Score_Price_FLP2_lb1.Size = new System.Drawing.Size(669, 20);
            this.pan_Score_Price_FLP2_lb1.TabIndex = 27;
            this.pan_Score_Price_FLP2_lb1.Text = "请点击“添加条件”，设置扣（加）分条件如：低于基准价-1万元以上部分，每低1万元加1分加至100分 。";
            // 
            // panel10
            // 
            this.panel10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel10.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel10.Controls.Add(this.label33);
            this.panel10.Controls.Add(this.pan_Score_Price_lb2);
            this.panel10.Controls.Add(this.label38);
            this.panel10.Location = new System.Drawing.Point(0, 0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(843, 28);
            this.panel10.TabIndex = 0;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.ForeColor = System.Drawing.Color.DimGray;
            this.label33.Location = new System.Drawing.Point(109, 4);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(289, 20);
            this.label33.TabIndex = 3;
            this.label33.Text = "低于基准价时输入负值，如低于基准价-5万元";
            // 
            // pan_Score_Price_lb2
            // 
            this.pan_Score_Price_lb2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pan_Score_Price_lb2.AutoSize = true;
            this.pan_Score_Price_lb2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pan_Score_Price_lb2.Location = new System.Drawing.Point(775, 4);
            this.pan_Score_Price_lb2.Name = "pan_Score_Price_lb2";
            this.pan_Score_Price_lb2.Size = new System.Drawing.Size(65, 20);
            this.pan_Score_Price_lb2.TabIndex = 1;
            this.pan_Score_Price_lb2.Text = "添加条件";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label38.Location = new System.Drawing.Point(4, 4);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(107, 20);
            this.label38.TabIndex = 0;
            this.label38.Text = "低于基准价条件";
            // 
            // groupBox7
            // 
            this.groupBox7.BackColor = System.Drawing.Color.Transparent;
            this.groupBox7.Controls.Add(this.pan_Score_Price_flp1);
            this.groupBox7.Controls.Add(this.panel11);
            this.groupBox7.Location = new System.Drawing.Point(0, 116);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(843, 115);
            this.groupBox7.TabIndex = 29;
            this.groupBox7.TabStop = false;
            // 
            // pan_Score_Price_flp1
            // 
            this.pan_Score_Price_flp1.AutoScroll = true;
            this.pan_Score_Price_flp1.Controls.Add(this.pan_Score_Price_FLP1_lb1);
            this.pan_Score_Price_flp1.Location = new System.Drawing.Point(0, 32);
            this.pan_Score_Price_flp1.Margin = new System.Windows.Forms.Padding(30);
            this.pan_Score_Price_flp1.Name = "pan_Score_Price_flp1";
            this.pan_Score_Price_flp1.Size = new System.Drawing.Size(843, 80);
            this.pan_Score_Price_flp1.TabIndex = 5;
            // 
            // pan_Score_Price_FLP1_lb1
            // 
            this.pan_Score_Price_FLP1_lb1.AutoSize = true;
            this.pan_Score_Price_FLP1_lb1.ForeColor = System.Drawing.Color.DimGray;
            this.pan_Score_Price_FLP1_lb1.Location = new System.Drawing.Point(3, 0);
            this.pan_Score_Price_FLP1_lb1.Name = "pan_Score_Price_FLP1_lb1";
            this.pan_Score_Price_FLP1_lb1.Size = new System.Drawing.Size(565, 20);
            this.pan_Score_Price_FLP1_lb1.TabIndex = 27;
            this.pan_Score_Price_FLP1_lb1.Text = "请点击“添加条件”，设置扣（加）分条件如：与基准价相比，每高1万元扣1分扣至0分。";
            // 
            // panel11
            // 
            this.panel11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel11.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel11.Controls.Add(this.label62);
            this.panel11.Controls.Add(this.pan_Score_Price_lb1);
            this.panel11.Controls.Add(this.label46);
            this.panel11.Location = new System.Drawing.Point(0, 0);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(843, 28);
            this.panel11.TabIndex = 0;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.ForeColor = System.Drawing.Color.DimGray;
            this.label62.Location = new System.Drawing.Point(113, 4);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(283, 20);
            this.label62.TabIndex = 4;
            this.label62.Text = "高于基准价时输入负值，如高于基准价5万元";
            // 
            // pan_Score_Price_lb1
            // 
            this.pan_Score_Price_lb1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pan_Score_Price_lb1.AutoSize = true;
            this.pan_Score_Price_lb1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pan_Score_Price_lb1.Location = new System.Drawing.Point(775, 4);
            this.pan_Score_Price_lb1.Name = "pan_Score_Price_lb1";
            this.pan_Score_Price_lb1.Size = new System.Drawing.Size(65, 20);
            this.pan_Score_Price_lb1.TabIndex = 1;
            this.pan_Score_Price_lb1.Text = "添加条件";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label46.Location = new System.Drawing.Point(4, 4);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(107, 20);
            this.label46.TabIndex = 0;
            this.label46.Text = "高于基准价条件";
            // 
            // pan_Score_Price_tb5
            // 
            this.pan_Score_Price_tb5.Location = new System.Drawing.Point(669, 84);
            this.pan_Score_Price_tb5.Name = "pan_Score_Price_tb5";
            this.pan_Score_Price_tb5.Size = new System.Drawing.Size(40, 26);
            this.pan_Score_Price_tb5.TabIndex = 28;
            this.pan_Score_Price_tb5.Text = "0.00";
            this.pan_Score_Price_tb5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.pan_Score_Price_tb5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsDouble_KeyPress);
            this.pan_Score_Price_tb5.Leave += new System.EventHandler(this.TextBoxIsDouble_Leave);
            // 
            // pan_Score_Price_tb4
            // 
            this.pan_Score_Price_tb4.Location = new System.Drawing.Point(505, 84);
            this.pan_Score_Price_tb4.Name = "pan_Score_Price_tb4";
            this.pan_Score_Price_tb4.Size = new System.Drawing.Size(40, 26);
            this.pan_Score_Price_tb4.TabIndex = 27;
            this.pan_Score_Price_tb4.Text = "0.00";
            this.pan_Score_Price_tb4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.pan_Score_Price_tb4.TextChanged += new System.EventHandler(this.priceTextBox_TextChanged);
            this.pan_Score_Price_tb4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsDouble_KeyPress);
            this.pan_Score_Price_tb4.Leave += new System.EventHandler(this.TextBoxIsDouble_Leave);
            // 
            // pan_Score_Price_tb3
            // 
            this.pan_Score_Price_tb3.Location = new System.Drawing.Point(338, 84);
            this.pan_Score_Price_tb3.Name = "pan_Score_Price_tb3";
            this.pan_Score_Price_tb3.Size = new System.Drawing.Size(40, 26);
            this.pan_Score_Price_tb3.TabIndex = 26;
            this.pan_Score_Price_tb3.Text = "0.0";
            this.pan_Score_Price_tb3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.pan_Score_Price_tb3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsDouble_KeyPress);
            this.pan_Score_Price_tb3.Leave += new System.EventHandler(this.TextBoxIsDouble_Leave);
            // 
            // pan_Score_Price_tb2
            // 
            this.pan_Score_Price_tb2.Location = new System.Drawing.Point(205, 84);
            this.pan_Score_Price_tb2.Name = "pan_Score_Price_tb2";
            this.pan_Score_Price_tb2.Size = new System.Drawing.Size(40, 26);
            this.pan_Score_Price_tb2.TabIndex = 25;
            this.pan_Score_Price_tb2.Text = "0.0";
            this.pan_Score_Price_tb2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.pan_Score_Price_tb2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsDouble_KeyPress);
            this.pan_Score_Price_tb2.Leave += new System.EventHandler(this.TextBoxIsDouble_Leave);
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(4, 87);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(842, 20);
            this.label47.TabIndex = 24;
            this.label47.Text = "与基准价相比,价格相差范围在[             万元（含）~             万元（含）]之间得             " +
    "分，其他情况基于             分进行扣（加）分；\r\n";
            // 
            // panel12
            // 
            this.panel12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel12.Location = new System.Drawing.Point(0, 76);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(843, 1);
            this.panel12.TabIndex = 23;
            // 
            // pan_Score_Price_cb3
            // 
            this.pan_Score_Price_cb3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pan_Score_Price_cb3.FormattingEnabled = true;
            this.pan_Score_Price_cb3.Items.AddRange(new object[] {
            "评标价",
            "评标基准价",
            "最低评标价",
            "平均评标价",
            "最高评标价"});
            this.pan_Score_Price_cb3.Location = new System.Drawing.Point(298, 8);
            this.pan_Score_Price_cb3.Name = "pan_Score_Price_cb3";
            this.pan_Score_Price_cb3.Size = new System.Drawing.Size(95, 28);
            this.pan_Score_Price_cb3.TabIndex = 13;
            // 
            // pan_Score_Price_cb2
            // 
            this.pan_Score_Price_cb2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pan_Score_Price_cb2.FormattingEnabled = true;
            this.pan_Score_Price_cb2.Items.AddRange(new object[] {
            "评标价",
            "评标基准价",
            "最低评标价",
            "平均评标价",
            "最高评标价"});
            this.pan_Score_Price_cb2.Location = new System.Drawing.Point(180, 8);
            this.pan_Score_Price_cb2.Name = "pan_Score_Price_cb2";
            this.pan_Score_Price_cb2.Size = new System.Drawing.Size(95, 28);
            this.pan_Score_Price_cb2.TabIndex = 12;
            // 
            // pan_Score_Price_cb1
            // 
            this.pan_Score_Price_cb1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pan_Score_Price_cb1.FormattingEnabled = true;
            this.pan_Score_Price_cb1.Items.AddRange(new object[] {
            "评标价",
            "评标基准价",
            "最低评标价",
            "平均评标价",
            "最高评标价"});
            this.pan_Score_Price_cb1.Location = new System.Drawing.Point(69, 8);
            this.pan_Score_Price_cb1.Name = "pan_Score_Price_cb1";
            this.pan_Score_Price_cb1.Size = new System.Drawing.Size(95, 28);
            this.pan_Score_Price_cb1.TabIndex = 11;
            // 
            // pan_Score_Price_tb1
            // 
            this.pan_Score_Price_tb1.BackColor = System.Drawing.Color.White;
            this.pan_Score_Price_tb1.Location = new System.Drawing.Point(110, 42);
            this.pan_Score_Price_tb1.Name = "pan_Score_Price_tb1";
            this.pan_Score_Price_tb1.Size = new System.Drawing.Size(40, 26);
            this.pan_Score_Price_tb1.TabIndex = 10;
            this.pan_Score_Price_tb1.Text = "2";
            this.pan_Score_Price_tb1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.pan_Score_Price_tb1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsInt32_KeyPress);
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(4, 11);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(450, 20);
            this.label48.TabIndex = 9;
            this.label48.Text = "偏差率=(                          -                          )÷                          x" +
    "  100%";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(4, 45);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(309, 20);
            this.label49.TabIndex = 14;
            this.label49.Text = "得分小数位保留            位，之后一位四舍五入。";
            // 
            // pan_Score_Cost
            // 
            this.pan_Score_Cost.Controls.Add(this.panel1);
            this.pan_Score_Cost.Controls.Add(this.pan_Score_Cost_rb1);
            this.pan_Score_Cost.Controls.Add(this.pan_Score_Cost_rb2);
            this.pan_Score_Cost.Controls.Add(this.pan_Score_Cost_cb3);
            this.pan_Score_Cost.Controls.Add(this.pan_Score_Cost_cb2);
            this.pan_Score_Cost.Controls.Add(this.pan_Score_Cost_cb1);
            this.pan_Score_Cost.Controls.Add(this.pan_Score_Cost_tb1);
            this.pan_Score_Cost.Controls.Add(this.label37);
            this.pan_Score_Cost.Controls.Add(this.label21);
            this.pan_Score_Cost.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pan_Score_Cost.Location = new System.Drawing.Point(22, 37);
            this.pan_Score_Cost.Name = "pan_Score_Cost";
            this.pan_Score_Cost.Size = new System.Drawing.Size(843, 345);
            this.pan_Score_Cost.TabIndex = 7;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel1.Location = new System.Drawing.Point(0, 76);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(843, 1);
            this.panel1.TabIndex = 23;
            // 
            // pan_Score_Cost_rb1
            // 
            this.pan_Score_Cost_rb1.AutoSize = true;
            this.pan_Score_Cost_rb1.Location = new System.Drawing.Point(9, 82);
            this.pan_Score_Cost_rb1.Name = "pan_Score_Cost_rb1";
            this.pan_Score_Cost_rb1.Size = new System.Drawing.Size(235, 24);
            this.pan_Score_Cost_rb1.TabIndex = 21;
            this.pan_Score_Cost_rb1.TabStop = true;
            this.pan_Score_Cost_rb1.Text = "得分=(评标基准价÷评标价)×分值";
            this.pan_Score_Cost_rb1.UseVisualStyleBackColor = true;
            // 
            // pan_Score_Cost_rb2
            // 
            this.pan_Score_Cost_rb2.AutoSize = true;
            this.pan_Score_Cost_rb2.Location = new System.Drawing.Point(9, 104);
            this.pan_Score_Cost_rb2.Name = "pan_Score_Cost_rb2";
            this.pan_Score_Cost_rb2.Size = new System.Drawing.Size(235, 24);
            this.pan_Score_Cost_rb2.TabIndex = 22;
            this.pan_Score_Cost_rb2.TabStop = true;
            this.pan_Score_Cost_rb2.Text = "得分=(评标价÷评标基准价)×分值";
            this.pan_Score_Cost_rb2.UseVisualStyleBackColor = true;
            // 
            // pan_Score_Cost_cb3
            // 
            this.pan_Score_Cost_cb3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pan_Score_Cost_cb3.FormattingEnabled = true;
            this.pan_Score_Cost_cb3.Items.AddRange(new object[] {
            "评标价",
            "评标基准价",
            "最低评标价",
            "平均评标价",
            "最高评标价"});
            this.pan_Score_Cost_cb3.Location = new System.Drawing.Point(298, 8);
            this.pan_Score_Cost_cb3.Name = "pan_Score_Cost_cb3";
            this.pan_Score_Cost_cb3.Size = new System.Drawing.Size(95, 28);
            this.pan_Score_Cost_cb3.TabIndex = 13;
            // 
            // pan_Score_Cost_cb2
            // 
            this.pan_Score_Cost_cb2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pan_Score_Cost_cb2.FormattingEnabled = true;
            this.pan_Score_Cost_cb2.Items.AddRange(new object[] {
            "评标价",
            "评标基准价",
            "最低评标价",
            "平均评标价",
            "最高评标价"});
            this.pan_Score_Cost_cb2.Location = new System.Drawing.Point(180, 8);
            this.pan_Score_Cost_cb2.Name = "pan_Score_Cost_cb2";
            this.pan_Score_Cost_cb2.Size = new System.Drawing.Size(95, 28);
            this.pan_Score_Cost_cb2.TabIndex = 12;
            // 
            // pan_Score_Cost_cb1
            // 
            this.pan_Score_Cost_cb1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pan_Score_Cost_cb1.FormattingEnabled = true;
            this.pan_Score_Cost_cb1.Items.AddRange(new object[] {
            "评标价",
            "评标基准价",
            "最低评标价",
            "平均评标价",
            "最高评标价"});
            this.pan_Score_Cost_cb1.Location = new System.Drawing.Point(69, 8);
            this.pan_Score_Cost_cb1.Name = "pan_Score_Cost_cb1";
            this.pan_Score_Cost_cb1.Size = new System.Drawing.Size(95, 28);
            this.pan_Score_Cost_cb1.TabIndex = 11;
            // 
            // pan_Score_Cost_tb1
            // 
            this.pan_Score_Cost_tb1.BackColor = System.Drawing.Color.White;
            this.pan_Score_Cost_tb1.Location = new System.Drawing.Point(110, 42);
            this.pan_Score_Cost_tb1.Name = "pan_Score_Cost_tb1";
            this.pan_Score_Cost_tb1.Size = new System.Drawing.Size(40, 26);
            this.pan_Score_Cost_tb1.TabIndex = 10;
            this.pan_Score_Cost_tb1.Text = "2";
            this.pan_Score_Cost_tb1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.pan_Score_Cost_tb1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsInt32_KeyPress);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(4, 11);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(450, 20);
            this.label37.TabIndex = 9;
            this.label37.Text = "偏差率=(                          -                          )÷                          x" +
    "  100%";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(4, 45);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(309, 20);
            this.label21.TabIndex = 14;
            this.label21.Text = "得分小数位保留            位，之后一位四舍五入。";
            // 
            // FrmPriceFormula
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(229)))));
            this.ClientSize = new System.Drawing.Size(928, 562);
            this.Controls.Add(this.pan);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPriceFormula";
            this.RoundStyle = SkinForm.BaseClass.RoundStyle.None;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "评标价格公式配置";
            this.Load += new System.EventHandler(this.FrmPriceFormula_Load);
            this.pan.ResumeLayout(false);
            this.panel25.ResumeLayout(false);
            this.gb.ResumeLayout(false);
            this.pan_Tile.ResumeLayout(false);
            this.pan_Range.ResumeLayout(false);
            this.pnlExRangeMenu.ResumeLayout(false);
            this.pan_Range_LimitRange.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            this.panel17.ResumeLayout(false);
            this.panel17.PerformLayout();
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.panel19.ResumeLayout(false);
            this.panel19.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.panel20.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.plLimitCountReduceBack.ResumeLayout(false);
            this.plLimitCountReduceBack.PerformLayout();
            this.panel21.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.panel22.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.panel23.ResumeLayout(false);
            this.panel23.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.panel24.ResumeLayout(false);
            this.panel24.PerformLayout();
            this.panel26.ResumeLayout(false);
            this.panel26.PerformLayout();
            this.panel27.ResumeLayout(false);
            this.panel27.PerformLayout();
            this.panel28.ResumeLayout(false);
            this.panel28.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.panel29.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.panel30.ResumeLayout(false);
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.panel31.ResumeLayout(false);
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.panel32.ResumeLayout(false);
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.plChildThird.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.plChildSecond.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.plChildFirst.ResumeLayout(false);
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.plChildTitleFirst.ResumeLayout(false);
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            this.pan_Range_Count.ResumeLayout(false);
            this.pan_Range_Count.PerformLayout();
            this.gb_Range_Condition.ResumeLayout(false);
            this.gb_button.ResumeLayout(false);
            this.gb_button.PerformLayout();
            this.pl_Range_Condition.ResumeLayout(false);
            this.pl_Range_Condition.PerformLayout();
            this.pan_Range_Scatter.ResumeLayout(false);
            this.pan_Range_Scatter.PerformLayout();
            this.pan_Range_Other.ResumeLayout(false);
            this.pan_Range_Other.PerformLayout();
            this.pan_Range_Other_pl1.ResumeLayout(false);
            this.pan_Range_Other_pl1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pan_Price.ResumeLayout(false);
            this.pnlExPriceMenu.ResumeLayout(false);
            this.pan_Price_Dynimac.ResumeLayout(false);
            this.pan_Price_Dynimac.PerformLayout();
            this.groupBox19.ResumeLayout(false);
            this.panel33.ResumeLayout(false);
            this.panel33.PerformLayout();
            this.pan_Price_Evaluate.ResumeLayout(false);
            this.pan_Price_Evaluate.PerformLayout();
            this.pan_Price_Figure.ResumeLayout(false);
            this.pan_Price_Figure.PerformLayout();
            this.pan_Price_AddWeight.ResumeLayout(false);
            this.pan_Price_AddWeight.PerformLayout();
            this.pan_Price_AddWeight_pl1.ResumeLayout(false);
            this.pan_Price_AddWeight_pl1.PerformLayout();
            this.pan_Score.ResumeLayout(false);
            this.pnlExScoreMenu.ResumeLayout(false);
            this.pan_Score_Line.ResumeLayout(false);
            this.pan_Score_Line.PerformLayout();
            this.pan_Score_Line_pl1.ResumeLayout(false);
            this.pan_Score_Line_pl1.PerformLayout();
            this.gb2_Score_Line.ResumeLayout(false);
            this.flp2_Score_Line.ResumeLayout(false);
            this.flp2_Score_Line.PerformLayout();
            this.pan2_Score_Line.ResumeLayout(false);
            this.pan2_Score_Line.PerformLayout();
            this.gb1_Score_Line.ResumeLayout(false);
            this.flp1_Score_Line.ResumeLayout(false);
            this.flp1_Score_Line.PerformLayout();
            this.pan1_Score_Line.ResumeLayout(false);
            this.pan1_Score_Line.PerformLayout();
            this.pan_Score_Range.ResumeLayout(false);
            this.pan_Score_Range.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.pan_Score_Range_flp2.ResumeLayout(false);
            this.pan_Score_Range_flp2.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.pan_Score_Range_flp1.ResumeLayout(false);
            this.pan_Score_Range_flp1.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.pan_Score_Offset.ResumeLayout(false);
            this.pan_Score_Offset.PerformLayout();
            this.pan_Score_Price.ResumeLayout(false);
            this.pan_Score_Price.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.pan_Score_Price_flp2.ResumeLayout(false);
            this.pan_Score_Price_flp2.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.pan_Score_Price_flp1.ResumeLayout(false);
            this.pan_Score_Price_flp1.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.pan_Score_Cost.ResumeLayout(false);
            this.pan_Score_Cost.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
