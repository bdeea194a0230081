using System.Windows.Forms;
using Comm.Controls;
namespace WELRITEC.StructuralIndicators
{
    partial class FrmPriceFormulaRALVOBEX
    {
        private void InitializeComponentPart3()
        {            
                       
            this.uc_RangeLimit.RadioButtonName = "离散度限制范围";
            this.uc_RangeLimit.Size = new System.Drawing.Size(167, 30);
            this.uc_RangeLimit.TabIndex = 13;
            this.uc_RangeLimit.defineEenterHandler += new System.EventHandler(this.btn_RangeLimit_Click);
           
            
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
            //pan_RangeLine
            //
            this.pan_RangeLine.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.pan_RangeLine.BackColor = System.Drawing.SystemColors.Highlight;            
            this.pan_RangeLine.Location = new System.Drawing.Point(22, 36);
            this.pan_RangeLine.Name = "pan_RangeLine";
            this.pan_RangeLine.Size = new System.Drawing.Size(843, 1);
            this.pan_RangeLine.TabIndex = 5;
            //
            //pan_Range_SequentialiSpersionMethod
            //
            this.pan_Range_SequentialiSpersionMethod.Controls.Add(this.panel36);
            this.pan_Range_SequentialiSpersionMethod.Location = new System.Drawing.Point(22, 37);
            this.pan_Range_SequentialiSpersionMethod.Name = "pan_Range_SequentialiSpersionMethod";
            this.pan_Range_SequentialiSpersionMethod.Size = new System.Drawing.Size(843, 445);
            this.pan_Range_SequentialiSpersionMethod.TabIndex = 16;
            //
            //panel36
            //
            this.panel36.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.panel36.AutoScroll = true;
            this.panel36.Controls.Add(this.panel37);
            this.panel36.Location = new System.Drawing.Point(0, 2);
            this.panel36.Name = "panel36";
            this.panel36.Size = new System.Drawing.Size(843, 442);
            this.panel36.TabIndex = 0;
            //
            //panel37
            //
            this.panel37.BackColor = System.Drawing.Color.Transparent;
            this.panel37.Controls.Add(this.panel39);
            this.panel37.Controls.Add(this.panel49);
            this.panel37.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel37.Location = new System.Drawing.Point(0, 0);
            this.panel37.Name = "panel37";
            this.panel37.Size = new System.Drawing.Size(843, 442);
            this.panel37.TabIndex = 1;
            //
            //panel39
            //
            this.panel39.Controls.Add(this.tbSSMLimitCount);
            this.panel39.Controls.Add(this.label101);
            this.panel39.Controls.Add(this.label102);
            this.panel39.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel39.Location = new System.Drawing.Point(0, 0);
            this.panel39.Name = "panel39";
            this.panel39.Size = new System.Drawing.Size(431, 32);
            this.panel39.TabIndex = 10;
            //
            //tbSSMLimitCount
            //
            this.tbSSMLimitCount.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbSSMLimitCount.Location = new System.Drawing.Point(122, 3);
            this.tbSSMLimitCount.Name = "tbSSMLimitCount";
            this.tbSSMLimitCount.Size = new System.Drawing.Size(46, 31);
            this.tbSSMLimitCount.TabIndex = 5;
            this.tbSSMLimitCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbSSMLimitCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSSMLimitCount_KeyPress);
            this.tbSSMLimitCount.Leave += new System.EventHandler(this.tbSSMLimitCount_Leave);
            //
            //label101
            //
            this.label101.AutoSize = true;
            this.label101.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label101.Location = new System.Drawing.Point(168, 6);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(46, 24);
            this.label101.TabIndex = 3;
            this.label101.Text = "家时";
            //
            //label102
            //
            this.label102.AutoSize = true;
            this.label102.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label102.Location = new System.Drawing.Point(4, 6);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(154, 24);
            this.label102.TabIndex = 1;
            this.label102.Text = "当有效供应商大于";            
            //
            //panel49
            //
            this.panel49.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.panel49.BackColor = System.Drawing.Color.White;
            this.panel49.Controls.Add(this.groupBox25);
            this.panel49.Location = new System.Drawing.Point(2, 29);
            this.panel49.Name = "panel49";
            this.panel49.Size = new System.Drawing.Size(841, 411);
            this.panel49.TabIndex = 7;
            //
            //groupBox25
            //
            this.groupBox25.Controls.Add(this.panel51);
            this.groupBox25.Controls.Add(this.panel52);
            this.groupBox25.Controls.Add(this.panel53);
            this.groupBox25.Controls.Add(this.panel56);
            this.groupBox25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox25.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox25.Location = new System.Drawing.Point(0, 0);
            this.groupBox25.Name = "groupBox25";
            this.groupBox25.Size = new System.Drawing.Size(841, 411);
            this.groupBox25.TabIndex = 5;
            this.groupBox25.TabStop = false;
            //
            //panel51
            //
            this.panel51.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.panel51.BackColor = System.Drawing.Color.Black;
            this.panel51.Controls.Add(this.groupBox27);
            this.panel51.Location = new System.Drawing.Point(2, 42);
            this.panel51.Name = "panel51";
            this.panel51.Size = new System.Drawing.Size(837, 34);
            this.panel51.TabIndex = 16;
            //
            //groupBox27
            //
            this.groupBox27.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.groupBox27.BackColor = System.Drawing.Color.White;
            this.groupBox27.Controls.Add(this.label51);
            this.groupBox27.Controls.Add(this.cmbSSMTwo);
            this.groupBox27.Controls.Add(this.tbSSMTwo);
            this.groupBox27.Controls.Add(this.label123);
            this.groupBox27.Controls.Add(this.label124);
            this.groupBox27.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox27.Location = new System.Drawing.Point(-2, -9);
            this.groupBox27.Name = "groupBox27";
            this.groupBox27.Size = new System.Drawing.Size(841, 44);
            this.groupBox27.TabIndex = 8;
            this.groupBox27.TabStop = false;
            //
            //label51
            //
            this.label51.AutoSize = true;
            this.label51.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label51.Location = new System.Drawing.Point(388, 16);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(190, 24);
            this.label51.TabIndex = 10;
            this.label51.Text = "去掉最高价与次高价。";
            //
            //cmbSSMTwo
            //
            this.cmbSSMTwo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSSMTwo.FormattingEnabled = true;
            this.cmbSSMTwo.Items.AddRange(new object[] {
            "大于等于",
            "大于"});
            this.cmbSSMTwo.Location = new System.Drawing.Point(249, 12);
            this.cmbSSMTwo.Name = "cmbSSMTwo";
            this.cmbSSMTwo.Size = new System.Drawing.Size(81, 31);
            this.cmbSSMTwo.TabIndex = 9;
            //
            //tbSSMTwo
            //
            this.tbSSMTwo.Location = new System.Drawing.Point(332, 13);
            this.tbSSMTwo.Name = "tbSSMTwo";
            this.tbSSMTwo.Size = new System.Drawing.Size(33, 31);
            this.tbSSMTwo.TabIndex = 5;
            this.tbSSMTwo.Text = "101";
            this.tbSSMTwo.TextChanged += new System.EventHandler(this.tbSSMOne_TextChanged);
            this.tbSSMTwo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSSMOne_KeyPress);
            this.tbSSMTwo.Leave += new System.EventHandler(this.tbSSMOne_Leave);
            //
            //label123
            //
            this.label123.AutoSize = true;
            this.label123.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label123.Location = new System.Drawing.Point(368, 16);
            this.label123.Name = "label123";
            this.label123.Size = new System.Drawing.Size(26, 24);
            this.label123.TabIndex = 3;
            this.label123.Text = "%";
            //
            //label124
            //
            this.label124.AutoSize = true;
            this.label124.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label124.Location = new System.Drawing.Point(32, 16);
            this.label124.Name = "label124";
            this.label124.Size = new System.Drawing.Size(280, 24);
            this.label124.TabIndex = 2;
            this.label124.Text = "次高评标价与次次高评标价偏离度";            
            //
            //panel52
            //
            this.panel52.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.panel52.BackColor = System.Drawing.Color.Black;
            this.panel52.Controls.Add(this.groupBox28);
            this.panel52.Location = new System.Drawing.Point(2, 9);
            this.panel52.Name = "panel52";
            this.panel52.Size = new System.Drawing.Size(837, 34);
            this.panel52.TabIndex = 15;
            //
            //groupBox28
            //
            this.groupBox28.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.groupBox28.BackColor = System.Drawing.Color.White;
            this.groupBox28.Controls.Add(this.label27);
            this.groupBox28.Controls.Add(this.cmbSSMOne);
            this.groupBox28.Controls.Add(this.tbSSMOne);
            this.groupBox28.Controls.Add(this.label125);
            this.groupBox28.Controls.Add(this.label126);
            this.groupBox28.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox28.Location = new System.Drawing.Point(-2, -9);
            this.groupBox28.Name = "groupBox28";
            this.groupBox28.Size = new System.Drawing.Size(841, 44);
            this.groupBox28.TabIndex = 8;
            this.groupBox28.TabStop = false;
            //
            //label27
            //
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label27.Location = new System.Drawing.Point(375, 16);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(118, 24);
            this.label27.TabIndex = 9;
            this.label27.Text = "去掉最高价。";
            //
            //cmbSSMOne
            //
            this.cmbSSMOne.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSSMOne.FormattingEnabled = true;
            this.cmbSSMOne.Items.AddRange(new object[] {
            "大于等于",
            "大于"});
            this.cmbSSMOne.Location = new System.Drawing.Point(236, 12);
            this.cmbSSMOne.Name = "cmbSSMOne";
            this.cmbSSMOne.Size = new System.Drawing.Size(81, 31);
            this.cmbSSMOne.TabIndex = 8;
            //
            //tbSSMOne
            //
            this.tbSSMOne.Location = new System.Drawing.Point(319, 13);
            this.tbSSMOne.Name = "tbSSMOne";
            this.tbSSMOne.Size = new System.Drawing.Size(33, 31);
            this.tbSSMOne.TabIndex = 5;
            this.tbSSMOne.Text = "101";
            this.tbSSMOne.TextChanged += new System.EventHandler(this.tbSSMOne_TextChanged);
            this.tbSSMOne.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSSMOne_KeyPress);
            this.tbSSMOne.Leave += new System.EventHandler(this.tbSSMOne_Leave);
            //
            //label125
            //
            this.label125.AutoSize = true;
            this.label125.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label125.Location = new System.Drawing.Point(355, 16);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(26, 24);
            this.label125.TabIndex = 3;
            this.label125.Text = "%";
            //
            //label126
            //
            this.label126.AutoSize = true;
            this.label126.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label126.Location = new System.Drawing.Point(32, 16);
            this.label126.Name = "label126";
            this.label126.Size = new System.Drawing.Size(262, 24);
            this.label126.TabIndex = 2;
            this.label126.Text = "最高评标价与次高评标价偏离度";                        
            //
            //panel53
            //
            this.panel53.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.panel53.BackColor = System.Drawing.Color.Black;
            this.panel53.Controls.Add(this.groupBox29);
            this.panel53.Location = new System.Drawing.Point(2, 109);
            this.panel53.Name = "panel53";
            this.panel53.Size = new System.Drawing.Size(837, 34);
            this.panel53.TabIndex = 14;
            //
            //groupBox29
            //
            this.groupBox29.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.groupBox29.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox29.Controls.Add(this.lblSequentialispersionMethodTig);
            this.groupBox29.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox29.Location = new System.Drawing.Point(-2, -9);
            this.groupBox29.Name = "groupBox29";
            this.groupBox29.Size = new System.Drawing.Size(841, 44);
            this.groupBox29.TabIndex = 8;
            this.groupBox29.TabStop = false;
            //
            //lblSequentialispersionMethodTig
            //
            this.lblSequentialispersionMethodTig.AutoSize = true;
            this.lblSequentialispersionMethodTig.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSequentialispersionMethodTig.Location = new System.Drawing.Point(6, 16);
            this.lblSequentialispersionMethodTig.Name = "lblSequentialispersionMethodTig";
            this.lblSequentialispersionMethodTig.Size = new System.Drawing.Size(766, 24);
            this.lblSequentialispersionMethodTig.TabIndex = 2;
            this.lblSequentialispersionMethodTig.Text = "上述条件按照最高价、次高价、最低价的优先次序予以去除，应保证剩余有效评标价至少有三家";                        
            //
            //panel56
            //
            this.panel56.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.panel56.BackColor = System.Drawing.Color.Black;
            this.panel56.Controls.Add(this.groupBox32);
            this.panel56.Location = new System.Drawing.Point(2, 75);
            this.panel56.Name = "panel56";
            this.panel56.Size = new System.Drawing.Size(837, 34);
            this.panel56.TabIndex = 11;
            //
            //groupBox32
            //
            this.groupBox32.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.groupBox32.BackColor = System.Drawing.Color.White;
            this.groupBox32.Controls.Add(this.label52);
            this.groupBox32.Controls.Add(this.cmbSSMThree);
            this.groupBox32.Controls.Add(this.tbSSMThree);
            this.groupBox32.Controls.Add(this.label132);
            this.groupBox32.Controls.Add(this.label133);
            this.groupBox32.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox32.Location = new System.Drawing.Point(-2, -9);
            this.groupBox32.Name = "groupBox32";
            this.groupBox32.Size = new System.Drawing.Size(841, 44);
            this.groupBox32.TabIndex = 8;
            this.groupBox32.TabStop = false;
            //
            //label52
            //
            this.label52.AutoSize = true;
            this.label52.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label52.Location = new System.Drawing.Point(378, 16);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(118, 24);
            this.label52.TabIndex = 7;
            this.label52.Text = "去掉最低价。";
            //
            //cmbSSMThree
            //
            this.cmbSSMThree.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSSMThree.FormattingEnabled = true;
            this.cmbSSMThree.Items.AddRange(new object[] {
            "大于等于",
            "大于"});
            this.cmbSSMThree.Location = new System.Drawing.Point(236, 12);
            this.cmbSSMThree.Name = "cmbSSMThree";
            this.cmbSSMThree.Size = new System.Drawing.Size(81, 31);
            this.cmbSSMThree.TabIndex = 6;
            //
            //tbSSMThree
            //
            this.tbSSMThree.Location = new System.Drawing.Point(319, 13);
            this.tbSSMThree.Name = "tbSSMThree";
            this.tbSSMThree.Size = new System.Drawing.Size(33, 31);
            this.tbSSMThree.TabIndex = 5;
            this.tbSSMThree.Text = "101";
            this.tbSSMThree.TextChanged += new System.EventHandler(this.tbSSMOne_TextChanged);
            this.tbSSMThree.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSSMOne_KeyPress);
            this.tbSSMThree.Leave += new System.EventHandler(this.tbSSMOne_Leave);
            //
            //label132
            //
            this.label132.AutoSize = true;
            this.label132.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label132.Location = new System.Drawing.Point(355, 16);
            this.label132.Name = "label132";
            this.label132.Size = new System.Drawing.Size(26, 24);
            this.label132.TabIndex = 3;
            this.label132.Text = "%";
            //
            //label133
            //
            this.label133.AutoSize = true;
            this.label133.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label133.Location = new System.Drawing.Point(32, 16);
            this.label133.Name = "label133";
            this.label133.Size = new System.Drawing.Size(262, 24);
            this.label133.TabIndex = 2;
            this.label133.Text = "次低评标价与最低评标价偏离度";            
            //
            //pan_Range_Count
            //
            this.pan_Range_Count.Controls.Add(this.gb_Range_Condition);
            this.pan_Range_Count.Controls.Add(this.pan_Range_Count_rb2);
            this.pan_Range_Count.Controls.Add(this.pan_Range_Count_rb1);
            this.pan_Range_Count.Location = new System.Drawing.Point(22, 37);
            this.pan_Range_Count.Name = "pan_Range_Count";
            this.pan_Range_Count.Size = new System.Drawing.Size(843, 445);
            this.pan_Range_Count.TabIndex = 6;
            //
            //gb_Range_Condition
            //
            this.gb_Range_Condition.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.gb_Range_Condition.BackColor = System.Drawing.Color.Transparent;
            this.gb_Range_Condition.Controls.Add(this.p_Range_Condition);
            this.gb_Range_Condition.Controls.Add(this.gb_button);
            this.gb_Range_Condition.Controls.Add(this.pl_Range_Condition);
            this.gb_Range_Condition.Location = new System.Drawing.Point(0, 67);
            this.gb_Range_Condition.Name = "gb_Range_Condition";
            this.gb_Range_Condition.Size = new System.Drawing.Size(843, 377);
            this.gb_Range_Condition.TabIndex = 3;
            this.gb_Range_Condition.TabStop = false;
            //
            //p_Range_Condition
            //
            this.p_Range_Condition.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.p_Range_Condition.AutoScroll = true;
            this.p_Range_Condition.Location = new System.Drawing.Point(0, 28);
            this.p_Range_Condition.Margin = new System.Windows.Forms.Padding(30);
            this.p_Range_Condition.Name = "p_Range_Condition";
            this.p_Range_Condition.Size = new System.Drawing.Size(843, 303);
            this.p_Range_Condition.TabIndex = 5;
            //
            //gb_button
            //
            this.gb_button.Controls.Add(this.pan_Range_Count_tb1);
            this.gb_button.Controls.Add(this.label3);
            this.gb_button.Controls.Add(this.label2);
            this.gb_button.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gb_button.Location = new System.Drawing.Point(0, 224);
            this.gb_button.Name = "gb_button";
            this.gb_button.Size = new System.Drawing.Size(843, 52);
            this.gb_button.TabIndex = 3;
            this.gb_button.TabStop = false;
            //
            //pan_Range_Count_tb1
            //
            this.pan_Range_Count_tb1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pan_Range_Count_tb1.Location = new System.Drawing.Point(352, 18);
            this.pan_Range_Count_tb1.Name = "pan_Range_Count_tb1";
            this.pan_Range_Count_tb1.Size = new System.Drawing.Size(46, 31);
            this.pan_Range_Count_tb1.TabIndex = 2;
            this.pan_Range_Count_tb1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            //label3
            //
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(401, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 24);
            this.label3.TabIndex = 1;
            this.label3.Text = "分。";
            //
            //label2
            //
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(5, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(442, 24);
            this.label2.TabIndex = 0;
            this.label2.Text = "去掉的最高或最低的评标价不参与基准价计算，得分为";
            //
            //pl_Range_Condition
            //
            this.pl_Range_Condition.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.pl_Range_Condition.BackColor = System.Drawing.SystemColors.ControlLight;
            this.pl_Range_Condition.Controls.Add(this.lb_RangeCountCondition);
            this.pl_Range_Condition.Controls.Add(this.label1);
            this.pl_Range_Condition.Location = new System.Drawing.Point(0, 0);
            this.pl_Range_Condition.Name = "pl_Range_Condition";
            this.pl_Range_Condition.Size = new System.Drawing.Size(843, 28);
            this.pl_Range_Condition.TabIndex = 0;
            //
            //lb_RangeCountCondition
            //
            this.lb_RangeCountCondition.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lb_RangeCountCondition.AutoSize = true;
            this.lb_RangeCountCondition.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_RangeCountCondition.Location = new System.Drawing.Point(775, 4);
            this.lb_RangeCountCondition.Name = "lb_RangeCountCondition";
            this.lb_RangeCountCondition.Size = new System.Drawing.Size(82, 24);
            this.lb_RangeCountCondition.TabIndex = 1;
            this.lb_RangeCountCondition.Text = "添加条件";
            //
            //label1
            //
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(4, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "筛选条件";
            //
            //pan_Range_Count_rb2
            //
            this.pan_Range_Count_rb2.AutoSize = true;
            this.pan_Range_Count_rb2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pan_Range_Count_rb2.Location = new System.Drawing.Point(4, 33);
            this.pan_Range_Count_rb2.Name = "pan_Range_Count_rb2";
            this.pan_Range_Count_rb2.Size = new System.Drawing.Size(267, 29);
            this.pan_Range_Count_rb2.TabIndex = 1;
            this.pan_Range_Count_rb2.TabStop = true;
            this.pan_Range_Count_rb2.Text = "依据过滤条件筛选有效评标价";
            this.pan_Range_Count_rb2.UseVisualStyleBackColor = true;
            //
            //pan_Range_Count_rb1
            //
            this.pan_Range_Count_rb1.AutoSize = true;
            this.pan_Range_Count_rb1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pan_Range_Count_rb1.Location = new System.Drawing.Point(4, 11);
            this.pan_Range_Count_rb1.Name = "pan_Range_Count_rb1";
            this.pan_Range_Count_rb1.Size = new System.Drawing.Size(177, 29);
            this.pan_Range_Count_rb1.TabIndex = 2;
            this.pan_Range_Count_rb1.TabStop = true;
            this.pan_Range_Count_rb1.Text = "取全部有效评标价";
            this.pan_Range_Count_rb1.UseVisualStyleBackColor = true;
            this.pan_Range_Count_rb1.CheckedChanged += new System.EventHandler(this.pan_Range_Count_rb1_CheckedChanged);
            //
            //pan_Range_Scatter
            //
            this.pan_Range_Scatter.Controls.Add(this.pan_Range_Scatter_lb2);
            this.pan_Range_Scatter.Controls.Add(this.pan_Range_Scatter_lb1);
            this.pan_Range_Scatter.Controls.Add(this.pan_Range_Scatter_tb4);
            this.pan_Range_Scatter.Controls.Add(this.pan_Range_Scatter_tb3);
            this.pan_Range_Scatter.Controls.Add(this.pan_Range_Scatter_tb2);
            this.pan_Range_Scatter.Controls.Add(this.pan_Range_Scatter_tb1);
            this.pan_Range_Scatter.Controls.Add(this.label10);
            this.pan_Range_Scatter.Controls.Add(this.label9);
            this.pan_Range_Scatter.Controls.Add(this.label8);
            this.pan_Range_Scatter.Controls.Add(this.label7);
            this.pan_Range_Scatter.Controls.Add(this.label6);
            this.pan_Range_Scatter.Controls.Add(this.label5);
            this.pan_Range_Scatter.Controls.Add(this.label4);
            this.pan_Range_Scatter.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pan_Range_Scatter.Location = new System.Drawing.Point(22, 37);
            this.pan_Range_Scatter.Name = "pan_Range_Scatter";
            this.pan_Range_Scatter.Size = new System.Drawing.Size(843, 445);
            this.pan_Range_Scatter.TabIndex = 7;
            //
            //pan_Range_Scatter_lb2
            //
            this.pan_Range_Scatter_lb2.AutoSize = true;
            this.pan_Range_Scatter_lb2.Location = new System.Drawing.Point(138, 82);
            this.pan_Range_Scatter_lb2.Name = "pan_Range_Scatter_lb2";
            this.pan_Range_Scatter_lb2.Size = new System.Drawing.Size(231, 24);
            this.pan_Range_Scatter_lb2.TabIndex = 12;
            this.pan_Range_Scatter_lb2.Text = " 家时，取全部有效评标价。";
            //
            //pan_Range_Scatter_lb1
            //
            this.pan_Range_Scatter_lb1.AutoSize = true;
            this.pan_Range_Scatter_lb1.Location = new System.Drawing.Point(125, 82);
            this.pan_Range_Scatter_lb1.Name = "pan_Range_Scatter_lb1";
            this.pan_Range_Scatter_lb1.Size = new System.Drawing.Size(21, 24);
            this.pan_Range_Scatter_lb1.TabIndex = 11;
            this.pan_Range_Scatter_lb1.Text = "5";
            //
            //pan_Range_Scatter_tb4
            //
            this.pan_Range_Scatter_tb4.Location = new System.Drawing.Point(299, 46);
            this.pan_Range_Scatter_tb4.Name = "pan_Range_Scatter_tb4";
            this.pan_Range_Scatter_tb4.Size = new System.Drawing.Size(45, 31);
            this.pan_Range_Scatter_tb4.TabIndex = 10;
            this.pan_Range_Scatter_tb4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.pan_Range_Scatter_tb4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsDouble_KeyPress);
            this.pan_Range_Scatter_tb4.Leave += new System.EventHandler(this.TextBoxIsDouble_Leave);
            //
            //pan_Range_Scatter_tb3
            //
            this.pan_Range_Scatter_tb3.Location = new System.Drawing.Point(679, 15);
            this.pan_Range_Scatter_tb3.Name = "pan_Range_Scatter_tb3";
            this.pan_Range_Scatter_tb3.Size = new System.Drawing.Size(45, 31);
            this.pan_Range_Scatter_tb3.TabIndex = 9;
            this.pan_Range_Scatter_tb3.Text = "1.0";
            this.pan_Range_Scatter_tb3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.pan_Range_Scatter_tb3.TextChanged += new System.EventHandler(this.percentTextBox_TextChanged);
            this.pan_Range_Scatter_tb3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsDouble_KeyPress);
            this.pan_Range_Scatter_tb3.Leave += new System.EventHandler(this.TextBoxIsDouble_Leave);
            //
            //pan_Range_Scatter_tb2
            //
            this.pan_Range_Scatter_tb2.Location = new System.Drawing.Point(422, 15);
            this.pan_Range_Scatter_tb2.Name = "pan_Range_Scatter_tb2";
            this.pan_Range_Scatter_tb2.Size = new System.Drawing.Size(45, 31);
            this.pan_Range_Scatter_tb2.TabIndex = 8;
            this.pan_Range_Scatter_tb2.Text = "1.0";
            this.pan_Range_Scatter_tb2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.pan_Range_Scatter_tb2.TextChanged += new System.EventHandler(this.percentTextBox_TextChanged);
            this.pan_Range_Scatter_tb2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsDouble_KeyPress);
            this.pan_Range_Scatter_tb2.Leave += new System.EventHandler(this.TextBoxIsDouble_Leave);
            //
            //pan_Range_Scatter_tb1
            //
            this.pan_Range_Scatter_tb1.Location = new System.Drawing.Point(126, 15);
            this.pan_Range_Scatter_tb1.Name = "pan_Range_Scatter_tb1";
            this.pan_Range_Scatter_tb1.Size = new System.Drawing.Size(45, 31);
            this.pan_Range_Scatter_tb1.TabIndex = 7;
            this.pan_Range_Scatter_tb1.Text = "5";
            this.pan_Range_Scatter_tb1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.pan_Range_Scatter_tb1.TextChanged += new System.EventHandler(this.scatterTextBox_TextChanged);
            this.pan_Range_Scatter_tb1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsInt32_KeyPress);
            this.pan_Range_Scatter_tb1.Leave += new System.EventHandler(this.TextBoxIsInt32_Leave);
            //
            //label10
            //
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 82);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(154, 24);
            this.label10.TabIndex = 6;
            this.label10.Text = "当有效供应商小于";
            //
            //label9
            //
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(348, 49);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(46, 24);
            this.label9.TabIndex = 5;
            this.label9.Text = "分；";
            //
            //label8
            //
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 49);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(375, 24);
            this.label8.TabIndex = 4;
            this.label8.Text = "则最高价和最低价不参与基准价 计算，得分为";
            //
            //label7
            //
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(725, 18);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(126, 24);
            this.label7.TabIndex = 3;
            this.label7.Text = "%(含 1.0 %)，";
            //
            //label6
            //
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(468, 18);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(270, 24);
            this.label6.TabIndex = 2;
            this.label6.Text = "%(含 1.0 %)，最低价低于次低价";
            //
            //label5
            //
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(174, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(316, 24);
            this.label5.TabIndex = 1;
            this.label5.Text = "家，有效评标价中，最高价高于次高价";
            //
            //label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(4, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(154, 24);
            this.label4.TabIndex = 0;
            this.label4.Text = "当有效供应商大于";            
            //
            //pan_Range_LimitRange
            //
            this.pan_Range_LimitRange.Controls.Add(this.panel8);
            this.pan_Range_LimitRange.Controls.Add(this.panel13);
            this.pan_Range_LimitRange.Location = new System.Drawing.Point(22, 37);
            this.pan_Range_LimitRange.Name = "pan_Range_LimitRange";
            this.pan_Range_LimitRange.Size = new System.Drawing.Size(843, 445);
            this.pan_Range_LimitRange.TabIndex = 10;
            //
            //panel8
            //
            this.panel8.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.panel8.Controls.Add(this.tbLimitScore);
            this.panel8.Controls.Add(this.label59);
            this.panel8.Controls.Add(this.label60);
            this.panel8.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel8.Location = new System.Drawing.Point(0, 413);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(802, 32);
            this.panel8.TabIndex = 13;
            this.panel8.Visible = false;
            //
            //tbLimitScore
            //
            this.tbLimitScore.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbLimitScore.Location = new System.Drawing.Point(350, 3);
            this.tbLimitScore.Name = "tbLimitScore";
            this.tbLimitScore.Size = new System.Drawing.Size(46, 31);
            this.tbLimitScore.TabIndex = 5;
            this.tbLimitScore.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbLimitScore.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsDoubleUnnegative_KeyPress);
            this.tbLimitScore.Leave += new System.EventHandler(this.TextBoxIsDouble_Leave);
            //
            //label59
            //
            this.label59.AutoSize = true;
            this.label59.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label59.Location = new System.Drawing.Point(399, 6);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(46, 24);
            this.label59.TabIndex = 4;
            this.label59.Text = "分。";
            //
            //label60
            //
            this.label60.AutoSize = true;
            this.label60.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label60.Location = new System.Drawing.Point(3, 6);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(442, 24);
            this.label60.TabIndex = 3;
            this.label60.Text = "去掉的最高或最低的评标价不参与基准价计算，得分为";
            //
            //panel13
            //
            this.panel13.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.panel13.AutoScroll = true;
            this.panel13.Controls.Add(this.panel14);
            this.panel13.Location = new System.Drawing.Point(0, 2);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(843, 410);
            this.panel13.TabIndex = 0;
            //
            //panel14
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
            //panel17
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
            //lbLimitCount
            //
            this.lbLimitCount.AutoSize = true;
            this.lbLimitCount.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbLimitCount.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lbLimitCount.Location = new System.Drawing.Point(122, 7);
            this.lbLimitCount.Name = "lbLimitCount";
            this.lbLimitCount.Size = new System.Drawing.Size(48, 25);
            this.lbLimitCount.TabIndex = 3;
            this.lbLimitCount.Text = "家时";
            //
            //lbLimitCountBack
            //
            this.lbLimitCountBack.AutoSize = true;
            this.lbLimitCountBack.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbLimitCountBack.Location = new System.Drawing.Point(154, 6);
            this.lbLimitCountBack.Name = "lbLimitCountBack";
            this.lbLimitCountBack.Size = new System.Drawing.Size(46, 24);
            this.lbLimitCountBack.TabIndex = 2;
            this.lbLimitCountBack.Text = "家时";
            //
            //label63
            //
            this.label63.AutoSize = true;
            this.label63.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label63.Location = new System.Drawing.Point(4, 6);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(154, 24);
            this.label63.TabIndex = 1;
            this.label63.Text = "当有效供应商等于";
            //
            //panel18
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
            //tbLimitCount
            //
            this.tbLimitCount.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbLimitCount.Location = new System.Drawing.Point(122, 3);
            this.tbLimitCount.Name = "tbLimitCount";
            this.tbLimitCount.Size = new System.Drawing.Size(46, 31);
            this.tbLimitCount.TabIndex = 5;
            this.tbLimitCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbLimitCount.TextChanged += new System.EventHandler(this.LimitTextBox_TextChanged);
            this.tbLimitCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsInt32_KeyPress);
            //
            //label64
            //
            this.label64.AutoSize = true;
            this.label64.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label64.Location = new System.Drawing.Point(168, 6);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(46, 24);
            this.label64.TabIndex = 3;
            this.label64.Text = "家时";
            //
            //label65
            //
            this.label65.AutoSize = true;
            this.label65.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label65.Location = new System.Drawing.Point(4, 6);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(154, 24);
            this.label65.TabIndex = 1;
            this.label65.Text = "当有效供应商大于";
            //
            //panel19
            //
            this.panel19.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.panel19.BackColor = System.Drawing.Color.White;
            this.panel19.Controls.Add(this.groupBox3);
            this.panel19.Controls.Add(this.label75);
            this.panel19.Location = new System.Drawing.Point(38, 442);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(784, 108);
            this.panel19.TabIndex = 9;
            //
            //groupBox3
            //
            this.groupBox3.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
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
            //panel20
            //
            this.panel20.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.panel20.BackColor = System.Drawing.Color.Black;
            this.panel20.Controls.Add(this.groupBox4);
            this.panel20.Location = new System.Drawing.Point(2, 75);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(714, 34);
            this.panel20.TabIndex = 17;
            //
            //groupBox4
            //
            this.groupBox4.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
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
            //plLimitCountReduceBack
            //
            this.plLimitCountReduceBack.Controls.Add(this.label67);
            this.plLimitCountReduceBack.Controls.Add(this.tbLimitTenth);
            this.plLimitCountReduceBack.Controls.Add(this.label68);
            this.plLimitCountReduceBack.Location = new System.Drawing.Point(225, 11);
            this.plLimitCountReduceBack.Name = "plLimitCountReduceBack";
            this.plLimitCountReduceBack.Size = new System.Drawing.Size(266, 31);
            this.plLimitCountReduceBack.TabIndex = 13;
            //
            //label67
            //
            this.label67.AutoSize = true;
            this.label67.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label67.Location = new System.Drawing.Point(4, 5);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(190, 24);
            this.label67.TabIndex = 14;
            this.label67.Text = "个有效评标价平均值的";
            //
            //tbLimitTenth
            //
            this.tbLimitTenth.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbLimitTenth.Location = new System.Drawing.Point(157, 2);
            this.tbLimitTenth.Name = "tbLimitTenth";
            this.tbLimitTenth.Size = new System.Drawing.Size(46, 31);
            this.tbLimitTenth.TabIndex = 13;
            this.tbLimitTenth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbLimitTenth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsDoubleUnnegative_KeyPress);
            this.tbLimitTenth.Leave += new System.EventHandler(this.TextBoxIsDouble_Leave);
            //
            //label68
            //
            this.label68.AutoSize = true;
            this.label68.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label68.Location = new System.Drawing.Point(203, 5);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(26, 24);
            this.label68.TabIndex = 12;
            this.label68.Text = "%";
            //
            //lbLimitCountReduce
            //
            this.lbLimitCountReduce.AutoSize = true;
            this.lbLimitCountReduce.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbLimitCountReduce.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lbLimitCountReduce.Location = new System.Drawing.Point(187, 18);
            this.lbLimitCountReduce.Name = "lbLimitCountReduce";
            this.lbLimitCountReduce.Size = new System.Drawing.Size(48, 25);
            this.lbLimitCountReduce.TabIndex = 12;
            this.lbLimitCountReduce.Text = "家时";
            //
            //cbLimitTenth
            //
            this.cbLimitTenth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLimitTenth.FormattingEnabled = true;
            this.cbLimitTenth.Items.AddRange(new object[] {
            "大于等于",
            "大于"});
            this.cbLimitTenth.Location = new System.Drawing.Point(70, 12);
            this.cbLimitTenth.Name = "cbLimitTenth";
            this.cbLimitTenth.Size = new System.Drawing.Size(81, 31);
            this.cbLimitTenth.TabIndex = 9;
            //
            //label69
            //
            this.label69.AutoSize = true;
            this.label69.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label69.Location = new System.Drawing.Point(152, 16);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(46, 24);
            this.label69.TabIndex = 7;
            this.label69.Text = "其他";
            //
            //label70
            //
            this.label70.AutoSize = true;
            this.label70.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label70.Location = new System.Drawing.Point(6, 16);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(82, 24);
            this.label70.TabIndex = 6;
            this.label70.Text = "若最高价";            
            //
            //panel21
            //
            this.panel21.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.panel21.BackColor = System.Drawing.Color.Black;
            this.panel21.Controls.Add(this.groupBox5);
            this.panel21.Location = new System.Drawing.Point(2, 42);
            this.panel21.Name = "panel21";
            this.panel21.Size = new System.Drawing.Size(714, 34);
            this.panel21.TabIndex = 16;
            //
            //groupBox5
            //
            this.groupBox5.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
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
            //tbLimitNinth
            //
            this.tbLimitNinth.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbLimitNinth.Location = new System.Drawing.Point(214, 13);
            this.tbLimitNinth.Name = "tbLimitNinth";
            this.tbLimitNinth.Size = new System.Drawing.Size(46, 31);
            this.tbLimitNinth.TabIndex = 10;
            this.tbLimitNinth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbLimitNinth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsDoubleUnnegative_KeyPress);
            this.tbLimitNinth.Leave += new System.EventHandler(this.TextBoxIsDouble_Leave);
            //
            //cbLimitNinth
            //
            this.cbLimitNinth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLimitNinth.FormattingEnabled = true;
            this.cbLimitNinth.Items.AddRange(new object[] {
            "大于等于",
            "大于"});
            this.cbLimitNinth.Location = new System.Drawing.Point(70, 12);
            this.cbLimitNinth.Name = "cbLimitNinth";
            this.cbLimitNinth.Size = new System.Drawing.Size(81, 31);
            this.cbLimitNinth.TabIndex = 9;
            //
            //label71
            //
            this.label71.AutoSize = true;
            this.label71.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label71.Location = new System.Drawing.Point(260, 16);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(26, 24);
            this.label71.TabIndex = 8;
            this.label71.Text = "%";
            //
            //label72
            //
            this.label72.AutoSize = true;
            this.label72.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label72.Location = new System.Drawing.Point(152, 16);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(82, 24);
            this.label72.TabIndex = 7;
            this.label72.Text = "次高价的";
            //
            //label73
            //
            this.label73.AutoSize = true;
            this.label73.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label73.Location = new System.Drawing.Point(6, 16);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(82, 24);
            this.label73.TabIndex = 6;
            this.label73.Text = "若最高价";            
            //
            //panel22
            //
            this.panel22.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.panel22.BackColor = System.Drawing.Color.Black;
            this.panel22.Controls.Add(this.groupBox8);
            this.panel22.Location = new System.Drawing.Point(2, 9);
            this.panel22.Name = "panel22";
            this.panel22.Size = new System.Drawing.Size(714, 34);
            this.panel22.TabIndex = 10;
            //
            //groupBox8
            //
            this.groupBox8.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.groupBox8.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox8.Controls.Add(this.label74);
            this.groupBox8.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox8.Location = new System.Drawing.Point(-2, -9);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(718, 44);
            this.groupBox8.TabIndex = 8;
            this.groupBox8.TabStop = false;
            //
            //label74
            //
            this.label74.AutoSize = true;
            this.label74.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label74.Location = new System.Drawing.Point(6, 16);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(334, 24);
            this.label74.TabIndex = 2;
            this.label74.Text = "当同时满足以下情况时，去掉最高评标价";            
            //
            //label75
            //
            this.label75.AutoSize = true;
            this.label75.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label75.Location = new System.Drawing.Point(3, 44);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(82, 24);
            this.label75.TabIndex = 6;
            this.label75.Text = "条件一：";            
            //
            //panel23
            //
            this.panel23.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.panel23.BackColor = System.Drawing.Color.Transparent;
            this.panel23.Controls.Add(this.groupBox9);
            this.panel23.Controls.Add(this.label83);
            this.panel23.Location = new System.Drawing.Point(38, 31);
            this.panel23.Name = "panel23";
            this.panel23.Size = new System.Drawing.Size(784, 108);
            this.panel23.TabIndex = 8;
            //
            //groupBox9
            //
            this.groupBox9.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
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
            //panel24
            //
            this.panel24.Controls.Add(this.label76);
            this.panel24.Location = new System.Drawing.Point(5, 75);
            this.panel24.Name = "panel24";
            this.panel24.Size = new System.Drawing.Size(471, 32);
            this.panel24.TabIndex = 6;
            //
            //label76
            //
            this.label76.AutoSize = true;
            this.label76.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label76.Location = new System.Drawing.Point(4, 6);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(604, 24);
            this.label76.TabIndex = 1;
            this.label76.Text = "若符合条件一的有效评标价数量不足一家，则当前条件下的限制范围无效！";            
            //
            //panel26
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
            //tbLimitSecond
            //
            this.tbLimitSecond.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbLimitSecond.Location = new System.Drawing.Point(199, 3);
            this.tbLimitSecond.Name = "tbLimitSecond";
            this.tbLimitSecond.Size = new System.Drawing.Size(46, 31);
            this.tbLimitSecond.TabIndex = 5;
            this.tbLimitSecond.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbLimitSecond.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsDoubleUnnegative_KeyPress);
            this.tbLimitSecond.Leave += new System.EventHandler(this.TextBoxIsDouble_Leave);
            //
            //cbLimitSecond
            //
            this.cbLimitSecond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLimitSecond.FormattingEnabled = true;
            this.cbLimitSecond.Items.AddRange(new object[] {
            "小于等于",
            "小于"});
            this.cbLimitSecond.Location = new System.Drawing.Point(68, 2);
            this.cbLimitSecond.Name = "cbLimitSecond";
            this.cbLimitSecond.Size = new System.Drawing.Size(81, 31);
            this.cbLimitSecond.TabIndex = 4;
            //
            //label77
            //
            this.label77.AutoSize = true;
            this.label77.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label77.Location = new System.Drawing.Point(245, 6);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(170, 24);
            this.label77.TabIndex = 3;
            this.label77.Text = "%以下的有效评标价";
            //
            //label78
            //
            this.label78.AutoSize = true;
            this.label78.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label78.Location = new System.Drawing.Point(150, 6);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(64, 24);
            this.label78.TabIndex = 2;
            this.label78.Text = "平均值";
            //
            //label79
            //
            this.label79.AutoSize = true;
            this.label79.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label79.Location = new System.Drawing.Point(14, 6);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(64, 24);
            this.label79.TabIndex = 1;
            this.label79.Text = "取所有";
            //
            //panel27
            //
            this.panel27.Controls.Add(this.tbLimitFirst);
            this.panel27.Controls.Add(this.cbLimitFirst);
            this.panel27.Controls.Add(this.label80);
            this.panel27.Controls.Add(this.label81);
            this.panel27.Controls.Add(this.label82);
            this.panel27.Location = new System.Drawing.Point(5, 13);
            this.panel27.Name = "panel27";
            this.panel27.Size = new System.Drawing.Size(431, 32);
            this.panel27.TabIndex = 2;
            //
            //tbLimitFirst
            //
            this.tbLimitFirst.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbLimitFirst.Location = new System.Drawing.Point(199, 3);
            this.tbLimitFirst.Name = "tbLimitFirst";
            this.tbLimitFirst.Size = new System.Drawing.Size(46, 31);
            this.tbLimitFirst.TabIndex = 5;
            this.tbLimitFirst.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbLimitFirst.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsDoubleUnnegative_KeyPress);
            this.tbLimitFirst.Leave += new System.EventHandler(this.TextBoxIsDouble_Leave);
            //
            //cbLimitFirst
            //
            this.cbLimitFirst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLimitFirst.FormattingEnabled = true;
            this.cbLimitFirst.Items.AddRange(new object[] {
            "大于等于",
            "大于"});
            this.cbLimitFirst.Location = new System.Drawing.Point(68, 2);
            this.cbLimitFirst.Name = "cbLimitFirst";
            this.cbLimitFirst.Size = new System.Drawing.Size(81, 31);
            this.cbLimitFirst.TabIndex = 4;
            //
            //label80
            //
            this.label80.AutoSize = true;
            this.label80.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label80.Location = new System.Drawing.Point(245, 6);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(170, 24);
            this.label80.TabIndex = 3;
            this.label80.Text = "%以上的有效评标价";
            //
            //label81
            //
            this.label81.AutoSize = true;
            this.label81.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        }
    }
}
