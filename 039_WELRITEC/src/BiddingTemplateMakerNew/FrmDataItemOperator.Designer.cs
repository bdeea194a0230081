namespace WELRITEC.BiddingTemplateMakerNew
{
    partial class FrmDataItemOperator
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panBasicSetting = new System.Windows.Forms.Panel();
            this.txtBoxValue = new System.Windows.Forms.TextBox();
            this.comBoxEditType = new System.Windows.Forms.ComboBox();
            this.lbDataitemValue = new System.Windows.Forms.Label();
            this.comBoxDataType = new System.Windows.Forms.ComboBox();
            this.txtBoxName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lbDataitemName = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbDataitemId = new System.Windows.Forms.Label();
            this.txtBoxId = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comBoxType = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAbolish = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.panAdvanceSetting = new System.Windows.Forms.Panel();
            this.cbIsVisible = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtBoxOptionsCodes = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtBoxregularExpressions = new System.Windows.Forms.TextBox();
            this.lbDataitemOnlyRead = new System.Windows.Forms.Label();
            this.chBoxAllowDefault = new System.Windows.Forms.CheckBox();
            this.lbDataitemRemark = new System.Windows.Forms.Label();
            this.txtBoxDefault = new System.Windows.Forms.TextBox();
            this.txtBoxRemark = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtBoxOption = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtBoxMaxLength = new System.Windows.Forms.TextBox();
            this.chBoxProperty = new System.Windows.Forms.CheckBox();
            this.cbFomatString = new System.Windows.Forms.ComboBox();
            this.panBasicSetting.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panAdvanceSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // panBasicSetting
            // 
            this.panBasicSetting.BackColor = System.Drawing.SystemColors.Control;
            this.panBasicSetting.Controls.Add(this.txtBoxValue);
            this.panBasicSetting.Controls.Add(this.comBoxEditType);
            this.panBasicSetting.Controls.Add(this.lbDataitemValue);
            this.panBasicSetting.Controls.Add(this.comBoxDataType);
            this.panBasicSetting.Controls.Add(this.txtBoxName);
            this.panBasicSetting.Controls.Add(this.label6);
            this.panBasicSetting.Controls.Add(this.lbDataitemName);
            this.panBasicSetting.Controls.Add(this.label5);
            this.panBasicSetting.Controls.Add(this.lbDataitemId);
            this.panBasicSetting.Controls.Add(this.txtBoxId);
            this.panBasicSetting.Controls.Add(this.label2);
            this.panBasicSetting.Controls.Add(this.comBoxType);
            this.panBasicSetting.Dock = System.Windows.Forms.DockStyle.Top;
            this.panBasicSetting.Location = new System.Drawing.Point(0, 0);
            this.panBasicSetting.Name = "panBasicSetting";
            this.panBasicSetting.Size = new System.Drawing.Size(445, 175);
            this.panBasicSetting.TabIndex = 52;
            // 
            // txtBoxValue
            // 
            this.txtBoxValue.Location = new System.Drawing.Point(110, 76);
            this.txtBoxValue.Name = "txtBoxValue";
            this.txtBoxValue.Size = new System.Drawing.Size(323, 26);
            this.txtBoxValue.TabIndex = 19;
            // 
            // comBoxEditType
            // 
            this.comBoxEditType.DisplayMember = "Text";
            this.comBoxEditType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxEditType.FormattingEnabled = true;
            this.comBoxEditType.Location = new System.Drawing.Point(317, 144);
            this.comBoxEditType.Name = "comBoxEditType";
            this.comBoxEditType.Size = new System.Drawing.Size(116, 28);
            this.comBoxEditType.TabIndex = 38;
            this.comBoxEditType.ValueMember = "Text";
            // 
            // lbDataitemValue
            // 
            this.lbDataitemValue.AutoSize = true;
            this.lbDataitemValue.Location = new System.Drawing.Point(22, 79);
            this.lbDataitemValue.Name = "lbDataitemValue";
            this.lbDataitemValue.Size = new System.Drawing.Size(79, 20);
            this.lbDataitemValue.TabIndex = 14;
            this.lbDataitemValue.Text = "数据项值：";
            // 
            // comBoxDataType
            // 
            this.comBoxDataType.DisplayMember = "Text";
            this.comBoxDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxDataType.FormattingEnabled = true;
            this.comBoxDataType.Location = new System.Drawing.Point(110, 144);
            this.comBoxDataType.Name = "comBoxDataType";
            this.comBoxDataType.Size = new System.Drawing.Size(116, 28);
            this.comBoxDataType.TabIndex = 37;
            this.comBoxDataType.ValueMember = "Text";
            this.comBoxDataType.SelectedIndexChanged += new System.EventHandler(this.comBoxDataType_SelectedIndexChanged);
            // 
            // txtBoxName
            // 
            this.txtBoxName.Location = new System.Drawing.Point(110, 42);
            this.txtBoxName.Name = "txtBoxName";
            this.txtBoxName.Size = new System.Drawing.Size(323, 26);
            this.txtBoxName.TabIndex = 18;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(22, 147);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(79, 20);
            this.label6.TabIndex = 35;
            this.label6.Text = "数据类型：";
            // 
            // lbDataitemName
            // 
            this.lbDataitemName.AutoSize = true;
            this.lbDataitemName.Location = new System.Drawing.Point(8, 45);
            this.lbDataitemName.Name = "lbDataitemName";
            this.lbDataitemName.Size = new System.Drawing.Size(93, 20);
            this.lbDataitemName.TabIndex = 13;
            this.lbDataitemName.Text = "数据项名称：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(232, 147);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(79, 20);
            this.label5.TabIndex = 34;
            this.label5.Text = "编辑类型：";
            // 
            // lbDataitemId
            // 
            this.lbDataitemId.AutoSize = true;
            this.lbDataitemId.Location = new System.Drawing.Point(23, 11);
            this.lbDataitemId.Name = "lbDataitemId";
            this.lbDataitemId.Size = new System.Drawing.Size(78, 20);
            this.lbDataitemId.TabIndex = 12;
            this.lbDataitemId.Text = "数据项Id：";
            // 
            // txtBoxId
            // 
            this.txtBoxId.Location = new System.Drawing.Point(110, 8);
            this.txtBoxId.Name = "txtBoxId";
            this.txtBoxId.Size = new System.Drawing.Size(323, 26);
            this.txtBoxId.TabIndex = 17;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 111);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 20);
            this.label2.TabIndex = 22;
            this.label2.Text = "数据项类型：";
            // 
            // comBoxType
            // 
            this.comBoxType.BackColor = System.Drawing.SystemColors.Window;
            this.comBoxType.DisplayMember = "Text";
            this.comBoxType.FormattingEnabled = true;
            this.comBoxType.Location = new System.Drawing.Point(110, 108);
            this.comBoxType.Name = "comBoxType";
            this.comBoxType.Size = new System.Drawing.Size(323, 28);
            this.comBoxType.TabIndex = 23;
            this.comBoxType.ValueMember = "Text";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.btnAbolish);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 529);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(445, 39);
            this.panel1.TabIndex = 53;
            // 
            // btnAbolish
            // 
            this.btnAbolish.BackColor = System.Drawing.Color.FromArgb(14, 108, 201);
            this.btnAbolish.FlatAppearance.BorderSize = 0;
            this.btnAbolish.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAbolish.ForeColor = System.Drawing.Color.White;
            this.btnAbolish.Location = new System.Drawing.Point(225, 5);
            this.btnAbolish.Name = "btnAbolish";
            this.btnAbolish.Size = new System.Drawing.Size(75, 28);
            this.btnAbolish.TabIndex = 1;
            this.btnAbolish.Text = "取消";
            this.btnAbolish.UseVisualStyleBackColor = false;
            this.btnAbolish.Click += new System.EventHandler(this.btnAbolish_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(14, 108, 201);
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(144, 5);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 28);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "添加";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // panAdvanceSetting
            // 
            this.panAdvanceSetting.BackColor = System.Drawing.SystemColors.Control;
            this.panAdvanceSetting.Controls.Add(this.cbFomatString);
            this.panAdvanceSetting.Controls.Add(this.cbIsVisible);
            this.panAdvanceSetting.Controls.Add(this.label9);
            this.panAdvanceSetting.Controls.Add(this.txtBoxOptionsCodes);
            this.panAdvanceSetting.Controls.Add(this.label3);
            this.panAdvanceSetting.Controls.Add(this.txtBoxregularExpressions);
            this.panAdvanceSetting.Controls.Add(this.lbDataitemOnlyRead);
            this.panAdvanceSetting.Controls.Add(this.chBoxAllowDefault);
            this.panAdvanceSetting.Controls.Add(this.lbDataitemRemark);
            this.panAdvanceSetting.Controls.Add(this.txtBoxDefault);
            this.panAdvanceSetting.Controls.Add(this.txtBoxRemark);
            this.panAdvanceSetting.Controls.Add(this.label8);
            this.panAdvanceSetting.Controls.Add(this.label1);
            this.panAdvanceSetting.Controls.Add(this.txtBoxOption);
            this.panAdvanceSetting.Controls.Add(this.label4);
            this.panAdvanceSetting.Controls.Add(this.label7);
            this.panAdvanceSetting.Controls.Add(this.txtBoxMaxLength);
            this.panAdvanceSetting.Controls.Add(this.chBoxProperty);
            this.panAdvanceSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panAdvanceSetting.Location = new System.Drawing.Point(0, 175);
            this.panAdvanceSetting.Name = "panAdvanceSetting";
            this.panAdvanceSetting.Size = new System.Drawing.Size(445, 354);
            this.panAdvanceSetting.TabIndex = 54;
            // 
            // cbIsVisible
            // 
            this.cbIsVisible.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.cbIsVisible.AutoSize = true;
            this.cbIsVisible.Location = new System.Drawing.Point(13, 324);
            this.cbIsVisible.Name = "cbIsVisible";
            this.cbIsVisible.Size = new System.Drawing.Size(168, 24);
            this.cbIsVisible.TabIndex = 50;
            this.cbIsVisible.Text = "是否显示在项目信息页";
            this.cbIsVisible.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(23, 293);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(78, 20);
            this.label9.TabIndex = 47;
            this.label9.Text = "可选项Id：";
            // 
            // txtBoxOptionsCodes
            // 
            this.txtBoxOptionsCodes.Location = new System.Drawing.Point(110, 290);
            this.txtBoxOptionsCodes.Name = "txtBoxOptionsCodes";
            this.txtBoxOptionsCodes.Size = new System.Drawing.Size(323, 26);
            this.txtBoxOptionsCodes.TabIndex = 48;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 259);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(93, 20);
            this.label3.TabIndex = 45;
            this.label3.Text = "正则表达式：";
            // 
            // txtBoxregularExpressions
            // 
            this.txtBoxregularExpressions.Location = new System.Drawing.Point(110, 256);
            this.txtBoxregularExpressions.Name = "txtBoxregularExpressions";
            this.txtBoxregularExpressions.Size = new System.Drawing.Size(323, 26);
            this.txtBoxregularExpressions.TabIndex = 46;
            // 
            // lbDataitemOnlyRead
            // 
            this.lbDataitemOnlyRead.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.lbDataitemOnlyRead.AutoSize = true;
            this.lbDataitemOnlyRead.Location = new System.Drawing.Point(8, 9);
            this.lbDataitemOnlyRead.Name = "lbDataitemOnlyRead";
            this.lbDataitemOnlyRead.Size = new System.Drawing.Size(93, 20);
            this.lbDataitemOnlyRead.TabIndex = 15;
            this.lbDataitemOnlyRead.Text = "数据项属性：";
            // 
            // chBoxAllowDefault
            // 
            this.chBoxAllowDefault.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.chBoxAllowDefault.AutoSize = true;
            this.chBoxAllowDefault.Location = new System.Drawing.Point(317, 6);
            this.chBoxAllowDefault.Name = "chBoxAllowDefault";
            this.chBoxAllowDefault.Size = new System.Drawing.Size(98, 24);
            this.chBoxAllowDefault.TabIndex = 44;
            this.chBoxAllowDefault.Text = "允许默认值";
            this.chBoxAllowDefault.UseVisualStyleBackColor = true;
            // 
            // lbDataitemRemark
            // 
            this.lbDataitemRemark.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.lbDataitemRemark.AutoSize = true;
            this.lbDataitemRemark.Location = new System.Drawing.Point(8, 225);
            this.lbDataitemRemark.Name = "lbDataitemRemark";
            this.lbDataitemRemark.Size = new System.Drawing.Size(93, 20);
            this.lbDataitemRemark.TabIndex = 16;
            this.lbDataitemRemark.Text = "数据项备注：";
            // 
            // txtBoxDefault
            // 
            this.txtBoxDefault.Location = new System.Drawing.Point(110, 132);
            this.txtBoxDefault.Multiline = true;
            this.txtBoxDefault.Name = "txtBoxDefault";
            this.txtBoxDefault.Size = new System.Drawing.Size(323, 50);
            this.txtBoxDefault.TabIndex = 43;
            // 
            // txtBoxRemark
            // 
            this.txtBoxRemark.Location = new System.Drawing.Point(110, 222);
            this.txtBoxRemark.Name = "txtBoxRemark";
            this.txtBoxRemark.Size = new System.Drawing.Size(323, 26);
            this.txtBoxRemark.TabIndex = 20;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 132);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(93, 20);
            this.label8.TabIndex = 42;
            this.label8.Text = "默认值选项：";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 191);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 20);
            this.label1.TabIndex = 31;
            this.label1.Text = "字符串格式：";
            // 
            // txtBoxOption
            // 
            this.txtBoxOption.Location = new System.Drawing.Point(110, 74);
            this.txtBoxOption.Multiline = true;
            this.txtBoxOption.Name = "txtBoxOption";
            this.txtBoxOption.Size = new System.Drawing.Size(323, 50);
            this.txtBoxOption.TabIndex = 21;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(22, 43);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 20);
            this.label4.TabIndex = 33;
            this.label4.Text = "最大长度：";
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(36, 74);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 20);
            this.label7.TabIndex = 36;
            this.label7.Text = "可选项：";
            // 
            // txtBoxMaxLength
            // 
            this.txtBoxMaxLength.Location = new System.Drawing.Point(110, 40);
            this.txtBoxMaxLength.Name = "txtBoxMaxLength";
            this.txtBoxMaxLength.Size = new System.Drawing.Size(323, 26);
            this.txtBoxMaxLength.TabIndex = 39;
            // 
            // chBoxProperty
            // 
            this.chBoxProperty.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.chBoxProperty.AutoSize = true;
            this.chBoxProperty.Location = new System.Drawing.Point(110, 8);
            this.chBoxProperty.Name = "chBoxProperty";
            this.chBoxProperty.Size = new System.Drawing.Size(84, 24);
            this.chBoxProperty.TabIndex = 21;
            this.chBoxProperty.Text = "是否只读";
            this.chBoxProperty.UseVisualStyleBackColor = true;
            // 
            // cbFomatString
            // 
            this.cbFomatString.BackColor = System.Drawing.SystemColors.Window;
            this.cbFomatString.DisplayMember = "Text";
            this.cbFomatString.FormattingEnabled = true;
            this.cbFomatString.Location = new System.Drawing.Point(110, 188);
            this.cbFomatString.Name = "cbFomatString";
            this.cbFomatString.Size = new System.Drawing.Size(323, 28);
            this.cbFomatString.TabIndex = 51;
            this.cbFomatString.ValueMember = "Text";
            // 
            // FrmDataItemOperator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(445, 568);
            this.ControlBox = false;
            this.Controls.Add(this.panAdvanceSetting);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panBasicSetting);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDataItemOperator";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "数据项编辑";
            this.Load += new System.EventHandler(this.FrmDataItemOperator_Load);
            this.panBasicSetting.ResumeLayout(false);
            this.panBasicSetting.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panAdvanceSetting.ResumeLayout(false);
            this.panAdvanceSetting.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panBasicSetting;
        public System.Windows.Forms.TextBox txtBoxValue;
        public System.Windows.Forms.ComboBox comBoxEditType;
        private System.Windows.Forms.Label lbDataitemValue;
        public System.Windows.Forms.ComboBox comBoxDataType;
        public System.Windows.Forms.TextBox txtBoxName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lbDataitemName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbDataitemId;
        public System.Windows.Forms.TextBox txtBoxId;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.ComboBox comBoxType;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button btnAbolish;
        public System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Panel panAdvanceSetting;
        public System.Windows.Forms.CheckBox cbIsVisible;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.TextBox txtBoxOptionsCodes;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox txtBoxregularExpressions;
        private System.Windows.Forms.Label lbDataitemOnlyRead;
        public System.Windows.Forms.CheckBox chBoxAllowDefault;
        private System.Windows.Forms.Label lbDataitemRemark;
        public System.Windows.Forms.TextBox txtBoxDefault;
        public System.Windows.Forms.TextBox txtBoxRemark;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox txtBoxOption;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.TextBox txtBoxMaxLength;
        public System.Windows.Forms.CheckBox chBoxProperty;
        public System.Windows.Forms.ComboBox cbFomatString;
    }
}
