#pragma warning disable 1591

namespace WELRITEC.StructuralIndicators {

    partial class FrmPriceFormulaRALVOBEX {

        #region Windows 窗体设计器生成的代码
        private void InitializeComponentPart2() {
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();

            this.lblLowestScore.Location = new System.Drawing.Point(143, 10);
            this.lblLowestScore.Name = "lblLowestScore";
            this.lblLowestScore.Size = new System.Drawing.Size(28, 24);
            this.lblLowestScore.TabIndex = 39;
            this.lblLowestScore.Text = "分";
            // 
            // txtLowestScore
            // 
            this.txtLowestScore.Enabled = false;
            this.txtLowestScore.Location = new System.Drawing.Point(102, 7);
            this.txtLowestScore.Name = "txtLowestScore";
            this.txtLowestScore.Size = new System.Drawing.Size(40, 31);
            this.txtLowestScore.TabIndex = 38;
            this.txtLowestScore.Text = "0.0";
            this.txtLowestScore.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtLowestScore.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsDouble_KeyPress);
            this.txtLowestScore.Leave += new System.EventHandler(this.TextBoxIsDouble_Leave);
            // 
            // lblMaxReduceScore
            // 
            this.lblMaxReduceScore.AutoSize = true;
            this.lblMaxReduceScore.Location = new System.Drawing.Point(351, 10);
            this.lblMaxReduceScore.Name = "lblMaxReduceScore";
            this.lblMaxReduceScore.Size = new System.Drawing.Size(28, 24);
            this.lblMaxReduceScore.TabIndex = 37;
            this.lblMaxReduceScore.Text = "分";
            // 
            // txtMaxReduceScore
            // 
            this.txtMaxReduceScore.Enabled = false;
            this.txtMaxReduceScore.Location = new System.Drawing.Point(310, 7);
            this.txtMaxReduceScore.Name = "txtMaxReduceScore";
            this.txtMaxReduceScore.Size = new System.Drawing.Size(40, 31);
            this.txtMaxReduceScore.TabIndex = 31;
            this.txtMaxReduceScore.Text = "0.0";
            this.txtMaxReduceScore.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtMaxReduceScore.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsDouble_KeyPress);
            this.txtMaxReduceScore.Leave += new System.EventHandler(this.TextBoxIsDouble_Leave);
            // 
            // rbLowestScore
            // 
            this.rbLowestScore.BackColor = System.Drawing.Color.White;
            this.rbLowestScore.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbLowestScore.IsSelected = false;
            this.rbLowestScore.Location = new System.Drawing.Point(4, 4);
            this.rbLowestScore.Margin = new System.Windows.Forms.Padding(0);
            this.rbLowestScore.Name = "rbLowestScore";
            this.rbLowestScore.RadioButtonName = "最低得分";
            this.rbLowestScore.Size = new System.Drawing.Size(97, 33);
            this.rbLowestScore.TabIndex = 30;
            this.rbLowestScore.defineEenterHandler += new System.EventHandler(this.rbLowestScore_defineEenterHandler);
            // 
            // rbMaxReduceScore
            // 
            this.rbMaxReduceScore.BackColor = System.Drawing.Color.White;
            this.rbMaxReduceScore.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbMaxReduceScore.IsSelected = false;
            this.rbMaxReduceScore.Location = new System.Drawing.Point(211, 4);
            this.rbMaxReduceScore.Margin = new System.Windows.Forms.Padding(0);
            this.rbMaxReduceScore.Name = "rbMaxReduceScore";
            this.rbMaxReduceScore.RadioButtonName = "最多扣分";
            this.rbMaxReduceScore.Size = new System.Drawing.Size(97, 33);
            this.rbMaxReduceScore.TabIndex = 29;
            this.rbMaxReduceScore.defineEenterHandler += new System.EventHandler(this.rbMaxReduceScore_defineEenterHandler);
            // 
            // gb1_Score_Line
            // 
            this.gb1_Score_Line.BackColor = System.Drawing.Color.Transparent;
            this.gb1_Score_Line.Controls.Add(this.flpScoreLineHighDeviate);
            this.gb1_Score_Line.Controls.Add(this.pan1_Score_Line);
            this.gb1_Score_Line.Location = new System.Drawing.Point(0, 152);
            this.gb1_Score_Line.Name = "gb1_Score_Line";
            this.gb1_Score_Line.Size = new System.Drawing.Size(843, 125);
            this.gb1_Score_Line.TabIndex = 29;
            this.gb1_Score_Line.TabStop = false;
            // 
            // flpScoreLineHighDeviate
            // 
            this.flpScoreLineHighDeviate.AutoScroll = true;
            this.flpScoreLineHighDeviate.Controls.Add(this.pan_Score_Line_FLP1_lb1);
            this.flpScoreLineHighDeviate.Location = new System.Drawing.Point(0, 32);
            this.flpScoreLineHighDeviate.Margin = new System.Windows.Forms.Padding(30);
            this.flpScoreLineHighDeviate.Name = "flpScoreLineHighDeviate";
            this.flpScoreLineHighDeviate.Size = new System.Drawing.Size(843, 90);
            this.flpScoreLineHighDeviate.TabIndex = 5;
            // 
            // pan_Score_Line_FLP1_lb1
            // 
            this.pan_Score_Line_FLP1_lb1.AutoSize = true;
            this.pan_Score_Line_FLP1_lb1.ForeColor = System.Drawing.Color.DimGray;
            this.pan_Score_Line_FLP1_lb1.Location = new System.Drawing.Point(3, 0);
            this.pan_Score_Line_FLP1_lb1.Name = "pan_Score_Line_FLP1_lb1";
            this.pan_Score_Line_FLP1_lb1.Size = new System.Drawing.Size(705, 24);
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
            this.label99.Size = new System.Drawing.Size(383, 24);
            this.label99.TabIndex = 4;
            this.label99.Text = "当偏差率大于0时输入正值，如偏差率大于10%";
            // 
            // lb1_Score_Line
            // 
            this.lb1_Score_Line.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lb1_Score_Line.AutoSize = true;
            this.lb1_Score_Line.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb1_Score_Line.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lb1_Score_Line.Location = new System.Drawing.Point(775, 4);
            this.lb1_Score_Line.Name = "lb1_Score_Line";
            this.lb1_Score_Line.Size = new System.Drawing.Size(82, 24);
            this.lb1_Score_Line.TabIndex = 1;
            this.lb1_Score_Line.Text = "添加条件";
            this.lb1_Score_Line.Click += new System.EventHandler(this.AddControlPanel_ScoreLine_1);
            this.lb1_Score_Line.MouseEnter += new System.EventHandler(this.LabelForeColor_MouseEnter);
            this.lb1_Score_Line.MouseLeave += new System.EventHandler(this.LabelForeColor_MouseLeave);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label32.Location = new System.Drawing.Point(4, 4);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(190, 24);
            this.label32.TabIndex = 0;
            this.label32.Text = "偏差率大于百分比条件";
            // 
            // gb2_Score_Line
            // 
            this.gb2_Score_Line.BackColor = System.Drawing.Color.Transparent;
            this.gb2_Score_Line.Controls.Add(this.flpScoreLineLowDeviate);
            this.gb2_Score_Line.Controls.Add(this.pan2_Score_Line);
            this.gb2_Score_Line.Location = new System.Drawing.Point(0, 278);
            this.gb2_Score_Line.Name = "gb2_Score_Line";
            this.gb2_Score_Line.Size = new System.Drawing.Size(843, 130);
            this.gb2_Score_Line.TabIndex = 30;
            this.gb2_Score_Line.TabStop = false;
            // 
            // flpScoreLineLowDeviate
            // 
            this.flpScoreLineLowDeviate.AutoScroll = true;
            this.flpScoreLineLowDeviate.Controls.Add(this.pan_Score_Line_FLP2_lb1);
            this.flpScoreLineLowDeviate.Location = new System.Drawing.Point(0, 32);
            this.flpScoreLineLowDeviate.Margin = new System.Windows.Forms.Padding(30);
            this.flpScoreLineLowDeviate.Name = "flpScoreLineLowDeviate";
            this.flpScoreLineLowDeviate.Size = new System.Drawing.Size(843, 95);
            this.flpScoreLineLowDeviate.TabIndex = 5;
            // 
            // pan_Score_Line_FLP2_lb1
            // 
            this.pan_Score_Line_FLP2_lb1.AutoSize = true;
            this.pan_Score_Line_FLP2_lb1.ForeColor = System.Drawing.Color.DimGray;
            this.pan_Score_Line_FLP2_lb1.Location = new System.Drawing.Point(3, 0);
            this.pan_Score_Line_FLP2_lb1.Name = "pan_Score_Line_FLP2_lb1";
            this.pan_Score_Line_FLP2_lb1.Size = new System.Drawing.Size(738, 24);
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
            this.label36.Size = new System.Drawing.Size(391, 24);
            this.label36.TabIndex = 3;
            this.label36.Text = "当偏差率小于0时输入负值，如偏差率小于-10%";
            // 
            // lb2_Score_Line
            // 
            this.lb2_Score_Line.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lb2_Score_Line.AutoSize = true;
            this.lb2_Score_Line.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb2_Score_Line.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lb2_Score_Line.Location = new System.Drawing.Point(775, 4);
            this.lb2_Score_Line.Name = "lb2_Score_Line";
            this.lb2_Score_Line.Size = new System.Drawing.Size(82, 24);
            this.lb2_Score_Line.TabIndex = 1;
            this.lb2_Score_Line.Text = "添加条件";
            this.lb2_Score_Line.Click += new System.EventHandler(this.AddControlPanel_ScoreLine_2);
            this.lb2_Score_Line.MouseEnter += new System.EventHandler(this.LabelForeColor_MouseEnter);
            this.lb2_Score_Line.MouseLeave += new System.EventHandler(this.LabelForeColor_MouseLeave);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label30.Location = new System.Drawing.Point(4, 4);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(190, 24);
            this.label30.TabIndex = 0;
            this.label30.Text = "偏差率小于百分比条件";
            // 
            // pnlRangeType
            // 
            borderRenderStyle1.LineWidth = 0.5F;
            borderRenderStyle1.ShowBottomLine = false;
            borderRenderStyle1.ShowLeftLine = false;
            borderRenderStyle1.ShowRightLine = false;
            borderRenderStyle1.ShowTopLine = false;
            this.pnlRangeType.BorderRenderStyle = borderRenderStyle1;
            this.pnlRangeType.Controls.Add(this.pnlRangeTypeConditionOtherScore);
            this.pnlRangeType.Controls.Add(this.pnlRangeTypeFullScore);
            this.pnlRangeType.Controls.Add(this.pnlRangeTypeConditionFullScore);
            this.pnlRangeType.Controls.Add(this.pnlDefaultRangeType);
            this.pnlRangeType.Location = new System.Drawing.Point(0, 86);
            this.pnlRangeType.Name = "pnlRangeType";
            this.pnlRangeType.Size = new System.Drawing.Size(843, 70);
            this.pnlRangeType.TabIndex = 34;
            // 
            // pnlRangeTypeConditionOtherScore
            // 
            this.pnlRangeTypeConditionOtherScore.Controls.Add(this.lblConditionOtherScoreFive);
            this.pnlRangeTypeConditionOtherScore.Controls.Add(this.lblConditionOtherScoreForth);
            this.pnlRangeTypeConditionOtherScore.Controls.Add(this.lblConditionOtherScoreThird);
            this.pnlRangeTypeConditionOtherScore.Controls.Add(this.lblConditionOtherScoreSecond);
            this.pnlRangeTypeConditionOtherScore.Controls.Add(this.txtScoreLineOtherDeviateRangeBaseScore);
            this.pnlRangeTypeConditionOtherScore.Controls.Add(this.txtScoreLineInDeviateRangeScore);
            this.pnlRangeTypeConditionOtherScore.Controls.Add(this.txtScoreLineDeviateRangeMax);
            this.pnlRangeTypeConditionOtherScore.Controls.Add(this.txtScoreLineDeviateRangeMin);
            this.pnlRangeTypeConditionOtherScore.Controls.Add(this.lblConditionOtherScoreFirst);
            this.pnlRangeTypeConditionOtherScore.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlRangeTypeConditionOtherScore.Location = new System.Drawing.Point(0, 33);
            this.pnlRangeTypeConditionOtherScore.Name = "pnlRangeTypeConditionOtherScore";
            this.pnlRangeTypeConditionOtherScore.Size = new System.Drawing.Size(826, 33);
            this.pnlRangeTypeConditionOtherScore.TabIndex = 32;
            this.pnlRangeTypeConditionOtherScore.Visible = false;
            // 
            // lblConditionOtherScoreFive
            // 
            this.lblConditionOtherScoreFive.AutoSize = true;
            this.lblConditionOtherScoreFive.Location = new System.Drawing.Point(605, 6);
            this.lblConditionOtherScoreFive.Name = "lblConditionOtherScoreFive";
            this.lblConditionOtherScoreFive.Size = new System.Drawing.Size(172, 24);
            this.lblConditionOtherScoreFive.TabIndex = 37;
            this.lblConditionOtherScoreFive.Text = "分进行扣（加）分；\r\n";
            // 
            // lblConditionOtherScoreForth
            // 
            this.lblConditionOtherScoreForth.AutoSize = true;
            this.lblConditionOtherScoreForth.Location = new System.Drawing.Point(440, 6);
            this.lblConditionOtherScoreForth.Name = "lblConditionOtherScoreForth";
            this.lblConditionOtherScoreForth.Size = new System.Drawing.Size(154, 24);
            this.lblConditionOtherScoreForth.TabIndex = 36;
            this.lblConditionOtherScoreForth.Text = "分，其他区间基于";
            // 
            // lblConditionOtherScoreThird
            // 
            this.lblConditionOtherScoreThird.AutoSize = true;
            this.lblConditionOtherScoreThird.Location = new System.Drawing.Point(333, 6);
            this.lblConditionOtherScoreThird.Name = "lblConditionOtherScoreThird";
            this.lblConditionOtherScoreThird.Size = new System.Drawing.Size(80, 24);
            this.lblConditionOtherScoreThird.TabIndex = 35;
            this.lblConditionOtherScoreThird.Text = "%时，得";
            // 
            // lblConditionOtherScoreSecond
            // 
            this.lblConditionOtherScoreSecond.AutoSize = true;
            this.lblConditionOtherScoreSecond.Location = new System.Drawing.Point(183, 6);
            this.lblConditionOtherScoreSecond.Name = "lblConditionOtherScoreSecond";
            this.lblConditionOtherScoreSecond.Size = new System.Drawing.Size(134, 24);
            this.lblConditionOtherScoreSecond.TabIndex = 34;
            this.lblConditionOtherScoreSecond.Text = "%，且小于等于";
            // 
            // txtScoreLineOtherDeviateRangeBaseScore
            // 
            this.txtScoreLineOtherDeviateRangeBaseScore.Location = new System.Drawing.Point(563, 3);
            this.txtScoreLineOtherDeviateRangeBaseScore.Name = "txtScoreLineOtherDeviateRangeBaseScore";
            this.txtScoreLineOtherDeviateRangeBaseScore.Size = new System.Drawing.Size(40, 31);
            this.txtScoreLineOtherDeviateRangeBaseScore.TabIndex = 33;
            this.txtScoreLineOtherDeviateRangeBaseScore.Text = "0.00";
            this.txtScoreLineOtherDeviateRangeBaseScore.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtScoreLineOtherDeviateRangeBaseScore.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsDouble_KeyPress);
            this.txtScoreLineOtherDeviateRangeBaseScore.Leave += new System.EventHandler(this.TextBoxIsDouble_Leave);
            // 
            // txtScoreLineInDeviateRangeScore
            // 
            this.txtScoreLineInDeviateRangeScore.Location = new System.Drawing.Point(398, 3);
            this.txtScoreLineInDeviateRangeScore.Name = "txtScoreLineInDeviateRangeScore";
            this.txtScoreLineInDeviateRangeScore.Size = new System.Drawing.Size(40, 31);
            this.txtScoreLineInDeviateRangeScore.TabIndex = 32;
            this.txtScoreLineInDeviateRangeScore.Text = "0.00";
            this.txtScoreLineInDeviateRangeScore.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtScoreLineInDeviateRangeScore.TextChanged += new System.EventHandler(this.lineTextBox_TextChanged);
            this.txtScoreLineInDeviateRangeScore.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsDouble_KeyPress);
            this.txtScoreLineInDeviateRangeScore.Leave += new System.EventHandler(this.TextBoxIsDouble_Leave);
            // 
            // txtScoreLineDeviateRangeMax
            // 
            this.txtScoreLineDeviateRangeMax.Location = new System.Drawing.Point(291, 3);
            this.txtScoreLineDeviateRangeMax.Name = "txtScoreLineDeviateRangeMax";
            this.txtScoreLineDeviateRangeMax.Size = new System.Drawing.Size(40, 31);
            this.txtScoreLineDeviateRangeMax.TabIndex = 31;
            this.txtScoreLineDeviateRangeMax.Text = "0.0";
            this.txtScoreLineDeviateRangeMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtScoreLineDeviateRangeMax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsDouble_KeyPress);
            this.txtScoreLineDeviateRangeMax.Leave += new System.EventHandler(this.TextBoxIsDouble_Leave);
            // 
            // txtScoreLineDeviateRangeMin
            // 
            this.txtScoreLineDeviateRangeMin.Location = new System.Drawing.Point(140, 3);
            this.txtScoreLineDeviateRangeMin.Name = "txtScoreLineDeviateRangeMin";
            this.txtScoreLineDeviateRangeMin.Size = new System.Drawing.Size(40, 31);
            this.txtScoreLineDeviateRangeMin.TabIndex = 30;
            this.txtScoreLineDeviateRangeMin.Text = "0.0";
            this.txtScoreLineDeviateRangeMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtScoreLineDeviateRangeMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsDouble_KeyPress);
            this.txtScoreLineDeviateRangeMin.Leave += new System.EventHandler(this.TextBoxIsDouble_Leave);
            // 
            // lblConditionOtherScoreFirst
            // 
            this.lblConditionOtherScoreFirst.AutoSize = true;
            this.lblConditionOtherScoreFirst.Location = new System.Drawing.Point(4, 6);
            this.lblConditionOtherScoreFirst.Name = "lblConditionOtherScoreFirst";
            this.lblConditionOtherScoreFirst.Size = new System.Drawing.Size(172, 24);
            this.lblConditionOtherScoreFirst.TabIndex = 29;
            this.lblConditionOtherScoreFirst.Text = "偏差率范围大于等于";
            // 
            // pnlRangeTypeFullScore
            // 
            this.pnlRangeTypeFullScore.Controls.Add(this.lblRangeTypeFullScore);
            this.pnlRangeTypeFullScore.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlRangeTypeFullScore.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlRangeTypeFullScore.Location = new System.Drawing.Point(0, 33);
            this.pnlRangeTypeFullScore.Name = "pnlRangeTypeFullScore";
            this.pnlRangeTypeFullScore.Size = new System.Drawing.Size(843, 33);
            this.pnlRangeTypeFullScore.TabIndex = 35;
            // 
            // lblRangeTypeFullScore
            // 
            this.lblRangeTypeFullScore.AutoSize = true;
            this.lblRangeTypeFullScore.Location = new System.Drawing.Point(4, 6);
            this.lblRangeTypeFullScore.Name = "lblRangeTypeFullScore";
            this.lblRangeTypeFullScore.Size = new System.Drawing.Size(280, 24);
            this.lblRangeTypeFullScore.TabIndex = 29;
            this.lblRangeTypeFullScore.Text = "当评标价等于基准价时，得满分。";
            // 
            // pnlRangeTypeConditionFullScore
            // 
            this.pnlRangeTypeConditionFullScore.Controls.Add(this.lblConditionFullScoreThird);
            this.pnlRangeTypeConditionFullScore.Controls.Add(this.lblConditionFullScoreSecond);
            this.pnlRangeTypeConditionFullScore.Controls.Add(this.txtFullScoreLineDeviateRangeMax);
            this.pnlRangeTypeConditionFullScore.Controls.Add(this.txtFullScoreLineDeviateRangeMin);
            this.pnlRangeTypeConditionFullScore.Controls.Add(this.lblConditionFullScoreFirst);
            this.pnlRangeTypeConditionFullScore.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlRangeTypeConditionFullScore.Location = new System.Drawing.Point(0, 33);
            this.pnlRangeTypeConditionFullScore.Name = "pnlRangeTypeConditionFullScore";
            this.pnlRangeTypeConditionFullScore.Size = new System.Drawing.Size(826, 33);
            this.pnlRangeTypeConditionFullScore.TabIndex = 33;
            // 
            // lblConditionFullScoreThird
            // 
            this.lblConditionFullScoreThird.AutoSize = true;
            this.lblConditionFullScoreThird.Location = new System.Drawing.Point(335, 6);
            this.lblConditionFullScoreThird.Name = "lblConditionFullScoreThird";
            this.lblConditionFullScoreThird.Size = new System.Drawing.Size(422, 24);
            this.lblConditionFullScoreThird.TabIndex = 43;
            this.lblConditionFullScoreThird.Text = "%时，得满分。其他区间基于满分进行扣（加）分；";
            // 
            // lblConditionFullScoreSecond
            // 
            this.lblConditionFullScoreSecond.AutoSize = true;
            this.lblConditionFullScoreSecond.Location = new System.Drawing.Point(184, 6);
            this.lblConditionFullScoreSecond.Name = "lblConditionFullScoreSecond";
            this.lblConditionFullScoreSecond.Size = new System.Drawing.Size(134, 24);
            this.lblConditionFullScoreSecond.TabIndex = 42;
            this.lblConditionFullScoreSecond.Text = "%，且小于等于";
            // 
            // txtFullScoreLineDeviateRangeMax
            // 
            this.txtFullScoreLineDeviateRangeMax.Location = new System.Drawing.Point(292, 3);
            this.txtFullScoreLineDeviateRangeMax.Name = "txtFullScoreLineDeviateRangeMax";
            this.txtFullScoreLineDeviateRangeMax.Size = new System.Drawing.Size(40, 31);
            this.txtFullScoreLineDeviateRangeMax.TabIndex = 40;
            this.txtFullScoreLineDeviateRangeMax.Text = "0.0";
            this.txtFullScoreLineDeviateRangeMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtFullScoreLineDeviateRangeMin
            // 
            this.txtFullScoreLineDeviateRangeMin.Location = new System.Drawing.Point(141, 3);
            this.txtFullScoreLineDeviateRangeMin.Name = "txtFullScoreLineDeviateRangeMin";
            this.txtFullScoreLineDeviateRangeMin.Size = new System.Drawing.Size(40, 31);
            this.txtFullScoreLineDeviateRangeMin.TabIndex = 39;
            this.txtFullScoreLineDeviateRangeMin.Text = "0.0";
            this.txtFullScoreLineDeviateRangeMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblConditionFullScoreFirst
            // 
            this.lblConditionFullScoreFirst.AutoSize = true;
            this.lblConditionFullScoreFirst.Location = new System.Drawing.Point(5, 6);
            this.lblConditionFullScoreFirst.Name = "lblConditionFullScoreFirst";
            this.lblConditionFullScoreFirst.Size = new System.Drawing.Size(172, 24);
            this.lblConditionFullScoreFirst.TabIndex = 38;
            this.lblConditionFullScoreFirst.Text = "偏差率范围大于等于";
            // 
            // pnlDefaultRangeType
            // 
            this.pnlDefaultRangeType.Controls.Add(this.rbRangeTypeConditionOtherScore);
            this.pnlDefaultRangeType.Controls.Add(this.rbRangeTypeConditionFullScore);
            this.pnlDefaultRangeType.Controls.Add(this.rbRangeTypeFullScore);
            this.pnlDefaultRangeType.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDefaultRangeType.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlDefaultRangeType.Location = new System.Drawing.Point(0, 0);
            this.pnlDefaultRangeType.Name = "pnlDefaultRangeType";
            this.pnlDefaultRangeType.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.pnlDefaultRangeType.Size = new System.Drawing.Size(843, 33);
            this.pnlDefaultRangeType.TabIndex = 34;
            // 
            // rbRangeTypeConditionOtherScore
            // 
            this.rbRangeTypeConditionOtherScore.BackColor = System.Drawing.Color.White;
            this.rbRangeTypeConditionOtherScore.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbRangeTypeConditionOtherScore.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbRangeTypeConditionOtherScore.IsSelected = false;
            this.rbRangeTypeConditionOtherScore.Location = new System.Drawing.Point(308, 0);
            this.rbRangeTypeConditionOtherScore.Margin = new System.Windows.Forms.Padding(0);
            this.rbRangeTypeConditionOtherScore.Name = "rbRangeTypeConditionOtherScore";
            this.rbRangeTypeConditionOtherScore.RadioButtonName = "偏差范围之内得其它分值";
            this.rbRangeTypeConditionOtherScore.Size = new System.Drawing.Size(195, 33);
            this.rbRangeTypeConditionOtherScore.TabIndex = 31;
            this.rbRangeTypeConditionOtherScore.defineEenterHandler += new System.EventHandler(this.rbRangeTypeConditionOtherScore_defineEenterHandler);
            // 
            // rbRangeTypeConditionFullScore
            // 
            this.rbRangeTypeConditionFullScore.BackColor = System.Drawing.Color.White;
            this.rbRangeTypeConditionFullScore.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbRangeTypeConditionFullScore.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbRangeTypeConditionFullScore.IsSelected = false;
            this.rbRangeTypeConditionFullScore.Location = new System.Drawing.Point(141, 0);
            this.rbRangeTypeConditionFullScore.Margin = new System.Windows.Forms.Padding(0);
            this.rbRangeTypeConditionFullScore.Name = "rbRangeTypeConditionFullScore";
            this.rbRangeTypeConditionFullScore.RadioButtonName = "偏差范围之内得满分";
            this.rbRangeTypeConditionFullScore.Size = new System.Drawing.Size(167, 33);
            this.rbRangeTypeConditionFullScore.TabIndex = 30;
            this.rbRangeTypeConditionFullScore.defineEenterHandler += new System.EventHandler(this.rbRangeTypeConditionFullScore_defineEenterHandler);
            // 
            // rbRangeTypeFullScore
            // 
            this.rbRangeTypeFullScore.BackColor = System.Drawing.Color.White;
            this.rbRangeTypeFullScore.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbRangeTypeFullScore.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbRangeTypeFullScore.IsSelected = false;
            this.rbRangeTypeFullScore.Location = new System.Drawing.Point(2, 0);
            this.rbRangeTypeFullScore.Margin = new System.Windows.Forms.Padding(0);
            this.rbRangeTypeFullScore.Name = "rbRangeTypeFullScore";
            this.rbRangeTypeFullScore.RadioButtonName = "无偏差时得满分";
            this.rbRangeTypeFullScore.Size = new System.Drawing.Size(139, 33);
            this.rbRangeTypeFullScore.TabIndex = 29;
            this.rbRangeTypeFullScore.defineEenterHandler += new System.EventHandler(this.rbRangeTypeFullScore_defineEenterHandler);
            // 
            // pnlSplit
            // 
            this.pnlSplit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSplit.BackColor = System.Drawing.SystemColors.ControlLight;
            this.pnlSplit.Location = new System.Drawing.Point(0, 76);
            this.pnlSplit.Name = "pnlSplit";
            this.pnlSplit.Size = new System.Drawing.Size(843, 1);
            this.pnlSplit.TabIndex = 23;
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
            this.pan_Score_Line_cb3.Size = new System.Drawing.Size(95, 31);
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
            this.pan_Score_Line_cb2.Size = new System.Drawing.Size(95, 31);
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
            this.pan_Score_Line_cb1.Size = new System.Drawing.Size(95, 31);
            this.pan_Score_Line_cb1.TabIndex = 11;
            // 
            // txtScoreLinePriceScorePoint
            // 
            this.txtScoreLinePriceScorePoint.BackColor = System.Drawing.Color.White;
            this.txtScoreLinePriceScorePoint.Location = new System.Drawing.Point(110, 42);
            this.txtScoreLinePriceScorePoint.Name = "txtScoreLinePriceScorePoint";
            this.txtScoreLinePriceScorePoint.Size = new System.Drawing.Size(40, 31);
            this.txtScoreLinePriceScorePoint.TabIndex = 10;
            this.txtScoreLinePriceScorePoint.Text = "2";
            this.txtScoreLinePriceScorePoint.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtScoreLinePriceScorePoint.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsInt32_KeyPress);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(4, 11);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(568, 24);
            this.label22.TabIndex = 9;
            this.label22.Text = "偏差率=(                          -                          )÷                          x" +
    "  100%";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(4, 45);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(394, 24);
            this.label26.TabIndex = 14;
            this.label26.Text = "得分小数位保留            位，之后一位四舍五入。";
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
            this.pan_Score_Offset_tb2.Size = new System.Drawing.Size(40, 31);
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
            this.label53.Size = new System.Drawing.Size(165, 24);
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
            this.pan_Score_Offset_rb1.Size = new System.Drawing.Size(220, 28);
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
            this.pan_Score_Offset_rb2.Size = new System.Drawing.Size(438, 28);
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
            this.pan_Score_Offset_cb3.Size = new System.Drawing.Size(95, 31);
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
            this.pan_Score_Offset_cb2.Size = new System.Drawing.Size(95, 31);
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
            this.pan_Score_Offset_cb1.Size = new System.Drawing.Size(95, 31);
            this.pan_Score_Offset_cb1.TabIndex = 11;
            // 
            // pan_Score_Offset_tb1
            // 
            this.pan_Score_Offset_tb1.BackColor = System.Drawing.Color.White;
            this.pan_Score_Offset_tb1.Location = new System.Drawing.Point(110, 42);
            this.pan_Score_Offset_tb1.Name = "pan_Score_Offset_tb1";
            this.pan_Score_Offset_tb1.Size = new System.Drawing.Size(40, 31);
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
            this.label54.Size = new System.Drawing.Size(568, 24);
            this.label54.TabIndex = 9;
            this.label54.Text = "偏差率=(                          -                          )÷                          x" +
    "  100%";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(4, 45);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(394, 24);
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
            this.pan_Score_Price_FLP2_lb1.Size = new System.Drawing.Size(822, 48);
            this.pan_Score_Price_FLP2_lb1.TabIndex = 27;
            this.pan_Score_Price_FLP2_lb1.Text = "请点击“添加条件”，设置扣（加）分条件如：低于基准价-1万元以上部分，每低1万元加1分加至10" +
    "0分 。";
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
            this.label33.Size = new System.Drawing.Size(371, 24);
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
            this.pan_Score_Price_lb2.Size = new System.Drawing.Size(82, 24);
            this.pan_Score_Price_lb2.TabIndex = 1;
            this.pan_Score_Price_lb2.Text = "添加条件";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label38.Location = new System.Drawing.Point(4, 4);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(136, 24);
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
            this.pan_Score_Price_FLP1_lb1.Size = new System.Drawing.Size(727, 24);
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
            this.label62.Size = new System.Drawing.Size(363, 24);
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
            this.pan_Score_Price_lb1.Size = new System.Drawing.Size(82, 24);
            this.pan_Score_Price_lb1.TabIndex = 1;
            this.pan_Score_Price_lb1.Text = "添加条件";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label46.Location = new System.Drawing.Point(4, 4);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(136, 24);
            this.label46.TabIndex = 0;
            this.label46.Text = "高于基准价条件";
            // 
            // pan_Score_Price_tb5
            // 
            this.pan_Score_Price_tb5.Location = new System.Drawing.Point(669, 84);
            this.pan_Score_Price_tb5.Name = "pan_Score_Price_tb5";
            this.pan_Score_Price_tb5.Size = new System.Drawing.Size(40, 31);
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
            this.pan_Score_Price_tb4.Size = new System.Drawing.Size(40, 31);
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
            this.pan_Score_Price_tb3.Size = new System.Drawing.Size(40, 31);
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
            this.pan_Score_Price_tb2.Size = new System.Drawing.Size(40, 31);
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
            this.label47.Size = new System.Drawing.Size(1073, 24);
            this.label47.TabIndex = 24;
            this.label47.Text = "与基准价相比,价格相差范围在[             万元（含）~             万元（含）]之间" +
    "得             分，其他情况基于             分进行扣（加）分；\r\n";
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
            this.pan_Score_Price_cb3.Size = new System.Drawing.Size(95, 31);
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
            this.pan_Score_Price_cb2.Size = new System.Drawing.Size(95, 31);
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
            this.pan_Score_Price_cb1.Size = new System.Drawing.Size(95, 31);
            this.pan_Score_Price_cb1.TabIndex = 11;
            // 
            // pan_Score_Price_tb1
            // 
            this.pan_Score_Price_tb1.BackColor = System.Drawing.Color.White;
            this.pan_Score_Price_tb1.Location = new System.Drawing.Point(110, 42);
            this.pan_Score_Price_tb1.Name = "pan_Score_Price_tb1";
            this.pan_Score_Price_tb1.Size = new System.Drawing.Size(40, 31);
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
            this.label48.Size = new System.Drawing.Size(568, 24);
            this.label48.TabIndex = 9;
            this.label48.Text = "偏差率=(                          -                          )÷                          x" +
    "  100%";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(4, 45);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(394, 24);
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
            this.pan_Score_Cost_rb1.Size = new System.Drawing.Size(298, 28);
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
            this.pan_Score_Cost_rb2.Size = new System.Drawing.Size(298, 28);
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
            this.pan_Score_Cost_cb3.Size = new System.Drawing.Size(95, 31);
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
            this.pan_Score_Cost_cb2.Size = new System.Drawing.Size(95, 31);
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
            this.pan_Score_Cost_cb1.Size = new System.Drawing.Size(95, 31);
            this.pan_Score_Cost_cb1.TabIndex = 11;
            // 
            // pan_Score_Cost_tb1
            // 
            this.pan_Score_Cost_tb1.BackColor = System.Drawing.Color.White;
            this.pan_Score_Cost_tb1.Location = new System.Drawing.Point(110, 42);
            this.pan_Score_Cost_tb1.Name = "pan_Score_Cost_tb1";
            this.pan_Score_Cost_tb1.Size = new System.Drawing.Size(40, 31);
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
            this.label37.Size = new System.Drawing.Size(568, 24);
            this.label37.TabIndex = 9;
            this.label37.Text = "偏差率=(                          -                          )÷                          x" +
    "  100%";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(4, 45);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(394, 24);
            this.label21.TabIndex = 14;
            this.label21.Text = "得分小数位保留            位，之后一位四舍五入。";
            // 
            // pan_Range
            // 
            this.pan_Range.BackColor = System.Drawing.Color.Transparent;
            this.pan_Range.Controls.Add(this.pnlExRangeMenu);
            this.pan_Range.Controls.Add(this.pan_RangeLine);
            this.pan_Range.Controls.Add(this.pan_Range_SequentialiSpersionMethod);
            this.pan_Range.Controls.Add(this.pan_Range_Count);
            this.pan_Range.Controls.Add(this.pan_Range_Scatter);
            this.pan_Range.Controls.Add(this.pan_Range_LimitRange);
            this.pan_Range.Controls.Add(this.pan_Range_Other);
            this.pan_Range.Location = new System.Drawing.Point(0, 61);
            this.pan_Range.Name = "pan_Range";
            this.pan_Range.Size = new System.Drawing.Size(885, 490);
            this.pan_Range.TabIndex = 7;
            // 
            // pnlExRangeMenu
            // 
            borderRenderStyle2.LineWidth = 1F;
            borderRenderStyle2.ShowBottomLine = false;
            borderRenderStyle2.ShowLeftLine = false;
            borderRenderStyle2.ShowRightLine = false;
            borderRenderStyle2.ShowTopLine = false;
            this.pnlExRangeMenu.BorderRenderStyle = borderRenderStyle2;
            this.pnlExRangeMenu.Controls.Add(this.uc_RangeOther);
            this.pnlExRangeMenu.Controls.Add(this.uc_SequentialispersionMethod);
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
            this.uc_RangeOther.Location = new System.Drawing.Point(568, 0);
            this.uc_RangeOther.Margin = new System.Windows.Forms.Padding(0);
            this.uc_RangeOther.Name = "uc_RangeOther";
            this.uc_RangeOther.RadioButtonName = "其  他";
            this.uc_RangeOther.Size = new System.Drawing.Size(77, 30);
            this.uc_RangeOther.TabIndex = 14;
            this.uc_RangeOther.defineEenterHandler += new System.EventHandler(this.btn_RangeOther_Click);
            // 
            // uc_SequentialispersionMethod
            // 
            this.uc_SequentialispersionMethod.BackColor = System.Drawing.Color.White;
            this.uc_SequentialispersionMethod.Dock = System.Windows.Forms.DockStyle.Left;
            this.uc_SequentialispersionMethod.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uc_SequentialispersionMethod.IsSelected = false;
            this.uc_SequentialispersionMethod.Location = new System.Drawing.Point(387, 0);
            this.uc_SequentialispersionMethod.Margin = new System.Windows.Forms.Padding(0);
            this.uc_SequentialispersionMethod.Name = "uc_SequentialispersionMethod";
            this.uc_SequentialispersionMethod.RadioButtonName = "有先后次序的离散度法";
            this.uc_SequentialispersionMethod.Size = new System.Drawing.Size(181, 30);
            this.uc_SequentialispersionMethod.TabIndex = 15;
            this.uc_SequentialispersionMethod.Visible = false;
            this.uc_SequentialispersionMethod.defineEenterHandler += new System.EventHandler(this.btn_SequentialispersionMethod_Click);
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
        }

        #endregion


    }
}
