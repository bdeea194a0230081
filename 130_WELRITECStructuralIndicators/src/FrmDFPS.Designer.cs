namespace WELRITEC.StructuralIndicators
{
    partial class FrmDFPS
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle9 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.panelEx7 = new Comm.Controls.VCL.PanelEx();
            this.panelEx9 = new Comm.Controls.VCL.PanelEx();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.rbtnSerialNum = new System.Windows.Forms.RadioButton();
            this.rbtnBiddingNum = new System.Windows.Forms.RadioButton();
            this.label17 = new System.Windows.Forms.Label();
            this.cbxDarkMarkNum = new System.Windows.Forms.CheckBox();
            this.cbxDarkMark = new System.Windows.Forms.CheckBox();
            this.panelEx13 = new Comm.Controls.VCL.PanelEx();
            this.txtGreaterEnter = new System.Windows.Forms.TextBox();
            this.panelEx12 = new Comm.Controls.VCL.PanelEx();
            this.txtTopEnter = new System.Windows.Forms.TextBox();
            this.cbxFixedFile = new System.Windows.Forms.CheckBox();
            this.cbxFactorRemove = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.panelEx6 = new Comm.Controls.VCL.PanelEx();
            this.txtMemo = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblFixedFile = new System.Windows.Forms.Label();
            this.lblGreaterEnter = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lblTopEnter = new System.Windows.Forms.Label();
            this.pnlWarnRange = new System.Windows.Forms.Panel();
            this.cmbWarnRange = new System.Windows.Forms.ComboBox();
            this.cbxWarnRange = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panelEx10 = new Comm.Controls.VCL.PanelEx();
            this.txtBit = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panelEx11 = new Comm.Controls.VCL.PanelEx();
            this.txtWarnRange = new System.Windows.Forms.TextBox();
            this.cbxSame2 = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cbxAllowOtherExpert = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cbxAllowHistory = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cbxSameFactor = new System.Windows.Forms.CheckBox();
            this.lblBit = new System.Windows.Forms.Label();
            this.lblWarnRange = new System.Windows.Forms.Label();
            this.cbxSame = new System.Windows.Forms.CheckBox();
            this.cbxExpertRemove = new System.Windows.Forms.CheckBox();
            this.cbxAllowView = new System.Windows.Forms.CheckBox();
            this.cbxAverageScore = new System.Windows.Forms.CheckBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panelEx5 = new Comm.Controls.VCL.PanelEx();
            this.label4 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblScore = new System.Windows.Forms.Label();
            this.panelEx8 = new Comm.Controls.VCL.PanelEx();
            this.tvComplianceFactors = new ObjectListViewEx.TreeListView();
            this.colCompaliance = new ObjectListViewEx.OLVColumn();
            this.label6 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.panelEx3.SuspendLayout();
            this.panelEx7.SuspendLayout();
            this.panelEx9.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panelEx13.SuspendLayout();
            this.panelEx12.SuspendLayout();
            this.panelEx6.SuspendLayout();
            this.pnlWarnRange.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panelEx10.SuspendLayout();
            this.panelEx11.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panelEx5.SuspendLayout();
            this.panelEx8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tvComplianceFactors)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTips
            // 
            this.lblTips.Size = new System.Drawing.Size(818, 56);
            this.lblTips.Text = "请在右侧为当前步骤选择要评审的打分指标。";
            // 
            // btnClose
            // 
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSave
            // 
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // panelEx3
            // 
            this.panelEx3.Controls.Add(this.panelEx7);
            this.panelEx3.Controls.Add(this.panelEx8);
            this.panelEx3.Size = new System.Drawing.Size(898, 463);
            // 
            // panelEx7
            // 
            this.panelEx7.AutoScroll = true;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelEx7.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx7.Controls.Add(this.panelEx9);
            this.panelEx7.Controls.Add(this.panel6);
            this.panelEx7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx7.Location = new System.Drawing.Point(0, 0);
            this.panelEx7.Name = "panelEx7";
            this.panelEx7.Size = new System.Drawing.Size(618, 463);
            this.panelEx7.TabIndex = 7;
            // 
            // panelEx9
            // 
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelEx9.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx9.Controls.Add(this.panel5);
            this.panelEx9.Controls.Add(this.pnlWarnRange);
            this.panelEx9.Controls.Add(this.panel3);
            this.panelEx9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx9.Location = new System.Drawing.Point(0, 40);
            this.panelEx9.Name = "panelEx9";
            this.panelEx9.Size = new System.Drawing.Size(618, 423);
            this.panelEx9.TabIndex = 10;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.panel4);
            this.panel5.Controls.Add(this.label17);
            this.panel5.Controls.Add(this.cbxDarkMarkNum);
            this.panel5.Controls.Add(this.cbxDarkMark);
            this.panel5.Controls.Add(this.panelEx13);
            this.panel5.Controls.Add(this.panelEx12);
            this.panel5.Controls.Add(this.cbxFixedFile);
            this.panel5.Controls.Add(this.cbxFactorRemove);
            this.panel5.Controls.Add(this.label7);
            this.panel5.Controls.Add(this.panelEx6);
            this.panel5.Controls.Add(this.label16);
            this.panel5.Controls.Add(this.label14);
            this.panel5.Controls.Add(this.label2);
            this.panel5.Controls.Add(this.lblFixedFile);
            this.panel5.Controls.Add(this.lblGreaterEnter);
            this.panel5.Controls.Add(this.label12);
            this.panel5.Controls.Add(this.lblTopEnter);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 195);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(618, 228);
            this.panel5.TabIndex = 15;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.rbtnSerialNum);
            this.panel4.Controls.Add(this.rbtnBiddingNum);
            this.panel4.Location = new System.Drawing.Point(95, 125);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(200, 23);
            this.panel4.TabIndex = 17;
            // 
            // rbtnSerialNum
            // 
            this.rbtnSerialNum.AutoSize = true;
            this.rbtnSerialNum.Checked = true;
            this.rbtnSerialNum.Location = new System.Drawing.Point(10, 1);
            this.rbtnSerialNum.Name = "rbtnSerialNum";
            this.rbtnSerialNum.Size = new System.Drawing.Size(50, 21);
            this.rbtnSerialNum.TabIndex = 10;
            this.rbtnSerialNum.TabStop = true;
            this.rbtnSerialNum.Text = "序号";
            this.rbtnSerialNum.UseVisualStyleBackColor = true;
            // 
            // rbtnBiddingNum
            // 
            this.rbtnBiddingNum.AutoSize = true;
            this.rbtnBiddingNum.Location = new System.Drawing.Point(67, 1);
            this.rbtnBiddingNum.Name = "rbtnBiddingNum";
            this.rbtnBiddingNum.Size = new System.Drawing.Size(74, 21);
            this.rbtnBiddingNum.TabIndex = 10;
            this.rbtnBiddingNum.Text = "投标编号";
            this.rbtnBiddingNum.UseVisualStyleBackColor = true;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(34, 128);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(68, 17);
            this.label17.TabIndex = 16;
            this.label17.Text = "列表序号：";
            // 
            // cbxDarkMarkNum
            // 
            this.cbxDarkMarkNum.AutoSize = true;
            this.cbxDarkMarkNum.Location = new System.Drawing.Point(162, 102);
            this.cbxDarkMarkNum.Name = "cbxDarkMarkNum";
            this.cbxDarkMarkNum.Size = new System.Drawing.Size(111, 21);
            this.cbxDarkMarkNum.TabIndex = 14;
            this.cbxDarkMarkNum.Text = "按暗标编码排序";
            this.cbxDarkMarkNum.UseVisualStyleBackColor = true;
            // 
            // cbxDarkMark
            // 
            this.cbxDarkMark.AutoSize = true;
            this.cbxDarkMark.Location = new System.Drawing.Point(105, 102);
            this.cbxDarkMark.Name = "cbxDarkMark";
            this.cbxDarkMark.Size = new System.Drawing.Size(51, 21);
            this.cbxDarkMark.TabIndex = 15;
            this.cbxDarkMark.Text = "暗标";
            this.cbxDarkMark.UseVisualStyleBackColor = true;
            // 
            // panelEx13
            // 
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.panelEx13.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx13.Controls.Add(this.txtGreaterEnter);
            this.panelEx13.Location = new System.Drawing.Point(105, 49);
            this.panelEx13.Name = "panelEx13";
            this.panelEx13.Size = new System.Drawing.Size(47, 26);
            this.panelEx13.TabIndex = 13;
            // 
            // txtGreaterEnter
            // 
            this.txtGreaterEnter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGreaterEnter.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtGreaterEnter.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.txtGreaterEnter.ForeColor = System.Drawing.Color.Blue;
            this.txtGreaterEnter.Location = new System.Drawing.Point(3, 5);
            this.txtGreaterEnter.Name = "txtGreaterEnter";
            this.txtGreaterEnter.Size = new System.Drawing.Size(40, 16);
            this.txtGreaterEnter.TabIndex = 0;
            this.txtGreaterEnter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtGreaterEnter.TextChanged += new System.EventHandler(this.txtGreaterEnter_TextChanged);
            // 
            // panelEx12
            // 
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.panelEx12.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx12.Controls.Add(this.txtTopEnter);
            this.panelEx12.Location = new System.Drawing.Point(105, 22);
            this.panelEx12.Name = "panelEx12";
            this.panelEx12.Size = new System.Drawing.Size(47, 26);
            this.panelEx12.TabIndex = 13;
            // 
            // txtTopEnter
            // 
            this.txtTopEnter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTopEnter.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTopEnter.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.txtTopEnter.ForeColor = System.Drawing.Color.Blue;
            this.txtTopEnter.Location = new System.Drawing.Point(3, 5);
            this.txtTopEnter.Name = "txtTopEnter";
            this.txtTopEnter.Size = new System.Drawing.Size(40, 16);
            this.txtTopEnter.TabIndex = 0;
            this.txtTopEnter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTopEnter.TextChanged += new System.EventHandler(this.txtTopEnter_TextChanged);
            // 
            // cbxFixedFile
            // 
            this.cbxFixedFile.AutoSize = true;
            this.cbxFixedFile.Location = new System.Drawing.Point(105, 79);
            this.cbxFixedFile.Name = "cbxFixedFile";
            this.cbxFixedFile.Size = new System.Drawing.Size(51, 21);
            this.cbxFixedFile.TabIndex = 9;
            this.cbxFixedFile.Text = "定档";
            this.cbxFixedFile.UseVisualStyleBackColor = true;
            this.cbxFixedFile.CheckedChanged += new System.EventHandler(this.cbxFixedFile_CheckedChanged);
            // 
            // cbxFactorRemove
            // 
            this.cbxFactorRemove.AutoSize = true;
            this.cbxFactorRemove.Location = new System.Drawing.Point(105, 3);
            this.cbxFactorRemove.Name = "cbxFactorRemove";
            this.cbxFactorRemove.Size = new System.Drawing.Size(231, 21);
            this.cbxFactorRemove.TabIndex = 9;
            this.cbxFactorRemove.Text = "按指标项去除一个最高分和一个最低分";
            this.cbxFactorRemove.UseVisualStyleBackColor = true;
            this.cbxFactorRemove.CheckedChanged += new System.EventHandler(this.cbxAverageScore_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(42, 158);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 17);
            this.label7.TabIndex = 3;
            this.label7.Text = "备    注：";
            // 
            // panelEx6
            // 
            this.panelEx6.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle5.LineWidth = 1F;
            this.panelEx6.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx6.Controls.Add(this.txtMemo);
            this.panelEx6.Location = new System.Drawing.Point(105, 154);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Size = new System.Drawing.Size(504, 143);
            this.panelEx6.TabIndex = 8;
            // 
            // txtMemo
            // 
            this.txtMemo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMemo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMemo.Location = new System.Drawing.Point(3, 6);
            this.txtMemo.Multiline = true;
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Size = new System.Drawing.Size(498, 143);
            this.txtMemo.TabIndex = 0;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(42, 103);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(60, 17);
            this.label16.TabIndex = 4;
            this.label16.Text = "暗    标：";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(42, 81);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(60, 17);
            this.label14.TabIndex = 4;
            this.label14.Text = "定    档：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(34, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 17);
            this.label2.TabIndex = 4;
            this.label2.Text = "入围规则：";
            // 
            // lblFixedFile
            // 
            this.lblFixedFile.AutoSize = true;
            this.lblFixedFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFixedFile.ForeColor = System.Drawing.Color.Blue;
            this.lblFixedFile.Location = new System.Drawing.Point(158, 79);
            this.lblFixedFile.Margin = new System.Windows.Forms.Padding(3);
            this.lblFixedFile.Name = "lblFixedFile";
            this.lblFixedFile.Size = new System.Drawing.Size(56, 17);
            this.lblFixedFile.TabIndex = 4;
            this.lblFixedFile.Text = "定档规则";
            this.lblFixedFile.Visible = false;
            this.lblFixedFile.Click += new System.EventHandler(this.lblFixedFile_Click);
            // 
            // lblGreaterEnter
            // 
            this.lblGreaterEnter.AutoSize = true;
            this.lblGreaterEnter.Location = new System.Drawing.Point(158, 54);
            this.lblGreaterEnter.Margin = new System.Windows.Forms.Padding(3);
            this.lblGreaterEnter.Name = "lblGreaterEnter";
            this.lblGreaterEnter.Size = new System.Drawing.Size(104, 17);
            this.lblGreaterEnter.TabIndex = 4;
            this.lblGreaterEnter.Text = "最终得分≥___入围";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.label12.Location = new System.Drawing.Point(299, 43);
            this.label12.Margin = new System.Windows.Forms.Padding(3);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(300, 17);
            this.label12.TabIndex = 4;
            this.label12.Text = "不设置时表示全部入围，且最多只能设置一个入围规则!";
            // 
            // lblTopEnter
            // 
            this.lblTopEnter.AutoSize = true;
            this.lblTopEnter.Location = new System.Drawing.Point(158, 27);
            this.lblTopEnter.Margin = new System.Windows.Forms.Padding(3);
            this.lblTopEnter.Name = "lblTopEnter";
            this.lblTopEnter.Size = new System.Drawing.Size(119, 17);
            this.lblTopEnter.TabIndex = 4;
            this.lblTopEnter.Text = "最终排名前___名入围";
            // 
            // pnlWarnRange
            // 
            this.pnlWarnRange.Controls.Add(this.cmbWarnRange);
            this.pnlWarnRange.Controls.Add(this.cbxWarnRange);
            this.pnlWarnRange.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlWarnRange.Location = new System.Drawing.Point(0, 170);
            this.pnlWarnRange.Name = "pnlWarnRange";
            this.pnlWarnRange.Size = new System.Drawing.Size(618, 25);
            this.pnlWarnRange.TabIndex = 14;
            this.pnlWarnRange.Visible = false;
            // 
            // cmbWarnRange
            // 
            this.cmbWarnRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWarnRange.FormattingEnabled = true;
            this.cmbWarnRange.Items.AddRange(new object[] {
            "平均分",
            "最低分"});
            this.cmbWarnRange.Location = new System.Drawing.Point(479, 0);
            this.cmbWarnRange.Name = "cmbWarnRange";
            this.cmbWarnRange.Size = new System.Drawing.Size(91, 25);
            this.cmbWarnRange.TabIndex = 10;
            // 
            // cbxWarnRange
            // 
            this.cbxWarnRange.AutoSize = true;
            this.cbxWarnRange.Location = new System.Drawing.Point(105, 2);
            this.cbxWarnRange.Name = "cbxWarnRange";
            this.cbxWarnRange.Size = new System.Drawing.Size(368, 21);
            this.cbxWarnRange.TabIndex = 9;
            this.cbxWarnRange.Text = "剔除超过平均分±0%(含)的专家得分,若易除后没有有效分值,则取";
            this.cbxWarnRange.UseVisualStyleBackColor = true;
            this.cbxWarnRange.CheckedChanged += new System.EventHandler(this.cbxAverageScore_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panelEx10);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.panelEx11);
            this.panel3.Controls.Add(this.cbxSame2);
            this.panel3.Controls.Add(this.label9);
            this.panel3.Controls.Add(this.cbxAllowOtherExpert);
            this.panel3.Controls.Add(this.label11);
            this.panel3.Controls.Add(this.cbxAllowHistory);
            this.panel3.Controls.Add(this.label13);
            this.panel3.Controls.Add(this.cbxSameFactor);
            this.panel3.Controls.Add(this.lblBit);
            this.panel3.Controls.Add(this.lblWarnRange);
            this.panel3.Controls.Add(this.cbxSame);
            this.panel3.Controls.Add(this.cbxExpertRemove);
            this.panel3.Controls.Add(this.cbxAllowView);
            this.panel3.Controls.Add(this.cbxAverageScore);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(618, 170);
            this.panel3.TabIndex = 13;
            // 
            // panelEx10
            // 
            tBorderRenderStyle6.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.panelEx10.BorderRenderStyle = tBorderRenderStyle6;
            this.panelEx10.Controls.Add(this.txtBit);
            this.panelEx10.Location = new System.Drawing.Point(105, 70);
            this.panelEx10.Name = "panelEx10";
            this.panelEx10.Size = new System.Drawing.Size(47, 26);
            this.panelEx10.TabIndex = 11;
            // 
            // txtBit
            // 
            this.txtBit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBit.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBit.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.txtBit.ForeColor = System.Drawing.Color.Blue;
            this.txtBit.Location = new System.Drawing.Point(3, 5);
            this.txtBit.Name = "txtBit";
            this.txtBit.Size = new System.Drawing.Size(40, 16);
            this.txtBit.TabIndex = 0;
            this.txtBit.Text = "2";
            this.txtBit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBit.TextChanged += new System.EventHandler(this.txtBit_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(34, 7);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 17);
            this.label5.TabIndex = 4;
            this.label5.Text = "评标设置：";
            // 
            // panelEx11
            // 
            tBorderRenderStyle7.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.panelEx11.BorderRenderStyle = tBorderRenderStyle7;
            this.panelEx11.Controls.Add(this.txtWarnRange);
            this.panelEx11.Location = new System.Drawing.Point(105, 97);
            this.panelEx11.Name = "panelEx11";
            this.panelEx11.Size = new System.Drawing.Size(47, 26);
            this.panelEx11.TabIndex = 12;
            // 
            // txtWarnRange
            // 
            this.txtWarnRange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtWarnRange.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtWarnRange.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.txtWarnRange.ForeColor = System.Drawing.Color.Blue;
            this.txtWarnRange.Location = new System.Drawing.Point(3, 5);
            this.txtWarnRange.Name = "txtWarnRange";
            this.txtWarnRange.Size = new System.Drawing.Size(40, 16);
            this.txtWarnRange.TabIndex = 0;
            this.txtWarnRange.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtWarnRange.TextChanged += new System.EventHandler(this.txtWarnRange_TextChanged);
            // 
            // cbxSame2
            // 
            this.cbxSame2.AutoSize = true;
            this.cbxSame2.Checked = true;
            this.cbxSame2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxSame2.Location = new System.Drawing.Point(105, 51);
            this.cbxSame2.Name = "cbxSame2";
            this.cbxSame2.Size = new System.Drawing.Size(219, 21);
            this.cbxSame2.TabIndex = 9;
            this.cbxSame2.Text = "有一致性评审项时进行非一致性拦截";
            this.cbxSame2.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 75);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(92, 17);
            this.label9.TabIndex = 4;
            this.label9.Text = "得分小数位数：";
            // 
            // cbxAllowOtherExpert
            // 
            this.cbxAllowOtherExpert.AutoSize = true;
            this.cbxAllowOtherExpert.Location = new System.Drawing.Point(105, 5);
            this.cbxAllowOtherExpert.Name = "cbxAllowOtherExpert";
            this.cbxAllowOtherExpert.Size = new System.Drawing.Size(147, 21);
            this.cbxAllowOtherExpert.TabIndex = 9;
            this.cbxAllowOtherExpert.Text = "允许导入其他专家结果";
            this.cbxAllowOtherExpert.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(34, 101);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(68, 17);
            this.label11.TabIndex = 4;
            this.label11.Text = "预警范围：";
            // 
            // cbxAllowHistory
            // 
            this.cbxAllowHistory.AutoSize = true;
            this.cbxAllowHistory.Location = new System.Drawing.Point(258, 5);
            this.cbxAllowHistory.Name = "cbxAllowHistory";
            this.cbxAllowHistory.Size = new System.Drawing.Size(123, 21);
            this.cbxAllowHistory.TabIndex = 9;
            this.cbxAllowHistory.Text = "允许导入历史结果";
            this.cbxAllowHistory.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(34, 129);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(68, 17);
            this.label13.TabIndex = 4;
            this.label13.Text = "合理均值：";
            // 
            // cbxSameFactor
            // 
            this.cbxSameFactor.AutoSize = true;
            this.cbxSameFactor.Location = new System.Drawing.Point(387, 5);
            this.cbxSameFactor.Name = "cbxSameFactor";
            this.cbxSameFactor.Size = new System.Drawing.Size(183, 21);
            this.cbxSameFactor.TabIndex = 9;
            this.cbxSameFactor.Text = "为供应商的所有相同指标打分";
            this.cbxSameFactor.UseVisualStyleBackColor = true;
            // 
            // lblBit
            // 
            this.lblBit.AutoSize = true;
            this.lblBit.Location = new System.Drawing.Point(158, 75);
            this.lblBit.Margin = new System.Windows.Forms.Padding(3);
            this.lblBit.Name = "lblBit";
            this.lblBit.Size = new System.Drawing.Size(243, 17);
            this.lblBit.TabIndex = 4;
            this.lblBit.Text = "专家打分保留2位小数，之后一位四舍五入。";
            // 
            // lblWarnRange
            // 
            this.lblWarnRange.AutoSize = true;
            this.lblWarnRange.Location = new System.Drawing.Point(158, 101);
            this.lblWarnRange.Margin = new System.Windows.Forms.Padding(3);
            this.lblWarnRange.Name = "lblWarnRange";
            this.lblWarnRange.Size = new System.Drawing.Size(275, 17);
            this.lblWarnRange.TabIndex = 4;
            this.lblWarnRange.Text = "专家得分与平均分偏离超过±___%( 含)时进行预警!";
            // 
            // cbxSame
            // 
            this.cbxSame.AutoSize = true;
            this.cbxSame.Checked = true;
            this.cbxSame.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxSame.Location = new System.Drawing.Point(294, 28);
            this.cbxSame.Name = "cbxSame";
            this.cbxSame.Size = new System.Drawing.Size(231, 21);
            this.cbxSame.TabIndex = 9;
            this.cbxSame.Text = "有一致性评审项时进行一致性检测预警";
            this.cbxSame.UseVisualStyleBackColor = true;
            // 
            // cbxExpertRemove
            // 
            this.cbxExpertRemove.AutoSize = true;
            this.cbxExpertRemove.Location = new System.Drawing.Point(105, 150);
            this.cbxExpertRemove.Name = "cbxExpertRemove";
            this.cbxExpertRemove.Size = new System.Drawing.Size(223, 21);
            this.cbxExpertRemove.TabIndex = 9;
            this.cbxExpertRemove.Text = "按专家去除一个最高分和一 个最低分";
            this.cbxExpertRemove.UseVisualStyleBackColor = true;
            this.cbxExpertRemove.CheckedChanged += new System.EventHandler(this.cbxAverageScore_CheckedChanged);
            // 
            // cbxAllowView
            // 
            this.cbxAllowView.AutoSize = true;
            this.cbxAllowView.Location = new System.Drawing.Point(105, 28);
            this.cbxAllowView.Name = "cbxAllowView";
            this.cbxAllowView.Size = new System.Drawing.Size(183, 21);
            this.cbxAllowView.TabIndex = 9;
            this.cbxAllowView.Text = "完成后允许专家查看汇总结果";
            this.cbxAllowView.UseVisualStyleBackColor = true;
            // 
            // cbxAverageScore
            // 
            this.cbxAverageScore.AutoSize = true;
            this.cbxAverageScore.Checked = true;
            this.cbxAverageScore.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxAverageScore.Location = new System.Drawing.Point(105, 127);
            this.cbxAverageScore.Name = "cbxAverageScore";
            this.cbxAverageScore.Size = new System.Drawing.Size(135, 21);
            this.cbxAverageScore.TabIndex = 9;
            this.cbxAverageScore.Text = "取所有专家的平均分";
            this.cbxAverageScore.UseVisualStyleBackColor = true;
            this.cbxAverageScore.CheckedChanged += new System.EventHandler(this.cbxAverageScore_CheckedChanged);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.label1);
            this.panel6.Controls.Add(this.panelEx5);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(618, 40);
            this.panel6.TabIndex = 11;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(34, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 17);
            this.label1.TabIndex = 5;
            this.label1.Text = "步骤名称：";
            // 
            // panelEx5
            // 
            this.panelEx5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            tBorderRenderStyle8.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle8.LineWidth = 1F;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowRightLine = false;
            tBorderRenderStyle8.ShowTopLine = false;
            this.panelEx5.BorderRenderStyle = tBorderRenderStyle8;
            this.panelEx5.Controls.Add(this.label4);
            this.panelEx5.Controls.Add(this.txtName);
            this.panelEx5.Controls.Add(this.lblScore);
            this.panelEx5.Location = new System.Drawing.Point(105, 10);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new System.Drawing.Size(504, 26);
            this.panelEx5.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(436, 5);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(13, 17);
            this.label4.TabIndex = 1;
            this.label4.Text = "*";
            // 
            // txtName
            // 
            this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtName.Location = new System.Drawing.Point(3, 5);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(427, 16);
            this.txtName.TabIndex = 0;
            // 
            // lblScore
            // 
            this.lblScore.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblScore.Location = new System.Drawing.Point(455, 5);
            this.lblScore.Name = "lblScore";
            this.lblScore.Size = new System.Drawing.Size(46, 17);
            this.lblScore.TabIndex = 4;
            this.lblScore.Text = "100分";
            this.lblScore.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelEx8
            // 
            tBorderRenderStyle9.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle9.LineWidth = 1F;
            this.panelEx8.BorderRenderStyle = tBorderRenderStyle9;
            this.panelEx8.Controls.Add(this.tvComplianceFactors);
            this.panelEx8.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelEx8.Location = new System.Drawing.Point(618, 0);
            this.panelEx8.Name = "panelEx8";
            this.panelEx8.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx8.Size = new System.Drawing.Size(280, 463);
            this.panelEx8.TabIndex = 8;
            // 
            // tvComplianceFactors
            // 
            this.tvComplianceFactors.AllColumns.Add(this.colCompaliance);
            this.tvComplianceFactors.AllowSelectNullItem = false;
            this.tvComplianceFactors.CellEditUseWholeCell = false;
            this.tvComplianceFactors.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colCompaliance});
            this.tvComplianceFactors.Cursor = System.Windows.Forms.Cursors.Default;
            this.tvComplianceFactors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvComplianceFactors.Location = new System.Drawing.Point(1, 1);
            this.tvComplianceFactors.Name = "tvComplianceFactors";
            this.tvComplianceFactors.ShowGroups = false;
            this.tvComplianceFactors.Size = new System.Drawing.Size(278, 461);
            this.tvComplianceFactors.TabIndex = 20;
            this.tvComplianceFactors.UseCompatibleStateImageBehavior = false;
            this.tvComplianceFactors.View = System.Windows.Forms.View.Details;
            this.tvComplianceFactors.VirtualMode = true;
            // 
            // colCompaliance
            // 
            this.colCompaliance.AspectName = "Name";
            this.colCompaliance.FillsFreeSpace = true;
            this.colCompaliance.ForeColor = System.Drawing.Color.Empty;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Red;
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(159, 8);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 17);
            this.label6.TabIndex = 10;
            this.label6.Text = "打分评审";
            this.label6.Visible = false;
            // 
            // FrmDFPS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 630);
            this.Controls.Add(this.label6);
            this.Name = "FrmDFPS";
            this.Text = "FrmDFPS";
            this.Load += new System.EventHandler(this.FrmDFPS_Load);
            this.Controls.SetChildIndex(this.label6, 0);
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.panelEx3.ResumeLayout(false);
            this.panelEx7.ResumeLayout(false);
            this.panelEx9.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panelEx13.ResumeLayout(false);
            this.panelEx13.PerformLayout();
            this.panelEx12.ResumeLayout(false);
            this.panelEx12.PerformLayout();
            this.panelEx6.ResumeLayout(false);
            this.panelEx6.PerformLayout();
            this.pnlWarnRange.ResumeLayout(false);
            this.pnlWarnRange.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panelEx10.ResumeLayout(false);
            this.panelEx10.PerformLayout();
            this.panelEx11.ResumeLayout(false);
            this.panelEx11.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panelEx5.ResumeLayout(false);
            this.panelEx5.PerformLayout();
            this.panelEx8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tvComplianceFactors)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Comm.Controls.VCL.PanelEx panelEx7;
        private Comm.Controls.VCL.PanelEx panelEx9;
        private System.Windows.Forms.CheckBox cbxAllowOtherExpert;
        private System.Windows.Forms.CheckBox cbxAllowHistory;
        private System.Windows.Forms.CheckBox cbxSameFactor;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox cbxAllowView;
        private Comm.Controls.VCL.PanelEx panelEx6;
        private System.Windows.Forms.TextBox txtMemo;
        private System.Windows.Forms.CheckBox cbxSame;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox cbxSame2;
        private Comm.Controls.VCL.PanelEx panelEx5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label1;
        private Comm.Controls.VCL.PanelEx panelEx8;
        private System.Windows.Forms.Label lblScore;
        private System.Windows.Forms.Label label9;
        private Comm.Controls.VCL.PanelEx panelEx10;
        private System.Windows.Forms.TextBox txtBit;
        private System.Windows.Forms.Label lblBit;
        private Comm.Controls.VCL.PanelEx panelEx11;
        private System.Windows.Forms.TextBox txtWarnRange;
        private System.Windows.Forms.Label lblWarnRange;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.CheckBox cbxWarnRange;
        private System.Windows.Forms.CheckBox cbxExpertRemove;
        private System.Windows.Forms.CheckBox cbxAverageScore;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label6;
        public ObjectListViewEx.TreeListView tvComplianceFactors;
        private ObjectListViewEx.OLVColumn colCompaliance;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel pnlWarnRange;
        private System.Windows.Forms.ComboBox cmbWarnRange;
        private System.Windows.Forms.CheckBox cbxFactorRemove;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label2;
        private Comm.Controls.VCL.PanelEx panelEx13;
        private System.Windows.Forms.TextBox txtGreaterEnter;
        private Comm.Controls.VCL.PanelEx panelEx12;
        private System.Windows.Forms.TextBox txtTopEnter;
        private System.Windows.Forms.Label lblTopEnter;
        private System.Windows.Forms.Label lblGreaterEnter;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckBox cbxFixedFile;
        private System.Windows.Forms.Label lblFixedFile;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.CheckBox cbxDarkMarkNum;
        private System.Windows.Forms.CheckBox cbxDarkMark;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.RadioButton rbtnSerialNum;
        private System.Windows.Forms.RadioButton rbtnBiddingNum;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Panel panel6;
    }
}
