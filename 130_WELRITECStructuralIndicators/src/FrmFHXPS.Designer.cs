namespace WELRITEC.StructuralIndicators
{
    partial class FrmFHXPS
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle vclBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle vclBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle vclBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle vclBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle vclBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle vclBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.panelEx7 = new Comm.Controls.VCL.PanelEx();
            this.panelEx9 = new Comm.Controls.VCL.PanelEx();
            this.panel4 = new System.Windows.Forms.Panel();
            this.rbtnSerialNum = new System.Windows.Forms.RadioButton();
            this.rbtnBiddingNum = new System.Windows.Forms.RadioButton();
            this.panelEx10 = new Comm.Controls.VCL.PanelEx();
            this.txtTopNum = new System.Windows.Forms.TextBox();
            this.rbtnSS = new System.Windows.Forms.RadioButton();
            this.rbtnYPFJ = new System.Windows.Forms.RadioButton();
            this.cbxAllowOtherExpert = new System.Windows.Forms.CheckBox();
            this.cbxAllowHistory = new System.Windows.Forms.CheckBox();
            this.cbxAllowModify = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cbxDarkMarkNum = new System.Windows.Forms.CheckBox();
            this.cbxDarkMark = new System.Windows.Forms.CheckBox();
            this.cbxAllowView = new System.Windows.Forms.CheckBox();
            this.panelEx6 = new Comm.Controls.VCL.PanelEx();
            this.txtMemo = new System.Windows.Forms.TextBox();
            this.cbxSame = new System.Windows.Forms.CheckBox();
            this.lblTop = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cbxSame2 = new System.Windows.Forms.CheckBox();
            this.pnlExpert = new System.Windows.Forms.Panel();
            this.rbtnAllExpert = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.rbtnAppointExpert = new System.Windows.Forms.RadioButton();
            this.rbtnExpertLeader = new System.Windows.Forms.RadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panelEx5 = new Comm.Controls.VCL.PanelEx();
            this.label4 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.panelEx8 = new Comm.Controls.VCL.PanelEx();
            this.tvComplianceFactors = new ObjectListViewEx.TreeListView();
            this.colCompaliance = new ObjectListViewEx.OLVColumn();
            this.label8 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.panelEx3.SuspendLayout();
            this.panelEx7.SuspendLayout();
            this.panelEx9.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panelEx10.SuspendLayout();
            this.panelEx6.SuspendLayout();
            this.pnlExpert.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panelEx5.SuspendLayout();
            this.panelEx8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tvComplianceFactors)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTips
            // 
            this.lblTips.Size = new System.Drawing.Size(818, 56);
            this.lblTips.Text = "请在右侧为当前步骤选择要评审的符合性指标。";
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
            vclBorderRenderStyle1.LineWidth = 1F;
            vclBorderRenderStyle1.ShowBottomLine = false;
            vclBorderRenderStyle1.ShowLeftLine = false;
            vclBorderRenderStyle1.ShowRightLine = false;
            vclBorderRenderStyle1.ShowTopLine = false;
            this.panelEx7.BorderRenderStyle = vclBorderRenderStyle1;
            this.panelEx7.Controls.Add(this.panelEx9);
            this.panelEx7.Controls.Add(this.pnlExpert);
            this.panelEx7.Controls.Add(this.panel3);
            this.panelEx7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx7.Location = new System.Drawing.Point(0, 0);
            this.panelEx7.Name = "panelEx7";
            this.panelEx7.Size = new System.Drawing.Size(618, 463);
            this.panelEx7.TabIndex = 5;
            // 
            // panelEx9
            // 
            vclBorderRenderStyle2.LineWidth = 1F;
            vclBorderRenderStyle2.ShowBottomLine = false;
            vclBorderRenderStyle2.ShowLeftLine = false;
            vclBorderRenderStyle2.ShowRightLine = false;
            vclBorderRenderStyle2.ShowTopLine = false;
            this.panelEx9.BorderRenderStyle = vclBorderRenderStyle2;
            this.panelEx9.Controls.Add(this.panel4);
            this.panelEx9.Controls.Add(this.panelEx10);
            this.panelEx9.Controls.Add(this.rbtnSS);
            this.panelEx9.Controls.Add(this.rbtnYPFJ);
            this.panelEx9.Controls.Add(this.cbxAllowOtherExpert);
            this.panelEx9.Controls.Add(this.cbxAllowHistory);
            this.panelEx9.Controls.Add(this.cbxAllowModify);
            this.panelEx9.Controls.Add(this.label12);
            this.panelEx9.Controls.Add(this.label7);
            this.panelEx9.Controls.Add(this.cbxDarkMarkNum);
            this.panelEx9.Controls.Add(this.cbxDarkMark);
            this.panelEx9.Controls.Add(this.cbxAllowView);
            this.panelEx9.Controls.Add(this.panelEx6);
            this.panelEx9.Controls.Add(this.cbxSame);
            this.panelEx9.Controls.Add(this.lblTop);
            this.panelEx9.Controls.Add(this.label9);
            this.panelEx9.Controls.Add(this.label11);
            this.panelEx9.Controls.Add(this.label6);
            this.panelEx9.Controls.Add(this.label5);
            this.panelEx9.Controls.Add(this.cbxSame2);
            this.panelEx9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx9.Location = new System.Drawing.Point(0, 90);
            this.panelEx9.Name = "panelEx9";
            this.panelEx9.Size = new System.Drawing.Size(618, 373);
            this.panelEx9.TabIndex = 10;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.rbtnSerialNum);
            this.panel4.Controls.Add(this.rbtnBiddingNum);
            this.panel4.Location = new System.Drawing.Point(81, 163);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(200, 23);
            this.panel4.TabIndex = 14;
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
            this.rbtnBiddingNum.Location = new System.Drawing.Point(66, 1);
            this.rbtnBiddingNum.Name = "rbtnBiddingNum";
            this.rbtnBiddingNum.Size = new System.Drawing.Size(74, 21);
            this.rbtnBiddingNum.TabIndex = 10;
            this.rbtnBiddingNum.Text = "投标编号";
            this.rbtnBiddingNum.UseVisualStyleBackColor = true;
            // 
            // panelEx10
            // 
            vclBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            vclBorderRenderStyle3.LineWidth = 1F;
            vclBorderRenderStyle3.ShowLeftLine = false;
            vclBorderRenderStyle3.ShowRightLine = false;
            vclBorderRenderStyle3.ShowTopLine = false;
            this.panelEx10.BorderRenderStyle = vclBorderRenderStyle3;
            this.panelEx10.Controls.Add(this.txtTopNum);
            this.panelEx10.Location = new System.Drawing.Point(91, 78);
            this.panelEx10.Name = "panelEx10";
            this.panelEx10.Size = new System.Drawing.Size(47, 26);
            this.panelEx10.TabIndex = 13;
            // 
            // txtTopNum
            // 
            this.txtTopNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTopNum.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTopNum.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.txtTopNum.ForeColor = System.Drawing.Color.Blue;
            this.txtTopNum.Location = new System.Drawing.Point(3, 5);
            this.txtTopNum.MaxLength = 3;
            this.txtTopNum.Name = "txtTopNum";
            this.txtTopNum.Size = new System.Drawing.Size(40, 16);
            this.txtTopNum.TabIndex = 0;
            this.txtTopNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTopNum.TextChanged += new System.EventHandler(this.txtTopNum_TextChanged);
            // 
            // rbtnSS
            // 
            this.rbtnSS.AutoSize = true;
            this.rbtnSS.Location = new System.Drawing.Point(171, 110);
            this.rbtnSS.Name = "rbtnSS";
            this.rbtnSS.Size = new System.Drawing.Size(98, 21);
            this.rbtnSS.TabIndex = 10;
            this.rbtnSS.Text = "少数服从多数";
            this.rbtnSS.UseVisualStyleBackColor = true;
            // 
            // rbtnYPFJ
            // 
            this.rbtnYPFJ.AutoSize = true;
            this.rbtnYPFJ.Checked = true;
            this.rbtnYPFJ.Location = new System.Drawing.Point(94, 110);
            this.rbtnYPFJ.Name = "rbtnYPFJ";
            this.rbtnYPFJ.Size = new System.Drawing.Size(74, 21);
            this.rbtnYPFJ.TabIndex = 10;
            this.rbtnYPFJ.TabStop = true;
            this.rbtnYPFJ.Text = "一票否决";
            this.rbtnYPFJ.UseVisualStyleBackColor = true;
            // 
            // cbxAllowOtherExpert
            // 
            this.cbxAllowOtherExpert.AutoSize = true;
            this.cbxAllowOtherExpert.Location = new System.Drawing.Point(91, 5);
            this.cbxAllowOtherExpert.Name = "cbxAllowOtherExpert";
            this.cbxAllowOtherExpert.Size = new System.Drawing.Size(147, 21);
            this.cbxAllowOtherExpert.TabIndex = 9;
            this.cbxAllowOtherExpert.Text = "允许导入其他专家结果";
            this.cbxAllowOtherExpert.UseVisualStyleBackColor = true;
            // 
            // cbxAllowHistory
            // 
            this.cbxAllowHistory.AutoSize = true;
            this.cbxAllowHistory.Location = new System.Drawing.Point(244, 5);
            this.cbxAllowHistory.Name = "cbxAllowHistory";
            this.cbxAllowHistory.Size = new System.Drawing.Size(123, 21);
            this.cbxAllowHistory.TabIndex = 9;
            this.cbxAllowHistory.Text = "允许导入历史结果";
            this.cbxAllowHistory.UseVisualStyleBackColor = true;
            // 
            // cbxAllowModify
            // 
            this.cbxAllowModify.AutoSize = true;
            this.cbxAllowModify.Location = new System.Drawing.Point(373, 5);
            this.cbxAllowModify.Name = "cbxAllowModify";
            this.cbxAllowModify.Size = new System.Drawing.Size(99, 21);
            this.cbxAllowModify.TabIndex = 9;
            this.cbxAllowModify.Text = "允许修改结论";
            this.cbxAllowModify.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(20, 166);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(68, 17);
            this.label12.TabIndex = 3;
            this.label12.Text = "列表序号：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(28, 195);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 17);
            this.label7.TabIndex = 3;
            this.label7.Text = "备    注：";
            // 
            // cbxDarkMarkNum
            // 
            this.cbxDarkMarkNum.AutoSize = true;
            this.cbxDarkMarkNum.Location = new System.Drawing.Point(148, 137);
            this.cbxDarkMarkNum.Name = "cbxDarkMarkNum";
            this.cbxDarkMarkNum.Size = new System.Drawing.Size(111, 21);
            this.cbxDarkMarkNum.TabIndex = 9;
            this.cbxDarkMarkNum.Text = "按暗标编码排序";
            this.cbxDarkMarkNum.UseVisualStyleBackColor = true;
            this.cbxDarkMarkNum.Visible = false;
            // 
            // cbxDarkMark
            // 
            this.cbxDarkMark.AutoSize = true;
            this.cbxDarkMark.Location = new System.Drawing.Point(91, 137);
            this.cbxDarkMark.Name = "cbxDarkMark";
            this.cbxDarkMark.Size = new System.Drawing.Size(51, 21);
            this.cbxDarkMark.TabIndex = 9;
            this.cbxDarkMark.Text = "暗标";
            this.cbxDarkMark.UseVisualStyleBackColor = true;
            this.cbxDarkMark.CheckedChanged += new System.EventHandler(this.cbxDarkMark_CheckedChanged);
            // 
            // cbxAllowView
            // 
            this.cbxAllowView.AutoSize = true;
            this.cbxAllowView.Location = new System.Drawing.Point(91, 32);
            this.cbxAllowView.Name = "cbxAllowView";
            this.cbxAllowView.Size = new System.Drawing.Size(183, 21);
            this.cbxAllowView.TabIndex = 9;
            this.cbxAllowView.Text = "完成后允许专家查看评审结论";
            this.cbxAllowView.UseVisualStyleBackColor = true;
            // 
            // panelEx6
            // 
            this.panelEx6.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            vclBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            vclBorderRenderStyle4.LineWidth = 1F;
            this.panelEx6.BorderRenderStyle = vclBorderRenderStyle4;
            this.panelEx6.Controls.Add(this.txtMemo);
            this.panelEx6.Location = new System.Drawing.Point(91, 191);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Size = new System.Drawing.Size(518, 170);
            this.panelEx6.TabIndex = 8;
            // 
            // txtMemo
            // 
            this.txtMemo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMemo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMemo.Location = new System.Drawing.Point(3, 4);
            this.txtMemo.Multiline = true;
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Size = new System.Drawing.Size(512, 160);
            this.txtMemo.TabIndex = 0;
            // 
            // cbxSame
            // 
            this.cbxSame.AutoSize = true;
            this.cbxSame.Checked = true;
            this.cbxSame.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxSame.Location = new System.Drawing.Point(280, 32);
            this.cbxSame.Name = "cbxSame";
            this.cbxSame.Size = new System.Drawing.Size(231, 21);
            this.cbxSame.TabIndex = 9;
            this.cbxSame.Text = "有一致性评审项时进行一致性检测预警";
            this.cbxSame.UseVisualStyleBackColor = true;
            // 
            // lblTop
            // 
            this.lblTop.AutoSize = true;
            this.lblTop.Location = new System.Drawing.Point(145, 83);
            this.lblTop.Name = "lblTop";
            this.lblTop.Size = new System.Drawing.Size(222, 17);
            this.lblTop.TabIndex = 4;
            this.lblTop.Text = "仅对评标价排名前__的供应商进行评审！";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(20, 83);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(68, 17);
            this.label9.TabIndex = 4;
            this.label9.Text = "筛选入围：";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(28, 139);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(60, 17);
            this.label11.TabIndex = 4;
            this.label11.Text = "暗    标：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 112);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 17);
            this.label6.TabIndex = 4;
            this.label6.Text = "入围规则：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 7);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 17);
            this.label5.TabIndex = 4;
            this.label5.Text = "评标设置：";
            // 
            // cbxSame2
            // 
            this.cbxSame2.AutoSize = true;
            this.cbxSame2.Checked = true;
            this.cbxSame2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxSame2.Location = new System.Drawing.Point(91, 59);
            this.cbxSame2.Name = "cbxSame2";
            this.cbxSame2.Size = new System.Drawing.Size(219, 21);
            this.cbxSame2.TabIndex = 9;
            this.cbxSame2.Text = "有一致性评审项时进行非一致性拦截";
            this.cbxSame2.UseVisualStyleBackColor = true;
            // 
            // pnlExpert
            // 
            this.pnlExpert.Controls.Add(this.rbtnAllExpert);
            this.pnlExpert.Controls.Add(this.label3);
            this.pnlExpert.Controls.Add(this.label2);
            this.pnlExpert.Controls.Add(this.rbtnAppointExpert);
            this.pnlExpert.Controls.Add(this.rbtnExpertLeader);
            this.pnlExpert.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExpert.Location = new System.Drawing.Point(0, 40);
            this.pnlExpert.Name = "pnlExpert";
            this.pnlExpert.Size = new System.Drawing.Size(618, 50);
            this.pnlExpert.TabIndex = 12;
            this.pnlExpert.Visible = false;
            // 
            // rbtnAllExpert
            // 
            this.rbtnAllExpert.AutoSize = true;
            this.rbtnAllExpert.Location = new System.Drawing.Point(91, 18);
            this.rbtnAllExpert.Name = "rbtnAllExpert";
            this.rbtnAllExpert.Size = new System.Drawing.Size(74, 21);
            this.rbtnAllExpert.TabIndex = 9;
            this.rbtnAllExpert.TabStop = true;
            this.rbtnAllExpert.Text = "所有专家";
            this.rbtnAllExpert.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(378, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 17);
            this.label3.TabIndex = 4;
            this.label3.Text = "选择专家：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 17);
            this.label2.TabIndex = 4;
            this.label2.Text = "评标专家：";
            // 
            // rbtnAppointExpert
            // 
            this.rbtnAppointExpert.AutoSize = true;
            this.rbtnAppointExpert.Location = new System.Drawing.Point(287, 18);
            this.rbtnAppointExpert.Name = "rbtnAppointExpert";
            this.rbtnAppointExpert.Size = new System.Drawing.Size(74, 21);
            this.rbtnAppointExpert.TabIndex = 9;
            this.rbtnAppointExpert.TabStop = true;
            this.rbtnAppointExpert.Text = "指定专家";
            this.rbtnAppointExpert.UseVisualStyleBackColor = true;
            this.rbtnAppointExpert.CheckedChanged += new System.EventHandler(this.rbtnAppointExpert_CheckedChanged);
            // 
            // rbtnExpertLeader
            // 
            this.rbtnExpertLeader.AutoSize = true;
            this.rbtnExpertLeader.Location = new System.Drawing.Point(171, 18);
            this.rbtnExpertLeader.Name = "rbtnExpertLeader";
            this.rbtnExpertLeader.Size = new System.Drawing.Size(110, 21);
            this.rbtnExpertLeader.TabIndex = 9;
            this.rbtnExpertLeader.TabStop = true;
            this.rbtnExpertLeader.Text = "商务、技术专家";
            this.rbtnExpertLeader.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.panelEx5);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(618, 40);
            this.panel3.TabIndex = 11;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 17);
            this.label1.TabIndex = 5;
            this.label1.Text = "步骤名称：";
            // 
            // panelEx5
            // 
            this.panelEx5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            vclBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            vclBorderRenderStyle5.LineWidth = 1F;
            vclBorderRenderStyle5.ShowLeftLine = false;
            vclBorderRenderStyle5.ShowRightLine = false;
            vclBorderRenderStyle5.ShowTopLine = false;
            this.panelEx5.BorderRenderStyle = vclBorderRenderStyle5;
            this.panelEx5.Controls.Add(this.label4);
            this.panelEx5.Controls.Add(this.txtName);
            this.panelEx5.Location = new System.Drawing.Point(91, 10);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new System.Drawing.Size(518, 26);
            this.panelEx5.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(503, 5);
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
            this.txtName.Size = new System.Drawing.Size(494, 16);
            this.txtName.TabIndex = 0;
            // 
            // panelEx8
            // 
            vclBorderRenderStyle6.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            vclBorderRenderStyle6.LineWidth = 1F;
            this.panelEx8.BorderRenderStyle = vclBorderRenderStyle6;
            this.panelEx8.Controls.Add(this.tvComplianceFactors);
            this.panelEx8.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelEx8.Location = new System.Drawing.Point(618, 0);
            this.panelEx8.Name = "panelEx8";
            this.panelEx8.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx8.Size = new System.Drawing.Size(280, 463);
            this.panelEx8.TabIndex = 6;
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
            this.tvComplianceFactors.TabIndex = 19;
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
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Red;
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(136, 10);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(68, 17);
            this.label8.TabIndex = 10;
            this.label8.Text = "符合性评审";
            this.label8.Visible = false;
            // 
            // FrmFHXPS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 630);
            this.Controls.Add(this.label8);
            this.Name = "FrmFHXPS";
            this.Load += new System.EventHandler(this.FrmFHXPS_Load);
            this.Controls.SetChildIndex(this.label8, 0);
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.panelEx3.ResumeLayout(false);
            this.panelEx7.ResumeLayout(false);
            this.panelEx9.ResumeLayout(false);
            this.panelEx9.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panelEx10.ResumeLayout(false);
            this.panelEx10.PerformLayout();
            this.panelEx6.ResumeLayout(false);
            this.panelEx6.PerformLayout();
            this.pnlExpert.ResumeLayout(false);
            this.pnlExpert.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panelEx5.ResumeLayout(false);
            this.panelEx5.PerformLayout();
            this.panelEx8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tvComplianceFactors)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Comm.Controls.VCL.PanelEx panelEx7;
        private Comm.Controls.VCL.PanelEx panelEx6;
        private System.Windows.Forms.TextBox txtMemo;
        private Comm.Controls.VCL.PanelEx panelEx5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Comm.Controls.VCL.PanelEx panelEx8;
        private System.Windows.Forms.RadioButton rbtnAppointExpert;
        private System.Windows.Forms.RadioButton rbtnExpertLeader;
        private System.Windows.Forms.RadioButton rbtnAllExpert;
        private Comm.Controls.VCL.PanelEx panelEx9;
        private System.Windows.Forms.CheckBox cbxSame2;
        private System.Windows.Forms.CheckBox cbxSame;
        private System.Windows.Forms.CheckBox cbxAllowView;
        private System.Windows.Forms.CheckBox cbxAllowModify;
        private System.Windows.Forms.CheckBox cbxAllowHistory;
        private System.Windows.Forms.CheckBox cbxAllowOtherExpert;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton rbtnSS;
        private System.Windows.Forms.RadioButton rbtnYPFJ;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel pnlExpert;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblTop;
        private Comm.Controls.VCL.PanelEx panelEx10;
        private System.Windows.Forms.TextBox txtTopNum;
        private System.Windows.Forms.CheckBox cbxDarkMark;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.CheckBox cbxDarkMarkNum;
        private System.Windows.Forms.RadioButton rbtnBiddingNum;
        private System.Windows.Forms.RadioButton rbtnSerialNum;
        private System.Windows.Forms.Label label12;
        public ObjectListViewEx.TreeListView tvComplianceFactors;
        private ObjectListViewEx.OLVColumn colCompaliance;
        private System.Windows.Forms.Panel panel4;
    }
}
