namespace WELRITEC.StructuralIndicators
{
    partial class CtrlComplianceFactor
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle11 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle12 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlExComplianceFactors = new Comm.Controls.VCL.PanelEx();
            this.pnlCFactorsMain = new Comm.Controls.VCL.PanelEx();
            this.pnlComInstruction = new Comm.Controls.VCL.PanelEx();
            this.pnlExCDescription = new Comm.Controls.VCL.PanelEx();
            this.rtbCDescription = new System.Windows.Forms.RichTextBox();
            this.lblCDescription = new System.Windows.Forms.Label();
            this.pnlComCheck = new Comm.Controls.VCL.PanelEx();
            this.lblCConsistencyCheckPromtp = new System.Windows.Forms.Label();
            this.rbCNo = new System.Windows.Forms.RadioButton();
            this.rbCYes = new System.Windows.Forms.RadioButton();
            this.lblCConsistencyCheck = new System.Windows.Forms.Label();
            this.pnlComOption = new Comm.Controls.VCL.PanelEx();
            this.txtCOptionPrompt = new System.Windows.Forms.TextBox();
            this.lblCOptionPrompt = new System.Windows.Forms.Label();
            this.pnlExCOption = new Comm.Controls.VCL.PanelEx();
            this.tbCOption = new System.Windows.Forms.TextBox();
            this.lblCOption = new System.Windows.Forms.Label();
            this.pnlCFirmAptitude = new Comm.Controls.VCL.PanelEx();
            this.cbxCFirmaptitude = new System.Windows.Forms.ComboBox();
            this.label31 = new System.Windows.Forms.Label();
            this.pnlComType = new Comm.Controls.VCL.PanelEx();
            this.cbxCFactorType = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.pnlComName = new Comm.Controls.VCL.PanelEx();
            this.pnlExCName = new Comm.Controls.VCL.PanelEx();
            this.tbCName = new System.Windows.Forms.TextBox();
            this.lblCName = new System.Windows.Forms.Label();
            this.pnlCFactorsBottom = new Comm.Controls.VCL.PanelEx();
            this.btnComplianceFOK = new System.Windows.Forms.Button();
            this.pnlExComplianceFactors.SuspendLayout();
            this.pnlCFactorsMain.SuspendLayout();
            this.pnlComInstruction.SuspendLayout();
            this.pnlExCDescription.SuspendLayout();
            this.pnlComCheck.SuspendLayout();
            this.pnlComOption.SuspendLayout();
            this.pnlExCOption.SuspendLayout();
            this.pnlCFirmAptitude.SuspendLayout();
            this.pnlComType.SuspendLayout();
            this.pnlComName.SuspendLayout();
            this.pnlExCName.SuspendLayout();
            this.pnlCFactorsBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlExComplianceFactors
            // 
            this.pnlExComplianceFactors.AutoScroll = true;
            this.pnlExComplianceFactors.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlExComplianceFactors.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlExComplianceFactors.Controls.Add(this.pnlCFactorsMain);
            this.pnlExComplianceFactors.Controls.Add(this.pnlCFactorsBottom);
            this.pnlExComplianceFactors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExComplianceFactors.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlExComplianceFactors.Location = new System.Drawing.Point(0, 0);
            this.pnlExComplianceFactors.Name = "pnlExComplianceFactors";
            this.pnlExComplianceFactors.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.pnlExComplianceFactors.Size = new System.Drawing.Size(848, 559);
            this.pnlExComplianceFactors.TabIndex = 9;
            // 
            // pnlCFactorsMain
            // 
            this.pnlCFactorsMain.AutoScroll = true;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlCFactorsMain.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlCFactorsMain.Controls.Add(this.pnlComInstruction);
            this.pnlCFactorsMain.Controls.Add(this.pnlComCheck);
            this.pnlCFactorsMain.Controls.Add(this.pnlComOption);
            this.pnlCFactorsMain.Controls.Add(this.pnlCFirmAptitude);
            this.pnlCFactorsMain.Controls.Add(this.pnlComType);
            this.pnlCFactorsMain.Controls.Add(this.pnlComName);
            this.pnlCFactorsMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCFactorsMain.Location = new System.Drawing.Point(0, 0);
            this.pnlCFactorsMain.Name = "pnlCFactorsMain";
            this.pnlCFactorsMain.Size = new System.Drawing.Size(828, 519);
            this.pnlCFactorsMain.TabIndex = 335;
            // 
            // pnlComInstruction
            // 
            this.pnlComInstruction.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineWidth = 0F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlComInstruction.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlComInstruction.Controls.Add(this.pnlExCDescription);
            this.pnlComInstruction.Controls.Add(this.lblCDescription);
            this.pnlComInstruction.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlComInstruction.Location = new System.Drawing.Point(0, 175);
            this.pnlComInstruction.Margin = new System.Windows.Forms.Padding(0);
            this.pnlComInstruction.Name = "pnlComInstruction";
            this.pnlComInstruction.Size = new System.Drawing.Size(828, 130);
            this.pnlComInstruction.TabIndex = 346;
            // 
            // pnlExCDescription
            // 
            this.pnlExCDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            tBorderRenderStyle4.LineWidth = 1F;
            this.pnlExCDescription.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlExCDescription.Controls.Add(this.rtbCDescription);
            this.pnlExCDescription.Location = new System.Drawing.Point(121, 5);
            this.pnlExCDescription.Name = "pnlExCDescription";
            this.pnlExCDescription.Padding = new System.Windows.Forms.Padding(1);
            this.pnlExCDescription.Size = new System.Drawing.Size(673, 121);
            this.pnlExCDescription.TabIndex = 16;
            // 
            // rtbCDescription
            // 
            this.rtbCDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbCDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbCDescription.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.rtbCDescription.Location = new System.Drawing.Point(1, 1);
            this.rtbCDescription.MaxLength = 2000;
            this.rtbCDescription.Name = "rtbCDescription";
            this.rtbCDescription.Size = new System.Drawing.Size(671, 119);
            this.rtbCDescription.TabIndex = 0;
            this.rtbCDescription.Text = "";
            this.rtbCDescription.Validated += new System.EventHandler(this.RtbCDescription_Validated);
            // 
            // lblCDescription
            // 
            this.lblCDescription.AutoSize = true;
            this.lblCDescription.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblCDescription.Location = new System.Drawing.Point(33, 7);
            this.lblCDescription.Name = "lblCDescription";
            this.lblCDescription.Size = new System.Drawing.Size(68, 17);
            this.lblCDescription.TabIndex = 15;
            this.lblCDescription.Text = "评审说明：";
            // 
            // pnlComCheck
            // 
            this.pnlComCheck.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle5.LineWidth = 0F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlComCheck.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlComCheck.Controls.Add(this.lblCConsistencyCheckPromtp);
            this.pnlComCheck.Controls.Add(this.rbCNo);
            this.pnlComCheck.Controls.Add(this.rbCYes);
            this.pnlComCheck.Controls.Add(this.lblCConsistencyCheck);
            this.pnlComCheck.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlComCheck.Location = new System.Drawing.Point(0, 140);
            this.pnlComCheck.Margin = new System.Windows.Forms.Padding(0);
            this.pnlComCheck.Name = "pnlComCheck";
            this.pnlComCheck.Size = new System.Drawing.Size(828, 35);
            this.pnlComCheck.TabIndex = 345;
            // 
            // lblCConsistencyCheckPromtp
            // 
            this.lblCConsistencyCheckPromtp.AutoSize = true;
            this.lblCConsistencyCheckPromtp.ForeColor = System.Drawing.Color.Gray;
            this.lblCConsistencyCheckPromtp.Location = new System.Drawing.Point(272, 9);
            this.lblCConsistencyCheckPromtp.Name = "lblCConsistencyCheckPromtp";
            this.lblCConsistencyCheckPromtp.Size = new System.Drawing.Size(188, 17);
            this.lblCConsistencyCheckPromtp.TabIndex = 17;
            this.lblCConsistencyCheckPromtp.Text = "检查所有专家评审结果是否一致！";
            // 
            // rbCNo
            // 
            this.rbCNo.AutoSize = true;
            this.rbCNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.rbCNo.Location = new System.Drawing.Point(171, 7);
            this.rbCNo.Name = "rbCNo";
            this.rbCNo.Size = new System.Drawing.Size(38, 21);
            this.rbCNo.TabIndex = 16;
            this.rbCNo.Text = "否";
            this.rbCNo.UseVisualStyleBackColor = true;
            // 
            // rbCYes
            // 
            this.rbCYes.AutoSize = true;
            this.rbCYes.Checked = true;
            this.rbCYes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.rbCYes.Location = new System.Drawing.Point(121, 7);
            this.rbCYes.Name = "rbCYes";
            this.rbCYes.Size = new System.Drawing.Size(38, 21);
            this.rbCYes.TabIndex = 15;
            this.rbCYes.TabStop = true;
            this.rbCYes.Text = "是";
            this.rbCYes.UseVisualStyleBackColor = true;
            this.rbCYes.CheckedChanged += new System.EventHandler(this.RbCYes_CheckedChanged);
            // 
            // lblCConsistencyCheck
            // 
            this.lblCConsistencyCheck.AutoSize = true;
            this.lblCConsistencyCheck.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblCConsistencyCheck.Location = new System.Drawing.Point(21, 9);
            this.lblCConsistencyCheck.Name = "lblCConsistencyCheck";
            this.lblCConsistencyCheck.Size = new System.Drawing.Size(80, 17);
            this.lblCConsistencyCheck.TabIndex = 14;
            this.lblCConsistencyCheck.Text = "一致性检查：";
            // 
            // pnlComOption
            // 
            this.pnlComOption.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle6.LineWidth = 0F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.pnlComOption.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlComOption.Controls.Add(this.txtCOptionPrompt);
            this.pnlComOption.Controls.Add(this.lblCOptionPrompt);
            this.pnlComOption.Controls.Add(this.pnlExCOption);
            this.pnlComOption.Controls.Add(this.lblCOption);
            this.pnlComOption.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlComOption.Location = new System.Drawing.Point(0, 105);
            this.pnlComOption.Margin = new System.Windows.Forms.Padding(0);
            this.pnlComOption.Name = "pnlComOption";
            this.pnlComOption.Size = new System.Drawing.Size(828, 35);
            this.pnlComOption.TabIndex = 344;
            // 
            // txtCOptionPrompt
            // 
            this.txtCOptionPrompt.BackColor = System.Drawing.Color.White;
            this.txtCOptionPrompt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCOptionPrompt.ForeColor = System.Drawing.Color.Gray;
            this.txtCOptionPrompt.Location = new System.Drawing.Point(272, 9);
            this.txtCOptionPrompt.Name = "txtCOptionPrompt";
            this.txtCOptionPrompt.ReadOnly = true;
            this.txtCOptionPrompt.Size = new System.Drawing.Size(339, 16);
            this.txtCOptionPrompt.TabIndex = 337;
            this.txtCOptionPrompt.Text = "如“符合,不符合”,或“√,×” 默认为“符合,不符合”";
            // 
            // lblCOptionPrompt
            // 
            this.lblCOptionPrompt.AutoSize = true;
            this.lblCOptionPrompt.ForeColor = System.Drawing.Color.Gray;
            this.lblCOptionPrompt.Location = new System.Drawing.Point(272, 12);
            this.lblCOptionPrompt.Name = "lblCOptionPrompt";
            this.lblCOptionPrompt.Size = new System.Drawing.Size(293, 17);
            this.lblCOptionPrompt.TabIndex = 336;
            this.lblCOptionPrompt.Text = "如“符合,不符合”,或“√,×” 默认为“符合,不符合”";
            this.lblCOptionPrompt.Visible = false;
            // 
            // pnlExCOption
            // 
            tBorderRenderStyle7.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            tBorderRenderStyle7.LineWidth = 1F;
            this.pnlExCOption.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlExCOption.Controls.Add(this.tbCOption);
            this.pnlExCOption.Location = new System.Drawing.Point(121, 3);
            this.pnlExCOption.Name = "pnlExCOption";
            this.pnlExCOption.Size = new System.Drawing.Size(145, 28);
            this.pnlExCOption.TabIndex = 335;
            // 
            // tbCOption
            // 
            this.tbCOption.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbCOption.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbCOption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.tbCOption.Location = new System.Drawing.Point(2, 6);
            this.tbCOption.Name = "tbCOption";
            this.tbCOption.Size = new System.Drawing.Size(141, 16);
            this.tbCOption.TabIndex = 0;
            this.tbCOption.Validated += new System.EventHandler(this.TbCOption_Validated);
            // 
            // lblCOption
            // 
            this.lblCOption.AutoSize = true;
            this.lblCOption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblCOption.Location = new System.Drawing.Point(33, 9);
            this.lblCOption.Name = "lblCOption";
            this.lblCOption.Size = new System.Drawing.Size(68, 17);
            this.lblCOption.TabIndex = 334;
            this.lblCOption.Text = "评审选项：";
            // 
            // pnlCFirmAptitude
            // 
            this.pnlCFirmAptitude.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle8.LineWidth = 0F;
            tBorderRenderStyle8.ShowBottomLine = false;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowRightLine = false;
            tBorderRenderStyle8.ShowTopLine = false;
            this.pnlCFirmAptitude.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlCFirmAptitude.Controls.Add(this.cbxCFirmaptitude);
            this.pnlCFirmAptitude.Controls.Add(this.label31);
            this.pnlCFirmAptitude.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCFirmAptitude.Location = new System.Drawing.Point(0, 70);
            this.pnlCFirmAptitude.Margin = new System.Windows.Forms.Padding(0);
            this.pnlCFirmAptitude.Name = "pnlCFirmAptitude";
            this.pnlCFirmAptitude.Size = new System.Drawing.Size(828, 35);
            this.pnlCFirmAptitude.TabIndex = 343;
            // 
            // cbxCFirmaptitude
            // 
            this.cbxCFirmaptitude.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCFirmaptitude.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbxCFirmaptitude.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbxCFirmaptitude.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.cbxCFirmaptitude.FormattingEnabled = true;
            this.cbxCFirmaptitude.ItemHeight = 17;
            this.cbxCFirmaptitude.Location = new System.Drawing.Point(121, 5);
            this.cbxCFirmaptitude.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.cbxCFirmaptitude.Name = "cbxCFirmaptitude";
            this.cbxCFirmaptitude.Size = new System.Drawing.Size(210, 25);
            this.cbxCFirmaptitude.TabIndex = 1;
            this.cbxCFirmaptitude.SelectedIndexChanged += new System.EventHandler(this.CbxCFirmaptitude_SelectedIndexChanged);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label31.Location = new System.Drawing.Point(33, 9);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(68, 17);
            this.label31.TabIndex = 22;
            this.label31.Text = "企业资质：";
            // 
            // pnlComType
            // 
            this.pnlComType.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle9.LineWidth = 0F;
            tBorderRenderStyle9.ShowBottomLine = false;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowRightLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.pnlComType.BorderRenderStyle = tBorderRenderStyle9;
            this.pnlComType.Controls.Add(this.cbxCFactorType);
            this.pnlComType.Controls.Add(this.label32);
            this.pnlComType.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlComType.Location = new System.Drawing.Point(0, 35);
            this.pnlComType.Margin = new System.Windows.Forms.Padding(0);
            this.pnlComType.Name = "pnlComType";
            this.pnlComType.Size = new System.Drawing.Size(828, 35);
            this.pnlComType.TabIndex = 342;
            this.pnlComType.Visible = false;
            // 
            // cbxCFactorType
            // 
            this.cbxCFactorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCFactorType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbxCFactorType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbxCFactorType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.cbxCFactorType.FormattingEnabled = true;
            this.cbxCFactorType.ItemHeight = 17;
            this.cbxCFactorType.Location = new System.Drawing.Point(121, 5);
            this.cbxCFactorType.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.cbxCFactorType.Name = "cbxCFactorType";
            this.cbxCFactorType.Size = new System.Drawing.Size(210, 25);
            this.cbxCFactorType.TabIndex = 1;
            this.cbxCFactorType.SelectedIndexChanged += new System.EventHandler(this.CbxCFactorType_SelectedIndexChanged);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label32.Location = new System.Drawing.Point(33, 9);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(68, 17);
            this.label32.TabIndex = 22;
            this.label32.Text = "指标类型：";
            // 
            // pnlComName
            // 
            this.pnlComName.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle10.LineWidth = 0F;
            tBorderRenderStyle10.ShowBottomLine = false;
            tBorderRenderStyle10.ShowLeftLine = false;
            tBorderRenderStyle10.ShowRightLine = false;
            tBorderRenderStyle10.ShowTopLine = false;
            this.pnlComName.BorderRenderStyle = tBorderRenderStyle10;
            this.pnlComName.Controls.Add(this.pnlExCName);
            this.pnlComName.Controls.Add(this.lblCName);
            this.pnlComName.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlComName.Location = new System.Drawing.Point(0, 0);
            this.pnlComName.Margin = new System.Windows.Forms.Padding(0);
            this.pnlComName.Name = "pnlComName";
            this.pnlComName.Size = new System.Drawing.Size(828, 35);
            this.pnlComName.TabIndex = 341;
            // 
            // pnlExCName
            // 
            this.pnlExCName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlExCName.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle11.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            tBorderRenderStyle11.LineWidth = 1F;
            this.pnlExCName.BorderRenderStyle = tBorderRenderStyle11;
            this.pnlExCName.Controls.Add(this.tbCName);
            this.pnlExCName.Location = new System.Drawing.Point(121, 3);
            this.pnlExCName.Name = "pnlExCName";
            this.pnlExCName.Size = new System.Drawing.Size(673, 28);
            this.pnlExCName.TabIndex = 10;
            // 
            // tbCName
            // 
            this.tbCName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCName.BackColor = System.Drawing.Color.White;
            this.tbCName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbCName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbCName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.tbCName.Location = new System.Drawing.Point(2, 6);
            this.tbCName.MaxLength = 200;
            this.tbCName.Name = "tbCName";
            this.tbCName.Size = new System.Drawing.Size(669, 16);
            this.tbCName.TabIndex = 0;
            this.tbCName.Validated += new System.EventHandler(this.TbCName_Validated);
            // 
            // lblCName
            // 
            this.lblCName.AutoSize = true;
            this.lblCName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblCName.Location = new System.Drawing.Point(33, 9);
            this.lblCName.Name = "lblCName";
            this.lblCName.Size = new System.Drawing.Size(68, 17);
            this.lblCName.TabIndex = 9;
            this.lblCName.Text = "指标名称：";
            // 
            // pnlCFactorsBottom
            // 
            tBorderRenderStyle12.LineWidth = 1F;
            tBorderRenderStyle12.ShowBottomLine = false;
            tBorderRenderStyle12.ShowLeftLine = false;
            tBorderRenderStyle12.ShowRightLine = false;
            tBorderRenderStyle12.ShowTopLine = false;
            this.pnlCFactorsBottom.BorderRenderStyle = tBorderRenderStyle12;
            this.pnlCFactorsBottom.Controls.Add(this.btnComplianceFOK);
            this.pnlCFactorsBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlCFactorsBottom.Location = new System.Drawing.Point(0, 519);
            this.pnlCFactorsBottom.Name = "pnlCFactorsBottom";
            this.pnlCFactorsBottom.Size = new System.Drawing.Size(828, 40);
            this.pnlCFactorsBottom.TabIndex = 334;
            // 
            // btnComplianceFOK
            // 
            this.btnComplianceFOK.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnComplianceFOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(92)))), ((int)(((byte)(219)))));
            this.btnComplianceFOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnComplianceFOK.FlatAppearance.BorderSize = 0;
            this.btnComplianceFOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnComplianceFOK.ForeColor = System.Drawing.Color.White;
            this.btnComplianceFOK.Location = new System.Drawing.Point(377, 2);
            this.btnComplianceFOK.Margin = new System.Windows.Forms.Padding(1);
            this.btnComplianceFOK.Name = "btnComplianceFOK";
            this.btnComplianceFOK.Size = new System.Drawing.Size(75, 27);
            this.btnComplianceFOK.TabIndex = 31;
            this.btnComplianceFOK.Text = "保存";
            this.btnComplianceFOK.UseVisualStyleBackColor = false;
            this.btnComplianceFOK.Click += new System.EventHandler(this.btnComplianceFOK_Click);
            // 
            // CtrlComplianceFactor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlExComplianceFactors);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CtrlComplianceFactor";
            this.Size = new System.Drawing.Size(848, 559);
            this.pnlExComplianceFactors.ResumeLayout(false);
            this.pnlCFactorsMain.ResumeLayout(false);
            this.pnlComInstruction.ResumeLayout(false);
            this.pnlComInstruction.PerformLayout();
            this.pnlExCDescription.ResumeLayout(false);
            this.pnlComCheck.ResumeLayout(false);
            this.pnlComCheck.PerformLayout();
            this.pnlComOption.ResumeLayout(false);
            this.pnlComOption.PerformLayout();
            this.pnlExCOption.ResumeLayout(false);
            this.pnlExCOption.PerformLayout();
            this.pnlCFirmAptitude.ResumeLayout(false);
            this.pnlCFirmAptitude.PerformLayout();
            this.pnlComType.ResumeLayout(false);
            this.pnlComType.PerformLayout();
            this.pnlComName.ResumeLayout(false);
            this.pnlComName.PerformLayout();
            this.pnlExCName.ResumeLayout(false);
            this.pnlExCName.PerformLayout();
            this.pnlCFactorsBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public Comm.Controls.VCL.PanelEx pnlExComplianceFactors;
        public Comm.Controls.VCL.PanelEx pnlCFactorsMain;
        public Comm.Controls.VCL.PanelEx pnlComInstruction;
        public Comm.Controls.VCL.PanelEx pnlExCDescription;
        public System.Windows.Forms.RichTextBox rtbCDescription;
        public System.Windows.Forms.Label lblCDescription;
        public Comm.Controls.VCL.PanelEx pnlComCheck;
        public System.Windows.Forms.Label lblCConsistencyCheckPromtp;
        public System.Windows.Forms.RadioButton rbCNo;
        public System.Windows.Forms.RadioButton rbCYes;
        public System.Windows.Forms.Label lblCConsistencyCheck;
        public Comm.Controls.VCL.PanelEx pnlComOption;
        public System.Windows.Forms.TextBox txtCOptionPrompt;
        public System.Windows.Forms.Label lblCOptionPrompt;
        public Comm.Controls.VCL.PanelEx pnlExCOption;
        public System.Windows.Forms.TextBox tbCOption;
        public System.Windows.Forms.Label lblCOption;
        public Comm.Controls.VCL.PanelEx pnlCFirmAptitude;
        public System.Windows.Forms.ComboBox cbxCFirmaptitude;
        public System.Windows.Forms.Label label31;
        public Comm.Controls.VCL.PanelEx pnlComType;
        public System.Windows.Forms.ComboBox cbxCFactorType;
        public System.Windows.Forms.Label label32;
        public Comm.Controls.VCL.PanelEx pnlComName;
        public Comm.Controls.VCL.PanelEx pnlExCName;
        public System.Windows.Forms.TextBox tbCName;
        public System.Windows.Forms.Label lblCName;
        public Comm.Controls.VCL.PanelEx pnlCFactorsBottom;
        public System.Windows.Forms.Button btnComplianceFOK;
    }
}
