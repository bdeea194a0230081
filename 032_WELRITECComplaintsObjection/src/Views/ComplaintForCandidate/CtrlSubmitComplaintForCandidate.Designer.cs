namespace WELRITEC.ComplaintsObjection.Views.ComplaintForCandidate
{
    partial class CtrlSubmitComplaintForCandidate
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

        #region 组件设计器生成的代码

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
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.panFileList = new Comm.Controls.VCL.PanelEx();
            this.panelEx6 = new Comm.Controls.VCL.PanelEx();
            this.flplBottomAttachmentList = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlAddAttachment = new Comm.Controls.VCL.PanelEx();
            this.lblAddAttachment = new Comm.Controls.VCL.LabelRound();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.label5 = new System.Windows.Forms.Label();
            this.panBackMain = new Comm.Controls.VCL.PanelEx();
            this.pnlObjectionContent = new Comm.Controls.VCL.PanelEx();
            this.labelRound15 = new Comm.Controls.VCL.LabelRound();
            this.label14 = new System.Windows.Forms.Label();
            this.tbxObjectionMatters = new System.Windows.Forms.TextBox();
            this.labObjectionMatters = new System.Windows.Forms.Label();
            this.pnlObjectionType = new Comm.Controls.VCL.PanelEx();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labelRound3 = new Comm.Controls.VCL.LabelRound();
            this.labelRound8 = new Comm.Controls.VCL.LabelRound();
            this.cobObjectionType = new System.Windows.Forms.ComboBox();
            this.lblProjectName = new Comm.Controls.VCL.LabelRound();
            this.label21 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.labObjectionTitle = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.labEmailSize = new System.Windows.Forms.Label();
            this.labLegalEmail = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.labelRound16 = new Comm.Controls.VCL.LabelRound();
            this.labPhoneSize = new System.Windows.Forms.Label();
            this.labAddress = new System.Windows.Forms.Label();
            this.tbxObjectionTitle = new System.Windows.Forms.TextBox();
            this.labContactSize = new System.Windows.Forms.Label();
            this.labLegalPhone = new System.Windows.Forms.Label();
            this.tbxEmail = new System.Windows.Forms.TextBox();
            this.labelRound17 = new Comm.Controls.VCL.LabelRound();
            this.labelRound12 = new Comm.Controls.VCL.LabelRound();
            this.lblAskPeople = new Comm.Controls.VCL.LabelRound();
            this.labelRound4 = new Comm.Controls.VCL.LabelRound();
            this.labLegalRepresentative = new System.Windows.Forms.Label();
            this.tbxPhone = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.labelRound11 = new Comm.Controls.VCL.LabelRound();
            this.tbxContact = new System.Windows.Forms.TextBox();
            this.tbxLegalEmail = new System.Windows.Forms.TextBox();
            this.tbxAddress = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.labelRound7 = new Comm.Controls.VCL.LabelRound();
            this.labelRound5 = new Comm.Controls.VCL.LabelRound();
            this.label20 = new System.Windows.Forms.Label();
            this.labelRound13 = new Comm.Controls.VCL.LabelRound();
            this.tbxLegalPhone = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.tbxLegalRepresentative = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.labelRound10 = new Comm.Controls.VCL.LabelRound();
            this.label24 = new System.Windows.Forms.Label();
            this.pnlPackSelect = new Comm.Controls.VCL.PanelEx();
            this.label3 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.panelFlpPackP = new Comm.Controls.VCL.PanelEx();
            this.flpPackInfoList = new System.Windows.Forms.FlowLayoutPanel();
            this.lblChoosePack = new Comm.Controls.VCL.LabelRound();
            this.panelSub = new Comm.Controls.VCL.PanelEx();
            this.lblSubmitObjection = new System.Windows.Forms.Label();
            this.pnlMain.SuspendLayout();
            this.panFileList.SuspendLayout();
            this.panelEx6.SuspendLayout();
            this.flplBottomAttachmentList.SuspendLayout();
            this.pnlAddAttachment.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panBackMain.SuspendLayout();
            this.pnlObjectionContent.SuspendLayout();
            this.pnlObjectionType.SuspendLayout();
            this.pnlPackSelect.SuspendLayout();
            this.panelFlpPackP.SuspendLayout();
            this.flpPackInfoList.SuspendLayout();
            this.panelSub.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.AutoScroll = true;
            this.pnlMain.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlMain.Controls.Add(this.panFileList);
            this.pnlMain.Controls.Add(this.panBackMain);
            this.pnlMain.Controls.Add(this.pnlPackSelect);
            this.pnlMain.Controls.Add(this.panelSub);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.pnlMain.Size = new System.Drawing.Size(340, 746);
            this.pnlMain.TabIndex = 1;
            // 
            // panFileList
            // 
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panFileList.BorderRenderStyle = tBorderRenderStyle2;
            this.panFileList.Controls.Add(this.panelEx6);
            this.panFileList.Controls.Add(this.panelEx2);
            this.panFileList.Dock = System.Windows.Forms.DockStyle.Top;
            this.panFileList.Location = new System.Drawing.Point(0, 547);
            this.panFileList.Name = "panFileList";
            this.panFileList.Size = new System.Drawing.Size(340, 126);
            this.panFileList.TabIndex = 32;
            // 
            // panelEx6
            // 
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.panelEx6.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx6.Controls.Add(this.flplBottomAttachmentList);
            this.panelEx6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx6.Location = new System.Drawing.Point(0, 30);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.panelEx6.Size = new System.Drawing.Size(340, 96);
            this.panelEx6.TabIndex = 34;
            // 
            // flplBottomAttachmentList
            // 
            this.flplBottomAttachmentList.AutoScroll = true;
            this.flplBottomAttachmentList.Controls.Add(this.pnlAddAttachment);
            this.flplBottomAttachmentList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flplBottomAttachmentList.Location = new System.Drawing.Point(10, 0);
            this.flplBottomAttachmentList.Margin = new System.Windows.Forms.Padding(0);
            this.flplBottomAttachmentList.Name = "flplBottomAttachmentList";
            this.flplBottomAttachmentList.Size = new System.Drawing.Size(330, 96);
            this.flplBottomAttachmentList.TabIndex = 0;
            // 
            // pnlAddAttachment
            // 
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlAddAttachment.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlAddAttachment.Controls.Add(this.lblAddAttachment);
            this.pnlAddAttachment.Location = new System.Drawing.Point(3, 3);
            this.pnlAddAttachment.Name = "pnlAddAttachment";
            this.pnlAddAttachment.Size = new System.Drawing.Size(104, 38);
            this.pnlAddAttachment.TabIndex = 33;
            // 
            // lblAddAttachment
            // 
            this.lblAddAttachment.BackColor = System.Drawing.Color.White;
            this.lblAddAttachment.BorderColor = System.Drawing.Color.White;
            this.lblAddAttachment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAddAttachment.ForeColor = System.Drawing.Color.FromArgb(14, 54, 106);
            this.lblAddAttachment.Image = global::WELRITEC.ComplaintsObjection.Properties.Resources.xuanZeBiaoDuan2x_1;
            this.lblAddAttachment.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAddAttachment.Location = new System.Drawing.Point(-2, 1);
            this.lblAddAttachment.Name = "lblAddAttachment";
            this.lblAddAttachment.Radius = 3;
            this.lblAddAttachment.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblAddAttachment.Size = new System.Drawing.Size(94, 32);
            this.lblAddAttachment.TabIndex = 34;
            this.lblAddAttachment.Text = "    添加附件";
            this.lblAddAttachment.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAddAttachment.Click += new System.EventHandler(this.lblAddAttachment_Click);
            // 
            // panelEx2
            // 
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx2.Controls.Add(this.panelEx1);
            this.panelEx2.Controls.Add(this.label5);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(0, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.panelEx2.Size = new System.Drawing.Size(340, 30);
            this.panelEx2.TabIndex = 38;
            // 
            // panelEx1
            // 
            tBorderRenderStyle6.LineColor = System.Drawing.Color.FromArgb(215, 220, 226);
            tBorderRenderStyle6.LineWidth = 1F;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle6;
            this.panelEx1.Location = new System.Drawing.Point(11, 26);
            this.panelEx1.MaximumSize = new System.Drawing.Size(292, 1);
            this.panelEx1.MinimumSize = new System.Drawing.Size(292, 1);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(292, 1);
            this.panelEx1.TabIndex = 40;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label5.Location = new System.Drawing.Point(7, 3);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 19);
            this.label5.TabIndex = 39;
            this.label5.Text = "附件列表";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panBackMain
            // 
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.panBackMain.BorderRenderStyle = tBorderRenderStyle7;
            this.panBackMain.Controls.Add(this.pnlObjectionContent);
            this.panBackMain.Controls.Add(this.pnlObjectionType);
            this.panBackMain.Controls.Add(this.labelRound8);
            this.panBackMain.Controls.Add(this.cobObjectionType);
            this.panBackMain.Controls.Add(this.lblProjectName);
            this.panBackMain.Controls.Add(this.label21);
            this.panBackMain.Controls.Add(this.label19);
            this.panBackMain.Controls.Add(this.labObjectionTitle);
            this.panBackMain.Controls.Add(this.label18);
            this.panBackMain.Controls.Add(this.labEmailSize);
            this.panBackMain.Controls.Add(this.labLegalEmail);
            this.panBackMain.Controls.Add(this.label15);
            this.panBackMain.Controls.Add(this.labelRound16);
            this.panBackMain.Controls.Add(this.labPhoneSize);
            this.panBackMain.Controls.Add(this.labAddress);
            this.panBackMain.Controls.Add(this.tbxObjectionTitle);
            this.panBackMain.Controls.Add(this.labContactSize);
            this.panBackMain.Controls.Add(this.labLegalPhone);
            this.panBackMain.Controls.Add(this.tbxEmail);
            this.panBackMain.Controls.Add(this.labelRound17);
            this.panBackMain.Controls.Add(this.labelRound12);
            this.panBackMain.Controls.Add(this.lblAskPeople);
            this.panBackMain.Controls.Add(this.labelRound4);
            this.panBackMain.Controls.Add(this.labLegalRepresentative);
            this.panBackMain.Controls.Add(this.tbxPhone);
            this.panBackMain.Controls.Add(this.label26);
            this.panBackMain.Controls.Add(this.labelRound11);
            this.panBackMain.Controls.Add(this.tbxContact);
            this.panBackMain.Controls.Add(this.tbxLegalEmail);
            this.panBackMain.Controls.Add(this.tbxAddress);
            this.panBackMain.Controls.Add(this.label25);
            this.panBackMain.Controls.Add(this.labelRound7);
            this.panBackMain.Controls.Add(this.labelRound5);
            this.panBackMain.Controls.Add(this.label20);
            this.panBackMain.Controls.Add(this.labelRound13);
            this.panBackMain.Controls.Add(this.tbxLegalPhone);
            this.panBackMain.Controls.Add(this.label23);
            this.panBackMain.Controls.Add(this.tbxLegalRepresentative);
            this.panBackMain.Controls.Add(this.label22);
            this.panBackMain.Controls.Add(this.labelRound10);
            this.panBackMain.Controls.Add(this.label24);
            this.panBackMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.panBackMain.Location = new System.Drawing.Point(0, 51);
            this.panBackMain.Name = "panBackMain";
            this.panBackMain.Size = new System.Drawing.Size(340, 496);
            this.panBackMain.TabIndex = 36;
            // 
            // pnlObjectionContent
            // 
            tBorderRenderStyle8.LineWidth = 1F;
            tBorderRenderStyle8.ShowBottomLine = false;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowRightLine = false;
            tBorderRenderStyle8.ShowTopLine = false;
            this.pnlObjectionContent.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlObjectionContent.Controls.Add(this.labelRound15);
            this.pnlObjectionContent.Controls.Add(this.label14);
            this.pnlObjectionContent.Controls.Add(this.tbxObjectionMatters);
            this.pnlObjectionContent.Controls.Add(this.labObjectionMatters);
            this.pnlObjectionContent.Location = new System.Drawing.Point(1, 376);
            this.pnlObjectionContent.Name = "pnlObjectionContent";
            this.pnlObjectionContent.Size = new System.Drawing.Size(321, 119);
            this.pnlObjectionContent.TabIndex = 119;
            // 
            // labelRound15
            // 
            this.labelRound15.AutoSize = true;
            this.labelRound15.BorderColor = System.Drawing.Color.White;
            this.labelRound15.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelRound15.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labelRound15.Location = new System.Drawing.Point(11, 8);
            this.labelRound15.Name = "labelRound15";
            this.labelRound15.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.labelRound15.Size = new System.Drawing.Size(61, 19);
            this.labelRound15.TabIndex = 15;
            this.labelRound15.Text = "异议事项";
            this.labelRound15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label14.ForeColor = System.Drawing.Color.Red;
            this.label14.Location = new System.Drawing.Point(2, 10);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(15, 19);
            this.label14.TabIndex = 108;
            this.label14.Text = "*";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbxObjectionMatters
            // 
            this.tbxObjectionMatters.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbxObjectionMatters.Location = new System.Drawing.Point(67, 2);
            this.tbxObjectionMatters.MaxLength = 500;
            this.tbxObjectionMatters.Multiline = true;
            this.tbxObjectionMatters.Name = "tbxObjectionMatters";
            this.tbxObjectionMatters.Size = new System.Drawing.Size(210, 115);
            this.tbxObjectionMatters.TabIndex = 10;
            this.tbxObjectionMatters.TextChanged += new System.EventHandler(this.tbxObjectionMatters_TextChanged);
            // 
            // labObjectionMatters
            // 
            this.labObjectionMatters.AutoSize = true;
            this.labObjectionMatters.BackColor = System.Drawing.Color.Transparent;
            this.labObjectionMatters.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labObjectionMatters.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.labObjectionMatters.Location = new System.Drawing.Point(282, 101);
            this.labObjectionMatters.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labObjectionMatters.Name = "labObjectionMatters";
            this.labObjectionMatters.Size = new System.Drawing.Size(36, 16);
            this.labObjectionMatters.TabIndex = 115;
            this.labObjectionMatters.Text = "0/500";
            this.labObjectionMatters.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlObjectionType
            // 
            tBorderRenderStyle9.LineWidth = 1F;
            tBorderRenderStyle9.ShowBottomLine = false;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowRightLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.pnlObjectionType.BorderRenderStyle = tBorderRenderStyle9;
            this.pnlObjectionType.Controls.Add(this.comboBox1);
            this.pnlObjectionType.Controls.Add(this.label1);
            this.pnlObjectionType.Controls.Add(this.labelRound3);
            this.pnlObjectionType.Location = new System.Drawing.Point(0, 337);
            this.pnlObjectionType.Name = "pnlObjectionType";
            this.pnlObjectionType.Size = new System.Drawing.Size(306, 36);
            this.pnlObjectionType.TabIndex = 118;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(68, 6);
            this.comboBox1.MaxDropDownItems = 9;
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(190, 25);
            this.comboBox1.TabIndex = 10;
            this.comboBox1.TextChanged += new System.EventHandler(this.comboBox1_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(2, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(15, 19);
            this.label1.TabIndex = 115;
            this.label1.Text = "*";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelRound3
            // 
            this.labelRound3.AutoSize = true;
            this.labelRound3.BorderColor = System.Drawing.Color.White;
            this.labelRound3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelRound3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labelRound3.Location = new System.Drawing.Point(12, 9);
            this.labelRound3.Name = "labelRound3";
            this.labelRound3.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.labelRound3.Size = new System.Drawing.Size(61, 19);
            this.labelRound3.TabIndex = 114;
            this.labelRound3.Text = "异议类型";
            this.labelRound3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelRound8
            // 
            this.labelRound8.AutoSize = true;
            this.labelRound8.BorderColor = System.Drawing.Color.White;
            this.labelRound8.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelRound8.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labelRound8.Location = new System.Drawing.Point(24, 6);
            this.labelRound8.Name = "labelRound8";
            this.labelRound8.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.labelRound8.Size = new System.Drawing.Size(48, 19);
            this.labelRound8.TabIndex = 18;
            this.labelRound8.Text = "异议人";
            this.labelRound8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cobObjectionType
            // 
            this.cobObjectionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobObjectionType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cobObjectionType.FormattingEnabled = true;
            this.cobObjectionType.Location = new System.Drawing.Point(68, 308);
            this.cobObjectionType.MaxDropDownItems = 9;
            this.cobObjectionType.Name = "cobObjectionType";
            this.cobObjectionType.Size = new System.Drawing.Size(140, 25);
            this.cobObjectionType.TabIndex = 113;
            this.cobObjectionType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cobObjectionType_KeyPress);
            // 
            // lblProjectName
            // 
            this.lblProjectName.AutoEllipsis = true;
            this.lblProjectName.BorderColor = System.Drawing.Color.White;
            this.lblProjectName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblProjectName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblProjectName.Location = new System.Drawing.Point(327, 0);
            this.lblProjectName.MaximumSize = new System.Drawing.Size(300, 0);
            this.lblProjectName.Name = "lblProjectName";
            this.lblProjectName.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblProjectName.Size = new System.Drawing.Size(10, 17);
            this.lblProjectName.TabIndex = 13;
            this.lblProjectName.Text = "[XM20190000001]示例公司施工项目框架采购";
            this.lblProjectName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblProjectName.Visible = false;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label21.ForeColor = System.Drawing.Color.Red;
            this.label21.Location = new System.Drawing.Point(16, 8);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(15, 19);
            this.label21.TabIndex = 108;
            this.label21.Text = "*";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label19.ForeColor = System.Drawing.Color.Red;
            this.label19.Location = new System.Drawing.Point(26, 36);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(15, 19);
            this.label19.TabIndex = 108;
            this.label19.Text = "*";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labObjectionTitle
            // 
            this.labObjectionTitle.AutoSize = true;
            this.labObjectionTitle.BackColor = System.Drawing.Color.Transparent;
            this.labObjectionTitle.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labObjectionTitle.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.labObjectionTitle.Location = new System.Drawing.Point(283, 278);
            this.labObjectionTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labObjectionTitle.Name = "labObjectionTitle";
            this.labObjectionTitle.Size = new System.Drawing.Size(36, 16);
            this.labObjectionTitle.TabIndex = 112;
            this.labObjectionTitle.Text = "0/200";
            this.labObjectionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label18.ForeColor = System.Drawing.Color.Red;
            this.label18.Location = new System.Drawing.Point(3, 313);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(15, 19);
            this.label18.TabIndex = 108;
            this.label18.Text = "*";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labEmailSize
            // 
            this.labEmailSize.AutoSize = true;
            this.labEmailSize.BackColor = System.Drawing.Color.Transparent;
            this.labEmailSize.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labEmailSize.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.labEmailSize.Location = new System.Drawing.Point(283, 241);
            this.labEmailSize.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labEmailSize.Name = "labEmailSize";
            this.labEmailSize.Size = new System.Drawing.Size(30, 16);
            this.labEmailSize.TabIndex = 111;
            this.labEmailSize.Text = "0/30";
            this.labEmailSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labLegalEmail
            // 
            this.labLegalEmail.AutoSize = true;
            this.labLegalEmail.BackColor = System.Drawing.Color.Transparent;
            this.labLegalEmail.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labLegalEmail.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.labLegalEmail.Location = new System.Drawing.Point(283, 140);
            this.labLegalEmail.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labLegalEmail.Name = "labLegalEmail";
            this.labLegalEmail.Size = new System.Drawing.Size(30, 16);
            this.labLegalEmail.TabIndex = 111;
            this.labLegalEmail.Text = "0/30";
            this.labLegalEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label15.ForeColor = System.Drawing.Color.Red;
            this.label15.Location = new System.Drawing.Point(3, 277);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(15, 19);
            this.label15.TabIndex = 108;
            this.label15.Text = "*";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelRound16
            // 
            this.labelRound16.AutoSize = true;
            this.labelRound16.BorderColor = System.Drawing.Color.White;
            this.labelRound16.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelRound16.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labelRound16.Location = new System.Drawing.Point(12, 311);
            this.labelRound16.Name = "labelRound16";
            this.labelRound16.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.labelRound16.Size = new System.Drawing.Size(61, 19);
            this.labelRound16.TabIndex = 16;
            this.labelRound16.Text = "问题类型";
            this.labelRound16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labPhoneSize
            // 
            this.labPhoneSize.AutoSize = true;
            this.labPhoneSize.BackColor = System.Drawing.Color.Transparent;
            this.labPhoneSize.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labPhoneSize.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.labPhoneSize.Location = new System.Drawing.Point(283, 206);
            this.labPhoneSize.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labPhoneSize.Name = "labPhoneSize";
            this.labPhoneSize.Size = new System.Drawing.Size(30, 16);
            this.labPhoneSize.TabIndex = 110;
            this.labPhoneSize.Text = "0/20";
            this.labPhoneSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labAddress
            // 
            this.labAddress.AutoSize = true;
            this.labAddress.BackColor = System.Drawing.Color.Transparent;
            this.labAddress.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labAddress.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.labAddress.Location = new System.Drawing.Point(283, 35);
            this.labAddress.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labAddress.Name = "labAddress";
            this.labAddress.Size = new System.Drawing.Size(36, 16);
            this.labAddress.TabIndex = 111;
            this.labAddress.Text = "0/200";
            this.labAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxObjectionTitle
            // 
            this.tbxObjectionTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbxObjectionTitle.Location = new System.Drawing.Point(68, 272);
            this.tbxObjectionTitle.MaxLength = 100;
            this.tbxObjectionTitle.Multiline = true;
            this.tbxObjectionTitle.Name = "tbxObjectionTitle";
            this.tbxObjectionTitle.Size = new System.Drawing.Size(210, 26);
            this.tbxObjectionTitle.TabIndex = 8;
            this.tbxObjectionTitle.TextChanged += new System.EventHandler(this.tbxObjectionTitle_TextChanged);
            this.tbxObjectionTitle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxObjectionTitle_KeyPress);
            // 
            // labContactSize
            // 
            this.labContactSize.AutoSize = true;
            this.labContactSize.BackColor = System.Drawing.Color.Transparent;
            this.labContactSize.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labContactSize.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.labContactSize.Location = new System.Drawing.Point(283, 173);
            this.labContactSize.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labContactSize.Name = "labContactSize";
            this.labContactSize.Size = new System.Drawing.Size(30, 16);
            this.labContactSize.TabIndex = 109;
            this.labContactSize.Text = "0/30";
            this.labContactSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labLegalPhone
            // 
            this.labLegalPhone.AutoSize = true;
            this.labLegalPhone.BackColor = System.Drawing.Color.Transparent;
            this.labLegalPhone.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labLegalPhone.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.labLegalPhone.Location = new System.Drawing.Point(283, 106);
            this.labLegalPhone.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labLegalPhone.Name = "labLegalPhone";
            this.labLegalPhone.Size = new System.Drawing.Size(30, 16);
            this.labLegalPhone.TabIndex = 110;
            this.labLegalPhone.Text = "0/20";
            this.labLegalPhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxEmail
            // 
            this.tbxEmail.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbxEmail.Location = new System.Drawing.Point(68, 237);
            this.tbxEmail.MaxLength = 50;
            this.tbxEmail.Multiline = true;
            this.tbxEmail.Name = "tbxEmail";
            this.tbxEmail.Size = new System.Drawing.Size(210, 26);
            this.tbxEmail.TabIndex = 7;
            this.tbxEmail.TextChanged += new System.EventHandler(this.tbxEmail_TextChanged);
            this.tbxEmail.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxEmail_KeyPress);
            this.tbxEmail.Leave += new System.EventHandler(this.tbxEmail_Leave);
            // 
            // labelRound17
            // 
            this.labelRound17.AutoSize = true;
            this.labelRound17.BorderColor = System.Drawing.Color.White;
            this.labelRound17.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelRound17.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labelRound17.Location = new System.Drawing.Point(12, 275);
            this.labelRound17.Name = "labelRound17";
            this.labelRound17.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.labelRound17.Size = new System.Drawing.Size(61, 19);
            this.labelRound17.TabIndex = 16;
            this.labelRound17.Text = "异议标题";
            this.labelRound17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelRound12
            // 
            this.labelRound12.AutoSize = true;
            this.labelRound12.BorderColor = System.Drawing.Color.White;
            this.labelRound12.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelRound12.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labelRound12.Location = new System.Drawing.Point(36, 242);
            this.labelRound12.Name = "labelRound12";
            this.labelRound12.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.labelRound12.Size = new System.Drawing.Size(35, 19);
            this.labelRound12.TabIndex = 24;
            this.labelRound12.Text = "邮箱";
            this.labelRound12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAskPeople
            // 
            this.lblAskPeople.AutoEllipsis = true;
            this.lblAskPeople.BorderColor = System.Drawing.Color.White;
            this.lblAskPeople.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAskPeople.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblAskPeople.Location = new System.Drawing.Point(67, 6);
            this.lblAskPeople.Name = "lblAskPeople";
            this.lblAskPeople.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblAskPeople.Size = new System.Drawing.Size(233, 17);
            this.lblAskPeople.TabIndex = 14;
            this.lblAskPeople.Text = "示例公司";
            this.lblAskPeople.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelRound4
            // 
            this.labelRound4.AutoSize = true;
            this.labelRound4.BorderColor = System.Drawing.Color.White;
            this.labelRound4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelRound4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labelRound4.Location = new System.Drawing.Point(36, 34);
            this.labelRound4.Name = "labelRound4";
            this.labelRound4.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.labelRound4.Size = new System.Drawing.Size(35, 19);
            this.labelRound4.TabIndex = 17;
            this.labelRound4.Text = "地址";
            this.labelRound4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labLegalRepresentative
            // 
            this.labLegalRepresentative.AutoSize = true;
            this.labLegalRepresentative.BackColor = System.Drawing.Color.Transparent;
            this.labLegalRepresentative.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labLegalRepresentative.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.labLegalRepresentative.Location = new System.Drawing.Point(283, 69);
            this.labLegalRepresentative.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labLegalRepresentative.Name = "labLegalRepresentative";
            this.labLegalRepresentative.Size = new System.Drawing.Size(30, 16);
            this.labLegalRepresentative.TabIndex = 109;
            this.labLegalRepresentative.Text = "0/30";
            this.labLegalRepresentative.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxPhone
            // 
            this.tbxPhone.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbxPhone.Location = new System.Drawing.Point(68, 202);
            this.tbxPhone.MaxLength = 20;
            this.tbxPhone.Multiline = true;
            this.tbxPhone.Name = "tbxPhone";
            this.tbxPhone.Size = new System.Drawing.Size(210, 26);
            this.tbxPhone.TabIndex = 6;
            this.tbxPhone.TextChanged += new System.EventHandler(this.tbxPhone_TextChanged);
            this.tbxPhone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxPhone_KeyPress);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label26.ForeColor = System.Drawing.Color.Red;
            this.label26.Location = new System.Drawing.Point(26, 244);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(15, 19);
            this.label26.TabIndex = 108;
            this.label26.Text = "*";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelRound11
            // 
            this.labelRound11.AutoSize = true;
            this.labelRound11.BorderColor = System.Drawing.Color.White;
            this.labelRound11.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelRound11.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labelRound11.Location = new System.Drawing.Point(36, 205);
            this.labelRound11.Name = "labelRound11";
            this.labelRound11.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.labelRound11.Size = new System.Drawing.Size(35, 19);
            this.labelRound11.TabIndex = 22;
            this.labelRound11.Text = "电话";
            this.labelRound11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbxContact
            // 
            this.tbxContact.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbxContact.Location = new System.Drawing.Point(68, 167);
            this.tbxContact.MaxLength = 50;
            this.tbxContact.Multiline = true;
            this.tbxContact.Name = "tbxContact";
            this.tbxContact.Size = new System.Drawing.Size(210, 26);
            this.tbxContact.TabIndex = 5;
            this.tbxContact.TextChanged += new System.EventHandler(this.tbxContact_TextChanged);
            this.tbxContact.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxContact_KeyPress);
            // 
            // tbxLegalEmail
            // 
            this.tbxLegalEmail.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbxLegalEmail.Location = new System.Drawing.Point(68, 132);
            this.tbxLegalEmail.MaxLength = 50;
            this.tbxLegalEmail.Multiline = true;
            this.tbxLegalEmail.Name = "tbxLegalEmail";
            this.tbxLegalEmail.Size = new System.Drawing.Size(210, 26);
            this.tbxLegalEmail.TabIndex = 4;
            this.tbxLegalEmail.TextChanged += new System.EventHandler(this.tbxLegalEmail_TextChanged);
            this.tbxLegalEmail.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxLegalEmail_KeyPress);
            this.tbxLegalEmail.Leave += new System.EventHandler(this.tbxLegalEmail_Leave);
            // 
            // tbxAddress
            // 
            this.tbxAddress.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbxAddress.Location = new System.Drawing.Point(68, 29);
            this.tbxAddress.MaxLength = 50;
            this.tbxAddress.Multiline = true;
            this.tbxAddress.Name = "tbxAddress";
            this.tbxAddress.Size = new System.Drawing.Size(210, 26);
            this.tbxAddress.TabIndex = 1;
            this.tbxAddress.TextChanged += new System.EventHandler(this.tbxAddress_TextChanged);
            this.tbxAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxAddress_KeyPress);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label25.ForeColor = System.Drawing.Color.Red;
            this.label25.Location = new System.Drawing.Point(26, 207);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(15, 19);
            this.label25.TabIndex = 108;
            this.label25.Text = "*";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelRound7
            // 
            this.labelRound7.AutoSize = true;
            this.labelRound7.BorderColor = System.Drawing.Color.White;
            this.labelRound7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelRound7.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labelRound7.Location = new System.Drawing.Point(24, 170);
            this.labelRound7.Name = "labelRound7";
            this.labelRound7.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.labelRound7.Size = new System.Drawing.Size(48, 19);
            this.labelRound7.TabIndex = 17;
            this.labelRound7.Text = "委托人";
            this.labelRound7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelRound5
            // 
            this.labelRound5.AutoSize = true;
            this.labelRound5.BorderColor = System.Drawing.Color.White;
            this.labelRound5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelRound5.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labelRound5.Location = new System.Drawing.Point(36, 68);
            this.labelRound5.Name = "labelRound5";
            this.labelRound5.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.labelRound5.Size = new System.Drawing.Size(35, 19);
            this.labelRound5.TabIndex = 17;
            this.labelRound5.Text = "法人";
            this.labelRound5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label20.ForeColor = System.Drawing.Color.Red;
            this.label20.Location = new System.Drawing.Point(26, 70);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(15, 19);
            this.label20.TabIndex = 108;
            this.label20.Text = "*";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelRound13
            // 
            this.labelRound13.AutoSize = true;
            this.labelRound13.BorderColor = System.Drawing.Color.White;
            this.labelRound13.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelRound13.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labelRound13.Location = new System.Drawing.Point(36, 136);
            this.labelRound13.Name = "labelRound13";
            this.labelRound13.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.labelRound13.Size = new System.Drawing.Size(35, 19);
            this.labelRound13.TabIndex = 24;
            this.labelRound13.Text = "邮箱";
            this.labelRound13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbxLegalPhone
            // 
            this.tbxLegalPhone.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbxLegalPhone.Location = new System.Drawing.Point(68, 98);
            this.tbxLegalPhone.MaxLength = 20;
            this.tbxLegalPhone.Multiline = true;
            this.tbxLegalPhone.Name = "tbxLegalPhone";
            this.tbxLegalPhone.Size = new System.Drawing.Size(210, 26);
            this.tbxLegalPhone.TabIndex = 3;
            this.tbxLegalPhone.TextChanged += new System.EventHandler(this.tbxLegalPhone_TextChanged);
            this.tbxLegalPhone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxLegalPhone_KeyPress);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label23.ForeColor = System.Drawing.Color.Red;
            this.label23.Location = new System.Drawing.Point(15, 172);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(15, 19);
            this.label23.TabIndex = 108;
            this.label23.Text = "*";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbxLegalRepresentative
            // 
            this.tbxLegalRepresentative.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbxLegalRepresentative.Location = new System.Drawing.Point(68, 63);
            this.tbxLegalRepresentative.MaxLength = 50;
            this.tbxLegalRepresentative.Multiline = true;
            this.tbxLegalRepresentative.Name = "tbxLegalRepresentative";
            this.tbxLegalRepresentative.Size = new System.Drawing.Size(210, 26);
            this.tbxLegalRepresentative.TabIndex = 2;
            this.tbxLegalRepresentative.TextChanged += new System.EventHandler(this.tbxLegalRepresentative_TextChanged);
            this.tbxLegalRepresentative.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxLegalRepresentative_KeyPress);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label22.ForeColor = System.Drawing.Color.Red;
            this.label22.Location = new System.Drawing.Point(26, 105);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(15, 19);
            this.label22.TabIndex = 108;
            this.label22.Text = "*";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelRound10
            // 
            this.labelRound10.AutoSize = true;
            this.labelRound10.BorderColor = System.Drawing.Color.White;
            this.labelRound10.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelRound10.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labelRound10.Location = new System.Drawing.Point(36, 103);
            this.labelRound10.Name = "labelRound10";
            this.labelRound10.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.labelRound10.Size = new System.Drawing.Size(35, 19);
            this.labelRound10.TabIndex = 22;
            this.labelRound10.Text = "电话";
            this.labelRound10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label24.ForeColor = System.Drawing.Color.Red;
            this.label24.Location = new System.Drawing.Point(26, 139);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(15, 19);
            this.label24.TabIndex = 108;
            this.label24.Text = "*";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlPackSelect
            // 
            tBorderRenderStyle10.LineWidth = 1F;
            tBorderRenderStyle10.ShowBottomLine = false;
            tBorderRenderStyle10.ShowLeftLine = false;
            tBorderRenderStyle10.ShowRightLine = false;
            tBorderRenderStyle10.ShowTopLine = false;
            this.pnlPackSelect.BorderRenderStyle = tBorderRenderStyle10;
            this.pnlPackSelect.Controls.Add(this.label3);
            this.pnlPackSelect.Controls.Add(this.label10);
            this.pnlPackSelect.Controls.Add(this.panelFlpPackP);
            this.pnlPackSelect.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPackSelect.Location = new System.Drawing.Point(0, 1);
            this.pnlPackSelect.Name = "pnlPackSelect";
            this.pnlPackSelect.Size = new System.Drawing.Size(340, 50);
            this.pnlPackSelect.TabIndex = 116;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label3.Location = new System.Drawing.Point(16, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 17);
            this.label3.TabIndex = 28;
            this.label3.Text = "标段(包)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label10.ForeColor = System.Drawing.Color.Red;
            this.label10.Location = new System.Drawing.Point(5, 23);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(13, 17);
            this.label10.TabIndex = 37;
            this.label10.Text = "*";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelFlpPackP
            // 
            tBorderRenderStyle11.LineWidth = 1F;
            tBorderRenderStyle11.ShowBottomLine = false;
            tBorderRenderStyle11.ShowLeftLine = false;
            tBorderRenderStyle11.ShowRightLine = false;
            tBorderRenderStyle11.ShowTopLine = false;
            this.panelFlpPackP.BorderRenderStyle = tBorderRenderStyle11;
            this.panelFlpPackP.Controls.Add(this.flpPackInfoList);
            this.panelFlpPackP.Location = new System.Drawing.Point(70, 14);
            this.panelFlpPackP.Name = "panelFlpPackP";
            this.panelFlpPackP.Size = new System.Drawing.Size(200, 34);
            this.panelFlpPackP.TabIndex = 35;
            // 
            // flpPackInfoList
            // 
            this.flpPackInfoList.Controls.Add(this.lblChoosePack);
            this.flpPackInfoList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpPackInfoList.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpPackInfoList.Location = new System.Drawing.Point(0, 0);
            this.flpPackInfoList.Name = "flpPackInfoList";
            this.flpPackInfoList.Padding = new System.Windows.Forms.Padding(3, 1, 0, 0);
            this.flpPackInfoList.Size = new System.Drawing.Size(200, 34);
            this.flpPackInfoList.TabIndex = 1;
            this.flpPackInfoList.WrapContents = false;
            // 
            // lblChoosePack
            // 
            this.lblChoosePack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblChoosePack.BorderColor = System.Drawing.Color.White;
            this.lblChoosePack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblChoosePack.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblChoosePack.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblChoosePack.Image = global::WELRITEC.ComplaintsObjection.Properties.Resources.xuanZeBiaoDuan2x_1;
            this.lblChoosePack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblChoosePack.Location = new System.Drawing.Point(6, 1);
            this.lblChoosePack.Name = "lblChoosePack";
            this.lblChoosePack.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblChoosePack.Size = new System.Drawing.Size(80, 25);
            this.lblChoosePack.TabIndex = 20;
            this.lblChoosePack.Text = "选择标段";
            this.lblChoosePack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblChoosePack.Click += new System.EventHandler(this.lblChoosePack_Click);
            // 
            // panelSub
            // 
            tBorderRenderStyle12.LineWidth = 1F;
            tBorderRenderStyle12.ShowBottomLine = false;
            tBorderRenderStyle12.ShowLeftLine = false;
            tBorderRenderStyle12.ShowRightLine = false;
            tBorderRenderStyle12.ShowTopLine = false;
            this.panelSub.BorderRenderStyle = tBorderRenderStyle12;
            this.panelSub.Controls.Add(this.lblSubmitObjection);
            this.panelSub.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelSub.Location = new System.Drawing.Point(0, 698);
            this.panelSub.Name = "panelSub";
            this.panelSub.Size = new System.Drawing.Size(340, 47);
            this.panelSub.TabIndex = 98;
            // 
            // lblSubmitObjection
            // 
            this.lblSubmitObjection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lblSubmitObjection.BackColor = System.Drawing.Color.FromArgb(10, 65, 134);
            this.lblSubmitObjection.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSubmitObjection.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSubmitObjection.ForeColor = System.Drawing.Color.White;
            this.lblSubmitObjection.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSubmitObjection.Location = new System.Drawing.Point(108, 6);
            this.lblSubmitObjection.Name = "lblSubmitObjection";
            this.lblSubmitObjection.Size = new System.Drawing.Size(125, 34);
            this.lblSubmitObjection.TabIndex = 0;
            this.lblSubmitObjection.Text = "去盖章提交";
            this.lblSubmitObjection.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSubmitObjection.Click += new System.EventHandler(this.lblSubmitObjection_Click);
            // 
            // CtrlSubmitComplaintForCandidate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "CtrlSubmitComplaintForCandidate";
            this.Size = new System.Drawing.Size(340, 746);
            this.Load += new System.EventHandler(this.CtrlSubmitComplaintForCandidate_Load);
            this.pnlMain.ResumeLayout(false);
            this.panFileList.ResumeLayout(false);
            this.panelEx6.ResumeLayout(false);
            this.flplBottomAttachmentList.ResumeLayout(false);
            this.pnlAddAttachment.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.panBackMain.ResumeLayout(false);
            this.panBackMain.PerformLayout();
            this.pnlObjectionContent.ResumeLayout(false);
            this.pnlObjectionContent.PerformLayout();
            this.pnlObjectionType.ResumeLayout(false);
            this.pnlObjectionType.PerformLayout();
            this.pnlPackSelect.ResumeLayout(false);
            this.panelFlpPackP.ResumeLayout(false);
            this.flpPackInfoList.ResumeLayout(false);
            this.panelSub.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlMain;
        private Comm.Controls.VCL.PanelEx panelSub;
        private System.Windows.Forms.Label lblSubmitObjection;
        private Comm.Controls.VCL.PanelEx panBackMain;
        private System.Windows.Forms.ComboBox cobObjectionType;
        private System.Windows.Forms.Label labObjectionMatters;
        private System.Windows.Forms.TextBox tbxObjectionMatters;
        private System.Windows.Forms.Label labObjectionTitle;
        private System.Windows.Forms.Label labAddress;
        private System.Windows.Forms.Label labLegalEmail;
        private System.Windows.Forms.Label labEmailSize;
        private System.Windows.Forms.Label labLegalPhone;
        private System.Windows.Forms.Label labPhoneSize;
        private System.Windows.Forms.Label labLegalRepresentative;
        private System.Windows.Forms.Label labContactSize;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label15;
        private Comm.Controls.VCL.PanelEx panelEx6;
        private System.Windows.Forms.FlowLayoutPanel flplBottomAttachmentList;
        private Comm.Controls.VCL.PanelEx pnlAddAttachment;
        private Comm.Controls.VCL.LabelRound lblAddAttachment;
        private System.Windows.Forms.TextBox tbxObjectionTitle;
        private System.Windows.Forms.TextBox tbxLegalEmail;
        private System.Windows.Forms.TextBox tbxEmail;
        private System.Windows.Forms.TextBox tbxLegalPhone;
        private System.Windows.Forms.TextBox tbxPhone;
        private System.Windows.Forms.TextBox tbxLegalRepresentative;
        private System.Windows.Forms.TextBox tbxAddress;
        private System.Windows.Forms.TextBox tbxContact;
        private Comm.Controls.VCL.LabelRound labelRound13;
        private Comm.Controls.VCL.LabelRound labelRound10;
        private Comm.Controls.VCL.LabelRound labelRound12;
        private Comm.Controls.VCL.LabelRound labelRound11;
        private Comm.Controls.VCL.LabelRound labelRound8;
        private Comm.Controls.VCL.LabelRound labelRound4;
        private Comm.Controls.VCL.LabelRound labelRound5;
        private Comm.Controls.VCL.LabelRound lblProjectName;
        private Comm.Controls.VCL.LabelRound labelRound7;
        private Comm.Controls.VCL.LabelRound labelRound15;
        private Comm.Controls.VCL.LabelRound labelRound16;
        private Comm.Controls.VCL.LabelRound labelRound17;
        private Comm.Controls.VCL.LabelRound lblAskPeople;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private Comm.Controls.VCL.PanelEx panFileList;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.Label label5;
        private Comm.Controls.VCL.PanelEx pnlPackSelect;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label10;
        private Comm.Controls.VCL.PanelEx panelFlpPackP;
        private System.Windows.Forms.FlowLayoutPanel flpPackInfoList;
        private Comm.Controls.VCL.LabelRound lblChoosePack;
        private Comm.Controls.VCL.PanelEx pnlObjectionContent;
        private Comm.Controls.VCL.PanelEx pnlObjectionType;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label1;
        private Comm.Controls.VCL.LabelRound labelRound3;
    }
}
