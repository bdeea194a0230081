namespace WELRITEC.StructuralIndicators
{
    partial class FrmPriceFormulaRALVOBEX
    {
        private void InitializeComponentPart5(){System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPriceFormulaRALVOBEX));
            pan_Price_AddWeight_pl1.Controls.Add( pan_Price_AddWeight_cb2 );
            pan_Price_AddWeight_pl1.Controls.Add(pan_Price_AddWeight_lb3);
            pan_Price_AddWeight_pl1.Controls.Add(pan_Price_AddWeight_lb5);
            pan_Price_AddWeight_pl1.Controls.Add(pan_Price_AddWeight_lb4);
            pan_Price_AddWeight_pl1.Controls.Add(pan_Price_AddWeight_cb1);
            pan_Price_AddWeight_pl1.Controls.Add(label42);
            //
            // pan_Price_AddWeight_pl1
            //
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
            this.pan_Price_AddWeight_lb6.Size = new System.Drawing.Size(23, 24);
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
            this.pan_Price_AddWeight_cb2.Size = new System.Drawing.Size(92, 31);
            this.pan_Price_AddWeight_cb2.TabIndex = 29;
            this.pan_Price_AddWeight_cb2.Visible = false;
            //
            // pan_Price_AddWeight_lb3
            //
            this.pan_Price_AddWeight_lb3.AutoSize = true;
            this.pan_Price_AddWeight_lb3.Location = new System.Drawing.Point(159, 8);
            this.pan_Price_AddWeight_lb3.Name = "pan_Price_AddWeight_lb3";
            this.pan_Price_AddWeight_lb3.Size = new System.Drawing.Size(35, 24);
            this.pan_Price_AddWeight_lb3.TabIndex = 24;
            this.pan_Price_AddWeight_lb3.Text = "x K";
            this.pan_Price_AddWeight_lb3.Visible = false;
            //
            // pan_Price_AddWeight_lb5
            //
            this.pan_Price_AddWeight_lb5.AutoSize = true;
            this.pan_Price_AddWeight_lb5.Location = new System.Drawing.Point(328, 9);
            this.pan_Price_AddWeight_lb5.Name = "pan_Price_AddWeight_lb5";
            this.pan_Price_AddWeight_lb5.Size = new System.Drawing.Size(67, 24);
            this.pan_Price_AddWeight_lb5.TabIndex = 25;
            this.pan_Price_AddWeight_lb5.Text = "x (1-R)";
            this.pan_Price_AddWeight_lb5.Visible = false;
            //
            // pan_Price_AddWeight_lb4
            //
            this.pan_Price_AddWeight_lb4.AutoSize = true;
            this.pan_Price_AddWeight_lb4.Location = new System.Drawing.Point(187, 8);
            this.pan_Price_AddWeight_lb4.Name = "pan_Price_AddWeight_lb4";
            this.pan_Price_AddWeight_lb4.Size = new System.Drawing.Size(36, 24);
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
            this.pan_Price_AddWeight_cb1.Size = new System.Drawing.Size(92, 31);
            this.pan_Price_AddWeight_cb1.TabIndex = 22;
            //
            // label42
            //
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(3, 9);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(77, 24);
            this.label42.TabIndex = 21;
            this.label42.Text = "基准价=";
            //
            // pan_Price_AddWeight_lb21
            //
            this.pan_Price_AddWeight_lb21.AutoSize = true;
            this.pan_Price_AddWeight_lb21.ForeColor = System.Drawing.Color.Blue;
            this.pan_Price_AddWeight_lb21.Location = new System.Drawing.Point(147, 74);
            this.pan_Price_AddWeight_lb21.Name = "pan_Price_AddWeight_lb21";
            this.pan_Price_AddWeight_lb21.Size = new System.Drawing.Size(76, 24);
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
            this.pan_Price_AddWeight_lb2.Size = new System.Drawing.Size(0, 24);
            this.pan_Price_AddWeight_lb2.TabIndex = 12;
            this.pan_Price_AddWeight_lb2.Visible = false;
            //
            // pan_Price_AddWeight_lb11
            //
            this.pan_Price_AddWeight_lb11.AutoSize = true;
            this.pan_Price_AddWeight_lb11.ForeColor = System.Drawing.Color.Blue;
            this.pan_Price_AddWeight_lb11.Location = new System.Drawing.Point(147, 47);
            this.pan_Price_AddWeight_lb11.Name = "pan_Price_AddWeight_lb11";
            this.pan_Price_AddWeight_lb11.Size = new System.Drawing.Size(75, 24);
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
            this.pan_Price_AddWeight_lb1.Size = new System.Drawing.Size(0, 24);
            this.pan_Price_AddWeight_lb1.TabIndex = 12;
            this.pan_Price_AddWeight_lb1.Visible = false;
            //
            // pan_Price_AddWeight_chk2
            //
            this.pan_Price_AddWeight_chk2.AutoSize = true;
            this.pan_Price_AddWeight_chk2.Location = new System.Drawing.Point(8, 74);
            this.pan_Price_AddWeight_chk2.Name = "pan_Price_AddWeight_chk2";
            this.pan_Price_AddWeight_chk2.Size = new System.Drawing.Size(80, 28);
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
            this.pan_Price_AddWeight_chk1.Size = new System.Drawing.Size(79, 28);
            this.pan_Price_AddWeight_chk1.TabIndex = 11;
            this.pan_Price_AddWeight_chk1.Text = "系数K";
            this.pan_Price_AddWeight_chk1.UseVisualStyleBackColor = true;
            this.pan_Price_AddWeight_chk1.CheckedChanged += new System.EventHandler(this.pan_Price_AddWeight_chk1_CheckedChanged);
            //
            // pan_Price_AddWeight_tb1
            //
            this.pan_Price_AddWeight_tb1.Location = new System.Drawing.Point(108, 9);
            this.pan_Price_AddWeight_tb1.Name = "pan_Price_AddWeight_tb1";
            this.pan_Price_AddWeight_tb1.Size = new System.Drawing.Size(40, 31);
            this.pan_Price_AddWeight_tb1.TabIndex = 10;
            this.pan_Price_AddWeight_tb1.Text = "2";
            this.pan_Price_AddWeight_tb1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsInt32_KeyPress);
            //
            // label23
            //
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(3, 11);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(358, 24);
            this.label23.TabIndex = 9;
            this.label23.Text = "基准价保留小数            位，之后四舍五入。";
            //
            // FrmPriceFormulaRALVOBEX
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(213, 223, 229);
            this.ClientSize = new System.Drawing.Size(928, 662);
            this.Controls.Add(this.pan);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPriceFormulaRALVOBEX";
            this.RoundStyle = SkinForm.BaseClass.RoundStyle.None;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "评标价格公式配置";
            this.Load += new System.EventHandler(this.FrmPriceFormula_Load);
            this.pan.ResumeLayout(false);
            this.panel25.ResumeLayout(false);
            this.gb.ResumeLayout(false);
            this.pan_Tile.ResumeLayout(false);
            this.pan_Score.ResumeLayout(false);
            this.pnlExScoreMenu.ResumeLayout(false);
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
            this.pan_Score_Line.ResumeLayout(false);
            this.pan_Score_Line.PerformLayout();
            this.panel34.ResumeLayout(false);
            this.panel34.PerformLayout();
            this.gb1_Score_Line.ResumeLayout(false);
            this.flpScoreLineHighDeviate.ResumeLayout(false);
            this.flpScoreLineHighDeviate.PerformLayout();
            this.pan1_Score_Line.ResumeLayout(false);
            this.pan1_Score_Line.PerformLayout();
            this.gb2_Score_Line.ResumeLayout(false);
            this.flpScoreLineLowDeviate.ResumeLayout(false);
            this.flpScoreLineLowDeviate.PerformLayout();
            this.pan2_Score_Line.ResumeLayout(false);
            this.pan2_Score_Line.PerformLayout();
            this.pnlRangeType.ResumeLayout(false);
            this.pnlRangeTypeConditionOtherScore.ResumeLayout(false);
            this.pnlRangeTypeConditionOtherScore.PerformLayout();
            this.pnlRangeTypeFullScore.ResumeLayout(false);
            this.pnlRangeTypeFullScore.PerformLayout();
            this.pnlRangeTypeConditionFullScore.ResumeLayout(false);
            this.pnlRangeTypeConditionFullScore.PerformLayout();
            this.pnlDefaultRangeType.ResumeLayout(false);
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
            this.pan_Range.ResumeLayout(false);
            this.pnlExRangeMenu.ResumeLayout(false);
            this.pan_Range_SequentialiSpersionMethod.ResumeLayout(false);
            this.panel36.ResumeLayout(false);
            this.panel37.ResumeLayout(false);
            this.panel39.ResumeLayout(false);
            this.panel39.PerformLayout();
            this.panel49.ResumeLayout(false);
            this.groupBox25.ResumeLayout(false);
            this.panel51.ResumeLayout(false);
            this.groupBox27.ResumeLayout(false);
            this.groupBox27.PerformLayout();
            this.panel52.ResumeLayout(false);
            this.groupBox28.ResumeLayout(false);
            this.groupBox28.PerformLayout();
            this.panel53.ResumeLayout(false);
            this.groupBox29.ResumeLayout(false);
            this.groupBox29.PerformLayout();
            this.panel56.ResumeLayout(false);
            this.groupBox32.ResumeLayout(false);
            this.groupBox32.PerformLayout();
            this.pan_Range_Count.ResumeLayout(false);
            this.pan_Range_Count.PerformLayout();
            this.gb_Range_Condition.ResumeLayout(false);
            this.gb_button.ResumeLayout(false);
            this.gb_button.PerformLayout();
            this.pl_Range_Condition.ResumeLayout(false);
            this.pl_Range_Condition.PerformLayout();
            this.pan_Range_Scatter.ResumeLayout(false);
            this.pan_Range_Scatter.PerformLayout();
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
            this.pan_Range_Other.ResumeLayout(false);
            this.pan_Range_Other.PerformLayout();
            this.pan_Range_Other_pl1.ResumeLayout(false);
            this.pan_Range_Other_pl1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pan_Price.ResumeLayout(false);
            this.pnlExPriceMenu.ResumeLayout(false);
            this.pan_Price_Evaluate.ResumeLayout(false);
            this.pan_Price_Evaluate.PerformLayout();
            this.pan_Price_Dynimac.ResumeLayout(false);
            this.pan_Price_Dynimac.PerformLayout();
            this.groupBox19.ResumeLayout(false);
            this.panel33.ResumeLayout(false);
            this.panel33.PerformLayout();
            this.pan_Price_Figure.ResumeLayout(false);
            this.pan_Price_Figure.PerformLayout();
            this.pan_Price_AddWeight.ResumeLayout(false);
            this.pan_Price_AddWeight.PerformLayout();
            this.pan_Price_AddWeight_pl1.ResumeLayout(false);
            this.pan_Price_AddWeight_pl1.PerformLayout();
            this.ResumeLayout(false);}
    }
}
