namespace WELRITEC.StructuralIndicators
{
    partial class CtrlScoreFactor
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle9 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle10 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlScoreFactor));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle11 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle12 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle13 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle14 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle15 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle16 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle17 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle18 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle19 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle20 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle21 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle22 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle23 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle24 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle25 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle26 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle27 = new Comm.Controls.VCL.TBorderRenderStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            this.pnlExScoreFactor = new Comm.Controls.VCL.PanelEx();
            this.pnlExScoreFactorMain = new Comm.Controls.VCL.PanelEx();
            this.pnlExDescription = new Comm.Controls.VCL.PanelEx();
            this.lblSDescription = new System.Windows.Forms.Label();
            this.lblSDisplayResponse = new System.Windows.Forms.Label();
            this.pnlExSDescription = new Comm.Controls.VCL.PanelEx();
            this.rtbSDescription = new System.Windows.Forms.RichTextBox();
            this.cbSDisplayResponse = new System.Windows.Forms.CheckBox();
            this.cbSResponseTemplate = new System.Windows.Forms.ComboBox();
            this.pnlEvlPoint = new Comm.Controls.VCL.PanelEx();
            this.label35 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.pnlEvaluationPoint = new Comm.Controls.VCL.PanelEx();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.pnlExSocreIntelligenceBid = new Comm.Controls.VCL.PanelEx();
            this.lbScoreIntelligenceBidDelete = new System.Windows.Forms.Label();
            this.lbScoreIntelligenceBidLink = new System.Windows.Forms.Label();
            this.ptScoreIntelligenceBidLink = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.pnlExScoreWay = new Comm.Controls.VCL.PanelEx();
            this.panelEx19 = new Comm.Controls.VCL.PanelEx();
            this.pnlScoreWayAdd = new Comm.Controls.VCL.PanelEx();
            this.olvScoreWay = new ObjectListViewEx.ObjectListView();
            this.lbScoreWayDown = new System.Windows.Forms.Label();
            this.lbScoreWayUp = new System.Windows.Forms.Label();
            this.picScoreWayUpdate = new System.Windows.Forms.PictureBox();
            this.picScoreWayAdd = new System.Windows.Forms.PictureBox();
            this.picScoreWayDelete = new System.Windows.Forms.PictureBox();
            this.lbScoreWayDelete = new System.Windows.Forms.Label();
            this.lbScoreWayUpdate = new System.Windows.Forms.Label();
            this.lbScoreWayAdd = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.gridScoreWay = new SourceGrid.Grid();
            this.pnlScoreWay = new Comm.Controls.VCL.PanelEx();
            this.rbIntelligenceBid = new System.Windows.Forms.RadioButton();
            this.rbObjectivity = new System.Windows.Forms.RadioButton();
            this.label29 = new System.Windows.Forms.Label();
            this.rbSubjective = new System.Windows.Forms.RadioButton();
            this.pnlConsistencyCheck = new Comm.Controls.VCL.PanelEx();
            this.rbSNo = new System.Windows.Forms.RadioButton();
            this.lblSConsistencyCheck = new System.Windows.Forms.Label();
            this.rbSYes = new System.Windows.Forms.RadioButton();
            this.lblSConsistencyCheckPromtp = new System.Windows.Forms.Label();
            this.pnlExOptional = new Comm.Controls.VCL.PanelEx();
            this.pnlExSOptional = new Comm.Controls.VCL.PanelEx();
            this.tbSOptional = new System.Windows.Forms.TextBox();
            this.lblSOptional = new System.Windows.Forms.Label();
            this.pnlExWeight = new Comm.Controls.VCL.PanelEx();
            this.pnlExSWeights = new Comm.Controls.VCL.PanelEx();
            this.tbSWeights = new System.Windows.Forms.TextBox();
            this.lblWeightRange = new System.Windows.Forms.Label();
            this.lblSWeights = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlExScore = new Comm.Controls.VCL.PanelEx();
            this.pnlExSMinScore = new Comm.Controls.VCL.PanelEx();
            this.tbSMinScore = new System.Windows.Forms.TextBox();
            this.lblSSorceEnd = new System.Windows.Forms.Label();
            this.lblSJoiner = new System.Windows.Forms.Label();
            this.lblSUnit = new System.Windows.Forms.Label();
            this.lblSScore = new System.Windows.Forms.Label();
            this.lblScoreRange = new System.Windows.Forms.Label();
            this.pnlExSScore = new Comm.Controls.VCL.PanelEx();
            this.tbSScore = new System.Windows.Forms.TextBox();
            this.pnlExSMaxScore = new Comm.Controls.VCL.PanelEx();
            this.tbSMaxScore = new System.Windows.Forms.TextBox();
            this.pnlExExpertGroup = new Comm.Controls.VCL.PanelEx();
            this.cbxExpertGroup = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.pnlScoreFirmAptitude = new Comm.Controls.VCL.PanelEx();
            this.cbxScoreFirmAptitude = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.pnlExScoreFactorType = new Comm.Controls.VCL.PanelEx();
            this.cbxScoreFactorType = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.pnlExFactorName = new Comm.Controls.VCL.PanelEx();
            this.pnlExSName = new Comm.Controls.VCL.PanelEx();
            this.tbSName = new System.Windows.Forms.TextBox();
            this.lblSName = new System.Windows.Forms.Label();
            this.pnlExScoreFactorBottom = new Comm.Controls.VCL.PanelEx();
            this.btnScoreFOk = new System.Windows.Forms.Button();
            this.headerFormatStyle = new ObjectListViewEx.HeaderFormatStyle();
            this.pnlExScoreFactor.SuspendLayout();
            this.pnlExScoreFactorMain.SuspendLayout();
            this.pnlExDescription.SuspendLayout();
            this.pnlExSDescription.SuspendLayout();
            this.pnlEvlPoint.SuspendLayout();
            this.pnlExSocreIntelligenceBid.SuspendLayout();
            this.pnlExScoreWay.SuspendLayout();
            this.pnlScoreWayAdd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvScoreWay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picScoreWayUpdate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picScoreWayAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picScoreWayDelete)).BeginInit();
            this.pnlScoreWay.SuspendLayout();
            this.pnlConsistencyCheck.SuspendLayout();
            this.pnlExOptional.SuspendLayout();
            this.pnlExSOptional.SuspendLayout();
            this.pnlExWeight.SuspendLayout();
            this.pnlExSWeights.SuspendLayout();
            this.pnlExScore.SuspendLayout();
            this.pnlExSMinScore.SuspendLayout();
            this.pnlExSScore.SuspendLayout();
            this.pnlExSMaxScore.SuspendLayout();
            this.pnlExExpertGroup.SuspendLayout();
            this.pnlScoreFirmAptitude.SuspendLayout();
            this.pnlExScoreFactorType.SuspendLayout();
            this.pnlExFactorName.SuspendLayout();
            this.pnlExSName.SuspendLayout();
            this.pnlExScoreFactorBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlExScoreFactor
            // 
            this.pnlExScoreFactor.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlExScoreFactor.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlExScoreFactor.Controls.Add(this.pnlExScoreFactorMain);
            this.pnlExScoreFactor.Controls.Add(this.pnlExScoreFactorBottom);
            this.pnlExScoreFactor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExScoreFactor.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlExScoreFactor.Location = new System.Drawing.Point(0, 0);
            this.pnlExScoreFactor.Name = "pnlExScoreFactor";
            this.pnlExScoreFactor.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.pnlExScoreFactor.Size = new System.Drawing.Size(1005, 582);
            this.pnlExScoreFactor.TabIndex = 17;
            // 
            // pnlExScoreFactorMain
            // 
            this.pnlExScoreFactorMain.AutoScroll = true;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlExScoreFactorMain.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlExScoreFactorMain.Controls.Add(this.pnlExDescription);
            this.pnlExScoreFactorMain.Controls.Add(this.pnlEvlPoint);
            this.pnlExScoreFactorMain.Controls.Add(this.pnlExSocreIntelligenceBid);
            this.pnlExScoreFactorMain.Controls.Add(this.pnlExScoreWay);
            this.pnlExScoreFactorMain.Controls.Add(this.pnlScoreWay);
            this.pnlExScoreFactorMain.Controls.Add(this.pnlConsistencyCheck);
            this.pnlExScoreFactorMain.Controls.Add(this.pnlExOptional);
            this.pnlExScoreFactorMain.Controls.Add(this.pnlExWeight);
            this.pnlExScoreFactorMain.Controls.Add(this.pnlExScore);
            this.pnlExScoreFactorMain.Controls.Add(this.pnlExExpertGroup);
            this.pnlExScoreFactorMain.Controls.Add(this.pnlScoreFirmAptitude);
            this.pnlExScoreFactorMain.Controls.Add(this.pnlExScoreFactorType);
            this.pnlExScoreFactorMain.Controls.Add(this.pnlExFactorName);
            this.pnlExScoreFactorMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExScoreFactorMain.Location = new System.Drawing.Point(0, 0);
            this.pnlExScoreFactorMain.Name = "pnlExScoreFactorMain";
            this.pnlExScoreFactorMain.Size = new System.Drawing.Size(985, 542);
            this.pnlExScoreFactorMain.TabIndex = 33;
            // 
            // pnlExDescription
            // 
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlExDescription.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlExDescription.Controls.Add(this.lblSDescription);
            this.pnlExDescription.Controls.Add(this.lblSDisplayResponse);
            this.pnlExDescription.Controls.Add(this.pnlExSDescription);
            this.pnlExDescription.Controls.Add(this.cbSDisplayResponse);
            this.pnlExDescription.Controls.Add(this.cbSResponseTemplate);
            this.pnlExDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExDescription.Location = new System.Drawing.Point(0, 745);
            this.pnlExDescription.Margin = new System.Windows.Forms.Padding(0);
            this.pnlExDescription.Name = "pnlExDescription";
            this.pnlExDescription.Size = new System.Drawing.Size(968, 130);
            this.pnlExDescription.TabIndex = 51;
            // 
            // lblSDescription
            // 
            this.lblSDescription.AutoSize = true;
            this.lblSDescription.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblSDescription.Location = new System.Drawing.Point(33, 12);
            this.lblSDescription.Name = "lblSDescription";
            this.lblSDescription.Size = new System.Drawing.Size(68, 17);
            this.lblSDescription.TabIndex = 3;
            this.lblSDescription.Text = "评审说明：";
            // 
            // lblSDisplayResponse
            // 
            this.lblSDisplayResponse.AutoSize = true;
            this.lblSDisplayResponse.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblSDisplayResponse.Location = new System.Drawing.Point(34, 8);
            this.lblSDisplayResponse.Name = "lblSDisplayResponse";
            this.lblSDisplayResponse.Size = new System.Drawing.Size(68, 17);
            this.lblSDisplayResponse.TabIndex = 26;
            this.lblSDisplayResponse.Text = "显示响应：";
            this.lblSDisplayResponse.Visible = false;
            // 
            // pnlExSDescription
            // 
            this.pnlExSDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            tBorderRenderStyle4.LineWidth = 1F;
            this.pnlExSDescription.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlExSDescription.Controls.Add(this.rtbSDescription);
            this.pnlExSDescription.Location = new System.Drawing.Point(121, 5);
            this.pnlExSDescription.Name = "pnlExSDescription";
            this.pnlExSDescription.Padding = new System.Windows.Forms.Padding(1);
            this.pnlExSDescription.Size = new System.Drawing.Size(829, 121);
            this.pnlExSDescription.TabIndex = 14;
            // 
            // rtbSDescription
            // 
            this.rtbSDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbSDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbSDescription.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.rtbSDescription.Location = new System.Drawing.Point(1, 1);
            this.rtbSDescription.MaxLength = 2000;
            this.rtbSDescription.Name = "rtbSDescription";
            this.rtbSDescription.Size = new System.Drawing.Size(827, 119);
            this.rtbSDescription.TabIndex = 0;
            this.rtbSDescription.Text = "";
            this.rtbSDescription.TextChanged += new System.EventHandler(this.RtbSDescription_TextChanged);
            // 
            // cbSDisplayResponse
            // 
            this.cbSDisplayResponse.AutoSize = true;
            this.cbSDisplayResponse.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cbSDisplayResponse.Location = new System.Drawing.Point(127, 16);
            this.cbSDisplayResponse.Name = "cbSDisplayResponse";
            this.cbSDisplayResponse.Size = new System.Drawing.Size(195, 21);
            this.cbSDisplayResponse.TabIndex = 28;
            this.cbSDisplayResponse.Text = "投标人需在标书中有具体的内容";
            this.cbSDisplayResponse.UseVisualStyleBackColor = true;
            this.cbSDisplayResponse.Visible = false;
            // 
            // cbSResponseTemplate
            // 
            this.cbSResponseTemplate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cbSResponseTemplate.FormattingEnabled = true;
            this.cbSResponseTemplate.Location = new System.Drawing.Point(127, 10);
            this.cbSResponseTemplate.Name = "cbSResponseTemplate";
            this.cbSResponseTemplate.Size = new System.Drawing.Size(150, 25);
            this.cbSResponseTemplate.TabIndex = 29;
            this.cbSResponseTemplate.Visible = false;
            // 
            // pnlEvlPoint
            // 
            tBorderRenderStyle5.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlEvlPoint.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlEvlPoint.Controls.Add(this.label35);
            this.pnlEvlPoint.Controls.Add(this.label36);
            this.pnlEvlPoint.Controls.Add(this.pnlEvaluationPoint);
            this.pnlEvlPoint.Controls.Add(this.checkBox1);
            this.pnlEvlPoint.Controls.Add(this.comboBox1);
            this.pnlEvlPoint.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlEvlPoint.Location = new System.Drawing.Point(0, 545);
            this.pnlEvlPoint.Margin = new System.Windows.Forms.Padding(0);
            this.pnlEvlPoint.Name = "pnlEvlPoint";
            this.pnlEvlPoint.Size = new System.Drawing.Size(968, 200);
            this.pnlEvlPoint.TabIndex = 52;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label35.Location = new System.Drawing.Point(21, 12);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(80, 17);
            this.label35.TabIndex = 3;
            this.label35.Text = "关联评审点：";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label36.Location = new System.Drawing.Point(34, 8);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(68, 17);
            this.label36.TabIndex = 26;
            this.label36.Text = "显示响应：";
            this.label36.Visible = false;
            // 
            // pnlEvaluationPoint
            // 
            this.pnlEvaluationPoint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            tBorderRenderStyle6.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            tBorderRenderStyle6.LineWidth = 1F;
            this.pnlEvaluationPoint.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlEvaluationPoint.Location = new System.Drawing.Point(121, 7);
            this.pnlEvaluationPoint.Name = "pnlEvaluationPoint";
            this.pnlEvaluationPoint.Padding = new System.Windows.Forms.Padding(1);
            this.pnlEvaluationPoint.Size = new System.Drawing.Size(829, 187);
            this.pnlEvaluationPoint.TabIndex = 14;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.checkBox1.Location = new System.Drawing.Point(127, 16);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(195, 21);
            this.checkBox1.TabIndex = 28;
            this.checkBox1.Text = "投标人需在标书中有具体的内容";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.Visible = false;
            // 
            // comboBox1
            // 
            this.comboBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(127, 10);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(150, 25);
            this.comboBox1.TabIndex = 29;
            this.comboBox1.Visible = false;
            // 
            // pnlExSocreIntelligenceBid
            // 
            tBorderRenderStyle7.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.pnlExSocreIntelligenceBid.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlExSocreIntelligenceBid.Controls.Add(this.lbScoreIntelligenceBidDelete);
            this.pnlExSocreIntelligenceBid.Controls.Add(this.lbScoreIntelligenceBidLink);
            this.pnlExSocreIntelligenceBid.Controls.Add(this.ptScoreIntelligenceBidLink);
            this.pnlExSocreIntelligenceBid.Controls.Add(this.label28);
            this.pnlExSocreIntelligenceBid.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExSocreIntelligenceBid.Location = new System.Drawing.Point(0, 515);
            this.pnlExSocreIntelligenceBid.Margin = new System.Windows.Forms.Padding(0);
            this.pnlExSocreIntelligenceBid.Name = "pnlExSocreIntelligenceBid";
            this.pnlExSocreIntelligenceBid.Size = new System.Drawing.Size(968, 30);
            this.pnlExSocreIntelligenceBid.TabIndex = 52;
            this.pnlExSocreIntelligenceBid.Visible = false;
            // 
            // lbScoreIntelligenceBidDelete
            // 
            this.lbScoreIntelligenceBidDelete.AutoSize = true;
            this.lbScoreIntelligenceBidDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbScoreIntelligenceBidDelete.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbScoreIntelligenceBidDelete.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lbScoreIntelligenceBidDelete.Location = new System.Drawing.Point(222, 7);
            this.lbScoreIntelligenceBidDelete.Name = "lbScoreIntelligenceBidDelete";
            this.lbScoreIntelligenceBidDelete.Size = new System.Drawing.Size(24, 17);
            this.lbScoreIntelligenceBidDelete.TabIndex = 35;
            this.lbScoreIntelligenceBidDelete.Text = "    ";
            this.lbScoreIntelligenceBidDelete.Click += new System.EventHandler(this.LbScoreIntelligenceBidDelete_Click);
            // 
            // lbScoreIntelligenceBidLink
            // 
            this.lbScoreIntelligenceBidLink.AutoSize = true;
            this.lbScoreIntelligenceBidLink.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbScoreIntelligenceBidLink.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lbScoreIntelligenceBidLink.Location = new System.Drawing.Point(137, 6);
            this.lbScoreIntelligenceBidLink.Name = "lbScoreIntelligenceBidLink";
            this.lbScoreIntelligenceBidLink.Size = new System.Drawing.Size(80, 17);
            this.lbScoreIntelligenceBidLink.TabIndex = 34;
            this.lbScoreIntelligenceBidLink.Text = "智能评标公式";
            this.lbScoreIntelligenceBidLink.Click += new System.EventHandler(this.LbScoreIntelligenceBidLink_Click);
            // 
            // ptScoreIntelligenceBidLink
            // 
            this.ptScoreIntelligenceBidLink.AutoSize = true;
            this.ptScoreIntelligenceBidLink.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptScoreIntelligenceBidLink.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.ptScoreIntelligenceBidLink.ForeColor = System.Drawing.Color.Black;
            this.ptScoreIntelligenceBidLink.Location = new System.Drawing.Point(121, 5);
            this.ptScoreIntelligenceBidLink.Name = "ptScoreIntelligenceBidLink";
            this.ptScoreIntelligenceBidLink.Size = new System.Drawing.Size(16, 17);
            this.ptScoreIntelligenceBidLink.TabIndex = 33;
            this.ptScoreIntelligenceBidLink.Text = "∑";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label28.Location = new System.Drawing.Point(33, 7);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(68, 17);
            this.label28.TabIndex = 2;
            this.label28.Text = "智能评标：";
            // 
            // pnlExScoreWay
            // 
            tBorderRenderStyle8.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle8.LineWidth = 1F;
            tBorderRenderStyle8.ShowBottomLine = false;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowRightLine = false;
            tBorderRenderStyle8.ShowTopLine = false;
            this.pnlExScoreWay.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlExScoreWay.Controls.Add(this.panelEx19);
            this.pnlExScoreWay.Controls.Add(this.pnlScoreWayAdd);
            this.pnlExScoreWay.Controls.Add(this.gridScoreWay);
            this.pnlExScoreWay.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExScoreWay.Location = new System.Drawing.Point(0, 315);
            this.pnlExScoreWay.Margin = new System.Windows.Forms.Padding(0);
            this.pnlExScoreWay.Name = "pnlExScoreWay";
            this.pnlExScoreWay.Size = new System.Drawing.Size(968, 200);
            this.pnlExScoreWay.TabIndex = 50;
            // 
            // panelEx19
            // 
            this.panelEx19.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            tBorderRenderStyle9.LineWidth = 1F;
            tBorderRenderStyle9.ShowBottomLine = false;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowRightLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.panelEx19.BorderRenderStyle = tBorderRenderStyle9;
            this.panelEx19.Location = new System.Drawing.Point(34, 115);
            this.panelEx19.Name = "panelEx19";
            this.panelEx19.Size = new System.Drawing.Size(213, 21);
            this.panelEx19.TabIndex = 44;
            this.panelEx19.Visible = false;
            // 
            // pnlScoreWayAdd
            // 
            this.pnlScoreWayAdd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            tBorderRenderStyle10.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            tBorderRenderStyle10.LineWidth = 1F;
            this.pnlScoreWayAdd.BorderRenderStyle = tBorderRenderStyle10;
            this.pnlScoreWayAdd.Controls.Add(this.olvScoreWay);
            this.pnlScoreWayAdd.Controls.Add(this.lbScoreWayDown);
            this.pnlScoreWayAdd.Controls.Add(this.lbScoreWayUp);
            this.pnlScoreWayAdd.Controls.Add(this.picScoreWayUpdate);
            this.pnlScoreWayAdd.Controls.Add(this.picScoreWayAdd);
            this.pnlScoreWayAdd.Controls.Add(this.picScoreWayDelete);
            this.pnlScoreWayAdd.Controls.Add(this.lbScoreWayDelete);
            this.pnlScoreWayAdd.Controls.Add(this.lbScoreWayUpdate);
            this.pnlScoreWayAdd.Controls.Add(this.lbScoreWayAdd);
            this.pnlScoreWayAdd.Controls.Add(this.label30);
            this.pnlScoreWayAdd.Location = new System.Drawing.Point(121, 4);
            this.pnlScoreWayAdd.Name = "pnlScoreWayAdd";
            this.pnlScoreWayAdd.Padding = new System.Windows.Forms.Padding(1);
            this.pnlScoreWayAdd.Size = new System.Drawing.Size(828, 187);
            this.pnlScoreWayAdd.TabIndex = 43;
            // 
            // olvScoreWay
            // 
            this.olvScoreWay.AllowSelectNullItem = false;
            this.olvScoreWay.AlternateRowBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.olvScoreWay.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvScoreWay.CellEditUseWholeCell = false;
            this.olvScoreWay.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvScoreWay.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.olvScoreWay.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvScoreWay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.olvScoreWay.FullRowSelect = true;
            this.olvScoreWay.GridLineStyle.HasTopLine = false;
            this.olvScoreWay.GridLineStyle.LineColor = System.Drawing.Color.Gainsboro;
            this.olvScoreWay.HeaderMaximumHeight = 40;
            this.olvScoreWay.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvScoreWay.HeaderWordWrap = true;
            this.olvScoreWay.HideSelection = false;
            this.olvScoreWay.Location = new System.Drawing.Point(1, 24);
            this.olvScoreWay.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.olvScoreWay.MultiSelect = false;
            this.olvScoreWay.Name = "olvScoreWay";
            this.olvScoreWay.RowHeight = 26;
            this.olvScoreWay.SelectColumnsOnRightClick = false;
            this.olvScoreWay.SelectColumnsOnRightClickBehaviour = ObjectListViewEx.ObjectListView.ColumnSelectBehaviour.None;
            this.olvScoreWay.SelectedBackColor = System.Drawing.Color.LightGray;
            this.olvScoreWay.SelectedForeColor = System.Drawing.Color.Black;
            this.olvScoreWay.ShowGroups = false;
            this.olvScoreWay.ShowSortIndicators = false;
            this.olvScoreWay.Size = new System.Drawing.Size(826, 162);
            this.olvScoreWay.TabIndex = 91;
            this.olvScoreWay.TabStop = false;
            this.olvScoreWay.UseAlternatingBackColors = true;
            this.olvScoreWay.UseCompatibleStateImageBehavior = false;
            this.olvScoreWay.UseHotItem = true;
            this.olvScoreWay.View = System.Windows.Forms.View.Details;
            // 
            // lbScoreWayDown
            // 
            this.lbScoreWayDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbScoreWayDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbScoreWayDown.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbScoreWayDown.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbScoreWayDown.Image = global::WELRITEC.StructuralIndicators.Properties.Resources.down;
            this.lbScoreWayDown.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbScoreWayDown.Location = new System.Drawing.Point(617, 2);
            this.lbScoreWayDown.Name = "lbScoreWayDown";
            this.lbScoreWayDown.Size = new System.Drawing.Size(49, 19);
            this.lbScoreWayDown.TabIndex = 66;
            this.lbScoreWayDown.Text = "下移";
            this.lbScoreWayDown.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbScoreWayDown.Click += new System.EventHandler(this.LbScoreWayDown_Click);
            // 
            // lbScoreWayUp
            // 
            this.lbScoreWayUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbScoreWayUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbScoreWayUp.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbScoreWayUp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbScoreWayUp.Image = global::WELRITEC.StructuralIndicators.Properties.Resources.up;
            this.lbScoreWayUp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbScoreWayUp.Location = new System.Drawing.Point(567, 2);
            this.lbScoreWayUp.Name = "lbScoreWayUp";
            this.lbScoreWayUp.Size = new System.Drawing.Size(49, 19);
            this.lbScoreWayUp.TabIndex = 65;
            this.lbScoreWayUp.Text = "上移";
            this.lbScoreWayUp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbScoreWayUp.Click += new System.EventHandler(this.LbScoreWayUp_Click);
            // 
            // picScoreWayUpdate
            // 
            this.picScoreWayUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picScoreWayUpdate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picScoreWayUpdate.Image = ((System.Drawing.Image)(resources.GetObject("picScoreWayUpdate.Image")));
            this.picScoreWayUpdate.Location = new System.Drawing.Point(727, 4);
            this.picScoreWayUpdate.Name = "picScoreWayUpdate";
            this.picScoreWayUpdate.Size = new System.Drawing.Size(12, 15);
            this.picScoreWayUpdate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picScoreWayUpdate.TabIndex = 64;
            this.picScoreWayUpdate.TabStop = false;
            // 
            // picScoreWayAdd
            // 
            this.picScoreWayAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picScoreWayAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picScoreWayAdd.Image = global::WELRITEC.StructuralIndicators.Properties.Resources.@add;
            this.picScoreWayAdd.Location = new System.Drawing.Point(674, 4);
            this.picScoreWayAdd.Name = "picScoreWayAdd";
            this.picScoreWayAdd.Size = new System.Drawing.Size(12, 15);
            this.picScoreWayAdd.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picScoreWayAdd.TabIndex = 63;
            this.picScoreWayAdd.TabStop = false;
            // 
            // picScoreWayDelete
            // 
            this.picScoreWayDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picScoreWayDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picScoreWayDelete.Image = global::WELRITEC.StructuralIndicators.Properties.Resources.@remove;
            this.picScoreWayDelete.Location = new System.Drawing.Point(779, 4);
            this.picScoreWayDelete.Name = "picScoreWayDelete";
            this.picScoreWayDelete.Size = new System.Drawing.Size(12, 15);
            this.picScoreWayDelete.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picScoreWayDelete.TabIndex = 62;
            this.picScoreWayDelete.TabStop = false;
            // 
            // lbScoreWayDelete
            // 
            this.lbScoreWayDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbScoreWayDelete.AutoSize = true;
            this.lbScoreWayDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbScoreWayDelete.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbScoreWayDelete.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbScoreWayDelete.Location = new System.Drawing.Point(790, 3);
            this.lbScoreWayDelete.Name = "lbScoreWayDelete";
            this.lbScoreWayDelete.Size = new System.Drawing.Size(32, 17);
            this.lbScoreWayDelete.TabIndex = 60;
            this.lbScoreWayDelete.Text = "删除";
            this.lbScoreWayDelete.Click += new System.EventHandler(this.LbScoreWayDelete_Click);
            // 
            // lbScoreWayUpdate
            // 
            this.lbScoreWayUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbScoreWayUpdate.AutoSize = true;
            this.lbScoreWayUpdate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbScoreWayUpdate.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbScoreWayUpdate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbScoreWayUpdate.Location = new System.Drawing.Point(738, 3);
            this.lbScoreWayUpdate.Name = "lbScoreWayUpdate";
            this.lbScoreWayUpdate.Size = new System.Drawing.Size(32, 17);
            this.lbScoreWayUpdate.TabIndex = 59;
            this.lbScoreWayUpdate.Text = "修改";
            this.lbScoreWayUpdate.Click += new System.EventHandler(this.LbScoreWayUpdate_Click);
            // 
            // lbScoreWayAdd
            // 
            this.lbScoreWayAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbScoreWayAdd.AutoSize = true;
            this.lbScoreWayAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbScoreWayAdd.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbScoreWayAdd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbScoreWayAdd.Location = new System.Drawing.Point(686, 3);
            this.lbScoreWayAdd.Name = "lbScoreWayAdd";
            this.lbScoreWayAdd.Size = new System.Drawing.Size(32, 17);
            this.lbScoreWayAdd.TabIndex = 58;
            this.lbScoreWayAdd.Text = "新增";
            this.lbScoreWayAdd.Click += new System.EventHandler(this.LbScoreWayAdd_Click);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label30.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label30.Location = new System.Drawing.Point(4, 3);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(44, 17);
            this.label30.TabIndex = 57;
            this.label30.Text = "下拉项";
            // 
            // gridScoreWay
            // 
            this.gridScoreWay.AutoSize = true;
            this.gridScoreWay.AutoStretchColumnsToFitWidth = true;
            this.gridScoreWay.BackColor = System.Drawing.Color.White;
            this.gridScoreWay.EnableSort = false;
            this.gridScoreWay.Location = new System.Drawing.Point(32, 52);
            this.gridScoreWay.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.gridScoreWay.Name = "gridScoreWay";
            this.gridScoreWay.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.gridScoreWay.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.gridScoreWay.Size = new System.Drawing.Size(48, 38);
            this.gridScoreWay.TabIndex = 61;
            this.gridScoreWay.TabStop = true;
            this.gridScoreWay.ToolTipText = "";
            this.gridScoreWay.Visible = false;
            // 
            // pnlScoreWay
            // 
            tBorderRenderStyle11.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle11.LineWidth = 1F;
            tBorderRenderStyle11.ShowBottomLine = false;
            tBorderRenderStyle11.ShowLeftLine = false;
            tBorderRenderStyle11.ShowRightLine = false;
            tBorderRenderStyle11.ShowTopLine = false;
            this.pnlScoreWay.BorderRenderStyle = tBorderRenderStyle11;
            this.pnlScoreWay.Controls.Add(this.rbIntelligenceBid);
            this.pnlScoreWay.Controls.Add(this.rbObjectivity);
            this.pnlScoreWay.Controls.Add(this.label29);
            this.pnlScoreWay.Controls.Add(this.rbSubjective);
            this.pnlScoreWay.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlScoreWay.Location = new System.Drawing.Point(0, 280);
            this.pnlScoreWay.Margin = new System.Windows.Forms.Padding(0);
            this.pnlScoreWay.Name = "pnlScoreWay";
            this.pnlScoreWay.Size = new System.Drawing.Size(968, 35);
            this.pnlScoreWay.TabIndex = 49;
            // 
            // rbIntelligenceBid
            // 
            this.rbIntelligenceBid.AutoSize = true;
            this.rbIntelligenceBid.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.rbIntelligenceBid.Location = new System.Drawing.Point(390, 7);
            this.rbIntelligenceBid.Name = "rbIntelligenceBid";
            this.rbIntelligenceBid.Size = new System.Drawing.Size(74, 21);
            this.rbIntelligenceBid.TabIndex = 14;
            this.rbIntelligenceBid.Text = "智能评标";
            this.rbIntelligenceBid.UseVisualStyleBackColor = true;
            this.rbIntelligenceBid.Visible = false;
            this.rbIntelligenceBid.CheckedChanged += new System.EventHandler(this.RbIntelligenceBid_CheckedChanged);
            this.rbIntelligenceBid.Click += new System.EventHandler(this.rbScoreWay_Click);
            // 
            // rbObjectivity
            // 
            this.rbObjectivity.AutoSize = true;
            this.rbObjectivity.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.rbObjectivity.Location = new System.Drawing.Point(263, 7);
            this.rbObjectivity.Name = "rbObjectivity";
            this.rbObjectivity.Size = new System.Drawing.Size(110, 21);
            this.rbObjectivity.TabIndex = 12;
            this.rbObjectivity.Text = "客观项下拉选择";
            this.rbObjectivity.UseVisualStyleBackColor = true;
            this.rbObjectivity.CheckedChanged += new System.EventHandler(this.RbIntelligenceBid_CheckedChanged);
            this.rbObjectivity.Click += new System.EventHandler(this.rbScoreWay_Click);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label29.Location = new System.Drawing.Point(17, 9);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(84, 17);
            this.label29.TabIndex = 2;
            this.label29.Text = "    打分方式：";
            // 
            // rbSubjective
            // 
            this.rbSubjective.AutoSize = true;
            this.rbSubjective.Checked = true;
            this.rbSubjective.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.rbSubjective.Location = new System.Drawing.Point(121, 7);
            this.rbSubjective.Name = "rbSubjective";
            this.rbSubjective.Size = new System.Drawing.Size(122, 21);
            this.rbSubjective.TabIndex = 11;
            this.rbSubjective.TabStop = true;
            this.rbSubjective.Text = "专家主观分值录入";
            this.rbSubjective.UseVisualStyleBackColor = true;
            this.rbSubjective.CheckedChanged += new System.EventHandler(this.RbIntelligenceBid_CheckedChanged);
            this.rbSubjective.Click += new System.EventHandler(this.rbScoreWay_Click);
            // 
            // pnlConsistencyCheck
            // 
            tBorderRenderStyle12.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle12.LineWidth = 1F;
            tBorderRenderStyle12.ShowBottomLine = false;
            tBorderRenderStyle12.ShowLeftLine = false;
            tBorderRenderStyle12.ShowRightLine = false;
            tBorderRenderStyle12.ShowTopLine = false;
            this.pnlConsistencyCheck.BorderRenderStyle = tBorderRenderStyle12;
            this.pnlConsistencyCheck.Controls.Add(this.rbSNo);
            this.pnlConsistencyCheck.Controls.Add(this.lblSConsistencyCheck);
            this.pnlConsistencyCheck.Controls.Add(this.rbSYes);
            this.pnlConsistencyCheck.Controls.Add(this.lblSConsistencyCheckPromtp);
            this.pnlConsistencyCheck.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlConsistencyCheck.Location = new System.Drawing.Point(0, 245);
            this.pnlConsistencyCheck.Margin = new System.Windows.Forms.Padding(0);
            this.pnlConsistencyCheck.Name = "pnlConsistencyCheck";
            this.pnlConsistencyCheck.Size = new System.Drawing.Size(968, 35);
            this.pnlConsistencyCheck.TabIndex = 48;
            // 
            // rbSNo
            // 
            this.rbSNo.AutoSize = true;
            this.rbSNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.rbSNo.Location = new System.Drawing.Point(172, 7);
            this.rbSNo.Name = "rbSNo";
            this.rbSNo.Size = new System.Drawing.Size(38, 21);
            this.rbSNo.TabIndex = 12;
            this.rbSNo.TabStop = true;
            this.rbSNo.Text = "否";
            this.rbSNo.UseVisualStyleBackColor = true;
            // 
            // lblSConsistencyCheck
            // 
            this.lblSConsistencyCheck.AutoSize = true;
            this.lblSConsistencyCheck.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblSConsistencyCheck.Location = new System.Drawing.Point(21, 9);
            this.lblSConsistencyCheck.Name = "lblSConsistencyCheck";
            this.lblSConsistencyCheck.Size = new System.Drawing.Size(80, 17);
            this.lblSConsistencyCheck.TabIndex = 2;
            this.lblSConsistencyCheck.Text = "一致性检查：";
            // 
            // rbSYes
            // 
            this.rbSYes.AutoSize = true;
            this.rbSYes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.rbSYes.Location = new System.Drawing.Point(121, 7);
            this.rbSYes.Name = "rbSYes";
            this.rbSYes.Size = new System.Drawing.Size(38, 21);
            this.rbSYes.TabIndex = 11;
            this.rbSYes.TabStop = true;
            this.rbSYes.Text = "是";
            this.rbSYes.UseVisualStyleBackColor = true;
            this.rbSYes.CheckedChanged += new System.EventHandler(this.RbSYes_CheckedChanged);
            // 
            // lblSConsistencyCheckPromtp
            // 
            this.lblSConsistencyCheckPromtp.AutoSize = true;
            this.lblSConsistencyCheckPromtp.ForeColor = System.Drawing.Color.Gray;
            this.lblSConsistencyCheckPromtp.Location = new System.Drawing.Point(222, 9);
            this.lblSConsistencyCheckPromtp.Name = "lblSConsistencyCheckPromtp";
            this.lblSConsistencyCheckPromtp.Size = new System.Drawing.Size(188, 17);
            this.lblSConsistencyCheckPromtp.TabIndex = 13;
            this.lblSConsistencyCheckPromtp.Text = "检查所有专家评审结果是否一致！";
            // 
            // pnlExOptional
            // 
            tBorderRenderStyle13.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle13.LineWidth = 1F;
            tBorderRenderStyle13.ShowBottomLine = false;
            tBorderRenderStyle13.ShowLeftLine = false;
            tBorderRenderStyle13.ShowRightLine = false;
            tBorderRenderStyle13.ShowTopLine = false;
            this.pnlExOptional.BorderRenderStyle = tBorderRenderStyle13;
            this.pnlExOptional.Controls.Add(this.pnlExSOptional);
            this.pnlExOptional.Controls.Add(this.lblSOptional);
            this.pnlExOptional.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExOptional.Location = new System.Drawing.Point(0, 210);
            this.pnlExOptional.Margin = new System.Windows.Forms.Padding(0);
            this.pnlExOptional.Name = "pnlExOptional";
            this.pnlExOptional.Size = new System.Drawing.Size(968, 35);
            this.pnlExOptional.TabIndex = 47;
            this.pnlExOptional.Visible = false;
            // 
            // pnlExSOptional
            // 
            this.pnlExSOptional.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            tBorderRenderStyle14.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            tBorderRenderStyle14.LineWidth = 1F;
            this.pnlExSOptional.BorderRenderStyle = tBorderRenderStyle14;
            this.pnlExSOptional.Controls.Add(this.tbSOptional);
            this.pnlExSOptional.Location = new System.Drawing.Point(121, 3);
            this.pnlExSOptional.Name = "pnlExSOptional";
            this.pnlExSOptional.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlExSOptional.Size = new System.Drawing.Size(830, 28);
            this.pnlExSOptional.TabIndex = 25;
            // 
            // tbSOptional
            // 
            this.tbSOptional.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSOptional.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbSOptional.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.tbSOptional.Location = new System.Drawing.Point(1, 6);
            this.tbSOptional.Name = "tbSOptional";
            this.tbSOptional.Size = new System.Drawing.Size(828, 16);
            this.tbSOptional.TabIndex = 0;
            this.tbSOptional.Validated += new System.EventHandler(this.TbSOptional_Validated);
            // 
            // lblSOptional
            // 
            this.lblSOptional.AutoSize = true;
            this.lblSOptional.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblSOptional.Location = new System.Drawing.Point(29, 9);
            this.lblSOptional.Name = "lblSOptional";
            this.lblSOptional.Size = new System.Drawing.Size(72, 17);
            this.lblSOptional.TabIndex = 24;
            this.lblSOptional.Text = "可  选  项：";
            // 
            // pnlExWeight
            // 
            tBorderRenderStyle15.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle15.LineWidth = 1F;
            tBorderRenderStyle15.ShowBottomLine = false;
            tBorderRenderStyle15.ShowLeftLine = false;
            tBorderRenderStyle15.ShowRightLine = false;
            tBorderRenderStyle15.ShowTopLine = false;
            this.pnlExWeight.BorderRenderStyle = tBorderRenderStyle15;
            this.pnlExWeight.Controls.Add(this.pnlExSWeights);
            this.pnlExWeight.Controls.Add(this.lblWeightRange);
            this.pnlExWeight.Controls.Add(this.lblSWeights);
            this.pnlExWeight.Controls.Add(this.label1);
            this.pnlExWeight.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExWeight.Location = new System.Drawing.Point(0, 175);
            this.pnlExWeight.Margin = new System.Windows.Forms.Padding(0);
            this.pnlExWeight.Name = "pnlExWeight";
            this.pnlExWeight.Size = new System.Drawing.Size(968, 35);
            this.pnlExWeight.TabIndex = 46;
            // 
            // pnlExSWeights
            // 
            tBorderRenderStyle16.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            tBorderRenderStyle16.LineWidth = 1F;
            this.pnlExSWeights.BorderRenderStyle = tBorderRenderStyle16;
            this.pnlExSWeights.Controls.Add(this.tbSWeights);
            this.pnlExSWeights.Location = new System.Drawing.Point(121, 3);
            this.pnlExSWeights.Name = "pnlExSWeights";
            this.pnlExSWeights.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlExSWeights.Size = new System.Drawing.Size(60, 28);
            this.pnlExSWeights.TabIndex = 23;
            // 
            // tbSWeights
            // 
            this.tbSWeights.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbSWeights.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.tbSWeights.Location = new System.Drawing.Point(2, 6);
            this.tbSWeights.MaxLength = 3;
            this.tbSWeights.Name = "tbSWeights";
            this.tbSWeights.Size = new System.Drawing.Size(55, 16);
            this.tbSWeights.TabIndex = 0;
            this.tbSWeights.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbSWeights.Validated += new System.EventHandler(this.TbSWeights_Validated);
            // 
            // lblWeightRange
            // 
            this.lblWeightRange.AutoSize = true;
            this.lblWeightRange.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblWeightRange.Location = new System.Drawing.Point(215, 9);
            this.lblWeightRange.Name = "lblWeightRange";
            this.lblWeightRange.Size = new System.Drawing.Size(68, 17);
            this.lblWeightRange.TabIndex = 15;
            this.lblWeightRange.Text = "取值范围：";
            this.lblWeightRange.Visible = false;
            // 
            // lblSWeights
            // 
            this.lblSWeights.AutoSize = true;
            this.lblSWeights.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblSWeights.Location = new System.Drawing.Point(29, 9);
            this.lblSWeights.Name = "lblSWeights";
            this.lblSWeights.Size = new System.Drawing.Size(72, 17);
            this.lblSWeights.TabIndex = 22;
            this.lblSWeights.Text = "权       重：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label1.Location = new System.Drawing.Point(192, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(19, 17);
            this.label1.TabIndex = 31;
            this.label1.Text = "%";
            // 
            // pnlExScore
            // 
            tBorderRenderStyle17.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle17.LineWidth = 1F;
            tBorderRenderStyle17.ShowBottomLine = false;
            tBorderRenderStyle17.ShowLeftLine = false;
            tBorderRenderStyle17.ShowRightLine = false;
            tBorderRenderStyle17.ShowTopLine = false;
            this.pnlExScore.BorderRenderStyle = tBorderRenderStyle17;
            this.pnlExScore.Controls.Add(this.pnlExSMinScore);
            this.pnlExScore.Controls.Add(this.lblSSorceEnd);
            this.pnlExScore.Controls.Add(this.lblSJoiner);
            this.pnlExScore.Controls.Add(this.lblSUnit);
            this.pnlExScore.Controls.Add(this.lblSScore);
            this.pnlExScore.Controls.Add(this.lblScoreRange);
            this.pnlExScore.Controls.Add(this.pnlExSScore);
            this.pnlExScore.Controls.Add(this.pnlExSMaxScore);
            this.pnlExScore.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExScore.Location = new System.Drawing.Point(0, 140);
            this.pnlExScore.Margin = new System.Windows.Forms.Padding(0);
            this.pnlExScore.Name = "pnlExScore";
            this.pnlExScore.Size = new System.Drawing.Size(968, 35);
            this.pnlExScore.TabIndex = 45;
            // 
            // pnlExSMinScore
            // 
            tBorderRenderStyle18.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            tBorderRenderStyle18.LineWidth = 1F;
            this.pnlExSMinScore.BorderRenderStyle = tBorderRenderStyle18;
            this.pnlExSMinScore.Controls.Add(this.tbSMinScore);
            this.pnlExSMinScore.Location = new System.Drawing.Point(224, 3);
            this.pnlExSMinScore.Name = "pnlExSMinScore";
            this.pnlExSMinScore.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlExSMinScore.Size = new System.Drawing.Size(60, 28);
            this.pnlExSMinScore.TabIndex = 18;
            // 
            // tbSMinScore
            // 
            this.tbSMinScore.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbSMinScore.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.tbSMinScore.Location = new System.Drawing.Point(2, 6);
            this.tbSMinScore.Name = "tbSMinScore";
            this.tbSMinScore.Size = new System.Drawing.Size(55, 16);
            this.tbSMinScore.TabIndex = 0;
            this.tbSMinScore.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbSMinScore.Validated += new System.EventHandler(this.TbSMinScore_Validated);
            // 
            // lblSSorceEnd
            // 
            this.lblSSorceEnd.AutoSize = true;
            this.lblSSorceEnd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblSSorceEnd.Location = new System.Drawing.Point(368, 9);
            this.lblSSorceEnd.Name = "lblSSorceEnd";
            this.lblSSorceEnd.Size = new System.Drawing.Size(20, 17);
            this.lblSSorceEnd.TabIndex = 21;
            this.lblSSorceEnd.Text = "）";
            // 
            // lblSJoiner
            // 
            this.lblSJoiner.AutoSize = true;
            this.lblSJoiner.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblSJoiner.Location = new System.Drawing.Point(287, 9);
            this.lblSJoiner.Name = "lblSJoiner";
            this.lblSJoiner.Size = new System.Drawing.Size(13, 17);
            this.lblSJoiner.TabIndex = 19;
            this.lblSJoiner.Text = "-";
            // 
            // lblSUnit
            // 
            this.lblSUnit.AutoSize = true;
            this.lblSUnit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblSUnit.Location = new System.Drawing.Point(187, 9);
            this.lblSUnit.Name = "lblSUnit";
            this.lblSUnit.Size = new System.Drawing.Size(32, 17);
            this.lblSUnit.TabIndex = 17;
            this.lblSUnit.Text = "分（";
            // 
            // lblSScore
            // 
            this.lblSScore.AutoSize = true;
            this.lblSScore.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblSScore.Location = new System.Drawing.Point(29, 9);
            this.lblSScore.Name = "lblSScore";
            this.lblSScore.Size = new System.Drawing.Size(72, 17);
            this.lblSScore.TabIndex = 15;
            this.lblSScore.Text = "分       值：";
            // 
            // lblScoreRange
            // 
            this.lblScoreRange.AutoSize = true;
            this.lblScoreRange.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblScoreRange.Location = new System.Drawing.Point(397, 9);
            this.lblScoreRange.Name = "lblScoreRange";
            this.lblScoreRange.Size = new System.Drawing.Size(44, 17);
            this.lblScoreRange.TabIndex = 15;
            this.lblScoreRange.Text = "范围：";
            this.lblScoreRange.Visible = false;
            // 
            // pnlExSScore
            // 
            tBorderRenderStyle19.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            tBorderRenderStyle19.LineWidth = 1F;
            this.pnlExSScore.BorderRenderStyle = tBorderRenderStyle19;
            this.pnlExSScore.Controls.Add(this.tbSScore);
            this.pnlExSScore.Location = new System.Drawing.Point(121, 3);
            this.pnlExSScore.Name = "pnlExSScore";
            this.pnlExSScore.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlExSScore.Size = new System.Drawing.Size(60, 28);
            this.pnlExSScore.TabIndex = 16;
            // 
            // tbSScore
            // 
            this.tbSScore.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbSScore.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.tbSScore.Location = new System.Drawing.Point(2, 6);
            this.tbSScore.Name = "tbSScore";
            this.tbSScore.Size = new System.Drawing.Size(55, 16);
            this.tbSScore.TabIndex = 0;
            this.tbSScore.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbSScore.TextChanged += new System.EventHandler(this.tbSScore_TextChanged);
            this.tbSScore.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TbSScore_KeyPress);
            this.tbSScore.Leave += new System.EventHandler(this.tbSScore_Leave);
            this.tbSScore.Validated += new System.EventHandler(this.TbSScore_Validated);
            // 
            // pnlExSMaxScore
            // 
            tBorderRenderStyle20.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            tBorderRenderStyle20.LineWidth = 1F;
            this.pnlExSMaxScore.BorderRenderStyle = tBorderRenderStyle20;
            this.pnlExSMaxScore.Controls.Add(this.tbSMaxScore);
            this.pnlExSMaxScore.Location = new System.Drawing.Point(305, 3);
            this.pnlExSMaxScore.Name = "pnlExSMaxScore";
            this.pnlExSMaxScore.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlExSMaxScore.Size = new System.Drawing.Size(60, 28);
            this.pnlExSMaxScore.TabIndex = 20;
            // 
            // tbSMaxScore
            // 
            this.tbSMaxScore.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbSMaxScore.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.tbSMaxScore.Location = new System.Drawing.Point(2, 6);
            this.tbSMaxScore.Name = "tbSMaxScore";
            this.tbSMaxScore.Size = new System.Drawing.Size(55, 16);
            this.tbSMaxScore.TabIndex = 0;
            this.tbSMaxScore.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbSMaxScore.Validated += new System.EventHandler(this.TbSMaxScore_Validated);
            // 
            // pnlExExpertGroup
            // 
            tBorderRenderStyle21.LineWidth = 0F;
            tBorderRenderStyle21.ShowBottomLine = false;
            tBorderRenderStyle21.ShowLeftLine = false;
            tBorderRenderStyle21.ShowRightLine = false;
            tBorderRenderStyle21.ShowTopLine = false;
            this.pnlExExpertGroup.BorderRenderStyle = tBorderRenderStyle21;
            this.pnlExExpertGroup.Controls.Add(this.cbxExpertGroup);
            this.pnlExExpertGroup.Controls.Add(this.label6);
            this.pnlExExpertGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExExpertGroup.Location = new System.Drawing.Point(0, 105);
            this.pnlExExpertGroup.Margin = new System.Windows.Forms.Padding(0);
            this.pnlExExpertGroup.Name = "pnlExExpertGroup";
            this.pnlExExpertGroup.Size = new System.Drawing.Size(968, 35);
            this.pnlExExpertGroup.TabIndex = 53;
            this.pnlExExpertGroup.Visible = false;
            // 
            // cbxExpertGroup
            // 
            this.cbxExpertGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxExpertGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbxExpertGroup.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbxExpertGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.cbxExpertGroup.FormattingEnabled = true;
            this.cbxExpertGroup.ItemHeight = 17;
            this.cbxExpertGroup.Location = new System.Drawing.Point(121, 5);
            this.cbxExpertGroup.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.cbxExpertGroup.Name = "cbxExpertGroup";
            this.cbxExpertGroup.Size = new System.Drawing.Size(210, 25);
            this.cbxExpertGroup.TabIndex = 1;
            this.cbxExpertGroup.SelectedIndexChanged += new System.EventHandler(this.CbxExpertGroup_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label6.Location = new System.Drawing.Point(29, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(72, 17);
            this.label6.TabIndex = 22;
            this.label6.Text = "分       组：";
            // 
            // pnlScoreFirmAptitude
            // 
            tBorderRenderStyle22.LineWidth = 0F;
            tBorderRenderStyle22.ShowBottomLine = false;
            tBorderRenderStyle22.ShowLeftLine = false;
            tBorderRenderStyle22.ShowRightLine = false;
            tBorderRenderStyle22.ShowTopLine = false;
            this.pnlScoreFirmAptitude.BorderRenderStyle = tBorderRenderStyle22;
            this.pnlScoreFirmAptitude.Controls.Add(this.cbxScoreFirmAptitude);
            this.pnlScoreFirmAptitude.Controls.Add(this.label33);
            this.pnlScoreFirmAptitude.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlScoreFirmAptitude.Location = new System.Drawing.Point(0, 70);
            this.pnlScoreFirmAptitude.Margin = new System.Windows.Forms.Padding(0);
            this.pnlScoreFirmAptitude.Name = "pnlScoreFirmAptitude";
            this.pnlScoreFirmAptitude.Size = new System.Drawing.Size(968, 35);
            this.pnlScoreFirmAptitude.TabIndex = 44;
            // 
            // cbxScoreFirmAptitude
            // 
            this.cbxScoreFirmAptitude.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxScoreFirmAptitude.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbxScoreFirmAptitude.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbxScoreFirmAptitude.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.cbxScoreFirmAptitude.FormattingEnabled = true;
            this.cbxScoreFirmAptitude.ItemHeight = 17;
            this.cbxScoreFirmAptitude.Location = new System.Drawing.Point(121, 5);
            this.cbxScoreFirmAptitude.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.cbxScoreFirmAptitude.Name = "cbxScoreFirmAptitude";
            this.cbxScoreFirmAptitude.Size = new System.Drawing.Size(210, 25);
            this.cbxScoreFirmAptitude.TabIndex = 1;
            this.cbxScoreFirmAptitude.SelectedIndexChanged += new System.EventHandler(this.CbxScoreFirmAptitude_SelectedIndexChanged);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label33.Location = new System.Drawing.Point(33, 9);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(68, 17);
            this.label33.TabIndex = 22;
            this.label33.Text = "企业资质：";
            // 
            // pnlExScoreFactorType
            // 
            tBorderRenderStyle23.LineWidth = 0F;
            tBorderRenderStyle23.ShowBottomLine = false;
            tBorderRenderStyle23.ShowLeftLine = false;
            tBorderRenderStyle23.ShowRightLine = false;
            tBorderRenderStyle23.ShowTopLine = false;
            this.pnlExScoreFactorType.BorderRenderStyle = tBorderRenderStyle23;
            this.pnlExScoreFactorType.Controls.Add(this.cbxScoreFactorType);
            this.pnlExScoreFactorType.Controls.Add(this.label27);
            this.pnlExScoreFactorType.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExScoreFactorType.Location = new System.Drawing.Point(0, 35);
            this.pnlExScoreFactorType.Margin = new System.Windows.Forms.Padding(0);
            this.pnlExScoreFactorType.Name = "pnlExScoreFactorType";
            this.pnlExScoreFactorType.Size = new System.Drawing.Size(968, 35);
            this.pnlExScoreFactorType.TabIndex = 43;
            this.pnlExScoreFactorType.Visible = false;
            // 
            // cbxScoreFactorType
            // 
            this.cbxScoreFactorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxScoreFactorType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbxScoreFactorType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbxScoreFactorType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.cbxScoreFactorType.FormattingEnabled = true;
            this.cbxScoreFactorType.ItemHeight = 17;
            this.cbxScoreFactorType.Location = new System.Drawing.Point(121, 5);
            this.cbxScoreFactorType.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.cbxScoreFactorType.Name = "cbxScoreFactorType";
            this.cbxScoreFactorType.Size = new System.Drawing.Size(210, 25);
            this.cbxScoreFactorType.TabIndex = 1;
            this.cbxScoreFactorType.SelectedIndexChanged += new System.EventHandler(this.CbxScoreFactorType_SelectedIndexChanged);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label27.Location = new System.Drawing.Point(33, 9);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(68, 17);
            this.label27.TabIndex = 22;
            this.label27.Text = "指标类型：";
            // 
            // pnlExFactorName
            // 
            tBorderRenderStyle24.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle24.LineWidth = 1F;
            tBorderRenderStyle24.ShowBottomLine = false;
            tBorderRenderStyle24.ShowLeftLine = false;
            tBorderRenderStyle24.ShowRightLine = false;
            tBorderRenderStyle24.ShowTopLine = false;
            this.pnlExFactorName.BorderRenderStyle = tBorderRenderStyle24;
            this.pnlExFactorName.Controls.Add(this.pnlExSName);
            this.pnlExFactorName.Controls.Add(this.lblSName);
            this.pnlExFactorName.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExFactorName.Location = new System.Drawing.Point(0, 0);
            this.pnlExFactorName.Margin = new System.Windows.Forms.Padding(0);
            this.pnlExFactorName.Name = "pnlExFactorName";
            this.pnlExFactorName.Size = new System.Drawing.Size(968, 35);
            this.pnlExFactorName.TabIndex = 42;
            // 
            // pnlExSName
            // 
            this.pnlExSName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            tBorderRenderStyle25.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            tBorderRenderStyle25.LineWidth = 1F;
            this.pnlExSName.BorderRenderStyle = tBorderRenderStyle25;
            this.pnlExSName.Controls.Add(this.tbSName);
            this.pnlExSName.Location = new System.Drawing.Point(121, 3);
            this.pnlExSName.Name = "pnlExSName";
            this.pnlExSName.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlExSName.Size = new System.Drawing.Size(830, 28);
            this.pnlExSName.TabIndex = 8;
            // 
            // tbSName
            // 
            this.tbSName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbSName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.tbSName.Location = new System.Drawing.Point(1, 6);
            this.tbSName.MaxLength = 200;
            this.tbSName.Name = "tbSName";
            this.tbSName.Size = new System.Drawing.Size(828, 16);
            this.tbSName.TabIndex = 0;
            this.tbSName.Validated += new System.EventHandler(this.TbSName_Validated);
            // 
            // lblSName
            // 
            this.lblSName.AutoSize = true;
            this.lblSName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblSName.Location = new System.Drawing.Point(33, 9);
            this.lblSName.Name = "lblSName";
            this.lblSName.Size = new System.Drawing.Size(68, 17);
            this.lblSName.TabIndex = 0;
            this.lblSName.Text = "指标名称：";
            // 
            // pnlExScoreFactorBottom
            // 
            this.pnlExScoreFactorBottom.AutoScroll = true;
            tBorderRenderStyle26.LineWidth = 1F;
            tBorderRenderStyle26.ShowBottomLine = false;
            tBorderRenderStyle26.ShowLeftLine = false;
            tBorderRenderStyle26.ShowRightLine = false;
            tBorderRenderStyle26.ShowTopLine = false;
            this.pnlExScoreFactorBottom.BorderRenderStyle = tBorderRenderStyle26;
            this.pnlExScoreFactorBottom.Controls.Add(this.btnScoreFOk);
            this.pnlExScoreFactorBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlExScoreFactorBottom.Location = new System.Drawing.Point(0, 542);
            this.pnlExScoreFactorBottom.Name = "pnlExScoreFactorBottom";
            this.pnlExScoreFactorBottom.Size = new System.Drawing.Size(985, 40);
            this.pnlExScoreFactorBottom.TabIndex = 32;
            // 
            // btnScoreFOk
            // 
            this.btnScoreFOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnScoreFOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(92)))), ((int)(((byte)(219)))));
            this.btnScoreFOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnScoreFOk.FlatAppearance.BorderSize = 0;
            this.btnScoreFOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnScoreFOk.ForeColor = System.Drawing.Color.White;
            this.btnScoreFOk.Location = new System.Drawing.Point(455, 2);
            this.btnScoreFOk.Margin = new System.Windows.Forms.Padding(1);
            this.btnScoreFOk.Name = "btnScoreFOk";
            this.btnScoreFOk.Size = new System.Drawing.Size(75, 27);
            this.btnScoreFOk.TabIndex = 30;
            this.btnScoreFOk.Text = "保存";
            this.btnScoreFOk.UseVisualStyleBackColor = false;
            this.btnScoreFOk.Click += new System.EventHandler(this.btnScoreFOk_Click);
            // 
            // headerFormatStyle
            // 
            headerStateStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            headerStateStyle1.ForeColor = System.Drawing.Color.Black;
            this.headerFormatStyle.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            headerStateStyle2.ForeColor = System.Drawing.Color.Black;
            headerStateStyle2.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.headerFormatStyle.Normal = headerStateStyle2;
            this.headerFormatStyle.Pressed = headerStateStyle3;
            // 
            // CtrlScoreFactor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlExScoreFactor);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CtrlScoreFactor";
            this.Size = new System.Drawing.Size(1005, 582);
            this.pnlExScoreFactor.ResumeLayout(false);
            this.pnlExScoreFactorMain.ResumeLayout(false);
            this.pnlExDescription.ResumeLayout(false);
            this.pnlExDescription.PerformLayout();
            this.pnlExSDescription.ResumeLayout(false);
            this.pnlEvlPoint.ResumeLayout(false);
            this.pnlEvlPoint.PerformLayout();
            this.pnlExSocreIntelligenceBid.ResumeLayout(false);
            this.pnlExSocreIntelligenceBid.PerformLayout();
            this.pnlExScoreWay.ResumeLayout(false);
            this.pnlExScoreWay.PerformLayout();
            this.pnlScoreWayAdd.ResumeLayout(false);
            this.pnlScoreWayAdd.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvScoreWay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picScoreWayUpdate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picScoreWayAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picScoreWayDelete)).EndInit();
            this.pnlScoreWay.ResumeLayout(false);
            this.pnlScoreWay.PerformLayout();
            this.pnlConsistencyCheck.ResumeLayout(false);
            this.pnlConsistencyCheck.PerformLayout();
            this.pnlExOptional.ResumeLayout(false);
            this.pnlExOptional.PerformLayout();
            this.pnlExSOptional.ResumeLayout(false);
            this.pnlExSOptional.PerformLayout();
            this.pnlExWeight.ResumeLayout(false);
            this.pnlExWeight.PerformLayout();
            this.pnlExSWeights.ResumeLayout(false);
            this.pnlExSWeights.PerformLayout();
            this.pnlExScore.ResumeLayout(false);
            this.pnlExScore.PerformLayout();
            this.pnlExSMinScore.ResumeLayout(false);
            this.pnlExSMinScore.PerformLayout();
            this.pnlExSScore.ResumeLayout(false);
            this.pnlExSScore.PerformLayout();
            this.pnlExSMaxScore.ResumeLayout(false);
            this.pnlExSMaxScore.PerformLayout();
            this.pnlExExpertGroup.ResumeLayout(false);
            this.pnlExExpertGroup.PerformLayout();
            this.pnlScoreFirmAptitude.ResumeLayout(false);
            this.pnlScoreFirmAptitude.PerformLayout();
            this.pnlExScoreFactorType.ResumeLayout(false);
            this.pnlExScoreFactorType.PerformLayout();
            this.pnlExFactorName.ResumeLayout(false);
            this.pnlExFactorName.PerformLayout();
            this.pnlExSName.ResumeLayout(false);
            this.pnlExSName.PerformLayout();
            this.pnlExScoreFactorBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public Comm.Controls.VCL.PanelEx pnlExScoreFactor;
        public Comm.Controls.VCL.PanelEx pnlExScoreFactorMain;
        public Comm.Controls.VCL.PanelEx pnlExDescription;
        public System.Windows.Forms.Label lblSDescription;
        public System.Windows.Forms.Label lblSDisplayResponse;
        public Comm.Controls.VCL.PanelEx pnlExSDescription;
        public System.Windows.Forms.RichTextBox rtbSDescription;
        public System.Windows.Forms.CheckBox cbSDisplayResponse;
        public System.Windows.Forms.ComboBox cbSResponseTemplate;
        public Comm.Controls.VCL.PanelEx pnlEvlPoint;
        public System.Windows.Forms.Label label35;
        public System.Windows.Forms.Label label36;
        public Comm.Controls.VCL.PanelEx pnlEvaluationPoint;
        public System.Windows.Forms.CheckBox checkBox1;
        public System.Windows.Forms.ComboBox comboBox1;
        public Comm.Controls.VCL.PanelEx pnlExSocreIntelligenceBid;
        public System.Windows.Forms.Label lbScoreIntelligenceBidDelete;
        public System.Windows.Forms.Label lbScoreIntelligenceBidLink;
        public System.Windows.Forms.Label ptScoreIntelligenceBidLink;
        public System.Windows.Forms.Label label28;
        public Comm.Controls.VCL.PanelEx pnlExScoreWay;
        private Comm.Controls.VCL.PanelEx panelEx19;
        public Comm.Controls.VCL.PanelEx pnlScoreWayAdd;
        private ObjectListViewEx.ObjectListView olvScoreWay;
        public System.Windows.Forms.Label lbScoreWayDown;
        public System.Windows.Forms.Label lbScoreWayUp;
        public System.Windows.Forms.PictureBox picScoreWayUpdate;
        public System.Windows.Forms.PictureBox picScoreWayAdd;
        public System.Windows.Forms.PictureBox picScoreWayDelete;
        public System.Windows.Forms.Label lbScoreWayDelete;
        public System.Windows.Forms.Label lbScoreWayUpdate;
        public System.Windows.Forms.Label lbScoreWayAdd;
        public System.Windows.Forms.Label label30;
        public SourceGrid.Grid gridScoreWay;
        public Comm.Controls.VCL.PanelEx pnlScoreWay;
        public System.Windows.Forms.RadioButton rbIntelligenceBid;
        public System.Windows.Forms.RadioButton rbObjectivity;
        public System.Windows.Forms.Label label29;
        public System.Windows.Forms.RadioButton rbSubjective;
        public Comm.Controls.VCL.PanelEx pnlConsistencyCheck;
        public System.Windows.Forms.RadioButton rbSNo;
        public System.Windows.Forms.Label lblSConsistencyCheck;
        public System.Windows.Forms.RadioButton rbSYes;
        public System.Windows.Forms.Label lblSConsistencyCheckPromtp;
        public Comm.Controls.VCL.PanelEx pnlExOptional;
        public Comm.Controls.VCL.PanelEx pnlExSOptional;
        public System.Windows.Forms.TextBox tbSOptional;
        public System.Windows.Forms.Label lblSOptional;
        public Comm.Controls.VCL.PanelEx pnlExWeight;
        public Comm.Controls.VCL.PanelEx pnlExSWeights;
        public System.Windows.Forms.TextBox tbSWeights;
        public System.Windows.Forms.Label lblWeightRange;
        public System.Windows.Forms.Label lblSWeights;
        public System.Windows.Forms.Label label1;
        public Comm.Controls.VCL.PanelEx pnlExScore;
        public Comm.Controls.VCL.PanelEx pnlExSMinScore;
        public System.Windows.Forms.TextBox tbSMinScore;
        public System.Windows.Forms.Label lblSSorceEnd;
        public System.Windows.Forms.Label lblSJoiner;
        public System.Windows.Forms.Label lblSUnit;
        public System.Windows.Forms.Label lblSScore;
        public System.Windows.Forms.Label lblScoreRange;
        public Comm.Controls.VCL.PanelEx pnlExSScore;
        public System.Windows.Forms.TextBox tbSScore;
        public Comm.Controls.VCL.PanelEx pnlExSMaxScore;
        public System.Windows.Forms.TextBox tbSMaxScore;
        public Comm.Controls.VCL.PanelEx pnlExExpertGroup;
        public System.Windows.Forms.ComboBox cbxExpertGroup;
        public System.Windows.Forms.Label label6;
        public Comm.Controls.VCL.PanelEx pnlScoreFirmAptitude;
        public System.Windows.Forms.ComboBox cbxScoreFirmAptitude;
        public System.Windows.Forms.Label label33;
        public Comm.Controls.VCL.PanelEx pnlExScoreFactorType;
        public System.Windows.Forms.ComboBox cbxScoreFactorType;
        public System.Windows.Forms.Label label27;
        public Comm.Controls.VCL.PanelEx pnlExFactorName;
        public Comm.Controls.VCL.PanelEx pnlExSName;
        public System.Windows.Forms.TextBox tbSName;
        public System.Windows.Forms.Label lblSName;
        public Comm.Controls.VCL.PanelEx pnlExScoreFactorBottom;
        public System.Windows.Forms.Button btnScoreFOk;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle;
    }
}
