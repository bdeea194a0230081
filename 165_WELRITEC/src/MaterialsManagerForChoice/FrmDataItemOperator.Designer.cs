namespace WELRITEC.MaterialsManagerForChoice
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.panBasicSetting = new System.Windows.Forms.Panel();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.cbIsVisible = new System.Windows.Forms.CheckBox();
            this.pnlOptionListContainer = new Comm.Controls.VCL.PanelEx();
            this.label7 = new System.Windows.Forms.Label();
            this.txtBoxOption = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.pnlDateFormatTypeContainer = new Comm.Controls.VCL.PanelEx();
            this.label1 = new System.Windows.Forms.Label();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.cbFomatString = new System.Windows.Forms.ComboBox();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.lbDataitemId = new System.Windows.Forms.Label();
            this.comBoxType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtBoxId = new System.Windows.Forms.TextBox();
            this.pnlEditTypeContainer = new Comm.Controls.VCL.PanelEx();
            this.comBoxEditType = new System.Windows.Forms.ComboBox();
            this.lblEditTypeTitle = new System.Windows.Forms.Label();
            this.pnlDataTypeContainer = new Comm.Controls.VCL.PanelEx();
            this.comBoxDataType = new System.Windows.Forms.ComboBox();
            this.lbDataitemName = new System.Windows.Forms.Label();
            this.txtBoxName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtBoxValue = new System.Windows.Forms.TextBox();
            this.lbDataitemValue = new System.Windows.Forms.Label();
            this.btnAbolish = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.panAdvanceSetting = new System.Windows.Forms.Panel();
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
            this.label4 = new System.Windows.Forms.Label();
            this.txtBoxMaxLength = new System.Windows.Forms.TextBox();
            this.chBoxProperty = new System.Windows.Forms.CheckBox();
            this.pnlTail = new Comm.Controls.VCL.PanelEx();
            this.panBasicSetting.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.pnlOptionListContainer.SuspendLayout();
            this.pnlDateFormatTypeContainer.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.pnlEditTypeContainer.SuspendLayout();
            this.pnlDataTypeContainer.SuspendLayout();
            this.panAdvanceSetting.SuspendLayout();
            this.pnlTail.SuspendLayout();
            this.SuspendLayout();
            // 
            // panBasicSetting
            // 
            this.panBasicSetting.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panBasicSetting.Controls.Add(this.panelEx4);
            this.panBasicSetting.Controls.Add(this.pnlOptionListContainer);
            this.panBasicSetting.Controls.Add(this.pnlDateFormatTypeContainer);
            this.panBasicSetting.Controls.Add(this.panelEx3);
            this.panBasicSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panBasicSetting.Location = new System.Drawing.Point(1, 30);
            this.panBasicSetting.Margin = new System.Windows.Forms.Padding(0);
            this.panBasicSetting.Name = "panBasicSetting";
            this.panBasicSetting.Size = new System.Drawing.Size(445, 411);
            this.panBasicSetting.TabIndex = 52;
            // 
            // panelEx4
            // 
            this.panelEx4.BackColor = System.Drawing.Color.WhiteSmoke;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx4.Controls.Add(this.cbIsVisible);
            this.panelEx4.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx4.Location = new System.Drawing.Point(0, 331);
            this.panelEx4.Margin = new System.Windows.Forms.Padding(4, 5, 8, 5);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Padding = new System.Windows.Forms.Padding(0, 0, 5, 1);
            this.panelEx4.Size = new System.Drawing.Size(445, 35);
            this.panelEx4.TabIndex = 47;
            // 
            // cbIsVisible
            // 
            this.cbIsVisible.AutoSize = true;
            this.cbIsVisible.Checked = true;
            this.cbIsVisible.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbIsVisible.Location = new System.Drawing.Point(39, 3);
            this.cbIsVisible.Name = "cbIsVisible";
            this.cbIsVisible.Size = new System.Drawing.Size(168, 24);
            this.cbIsVisible.TabIndex = 43;
            this.cbIsVisible.Text = "是否显示在项目信息页";
            this.cbIsVisible.UseVisualStyleBackColor = true;
            // 
            // pnlOptionListContainer
            // 
            this.pnlOptionListContainer.BackColor = System.Drawing.Color.WhiteSmoke;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlOptionListContainer.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlOptionListContainer.Controls.Add(this.label7);
            this.pnlOptionListContainer.Controls.Add(this.txtBoxOption);
            this.pnlOptionListContainer.Controls.Add(this.label10);
            this.pnlOptionListContainer.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlOptionListContainer.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlOptionListContainer.Location = new System.Drawing.Point(0, 211);
            this.pnlOptionListContainer.Margin = new System.Windows.Forms.Padding(4, 5, 8, 5);
            this.pnlOptionListContainer.Name = "pnlOptionListContainer";
            this.pnlOptionListContainer.Padding = new System.Windows.Forms.Padding(0, 0, 5, 1);
            this.pnlOptionListContainer.Size = new System.Drawing.Size(445, 120);
            this.pnlOptionListContainer.TabIndex = 46;
            this.pnlOptionListContainer.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(35, 11);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 20);
            this.label7.TabIndex = 36;
            this.label7.Text = "可选项：";
            // 
            // txtBoxOption
            // 
            this.txtBoxOption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBoxOption.Location = new System.Drawing.Point(109, 8);
            this.txtBoxOption.Multiline = true;
            this.txtBoxOption.Name = "txtBoxOption";
            this.txtBoxOption.Size = new System.Drawing.Size(323, 79);
            this.txtBoxOption.TabIndex = 10;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(111, 92);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(200, 20);
            this.label10.TabIndex = 42;
            this.label10.Text = "*各项之间以英文逗号（,）间隔";
            // 
            // pnlDateFormatTypeContainer
            // 
            this.pnlDateFormatTypeContainer.BackColor = System.Drawing.Color.WhiteSmoke;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlDateFormatTypeContainer.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlDateFormatTypeContainer.Controls.Add(this.label1);
            this.pnlDateFormatTypeContainer.Controls.Add(this.panelEx2);
            this.pnlDateFormatTypeContainer.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlDateFormatTypeContainer.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDateFormatTypeContainer.Location = new System.Drawing.Point(0, 167);
            this.pnlDateFormatTypeContainer.Margin = new System.Windows.Forms.Padding(4, 5, 8, 5);
            this.pnlDateFormatTypeContainer.Name = "pnlDateFormatTypeContainer";
            this.pnlDateFormatTypeContainer.Padding = new System.Windows.Forms.Padding(0, 0, 5, 1);
            this.pnlDateFormatTypeContainer.Size = new System.Drawing.Size(445, 44);
            this.pnlDateFormatTypeContainer.TabIndex = 45;
            this.pnlDateFormatTypeContainer.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 20);
            this.label1.TabIndex = 31;
            this.label1.Text = "日期格式：";
            // 
            // panelEx2
            // 
            this.panelEx2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEx2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle4.LineWidth = 0.5F;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx2.Controls.Add(this.cbFomatString);
            this.panelEx2.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelEx2.Location = new System.Drawing.Point(109, 7);
            this.panelEx2.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx2.Size = new System.Drawing.Size(323, 30);
            this.panelEx2.TabIndex = 41;
            // 
            // cbFomatString
            // 
            this.cbFomatString.BackColor = System.Drawing.SystemColors.Window;
            this.cbFomatString.DisplayMember = "Text";
            this.cbFomatString.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbFomatString.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFomatString.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbFomatString.FormattingEnabled = true;
            this.cbFomatString.Location = new System.Drawing.Point(1, 1);
            this.cbFomatString.Name = "cbFomatString";
            this.cbFomatString.Size = new System.Drawing.Size(321, 28);
            this.cbFomatString.TabIndex = 12;
            this.cbFomatString.ValueMember = "Text";
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = System.Drawing.Color.WhiteSmoke;
            tBorderRenderStyle5.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx3.Controls.Add(this.lbDataitemId);
            this.panelEx3.Controls.Add(this.comBoxType);
            this.panelEx3.Controls.Add(this.label2);
            this.panelEx3.Controls.Add(this.txtBoxId);
            this.panelEx3.Controls.Add(this.pnlEditTypeContainer);
            this.panelEx3.Controls.Add(this.lblEditTypeTitle);
            this.panelEx3.Controls.Add(this.pnlDataTypeContainer);
            this.panelEx3.Controls.Add(this.lbDataitemName);
            this.panelEx3.Controls.Add(this.txtBoxName);
            this.panelEx3.Controls.Add(this.label6);
            this.panelEx3.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx3.Location = new System.Drawing.Point(0, 0);
            this.panelEx3.Margin = new System.Windows.Forms.Padding(4, 5, 8, 5);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Padding = new System.Windows.Forms.Padding(0, 0, 5, 1);
            this.panelEx3.Size = new System.Drawing.Size(445, 167);
            this.panelEx3.TabIndex = 44;
            // 
            // lbDataitemId
            // 
            this.lbDataitemId.AutoSize = true;
            this.lbDataitemId.Location = new System.Drawing.Point(22, 17);
            this.lbDataitemId.Name = "lbDataitemId";
            this.lbDataitemId.Size = new System.Drawing.Size(78, 20);
            this.lbDataitemId.TabIndex = 12;
            this.lbDataitemId.Text = "数据项Id：";
            // 
            // comBoxType
            // 
            this.comBoxType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comBoxType.BackColor = System.Drawing.SystemColors.Window;
            this.comBoxType.DisplayMember = "Text";
            this.comBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxType.FormattingEnabled = true;
            this.comBoxType.Location = new System.Drawing.Point(109, 90);
            this.comBoxType.Margin = new System.Windows.Forms.Padding(0);
            this.comBoxType.Name = "comBoxType";
            this.comBoxType.Size = new System.Drawing.Size(323, 28);
            this.comBoxType.TabIndex = 4;
            this.comBoxType.ValueMember = "Text";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 93);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 20);
            this.label2.TabIndex = 22;
            this.label2.Text = "数据项类型：";
            // 
            // txtBoxId
            // 
            this.txtBoxId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBoxId.Location = new System.Drawing.Point(109, 14);
            this.txtBoxId.Margin = new System.Windows.Forms.Padding(0);
            this.txtBoxId.Name = "txtBoxId";
            this.txtBoxId.Size = new System.Drawing.Size(323, 26);
            this.txtBoxId.TabIndex = 1;
            this.txtBoxId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxId_KeyPress);
            // 
            // pnlEditTypeContainer
            // 
            this.pnlEditTypeContainer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            tBorderRenderStyle6.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle6.LineWidth = 0.5F;
            this.pnlEditTypeContainer.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlEditTypeContainer.Controls.Add(this.comBoxEditType);
            this.pnlEditTypeContainer.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlEditTypeContainer.Location = new System.Drawing.Point(316, 131);
            this.pnlEditTypeContainer.Margin = new System.Windows.Forms.Padding(0);
            this.pnlEditTypeContainer.Name = "pnlEditTypeContainer";
            this.pnlEditTypeContainer.Padding = new System.Windows.Forms.Padding(1);
            this.pnlEditTypeContainer.Size = new System.Drawing.Size(116, 30);
            this.pnlEditTypeContainer.TabIndex = 40;
            // 
            // comBoxEditType
            // 
            this.comBoxEditType.DisplayMember = "Text";
            this.comBoxEditType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comBoxEditType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxEditType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comBoxEditType.FormattingEnabled = true;
            this.comBoxEditType.Location = new System.Drawing.Point(1, 1);
            this.comBoxEditType.Name = "comBoxEditType";
            this.comBoxEditType.Size = new System.Drawing.Size(114, 28);
            this.comBoxEditType.TabIndex = 6;
            this.comBoxEditType.ValueMember = "Text";
            this.comBoxEditType.SelectedIndexChanged += new System.EventHandler(this.comBoxEditType_SelectedIndexChanged);
            // 
            // lblEditTypeTitle
            // 
            this.lblEditTypeTitle.AutoSize = true;
            this.lblEditTypeTitle.Location = new System.Drawing.Point(231, 134);
            this.lblEditTypeTitle.Name = "lblEditTypeTitle";
            this.lblEditTypeTitle.Size = new System.Drawing.Size(79, 20);
            this.lblEditTypeTitle.TabIndex = 34;
            this.lblEditTypeTitle.Text = "编辑类型：";
            // 
            // pnlDataTypeContainer
            // 
            this.pnlDataTypeContainer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            tBorderRenderStyle7.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle7.LineWidth = 0.5F;
            this.pnlDataTypeContainer.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlDataTypeContainer.Controls.Add(this.comBoxDataType);
            this.pnlDataTypeContainer.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlDataTypeContainer.Location = new System.Drawing.Point(109, 131);
            this.pnlDataTypeContainer.Margin = new System.Windows.Forms.Padding(0);
            this.pnlDataTypeContainer.Name = "pnlDataTypeContainer";
            this.pnlDataTypeContainer.Padding = new System.Windows.Forms.Padding(1);
            this.pnlDataTypeContainer.Size = new System.Drawing.Size(116, 30);
            this.pnlDataTypeContainer.TabIndex = 39;
            // 
            // comBoxDataType
            // 
            this.comBoxDataType.BackColor = System.Drawing.SystemColors.Window;
            this.comBoxDataType.DisplayMember = "Text";
            this.comBoxDataType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comBoxDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxDataType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comBoxDataType.FormattingEnabled = true;
            this.comBoxDataType.Location = new System.Drawing.Point(1, 1);
            this.comBoxDataType.Name = "comBoxDataType";
            this.comBoxDataType.Size = new System.Drawing.Size(114, 28);
            this.comBoxDataType.TabIndex = 5;
            this.comBoxDataType.ValueMember = "Text";
            this.comBoxDataType.SelectedIndexChanged += new System.EventHandler(this.comBoxDataType_SelectedIndexChanged);
            // 
            // lbDataitemName
            // 
            this.lbDataitemName.AutoSize = true;
            this.lbDataitemName.Location = new System.Drawing.Point(7, 55);
            this.lbDataitemName.Name = "lbDataitemName";
            this.lbDataitemName.Size = new System.Drawing.Size(93, 20);
            this.lbDataitemName.TabIndex = 13;
            this.lbDataitemName.Text = "数据项名称：";
            // 
            // txtBoxName
            // 
            this.txtBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBoxName.Location = new System.Drawing.Point(109, 52);
            this.txtBoxName.Margin = new System.Windows.Forms.Padding(0);
            this.txtBoxName.Name = "txtBoxName";
            this.txtBoxName.Size = new System.Drawing.Size(323, 26);
            this.txtBoxName.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(21, 134);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(79, 20);
            this.label6.TabIndex = 35;
            this.label6.Text = "数据类型：";
            // 
            // txtBoxValue
            // 
            this.txtBoxValue.Location = new System.Drawing.Point(110, 97);
            this.txtBoxValue.Margin = new System.Windows.Forms.Padding(0);
            this.txtBoxValue.Name = "txtBoxValue";
            this.txtBoxValue.Size = new System.Drawing.Size(323, 26);
            this.txtBoxValue.TabIndex = 3;
            // 
            // lbDataitemValue
            // 
            this.lbDataitemValue.AutoSize = true;
            this.lbDataitemValue.Location = new System.Drawing.Point(22, 100);
            this.lbDataitemValue.Name = "lbDataitemValue";
            this.lbDataitemValue.Size = new System.Drawing.Size(79, 20);
            this.lbDataitemValue.TabIndex = 14;
            this.lbDataitemValue.Text = "数据项值：";
            // 
            // btnAbolish
            // 
            this.btnAbolish.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnAbolish.BackColor = System.Drawing.Color.White;
            this.btnAbolish.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAbolish.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.btnAbolish.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAbolish.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnAbolish.ForeColor = System.Drawing.Color.RoyalBlue;
            this.btnAbolish.Location = new System.Drawing.Point(223, 10);
            this.btnAbolish.Name = "btnAbolish";
            this.btnAbolish.Size = new System.Drawing.Size(75, 28);
            this.btnAbolish.TabIndex = 18;
            this.btnAbolish.Text = "取消";
            this.btnAbolish.UseVisualStyleBackColor = false;
            this.btnAbolish.Click += new System.EventHandler(this.btnAbolish_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSave.BackColor = System.Drawing.Color.White;
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSave.ForeColor = System.Drawing.Color.RoyalBlue;
            this.btnSave.Location = new System.Drawing.Point(141, 10);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 28);
            this.btnSave.TabIndex = 17;
            this.btnSave.Text = "添加";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // panAdvanceSetting
            // 
            this.panAdvanceSetting.BackColor = System.Drawing.SystemColors.Control;
            this.panAdvanceSetting.Controls.Add(this.txtBoxValue);
            this.panAdvanceSetting.Controls.Add(this.lbDataitemValue);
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
            this.panAdvanceSetting.Controls.Add(this.label4);
            this.panAdvanceSetting.Controls.Add(this.txtBoxMaxLength);
            this.panAdvanceSetting.Controls.Add(this.chBoxProperty);
            this.panAdvanceSetting.Location = new System.Drawing.Point(1, 456);
            this.panAdvanceSetting.Name = "panAdvanceSetting";
            this.panAdvanceSetting.Size = new System.Drawing.Size(445, 42);
            this.panAdvanceSetting.TabIndex = 54;
            this.panAdvanceSetting.Visible = false;
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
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
            this.txtBoxOptionsCodes.TabIndex = 15;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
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
            this.txtBoxregularExpressions.TabIndex = 14;
            // 
            // lbDataitemOnlyRead
            // 
            this.lbDataitemOnlyRead.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lbDataitemOnlyRead.AutoSize = true;
            this.lbDataitemOnlyRead.Location = new System.Drawing.Point(8, 135);
            this.lbDataitemOnlyRead.Name = "lbDataitemOnlyRead";
            this.lbDataitemOnlyRead.Size = new System.Drawing.Size(93, 20);
            this.lbDataitemOnlyRead.TabIndex = 15;
            this.lbDataitemOnlyRead.Text = "数据项属性：";
            // 
            // chBoxAllowDefault
            // 
            this.chBoxAllowDefault.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.chBoxAllowDefault.AutoSize = true;
            this.chBoxAllowDefault.Location = new System.Drawing.Point(317, 134);
            this.chBoxAllowDefault.Name = "chBoxAllowDefault";
            this.chBoxAllowDefault.Size = new System.Drawing.Size(98, 24);
            this.chBoxAllowDefault.TabIndex = 8;
            this.chBoxAllowDefault.Text = "允许默认值";
            this.chBoxAllowDefault.UseVisualStyleBackColor = true;
            // 
            // lbDataitemRemark
            // 
            this.lbDataitemRemark.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lbDataitemRemark.AutoSize = true;
            this.lbDataitemRemark.Location = new System.Drawing.Point(8, 225);
            this.lbDataitemRemark.Name = "lbDataitemRemark";
            this.lbDataitemRemark.Size = new System.Drawing.Size(93, 20);
            this.lbDataitemRemark.TabIndex = 16;
            this.lbDataitemRemark.Text = "数据项备注：";
            // 
            // txtBoxDefault
            // 
            this.txtBoxDefault.Location = new System.Drawing.Point(110, 188);
            this.txtBoxDefault.Multiline = true;
            this.txtBoxDefault.Name = "txtBoxDefault";
            this.txtBoxDefault.Size = new System.Drawing.Size(323, 26);
            this.txtBoxDefault.TabIndex = 11;
            // 
            // txtBoxRemark
            // 
            this.txtBoxRemark.Location = new System.Drawing.Point(110, 222);
            this.txtBoxRemark.Name = "txtBoxRemark";
            this.txtBoxRemark.Size = new System.Drawing.Size(323, 26);
            this.txtBoxRemark.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 188);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(93, 20);
            this.label8.TabIndex = 42;
            this.label8.Text = "默认值选项：";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(22, 169);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 20);
            this.label4.TabIndex = 33;
            this.label4.Text = "最大长度：";
            // 
            // txtBoxMaxLength
            // 
            this.txtBoxMaxLength.Location = new System.Drawing.Point(110, 166);
            this.txtBoxMaxLength.Name = "txtBoxMaxLength";
            this.txtBoxMaxLength.Size = new System.Drawing.Size(323, 26);
            this.txtBoxMaxLength.TabIndex = 9;
            // 
            // chBoxProperty
            // 
            this.chBoxProperty.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.chBoxProperty.AutoSize = true;
            this.chBoxProperty.Location = new System.Drawing.Point(110, 134);
            this.chBoxProperty.Name = "chBoxProperty";
            this.chBoxProperty.Size = new System.Drawing.Size(84, 24);
            this.chBoxProperty.TabIndex = 7;
            this.chBoxProperty.Text = "是否只读";
            this.chBoxProperty.UseVisualStyleBackColor = true;
            // 
            // pnlTail
            // 
            this.pnlTail.BackColor = System.Drawing.Color.WhiteSmoke;
            tBorderRenderStyle8.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle8.LineWidth = 1F;
            tBorderRenderStyle8.ShowBottomLine = false;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowRightLine = false;
            this.pnlTail.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlTail.Controls.Add(this.btnAbolish);
            this.pnlTail.Controls.Add(this.btnSave);
            this.pnlTail.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlTail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTail.Location = new System.Drawing.Point(1, 396);
            this.pnlTail.Margin = new System.Windows.Forms.Padding(4, 5, 8, 5);
            this.pnlTail.Name = "pnlTail";
            this.pnlTail.Padding = new System.Windows.Forms.Padding(0, 0, 5, 1);
            this.pnlTail.Size = new System.Drawing.Size(445, 45);
            this.pnlTail.TabIndex = 37;
            // 
            // FrmDataItemOperator
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.CanResize = false;
            this.ClientSize = new System.Drawing.Size(447, 443);
            this.Controls.Add(this.pnlTail);
            this.Controls.Add(this.panBasicSetting);
            this.Controls.Add(this.panAdvanceSetting);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDataItemOperator";
            this.Radius = 8;
            this.RoundStyle = SkinForm.BaseClass.RoundStyle.None;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "数据项编辑";
            this.Load += new System.EventHandler(this.FrmDataItemOperator_Load);
            this.panBasicSetting.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            this.panelEx4.PerformLayout();
            this.pnlOptionListContainer.ResumeLayout(false);
            this.pnlOptionListContainer.PerformLayout();
            this.pnlDateFormatTypeContainer.ResumeLayout(false);
            this.pnlDateFormatTypeContainer.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            this.pnlEditTypeContainer.ResumeLayout(false);
            this.pnlDataTypeContainer.ResumeLayout(false);
            this.panAdvanceSetting.ResumeLayout(false);
            this.panAdvanceSetting.PerformLayout();
            this.pnlTail.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panBasicSetting;
        public System.Windows.Forms.TextBox txtBoxValue;
        public System.Windows.Forms.ComboBox comBoxEditType;
        private System.Windows.Forms.Label lbDataitemValue;
        public System.Windows.Forms.ComboBox comBoxDataType;
        public System.Windows.Forms.TextBox txtBoxName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lbDataitemName;
        private System.Windows.Forms.Label lblEditTypeTitle;
        private System.Windows.Forms.Label lbDataitemId;
        public System.Windows.Forms.TextBox txtBoxId;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.ComboBox comBoxType;
        public System.Windows.Forms.Button btnAbolish;
        public System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Panel panAdvanceSetting;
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
        private Comm.Controls.VCL.PanelEx pnlTail;
        private Comm.Controls.VCL.PanelEx pnlEditTypeContainer;
        private Comm.Controls.VCL.PanelEx pnlDataTypeContainer;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.CheckBox cbIsVisible;
        private Comm.Controls.VCL.PanelEx pnlOptionListContainer;
        private Comm.Controls.VCL.PanelEx pnlDateFormatTypeContainer;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private Comm.Controls.VCL.PanelEx panelEx4;
    }
}
