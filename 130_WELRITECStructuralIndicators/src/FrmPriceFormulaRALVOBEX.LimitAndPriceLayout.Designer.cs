namespace WELRITEC.StructuralIndicators
{
    partial class FrmPriceFormulaRALVOBEX
    {
        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponentPart4()
        {
        	Comm.Controls.VCL.TBorderRenderStyle tbBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
        	// 
        	// label81
        	// 
        	this.label81.Location = new System.Drawing.Point(150, 6);
        	this.label81.Name = "label81";
        	this.label81.Size = new System.Drawing.Size(64, 24);
        	this.label81.TabIndex = 2;
        	this.label81.Text = "平均值";
        	// 
        	// label82
        	// 
        	this.label82.AutoSize = true;
        	this.label82.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        	this.label82.Location = new System.Drawing.Point(14, 6);
        	this.label82.Name = "label82";
        	this.label82.Size = new System.Drawing.Size(64, 24);
        	this.label82.TabIndex = 1;
        	this.label82.Text = "取所有";
        	// 
        	// label83
        	// 
        	this.label83.AutoSize = true;
        	this.label83.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        	this.label83.Location = new System.Drawing.Point(3, 44);
        	this.label83.Name = "label83";
        	this.label83.Size = new System.Drawing.Size(82, 24);
        	this.label83.TabIndex = 6;
        	this.label83.Text = "条件一：";
        	// 
        	// panel28
        	// 
        	this.panel28.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        	this.panel28.BackColor = System.Drawing.Color.White;
        	this.panel28.Controls.Add(this.groupBox10);
        	this.panel28.Controls.Add(this.label98);
        	this.panel28.Location = new System.Drawing.Point(38, 138);
        	this.panel28.Name = "panel28";
        	this.panel28.Size = new System.Drawing.Size(784, 274);
        	this.panel28.TabIndex = 7;
        	// 
        	// groupBox10
        	// 
        	this.groupBox10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        	            | System.Windows.Forms.AnchorStyles.Right)));
        	this.groupBox10.Controls.Add(this.panel29);
        	this.groupBox10.Controls.Add(this.panel30);
        	this.groupBox10.Controls.Add(this.panel31);
        	this.groupBox10.Controls.Add(this.panel32);
        	this.groupBox10.Controls.Add(this.plChildThird);
        	this.groupBox10.Controls.Add(this.plChildSecond);
        	this.groupBox10.Controls.Add(this.plChildFirst);
        	this.groupBox10.Controls.Add(this.plChildTitleFirst);
        	this.groupBox10.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        	this.groupBox10.Location = new System.Drawing.Point(63, -4);
        	this.groupBox10.Name = "groupBox10";
        	this.groupBox10.Size = new System.Drawing.Size(718, 275);
        	this.groupBox10.TabIndex = 5;
        	this.groupBox10.TabStop = false;
        	// 
        	// panel29
        	// 
        	this.panel29.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        	            | System.Windows.Forms.AnchorStyles.Right)));
        	this.panel29.BackColor = System.Drawing.Color.Black;
        	this.panel29.Controls.Add(this.groupBox11);
        	this.panel29.Location = new System.Drawing.Point(2, 240);
        	this.panel29.Name = "panel29";
        	this.panel29.Size = new System.Drawing.Size(714, 34);
        	this.panel29.TabIndex = 17;
        	// 
        	// groupBox11
        	// 
        	this.groupBox11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        	            | System.Windows.Forms.AnchorStyles.Right)));
        	this.groupBox11.BackColor = System.Drawing.Color.White;
        	this.groupBox11.Controls.Add(this.cbLimitEigth);
        	this.groupBox11.Controls.Add(this.tbLimitEigth);
        	this.groupBox11.Controls.Add(this.label84);
        	this.groupBox11.Controls.Add(this.label85);
        	this.groupBox11.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        	this.groupBox11.Location = new System.Drawing.Point(-2, -9);
        	this.groupBox11.Name = "groupBox11";
        	this.groupBox11.Size = new System.Drawing.Size(718, 44);
        	this.groupBox11.TabIndex = 8;
        	this.groupBox11.TabStop = false;
        	// 
        	// cbLimitEigth
        	// 
        	this.cbLimitEigth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cbLimitEigth.FormattingEnabled = true;
        	this.cbLimitEigth.Items.AddRange(new object[] {
			"大于等于",
			"大于"});
        	this.cbLimitEigth.Location = new System.Drawing.Point(249, 12);
        	this.cbLimitEigth.Name = "cbLimitEigth";
        	this.cbLimitEigth.Size = new System.Drawing.Size(81, 31);
        	this.cbLimitEigth.TabIndex = 10;
        	// 
        	// tbLimitEigth
        	// 
        	this.tbLimitEigth.Location = new System.Drawing.Point(332, 13);
        	this.tbLimitEigth.Name = "tbLimitEigth";
        	this.tbLimitEigth.Size = new System.Drawing.Size(33, 31);
        	this.tbLimitEigth.TabIndex = 5;
        	this.tbLimitEigth.Text = "101";
        	this.tbLimitEigth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsDoubleUnnegative_KeyPress);
        	this.tbLimitEigth.Leave += new System.EventHandler(this.TextBoxIsDouble_Leave);
        	// 
        	// label84
        	// 
        	this.label84.AutoSize = true;
        	this.label84.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        	this.label84.Location = new System.Drawing.Point(368, 16);
        	this.label84.Name = "label84";
        	this.label84.Size = new System.Drawing.Size(26, 24);
        	this.label84.TabIndex = 3;
        	this.label84.Text = "%";
        	// 
        	// label85
        	// 
        	this.label85.AutoSize = true;
        	this.label85.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        	this.label85.Location = new System.Drawing.Point(32, 16);
        	this.label85.Name = "label85";
        	this.label85.Size = new System.Drawing.Size(280, 24);
        	this.label85.TabIndex = 2;
        	this.label85.Text = "最高评标价与次次高评标价偏离度";
        	// 
        	// panel30
        	// 
        	this.panel30.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        	            | System.Windows.Forms.AnchorStyles.Right)));
        	this.panel30.BackColor = System.Drawing.Color.Black;
        	this.panel30.Controls.Add(this.groupBox14);
        	this.panel30.Location = new System.Drawing.Point(2, 207);
        	this.panel30.Name = "panel30";
        	this.panel30.Size = new System.Drawing.Size(714, 34);
        	this.panel30.TabIndex = 16;
        	// 
        	// groupBox14
        	// 
        	this.groupBox14.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        	            | System.Windows.Forms.AnchorStyles.Right)));
        	this.groupBox14.BackColor = System.Drawing.Color.White;
        	this.groupBox14.Controls.Add(this.cbLimitSeventh);
        	this.groupBox14.Controls.Add(this.tbLimitSeventh);
        	this.groupBox14.Controls.Add(this.label86);
        	this.groupBox14.Controls.Add(this.label87);
        	this.groupBox14.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        	this.groupBox14.Location = new System.Drawing.Point(-2, -9);
        	this.groupBox14.Name = "groupBox14";
        	this.groupBox14.Size = new System.Drawing.Size(718, 44);
        	this.groupBox14.TabIndex = 8;
        	this.groupBox14.TabStop = false;
        	// 
        	// cbLimitSeventh
        	// 
        	this.cbLimitSeventh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cbLimitSeventh.FormattingEnabled = true;
        	this.cbLimitSeventh.Items.AddRange(new object[] {
			"大于等于",
			"大于"});
        	this.cbLimitSeventh.Location = new System.Drawing.Point(249, 12);
        	this.cbLimitSeventh.Name = "cbLimitSeventh";
        	this.cbLimitSeventh.Size = new System.Drawing.Size(81, 31);
        	this.cbLimitSeventh.TabIndex = 9;
        	// 
        	// tbLimitSeventh
        	// 
        	this.tbLimitSeventh.Location = new System.Drawing.Point(332, 13);
        	this.tbLimitSeventh.Name = "tbLimitSeventh";
        	this.tbLimitSeventh.Size = new System.Drawing.Size(33, 31);
        	this.tbLimitSeventh.TabIndex = 5;
        	this.tbLimitSeventh.Text = "101";
        	this.tbLimitSeventh.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsDoubleUnnegative_KeyPress);
        	this.tbLimitSeventh.Leave += new System.EventHandler(this.TextBoxIsDouble_Leave);
        	// 
        	// label86
        	// 
        	this.label86.AutoSize = true;
        	this.label86.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        	this.label86.Location = new System.Drawing.Point(368, 16);
        	this.label86.Name = "label86";
        	this.label86.Size = new System.Drawing.Size(26, 24);
        	this.label86.TabIndex = 3;
        	this.label86.Text = "%";
        	// 
        	// label87
        	// 
        	this.label87.AutoSize = true;
        	this.label87.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        	this.label87.Location = new System.Drawing.Point(32, 16);
        	this.label87.Name = "label87";
        	this.label87.Size = new System.Drawing.Size(280, 24);
        	this.label87.TabIndex = 2;
        	this.label87.Text = "次高评标价与次次高评标价偏离度";
        	// 
        	// panel31
        	// 
        	this.panel31.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        	            | System.Windows.Forms.AnchorStyles.Right)));
        	this.panel31.BackColor = System.Drawing.Color.Black;
        	this.panel31.Controls.Add(this.groupBox15);
        	this.panel31.Location = new System.Drawing.Point(2, 174);
        	this.panel31.Name = "panel31";
        	this.panel31.Size = new System.Drawing.Size(714, 34);
        	this.panel31.TabIndex = 15;
        	// 
        	// groupBox15
        	// 
        	this.groupBox15.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        	            | System.Windows.Forms.AnchorStyles.Right)));
        	this.groupBox15.BackColor = System.Drawing.Color.White;
        	this.groupBox15.Controls.Add(this.cbLimitSixth);
        	this.groupBox15.Controls.Add(this.tbLimitSixth);
        	this.groupBox15.Controls.Add(this.label88);
        	this.groupBox15.Controls.Add(this.label89);
        	this.groupBox15.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        	this.groupBox15.Location = new System.Drawing.Point(-2, -9);
        	this.groupBox15.Name = "groupBox15";
        	this.groupBox15.Size = new System.Drawing.Size(718, 44);
        	this.groupBox15.TabIndex = 8;
        	this.groupBox15.TabStop = false;
        	// 
        	// cbLimitSixth
        	// 
        	this.cbLimitSixth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cbLimitSixth.FormattingEnabled = true;
        	this.cbLimitSixth.Items.AddRange(new object[] {
			"大于等于",
			"大于"});
        	this.cbLimitSixth.Location = new System.Drawing.Point(236, 12);
        	this.cbLimitSixth.Name = "cbLimitSixth";
        	this.cbLimitSixth.Size = new System.Drawing.Size(81, 31);
        	this.cbLimitSixth.TabIndex = 8;
        	// 
        	// tbLimitSixth
        	// 
        	this.tbLimitSixth.Location = new System.Drawing.Point(319, 13);
        	this.tbLimitSixth.Name = "tbLimitSixth";
        	this.tbLimitSixth.Size = new System.Drawing.Size(33, 31);
        	this.tbLimitSixth.TabIndex = 5;
        	this.tbLimitSixth.Text = "101";
        	this.tbLimitSixth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsDoubleUnnegative_KeyPress);
        	this.tbLimitSixth.Leave += new System.EventHandler(this.TextBoxIsDouble_Leave);
        	// 
        	// label88
        	// 
        	this.label88.AutoSize = true;
        	this.label88.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        	this.label88.Location = new System.Drawing.Point(355, 16);
        	this.label88.Name = "label88";
        	this.label88.Size = new System.Drawing.Size(26, 24);
        	this.label88.TabIndex = 3;
        	this.label88.Text = "%";
        	// 
        	// label89
        	// 
        	this.label89.AutoSize = true;
        	this.label89.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        	this.label89.Location = new System.Drawing.Point(32, 16);
        	this.label89.Name = "label89";
        	this.label89.Size = new System.Drawing.Size(262, 24);
        	this.label89.TabIndex = 2;
        	this.label89.Text = "最高评标价与次高评标价偏离度";
        	// 
        	// panel32
        	// 
        	this.panel32.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        	            | System.Windows.Forms.AnchorStyles.Right)));
        	this.panel32.BackColor = System.Drawing.Color.Black;
        	this.panel32.Controls.Add(this.groupBox16);
        	this.panel32.Location = new System.Drawing.Point(2, 141);
        	this.panel32.Name = "panel32";
        	this.panel32.Size = new System.Drawing.Size(714, 34);
        	this.panel32.TabIndex = 14;
        	// 
        	// groupBox16
        	// 
        	this.groupBox16.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        	            | System.Windows.Forms.AnchorStyles.Right)));
        	this.groupBox16.BackColor = System.Drawing.Color.WhiteSmoke;
        	this.groupBox16.Controls.Add(this.label90);
        	this.groupBox16.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        	this.groupBox16.Location = new System.Drawing.Point(-2, -9);
        	this.groupBox16.Name = "groupBox16";
        	this.groupBox16.Size = new System.Drawing.Size(718, 44);
        	this.groupBox16.TabIndex = 8;
        	this.groupBox16.TabStop = false;
        	// 
        	// label90
        	// 
        	this.label90.AutoSize = true;
        	this.label90.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        	this.label90.Location = new System.Drawing.Point(6, 16);
        	this.label90.Name = "label90";
        	this.label90.Size = new System.Drawing.Size(370, 24);
        	this.label90.TabIndex = 2;
        	this.label90.Text = "当满足以下任何一种情况时，去掉最高评标价";
        	// 
        	// plChildThird
        	// 
        	this.plChildThird.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        	            | System.Windows.Forms.AnchorStyles.Right)));
        	this.plChildThird.BackColor = System.Drawing.Color.Black;
        	this.plChildThird.Controls.Add(this.groupBox13);
        	this.plChildThird.Location = new System.Drawing.Point(2, 108);
        	this.plChildThird.Name = "plChildThird";
        	this.plChildThird.Size = new System.Drawing.Size(714, 34);
        	this.plChildThird.TabIndex = 13;
        	// 
        	// groupBox13
        	// 
        	this.groupBox13.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        	            | System.Windows.Forms.AnchorStyles.Right)));
        	this.groupBox13.BackColor = System.Drawing.Color.White;
        	this.groupBox13.Controls.Add(this.cbLimitFifth);
        	this.groupBox13.Controls.Add(this.tbLimitFifth);
        	this.groupBox13.Controls.Add(this.label91);
        	this.groupBox13.Controls.Add(this.label92);
        	this.groupBox13.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        	this.groupBox13.Location = new System.Drawing.Point(-2, -9);
        	this.groupBox13.Name = "groupBox13";
        	this.groupBox13.Size = new System.Drawing.Size(718, 44);
        	this.groupBox13.TabIndex = 8;
        	this.groupBox13.TabStop = false;
        	// 
        	// cbLimitFifth
        	// 
        	this.cbLimitFifth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cbLimitFifth.FormattingEnabled = true;
        	this.cbLimitFifth.Items.AddRange(new object[] {
			"大于等于",
			"大于"});
        	this.cbLimitFifth.Location = new System.Drawing.Point(249, 12);
        	this.cbLimitFifth.Name = "cbLimitFifth";
        	this.cbLimitFifth.Size = new System.Drawing.Size(81, 31);
        	this.cbLimitFifth.TabIndex = 7;
        	// 
        	// tbLimitFifth
        	// 
        	this.tbLimitFifth.Location = new System.Drawing.Point(332, 13);
        	this.tbLimitFifth.Name = "tbLimitFifth";
        	this.tbLimitFifth.Size = new System.Drawing.Size(33, 31);
        	this.tbLimitFifth.TabIndex = 5;
        	this.tbLimitFifth.Text = "101";
        	this.tbLimitFifth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsDoubleUnnegative_KeyPress);
        	this.tbLimitFifth.Leave += new System.EventHandler(this.TextBoxIsDouble_Leave);
        	// 
        	// label91
        	// 
        	this.label91.AutoSize = true;
        	this.label91.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        	this.label91.Location = new System.Drawing.Point(368, 16);
        	this.label91.Name = "label91";
        	this.label91.Size = new System.Drawing.Size(26, 24);
        	this.label91.TabIndex = 3;
        	this.label91.Text = "%";
        	// 
        	// label92
        	// 
        	this.label92.AutoSize = true;
        	this.label92.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        	this.label92.Location = new System.Drawing.Point(32, 16);
        	this.label92.Name = "label92";
        	this.label92.Size = new System.Drawing.Size(280, 24);
        	this.label92.TabIndex = 2;
        	this.label92.Text = "次次低评标价与最低评标价偏离度";
        	// 
        	// plChildSecond
        	// 
        	this.plChildSecond.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        	            | System.Windows.Forms.AnchorStyles.Right)));
        	this.plChildSecond.BackColor = System.Drawing.Color.Black;
        	this.plChildSecond.Controls.Add(this.groupBox12);
        	this.plChildSecond.Location = new System.Drawing.Point(2, 75);
        	this.plChildSecond.Name = "plChildSecond";
        	this.plChildSecond.Size = new System.Drawing.Size(714, 34);
        	this.plChildSecond.TabIndex = 12;
        	// 
        	// groupBox12
        	// 
        	this.groupBox12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        	            | System.Windows.Forms.AnchorStyles.Right)));
        	this.groupBox12.BackColor = System.Drawing.Color.White;
        	this.groupBox12.Controls.Add(this.cbLimitFourth);
        	this.groupBox12.Controls.Add(this.tbLimitFourth);
        	this.groupBox12.Controls.Add(this.label93);
        	this.groupBox12.Controls.Add(this.label94);
        	this.groupBox12.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        	this.groupBox12.Location = new System.Drawing.Point(-2, -9);
        	this.groupBox12.Name = "groupBox12";
        	this.groupBox12.Size = new System.Drawing.Size(718, 44);
        	this.groupBox12.TabIndex = 8;
        	this.groupBox12.TabStop = false;
        	// 
        	// cbLimitFourth
        	// 
        	this.cbLimitFourth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cbLimitFourth.FormattingEnabled = true;
        	this.cbLimitFourth.Items.AddRange(new object[] {
			"大于等于",
			"大于"});
        	this.cbLimitFourth.Location = new System.Drawing.Point(250, 13);
        	this.cbLimitFourth.Name = "cbLimitFourth";
        	this.cbLimitFourth.Size = new System.Drawing.Size(81, 31);
        	this.cbLimitFourth.TabIndex = 7;
        	// 
        	// tbLimitFourth
        	// 
        	this.tbLimitFourth.Location = new System.Drawing.Point(332, 13);
        	this.tbLimitFourth.Name = "tbLimitFourth";
        	this.tbLimitFourth.Size = new System.Drawing.Size(33, 31);
        	this.tbLimitFourth.TabIndex = 5;
        	this.tbLimitFourth.Text = "101";
        	this.tbLimitFourth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsDoubleUnnegative_KeyPress);
        	this.tbLimitFourth.Leave += new System.EventHandler(this.TextBoxIsDouble_Leave);
        	// 
        	// label93
        	// 
        	this.label93.AutoSize = true;
        	this.label93.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        	this.label93.Location = new System.Drawing.Point(368, 16);
        	this.label93.Name = "label93";
        	this.label93.Size = new System.Drawing.Size(26, 24);
        	this.label93.TabIndex = 3;
        	this.label93.Text = "%";
        	// 
        	// label94
        	// 
        	this.label94.AutoSize = true;
        	this.label94.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        	this.label94.Location = new System.Drawing.Point(32, 16);
        	this.label94.Name = "label94";
        	this.label94.Size = new System.Drawing.Size(280, 24);
        	this.label94.TabIndex = 2;
        	this.label94.Text = "次次低评标价与次低评标价偏离度";
        	// 
        	// plChildFirst
        	// 
        	this.plChildFirst.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        	            | System.Windows.Forms.AnchorStyles.Right)));
        	this.plChildFirst.BackColor = System.Drawing.Color.Black;
        	this.plChildFirst.Controls.Add(this.groupBox17);
        	this.plChildFirst.Location = new System.Drawing.Point(2, 42);
        	this.plChildFirst.Name = "plChildFirst";
        	this.plChildFirst.Size = new System.Drawing.Size(714, 34);
        	this.plChildFirst.TabIndex = 11;
        	// 
        	// groupBox17
        	// 
        	this.groupBox17.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        	            | System.Windows.Forms.AnchorStyles.Right)));
        	this.groupBox17.BackColor = System.Drawing.Color.White;
        	this.groupBox17.Controls.Add(this.cbLimitThird);
        	this.groupBox17.Controls.Add(this.tbLimitThird);
        	this.groupBox17.Controls.Add(this.label95);
        	this.groupBox17.Controls.Add(this.label96);
        	this.groupBox17.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        	this.groupBox17.Location = new System.Drawing.Point(-2, -9);
        	this.groupBox17.Name = "groupBox17";
        	this.groupBox17.Size = new System.Drawing.Size(718, 44);
        	this.groupBox17.TabIndex = 8;
        	this.groupBox17.TabStop = false;
        	// 
        	// cbLimitThird
        	// 
        	this.cbLimitThird.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cbLimitThird.FormattingEnabled = true;
        	this.cbLimitThird.Items.AddRange(new object[] {
			"大于等于",
			"大于"});
        	this.cbLimitThird.Location = new System.Drawing.Point(236, 12);
        	this.cbLimitThird.Name = "cbLimitThird";
        	this.cbLimitThird.Size = new System.Drawing.Size(81, 31);
        	this.cbLimitThird.TabIndex = 6;
        	// 
        	// tbLimitThird
        	// 
        	this.tbLimitThird.Location = new System.Drawing.Point(319, 13);
        	this.tbLimitThird.Name = "tbLimitThird";
        	this.tbLimitThird.Size = new System.Drawing.Size(33, 31);
        	this.tbLimitThird.TabIndex = 5;
        	this.tbLimitThird.Text = "101";
        	this.tbLimitThird.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsDoubleUnnegative_KeyPress);
        	this.tbLimitThird.Leave += new System.EventHandler(this.TextBoxIsDouble_Leave);
        	// 
        	// label95
        	// 
        	this.label95.AutoSize = true;
        	this.label95.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        	this.label95.Location = new System.Drawing.Point(355, 16);
        	this.label95.Name = "label95";
        	this.label95.Size = new System.Drawing.Size(26, 24);
        	this.label95.TabIndex = 3;
        	this.label95.Text = "%";
        	// 
        	// label96
        	// 
        	this.label96.AutoSize = true;
        	this.label96.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        	this.label96.Location = new System.Drawing.Point(32, 16);
        	this.label96.Name = "label96";
        	this.label96.Size = new System.Drawing.Size(262, 24);
        	this.label96.TabIndex = 2;
        	this.label96.Text = "次低评标价与最低评标价偏离度";
        	// 
        	// plChildTitleFirst
        	// 
        	this.plChildTitleFirst.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        	            | System.Windows.Forms.AnchorStyles.Right)));
        	this.plChildTitleFirst.BackColor = System.Drawing.Color.Black;
        	this.plChildTitleFirst.Controls.Add(this.groupBox18);
        	this.plChildTitleFirst.Location = new System.Drawing.Point(2, 9);
        	this.plChildTitleFirst.Name = "plChildTitleFirst";
        	this.plChildTitleFirst.Size = new System.Drawing.Size(714, 34);
        	this.plChildTitleFirst.TabIndex = 9;
        	// 
        	// groupBox18
        	// 
        	this.groupBox18.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        	            | System.Windows.Forms.AnchorStyles.Right)));
        	this.groupBox18.BackColor = System.Drawing.Color.WhiteSmoke;
        	this.groupBox18.Controls.Add(this.label97);
        	this.groupBox18.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        	this.groupBox18.Location = new System.Drawing.Point(-2, -9);
        	this.groupBox18.Name = "groupBox18";
        	this.groupBox18.Size = new System.Drawing.Size(718, 44);
        	this.groupBox18.TabIndex = 8;
        	this.groupBox18.TabStop = false;
        	// 
        	// label97
        	// 
        	this.label97.AutoSize = true;
        	this.label97.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        	this.label97.Location = new System.Drawing.Point(6, 16);
        	this.label97.Name = "label97";
        	this.label97.Size = new System.Drawing.Size(370, 24);
        	this.label97.TabIndex = 2;
        	this.label97.Text = "当满足以下任何一种情况时，去掉最低评标价";
        	// 
        	// label98
        	// 
        	this.label98.AutoSize = true;
        	this.label98.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        	this.label98.Location = new System.Drawing.Point(3, 127);
        	this.label98.Name = "label98";
        	this.label98.Size = new System.Drawing.Size(82, 24);
        	this.label98.TabIndex = 6;
        	this.label98.Text = "条件二：";
        	// 
        	// pan_Range_Other
        	// 
        	this.pan_Range_Other.AutoScroll = true;
        	this.pan_Range_Other.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        	this.pan_Range_Other.Controls.Add(this.pan_Range_Other_rb3);
        	this.pan_Range_Other.Controls.Add(this.pan_Range_Other_pl1);
        	this.pan_Range_Other.Controls.Add(this.panel4);
        	this.pan_Range_Other.Controls.Add(this.pan_Range_Other_tb2);
        	this.pan_Range_Other.Controls.Add(this.label28);
        	this.pan_Range_Other.Controls.Add(this.panel3);
        	this.pan_Range_Other.Controls.Add(this.panel2);
        	this.pan_Range_Other.Controls.Add(this.label15);
        	this.pan_Range_Other.Controls.Add(this.label14);
        	this.pan_Range_Other.Controls.Add(this.label13);
        	this.pan_Range_Other.Controls.Add(this.label12);
        	this.pan_Range_Other.Controls.Add(this.textBox7);
        	this.pan_Range_Other.Controls.Add(this.textBox8);
        	this.pan_Range_Other.Controls.Add(this.textBox9);
        	this.pan_Range_Other.Controls.Add(this.pan_Range_Other_rb2);
        	this.pan_Range_Other.Controls.Add(this.pan_Range_Other_rb1);
        	this.pan_Range_Other.Controls.Add(this.label11);
        	this.pan_Range_Other.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        	this.pan_Range_Other.Location = new System.Drawing.Point(22, 37);
        	this.pan_Range_Other.Name = "pan_Range_Other";
        	this.pan_Range_Other.Size = new System.Drawing.Size(843, 445);
        	this.pan_Range_Other.TabIndex = 8;
        	// 
        	// pan_Range_Other_rb3
        	// 
        	this.pan_Range_Other_rb3.AutoSize = true;
        	this.pan_Range_Other_rb3.Location = new System.Drawing.Point(6, 133);
        	this.pan_Range_Other_rb3.Name = "pan_Range_Other_rb3";
        	this.pan_Range_Other_rb3.Size = new System.Drawing.Size(175, 28);
        	this.pan_Range_Other_rb3.TabIndex = 31;
        	this.pan_Range_Other_rb3.Text = "当有效供应商大于";
        	this.pan_Range_Other_rb3.UseVisualStyleBackColor = true;
        	// 
        	// pan_Range_Other_pl1
        	// 
        	this.pan_Range_Other_pl1.Controls.Add(this.pan_Range_Other_lb2);
        	this.pan_Range_Other_pl1.Controls.Add(this.pan_Range_Other_lb1);
        	this.pan_Range_Other_pl1.Controls.Add(this.pan_Range_Other_tb3);
        	this.pan_Range_Other_pl1.Controls.Add(this.label35);
        	this.pan_Range_Other_pl1.Controls.Add(this.label44);
        	this.pan_Range_Other_pl1.Controls.Add(this.label45);
        	this.pan_Range_Other_pl1.Controls.Add(this.label50);
        	this.pan_Range_Other_pl1.Controls.Add(this.pan_Range_Other_tb5);
        	this.pan_Range_Other_pl1.Controls.Add(this.pan_Range_Other_tb4);
        	this.pan_Range_Other_pl1.Controls.Add(this.label29);
        	this.pan_Range_Other_pl1.Location = new System.Drawing.Point(19, 130);
        	this.pan_Range_Other_pl1.Name = "pan_Range_Other_pl1";
        	this.pan_Range_Other_pl1.Size = new System.Drawing.Size(814, 60);
        	this.pan_Range_Other_pl1.TabIndex = 43;
        	// 
        	// pan_Range_Other_lb2
        	// 
        	this.pan_Range_Other_lb2.AutoSize = true;
        	this.pan_Range_Other_lb2.Location = new System.Drawing.Point(84, 35);
        	this.pan_Range_Other_lb2.Name = "pan_Range_Other_lb2";
        	this.pan_Range_Other_lb2.Size = new System.Drawing.Size(284, 24);
        	this.pan_Range_Other_lb2.TabIndex = 46;
        	this.pan_Range_Other_lb2.Text = "家时，取全部供应商的有效评标价;";
        	// 
        	// pan_Range_Other_lb1
        	// 
        	this.pan_Range_Other_lb1.AutoSize = true;
        	this.pan_Range_Other_lb1.Location = new System.Drawing.Point(66, 35);
        	this.pan_Range_Other_lb1.Name = "pan_Range_Other_lb1";
        	this.pan_Range_Other_lb1.Size = new System.Drawing.Size(21, 24);
        	this.pan_Range_Other_lb1.TabIndex = 45;
        	this.pan_Range_Other_lb1.Text = "5";
        	// 
        	// pan_Range_Other_tb3
        	// 
        	this.pan_Range_Other_tb3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        	this.pan_Range_Other_tb3.Location = new System.Drawing.Point(127, 4);
        	this.pan_Range_Other_tb3.Name = "pan_Range_Other_tb3";
        	this.pan_Range_Other_tb3.Size = new System.Drawing.Size(47, 30);
        	this.pan_Range_Other_tb3.TabIndex = 39;
        	this.pan_Range_Other_tb3.Text = "5";
        	this.pan_Range_Other_tb3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        	this.pan_Range_Other_tb3.TextChanged += new System.EventHandler(this.otherTextBox_TextChanged);
        	this.pan_Range_Other_tb3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsInt32_KeyPress);
        	this.pan_Range_Other_tb3.Leave += new System.EventHandler(this.TextBoxIsInt32_Leave);
        	// 
        	// label35
        	// 
        	this.label35.AutoSize = true;
        	this.label35.Location = new System.Drawing.Point(3, 35);
        	this.label35.Name = "label35";
        	this.label35.Size = new System.Drawing.Size(82, 24);
        	this.label35.TabIndex = 43;
        	this.label35.Text = "小于等于";
        	// 
        	// label44
        	// 
        	this.label44.AutoSize = true;
        	this.label44.Location = new System.Drawing.Point(556, 5);
        	this.label44.Name = "label44";
        	this.label44.Size = new System.Drawing.Size(316, 24);
        	this.label44.TabIndex = 44;
        	this.label44.Text = "家供应商的有效评标价。当有效供应商";
        	// 
        	// label45
        	// 
        	this.label45.AutoSize = true;
        	this.label45.Location = new System.Drawing.Point(386, 5);
        	this.label45.Name = "label45";
        	this.label45.Size = new System.Drawing.Size(152, 24);
        	this.label45.TabIndex = 42;
        	this.label45.Text = "%（含）的最低的";
        	// 
        	// label50
        	// 
        	this.label50.AutoSize = true;
        	this.label50.Location = new System.Drawing.Point(173, 5);
        	this.label50.Name = "label50";
        	this.label50.Size = new System.Drawing.Size(204, 24);
        	this.label50.TabIndex = 41;
        	this.label50.Text = "家时，取不低于(>=)X值";
        	// 
        	// pan_Range_Other_tb5
        	// 
        	this.pan_Range_Other_tb5.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        	this.pan_Range_Other_tb5.Location = new System.Drawing.Point(506, 4);
        	this.pan_Range_Other_tb5.Name = "pan_Range_Other_tb5";
        	this.pan_Range_Other_tb5.Size = new System.Drawing.Size(47, 30);
        	this.pan_Range_Other_tb5.TabIndex = 40;
        	this.pan_Range_Other_tb5.Text = "5";
        	this.pan_Range_Other_tb5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        	this.pan_Range_Other_tb5.TextChanged += new System.EventHandler(this.otherTextBox_TextChanged);
        	this.pan_Range_Other_tb5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsInt32_KeyPress);
        	// 
        	// pan_Range_Other_tb4
        	// 
        	this.pan_Range_Other_tb4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        	this.pan_Range_Other_tb4.Location = new System.Drawing.Point(336, 4);
        	this.pan_Range_Other_tb4.Name = "pan_Range_Other_tb4";
        	this.pan_Range_Other_tb4.Size = new System.Drawing.Size(47, 30);
        	this.pan_Range_Other_tb4.TabIndex = 38;
        	this.pan_Range_Other_tb4.Text = "10.0";
        	this.pan_Range_Other_tb4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        	this.pan_Range_Other_tb4.TextChanged += new System.EventHandler(this.percentTextBox_TextChanged);
        	this.pan_Range_Other_tb4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsDouble_KeyPress);
        	// 
        	// label29
        	// 
        	this.label29.AutoSize = true;
        	this.label29.Location = new System.Drawing.Point(3, 4);
        	this.label29.Name = "label29";
        	this.label29.Size = new System.Drawing.Size(154, 24);
        	this.label29.TabIndex = 36;
        	this.label29.Text = "当有效供应商大于";
        	// 
        	// panel4
        	// 
        	this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        	            | System.Windows.Forms.AnchorStyles.Right)));
        	this.panel4.BackColor = System.Drawing.Color.LightSteelBlue;
        	this.panel4.Location = new System.Drawing.Point(-1, 71);
        	this.panel4.Name = "panel4";
        	this.panel4.Size = new System.Drawing.Size(981, 1);
        	this.panel4.TabIndex = 42;
        	// 
        	// pan_Range_Other_tb2
        	// 
        	this.pan_Range_Other_tb2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        	this.pan_Range_Other_tb2.Location = new System.Drawing.Point(272, 200);
        	this.pan_Range_Other_tb2.Name = "pan_Range_Other_tb2";
        	this.pan_Range_Other_tb2.Size = new System.Drawing.Size(47, 30);
        	this.pan_Range_Other_tb2.TabIndex = 41;
        	this.pan_Range_Other_tb2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        	this.pan_Range_Other_tb2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsDouble_KeyPress);
        	// 
        	// label28
        	// 
        	this.label28.AutoSize = true;
        	this.label28.Location = new System.Drawing.Point(9, 201);
        	this.label28.Name = "label28";
        	this.label28.Size = new System.Drawing.Size(445, 24);
        	this.label28.TabIndex = 40;
        	this.label28.Text = "不满足条件的不参与基准价计算，得分为               分。";
        	// 
        	// panel3
        	// 
        	this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        	            | System.Windows.Forms.AnchorStyles.Right)));
        	this.panel3.BackColor = System.Drawing.Color.LightSteelBlue;
        	this.panel3.Location = new System.Drawing.Point(0, 193);
        	this.panel3.Name = "panel3";
        	this.panel3.Size = new System.Drawing.Size(981, 1);
        	this.panel3.TabIndex = 39;
        	// 
        	// panel2
        	// 
        	this.panel2.Controls.Add(this.pan_Range_Other_Panel_rb2);
        	this.panel2.Controls.Add(this.pan_Range_Other_tb1);
        	this.panel2.Controls.Add(this.pan_Range_Other_Panel_rb1);
        	this.panel2.Location = new System.Drawing.Point(42, 3);
        	this.panel2.Name = "panel2";
        	this.panel2.Size = new System.Drawing.Size(278, 66);
        	this.panel2.TabIndex = 38;
        	// 
        	// pan_Range_Other_Panel_rb2
        	// 
        	this.pan_Range_Other_Panel_rb2.AutoSize = true;
        	this.pan_Range_Other_Panel_rb2.Checked = true;
        	this.pan_Range_Other_Panel_rb2.Location = new System.Drawing.Point(5, 36);
        	this.pan_Range_Other_Panel_rb2.Name = "pan_Range_Other_Panel_rb2";
        	this.pan_Range_Other_Panel_rb2.Size = new System.Drawing.Size(283, 28);
        	this.pan_Range_Other_Panel_rb2.TabIndex = 8;
        	this.pan_Range_Other_Panel_rb2.TabStop = true;
        	this.pan_Range_Other_Panel_rb2.Text = "取所有有效评标价的算术平均值";
        	this.pan_Range_Other_Panel_rb2.UseVisualStyleBackColor = true;
        	// 
        	// pan_Range_Other_tb1
        	// 
        	this.pan_Range_Other_tb1.Location = new System.Drawing.Point(27, 6);
        	this.pan_Range_Other_tb1.Name = "pan_Range_Other_tb1";
        	this.pan_Range_Other_tb1.Size = new System.Drawing.Size(134, 31);
        	this.pan_Range_Other_tb1.TabIndex = 9;
        	this.pan_Range_Other_tb1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        	this.pan_Range_Other_tb1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsDouble_KeyPress);
        	this.pan_Range_Other_tb1.Leave += new System.EventHandler(this.TextBoxIsDouble_Leave);
        	// 
        	// pan_Range_Other_Panel_rb1
        	// 
        	this.pan_Range_Other_Panel_rb1.AutoSize = true;
        	this.pan_Range_Other_Panel_rb1.Location = new System.Drawing.Point(5, 6);
        	this.pan_Range_Other_Panel_rb1.Name = "pan_Range_Other_Panel_rb1";
        	this.pan_Range_Other_Panel_rb1.Size = new System.Drawing.Size(242, 28);
        	this.pan_Range_Other_Panel_rb1.TabIndex = 7;
        	this.pan_Range_Other_Panel_rb1.Text = "                                   万元";
        	this.pan_Range_Other_Panel_rb1.UseVisualStyleBackColor = true;
        	// 
        	// label15
        	// 
        	this.label15.AutoSize = true;
        	this.label15.Location = new System.Drawing.Point(28, 165);
        	this.label15.Name = "label15";
        	this.label15.Size = new System.Drawing.Size(351, 24);
        	this.label15.TabIndex = 37;
        	this.label15.Text = "等于  5  家时，取全部供应商的有效评标价;";
        	// 
        	// label14
        	// 
        	this.label14.AutoSize = true;
        	this.label14.Location = new System.Drawing.Point(560, 135);
        	this.label14.Name = "label14";
        	this.label14.Size = new System.Drawing.Size(352, 24);
        	this.label14.TabIndex = 37;
        	this.label14.Text = "家供应商的有效评标价。当有效供应商小于";
        	// 
        	// label13
        	// 
        	this.label13.AutoSize = true;
        	this.label13.Location = new System.Drawing.Point(390, 135);
        	this.label13.Name = "label13";
        	this.label13.Size = new System.Drawing.Size(152, 24);
        	this.label13.TabIndex = 36;
        	this.label13.Text = "%（含）的最低的";
        	// 
        	// label12
        	// 
        	this.label12.AutoSize = true;
        	this.label12.Location = new System.Drawing.Point(194, 135);
        	this.label12.Name = "label12";
        	this.label12.Size = new System.Drawing.Size(186, 24);
        	this.label12.TabIndex = 35;
        	this.label12.Text = "家时，不低于(>=)X值";
        	// 
        	// textBox7
        	// 
        	this.textBox7.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        	this.textBox7.Location = new System.Drawing.Point(510, 132);
        	this.textBox7.Name = "textBox7";
        	this.textBox7.Size = new System.Drawing.Size(47, 30);
        	this.textBox7.TabIndex = 34;
        	// 
        	// textBox8
        	// 
        	this.textBox8.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        	this.textBox8.Location = new System.Drawing.Point(144, 132);
        	this.textBox8.Name = "textBox8";
        	this.textBox8.Size = new System.Drawing.Size(47, 30);
        	this.textBox8.TabIndex = 33;
        	// 
        	// textBox9
        	// 
        	this.textBox9.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        	this.textBox9.Location = new System.Drawing.Point(340, 132);
        	this.textBox9.Name = "textBox9";
        	this.textBox9.Size = new System.Drawing.Size(47, 30);
        	this.textBox9.TabIndex = 32;
        	// 
        	// pan_Range_Other_rb2
        	// 
        	this.pan_Range_Other_rb2.AutoSize = true;
        	this.pan_Range_Other_rb2.Location = new System.Drawing.Point(6, 105);
        	this.pan_Range_Other_rb2.Name = "pan_Range_Other_rb2";
        	this.pan_Range_Other_rb2.Size = new System.Drawing.Size(405, 28);
        	this.pan_Range_Other_rb2.TabIndex = 30;
        	this.pan_Range_Other_rb2.Text = "取不高于(<=)X值的所有供应商的有效评标价；";
        	this.pan_Range_Other_rb2.UseVisualStyleBackColor = true;
        	// 
        	// pan_Range_Other_rb1
        	// 
        	this.pan_Range_Other_rb1.AutoSize = true;
        	this.pan_Range_Other_rb1.Checked = true;
        	this.pan_Range_Other_rb1.Location = new System.Drawing.Point(6, 75);
        	this.pan_Range_Other_rb1.Name = "pan_Range_Other_rb1";
        	this.pan_Range_Other_rb1.Size = new System.Drawing.Size(374, 28);
        	this.pan_Range_Other_rb1.TabIndex = 29;
        	this.pan_Range_Other_rb1.TabStop = true;
        	this.pan_Range_Other_rb1.Text = "取低于(<)X值的所有供应商的有效评标价；";
        	this.pan_Range_Other_rb1.UseVisualStyleBackColor = true;
        	// 
        	// label11
        	// 
        	this.label11.AutoSize = true;
        	this.label11.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        	this.label11.Location = new System.Drawing.Point(4, 26);
        	this.label11.Name = "label11";
        	this.label11.Size = new System.Drawing.Size(44, 24);
        	this.label11.TabIndex = 7;
        	this.label11.Text = "X值:";
        	// 
        	// pan_Price
        	// 
        	this.pan_Price.BackColor = System.Drawing.Color.Transparent;
        	this.pan_Price.Controls.Add(this.pnlExPriceMenu);
        	this.pan_Price.Controls.Add(this.pan_PriceLine);
        	this.pan_Price.Controls.Add(this.pan_Price_Evaluate);
        	this.pan_Price.Controls.Add(this.pan_Price_Dynimac);
        	this.pan_Price.Controls.Add(this.pan_Price_Figure);
        	this.pan_Price.Controls.Add(this.pan_Price_AddWeight);
        	this.pan_Price.Location = new System.Drawing.Point(0, 61);
        	this.pan_Price.Name = "pan_Price";
        	this.pan_Price.Size = new System.Drawing.Size(885, 390);
        	this.pan_Price.TabIndex = 8;
        	// 
        	// pnlExPriceMenu
        	// 
        	tbBorderRenderStyle1.LineWidth = 1F;
        	tbBorderRenderStyle1.ShowBottomLine = false;
        	tbBorderRenderStyle1.ShowLeftLine = false;
        	tbBorderRenderStyle1.ShowRightLine = false;
        	tbBorderRenderStyle1.ShowTopLine = false;
        	this.pnlExPriceMenu.BorderRenderStyle = tbBorderRenderStyle1;
        	this.pnlExPriceMenu.Controls.Add(this.uc_PriceAddWeight);
        	this.pnlExPriceMenu.Controls.Add(this.uc_PriceDynimac);
        	this.pnlExPriceMenu.Controls.Add(this.uc_PriceFigure);
        	this.pnlExPriceMenu.Controls.Add(this.uc_PriceEvaluate);
        	this.pnlExPriceMenu.Location = new System.Drawing.Point(21, 3);
        	this.pnlExPriceMenu.Name = "pnlExPriceMenu";
        	this.pnlExPriceMenu.Size = new System.Drawing.Size(843, 30);
        	this.pnlExPriceMenu.TabIndex = 34;
        	// 
        	// uc_PriceAddWeight
        	// 
        	this.uc_PriceAddWeight.BackColor = System.Drawing.Color.White;
        	this.uc_PriceAddWeight.Dock = System.Windows.Forms.DockStyle.Left;
        	this.uc_PriceAddWeight.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        	this.uc_PriceAddWeight.IsSelected = false;
        	this.uc_PriceAddWeight.Location = new System.Drawing.Point(456, 0);
        	this.uc_PriceAddWeight.Margin = new System.Windows.Forms.Padding(0);
        	this.uc_PriceAddWeight.Name = "uc_PriceAddWeight";
        	this.uc_PriceAddWeight.RadioButtonName = "加权平均法";
        	this.uc_PriceAddWeight.Size = new System.Drawing.Size(111, 30);
        	this.uc_PriceAddWeight.TabIndex = 15;
        	this.uc_PriceAddWeight.Visible = false;
        	this.uc_PriceAddWeight.defineEenterHandler += new System.EventHandler(this.btn_PriceAddWeight_Click);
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
        	this.pan_Price_Evaluate_tb1.Size = new System.Drawing.Size(40, 31);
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
        	this.label19.Size = new System.Drawing.Size(394, 24);
        	this.label19.TabIndex = 9;
        	this.label19.Text = "基准价保留小数            位，之后一位四舍五入。";
        	// 
        	// label16
        	// 
        	this.label16.AutoSize = true;
        	this.label16.ForeColor = System.Drawing.Color.ForestGreen;
        	this.label16.Location = new System.Drawing.Point(167, 75);
        	this.label16.Name = "label16";
        	this.label16.Size = new System.Drawing.Size(64, 24);
        	this.label16.TabIndex = 6;
        	this.label16.Text = "平均价";
        	// 
        	// label17
        	// 
        	this.label17.AutoSize = true;
        	this.label17.ForeColor = System.Drawing.Color.Blue;
        	this.label17.Location = new System.Drawing.Point(167, 101);
        	this.label17.Name = "label17";
        	this.label17.Size = new System.Drawing.Size(64, 24);
        	this.label17.TabIndex = 7;
        	this.label17.Text = "最高价";
        	// 
        	// label18
        	// 
        	this.label18.AutoSize = true;
        	this.label18.ForeColor = System.Drawing.Color.Red;
        	this.label18.Location = new System.Drawing.Point(167, 49);
        	this.label18.Name = "label18";
        	this.label18.Size = new System.Drawing.Size(64, 24);
        	this.label18.TabIndex = 8;
        	this.label18.Text = "最低价";
        	// 
        	// pan_Price_Evaluate_rb3
        	// 
        	this.pan_Price_Evaluate_rb3.AutoSize = true;
        	this.pan_Price_Evaluate_rb3.Location = new System.Drawing.Point(8, 99);
        	this.pan_Price_Evaluate_rb3.Name = "pan_Price_Evaluate_rb3";
        	this.pan_Price_Evaluate_rb3.Size = new System.Drawing.Size(188, 28);
        	this.pan_Price_Evaluate_rb3.TabIndex = 3;
        	this.pan_Price_Evaluate_rb3.Text = "基准价=最高评标价";
        	this.pan_Price_Evaluate_rb3.UseVisualStyleBackColor = true;
        	// 
        	// pan_Price_Evaluate_rb2
        	// 
        	this.pan_Price_Evaluate_rb2.AutoSize = true;
        	this.pan_Price_Evaluate_rb2.Location = new System.Drawing.Point(8, 73);
        	this.pan_Price_Evaluate_rb2.Name = "pan_Price_Evaluate_rb2";
        	this.pan_Price_Evaluate_rb2.Size = new System.Drawing.Size(188, 28);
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
        	this.pan_Price_Evaluate_rb1.Size = new System.Drawing.Size(188, 28);
        	this.pan_Price_Evaluate_rb1.TabIndex = 5;
        	this.pan_Price_Evaluate_rb1.TabStop = true;
        	this.pan_Price_Evaluate_rb1.Text = "基准价=最低评标价";
        	this.pan_Price_Evaluate_rb1.UseVisualStyleBackColor = true;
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
        	this.tbDynamicDecimal.Size = new System.Drawing.Size(42, 31);
        	this.tbDynamicDecimal.TabIndex = 11;
        	this.tbDynamicDecimal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        	// 
        	// label61
        	// 
        	this.label61.AutoSize = true;
        	this.label61.Location = new System.Drawing.Point(3, 11);
        	this.label61.Name = "label61";
        	this.label61.Size = new System.Drawing.Size(358, 24);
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
        	this.lbDynamicAdd.Size = new System.Drawing.Size(82, 24);
        	this.lbDynamicAdd.TabIndex = 1;
        	this.lbDynamicAdd.Text = "添加条件";
        	// 
        	// label100
        	// 
        	this.label100.AutoSize = true;
        	this.label100.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        	this.label100.Location = new System.Drawing.Point(4, 4);
        	this.label100.Name = "label100";
        	this.label100.Size = new System.Drawing.Size(82, 24);
        	this.label100.TabIndex = 0;
        	this.label100.Text = "浮动条件";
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
        	this.pan_Price_Figure_tb3.Size = new System.Drawing.Size(40, 31);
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
        	this.pan_Price_Figure_tb_2.Size = new System.Drawing.Size(40, 31);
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
        	this.pan_Price_Figure_ch1.Size = new System.Drawing.Size(212, 28);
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
        	this.pan_Price_Figure_cb1.Size = new System.Drawing.Size(62, 31);
        	this.pan_Price_Figure_cb1.TabIndex = 15;
        	// 
        	// label24
        	// 
        	this.label24.AutoSize = true;
        	this.label24.Location = new System.Drawing.Point(3, 107);
        	this.label24.Name = "label24";
        	this.label24.Size = new System.Drawing.Size(551, 24);
        	this.label24.TabIndex = 13;
        	this.label24.Text = "当有效供应商小于等于            家时，评标基准价=评标价的最低价。";
        	// 
        	// label25
        	// 
        	this.label25.AutoSize = true;
        	this.label25.Location = new System.Drawing.Point(3, 47);
        	this.label25.Name = "label25";
        	this.label25.Size = new System.Drawing.Size(292, 24);
        	this.label25.TabIndex = 14;
        	this.label25.Text = "基准价=平均值                             %";
        	// 
        	// pan_Price_Figure_tb1
        	// 
        	this.pan_Price_Figure_tb1.BackColor = System.Drawing.Color.White;
        	this.pan_Price_Figure_tb1.Location = new System.Drawing.Point(107, 8);
        	this.pan_Price_Figure_tb1.Name = "pan_Price_Figure_tb1";
        	this.pan_Price_Figure_tb1.Size = new System.Drawing.Size(40, 31);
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
        	this.label20.Size = new System.Drawing.Size(394, 24);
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
        }
    }
}
